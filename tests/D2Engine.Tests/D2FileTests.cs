using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Commun.MyDrawing;
using Commun.MyMath;
using D2Engine;
using GenericEngine;
using Xunit;

namespace D2Engine.Tests
{
	// The engine is opened once for the test run, as Convertisseur's Main does.
	public class D2FileTests
	{
		static D2FileTests()
		{
			GenericEngine.MyAssembly.Initialize(Path.Combine(Path.GetTempPath(), "ZALVANOR"));
			D2Engine.MyAssembly.Initialize();
		}

		// Two lines and a closed polyline on layer MURS, a circle on layer COTES (red)
		private static string WriteDxf()
		{
			string path = Path.Combine(Path.GetTempPath(), "plan_" + Guid.NewGuid().ToString("N") + ".dxf");
			File.WriteAllText(path, string.Join("\n", new[]
			{
				"0", "SECTION", "2", "TABLES", "0", "TABLE", "2", "LAYER",
				"0", "LAYER", "2", "MURS", "62", "7", "0", "LAYER", "2", "COTES", "62", "1",
				"0", "ENDTAB", "0", "ENDSEC",
				"0", "SECTION", "2", "ENTITIES",
				"0", "LINE", "8", "MURS", "10", "0", "20", "0", "11", "10", "21", "0",
				"0", "LINE", "8", "MURS", "10", "10", "20", "0", "11", "10", "21", "5",
				"0", "LWPOLYLINE", "8", "MURS", "90", "3", "70", "1", "10", "20", "20", "0", "10", "30", "20", "0", "10", "30", "20", "5",
				"0", "CIRCLE", "8", "COTES", "10", "50", "20", "2", "40", "2",
				"0", "ENDSEC", "0", "EOF", ""
			}));
			return path;
		}

		private static List<D2ElementStruct> Elements(D2File file)
		{
			var elements = new List<D2ElementStruct>();
			foreach (int label in file.Labels)
				elements.Add(file.GetElementParams(new ElementRef(label)));
			return elements;
		}

		[Fact]
		public void OpeningADxfGivesItsElementsWithTheirLayers()
		{
			using (var file = new D2File(WriteDxf()))
			{
				var elements = Elements(file);
				Assert.Equal(4, elements.Count);
				var line = Assert.IsType<D2LineStruct>(elements[0]);
				Assert.Equal(10.0, line.End.X);
				var polygon = Assert.IsType<D2PolygonStruct>(elements[2]);
				Assert.True(polygon.IsClosed);
				Assert.Equal(30.0, polygon.Points[2].X);
				var circle = Assert.IsType<D2CircleStruct>(elements[3]);
				Assert.Equal(50.0, circle.Center.X);
				Assert.Equal(Color.Red.ToArgb(), circle.PenColor.ToArgb());
				int murs = file.GetLabelLayer(file.Labels[0]);
				Assert.Equal("MURS", file.GetLayerName(murs));
				Assert.Equal("COTES", file.GetLayerName(file.GetLabelLayer(file.Labels[3])));
				Assert.Equal(3, file.GetLayerLabels(murs).Count);
			}
		}

		[Fact]
		public void ADwgIsRefusedWithAMessage()
		{
			string path = Path.Combine(Path.GetTempPath(), "plan_" + Guid.NewGuid().ToString("N") + ".dwg");
			File.WriteAllText(path, "AC1015");
			var e = Assert.Throws<InvalidOperationException>(() => new D2File(path));
			Assert.Contains("DWG", e.Message);
		}

		[Fact]
		public void PickFindsTheElementUnderThePointAndNothingOnAHiddenLayer()
		{
			using (var form = new Form())
			using (var file = new D2File(WriteDxf()))
			{
				form.CreateControl();
				using (var display = new Display(form))
				{
					file.AttachTo(display);
					var picked = file.Pick(new Vect2D(5, 0.05), 0.1);
					Assert.Single(picked);
					Assert.Equal(file.Labels[0], picked[0].Label);
					Assert.Empty(file.Pick(new Vect2D(5, 1), 0.1));

					Assert.Single(file.Pick(new Vect2D(52, 2), 0.1));
					file.HideLayer(file.GetLabelLayer(file.Labels[3]));
					Assert.Empty(file.Pick(new Vect2D(52, 2), 0.1));
				}
			}
		}

		[Fact]
		public void ParameterPointOnALineAndOnAnArc()
		{
			var line = new D2LineStruct(Pens.Black, new Vect2D(0, 0), new Vect2D(10, 0));
			Assert.Equal(2.5, line.ParameterPoint(0.25).X, 9);
			Assert.Equal(0.7, line.ParameterPoint(new Vect2D(7, 3)), 9);

			var arc = new D2CircleStruct(Pens.Black, new Vect2D(0, 0), 2.0) { StartAngle = 0, SweepAngle = Math.PI / 2 };
			var middle = arc.ParameterPoint(0.5);
			Assert.Equal(Math.Sqrt(2), middle.X, 9);
			Assert.Equal(Math.Sqrt(2), middle.Y, 9);
			Assert.Equal(1.0, arc.ParameterPoint(new Vect2D(0, 5)), 9);
		}

		[Fact]
		public void ExportedD2dReopensWithTheSameElements()
		{
			string path = Path.Combine(Path.GetTempPath(), "plan_" + Guid.NewGuid().ToString("N") + ".d2d");
			using (var file = new D2File(WriteDxf()))
			{
				file.Export(path);
				using (var reopened = new D2File(path))
				{
					Assert.Equal(Elements(file), Elements(reopened));
					Assert.Equal("COTES", reopened.GetLayerName(reopened.GetLabelLayer(reopened.Labels[3])));
				}
			}
		}

		[Fact]
		public void RenderingMarksThePixelsOfALine()
		{
			using (var form = new Form { ClientSize = new Size(100, 100) })
			using (var file = new D2File())
			using (var bitmap = new Bitmap(100, 100))
			using (var graphics = Graphics.FromImage(bitmap))
			{
				form.CreateControl();
				file.AddElement(new D2LineStruct(Pens.Black, new Vect2D(0, 5), new Vect2D(10, 5)));
				using (var display = new Display(form))
				{
					display.BackgroundColor = Color.White;
					var zoom = new UserZoom(new RectangleF(0, 0, 100, 100), UserRectF.FromLTRB(0, 10, 10, 0), true);
					display.BeginRendering(graphics, RenderingMode.ClearBackground);
					display.RenderFile(file, zoom);
					display.EndRendering();
				}
				var onLine = DarkestAround(bitmap, 50);
				Assert.True(onLine.R < 128);
				Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(50, 20).ToArgb());
			}
		}

		// Darkest pixel of the column around the middle row
		private static Color DarkestAround(Bitmap bitmap, int x)
		{
			Color darkest = Color.White;
			for (int y = 45; y <= 55; y++)
			{
				var pixel = bitmap.GetPixel(x, y);
				if (pixel.R < darkest.R)
					darkest = pixel;
			}
			return darkest;
		}
	}
}
