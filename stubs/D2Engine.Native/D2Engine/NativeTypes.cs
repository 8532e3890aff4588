// Stand-in for the native 2D drawing engine under D2Engine (part 004): the element records that
// the D2*Struct classes read through pointers, laid out here as this engine keeps them in
// unmanaged memory: an element header (type, flags, node count, attributes, then the pointer to its
// type's record in the sixth pointer-sized slot) and one record per element type; lists of
// elements are contiguous arrays of headers. Also the engine's globals (type codes, dimension
// defaults) and entry points named by the compiled files.
using System;
using System.Runtime.InteropServices;

namespace D2Engine
{
	[StructLayout(LayoutKind.Sequential)]
	public struct tag_p2
	{
		public double X;
		public double Y;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tag_d2d_pt
	{
		public double x;
		public double y;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tag_b2
	{
		public double xmin;
		public double ymin;
		public double xmax;
		public double ymax;
	}

	// Attributes (indices 0 to 7, mask of the present ones) and property records of an element
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct tag_d2d_latt
	{
		public const int MaxProperties = 8;
		public int mask;
		public fixed int values[8];
		// MaxProperties records of GenericEngine.tag_d2d_prop (80 bytes each)
		public fixed byte props[MaxProperties * 80];
	}

	// Element header. Pointer-sized slots: type, flags, node count, label, attributes, record.
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct tag_d2d_element
	{
		private IntPtr m_type;
		private IntPtr m_flags;
		private IntPtr m_n_node;
		private IntPtr m_label;
		public tag_d2d_latt* latt;
		public void* Data;

		public int type { get { return (int)m_type; } set { m_type = (IntPtr)value; } }
		public int flags { get { return (int)m_flags; } set { m_flags = (IntPtr)value; } }
		public int n_node { get { return (int)m_n_node; } set { m_n_node = (IntPtr)value; } }
		public int label { get { return (int)m_label; } set { m_label = (IntPtr)value; } }
	}

	// An item of an element list has the element header's layout
	[StructLayout(LayoutKind.Sequential)]
	public struct tag_d2d_lelement_item
	{
		public tag_d2d_element element;
	}

	// List of elements: the count, then (at 4 bytes) the pointer to the contiguous items
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	public unsafe struct tag_d2d_lelement
	{
		[FieldOffset(0)] public int n_element;
		[FieldOffset(0)] public int count;
		[FieldOffset(4)] public tag_d2d_lelement_item* items;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tag_xy
	{
		public tag_p2 C;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tag_s2
	{
		public tag_p2 p0;
		public tag_p2 p1;
	}

	// Polygon, B-spline and NURBS: their points
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct tag_d2d_polygon
	{
		public int n_point;
		public int mode;
		public int degree;
		public tag_p2* points;
	}

	// Circle or arc: centre, radius, direction of the start, sweep in degrees
	[StructLayout(LayoutKind.Sequential)]
	public struct tag_d2d_circle
	{
		public double dCenterX;
		public double dCenterY;
		public double dRadius;
		public double dStartX;
		public double dStartY;
		public double dSweep;
	}

	// Ellipse: centre, U axis, radii, start and end angles in degrees
	[StructLayout(LayoutKind.Sequential)]
	public struct tag_d2d_ellipse
	{
		public double x;
		public double y;
		public double dUNormal;
		public double dVNormal;
		public double dURadius;
		public double dVRadius;
		public double dStartAngle;
		public double dSweepAngle;
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct tag_d2d_compcurv
	{
		[FieldOffset(0)] public int closed;
		[FieldOffset(4)] public tag_d2d_lelement lElement;
	}

	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct tag_d2d_area
	{
		[FieldOffset(0)] public tag_d2d_lelement lElement;
		[FieldOffset(12)] public int bCurvesVisible;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct tag_d2d_text
	{
		public tag_p2 pointOrigin;
		public sbyte* pText;
		public int topFontIndex;
		public int anchorHPos;
		public int anchorVPos;
		public tag_p2 minimumBoxSize;
		public tag_p2 vAngle;
		public double italicAngle;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct tag_d2d_truetype
	{
		public double lfPosX;
		public double lfPosY;
		public char* swText;
		public char* swFontName;
		public int HJust;
		public int VJust;
		public int HAlignment;
		public double lfHeight;
		public double lfOrientation;
		public int bBold;
		public int bItalic;
		public int bUnderlined;
		public int bStrikethru;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct tag_d2d_dimens
	{
		public int type;
		public tag_d2d_pt Orp0At;
		public tag_d2d_pt Orp1At;
		public tag_d2d_pt Ref0At;
		public tag_d2d_pt Ref1At;
		public tag_d2d_pt TextAt;
		public double lfHeight;
		public int HorizontalAlignment;
		public int VerticalAlignment;
		public int nTxtMode;
		public sbyte* LExt;
		public sbyte* RExt;
		public int nOrig0Draw;
		public int nOrig1Draw;
		public int nOrig0Trait;
		public int nOrig1Trait;
		public int dim_line;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct tag_d2d_image
	{
		public sbyte* pPath;
		public tag_p2 pt0;
		public tag_p2 vect0;
		public tag_p2 vect1;
		public int showFrame;
		public double alpha;
	}

	// Arrow: its three points, head, kind and text (a TrueType element)
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct tag_d2d_arrow
	{
		public tag_p2 head;
		public tag_p2 intermediate;
		public tag_p2 end;
		public int headType;
		public int arrowType;
		public double headSize;
		public int hasText;
		public int hasTextBorder;
		public tag_d2d_element* text;
	}

	// Native document of the 2D engine. It derives from the generic document: it begins with the
	// fields of GenericEngine.CBaseDoc (its 2D context under the name D2Doc uses), then the
	// engine's document id, its display lists, its view, and the window and viewport of drawing.
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct CMIAODoc2D
	{
		public GenericEngine.ProjectSettings eng_spec;
		public GenericEngine.tag_project2dcontext m_Project2Dcontext;
		public int modified;
		public char* m_strPathName;
		public int docId;
		public tag_displayers displayers;
		public CD2DMIAOView m_D2DMIAOView;
		public tag_b2 window;
		public tag_b2 viewport;
	}

	// Display lists of a document: the stand-in draws from the element records and keeps none
	public struct tag_displayers
	{
		public int num;
	}

	public struct CD2DMIAOView
	{
		public CMimePtr active_view;
	}

	// A reference to the managed view, held by a weak handle
	public struct CMimePtr
	{
		private IntPtr m_Handle;

		public void Set(GenericEngine.BaseView view)
		{
			if (m_Handle != IntPtr.Zero)
				GCHandle.FromIntPtr(m_Handle).Free();
			m_Handle = view == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(view, GCHandleType.Weak));
		}

		public GenericEngine.BaseView Get()
		{
			return m_Handle == IntPtr.Zero ? null : (GenericEngine.BaseView)GCHandle.FromIntPtr(m_Handle).Target;
		}
	}

	// Formats of the default line width
	public enum LineWidthFormat
	{
		GR2_LINE_WIDTH_FORMAT_MM = 0
	}

	internal static unsafe class Globals
	{
		// Type codes of the engine (as D2ElementType)
		internal static readonly int* D2Dtypes = Allocate(15, i => i);
		internal static readonly int* DimensInts = Allocate(13, i => 0);
		internal static readonly bool* DimensBools = (bool*)Allocate(3, i => 0);

		private static int* Allocate(int n, Func<int, int> value)
		{
			var p = (int*)Marshal.AllocHGlobal(n * sizeof(int));
			for (int i = 0; i < n; i++)
				p[i] = value(i);
			return p;
		}
	}

	// Engine globals of the type codes
	internal partial class D2ElementTypeConverter
	{
		private static unsafe int* __imp_D2DtypePOINT => Globals.D2Dtypes + (int)D2ElementType.Point;
		private static unsafe int* __imp_D2DtypeLINE => Globals.D2Dtypes + (int)D2ElementType.Line;
		private static unsafe int* __imp_D2DtypePOLYGON => Globals.D2Dtypes + (int)D2ElementType.Polygon;
		private static unsafe int* __imp_D2DtypeCIRCLE => Globals.D2Dtypes + (int)D2ElementType.Circle;
		private static unsafe int* __imp_D2DtypeELLIPSE => Globals.D2Dtypes + (int)D2ElementType.Ellipse;
		private static unsafe int* __imp_D2DtypeCOMPCURV => Globals.D2Dtypes + (int)D2ElementType.CompCurve;
		private static unsafe int* __imp_D2DtypeAREA => Globals.D2Dtypes + (int)D2ElementType.Area;
		private static unsafe int* __imp_D2DtypeTEXT => Globals.D2Dtypes + (int)D2ElementType.Text;
		private static unsafe int* __imp_D2DtypeTRUETYPE => Globals.D2Dtypes + (int)D2ElementType.TrueType;
		private static unsafe int* __imp_D2DtypeDIMENS => Globals.D2Dtypes + (int)D2ElementType.Dimension;
		private static unsafe int* __imp_D2DtypeSET => Globals.D2Dtypes + (int)D2ElementType.Set;
		private static unsafe int* __imp_D2DtypeIMAGE => Globals.D2Dtypes + (int)D2ElementType.Image;
		private static unsafe int* __imp_D2DtypeBSPLINE => Globals.D2Dtypes + (int)D2ElementType.BSpline;
		private static unsafe int* __imp_D2DtypeNURBS => Globals.D2Dtypes + (int)D2ElementType.Nurbs;
		private static unsafe int* __imp_D2DtypeARROW => Globals.D2Dtypes + (int)D2ElementType.Arrow;
	}

	// Engine globals of the dimension defaults
	public sealed partial class DefaultSettings
	{
		private static unsafe int* __imp_D2DDIMENStext_colour => Globals.DimensInts + 0;
		private static unsafe int* __imp_D2DDIMENSline_colour => Globals.DimensInts + 1;
		private static unsafe int* __imp_D2DDIMENSline_linewidth => Globals.DimensInts + 2;
		private static unsafe int* __imp_D2DDIMENSext_linewidth => Globals.DimensInts + 3;
		private static unsafe int* __imp_D2DDIMENSline_linetype => Globals.DimensInts + 4;
		private static unsafe int* __imp_D2DDIMENSext_linetype => Globals.DimensInts + 5;
		private static unsafe int* __imp_D2DDIMENSproj_colour => Globals.DimensInts + 6;
		private static unsafe int* __imp_D2DDIMENSproj_linewidth => Globals.DimensInts + 7;
		private static unsafe int* __imp_D2DDIMENSproj_linetype => Globals.DimensInts + 8;
		private static unsafe int* __imp_D2DDIMENSext_colour => Globals.DimensInts + 9;
		private static unsafe int* __imp_D2DDIMENStext_nd => Globals.DimensInts + 10;
		private static unsafe int* __imp_D2DDIMENStext_angdec => Globals.DimensInts + 11;
		private static unsafe bool* __imp_D2DDIMENStext_DoublePrecision => Globals.DimensBools + 0;
		private static unsafe bool* __imp_D2DDIMENStext_background => Globals.DimensBools + 1;
		private static unsafe bool* __imp_D2DdisplayTrueLineWidth => Globals.DimensBools + 2;
	}

	// Opening and closing of the engine's modules
	public sealed partial class MyAssembly
	{
		private static unsafe int* GR2isopengl => Globals.DimensInts + 12;

		private static int GR2open(int mode) { return 0; }
		private static int D2Uopen() { return 0; }
		private static int D2Lopen() { return 0; }
		private static int D2Xopen() { return 0; }
		private static void D2Xclose() { }
		private static void D2PAclose(int mode) { }
		private static void D2Lclose() { }
		private static void D2Uclose() { }
		private static void GR2close() { }
	}
}
