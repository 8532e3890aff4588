/*
 * Flags-marked enum with implicit values: KeepBackground is 0, ClearBackground is 1.
 */
namespace GenericEngine {
	[System.Flags]
	public enum RenderingMode : int {
		KeepBackground,
		ClearBackground,
	}
}
