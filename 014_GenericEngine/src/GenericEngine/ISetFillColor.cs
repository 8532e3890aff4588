/*
 * Single-method contract for objects whose fill color can be set from a System.Drawing Color.
 */
using System.Drawing;

namespace GenericEngine {
	public interface ISetFillColor {
		void SetFillColor(Color color);
	}
}
