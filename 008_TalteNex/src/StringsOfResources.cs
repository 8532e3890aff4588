/*
 * Gives each key of the string table a constant whose value is its own identifier, so callers name
 * keys through the compiler instead of typing literals, and a misspelt key fails to build.
 * Renaming a constant changes the key it stands for, so the matching entry of the string table
 * must be renamed with it.
 */
namespace TalteNex
{
	/// <summary>
	/// Keys of the string table (Resource_Files/Localizable.resx) read through
	/// nameof(StringsOfResources.IDS_X) and ResourceLoader.LoadString: each member holds its own name.
	/// </summary>
	public static class StringsOfResources
	{
		/// <summary>
		/// nameof is evaluated at compile time, so each member is a true constant usable in switch
		/// labels and attribute arguments. Its text is copied into every assembly that uses it, and
		/// those assemblies must be rebuilt after a rename.
		/// </summary>
		public const string IDS_AUCUNE_FENETRE = nameof(IDS_AUCUNE_FENETRE);
		public const string IDS_AUCUNE_PORTE = nameof(IDS_AUCUNE_PORTE);
		public const string IDS_BTN_SENS_OUV = nameof(IDS_BTN_SENS_OUV);
		public const string IDS_BTN_SUPP_OBJET = nameof(IDS_BTN_SUPP_OBJET);
		public const string IDS_COMBO_FORME_OUV = nameof(IDS_COMBO_FORME_OUV);
		public const string IDS_COMBO_FORME_TROU = nameof(IDS_COMBO_FORME_TROU);
		public const string IDS_COMBO_OUVRANT_OUV = nameof(IDS_COMBO_OUVRANT_OUV);
		public const string IDS_COMBO_POS_DORMANT = nameof(IDS_COMBO_POS_DORMANT);
		public const string IDS_DEFINIR_EMBRASURE = nameof(IDS_DEFINIR_EMBRASURE);
		public const string IDS_EDIT_ALLEGE_OUV_A_EMB = nameof(IDS_EDIT_ALLEGE_OUV_A_EMB);
		public const string IDS_EDIT_ALLEGE_TROU = nameof(IDS_EDIT_ALLEGE_TROU);
		public const string IDS_EDIT_EP_DORMANT = nameof(IDS_EDIT_EP_DORMANT);
		public const string IDS_EDIT_EP_OUV = nameof(IDS_EDIT_EP_OUV);
		public const string IDS_EDIT_FLECHE_OUV = nameof(IDS_EDIT_FLECHE_OUV);
		public const string IDS_EDIT_FLECHE_TROU = nameof(IDS_EDIT_FLECHE_TROU);
		/// <summary>
		/// Members are listed in ordinal order of their names: IDS_EDIT_HAUTEUR_OUV comes before
		/// IDS_EDIT_HAUT_TROU because 'E' sorts before '_'.
		/// </summary>
		public const string IDS_EDIT_HAUTEUR_OUV = nameof(IDS_EDIT_HAUTEUR_OUV);
		public const string IDS_EDIT_HAUT_TROU = nameof(IDS_EDIT_HAUT_TROU);
		/// <summary>
		/// Likewise, digits sort before letters and '_', which gives LARG1, LARG2, LARGEUR, then
		/// LARG_TROU.
		/// </summary>
		public const string IDS_EDIT_LARG1_TROU = nameof(IDS_EDIT_LARG1_TROU);
		public const string IDS_EDIT_LARG2_TROU = nameof(IDS_EDIT_LARG2_TROU);
		public const string IDS_EDIT_LARGEUR_OUV = nameof(IDS_EDIT_LARGEUR_OUV);
		public const string IDS_EDIT_LARG_TROU = nameof(IDS_EDIT_LARG_TROU);
		public const string IDS_EDIT_PETITE_HAUT_OUV = nameof(IDS_EDIT_PETITE_HAUT_OUV);
		public const string IDS_EDIT_PETITE_HAUT_TROU = nameof(IDS_EDIT_PETITE_HAUT_TROU);
		public const string IDS_EDIT_PROF_TROU = nameof(IDS_EDIT_PROF_TROU);
		public const string IDS_EDIT_TYPE_FLECHE_OUV = nameof(IDS_EDIT_TYPE_FLECHE_OUV);
		public const string IDS_EDIT_TYPE_FLECHE_TROU = nameof(IDS_EDIT_TYPE_FLECHE_TROU);
		public const string IDS_EMBRASURE_DROITE = nameof(IDS_EMBRASURE_DROITE);
		public const string IDS_EP_EMB_DROITE_SUP_EP_MUR = nameof(IDS_EP_EMB_DROITE_SUP_EP_MUR);
		public const string IDS_ERREUR_MESURE_DISTO = nameof(IDS_ERREUR_MESURE_DISTO);
		public const string IDS_HAUT_TROU_INF_OUV = nameof(IDS_HAUT_TROU_INF_OUV);
		public const string IDS_INIT_DIM_OUV = nameof(IDS_INIT_DIM_OUV);
		public const string IDS_LARGEUR_COTE = nameof(IDS_LARGEUR_COTE);
		public const string IDS_LARG_TROU_INF_OUV = nameof(IDS_LARG_TROU_INF_OUV);
		public const string IDS_LA_FLECHE = nameof(IDS_LA_FLECHE);
		public const string IDS_MESURE_IMPOSSIBLE = nameof(IDS_MESURE_IMPOSSIBLE);
		public const string IDS_OUV_SUP_TROU = nameof(IDS_OUV_SUP_TROU);
		public const string IDS_PETITE_HAUTEUR = nameof(IDS_PETITE_HAUTEUR);
		public const string IDS_POINT_OUV_DROITE = nameof(IDS_POINT_OUV_DROITE);
		public const string IDS_SENS_OUVERTURE = nameof(IDS_SENS_OUVERTURE);
		public const string IDS_SUPPRIMER = nameof(IDS_SUPPRIMER);
	}
}
