/*
 * Single-method contract for objects whose pen color can be set from a System.Drawing Color.
 */
using System.Drawing;

namespace GenericEngine {
	public interface ISetPenColor {
		void SetPenColor(Color color);
	}
}
