// Stand-in for the native 2D drawing engine under D2Engine (part 004): the element records in
// unmanaged memory (allocation, deep copy, release), the node tree of a label (node 1 is the
// element, its list items follow depth first), attributes and properties, and the curve geometry
// the callers use: each curve is read as segments and arcs, parametered 0..1 by length.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Commun.MyMath;

namespace D2Engine
{
	// A piece of a curve: a segment A-B or an arc (centre, radius, start and sweep in radians)
	internal struct D2Prim
	{
		public bool IsArc;
		public double AX, AY, BX, BY;
		public double CX, CY, R, Start, Sweep;

		public double Length
		{
			get { return IsArc ? Math.Abs(Sweep) * R : Math.Sqrt((BX - AX) * (BX - AX) + (BY - AY) * (BY - AY)); }
		}

		public void PointAt(double t, out double x, out double y)
		{
			if (IsArc)
			{
				double a = Start + t * Sweep;
				x = CX + R * Math.Cos(a);
				y = CY + R * Math.Sin(a);
			}
			else
			{
				x = AX + t * (BX - AX);
				y = AY + t * (BY - AY);
			}
		}

		// Parameter (0..1 when on the piece) of the point of the piece, or of its extension, nearest to (x, y)
		public double Project(double x, double y, bool clamp)
		{
			double t;
			if (IsArc)
			{
				double a = Math.Atan2(y - CY, x - CX);
				t = AngleParameter(a);
			}
			else
			{
				double dx = BX - AX, dy = BY - AY, l2 = dx * dx + dy * dy;
				t = l2 > 0 ? ((x - AX) * dx + (y - AY) * dy) / l2 : 0.0;
			}
			return clamp ? Math.Max(0.0, Math.Min(1.0, t)) : t;
		}

		// Parameter of an angle on the arc's circle, taken in the turn nearest to the arc
		public double AngleParameter(double a)
		{
			if (Sweep == 0)
				return 0;
			double t = (a - Start) / Sweep;
			double turn = 2 * Math.PI / Math.Abs(Sweep);
			while (t < -0.5 * (turn - 1))
				t += turn;
			while (t > 1 + 0.5 * (turn - 1))
				t -= turn;
			return t;
		}
	}

	internal static unsafe class D2Native
	{
		internal const int ArcSegments = 64;

		#region mémoire
		internal static void* AllocZero(int size)
		{
			return GenericEngine.NativeDocMemory.AllocateZero(size);
		}

		internal static void Free(void* p)
		{
			if (p != null)
				Marshal.FreeHGlobal((IntPtr)p);
		}

		internal static sbyte* AllocString(string s)
		{
			return (sbyte*)Marshal.StringToHGlobalAnsi(s ?? string.Empty);
		}

		internal static char* AllocWString(string s)
		{
			return (char*)Marshal.StringToHGlobalUni(s ?? string.Empty);
		}

		internal static string GetString(sbyte* s)
		{
			return s == null ? string.Empty : new string(s);
		}

		internal static string GetString(char* s)
		{
			return s == null ? string.Empty : new string(s);
		}

		internal static int RecordSize(D2ElementType type)
		{
			switch (type)
			{
				case D2ElementType.Point: return sizeof(tag_xy);
				case D2ElementType.Line: return sizeof(tag_s2);
				case D2ElementType.Polygon:
				case D2ElementType.BSpline:
				case D2ElementType.Nurbs: return sizeof(tag_d2d_polygon);
				case D2ElementType.Circle: return sizeof(tag_d2d_circle);
				case D2ElementType.Ellipse: return sizeof(tag_d2d_ellipse);
				case D2ElementType.CompCurve: return sizeof(tag_d2d_compcurv);
				case D2ElementType.Area: return sizeof(tag_d2d_area);
				case D2ElementType.Text: return sizeof(tag_d2d_text);
				case D2ElementType.TrueType: return sizeof(tag_d2d_truetype);
				case D2ElementType.Dimension: return sizeof(tag_d2d_dimens);
				case D2ElementType.Set: return sizeof(tag_d2d_lelement);
				case D2ElementType.Image: return sizeof(tag_d2d_image);
				case D2ElementType.Arrow: return sizeof(tag_d2d_arrow);
				default: throw new ArgumentException();
			}
		}

		// Fills a zeroed header with an empty element of the type
		internal static void InitElement(tag_d2d_element* e, D2ElementType type)
		{
			e->type = D2ElementTypeConverter.ToD2Dtype(type);
			e->flags = 1;
			e->n_node = 1;
			e->latt = (tag_d2d_latt*)AllocZero(sizeof(tag_d2d_latt));
			e->Data = AllocZero(RecordSize(type));
		}

		internal static tag_d2d_element* NewElement(D2ElementType type)
		{
			var e = (tag_d2d_element*)AllocZero(sizeof(tag_d2d_element));
			InitElement(e, type);
			return e;
		}

		internal static D2ElementType TypeOf(tag_d2d_element* e)
		{
			return D2ElementTypeConverter.ToD2DElementType(e->type);
		}

		// Allocates n zeroed items in the list
		internal static void SetListCount(tag_d2d_lelement* list, int n)
		{
			list->n_element = n;
			list->items = n > 0 ? (tag_d2d_lelement_item*)AllocZero(n * sizeof(tag_d2d_lelement_item)) : null;
		}

		internal static tag_d2d_element* ListItem(tag_d2d_lelement* list, int i)
		{
			return (tag_d2d_element*)(list->items + i);
		}

		// The list of child elements of the element, or null
		internal static tag_d2d_lelement* GetList(tag_d2d_element* e)
		{
			switch (TypeOf(e))
			{
				case D2ElementType.CompCurve: return &((tag_d2d_compcurv*)e->Data)->lElement;
				case D2ElementType.Area: return &((tag_d2d_area*)e->Data)->lElement;
				case D2ElementType.Set: return (tag_d2d_lelement*)e->Data;
				default: return null;
			}
		}

		internal static List<IntPtr> Children(tag_d2d_element* e)
		{
			var children = new List<IntPtr>();
			var list = GetList(e);
			if (list != null)
			{
				for (int i = 0; i < list->n_element; i++)
					children.Add((IntPtr)ListItem(list, i));
			}
			else if (TypeOf(e) == D2ElementType.Arrow && ((tag_d2d_arrow*)e->Data)->text != null)
			{
				children.Add((IntPtr)((tag_d2d_arrow*)e->Data)->text);
			}
			return children;
		}

		// Node counts of the element and of its children
		internal static int UpdateNodeCounts(tag_d2d_element* e)
		{
			int n = 1;
			foreach (var child in Children(e))
				n += UpdateNodeCounts((tag_d2d_element*)child);
			e->n_node = n;
			return n;
		}

		// Node nodeId (1 = the element itself), depth first
		internal static tag_d2d_element* FindNode(tag_d2d_element* e, int nodeId)
		{
			if (nodeId == 1)
				return e;
			int first = 2;
			foreach (var child in Children(e))
			{
				var c = (tag_d2d_element*)child;
				if (nodeId < first + c->n_node)
					return FindNode(c, nodeId - first + 1);
				first += c->n_node;
			}
			return null;
		}

		// Node id of the parent of nodeId, 0 for the element itself or an unknown node
		internal static int FindParentId(tag_d2d_element* e, int nodeId, int selfId = 1)
		{
			int first = selfId + 1;
			foreach (var child in Children(e))
			{
				var c = (tag_d2d_element*)child;
				if (nodeId == first)
					return selfId;
				if (nodeId < first + c->n_node)
					return FindParentId(c, nodeId, first);
				first += c->n_node;
			}
			return 0;
		}

		// Releases what the header points to (not the header)
		internal static void FreeContents(tag_d2d_element* e)
		{
			if (e == null || e->flags == 0)
				return;
			var type = TypeOf(e);
			var list = GetList(e);
			if (list != null)
			{
				for (int i = 0; i < list->n_element; i++)
					FreeContents(ListItem(list, i));
				Free(list->items);
			}
			switch (type)
			{
				case D2ElementType.Polygon:
				case D2ElementType.BSpline:
				case D2ElementType.Nurbs:
					Free(((tag_d2d_polygon*)e->Data)->points);
					break;
				case D2ElementType.Text:
					Free(((tag_d2d_text*)e->Data)->pText);
					break;
				case D2ElementType.TrueType:
					Free(((tag_d2d_truetype*)e->Data)->swText);
					Free(((tag_d2d_truetype*)e->Data)->swFontName);
					break;
				case D2ElementType.Dimension:
					Free(((tag_d2d_dimens*)e->Data)->LExt);
					Free(((tag_d2d_dimens*)e->Data)->RExt);
					break;
				case D2ElementType.Image:
					Free(((tag_d2d_image*)e->Data)->pPath);
					break;
				case D2ElementType.Arrow:
					FreeElement(((tag_d2d_arrow*)e->Data)->text);
					break;
			}
			Free(e->Data);
			Free(e->latt);
			e->Data = null;
			e->latt = null;
			e->flags = 0;
		}

		internal static void FreeElement(tag_d2d_element* e)
		{
			if (e != null)
			{
				FreeContents(e);
				Free(e);
			}
		}

		// Deep copy of src into the zeroed (or released) header dst
		internal static void CopyContents(tag_d2d_element* dst, tag_d2d_element* src)
		{
			var type = TypeOf(src);
			int size = RecordSize(type);
			dst->type = src->type;
			dst->flags = src->flags;
			dst->n_node = src->n_node;
			dst->label = src->label;
			dst->latt = (tag_d2d_latt*)AllocZero(sizeof(tag_d2d_latt));
			*dst->latt = *src->latt;
			dst->Data = AllocZero(size);
			Buffer.MemoryCopy(src->Data, dst->Data, size, size);
			var srcList = GetList(src);
			if (srcList != null)
			{
				var dstList = GetList(dst);
				SetListCount(dstList, srcList->n_element);
				for (int i = 0; i < srcList->n_element; i++)
					CopyContents(ListItem(dstList, i), ListItem(srcList, i));
			}
			switch (type)
			{
				case D2ElementType.Polygon:
				case D2ElementType.BSpline:
				case D2ElementType.Nurbs:
					{
						var s = (tag_d2d_polygon*)src->Data;
						var d = (tag_d2d_polygon*)dst->Data;
						int bytes = s->n_point * sizeof(tag_p2);
						d->points = (tag_p2*)AllocZero(bytes);
						if (bytes > 0)
							Buffer.MemoryCopy(s->points, d->points, bytes, bytes);
					}
					break;
				case D2ElementType.Text:
					((tag_d2d_text*)dst->Data)->pText = AllocString(GetString(((tag_d2d_text*)src->Data)->pText));
					break;
				case D2ElementType.TrueType:
					((tag_d2d_truetype*)dst->Data)->swText = AllocWString(GetString(((tag_d2d_truetype*)src->Data)->swText));
					((tag_d2d_truetype*)dst->Data)->swFontName = AllocWString(GetString(((tag_d2d_truetype*)src->Data)->swFontName));
					break;
				case D2ElementType.Dimension:
					((tag_d2d_dimens*)dst->Data)->LExt = AllocString(GetString(((tag_d2d_dimens*)src->Data)->LExt));
					((tag_d2d_dimens*)dst->Data)->RExt = AllocString(GetString(((tag_d2d_dimens*)src->Data)->RExt));
					break;
				case D2ElementType.Image:
					((tag_d2d_image*)dst->Data)->pPath = AllocString(GetString(((tag_d2d_image*)src->Data)->pPath));
					break;
				case D2ElementType.Arrow:
					{
						var text = ((tag_d2d_arrow*)src->Data)->text;
						((tag_d2d_arrow*)dst->Data)->text = text != null ? CopyElement(text) : null;
					}
					break;
			}
		}

		internal static tag_d2d_element* CopyElement(tag_d2d_element* src)
		{
			var e = (tag_d2d_element*)AllocZero(sizeof(tag_d2d_element));
			CopyContents(e, src);
			return e;
		}

		// Points of a polygon-like record
		internal static void SetPoints(tag_d2d_polygon* poly, Vect2DCollection points)
		{
			Free(poly->points);
			int n = points == null ? 0 : points.Count;
			poly->n_point = n;
			poly->points = (tag_p2*)AllocZero(n * sizeof(tag_p2));
			for (int i = 0; i < n; i++)
			{
				poly->points[i].X = points[i].X;
				poly->points[i].Y = points[i].Y;
			}
		}

		internal static Vect2DCollection GetPoints(tag_d2d_polygon* poly)
		{
			var points = new Vect2DCollection();
			for (int i = 0; i < poly->n_point; i++)
				points.Add(new Vect2D(poly->points[i].X, poly->points[i].Y));
			return points;
		}
		#endregion

		#region attributs et propriétés
		internal static bool GetAttribute(tag_d2d_element* e, int attribute, out int value)
		{
			value = 0;
			if (e == null || e->latt == null || (e->latt->mask & (1 << attribute)) == 0)
				return false;
			value = e->latt->values[attribute];
			return true;
		}

		internal static void SetAttribute(tag_d2d_element* e, int attribute, int value)
		{
			e->latt->mask |= 1 << attribute;
			e->latt->values[attribute] = value;
		}

		internal static void RemoveAttribute(tag_d2d_element* e, int attribute)
		{
			e->latt->mask &= ~(1 << attribute);
			e->latt->values[attribute] = 0;
		}

		// The i-th property record of the attributes; its fields point inside it (also in a copy)
		private static GenericEngine.tag_d2d_prop* Property(tag_d2d_latt* latt, int i)
		{
			var prop = (GenericEngine.tag_d2d_prop*)(latt->props + i * sizeof(GenericEngine.tag_d2d_prop));
			prop->fields = (GenericEngine.tag_d2d_field*)prop->fieldData;
			return prop;
		}

		internal static GenericEngine.tag_d2d_prop* FindProperty(tag_d2d_element* e, string name)
		{
			for (int i = 0; i < tag_d2d_latt.MaxProperties; i++)
			{
				var prop = Property(e->latt, i);
				if (prop->used != 0 && new string((sbyte*)prop->name) == name)
					return prop;
			}
			return null;
		}

		// A new property with zeroed fields of the types (2 int, 3 double)
		internal static GenericEngine.tag_d2d_prop* CreateProperty(tag_d2d_element* e, string name, params int[] fieldTypes)
		{
			for (int i = 0; i < tag_d2d_latt.MaxProperties; i++)
			{
				var prop = Property(e->latt, i);
				if (prop->used != 0)
					continue;
				var bytes = System.Text.Encoding.ASCII.GetBytes(name);
				int n = Math.Min(bytes.Length, GenericEngine.tag_d2d_prop.NameLength - 1);
				for (int k = 0; k < GenericEngine.tag_d2d_prop.NameLength; k++)
					prop->name[k] = k < n ? bytes[k] : (byte)0;
				prop->n_field = fieldTypes.Length;
				for (int k = 0; k < fieldTypes.Length; k++)
					prop->fields[k] = new GenericEngine.tag_d2d_field { type = fieldTypes[k] };
				prop->used = 1;
				return prop;
			}
			throw new InvalidOperationException();
		}

		internal static void RemoveProperty(tag_d2d_element* e, string name)
		{
			var prop = FindProperty(e, name);
			if (prop != null)
				prop->used = 0;
		}
		#endregion

		#region géométrie
		internal static bool IsCurveType(D2ElementType type)
		{
			switch (type)
			{
				case D2ElementType.Line:
				case D2ElementType.Polygon:
				case D2ElementType.Circle:
				case D2ElementType.Ellipse:
				case D2ElementType.CompCurve:
				case D2ElementType.BSpline:
				case D2ElementType.Nurbs:
					return true;
				default:
					return false;
			}
		}

		private static D2Prim Segment(double ax, double ay, double bx, double by)
		{
			return new D2Prim { AX = ax, AY = ay, BX = bx, BY = by };
		}

		// The element read as segments and arcs (areas and sets: their curves; texts: their frame)
		internal static List<D2Prim> Primitives(tag_d2d_element* e)
		{
			var prims = new List<D2Prim>();
			AddPrimitives(e, prims);
			return prims;
		}

		private static void AddPolyline(List<D2Prim> prims, tag_p2* p, int n)
		{
			for (int i = 1; i < n; i++)
				prims.Add(Segment(p[i - 1].X, p[i - 1].Y, p[i].X, p[i].Y));
		}

		private static void AddPrimitives(tag_d2d_element* e, List<D2Prim> prims)
		{
			switch (TypeOf(e))
			{
				case D2ElementType.Point:
					{
						var xy = (tag_xy*)e->Data;
						prims.Add(Segment(xy->C.X, xy->C.Y, xy->C.X, xy->C.Y));
					}
					break;
				case D2ElementType.Line:
					{
						var s2 = (tag_s2*)e->Data;
						prims.Add(Segment(s2->p0.X, s2->p0.Y, s2->p1.X, s2->p1.Y));
					}
					break;
				case D2ElementType.Polygon:
				case D2ElementType.BSpline:
				case D2ElementType.Nurbs:
					{
						var poly = (tag_d2d_polygon*)e->Data;
						AddPolyline(prims, poly->points, poly->n_point);
					}
					break;
				case D2ElementType.Circle:
					{
						var c = (tag_d2d_circle*)e->Data;
						prims.Add(new D2Prim
						{
							IsArc = true, CX = c->dCenterX, CY = c->dCenterY, R = c->dRadius,
							Start = Math.Atan2(c->dStartY, c->dStartX), Sweep = c->dSweep * Math.PI / 180.0
						});
					}
					break;
				case D2ElementType.Ellipse:
					{
						var el = (tag_d2d_ellipse*)e->Data;
						double a0 = el->dStartAngle * Math.PI / 180.0, a1 = el->dSweepAngle * Math.PI / 180.0;
						double rot = Math.Atan2(el->dVNormal, el->dUNormal);
						double px = 0, py = 0;
						for (int i = 0; i <= ArcSegments; i++)
						{
							double a = a0 + (a1 - a0) * i / ArcSegments;
							double u = el->dURadius * Math.Cos(a), v = el->dVRadius * Math.Sin(a);
							double x = el->x + u * Math.Cos(rot) - v * Math.Sin(rot), y = el->y + u * Math.Sin(rot) + v * Math.Cos(rot);
							if (i > 0)
								prims.Add(Segment(px, py, x, y));
							px = x;
							py = y;
						}
					}
					break;
				case D2ElementType.Text:
				case D2ElementType.TrueType:
				case D2ElementType.Dimension:
				case D2ElementType.Image:
					{
						var box = BoundingBox(e);
						prims.Add(Segment(box.xmin, box.ymin, box.xmax, box.ymin));
						prims.Add(Segment(box.xmax, box.ymin, box.xmax, box.ymax));
						prims.Add(Segment(box.xmax, box.ymax, box.xmin, box.ymax));
						prims.Add(Segment(box.xmin, box.ymax, box.xmin, box.ymin));
					}
					break;
				case D2ElementType.Arrow:
					{
						var ar = (tag_d2d_arrow*)e->Data;
						prims.Add(Segment(ar->head.X, ar->head.Y, ar->intermediate.X, ar->intermediate.Y));
						prims.Add(Segment(ar->intermediate.X, ar->intermediate.Y, ar->end.X, ar->end.Y));
					}
					break;
				default:
					foreach (var child in Children(e))
						AddPrimitives((tag_d2d_element*)child, prims);
					break;
			}
		}

		internal static double Length(List<D2Prim> prims)
		{
			double l = 0;
			foreach (var p in prims)
				l += p.Length;
			return l;
		}

		// Point at parameter t (0..1 by length; beyond, on the extension of the first or last piece)
		internal static Vect2D ParameterPoint(List<D2Prim> prims, double t)
		{
			if (prims.Count == 0)
				throw new InvalidOperationException();
			double total = Length(prims);
			double x, y;
			if (prims.Count == 1 || total <= 0)
			{
				prims[0].PointAt(t, out x, out y);
				return new Vect2D(x, y);
			}
			double target = t * total, sum = 0;
			for (int i = 0; i < prims.Count; i++)
			{
				double l = prims[i].Length;
				bool last = i == prims.Count - 1;
				if (target <= sum + l || last || (i == 0 && target < 0))
				{
					double local = l > 0 ? (target - sum) / l : 0;
					prims[i].PointAt(local, out x, out y);
					return new Vect2D(x, y);
				}
				sum += l;
			}
			prims[prims.Count - 1].PointAt(1, out x, out y);
			return new Vect2D(x, y);
		}

		// Global parameter of the local parameter t on piece index
		internal static double GlobalParameter(List<D2Prim> prims, int index, double t)
		{
			if (prims.Count == 1)
				return t;
			double total = Length(prims), sum = 0;
			for (int i = 0; i < index; i++)
				sum += prims[i].Length;
			return total > 0 ? (sum + t * prims[index].Length) / total : 0;
		}

		// Parameter of the point of the curve nearest to (x, y), and the squared distance
		internal static double ParameterOf(List<D2Prim> prims, double x, double y, out double distance2)
		{
			distance2 = double.MaxValue;
			double best = 0;
			for (int i = 0; i < prims.Count; i++)
			{
				double t = prims[i].Project(x, y, true), px, py;
				prims[i].PointAt(t, out px, out py);
				double d2 = (px - x) * (px - x) + (py - y) * (py - y);
				if (d2 < distance2)
				{
					distance2 = d2;
					best = GlobalParameter(prims, i, t);
				}
			}
			return best;
		}

		// Intersections of two curves (pieces extended when expanded): parameters on each, points
		internal static void Intersections(List<D2Prim> c1, List<D2Prim> c2, bool expanded,
			List<double> params1, List<double> params2, List<Vect2D> points)
		{
			for (int i = 0; i < c1.Count; i++)
			{
				bool ext1 = expanded && (i == 0 || i == c1.Count - 1);
				for (int j = 0; j < c2.Count; j++)
				{
					bool ext2 = expanded && (j == 0 || j == c2.Count - 1);
					foreach (var hit in PrimIntersections(c1[i], c2[j]))
					{
						double t1 = c1[i].Project(hit.Key, hit.Value, false);
						double t2 = c2[j].Project(hit.Key, hit.Value, false);
						if (!Accept(t1, ext1, i, c1.Count) || !Accept(t2, ext2, j, c2.Count))
							continue;
						double g1 = GlobalParameter(c1, i, t1), g2 = GlobalParameter(c2, j, t2);
						bool duplicate = false;
						for (int k = 0; k < points.Count; k++)
						{
							if (Math.Abs(points[k].X - hit.Key) < 1e-9 && Math.Abs(points[k].Y - hit.Value) < 1e-9)
								duplicate = true;
						}
						if (duplicate)
							continue;
						params1.Add(g1);
						params2.Add(g2);
						points.Add(new Vect2D(hit.Key, hit.Value));
					}
				}
			}
		}

		// A point of a piece counts when on it, or on the extension at the curve's own ends
		private static bool Accept(double t, bool extended, int index, int count)
		{
			const double eps = 1e-9;
			if (t >= -eps && t <= 1 + eps)
				return true;
			if (!extended)
				return false;
			if (count == 1)
				return true;
			return (index == 0 && t < 0) || (index == count - 1 && t > 1);
		}

		// Intersections of the supports (lines and circles) of two pieces
		private static List<KeyValuePair<double, double>> PrimIntersections(D2Prim a, D2Prim b)
		{
			var result = new List<KeyValuePair<double, double>>();
			if (!a.IsArc && !b.IsArc)
			{
				double d1x = a.BX - a.AX, d1y = a.BY - a.AY, d2x = b.BX - b.AX, d2y = b.BY - b.AY;
				double den = d1x * d2y - d1y * d2x;
				if (Math.Abs(den) > 1e-12)
				{
					double t = ((b.AX - a.AX) * d2y - (b.AY - a.AY) * d2x) / den;
					result.Add(new KeyValuePair<double, double>(a.AX + t * d1x, a.AY + t * d1y));
				}
			}
			else if (a.IsArc && b.IsArc)
			{
				double dx = b.CX - a.CX, dy = b.CY - a.CY, d = Math.Sqrt(dx * dx + dy * dy);
				if (d > 1e-12 && d <= a.R + b.R + 1e-9 && d >= Math.Abs(a.R - b.R) - 1e-9)
				{
					double l = (a.R * a.R - b.R * b.R + d * d) / (2 * d);
					double h = Math.Sqrt(Math.Max(0, a.R * a.R - l * l));
					double mx = a.CX + l * dx / d, my = a.CY + l * dy / d;
					result.Add(new KeyValuePair<double, double>(mx + h * dy / d, my - h * dx / d));
					if (h > 1e-12)
						result.Add(new KeyValuePair<double, double>(mx - h * dy / d, my + h * dx / d));
				}
			}
			else
			{
				var seg = a.IsArc ? b : a;
				var arc = a.IsArc ? a : b;
				double dx = seg.BX - seg.AX, dy = seg.BY - seg.AY;
				double fx = seg.AX - arc.CX, fy = seg.AY - arc.CY;
				double qa = dx * dx + dy * dy, qb = 2 * (fx * dx + fy * dy), qc = fx * fx + fy * fy - arc.R * arc.R;
				double disc = qb * qb - 4 * qa * qc;
				if (qa > 1e-24 && disc >= -1e-12)
				{
					double sq = Math.Sqrt(Math.Max(0, disc));
					double t1 = (-qb - sq) / (2 * qa), t2 = (-qb + sq) / (2 * qa);
					result.Add(new KeyValuePair<double, double>(seg.AX + t1 * dx, seg.AY + t1 * dy));
					if (sq > 1e-12)
						result.Add(new KeyValuePair<double, double>(seg.AX + t2 * dx, seg.AY + t2 * dy));
				}
			}
			return result;
		}

		// Bounding box of the element (and its children)
		internal static tag_b2 BoundingBox(tag_d2d_element* e)
		{
			var box = new tag_b2 { xmin = double.MaxValue, ymin = double.MaxValue, xmax = double.MinValue, ymax = double.MinValue };
			switch (TypeOf(e))
			{
				case D2ElementType.Text:
					{
						var t = (tag_d2d_text*)e->Data;
						double w = Math.Max(t->minimumBoxSize.X, t->minimumBoxSize.Y * 0.6 * Math.Max(1, GetString(t->pText).Length));
						Add(ref box, t->pointOrigin.X, t->pointOrigin.Y);
						Add(ref box, t->pointOrigin.X + w, t->pointOrigin.Y + t->minimumBoxSize.Y);
					}
					break;
				case D2ElementType.TrueType:
					{
						var t = (tag_d2d_truetype*)e->Data;
						double w = t->lfHeight * 0.6 * Math.Max(1, GetString(t->swText).Length);
						Add(ref box, t->lfPosX, t->lfPosY);
						Add(ref box, t->lfPosX + w, t->lfPosY + t->lfHeight);
					}
					break;
				case D2ElementType.Dimension:
					{
						var d = (tag_d2d_dimens*)e->Data;
						Add(ref box, d->Orp0At.x, d->Orp0At.y);
						Add(ref box, d->Orp1At.x, d->Orp1At.y);
						Add(ref box, d->Ref0At.x, d->Ref0At.y);
						Add(ref box, d->Ref1At.x, d->Ref1At.y);
					}
					break;
				case D2ElementType.Image:
					{
						var im = (tag_d2d_image*)e->Data;
						Add(ref box, im->pt0.X, im->pt0.Y);
						Add(ref box, im->pt0.X + im->vect0.X + im->vect1.X, im->pt0.Y + im->vect0.Y + im->vect1.Y);
					}
					break;
				default:
					foreach (var p in Primitives(e))
					{
						if (p.IsArc)
						{
							for (int i = 0; i <= ArcSegments; i++)
							{
								double x, y;
								p.PointAt((double)i / ArcSegments, out x, out y);
								Add(ref box, x, y);
							}
						}
						else
						{
							Add(ref box, p.AX, p.AY);
							Add(ref box, p.BX, p.BY);
						}
					}
					break;
			}
			if (box.xmin > box.xmax)
				box = new tag_b2();
			return box;
		}

		private static void Add(ref tag_b2 box, double x, double y)
		{
			box.xmin = Math.Min(box.xmin, x);
			box.ymin = Math.Min(box.ymin, y);
			box.xmax = Math.Max(box.xmax, x);
			box.ymax = Math.Max(box.ymax, y);
		}

		// Applies x' = m00 x + m01 y + tx, y' = m10 x + m11 y + ty to the element
		internal static void Transform(tag_d2d_element* e, double m00, double m01, double m10, double m11, double tx, double ty)
		{
			double det = m00 * m11 - m01 * m10, scale = Math.Sqrt(Math.Abs(det));
			Func<double, double, tag_p2> map = (x, y) => new tag_p2 { X = m00 * x + m01 * y + tx, Y = m10 * x + m11 * y + ty };
			Func<double, double, tag_p2> vec = (x, y) => new tag_p2 { X = m00 * x + m01 * y, Y = m10 * x + m11 * y };
			switch (TypeOf(e))
			{
				case D2ElementType.Point:
					{
						var xy = (tag_xy*)e->Data;
						xy->C = map(xy->C.X, xy->C.Y);
					}
					break;
				case D2ElementType.Line:
					{
						var s2 = (tag_s2*)e->Data;
						s2->p0 = map(s2->p0.X, s2->p0.Y);
						s2->p1 = map(s2->p1.X, s2->p1.Y);
					}
					break;
				case D2ElementType.Polygon:
				case D2ElementType.BSpline:
				case D2ElementType.Nurbs:
					{
						var poly = (tag_d2d_polygon*)e->Data;
						for (int i = 0; i < poly->n_point; i++)
							poly->points[i] = map(poly->points[i].X, poly->points[i].Y);
					}
					break;
				case D2ElementType.Circle:
					{
						var c = (tag_d2d_circle*)e->Data;
						var center = map(c->dCenterX, c->dCenterY);
						var start = vec(c->dStartX, c->dStartY);
						double l = Math.Sqrt(start.X * start.X + start.Y * start.Y);
						c->dCenterX = center.X;
						c->dCenterY = center.Y;
						c->dRadius *= scale;
						if (l > 0)
						{
							c->dStartX = start.X / l;
							c->dStartY = start.Y / l;
						}
						if (det < 0)
							c->dSweep = -c->dSweep;
					}
					break;
				case D2ElementType.Ellipse:
					{
						var el = (tag_d2d_ellipse*)e->Data;
						var center = map(el->x, el->y);
						var u = vec(el->dUNormal, el->dVNormal);
						double l = Math.Sqrt(u.X * u.X + u.Y * u.Y);
						el->x = center.X;
						el->y = center.Y;
						if (l > 0)
						{
							el->dUNormal = u.X / l;
							el->dVNormal = u.Y / l;
						}
						el->dURadius *= scale;
						el->dVRadius *= scale;
					}
					break;
				case D2ElementType.Text:
					{
						var t = (tag_d2d_text*)e->Data;
						t->pointOrigin = map(t->pointOrigin.X, t->pointOrigin.Y);
						t->vAngle = vec(t->vAngle.X, t->vAngle.Y);
						t->minimumBoxSize.X *= scale;
						t->minimumBoxSize.Y *= scale;
					}
					break;
				case D2ElementType.TrueType:
					{
						var t = (tag_d2d_truetype*)e->Data;
						var p = map(t->lfPosX, t->lfPosY);
						t->lfPosX = p.X;
						t->lfPosY = p.Y;
						t->lfHeight *= scale;
						t->lfOrientation += Math.Atan2(m10, m00) * 180.0 / Math.PI;
					}
					break;
				case D2ElementType.Dimension:
					{
						var d = (tag_d2d_dimens*)e->Data;
						tag_p2 p;
						p = map(d->Orp0At.x, d->Orp0At.y); d->Orp0At.x = p.X; d->Orp0At.y = p.Y;
						p = map(d->Orp1At.x, d->Orp1At.y); d->Orp1At.x = p.X; d->Orp1At.y = p.Y;
						p = map(d->Ref0At.x, d->Ref0At.y); d->Ref0At.x = p.X; d->Ref0At.y = p.Y;
						p = map(d->Ref1At.x, d->Ref1At.y); d->Ref1At.x = p.X; d->Ref1At.y = p.Y;
						p = map(d->TextAt.x, d->TextAt.y); d->TextAt.x = p.X; d->TextAt.y = p.Y;
					}
					break;
				case D2ElementType.Image:
					{
						var im = (tag_d2d_image*)e->Data;
						im->pt0 = map(im->pt0.X, im->pt0.Y);
						im->vect0 = vec(im->vect0.X, im->vect0.Y);
						im->vect1 = vec(im->vect1.X, im->vect1.Y);
					}
					break;
				case D2ElementType.Arrow:
					{
						var ar = (tag_d2d_arrow*)e->Data;
						ar->head = map(ar->head.X, ar->head.Y);
						ar->intermediate = map(ar->intermediate.X, ar->intermediate.Y);
						ar->end = map(ar->end.X, ar->end.Y);
						if (ar->text != null)
							Transform(ar->text, m00, m01, m10, m11, tx, ty);
					}
					break;
				default:
					foreach (var child in Children(e))
						Transform((tag_d2d_element*)child, m00, m01, m10, m11, tx, ty);
					break;
			}
		}
		#endregion
	}
}
