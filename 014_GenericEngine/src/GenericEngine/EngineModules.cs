/*
 * Flags enum of module bits that combine with bitwise OR; None is zero.
 */
namespace GenericEngine {

	[System.Flags]
	internal enum EngineModules {
		None		= 0,
		Ttrans		= 1 << 0,
		Ttransdlg	= 1 << 1,
		Tconfig		= 1 << 2,
		GR2			= 1 << 3,
		PLO			= 1 << 13
	}
}
