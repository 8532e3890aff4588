namespace TalteNex.Forms
{
	/// <summary>
	/// Results of Com_Generic.FinDialog: below 1 the command stays open (FormPrincipale.FinCommande).
	/// </summary>
	public enum eFinCommande : short
	{
		PAS_FERMER_DIALOGUE = 0,
		FERMER_DIALOGUE = 1
	}
}
