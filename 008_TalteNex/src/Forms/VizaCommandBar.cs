namespace TalteNex.Forms
{
	/// <summary>
	/// Int slots of the ceiling command (enumCommande.PLAFOND_COMPLEXE) read and written through
	/// Get/SetIntCommande by the pane step, Com_Plafond2.
	/// </summary>
	public static class VizaCommandBar
	{
		// number of panes; their names are the string slots 1 to this number
		public const int CMDVAL_PRIMAIRE_NUM_PAN = 1;
		// current pane, numbered from 1
		public const int CMDVAL_NUM_PAN_COURANT = 2;
	}
}
