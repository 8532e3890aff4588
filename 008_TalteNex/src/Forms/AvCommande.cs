using static VizaLien.VizaPont;

namespace TalteNex.Forms
{
	/// <summary>
	/// Actions and numbered slots of the shared-opening command (enumCommande.CHOIX_OUVERTURES)
	/// used by Com_ChoixOuverture. The actions are sent through SetActionCommande and
	/// ActionAutorisee; the other members are slot numbers of Get/Set{Int,Double}Commande.
	/// </summary>
	public static class AvCommande
	{
		// the opening is integrated in the room's own level (outer contour)
		public const enumAction RadioFrameInRoom = enumAction.OUV_SUR_CONTOUR_EXT;
		// the opening leads to another room, chosen in the combo
		public const enumAction RadioFrameNotInRoom = enumAction.VOIR_AUTRES_PIECES;
		// the windows are listed with the doors
		public const enumAction CheckWindowAlso = enumAction.FENETRE;
		// level of the other room: same, higher, lower, and the difference field
		public const enumAction RadioLevelSmae = enumAction.MEME_NIVEAU;
		public const enumAction RadioLevelHigh = enumAction.PLUS_HAUT;
		public const enumAction RadioLevelLow = enumAction.PLUS_BAS;
		public const enumAction EditLevelDifference = enumAction.PLACE_EDIT1;
		// 3D device: a measured point (double slots below), and the request for a measure
		public const enumAction MouseWithFrameCoord = enumAction.VALEUR_3D;
		public const enumAction MouseWithLengthCoord = enumAction.ACTIVE_3D;
		public const enumAction PushButtonCancelFrame = enumAction.UNDO_ACTION;

		// double slots
		public const int TextLevelDifference = 1;
		public const int MouseXPositionCoord = 10;
		public const int MouseYPositionCoord = 11;
		public const int MouseZPositionCoord = 12;
		// int slot: the chosen room, numbered from 1 (slot 2 holds the room count)
		public const int EditOrComboPiece = 1;
	}
}
