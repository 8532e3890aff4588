using static VizaLien.VizaPont;

namespace TalteNex
{
	/// <summary>
	/// Values shared by the panels and views of TalteNex.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// Actions that enable the numbered input fields of a command (DimEquipement: X and Y).
		/// </summary>
		public const enumAction fillctrl_COMMANDE_X = enumAction.PLACE_EDIT1;
		public const enumAction fillctrl_COMMANDE_Y = enumAction.PLACE_EDIT2;

		/// <summary>
		/// Windows messages seen by the views' message filter (PanelView2D).
		/// </summary>
		public enum WindowsMessage
		{
			WM_KEYDOWN = 0x0100,
			WM_SYSKEYDOWN = 0x0104
		}
	}
}
