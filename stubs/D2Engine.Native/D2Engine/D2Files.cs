// Stand-in for the native 2D drawing engine under D2Engine (part 004): its GDI+ renderer, its
// reader of an ASCII DXF subset (LINE, LWPOLYLINE, POLYLINE/VERTEX, CIRCLE, ARC, TEXT with their
// layers and colours) and its own .d2d format (not the original engine's).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Text;
using Commun.MyDrawing;
using Commun.MyMath;
using GenericEngine;

namespace D2Engine
{
	internal static unsafe class D2Renderer
	{
		internal static void Draw(Graphics graphics, UserZoom zoom, tag_d2d_element* element, DocAttributesFormat format, double alpha)
		{
			var type = D2Native.TypeOf(element);
			int value;
			Color color = D2Native.GetAttribute(element, (int)DocAttributesModel.AttributeId.Color, out value)
				? BaseElementWrapper.ColorFromAttribute(value, format.Color) : Color.Black;
			color = Color.FromArgb((int)(255 * alpha), color);
			switch (type)
			{
				case D2ElementType.Area:
					{
						var area = (tag_d2d_area*)element->Data;
						var points = new List<PointF>();
						foreach (var prim in D2Native.Primitives(element))
							AddPoints(points, zoom, prim);
						if (points.Count > 2)
						{
							using (var brush = new SolidBrush(color))
								graphics.FillPolygon(brush, points.ToArray());
						}
						if (area->bCurvesVisible == 1)
						{
							foreach (var child in D2Native.Children(element))
								Draw(graphics, zoom, (tag_d2d_element*)child, format, alpha);
						}
					}
					break;
				case D2ElementType.CompCurve:
				case D2ElementType.Set:
					foreach (var child in D2Native.Children(element))
						Draw(graphics, zoom, (tag_d2d_element*)child, format, alpha);
					break;
				case D2ElementType.Text:
				case D2ElementType.TrueType:
					{
						string text;
						double x, y, height;
						if (type == D2ElementType.Text)
						{
							var t = (tag_d2d_text*)element->Data;
							text = D2Native.GetString(t->pText);
							x = t->pointOrigin.X; y = t->pointOrigin.Y; height = t->minimumBoxSize.Y;
						}
						else
						{
							var t = (tag_d2d_truetype*)element->Data;
							text = D2Native.GetString(t->swText);
							x = t->lfPosX; y = t->lfPosY; height = t->lfHeight;
						}
						var origin = zoom.UserToClientF((float)x, (float)y);
						var top = zoom.UserToClientF((float)x, (float)(y + height));
						float size = Math.Max(1f, Math.Abs(origin.Y - top.Y));
						using (var font = new Font(FontFamily.GenericSansSerif, size, GraphicsUnit.Pixel))
						using (var brush = new SolidBrush(color))
							graphics.DrawString(text, font, brush, origin.X, origin.Y - size);
					}
					break;
				case D2ElementType.Point:
					{
						var c = ((tag_xy*)element->Data)->C;
						var p = zoom.UserToClientF((float)c.X, (float)c.Y);
						using (var pen = new Pen(color))
						{
							graphics.DrawLine(pen, p.X - 2, p.Y, p.X + 2, p.Y);
							graphics.DrawLine(pen, p.X, p.Y - 2, p.X, p.Y + 2);
						}
					}
					break;
				default:
					{
						// The width in millimetres, on a 96 dpi screen
						int width;
						float pixels = D2Native.GetAttribute(element, (int)DocAttributesModel.AttributeId.LineWidth, out width)
							? (float)(BaseElementWrapper.LineWidthFromAttribute(width, format.LineWidth) * 96.0 / 25.4) : 1f;
						using (var pen = new Pen(color, Math.Max(1f, pixels)))
						{
							int style;
							if (D2Native.GetAttribute(element, (int)DocAttributesModel.AttributeId.LineStyle, out style) && style > 0 && style <= 4)
								pen.DashStyle = (DashStyle)style;
							foreach (var prim in D2Native.Primitives(element))
							{
								var points = new List<PointF>();
								AddPoints(points, zoom, prim);
								if (points.Count > 1)
									graphics.DrawLines(pen, points.ToArray());
							}
						}
					}
					break;
			}
		}

		private static void AddPoints(List<PointF> points, UserZoom zoom, D2Prim prim)
		{
			int steps = prim.IsArc ? D2Native.ArcSegments : 1;
			for (int k = 0; k <= steps; k++)
			{
				double x, y;
				prim.PointAt((double)k / steps, out x, out y);
				points.Add(zoom.UserToClientF((float)x, (float)y));
			}
		}
	}

	// ASCII DXF: pairs of lines (group code, value)
	internal static unsafe class DxfReader
	{
		// AutoCAD colour index to RGB (7 is drawn black on the white background)
		private static Color AciColor(int aci)
		{
			switch (aci)
			{
				case 1: return Color.Red;
				case 2: return Color.Yellow;
				case 3: return Color.Lime;
				case 4: return Color.Cyan;
				case 5: return Color.Blue;
				case 6: return Color.Magenta;
				case 8: return Color.Gray;
				case 9: return Color.Silver;
				default: return Color.Black;
			}
		}

		private class Entity
		{
			public string Kind;
			public string Layer = "0";
			public int Color = 256;
			public int Flags;
			public string Text = string.Empty;
			public Dictionary<int, double> Values = new Dictionary<int, double>();
			public List<double> Xs = new List<double>();
			public List<double> Ys = new List<double>();
		}

		internal static void Read(NativeDoc2D doc, string pathname)
		{
			var lines = File.ReadAllLines(pathname, Encoding.Default);
			var pairs = new List<KeyValuePair<int, string>>();
			for (int i = 0; i + 1 < lines.Length; i += 2)
			{
				int code;
				if (!int.TryParse(lines[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out code))
					throw new InvalidDataException(string.Format("DXF : code de groupe invalide ligne {0}", i + 1));
				pairs.Add(new KeyValuePair<int, string>(code, lines[i + 1].Trim()));
			}
			var layerColors = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			var layerIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			var entities = new List<Entity>();
			string section = null;
			Entity current = null;
			Entity polyline = null;
			foreach (var pair in pairs)
			{
				if (pair.Key == 0)
				{
					if (current != null && current.Kind != "VERTEX" && current.Kind != "SEQEND")
						entities.Add(current);
					if (current != null && current.Kind == "VERTEX" && polyline != null && current.Values.ContainsKey(10))
					{
						polyline.Xs.Add(current.Values[10]);
						polyline.Ys.Add(current.Values[20]);
					}
					current = null;
					if (pair.Value == "SECTION" || pair.Value == "ENDSEC" || pair.Value == "EOF")
					{
						if (pair.Value != "SECTION")
							section = null;
						continue;
					}
					if (section == "TABLES" && pair.Value == "LAYER")
						current = new Entity { Kind = "LAYERDEF" };
					else if (section == "ENTITIES")
					{
						current = new Entity { Kind = pair.Value };
						if (pair.Value == "POLYLINE")
							polyline = current;
						else if (pair.Value == "SEQEND")
							polyline = null;
					}
					continue;
				}
				if (pair.Key == 2 && section == null)
				{
					section = pair.Value;
					continue;
				}
				if (current == null)
					continue;
				switch (pair.Key)
				{
					case 1: current.Text = pair.Value; break;
					case 2: if (current.Kind == "LAYERDEF") current.Layer = pair.Value; break;
					case 8: current.Layer = pair.Value; break;
					case 62: current.Color = ParseInt(pair.Value); break;
					case 70: current.Flags = ParseInt(pair.Value); break;
					default:
						if (pair.Key >= 10 && pair.Key <= 59)
						{
							double v = double.Parse(pair.Value, CultureInfo.InvariantCulture);
							if (current.Kind == "LWPOLYLINE" && pair.Key == 10)
								current.Xs.Add(v);
							else if (current.Kind == "LWPOLYLINE" && pair.Key == 20)
								current.Ys.Add(v);
							else
								current.Values[pair.Key] = v;
						}
						break;
				}
				if (current.Kind == "LAYERDEF" && pair.Key == 62)
					layerColors[current.Layer] = Math.Abs(current.Color);
			}
			if (current != null)
				entities.Add(current);

			// Layer "0" keeps index 0, the others follow in the order they are met
			Func<string, int> indexOf = name =>
			{
				int index;
				if (!layerIndex.TryGetValue(name, out index))
				{
					index = name == "0" ? 0 : layerIndex.Count + (layerIndex.ContainsKey("0") ? 0 : 1);
					layerIndex[name] = index;
					doc.SetLayerName(index, name);
				}
				return index;
			};
			foreach (var entity in entities)
			{
				if (entity.Kind == "LAYERDEF")
					indexOf(entity.Layer);
			}
			foreach (var entity in entities)
			{
				var element = Create(entity);
				if (element == null)
					continue;
				int aci = entity.Color;
				if (aci == 256 || aci == 0)
					layerColors.TryGetValue(entity.Layer, out aci);
				var rgb = AciColor(aci);
				D2Native.SetAttribute(element, (int)DocAttributesModel.AttributeId.Color, rgb.ToArgb() & 0xFFFFFF);
				D2Native.SetAttribute(element, (int)DocAttributesModel.AttributeId.LineWidth,
					(int)Math.Round(GenericEngine.DefaultSettings.DefaultLineWidth * 1000.0));
				D2Native.SetAttribute(element, (int)DocAttributesModel.AttributeId.Layer, indexOf(entity.Layer));
				doc.AddLabel(element);
			}
		}

		private static int ParseInt(string s)
		{
			return int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
		}

		private static double Value(Entity entity, int code)
		{
			double v;
			return entity.Values.TryGetValue(code, out v) ? v : 0.0;
		}

		private static tag_d2d_element* Create(Entity entity)
		{
			tag_d2d_element* element = null;
			switch (entity.Kind)
			{
				case "LINE":
					{
						element = D2Native.NewElement(D2ElementType.Line);
						var s2 = (tag_s2*)element->Data;
						s2->p0 = new tag_p2 { X = Value(entity, 10), Y = Value(entity, 20) };
						s2->p1 = new tag_p2 { X = Value(entity, 11), Y = Value(entity, 21) };
					}
					break;
				case "LWPOLYLINE":
				case "POLYLINE":
					{
						var points = new Vect2DCollection();
						for (int i = 0; i < Math.Min(entity.Xs.Count, entity.Ys.Count); i++)
							points.Add(new Vect2D(entity.Xs[i], entity.Ys[i]));
						// Closed (flag 1): the first point ends the polygon
						if ((entity.Flags & 1) != 0 && points.Count > 2)
							points.Add(points[0]);
						element = D2Native.NewElement(D2ElementType.Polygon);
						D2Native.SetPoints((tag_d2d_polygon*)element->Data, points);
					}
					break;
				case "CIRCLE":
				case "ARC":
					{
						element = D2Native.NewElement(D2ElementType.Circle);
						var c = (tag_d2d_circle*)element->Data;
						c->dCenterX = Value(entity, 10);
						c->dCenterY = Value(entity, 20);
						c->dRadius = Value(entity, 40);
						double start = entity.Kind == "ARC" ? Value(entity, 50) : 0.0;
						double end = entity.Kind == "ARC" ? Value(entity, 51) : 360.0;
						double sweep = end - start;
						while (sweep <= 0)
							sweep += 360.0;
						c->dStartX = Math.Cos(start * Math.PI / 180.0);
						c->dStartY = Math.Sin(start * Math.PI / 180.0);
						c->dSweep = sweep;
					}
					break;
				case "TEXT":
					{
						element = D2Native.NewElement(D2ElementType.Text);
						var t = (tag_d2d_text*)element->Data;
						double height = Value(entity, 40), angle = Value(entity, 50) * Math.PI / 180.0;
						t->pointOrigin = new tag_p2 { X = Value(entity, 10), Y = Value(entity, 20) };
						t->pText = D2Native.AllocString(entity.Text);
						t->anchorHPos = (int)D2TextHAlignment.Left;
						t->anchorVPos = (int)D2TextVAlignment.Base;
						t->minimumBoxSize = new tag_p2 { X = height * 0.6 * entity.Text.Length, Y = height };
						t->vAngle = new tag_p2 { X = -Math.Sin(angle), Y = Math.Cos(angle) };
					}
					break;
			}
			return element;
		}
	}

	// The .d2d of this engine: "D2D-STANDIN 1", the layers, then each label's record tree
	internal static unsafe class D2dFormat
	{
		private const string Magic = "D2D-STANDIN";

		internal static void Write(NativeDoc2D doc, string pathname)
		{
			using (var writer = new BinaryWriter(File.Create(pathname), Encoding.UTF8))
			{
				writer.Write(Magic);
				writer.Write(1);
				var layers = new List<int>();
				for (int i = 0; i < GenericEngine.Constants.HO_MAX_DOC_LAYERS; i++)
				{
					if (doc.GetLayerName(i) != null || doc.GetRawLayerState(i) != 1)
						layers.Add(i);
				}
				writer.Write(layers.Count);
				foreach (int layer in layers)
				{
					writer.Write(layer);
					writer.Write(doc.GetRawLayerState(layer));
					writer.Write(doc.GetLayerName(layer) != null);
					writer.Write(doc.GetLayerName(layer) ?? string.Empty);
				}
				var labels = new List<int>(doc.Labels);
				writer.Write(labels.Count);
				foreach (int label in labels)
					WriteElement(writer, doc.FindElement(label, 1));
			}
		}

		internal static void Read(NativeDoc2D doc, string pathname)
		{
			using (var reader = new BinaryReader(File.OpenRead(pathname), Encoding.UTF8))
			{
				if (reader.ReadString() != Magic || reader.ReadInt32() != 1)
					throw new InvalidDataException("Fichier D2D non reconnu par ce moteur 2D");
				int layers = reader.ReadInt32();
				for (int i = 0; i < layers; i++)
				{
					int layer = reader.ReadInt32();
					int state = reader.ReadInt32();
					bool named = reader.ReadBoolean();
					string name = reader.ReadString();
					if (named)
						doc.SetLayerName(layer, name);
					doc.SetRawLayerState(layer, state);
				}
				int count = reader.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					var element = (tag_d2d_element*)D2Native.AllocZero(sizeof(tag_d2d_element));
					ReadElement(reader, element);
					doc.AddLabel(element);
				}
			}
		}

		private static void WriteBytes(BinaryWriter writer, void* p, int size)
		{
			var bytes = new byte[size];
			System.Runtime.InteropServices.Marshal.Copy((IntPtr)p, bytes, 0, size);
			writer.Write(bytes);
		}

		private static void ReadBytes(BinaryReader reader, void* p, int size)
		{
			var bytes = reader.ReadBytes(size);
			System.Runtime.InteropServices.Marshal.Copy(bytes, 0, (IntPtr)p, size);
		}

		private static void WriteElement(BinaryWriter writer, tag_d2d_element* e)
		{
			var type = D2Native.TypeOf(e);
			writer.Write((int)type);
			WriteBytes(writer, e->latt, sizeof(tag_d2d_latt));
			WriteBytes(writer, e->Data, D2Native.RecordSize(type));
			switch (type)
			{
				case D2ElementType.Polygon:
				case D2ElementType.BSpline:
				case D2ElementType.Nurbs:
					{
						var poly = (tag_d2d_polygon*)e->Data;
						WriteBytes(writer, poly->points, poly->n_point * sizeof(tag_p2));
					}
					break;
				case D2ElementType.Text:
					writer.Write(D2Native.GetString(((tag_d2d_text*)e->Data)->pText));
					break;
				case D2ElementType.TrueType:
					writer.Write(D2Native.GetString(((tag_d2d_truetype*)e->Data)->swText));
					writer.Write(D2Native.GetString(((tag_d2d_truetype*)e->Data)->swFontName));
					break;
				case D2ElementType.Dimension:
					writer.Write(D2Native.GetString(((tag_d2d_dimens*)e->Data)->LExt));
					writer.Write(D2Native.GetString(((tag_d2d_dimens*)e->Data)->RExt));
					break;
				case D2ElementType.Image:
					writer.Write(D2Native.GetString(((tag_d2d_image*)e->Data)->pPath));
					break;
				case D2ElementType.Arrow:
					writer.Write(((tag_d2d_arrow*)e->Data)->text != null);
					if (((tag_d2d_arrow*)e->Data)->text != null)
						WriteElement(writer, ((tag_d2d_arrow*)e->Data)->text);
					break;
			}
			var list = D2Native.GetList(e);
			if (list != null)
			{
				for (int i = 0; i < list->n_element; i++)
					WriteElement(writer, D2Native.ListItem(list, i));
			}
		}

		private static void ReadElement(BinaryReader reader, tag_d2d_element* e)
		{
			var type = (D2ElementType)reader.ReadInt32();
			D2Native.InitElement(e, type);
			ReadBytes(reader, e->latt, sizeof(tag_d2d_latt));
			ReadBytes(reader, e->Data, D2Native.RecordSize(type));
			switch (type)
			{
				case D2ElementType.Polygon:
				case D2ElementType.BSpline:
				case D2ElementType.Nurbs:
					{
						var poly = (tag_d2d_polygon*)e->Data;
						int size = poly->n_point * sizeof(tag_p2);
						poly->points = (tag_p2*)D2Native.AllocZero(size);
						ReadBytes(reader, poly->points, size);
					}
					break;
				case D2ElementType.Text:
					((tag_d2d_text*)e->Data)->pText = D2Native.AllocString(reader.ReadString());
					break;
				case D2ElementType.TrueType:
					((tag_d2d_truetype*)e->Data)->swText = D2Native.AllocWString(reader.ReadString());
					((tag_d2d_truetype*)e->Data)->swFontName = D2Native.AllocWString(reader.ReadString());
					break;
				case D2ElementType.Dimension:
					((tag_d2d_dimens*)e->Data)->LExt = D2Native.AllocString(reader.ReadString());
					((tag_d2d_dimens*)e->Data)->RExt = D2Native.AllocString(reader.ReadString());
					break;
				case D2ElementType.Image:
					((tag_d2d_image*)e->Data)->pPath = D2Native.AllocString(reader.ReadString());
					break;
				case D2ElementType.Arrow:
					((tag_d2d_arrow*)e->Data)->text = null;
					if (reader.ReadBoolean())
					{
						var text = (tag_d2d_element*)D2Native.AllocZero(sizeof(tag_d2d_element));
						ReadElement(reader, text);
						((tag_d2d_arrow*)e->Data)->text = text;
					}
					break;
			}
			var list = D2Native.GetList(e);
			if (list != null)
			{
				int n = list->n_element;
				D2Native.SetListCount(list, n);
				for (int i = 0; i < n; i++)
					ReadElement(reader, D2Native.ListItem(list, i));
			}
		}
	}
}
