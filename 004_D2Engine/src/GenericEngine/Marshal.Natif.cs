// Completes the first-commit Marshal (Marshal.cs) with what the decompiler lost of it: the box
// record of the engine that D2Doc hands to GR2window and GR2viewport.
using Commun.MyMath;
using D2Engine;

namespace GenericEngine
{
	internal partial class Marshal
	{
		public static tag_b2 ToB2(Box2D box)
		{
			return new tag_b2 { xmin = box.Min.X, ymin = box.Min.Y, xmax = box.Max.X, ymax = box.Max.Y };
		}
	}
}
