namespace TalteNex.Forms
{
	/// <summary>
	/// Slots and steps of the command that moves the 3D device inside a room
	/// (enumCommande.PLACER_LEICA3D_DS_PIECE), used by Com_Leica3D_DeplacerPiece.
	/// </summary>
	public static class StateLeica3D
	{
		// int slot: the step of the move, an E_SortieEtat
		public const int paramEtatDEE = 1;
		// double slots: the point measured by the device
		public const int paramXRecupDEE = 10;
		public const int paramYRecupDEE = 11;
		public const int paramZRecupDEE = 12;

		/// <summary>
		/// Steps of the move: none, the floor point, the first wall, the second wall (after which
		/// the new position can be calculated), and the floor measured again once moved.
		/// </summary>
		public enum E_SortieEtat
		{
			cstNoState = 0,
			cstVizaAllPoint = 1,
			cstVizaAllParoi1 = 2,
			cstVizaAllParoi2 = 3,
			cstMesureAuSol = 4
		}
	}
}
