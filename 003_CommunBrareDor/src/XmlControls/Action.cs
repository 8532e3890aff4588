using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;

namespace Commun.BrareDor.XmlControls
{
/// <summary>
/// Définit un objet action inspiré du composant ActionList
/// </summary>
	public class Action
	{
		internal class Modifiers
		{
			public ActionTargetType TargetType;
			public ValueNamePairCollection Pairs;
			
			public Modifiers()
			{
				// Defaults: unspecified target and no pairs.
				TargetType = ActionTargetType.Unspecified;
				Pairs = null;
			}
		}
		internal struct Bmps
		{
			public string Sbmp;
			public string Bmp;
		}
		internal struct IDS
		{
			public string Ids;
			public string IdsT;
			public string IdsLT;
			public string IdsD;
			public string IdsLD;
		}

#region Ctor

		/// <summary>
		/// Constructeur minimal
		/// </summary>
		/// <param name="id">Identificateur de l'action</param>
		internal Action(string id)
		{
			// Id must never be null, since Equals and GetHashCode rely on it.
			if (id == null)
				throw new ArgumentNullException();

			// This short form stays disabled; FindAction uses it only as a lookup key.
			m_Enabled = false;
			m_Id = id;					//L'identificateur à retourner
			m_Title = string.Empty;			//La chaîne à retourner
			m_LongTitle = string.Empty;		//La chaîne à retourner
			m_Description = string.Empty;	//La chaîne à retourner
			m_LongDescription = string.Empty;//La chaîne à retourner
			m_Shortcut = Shortcut.None;		//Raccourci clavier
			m_RegularImage = null;			//Image standard associée
			m_SmallImage = null;			//Image toute petite associée
			m_Properties = null;			//Liste des propriétés liées
			m_Events = null;				//Liste des événements liés
		}

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		/// <param name="id">Identificateur de l'action</param>
		/// <param name="ids">Identifiant dans le fichier de ressource</param>
		/// <param name="shortcut">String représentant le raccourci clavier</param>
		internal Action(string id, IDS ids, Bmps bmps, string shortcut, string update, Modifiers[] properties, Modifiers[] events, ActionCreationMode creation_mode) : this(id)
		{
			m_Enabled = true;
		//* La ressource passée peut spécifier un identificateur différent pour chacun des 5 champs
		//  Tous les identificateurs sont calculés de la façon suivante : IDS_[Type]_[id]

		//	id			identifiant général. Exemple IDS_SYS_STARTING
			if (ids.Ids == null)
				throw new ArgumentNullException("Le paramètre ids ne peut pas être null");
		//	idsT		title (sert habituellement pour la toolbar)
			if (ids.IdsT != null)
				m_Title = ResourceLoader.LoadString("IDS_T_" + ids.IdsT);
			else
				m_Title = ResourceLoader.LoadString("IDS_T_" + ids.Ids);
		//	idsLT		longTitle (sert habituellement pour le titre du menu)
			if (ids.IdsLT != null)
			{
				// An override tries its long key, then its short one: IdsLT "OPEN" reads
				// IDS_LT_OPEN, then IDS_T_OPEN.
				m_LongTitle = ResourceLoader.LoadStringNoAssert("IDS_LT_" + ids.IdsLT);
				if (m_LongTitle.Length == 0)
					m_LongTitle = ResourceLoader.LoadStringNoAssert("IDS_T_" + ids.IdsLT);
			}
			else
				m_LongTitle = ResourceLoader.LoadStringNoAssert("IDS_LT_" + ids.Ids);
		//	idsD		description (sert habituellement pour le tip de la toolbar)
			if (ids.IdsD != null)
				m_Description = ResourceLoader.LoadStringNoAssert("IDS_D_" + ids.IdsD);
			else
				m_Description = ResourceLoader.LoadStringNoAssert("IDS_D_" + ids.Ids);
		//	idsLD		longDescription (sert habituellement pour le status bar ou le tip du menu)
			if (ids.IdsLD != null)
			{
				m_LongDescription = ResourceLoader.LoadStringNoAssert("IDS_LD_" + ids.IdsLD);
				if (m_LongDescription.Length == 0)
					m_LongDescription = ResourceLoader.LoadStringNoAssert("IDS_D_" + ids.IdsLD);
			}
			else
				m_LongDescription = ResourceLoader.LoadStringNoAssert("IDS_LD_" + ids.Ids);

		//* Si les champs ne sont pas renseignés valeurs par défaut
			// Title -> Ids
			if (m_Title.Length == 0)
				m_Title = ids.Ids;
			// LongTitle -> Title
			if (m_LongTitle.Length == 0)
				m_LongTitle = m_Title;
			// Le & dans le titre court n'est pas nécessaire (remplit sinon les toolbars)
			m_Title = m_Title.Replace("&","");
			// Description -> LongTitle
			if (creation_mode != ActionCreationMode.AllowUnspecifiedDescription)
				if (m_Description.Length == 0)
					m_Description = m_LongTitle;
			// LongDescription -> Description
			if (m_LongDescription.Length == 0)
				m_LongDescription = m_Description;

			// Stripped after the fallbacks, so text copied from LongTitle loses its &.
			m_Description = m_Description.Replace("&","");
			m_LongDescription = m_LongDescription.Replace("&","");

		//* Raccourci clavier
			//S'il faut remplacer le raccourci de la ressource par un autre
			if (shortcut != null)
			{
				try
				{
					// Case-insensitive enum name; on failure the shortcut stays None and only a
					// warning is traced.
					m_Shortcut = (Shortcut) Enum.Parse(typeof(Shortcut), shortcut, true);
				}
				catch
				{
					// Raccourci clavier invalide
					TraceurWarning("Raccourci clavier invalide : '" + shortcut + "'.");
				}
			}

		//* Mise à jour
			m_UpdateFunctionName = update;

		//* Chargement des deux images
			Bitmap small_image = null;

			//Garantit que f_bSmallImageLoaded soit justificatif que si le bitmap est null
			//qu'un chargement est effectivement intervenu. Plusieurs cas de figures possible
			bool f_bSmallImageLoaded = false;

			//Test s'il y a image ou sbmp dans la ressource
			if (bmps.Sbmp != null && bmps.Sbmp.Length > 0)
				f_bSmallImageLoaded = true;

			//Chargement des images si il y'a bien quelque chose à charger
			if (f_bSmallImageLoaded)
			{
				// The resource assembly is tried first, then ImageProvider's default lookup.
				Assembly res_ass = ResourceLoader.DefaultResourceAssembly;
				small_image = ImageProvider.GetBitmap(bmps.Sbmp, res_ass);
				if (small_image == null)
				{
					small_image = ImageProvider.GetBitmap(bmps.Sbmp);
				}
				if (small_image == null)
				{
					TraceurWarning("Impossible de charger l'image sbmp = \"" + bmps.Sbmp + "\".");
				}
			}

			Bitmap image = null;

			//Garantit que f_bImageLoaded soit justificatif que si le bitmap est null
			//qu'un chargement est effectivement intervenu. Plusieurs cas de figures possible
			bool f_bImageLoaded = false;

			//Test s'il y a image ou bmp dans la ressource
			if (bmps.Bmp != null && bmps.Bmp.Length > 0)
				f_bImageLoaded = true;

			//Chargement des images si il y'a bien quelque chose à charger
			if (f_bImageLoaded)
			{
				Assembly res_ass = ResourceLoader.DefaultResourceAssembly;
				image = ImageProvider.GetBitmap(bmps.Bmp, res_ass);
				if (image == null)
				{
					image = ImageProvider.GetBitmap(bmps.Bmp);
				}
				if (image == null)
				{
					TraceurWarning("Impossible de charger l'image bmp = \"" + bmps.Bmp + "\".");
				}
			}

			// When this flag bit is clear, a copy is used with magenta made transparent.
			if (small_image != null)
				if ((small_image.Flags & 0x00000002) == 0) // indique qu'on est en 16 couleurs
				{
					Bitmap small = new Bitmap(small_image);
					small.MakeTransparent(Color.Magenta);
					small_image = small;
				}
			if (image != null)
				if ((image.Flags & 0x00000002) == 0) // indique qu'on est en 16 couleurs
				{
					Bitmap b_image = new Bitmap(image);
					b_image.MakeTransparent(Color.Magenta);
					image = b_image;
				}
			// The small image falls back to the regular one when its name was given but failed, or
			// was null. An empty, non-null name matches neither, so it stays null.
			if (small_image == null)
				if (f_bSmallImageLoaded || bmps.Sbmp == null)
					small_image = image;
			// Runs after the small fallback; if both loads failed, both stay null.
			if (image == null)
				if (f_bImageLoaded || bmps.Bmp == null)
					image = small_image;

			m_SmallImage = small_image;
			m_RegularImage = image;

		//* Les propriétés
			m_Properties = properties;

		//* Les evenements
			m_Events = events;
		}
#endregion

#region Propriétés

		public bool Enabled
		{
			get
			{
				return m_Enabled;
			}
		}

		public string Id
		{
			get
			{
				return m_Id;
			}
		}

		public string Title
		{
			get
			{
				return m_Title;
			}
		}

		public string LongTitle
		{
			get
			{
				return m_LongTitle;
			}
		}

		public string Description
		{
			get
			{
				return m_Description;
			}
		}

		public string LongDescription
		{
			get
			{
				return m_LongDescription;
			}
		}

		public Image SmallImage
		{
			get
			{
				return m_SmallImage;
			}
		}

		public Image RegularImage
		{
			get
			{
				return m_RegularImage;
			}
		}

		public Shortcut Shortcut
		{
			get
			{
				return m_Shortcut;
			}
		}

		public string UpdateFunctionName
		{
			get
			{
				return m_UpdateFunctionName;
			}
		}

		//Accesseurs en lecture seule sur les champs privés
		internal Modifiers[] Properties
		{
			get
			{
				return m_Properties;
			}
		}

		internal Modifiers[] Events
		{
			get
			{
				return m_Events;
			}
		}
#endregion


#region Data members

		private bool m_Enabled;
		private string m_Id;
		private string m_Title, m_LongTitle, m_Description, m_LongDescription;

		private Shortcut m_Shortcut;
		private string m_UpdateFunctionName;
		private Image m_RegularImage;
		private Image m_SmallImage;
		private Modifiers[] m_Properties, m_Events;
#endregion

#region Noms des mots clefs

		// Keywords for the XML file
		public static string Keyword_ActionList {get {return "ActionList";}}
		public static string Keyword_Action		{get {return "Action";}}
		public static string Keyword_Group		{get {return "Group";}}
		// Keywords for the actions (or the groups)
		public static string Keyword_id			{get {return "id";}}
		public static string Keyword_filter		{get {return "filter";}}
		public static string Keyword_ids		{get {return "ids";}}
		public static string Keyword_idsT		{get {return "idsT";}}
		public static string Keyword_idsLT		{get {return "idsLT";}}
		public static string Keyword_idsD		{get {return "idsD";}}
		public static string Keyword_idsLD		{get {return "idsLD";}}
		public static string Keyword_bmp		{get {return "bmp";}}
		public static string Keyword_sbmp		{get {return "sbmp";}}
		/// <summary>
		/// The XML attribute for the shortcut is "acc".
		/// </summary>
		public static string Keyword_shortcut	{get {return "acc";}}
		public static string Keyword_update		{get {return "update";}}
		public static string Keyword_Events		{get {return "Events";}}
		public static string Keyword_Properties	{get {return "Properties";}}

		// name of the folder for the resource files
		public static string ResourceBitmapsFolder	{get {return "Bitmaps";}}
		// Keywords for the modifiers
		public static string Keyword_target {get {return "target";}}

#endregion

#region Méthodes d'instances

		// Méthodes GetHashcode() et Equals
		// pour ajouter des objets dans la collection
		public override bool Equals(object obj)
		{
			bool equal = false;
			// Identity is the Id alone, which lets IndexOf and FindAction match by Id.
			if (obj is Action)
				equal = (this.Id == ((Action) obj).Id);
			return equal;
		}

		public override int GetHashCode()
		{
			return this.Id.GetHashCode();
		}

		// Trace un avertissement préfixé par l'identificateur de l'action
		private void TraceurWarning(string message)
		{
			Commun.Various.Traceur.Warning("Action id = '" + Id + "' : " + message);
		}

#endregion

#region Méthodes de classe
		public static Action FindAction(ActionCollection actions, string action_id)
		{
			Action action = null;
			// Key object carrying only the id; the first equal action is returned, or null. A null
			// id throws here.
			Action tmp_act = new Action(action_id);
			int pos = actions.IndexOf(tmp_act);
			if (pos >= 0)
				action = actions[pos];
			return action;
		}
#endregion
	}
}
