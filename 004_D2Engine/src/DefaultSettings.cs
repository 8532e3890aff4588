/*
 * Holds process-wide defaults for dimension drawing as static properties backed by native globals,
 * which are reached through imported pointers. Most setters encode the value, write the native
 * global and keep a managed copy in the matching M_ field. Getters decode the native global, so
 * they show whatever native code last stored there. ConfigDimens writes the managed copies of the
 * dimension settings back into the native globals. The font name and the AutoCAD export version
 * exist only on the managed side, and DisplayTrueLineWidth only on the native side.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace D2Engine;

/// <summary>
/// La classe DefaultSettings regroupe des propriétés permettant de redéfinir certains paramètres des éléments de dessin par défaut, par exemple pour la couleur des cotations.
/// </summary>
/// <remarks>
/// La redéfinition de certaines propriétés peut impacter l'affichage ou de l'impression d'éléments portant ces propriétés modifiées. Il convient de rester attentif à respecter les règles de dessin technique lors de l'utilisation de ces propriétés.
/// </remarks>
public sealed partial class DefaultSettings
{
	/// <summary>
	/// Reads and writes only M_DefaultFontFamily, and ConfigDimens does not forward it. The
	/// FontFamily constructor throws ArgumentException for a family name that is not installed.
	/// </summary>
	public static string DefaultDimFontName
	{
		get
		{
			return M_DefaultFontFamily.Name;
		}
		set
		{
			M_DefaultFontFamily = new FontFamily(value);
		}
	}

	public static unsafe Color DefaultDimTextColor
	{
		get
		{
			GenericEngine.DocColorFormat format= default;
			// Decodes the native attribute with a default DocColorFormat rather than returning
			// M_DefaultDimTextColor, so a change made natively shows up here.
			return GenericEngine.BaseElementWrapper.ColorFromAttribute(*__imp_D2DDIMENStext_colour, format);
		}
		set
		{
			GenericEngine.DocColorFormat format= default;
			*__imp_D2DDIMENStext_colour= GenericEngine.BaseElementWrapper.ColorToAttribute(value, format);
			M_DefaultDimTextColor= value;
		}
	}

	public static unsafe Color DefaultDimLineColor
	{
		get
		{
			GenericEngine.DocColorFormat format= default;
			return GenericEngine.BaseElementWrapper.ColorFromAttribute(*__imp_D2DDIMENSline_colour, format);
		}
		set
		{
			GenericEngine.DocColorFormat format= default;
			*__imp_D2DDIMENSline_colour= GenericEngine.BaseElementWrapper.ColorToAttribute(value, format);
			M_DefaultDimLineColor= value;
		}
	}

	public static unsafe double DefaultDimLineWidth
	{
		get
		{
			GenericEngine.DocLineWidthFormat format= default;
			return GenericEngine.BaseElementWrapper.LineWidthFromAttribute(*__imp_D2DDIMENSline_linewidth, format);
		}
		set
		{
			GenericEngine.DocLineWidthFormat format= default;
			// The width is encoded once, and the same attribute goes to both the dimension line
			// global and the extension line global.
			int newAttribute= GenericEngine.BaseElementWrapper.LineWidthToAttribute(value, format);
			*__imp_D2DDIMENSline_linewidth= newAttribute;
			*__imp_D2DDIMENSext_linewidth= newAttribute;
			M_DefaultDimLineWidth= value;
		}
	}

	public static unsafe DashStyle DefaultDimLineStyle
	{
		get
		{
			// The native line type integer is cast straight to DashStyle, so a value outside the
			// enum's named members comes back unnamed. The setter writes both the line type and
			// the extension type.
			return (DashStyle)(*__imp_D2DDIMENSline_linetype);
		}
		set
		{
			*__imp_D2DDIMENSline_linetype= (int)value;
			*__imp_D2DDIMENSext_linetype= (int)value;
			M_DefaultDimLineStyle= value;
		}
	}

	public static unsafe Color DefaultDimTipLineColor
	{
		get
		{
			GenericEngine.DocColorFormat format= default;
			return GenericEngine.BaseElementWrapper.ColorFromAttribute(*__imp_D2DDIMENSproj_colour, format);
		}
		set
		{
			GenericEngine.DocColorFormat format= default;
			*__imp_D2DDIMENSproj_colour= GenericEngine.BaseElementWrapper.ColorToAttribute(value, format);
			M_DefaultDimTipLineColor= value;
		}
	}

	public static unsafe double DefaultDimTipLineWidth
	{
		get
		{
			GenericEngine.DocLineWidthFormat format= default;
			return GenericEngine.BaseElementWrapper.LineWidthFromAttribute(*__imp_D2DDIMENSproj_linewidth, format);
		}
		set
		{
			GenericEngine.DocLineWidthFormat format= default;
			*__imp_D2DDIMENSproj_linewidth= GenericEngine.BaseElementWrapper.LineWidthToAttribute(value, format);
			M_DefaultDimTipLineWidth= value;
		}
	}

	public static unsafe DashStyle DefaultDimTipLineStyle
	{
		get
		{
			// Unlike DefaultDimLineStyle, this setter writes only the projection line type.
			return (DashStyle)(*__imp_D2DDIMENSproj_linetype);
		}
		set
		{
			*__imp_D2DDIMENSproj_linetype= (int)value;
			M_DefaultDimTipLineStyle= value;
		}
	}

	public static unsafe Color DefaultDimTipColor
	{
		get
		{
			GenericEngine.DocColorFormat format= default;
			// The tip colour lives in the ext_colour global, whereas the tip line colour uses
			// proj_colour.
			return GenericEngine.BaseElementWrapper.ColorFromAttribute(*__imp_D2DDIMENSext_colour, format);
		}
		set
		{
			GenericEngine.DocColorFormat format= default;
			*__imp_D2DDIMENSext_colour= GenericEngine.BaseElementWrapper.ColorToAttribute(value, format);
			M_DefaultDimTipColor= value;
		}
	}

	public static unsafe int DefaultDimDecimalDigit
	{
		get
		{
			// There is no range check, so any integer, negative included, is written straight to
			// the native global.
			return *__imp_D2DDIMENStext_nd;
		}
		set
		{
			*__imp_D2DDIMENStext_nd= value;
			M_DefaultDimDecimalDigit= value;
		}
	}

	/// <summary>
	/// A plain managed field with no native counterpart; ConfigDimens leaves it untouched.
	/// </summary>
	public static AutocadVersion AutocadExportVersion= AutocadVersion.Autocad2000;

	public static unsafe D2DimensAngularTextFormat DefaultDimAngularTextFormat
	{
		get
		{
			return (D2DimensAngularTextFormat)(*__imp_D2DDIMENStext_angdec);
		}
		set
		{
			*__imp_D2DDIMENStext_angdec= (int)value;
			M_DefaultDimAngularTextFormat= value;
		}
	}


	public static unsafe bool DefaultDimDoublePrecision
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return *__imp_D2DDIMENStext_DoublePrecision;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			*__imp_D2DDIMENStext_DoublePrecision= value;
			M_DefaultDimDoublePrecision= value;
		}
	}

	public static unsafe bool DefaultDimOpaqueSymbols
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return *__imp_D2DDIMENStext_background;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			*__imp_D2DDIMENStext_background= value;
			M_DefaultDimOpaqueSymbols= value;
		}
	}

	/// <summary>
	/// Has no M_ copy, so ConfigDimens cannot reapply it.
	/// </summary>
	public static unsafe bool DisplayTrueLineWidth
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return *__imp_D2DdisplayTrueLineWidth;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			*__imp_D2DdisplayTrueLineWidth= value;
		}
	}

	/// <summary>
	/// Assigning through a property setter encodes the value and rewrites its M_ field with the
	/// same value. The style, decimal, angular format and flag settings are written directly,
	/// mirroring what their setters do. With the defaults, width 0.1 is encoded once and lands in
	/// both the line and extension width globals. Solid goes to the line, extension and projection
	/// types.
	/// </summary>
	internal static unsafe void ConfigDimens()
	{
		DefaultDimTextColor= M_DefaultDimTextColor;
		DefaultDimLineColor= M_DefaultDimLineColor;
		DefaultDimLineWidth= M_DefaultDimLineWidth;

		DashStyle dashStyle= M_DefaultDimLineStyle;
		*__imp_D2DDIMENSline_linetype= (int)dashStyle;
		*__imp_D2DDIMENSext_linetype= (int)dashStyle;
		M_DefaultDimLineStyle= dashStyle;

		DefaultDimTipLineColor= M_DefaultDimTipLineColor;
		DefaultDimTipLineWidth= M_DefaultDimTipLineWidth;

		DashStyle pbStyle= M_DefaultDimTipLineStyle;
		*__imp_D2DDIMENSproj_linetype= (int)pbStyle;
		M_DefaultDimTipLineStyle= pbStyle;

		DefaultDimTipColor= M_DefaultDimTipColor;

		int nd= M_DefaultDimDecimalDigit;
		*__imp_D2DDIMENStext_nd= nd;
		M_DefaultDimDecimalDigit= nd;

		D2DimensAngularTextFormat angdec= M_DefaultDimAngularTextFormat;
		*__imp_D2DDIMENStext_angdec= (int)angdec;
		M_DefaultDimAngularTextFormat= angdec;

		bool db= M_DefaultDimDoublePrecision;
		*__imp_D2DDIMENStext_DoublePrecision= db;
		M_DefaultDimDoublePrecision = db;

		bool bg = M_DefaultDimOpaqueSymbols;
		*__imp_D2DDIMENStext_background = bg;
		M_DefaultDimOpaqueSymbols = bg;
	}

	private static int M_DimensionTextFontNumber= 27;
	private static FontFamily M_DefaultFontFamily= FontFamily.GenericSansSerif;
	/// <summary>
	/// Starting values that ConfigDimens pushes to native code; each setter keeps its field in step
	/// with what it last wrote.
	/// </summary>
	private static Color M_DefaultDimTextColor= Color.Black;
	private static Color M_DefaultDimLineColor= Color.Black;
	private static double M_DefaultDimLineWidth= 0.1;
	private static DashStyle M_DefaultDimLineStyle= DashStyle.Solid;
	private static Color M_DefaultDimTipLineColor= Color.Black;
	private static double M_DefaultDimTipLineWidth= 0.1;
	private static DashStyle M_DefaultDimTipLineStyle= DashStyle.Solid;
	private static Color M_DefaultDimTipColor= Color.Black;
	private static int M_DefaultDimDecimalDigit= 2;
	private static bool M_DefaultDimDoublePrecision= false;
	private static bool M_DefaultDimOpaqueSymbols= false;
	private static D2DimensAngularTextFormat M_DefaultDimAngularTextFormat= D2DimensAngularTextFormat.Degree;
}
