namespace TalteNex.Forms
{
	/// <summary>
	/// Slots and modes of the command that moves the 3D device in front of a facade
	/// (enumCommande.PLACER_LEICA3D_DS_FACADE), used by Com_Leica3D_DeplacerFacade.
	/// </summary>
	public static class VizaInterfaceCOMClass
	{
		public enum enumValCommande
		{
			// int slot: the step of the move, an enumCodeModeLeica3D
			iVc_ModeDeplacement = 1,
			// double slots: the point measured by the device (slots 0 and 1 hold the click)
			dbVc_Leica3D_XX = 10,
			dbVc_Leica3D_YY = 11,
			dbVc_Leica3D_ZZ = 12
		}

		/// <summary>
		/// Steps of the move: measuring, the tripod being moved, the two reference points measured
		/// again, then the facade plane, after which the new position can be calculated.
		/// </summary>
		public enum enumCodeModeLeica3D
		{
			MODELEICA3D_MESURE = 0,
			MODELEICA3D_DEPLACE_TRIPIED = 1,
			MODELEICA3D_DEPLACE_POINT_SPEC1 = 2,
			MODELEICA3D_DEPLACE_POINT_SPEC2 = 3,
			MODELEICA3D_DEPLACE_DEFACADE = 4
		}
	}
}
