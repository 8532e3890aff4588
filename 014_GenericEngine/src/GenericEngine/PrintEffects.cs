/*
 * Flags enum of print effect bits that combine; Legacy, zero, means no bit set.
 */
namespace GenericEngine {
	[System.Flags]
	public enum PrintEffects : int
	{
		Legacy             = 0,
		Mask               = 1 << 0,
		AlphaBlending      = 1 << 1,
		NullPenForArea     = 1 << 2
	}
}
