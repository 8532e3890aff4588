namespace TalteNex.Forms
{
	/// <summary>
	/// Double slots of the ceiling command (enumCommande.PLAFOND_COMPLEXE) read and written
	/// through Get/SetDoubleCommande by the pane step, Com_Plafond2.
	/// </summary>
	public static class VizaTransactionICDV
	{
		public enum VALDBLMAJEdicPlafond
		{
			// height of a flat pane, or pitch of a sloping one (default units)
			VALDBL_PENTE = 1
		}
	}
}
