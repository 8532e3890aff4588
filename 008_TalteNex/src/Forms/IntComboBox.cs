using Commun.XD2Components.Controls;

namespace TalteNex.Forms
{
	/// <summary>
	/// Combo box of whole positive numbers (the print scale of PrintPreview): 011's
	/// NumericComboBox set to integers, zero or more.
	/// </summary>
	public class IntComboBox : NumericComboBox
	{
		public IntComboBox()
		{
			SetInputType( NumericEditType.Integer );
			SetIntervalValue( IntervalEditType.PositiveOrNull );
			SetChiffresApresVirgule( 0 );
		}
	}
}
