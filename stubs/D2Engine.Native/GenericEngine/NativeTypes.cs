// Stand-in for the native 2D drawing engine under GenericEngine (part 014): the records of the
// native document that the managed face reads through pointers (project settings, attributes
// format, the 2D project context with its layer tables, the view, an element's properties), the
// engine entry points that the compiled files name (Module1, reached through "using static
// Module1;" where they are named unqualified) and the current drawing context shared with
// Commun.GLDrawing.
// The records live in unmanaged memory as the engine's did; nothing here draws on its own.
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: InternalsVisibleTo("D2Engine")]
[assembly: InternalsVisibleTo("Commun.GLDrawing")]

namespace GenericEngine
{
	// Attributes format of a document: starts the project settings (colour, then line width).
	[StructLayout(LayoutKind.Sequential)]
	public struct AttributesFormat
	{
		public int Color;
		public int LineWidth;
	}

	// Settings of a native document.
	[StructLayout(LayoutKind.Sequential)]
	public struct ProjectSettings
	{
		public AttributesFormat attrib_format;
		public int RenderingOptions;
		public int UserTextureCount;
	}

	// 2D project context: layer tables, one entry per layer (Constants.HO_MAX_DOC_LAYERS).
	// States: 0 hidden, 1 visible, 2 blended. Names are null for a layer without a name.
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct tag_project2dcontext
	{
		public int project2dmode;
		public int end_curve_reference;
		public int end_curve_residual;
		public int end_curve_order;
		public int* draw_layer_state;
		public int* smart_curves_layer_display_state;
		public int* drawing_layer_in_use;
		public int* smart_curves_layer_in_use;
		public sbyte** draw_layer_name;
		public sbyte** smart_curves_layer_name;
		// Layer filters of the drawing, cleared by D2Doc while it draws; visuregen is 1 between drawings
		public int selected_layer;
		public int lock_layer;
		public int hidden_layer;
		public int frozen_layer;
		public int visuregen;
	}

	// Native document: its settings, its 2D context, its modified flag and its path. The engine's
	// document (D2Engine.CMIAODoc2D) begins with these fields.
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct CBaseDoc
	{
		public ProjectSettings eng_spec;
		public tag_project2dcontext project2dcontext;
		public int modified;
		public char* m_strPathName;
	}

	public struct HWND__
	{
		public int unused;
	}

	// Device context of a window
	public struct CDC
	{
		public IntPtr hWnd;
	}

	// Metafile device context: printing draws straight into the page, none is opened
	public struct CMetaFileDC
	{
		public IntPtr hDC;
	}

	// Native view bound to a window, with its device context
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct CMIAOView
	{
		public IntPtr hWnd;
		public CDC dc;

		internal static CMIAOView* New()
		{
			return (CMIAOView*)NativeDocMemory.AllocateZero(sizeof(CMIAOView));
		}

		internal static void Destroy(CMIAOView* pView)
		{
			Marshal.FreeHGlobal((IntPtr)pView);
		}

		internal HWND__* GetSafeHandle()
		{
			return (HWND__*)hWnd;
		}

		internal void Create(HWND__* hWndParent)
		{
			hWnd = (IntPtr)hWndParent;
		}

		internal CDC* GetDC()
		{
			dc.hWnd = hWnd;
			fixed (CDC* pDC = &dc)
				return pDC;
		}

		internal void ReleaseDC(CDC* pDC)
		{
			pDC->hWnd = IntPtr.Zero;
		}

		internal void CloseWindow()
		{
			fixed (CMIAOView* pView = &this)
				if (GLContext.CurrentView == (IntPtr)pView)
					GLContext.CurrentView = IntPtr.Zero;
			hWnd = IntPtr.Zero;
		}

		internal void Activate()
		{
			fixed (CMIAOView* pView = &this)
				GLContext.CurrentView = (IntPtr)pView;
		}
	}

	// The rendering context of a view: GDI+ here, the surface being the Graphics handed to
	// BaseView.GLRender (GLContext.Current) between glBeginRendering and glEndRendering
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct CMIAOWinOpenGL
	{
		public CDC* pDC;
		public int BackgroundColor;
		public int ClearPending;
		public int Rendering;

		internal static CMIAOWinOpenGL* New(CDC* pDC)
		{
			var p = (CMIAOWinOpenGL*)NativeDocMemory.AllocateZero(sizeof(CMIAOWinOpenGL));
			p->pDC = pDC;
			p->BackgroundColor = Color.White.ToArgb();
			return p;
		}

		internal static void Destroy(CMIAOWinOpenGL* p)
		{
			Marshal.FreeHGlobal((IntPtr)p);
		}

		internal void Activate()
		{
		}

		internal void glClearColor(Color color)
		{
			BackgroundColor = color.ToArgb();
		}

		// The surface is known at the first file rendered: the background is cleared then
		internal void glBeginRendering(bool clear_background)
		{
			ClearPending = clear_background ? 1 : 0;
			Rendering = 1;
		}

		internal void glEndRendering()
		{
			ClearPending = 0;
			Rendering = 0;
			GLContext.Current = null;
			GLContext.CurrentView = IntPtr.Zero;
		}

		internal void Dispose()
		{
		}
	}

	// Attribute indices of an element (0 to 7)
	public static class DocAttributesModel
	{
		public enum AttributeId
		{
			Color = 0,
			LineWidth = 1,
			LineStyle = 2,
			FillPattern = 3,
			Layer = 4,
			Alpha = 5
		}
	}

	// A property of an element: BaseElementWrapper reads its field count at offset 4 and the
	// address of its fields at offset 8. The fields (two at most) are kept inside the record.
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct tag_d2d_prop
	{
		public const int NameLength = 32;
		public int used;
		public int n_field;
		public tag_d2d_field* fields;
		public fixed byte name[NameLength];
		public fixed byte fieldData[32];
	}

	// A field of a property: type 2 holds an int at offset 4, type 3 a double at offset 8
	[StructLayout(LayoutKind.Sequential)]
	public struct tag_d2d_field
	{
		public int type;
		public int value;
		public double dvalue;
	}

	// Allocation of the native document records.
	internal static unsafe class NativeDocMemory
	{
		internal static CBaseDoc* AllocateDocument(int size)
		{
			var pDoc = (CBaseDoc*)AllocateZero(size);
			var settings = DefaultSettings.DefaultDocSettings;
			pDoc->eng_spec.attrib_format.Color = (int)settings.AttributesFormat.Color;
			pDoc->eng_spec.attrib_format.LineWidth = (int)settings.AttributesFormat.LineWidth;
			pDoc->eng_spec.RenderingOptions = (int)settings.RenderingOptions;
			var context = &pDoc->project2dcontext;
			int n = Constants.HO_MAX_DOC_LAYERS;
			context->draw_layer_state = AllocateInts(n);
			context->smart_curves_layer_display_state = AllocateInts(n);
			context->drawing_layer_in_use = AllocateInts(n);
			context->smart_curves_layer_in_use = AllocateInts(n);
			context->draw_layer_name = (sbyte**)AllocateZero(n * sizeof(sbyte*));
			context->smart_curves_layer_name = (sbyte**)AllocateZero(n * sizeof(sbyte*));
			context->visuregen = 1;
			// New layers are visible
			for (int i = 0; i < n; i++)
			{
				context->draw_layer_state[i] = 1;
				context->smart_curves_layer_display_state[i] = 1;
			}
			return pDoc;
		}

		internal static void FreeDocument(CBaseDoc* pDoc)
		{
			if (pDoc == null)
				return;
			var context = &pDoc->project2dcontext;
			for (int i = 0; i < Constants.HO_MAX_DOC_LAYERS; i++)
			{
				SetLayerName(context->draw_layer_name, i, null);
				SetLayerName(context->smart_curves_layer_name, i, null);
			}
			Marshal.FreeHGlobal((IntPtr)context->draw_layer_state);
			Marshal.FreeHGlobal((IntPtr)context->smart_curves_layer_display_state);
			Marshal.FreeHGlobal((IntPtr)context->drawing_layer_in_use);
			Marshal.FreeHGlobal((IntPtr)context->smart_curves_layer_in_use);
			Marshal.FreeHGlobal((IntPtr)context->draw_layer_name);
			Marshal.FreeHGlobal((IntPtr)context->smart_curves_layer_name);
			Marshal.FreeHGlobal((IntPtr)pDoc->m_strPathName);
			Marshal.FreeHGlobal((IntPtr)pDoc);
		}

		// Replaces a layer name (null removes it)
		internal static void SetLayerName(sbyte** names, int layer, string name)
		{
			if (names[layer] != null)
			{
				Marshal.FreeHGlobal((IntPtr)names[layer]);
				names[layer] = null;
			}
			if (name != null)
			{
				names[layer] = (sbyte*)Marshal.StringToHGlobalAnsi(name);
			}
		}

		internal static string GetLayerName(sbyte** names, int layer)
		{
			return names[layer] == null ? null : new string(names[layer]);
		}

		internal static void* AllocateZero(int size)
		{
			size = Math.Max(size, 1);
			byte* p = (byte*)Marshal.AllocHGlobal(size);
			for (int i = 0; i < size; i++)
				p[i] = 0;
			return p;
		}

		private static int* AllocateInts(int n)
		{
			return (int*)AllocateZero(n * sizeof(int));
		}
	}

	// The current drawing context of the engine: the GDI+ surface that a view renders into between
	// its begin and end of rendering, with the client rectangle and the view's background colour.
	// The GL calls of Commun.GLDrawing draw into it.
	internal static class GLContext
	{
		[ThreadStatic] internal static Graphics Current;
		[ThreadStatic] internal static Rectangle ClientRectangle;
		[ThreadStatic] internal static IntPtr CurrentView;
	}
}

// Engine entry points named by the compiled files of GenericEngine.
internal static unsafe partial class Module1
{
	private static uint M_GdiplusToken;

	// Path of the native document (null when it has none)
	internal static string GetStringPathName(GenericEngine.CBaseDoc* pDoc)
	{
		return pDoc->m_strPathName == null ? null : new string(pDoc->m_strPathName);
	}

	// Current view of the engine
	internal static GenericEngine.CMIAOView* nh()
	{
		return (GenericEngine.CMIAOView*)GenericEngine.GLContext.CurrentView;
	}

	// GDI+ is started by the framework here: the token only marks the engine as open.
	internal static int GdiplusStartup(out uint token)
	{
		token = ++M_GdiplusToken;
		return 0;
	}

	internal static void GdiplusShutdown(uint token)
	{
	}

	internal static int Ttransopen(string path)
	{
		return 0;
	}

	internal static int Tconfigopen(string path)
	{
		return 0;
	}

	internal static void Ttransclose()
	{
	}

	internal static void Ttransclosedlg()
	{
	}

	internal static void Tconfigclose()
	{
	}
}

// Namespaces of the engine's C++/CLI assemblies that BaseDocView.cs imports and uses nothing of
namespace VariousCpp { }
namespace MyMath { }
