/*
 * Dialog that shows which descriptions a set of selected objects, passed as native handles, carry,
 * and lets the user add, rename, replace or delete them through FormPrincipale.PontTalteNex. The
 * left tree, treeToutesDescr, is filled by Initialisation from the DESCRIPTION_OBJETS section of
 * Viza.xml, keeping only the groups enabled for the current description type. The right tree,
 * treeDescrObjets, is rebuilt by MAJTreeDescrObjets from what the bridge reports for each object;
 * descriptions shared by every object are drawn black and the others gray. Each edit calls the
 * bridge at once for every selected object, then InitialiserLesDescr and usually a rebuild of the
 * right tree. The state before editing is kept per object in m_DescrAffecteeParObjet so
 * AnnulerModif can put it back, and m_bModifCheck and m_bModifSelect are cleared around tree
 * changes made by code so the event handlers ignore them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using VizaLien;
using Commun;

namespace TalteNex.Forms
{
	/// <summary>
	/// Boite de dialogue destinée à l'affichage et la modification
	/// des descriptions pour les pièces et portes du projet.
	/// </summary>
	public class Descriptions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Pairs one selected object handle with the descriptions it carried when Initialisation
		/// ran; AnnulerModif replays that list to restore the object.
		/// </summary>
		public struct structDescrAffecteeParObjet
		{
			public IntPtr dataSelectOuDataItemOuFacade;
			/// <summary>
			/// Snapshot of the state before editing: it is filled by Initialisation, emptied when
			/// the combo type changes and read by AnnulerModif.
			/// </summary>
			public ArrayList listDescrAffectee;  //contient des structDescription
		}
		/// <summary>
		/// One description as read from the bridge: the group ID it really has (avant) and the ID
		/// used to place it in treeDescrObjets (après), which becomes 0 when that group is absent
		/// from treeToutesDescr.
		/// </summary>
		public struct structDescription
		{
			public int iIDGroupeAvantModif;
			public string strNomGroupeAvant;
			public int iIDGroupeApresModif;
			public string strNomDescr;
		}
		/// <summary>
		/// Value stored in the Tag of every group node of both trees. bMultiple false makes the
		/// group single-choice, so checking one of its descriptions first removes the others.
		/// </summary>
		public struct structTagPourGroupe
		{
			public bool bMultiple;
			public int iIDGroupe;
		}

		/// <summary>
		/// Project-modified flag read when the dialog opens; btnCancel writes it back after
		/// undoing, and it becomes true when the user keeps edits before switching the combo type.
		/// </summary>
		private bool m_bProjetIsModifAvant;
		private ArrayList m_DescrAffecteeParObjet;
		/// <summary>
		/// Set after any bridge edit since the dialog opened or since the last type switch; it
		/// decides whether Cancel or a type switch must undo anything.
		/// </summary>
		private bool m_bModification;
		/// <summary>
		/// Object kind given by the caller. It is normalised to PIECE in the piece branch and set
		/// to the negated DESCR_SUR_PIECE value when the combo is shown; every bridge call tests
		/// for both values to build its boolean argument.
		/// </summary>
		private VizaPont.enumTypeObjet m_enumType;
		private VizaPont.enumTypeDescr m_eTypeDescrip;
		private Color m_colorDescrCommun = Color.Black;
		private Color m_colorDescrNonCommun = Color.Gray;
		/// <summary>
		/// Joins the names of non-common descriptions inside a single gray node, and is later
		/// stripped or searched for to decide whether to append the IDS_AUCUN text.
		/// </summary>
		private string m_strSeparateur = " / ";
		/// <summary>
		/// While false, treeToutesDescr_AfterCheck does nothing, so checkboxes set by code do not
		/// start bridge edits.
		/// </summary>
		private bool m_bModifCheck;
		/// <summary>
		/// While false, the two AfterSelect handlers return at once; it stops each tree's mirrored
		/// selection from bouncing back to the other tree.
		/// </summary>
		private bool m_bModifSelect;
		/// <summary>
		/// Set again after the branches below: true only for piece descriptions when the bridge
		/// counts at least one revêtement. When true, the left tree gets icons built by
		/// TreeProjet.MakeBitmap.
		/// </summary>
		private bool m_bAuMoinsUnRevetement = true;
		/// <summary>
		/// Combo index restored when the user cancels the save prompt during a type switch.
		/// </summary>
		private int m_iOldSelectedIndexCombo;
		/// <summary>
		/// Shared group node for descriptions whose group ID is 0 or has no text. NouveauGroupe
		/// creates it detached, and MAJTreeDescrObjets attaches it last, outside alphabetical
		/// order.
		/// </summary>
		private Crownwood.DotNetMagic.Controls.Node m_nodeNonRef;
		/// <summary>
		/// Maps each combo item index to its description type. It has five slots, one for each type
		/// TypeObjetsPourDatasItem can add, and stays null when the combo is hidden.
		/// </summary>
		private VizaPont.enumTypeDescr[] m_eTypeDescripDansCombo;

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="tabSelect">les dataItems sur lesquels portent les modifications</param>
		public Descriptions(System.IntPtr[] tabSelect, VizaPont.enumTypeObjet enumType)
		{
			//
			// Requis pour Windows Form Designer support
			//
			InitializeComponent();

			// Captured before any edit so a later cancel can give the project back its earlier
			// modified state.
			m_bProjetIsModifAvant = FormPrincipale.PontTalteNex.ProjetEstModifie();
			m_bModification = false;
			m_DescrAffecteeParObjet = new ArrayList();
			// One entry per handle; the description lists start empty and Initialisation fills
			// them.
			foreach( IntPtr t in tabSelect )
			{
				structDescrAffecteeParObjet d;
				d.dataSelectOuDataItemOuFacade = t;
				d.listDescrAffectee = new ArrayList();

				m_DescrAffecteeParObjet.Add( d );
			}

			// The type combo is hidden unless the final generic branch below runs.
			this.label3.Hide();
			this.comboType.Hide();

			m_enumType = enumType;
			m_eTypeDescripDansCombo = null;

			if( m_enumType == VizaPont.enumTypeObjet.POINT )
			{
				m_bAuMoinsUnRevetement = false;

				this.Text += " " + ResourceLoader.LoadString( "IDS_LA_OU_LES_POINTS" );
				m_eTypeDescrip = VizaPont.enumTypeDescr.DESCR_SUR_POINT;
			}
			else if( m_enumType == VizaPont.enumTypeObjet.SEGMENT )
			{
				m_bAuMoinsUnRevetement = false;

				this.Text += " " + ResourceLoader.LoadString( "IDS_LA_OU_LES_MURS" );
				m_eTypeDescrip = VizaPont.enumTypeDescr.DESCR_SUR_SEGMENT;
			}
			else if( m_enumType == VizaPont.enumTypeObjet.OUVERTURE || m_enumType == VizaPont.enumTypeObjet.OUVERTURE_FACADE )
			{
				m_bAuMoinsUnRevetement = false;

				this.Text += " " + ResourceLoader.LoadString( "IDS_LA_OU_LES_OUV" );
				System.IntPtr ouvertureOuOuvertureFacade;
				// Only the first selected object decides between door and window for the whole
				// selection. If the bridge returns a zero handle, m_eTypeDescrip is left
				// unassigned here.
				ouvertureOuOuvertureFacade = FormPrincipale.PontTalteNex.GetObjetSelection( tabSelect[0] );
				if( ouvertureOuOuvertureFacade != System.IntPtr.Zero )
				{
					if( ( ( m_enumType == VizaPont.enumTypeObjet.OUVERTURE 
						&& FormPrincipale.PontTalteNex.OuvertureEstUnePorte( ouvertureOuOuvertureFacade ) )
						|| ( m_enumType == VizaPont.enumTypeObjet.OUVERTURE_FACADE
						&& FormPrincipale.PontTalteNex.OuvertureFacadeEstUnePorte( ouvertureOuOuvertureFacade ) ) ) )
					{
						m_eTypeDescrip =  VizaPont.enumTypeDescr.DESCR_SUR_PORTE;
					}
					else
					{
						m_eTypeDescrip = VizaPont.enumTypeDescr.DESCR_SUR_FENETRE;
					}
				}
			}
			else if( m_enumType == VizaPont.enumTypeObjet.FACADE )
			{
				m_bAuMoinsUnRevetement = false;

				this.Text += " " + ResourceLoader.LoadString( "IDS_LA_FACADE" );
				m_eTypeDescrip = VizaPont.enumTypeDescr.DESCR_SUR_FACADE;
			}
			else if( m_enumType == VizaPont.enumTypeObjet.PIECE 
				|| FormPrincipale.PontTalteNex.GetTypeDataItem( tabSelect[0] ) == VizaPont.enumTypeObjet.PIECE )
			{
				m_eTypeDescrip = VizaPont.enumTypeDescr.DESCR_SUR_PIECE;
				
				m_enumType = VizaPont.enumTypeObjet.PIECE;

				if( tabSelect.Length > 1 )
				{
					this.Text += " " + ResourceLoader.LoadString( "IDS_LA_OU_LES_PIECES" );
				}
				else
				{
					// A single piece puts its own tree text in the title; several pieces use a
					// generic string.
					this.Text += " " + TreeProjet.DonneTexteItem( tabSelect[0], false );
				}
			}
			else
			{
				// Generic case: the user picks the description type in the combo, which is filled
				// from Viza.xml.
				this.label3.Show();
				this.comboType.Show();
	
				m_eTypeDescripDansCombo = new VizaPont.enumTypeDescr[5];
				if( !this.TypeObjetsPourDatasItem() )
				{
					// With no usable group in the XML, the constructor stops here, before either
					// tree is filled.
					return;
				}

				m_eTypeDescrip = m_eTypeDescripDansCombo[0];
				// Setting SelectedIndex fires comboType_SelectedIndexChanged. m_eTypeDescrip
				// already equals entry 0, so the handler does nothing.
				this.comboType.SelectedIndex = 0;
				m_iOldSelectedIndexCombo = 0;
				// Marker value that the bridge-call expressions and Initialisation compare
				// against; in Initialisation it makes multiple-choice groups disappear from the
				// left tree.
				m_enumType = (VizaLien.VizaPont.enumTypeObjet)(-(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE);

				this.Text += " " + TreeProjet.DonneTexteItem( tabSelect[0], false );
			}

			if( m_eTypeDescrip == VizaPont.enumTypeDescr.DESCR_SUR_PIECE )
			{
				m_bAuMoinsUnRevetement = FormPrincipale.PontTalteNex.NombreDeRevetementsSurDescriptionsPieces() > 0;
			}
			else
			{
				m_bAuMoinsUnRevetement = false;
			}			

			this.treeDescrObjets.ImageList = ResourceHelper.LoadBitmapStrip( this.GetType(), "TalteNex.Resource_Files.Bitmaps.TreeView.bmp", new Size( 16, 16 ) );
			
			m_nodeNonRef = null;
			// The left tree gets the image strip only when revêtement icons will be drawn in it.
			if( this.m_bAuMoinsUnRevetement )
			{
				this.treeToutesDescr.ImageList = ResourceHelper.LoadBitmapStrip( this.GetType(), "TalteNex.Resource_Files.Bitmaps.TreeView.bmp", new Size( 16, 16 ) );;
			}

			// Initialisation and the first rebuild check nodes by code, so AfterCheck must ignore
			// those changes until the flag is set back.
			m_bModifCheck = false;
			if( !this.Initialisation() )
			{
				return;
			}

			// bInit true also checks, in treeToutesDescr, each description common to all objects.
			MAJTreeDescrObjets( true );

			m_bModifCheck = true;
			m_bModifSelect = true;

			// Combo shown but empty means the configuration has no usable group. The dialog is
			// marked as cancelled even though construction completes.
			if( m_eTypeDescripDansCombo != null && this.comboType.Items.Count == 0 )
			{				
				FormPrincipale.ShowMessage( String.Format( ResourceLoader.LoadString( "IDS_ERROR_CONFIG_FILE" ), "Viza.xml" ) );
				this.DialogResult = DialogResult.Cancel;
			}
			// No group for this type in the left tree also cancels, with a different message.
			if( this.treeToutesDescr == null || this.treeDescrObjets == null 
				|| this.treeToutesDescr.Nodes.Count == 0 )
			{
				FormPrincipale.ShowMessage( String.Format( ResourceLoader.LoadString( "IDS_NO_DESCRIPTION" ) ) );
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Gives focus to the left tree when the form first loads.
		/// </summary>
		private void Descriptions_Load( object sender, EventArgs e )
		{
			this.treeToutesDescr.Select();
		}

		/// <summary>
		/// Returns the path of the Viza.xml in the open project's data folder, under XML, when that
		/// file exists. Otherwise it returns the path of the one under Config in the all-users
		/// folder; that path is not checked for existence.
		/// </summary>
		private string RechercheFichierVizaXML()
		{
			if( FormPrincipale.PontTalteNex.ProjetEstOuvert() == true )
			{	// Le projet est ouvert, on recherche dans le répertoire de ses données
				string fichierCompletXML = System.IO.Path.Combine( FormPrincipale.PontTalteNex.RepertoireDonnees(), "XML\\Viza.xml" );

				if( System.IO.File.Exists( fichierCompletXML ) == true )
				{	// Le fichier Viza.xml est dans le répertoire des données du projet
					return fichierCompletXML;
				}
			}

			// Le fichier Viza.xml est dans le Public No Backup
			return FormPrincipale.GetAllUsersPath(true) + "\\Config\\Viza.xml";
		}
		
		/// <summary>
		/// Inserts filsNode before the first sibling whose text compares greater with
		/// String.CompareTo, or appends it. Example: siblings "Bureau" and "Salon" with new
		/// "Cuisine" gives Bureau, Cuisine, Salon. The result stays ordered only if the siblings
		/// already were. It does nothing when filsNode is null or when both parentNode and tree are
		/// null.
		/// </summary>
		private void AjouteNoeudOrdreAlphabetique( TreeControl tree, Crownwood.DotNetMagic.Controls.Node parentNode, Crownwood.DotNetMagic.Controls.Node filsNode )
		{
			if( filsNode == null || ( parentNode == null && tree == null ) )
			{
				return;
			}
			if( parentNode != null )
			{	// On insére par ordre alphabétique les noeuds enfants du noeud parentNode
				if( parentNode.Nodes.Count > 0 )
				{
					foreach( Crownwood.DotNetMagic.Controls.Node tmpNode in parentNode.Nodes )
					{
						if( tmpNode.Text.CompareTo( filsNode.Text ) > 0 )
						{
							parentNode.Nodes.Insert( tmpNode.Index, filsNode );
							return;
						}
					}
				}
				parentNode.Nodes.Add( filsNode );
			}
			else
			{	// On insére par ordre alphabétique les noeuds dans le TreeControl tree
				if( tree.Nodes.Count > 0 )
				{
					foreach( Crownwood.DotNetMagic.Controls.Node tmpNode in tree.Nodes )
					{
						if( tmpNode.Text.CompareTo( filsNode.Text ) > 0 )
						{
							tree.Nodes.Insert( tmpNode.Index, filsNode );
							return;
						}
					}
				}
				tree.Nodes.Add( filsNode );
			}
		}

		/// <summary>
		/// Fills the combo with the description types that at least one single-choice group of
		/// Viza.xml enables, and records each type in m_eTypeDescripDansCombo. It returns false
		/// when the section is missing, when no type qualifies, or when an exception occurs (after
		/// GererException).
		/// </summary>
		private bool TypeObjetsPourDatasItem()
		{
			try
			{
				XmlDocument dom = new XmlDocument();
				
				dom.Load( RechercheFichierVizaXML() );

				//recuperation de la liste des descriptions sur les objets
				XmlNode xmlNodeListDescrObjets = dom.SelectSingleNode( "PARAMETRES/DESCRIPTION_OBJETS" );
				if( xmlNodeListDescrObjets == null )
				{
					FormPrincipale.ShowMessage( String.Format( ResourceLoader.LoadString( "IDS_ERROR_CONFIG_FILE" ), "Viza.xml" ) );
					return false;
				}

				bool bRef = false;
				bool bPorteRef = false;
				bool bFenetreRef = false;
				bool bPointRef = false;
				bool bSegmentRef = false;

				foreach( System.Xml.XmlNode dtmp in xmlNodeListDescrObjets.ChildNodes )
				{
					if( FormPrincipale.CompareNoCase( dtmp.Name, "TITRE" ) )
					{
						//On ne prend que les groupes qui ne sont pas à choix multiple
						bool b = true;
						// Per-group flags, merged into the overall flags only if the group turns
						// out to be single-choice.
						bool bRefTmp = false;
						bool bPorteRefTmp = false;
						bool bFenetreRefTmp = false;
						bool bPointRefTmp = false;
						bool bSegmentRefTmp = false;

						// A TITRE without a MULTIPLE attribute keeps b true and is ignored, just
						// like MULTIPLE="1".
						foreach( System.Xml.XmlAttribute a in dtmp.Attributes )
						{
							if( FormPrincipale.CompareNoCase( a.Name, "MULTIPLE" ) )
							{
								b = FormPrincipale.CompareNoCase( a.Value.ToString(), "1" );
								continue;
							}
							if( FormPrincipale.CompareNoCase( a.Name, "PIECE" ) )
							{
								bRefTmp = FormPrincipale.CompareNoCase( a.Value.ToString(), "1" );
								continue;
							}
							if( FormPrincipale.CompareNoCase( a.Name, "FENETRE" ) )
							{
								bFenetreRefTmp = FormPrincipale.CompareNoCase( a.Value.ToString(), "1" );
								continue;
							}
							if( FormPrincipale.CompareNoCase( a.Name, "POINT" ) )
							{
								bPointRefTmp = FormPrincipale.CompareNoCase( a.Value.ToString(), "1" );
								continue;
							}
							if( FormPrincipale.CompareNoCase( a.Name, "PORTE" ) )
							{
								bPorteRefTmp = FormPrincipale.CompareNoCase( a.Value.ToString(), "1" );
								continue;
							}
							if( FormPrincipale.CompareNoCase( a.Name, "SEGMENT" ) )
							{
								bSegmentRefTmp = FormPrincipale.CompareNoCase( a.Value.ToString(), "1" );
								continue;
							}
						}

						if( !b )
						{
							// Each overall flag only moves from false to true, so a type qualifies
							// once any single-choice group enables it.
							if( !bRef ) bRef = bRefTmp;
							if( !bPorteRef ) bPorteRef = bPorteRefTmp;
							if( !bFenetreRef ) bFenetreRef = bFenetreRefTmp;
							if( !bPointRef ) bPointRef = bPointRefTmp;				
							if( !bSegmentRef ) bSegmentRef = bSegmentRefTmp;
						}
					}

					// All five types found, so the remaining groups cannot change the result.
					if( bRef && bPorteRef && bFenetreRef && bPointRef && bSegmentRef )
					{
						break;
					}
				}

				if( !bRef && !bPorteRef && !bFenetreRef && !bPointRef && !bSegmentRef )
				{
					return false;
				}

				// Items are added in a fixed order: pieces, walls, doors, windows, points.
				// Items.Add returns the new index, which becomes the slot. Example: only PORTE and
				// POINT enabled gives slot 0 DESCR_SUR_PORTE and slot 1 DESCR_SUR_POINT.
				if( bRef )
				{
					m_eTypeDescripDansCombo[this.comboType.Items.Add( ResourceLoader.LoadString( "IDS_SUR_PIECES" ) )] = VizaPont.enumTypeDescr.DESCR_SUR_PIECE;
				}
				if( bSegmentRef )
				{
					m_eTypeDescripDansCombo[this.comboType.Items.Add( ResourceLoader.LoadString( "IDS_SUR_MURS" ) )] = VizaPont.enumTypeDescr.DESCR_SUR_SEGMENT;
				}
				if( bPorteRef )
				{
					m_eTypeDescripDansCombo[this.comboType.Items.Add( ResourceLoader.LoadString( "IDS_SUR_PORTES" ) )] = VizaPont.enumTypeDescr.DESCR_SUR_PORTE;
				}
				if( bFenetreRef )
				{
					m_eTypeDescripDansCombo[this.comboType.Items.Add( ResourceLoader.LoadString( "IDS_SUR_FENETRES" ) )] = VizaPont.enumTypeDescr.DESCR_SUR_FENETRE;
				}
				if( bPointRef )
				{
					m_eTypeDescripDansCombo[this.comboType.Items.Add( ResourceLoader.LoadString( "IDS_SUR_POINTS" ) )] = VizaPont.enumTypeDescr.DESCR_SUR_POINT;
				}

				return true;
			}
			catch( System.Exception exception )
			{
				FormPrincipale.GererException(exception);
			}

			return false;
		}

		/// <summary>
		/// Builds treeToutesDescr from Viza.xml for m_eTypeDescrip, then stores each object's
		/// current descriptions in m_DescrAffecteeParObjet. It returns false only when the XML
		/// section is missing or the first block throws; errors while reading descriptions are
		/// reported and true is still returned.
		/// </summary>
		private bool Initialisation()
		{
			try
			{
				XmlDocument dom = new XmlDocument();
				
				dom.Load( RechercheFichierVizaXML() );

				//recuperation de la liste des descriptions sur les objets
				XmlNode xmlNodeListDescrObjets = dom.SelectSingleNode( "PARAMETRES/DESCRIPTION_OBJETS" );
				if( xmlNodeListDescrObjets == null )
				{
					FormPrincipale.ShowMessage( String.Format( ResourceLoader.LoadString( "IDS_ERROR_CONFIG_FILE" ), "Viza.xml" ) );
					return false;
				}

				Crownwood.DotNetMagic.Controls.Node groupeNode = null;
				foreach( System.Xml.XmlNode dtmp in xmlNodeListDescrObjets.ChildNodes )
				{
					//Remplissage du TreeView treeToutesDescr avec toutes les descriptions
					//spécifiques des pièces
					if( FormPrincipale.CompareNoCase( dtmp.Name, "TITRE" ) )
					{
						// Reset at every TITRE, so ITEMs that follow a group not shown for this
						// type are skipped by the ITEM branch.
						groupeNode = null;

						string nom = "";
						structTagPourGroupe tagGroupe;
						// Defaults: a group is multiple-choice and has ID 0 unless its attributes
						// say otherwise.
						tagGroupe.bMultiple = true;
						tagGroupe.iIDGroupe = 0;
						// The group node is created when the type attribute equal to "1" is met,
						// using the name read so far, so NOM must come before that attribute or
						// the node text is empty. MULTIPLE and ID may come later, because the tag
						// is copied onto the node only after the loop.
						foreach( System.Xml.XmlAttribute dtmp2 in dtmp.Attributes )
						{
							if( FormPrincipale.CompareNoCase( dtmp2.Name, "NOM" ) )
							{
								nom = dtmp2.Value;
								continue;
							}
							if( FormPrincipale.CompareNoCase( dtmp2.Name, "MULTIPLE" ) )
							{
								tagGroupe.bMultiple = FormPrincipale.CompareNoCase( dtmp2.Value.ToString(), "1" );
								continue;
							}
							if( FormPrincipale.CompareNoCase( dtmp2.Name, "ID" ) )
							{
								int.TryParse( dtmp2.Value.ToString(), out tagGroupe.iIDGroupe );
								continue;
							}

							// Ajouter seulement les descriptions en fonction du type d'objets
							string strTypeDescr = "";
		
							// Facade descriptions use the groups flagged SEGMENT; for any other
							// type strTypeDescr stays empty and no group is added.
							switch ( m_eTypeDescrip )
							{
								case VizaPont.enumTypeDescr.DESCR_SUR_PIECE :
									strTypeDescr = "PIECE";
									break;

								case VizaPont.enumTypeDescr.DESCR_SUR_FENETRE :
									strTypeDescr = "FENETRE";
									break;
									
								case VizaPont.enumTypeDescr.DESCR_SUR_POINT :
									strTypeDescr = "POINT";
									break;
											
								case VizaPont.enumTypeDescr.DESCR_SUR_PORTE :
									strTypeDescr = "PORTE";
									break;
									
								case VizaPont.enumTypeDescr.DESCR_SUR_SEGMENT :
								case VizaPont.enumTypeDescr.DESCR_SUR_FACADE :
									strTypeDescr = "SEGMENT";
									break;
							}
		
							if( strTypeDescr != "" )
							{
								if( FormPrincipale.CompareNoCase( dtmp2.Name, strTypeDescr ) && FormPrincipale.CompareNoCase( dtmp2.Value.ToString(), "1" ) )
								{
									// On ajoute le groupe de descriptions
									Crownwood.DotNetMagic.Controls.Node nodeTmp = new Crownwood.DotNetMagic.Controls.Node( nom );
									if( m_bAuMoinsUnRevetement )
									{
										nodeTmp.ImageIndex = TreeProjet.MakeBitmap( "", this.treeToutesDescr, true );
										nodeTmp.SelectedImageIndex = nodeTmp.ImageIndex;
									}
									groupeNode = this.treeToutesDescr.Nodes.Add( nodeTmp );									
								}
							}
						}

						if( groupeNode != null )
						{
							// With the combo marker, multiple-choice groups are removed together
							// with any node just created for them.
							if( (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE
								&& tagGroupe.bMultiple == true )
							{	// Pour les pièces, on enlève les groupes multiples.
								groupeNode.Remove();
								groupeNode = null;
								continue;
							}
							// tagGroupe is a struct, so the Tag receives a copy holding the final
							// MULTIPLE and ID values.
							groupeNode.Tag = tagGroupe;
						}
						continue;
						
					}
					else if( groupeNode != null && FormPrincipale.CompareNoCase( dtmp.Name, "ITEM" ) )
					{
						string nom = "";
						foreach( System.Xml.XmlAttribute dtmp2 in dtmp.Attributes )
						{
							if( FormPrincipale.CompareNoCase( dtmp2.Name, "NOM" ) )
							{
								nom = dtmp2.Value;
								break;
							}
						}
						
						// An ITEM without a NOM attribute produces no node.
						if( nom != "" )
						{
							Crownwood.DotNetMagic.Controls.Node nodeTmp = new Crownwood.DotNetMagic.Controls.Node( nom );
							// On ajoute la description du revetement
							nodeTmp.CheckStates = Crownwood.DotNetMagic.Controls.NodeCheckStates.ShowCheckBox;
							if( m_bAuMoinsUnRevetement )
							{
								// The icon is built from the revêtement text the bridge links to
								// this piece description.
								string strTmp = FormPrincipale.PontTalteNex.GetRevetementsSurDescriptionPiece( nom );
								nodeTmp.ImageIndex = TreeProjet.MakeBitmap( strTmp, this.treeToutesDescr, true );
								nodeTmp.SelectedImageIndex = nodeTmp.ImageIndex;
							}
							groupeNode.Nodes.Add( nodeTmp );
						}
						continue;
					}
				}

				//Les descriptions qui n'ont pas de descriptions fille sont cochable
				foreach( Crownwood.DotNetMagic.Controls.Node node in this.treeToutesDescr.Nodes )
				{
					// A group without ITEMs gets its own checkbox; checking it lets the user type
					// a free text in treeToutesDescr_AfterCheck.
					if( node.Nodes.Count == 0 )
					{
						node.CheckStates = Crownwood.DotNetMagic.Controls.NodeCheckStates.ShowCheckBox;
					}
				}

				//On expand les nodes du type de descriptions sur les pièces
				this.treeToutesDescr.ExpandAll();
			}
			catch( System.Exception exception )
			{
				FormPrincipale.GererException(exception);
				return false;
			}

			//Parcours des descriptions des objets sélectionnés
			structDescription tmpDescr;
			try
			{
				// The loop variable is a struct copy, but listDescrAffectee still refers to the
				// stored ArrayList, so the Add below reaches the entry kept in
				// m_DescrAffecteeParObjet.
				for( int i = 0; i < m_DescrAffecteeParObjet.Count; i++ )
				{
					structDescrAffecteeParObjet tmp;
					tmp = (structDescrAffecteeParObjet)m_DescrAffecteeParObjet[i];

					// The boolean argument is true for pieces, for the combo marker and for
					// facades; every bridge call in this class builds the same expression.
					IntPtr[] tabTmp = FormPrincipale.PontTalteNex.GetLesDescriptions( m_eTypeDescrip, tmp.dataSelectOuDataItemOuFacade,
						m_enumType == VizaPont.enumTypeObjet.PIECE 
						|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
						|| m_enumType == VizaPont.enumTypeObjet.FACADE, 1 );

					if( tabTmp != null )
					{
						foreach( IntPtr t in tabTmp )
						{
							//Calcul du groupe avant modif
							int iTmp = FormPrincipale.PontTalteNex.GetGroupeDescription( t );
							
							int iTmp2 = iTmp;
							// The real group ID is kept as avant for restoration, while après
							// becomes 0 when the group is absent from the left tree, which sends
							// the description to the shared m_nodeNonRef group.
							if( iTmp2 > 0 && RechercheNoeudGroupe( iTmp2, true ) == null )
							{
								iTmp2 = 0;
							}

							tmpDescr.iIDGroupeAvantModif = iTmp;
							tmpDescr.iIDGroupeApresModif = iTmp2;
							tmpDescr.strNomGroupeAvant = FormPrincipale.PontTalteNex.GetTexteGroupeDescription( tmpDescr.iIDGroupeAvantModif );
							tmpDescr.strNomDescr = FormPrincipale.PontTalteNex.GetTexteDescription( t, true );
							
							//Ajout de cette descr
							tmp.listDescrAffectee.Add( tmpDescr );
						}
					}
				}
			}
			catch( System.Exception exception )
			{
				FormPrincipale.GererException(exception);
			}

			return true;
		}

		/// <summary>
		/// Rebuilds treeDescrObjets in two passes over the bridge, with last argument 1 and then 2.
		/// Each pass uses ChercheDescrCommun to split what every object shares from what only some
		/// carry. bInit also checks the shared first-pass descriptions in treeToutesDescr.
		/// Exceptions are reported and the tree is expanded as far as it got.
		/// </summary>
		private void MAJTreeDescrObjets( bool bInit )
		{
			this.treeDescrObjets.Nodes.Clear();

			try
			{
				// Récupérer les descriptions communes à tous les objets sélectionnés.
				//Tableau de descr communes
				//Tableau de descr non communes
				//Remplissage du TreeView treeDescrObjets avec la liste des descr communes
				m_nodeNonRef = null;

				// Icon for description leaves, chosen from m_eTypeDescrip. Second-pass leaves use
				// this value plus 5, which is how NoeudEstDescrSpecifique tells them apart.
				int imageIndex = 15;
				switch ( m_eTypeDescrip )
				{
					case VizaPont.enumTypeDescr.DESCR_SUR_PIECE :
						imageIndex = 18;
						break;

					case VizaPont.enumTypeDescr.DESCR_SUR_FENETRE :
						imageIndex = 21;
						break;
						
					case VizaPont.enumTypeDescr.DESCR_SUR_POINT :
						imageIndex = 22;
						break;
								
					case VizaPont.enumTypeDescr.DESCR_SUR_PORTE :
						imageIndex = 20;
						break;
						
					case VizaPont.enumTypeDescr.DESCR_SUR_SEGMENT :
					case VizaPont.enumTypeDescr.DESCR_SUR_FACADE :
						imageIndex = 19;
						break;
				}

				ArrayList listCommunTmp = new ArrayList();
				ArrayList listNonCommunTmp = new ArrayList();
				// Group IDs found empty on at least one object. The list becomes null as soon as
				// any object returns no description array.
				ArrayList listIDGroupeVide = new ArrayList();
				for( int i = 0; i < m_DescrAffecteeParObjet.Count; i++ )
				{
					structDescrAffecteeParObjet tmp;
					tmp = (structDescrAffecteeParObjet)m_DescrAffecteeParObjet[i];
					
					IntPtr[] tabTmp = FormPrincipale.PontTalteNex.GetLesDescriptions( m_eTypeDescrip, tmp.dataSelectOuDataItemOuFacade,
						m_enumType == VizaPont.enumTypeObjet.PIECE 
						|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
						|| m_enumType == VizaPont.enumTypeObjet.FACADE, 1 );
					ArrayList tabDescrTmp = new ArrayList();
					if( tabTmp != null )
					{
						foreach( IntPtr t in tabTmp )
						{
							//Calcul du groupe avant et après modif
							int iTmp = FormPrincipale.PontTalteNex.GetGroupeDescription( t );
							
							int iTmp2 = iTmp;
							if( iTmp2 > 0 && RechercheNoeudGroupe( iTmp2, true ) == null )
							{
								iTmp2 = 0;
							}

							structDescription newDescr;
							newDescr.iIDGroupeAvantModif = iTmp;
							newDescr.iIDGroupeApresModif = iTmp2;
							newDescr.strNomGroupeAvant = FormPrincipale.PontTalteNex.GetTexteGroupeDescription( newDescr.iIDGroupeAvantModif );
							newDescr.strNomDescr = FormPrincipale.PontTalteNex.GetTexteDescription( t, true );
							
							//Ajout de cette descr
							tabDescrTmp.Add( newDescr );
						}
					}
					else
					{
						listIDGroupeVide = null;
					}

					// The first object seeds the common list; each later object narrows it through
					// ChercheDescrCommun.
					if( i == 0 )
					{
						foreach( structDescription d in tabDescrTmp )
						{
							listCommunTmp.Add( d );
						}

						continue;
					}

					ChercheDescrCommun( tabDescrTmp, ref listCommunTmp, ref listNonCommunTmp, ref listIDGroupeVide );
				}

				foreach( structDescription d in listCommunTmp )
				{
					Crownwood.DotNetMagic.Controls.Node groupeNode = NouveauGroupe( d.iIDGroupeApresModif );
						
					Crownwood.DotNetMagic.Controls.Node descrNode = RechercheNoeudDescription( groupeNode, d.strNomDescr );
					if( descrNode == null )
					{
						bool b = true;
						// In a single-choice group only the first common description gets a node,
						// even if several are common.
						if( groupeNode.Tag != null && !((structTagPourGroupe)groupeNode.Tag).bMultiple
							&& groupeNode.Nodes.Count > 0 )
						{
							b = false;
						}
						if( b )
						{
							descrNode = new Crownwood.DotNetMagic.Controls.Node();
							descrNode.Text = d.strNomDescr;
							descrNode.ImageIndex = imageIndex;
							descrNode.SelectedImageIndex = descrNode.ImageIndex;
							// Tag null marks a leaf with no replacement name; the second pass can
							// store one in Tag.
							descrNode.Tag = null;					// on stocke le texte du nom de descr avant modif
							descrNode.ForeColor = m_colorDescrCommun;
							this.AjouteNoeudOrdreAlphabetique( this.treeDescrObjets, groupeNode, descrNode );

							if( bInit )
							{	//Décochage et recochage des descriptions communes dans treeToutesDescrs
								// Checks the matching leaf of the left tree while m_bModifCheck is
								// false, so no edit is triggered.
								Crownwood.DotNetMagic.Controls.Node groupeNodeTmp = RechercheNoeudGroupe( d.iIDGroupeApresModif, true );
								if( groupeNodeTmp != null )
								{
									Crownwood.DotNetMagic.Controls.Node descrNodeTmp = RechercheNoeudDescription( groupeNodeTmp, d.strNomDescr );
									if( descrNodeTmp != null )
									{
										descrNodeTmp.Checked = true;
									}
								}
							}
						}
					}
				}
				
				//On regroupe les descriptions non communes par groupe.
				while( listNonCommunTmp.Count > 0 )
				{
					structDescription descrTmp = (structDescription)listNonCommunTmp[0];
					Crownwood.DotNetMagic.Controls.Node groupeNode = NouveauGroupe( descrTmp.iIDGroupeApresModif );
					{
						//On créer une node sur le groupe node.tag
						string strNomNode = descrTmp.strNomDescr + this.m_strSeparateur;
						for( int j = 1; j < listNonCommunTmp.Count; j++ )
						{
							structDescription descrTmp2 = (structDescription)listNonCommunTmp[j];
							
							if( descrTmp.iIDGroupeApresModif == descrTmp2.iIDGroupeApresModif )
							{
								string strTmp = descrTmp2.strNomDescr + this.m_strSeparateur;
								if( strNomNode.IndexOf( strTmp ) == -1 )
								{
									strNomNode += strTmp;
								}
								listNonCommunTmp.RemoveAt( j );
								j--;
							}
						}
						// When the group is empty on some object, or the list was dropped, the
						// IDS_AUCUN text follows the last separator. Otherwise the trailing
						// separator is cut, and IDS_AUCUN is appended only if a single name
						// remains. Example: "Parquet / " becomes "Parquet / " followed by the
						// IDS_AUCUN text.
						if( listIDGroupeVide == null 
							|| listIDGroupeVide.IndexOf( descrTmp.iIDGroupeApresModif ) > -1 )
						{
							strNomNode += ResourceLoader.LoadString( "IDS_AUCUN" );
						}
						else
						{
							strNomNode = strNomNode.Substring( 0, strNomNode.Length - this.m_strSeparateur.Length );
							if( strNomNode.IndexOf( this.m_strSeparateur ) == -1 )
							{
								strNomNode += this.m_strSeparateur + ResourceLoader.LoadString( "IDS_AUCUN" );
							}
						}

						Crownwood.DotNetMagic.Controls.Node descrNode = new Crownwood.DotNetMagic.Controls.Node();
						descrNode.Text = strNomNode;
						descrNode.ImageIndex = imageIndex;
						descrNode.SelectedImageIndex = descrNode.ImageIndex;
						descrNode.Tag = null;							// on stocke le texte du nom de descr avant modif
						descrNode.ForeColor = m_colorDescrNonCommun;
						groupeNode.Nodes.Add( descrNode );
					}

					listNonCommunTmp.RemoveAt( 0 );
				}

				listCommunTmp.Clear();
				listNonCommunTmp.Clear();
				
				// On regroupe maintenant les descriptions sur les revetements par groupe.
				ArrayList listCommunTmp2 = new ArrayList();
				ArrayList listNonCommunTmp2 = new ArrayList();
				listIDGroupeVide = null;

				// Second pass. Unlike the first, a description from a multiple-choice group also
				// gets après ID 0.
				for( int i = 0; i < m_DescrAffecteeParObjet.Count; i++ )
				{
					structDescrAffecteeParObjet tmp;
					tmp = (structDescrAffecteeParObjet)m_DescrAffecteeParObjet[i];
					
					IntPtr[] tabTmp = FormPrincipale.PontTalteNex.GetLesDescriptions( m_eTypeDescrip, tmp.dataSelectOuDataItemOuFacade,
						m_enumType == VizaPont.enumTypeObjet.PIECE 
						|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
						|| m_enumType == VizaPont.enumTypeObjet.FACADE, 2 );
					
					ArrayList tabDescrTmp2 = new ArrayList();
					if( tabTmp != null )
					{
						foreach( IntPtr t in tabTmp )
						{
							//Calcul du groupe avant et après modif
							int iTmp = FormPrincipale.PontTalteNex.GetGroupeDescription( t );
							
							int iTmp2 = iTmp;
							if( iTmp2 > 0 )
							{
								Crownwood.DotNetMagic.Controls.Node nodeGroupeTmp = RechercheNoeudGroupe( iTmp2, true );
								if( nodeGroupeTmp == null
									|| ((structTagPourGroupe)nodeGroupeTmp.Tag).bMultiple == true )
								{
									iTmp2 = 0;
								}
							}

							structDescription newDescr2;
							newDescr2.iIDGroupeAvantModif = iTmp;
							newDescr2.iIDGroupeApresModif = iTmp2;
							newDescr2.strNomGroupeAvant = FormPrincipale.PontTalteNex.GetTexteGroupeDescription( newDescr2.iIDGroupeAvantModif );
							newDescr2.strNomDescr = FormPrincipale.PontTalteNex.GetTexteDescription( t, true );
							
							//Ajout de cette descr
							tabDescrTmp2.Add( newDescr2 );
						}
					}

					if( i == 0 )
					{
						foreach( structDescription d in tabDescrTmp2 )
						{
							listCommunTmp2.Add( d );
						}

						continue;
					}

					ChercheDescrCommun( tabDescrTmp2, ref listCommunTmp2, ref listNonCommunTmp2, ref listIDGroupeVide );
				}

				foreach( structDescription d in listCommunTmp2 )
				{
					Crownwood.DotNetMagic.Controls.Node groupeNode = NouveauGroupe( d.iIDGroupeApresModif );
					// ID 0 always resolves to m_nodeNonRef, where every common second-pass
					// description gets its own leaf.
					if( groupeNode != m_nodeNonRef )
					{
						// Because && binds tighter than ||, this holds when the group has no Tag,
						// or when it is single-choice with at most one leaf.
						if( groupeNode.Tag == null || !((structTagPourGroupe)groupeNode.Tag).bMultiple 
							&& groupeNode.Nodes.Count <= 1 )
						{
							if( groupeNode.Nodes.Count == 0 )
							{
								Crownwood.DotNetMagic.Controls.Node descrNode = new Crownwood.DotNetMagic.Controls.Node();
								descrNode.Text = d.strNomDescr;
								descrNode.ImageIndex = imageIndex + 5;
								descrNode.SelectedImageIndex = descrNode.ImageIndex;
								descrNode.Tag = null;		// on stocke le texte du nom de descr avant modif
								descrNode.ForeColor = m_colorDescrCommun;
								this.AjouteNoeudOrdreAlphabetique( this.treeDescrObjets, groupeNode, descrNode );
							}
							else
							{
								// The group already shows a first-pass leaf, so the second-pass
								// name is stored in its Tag. The context menu then offers to
								// replace that leaf with this name, and SupprimerDescription
								// applies it.
								groupeNode.Nodes[0].Tag = d.strNomDescr;
							}
						}
					}
					else
					{
						Crownwood.DotNetMagic.Controls.Node descrNode = new Crownwood.DotNetMagic.Controls.Node();
						descrNode.Text = d.strNomDescr;
						descrNode.ImageIndex = imageIndex + 5;
						descrNode.SelectedImageIndex = descrNode.ImageIndex;
						descrNode.Tag = null;				// on stocke le texte du nom de descr avant modif
						descrNode.ForeColor = m_colorDescrCommun;
						this.AjouteNoeudOrdreAlphabetique( this.treeDescrObjets, groupeNode, descrNode );
					}
				}

				//On met a jour la node regroupant les descriptions non-spécifiques
				if( m_nodeNonRef != null )
				{
					// m_nodeNonRef was kept detached so that it lands after every named group.
					this.treeDescrObjets.Nodes.Add( m_nodeNonRef );
				}

				listCommunTmp2.Clear();
				listNonCommunTmp2.Clear();

				this.treeDescrObjets.ExpandAll();
			}
			catch( System.Exception exception )
			{
				FormPrincipale.GererException(exception);

				this.treeDescrObjets.ExpandAll();
			}
		}

		/// <summary>
		/// Narrows listCommun to the descriptions also present in listDescr, matching on après ID
		/// and case-insensitive name. Each entry of a copy of listDescr is consumed by one match,
		/// so duplicates pair up one to one. Unmatched common entries and unconsumed new entries go
		/// to listNonCommun. A null listDescr moves everything to non-common and nulls the caller's
		/// listIDGroupeVide through ref.
		/// </summary>
		private void ChercheDescrCommun( ArrayList listDescr, ref ArrayList listCommun, ref ArrayList listNonCommun, ref ArrayList listIDGroupeVide )
		{
			if( listDescr == null )
			{	// Tout est non commun, on met dans listNonCommun et on vide la liste des descriptions communes.
				listNonCommun.AddRange( listCommun );
				listCommun.Clear();
				listIDGroupeVide = null;
				return;
			}
			
			// On fait une copie de listDescr en IDGroupe seul afin de ne pas être perturbé par une multiple
			// occurence d'une description lorsqu'elle existe.
			ArrayList listDescrCopy = new ArrayList();
			listDescrCopy.AddRange( listDescr );
							
			ArrayList listAjouteeAuNonCommun = new ArrayList();
			for( int i = 0; i < listCommun.Count; i++ )
			{
				structDescription newDescr;
				newDescr = (structDescription)listCommun[i];

				bool bFound = false;
				foreach( structDescription descrTmp in listDescrCopy )
				{
					if( newDescr.iIDGroupeApresModif == descrTmp.iIDGroupeApresModif
						&& FormPrincipale.CompareNoCase( newDescr.strNomDescr, descrTmp.strNomDescr ) )
					{
						listDescrCopy.Remove( descrTmp );
						bFound = true;
						break;
					}
				}

				if( !bFound )
				{
					// Remove deletes the first entry equal by value; the i-- keeps the loop on the
					// entry that slid into position i.
					listCommun.Remove( newDescr );
					i--;
					listNonCommun.Add( newDescr );
					listAjouteeAuNonCommun.Add( newDescr );
				}
			}

			// A group that lost a common description is recorded as empty for this object when the
			// object has nothing else left in that group. Example: common "Carrelage" in group 3
			// and an object with nothing in group 3 records 3.
			if( listIDGroupeVide != null )
			{
				//Parcours des descr ajoutées au Nom commun
				foreach( structDescription des in listAjouteeAuNonCommun )
				{	
					if( listIDGroupeVide.IndexOf( des.iIDGroupeApresModif ) == -1 )
					{
						// IDGroupe 0
						bool b = true;
						foreach( structDescription descrTmp in listDescrCopy )
						{
							if( des.iIDGroupeApresModif == descrTmp.iIDGroupeApresModif )
							{
								b = false;
								break;
							}
						}
						if( b == true )
						{	//alors IDGroupe 0 est vide p/r à l'obj courant => la preuve il n'a pas de descr de ce groupe
							listIDGroupeVide.Add( des.iIDGroupeApresModif );
						}
					}				
				}
			}

			// Every description of the current object left unmatched is non-common, and its group
			// is recorded as well.
			foreach( structDescription descrTmp in listDescrCopy )
			{	//Les descr de listDescr non-commune doivent être ajouté dans listNonCommun
				listNonCommun.Add( descrTmp );
				if( listIDGroupeVide != null && listIDGroupeVide.IndexOf( descrTmp.iIDGroupeApresModif ) == -1 )
				{
					listIDGroupeVide.Add( descrTmp.iIDGroupeApresModif );
				}
			}
		}

		/// <summary>
		/// Returns the treeDescrObjets group node for an ID, creating it if needed. A new named
		/// group copies bMultiple from the left tree (default true) and is inserted alphabetically
		/// at the root with icon 16. ID 0, or a group whose bridge text is empty, maps to the
		/// single m_nodeNonRef node; that node is created here but not added to the tree.
		/// </summary>
		private Crownwood.DotNetMagic.Controls.Node NouveauGroupe( int iIDGroupe )
		{
			// On cherche tout d'abord s'il n'y a pas déjà un groupe crée avec le même ID.
			Crownwood.DotNetMagic.Controls.Node groupeNode = RechercheNoeudGroupe( iIDGroupe, false );
			if( groupeNode == null )
			{
				structTagPourGroupe tagGroupe;
				tagGroupe.iIDGroupe = iIDGroupe;
				tagGroupe.bMultiple = true;
				if( tagGroupe.iIDGroupe > 0 )
				{
					Crownwood.DotNetMagic.Controls.Node tmp = RechercheNoeudGroupe( tagGroupe.iIDGroupe, true );
					if( tmp != null && tmp.Tag != null )
					{
						tagGroupe.bMultiple = ((structTagPourGroupe)tmp.Tag).bMultiple;
					}
				}

				string strDescrCourante = "";
                if (tagGroupe.iIDGroupe > 0)
                {
					strDescrCourante = FormPrincipale.PontTalteNex.GetTexteGroupeDescription( tagGroupe.iIDGroupe );
				}
				// Si la chaine est vide (et qu'on a déjà un NonGroupe), on retourne le noeud du NonGroupe, sinon on le crée
				if( strDescrCourante == "" && m_nodeNonRef != null )
				{
					return m_nodeNonRef;
				}

				groupeNode = new Crownwood.DotNetMagic.Controls.Node();
				//Nouveau groupe
				if( strDescrCourante == "" )
				{
					groupeNode.Text = ResourceLoader.LoadString( "IDS_NON_REF" );
					m_nodeNonRef = groupeNode;
				}
				else
				{
					groupeNode.Text = strDescrCourante;
					this.AjouteNoeudOrdreAlphabetique( this.treeDescrObjets, null, groupeNode );
				}
				groupeNode.ImageIndex = 16;
				groupeNode.SelectedImageIndex = groupeNode.ImageIndex;
				groupeNode.Tag = tagGroupe;
			}

			return groupeNode;
		}

		/// <summary>
		/// Searches only the root nodes of the chosen tree for a Tag whose iIDGroupe equals iID.
		/// IDs below 1 return null at once, so group 0 is never found this way. Root Tags are cast
		/// to structTagPourGroupe.
		/// </summary>
		private Crownwood.DotNetMagic.Controls.Node RechercheNoeudGroupe( int iID, bool bDansToutesDescr )
		{
			if( iID < 1 )
			{	//Le groupe d'ID 0 est le groupe non référencé
				return null;
			}

			Crownwood.DotNetMagic.Controls.TreeControl tree = null;
			if( bDansToutesDescr )
			{
				tree = this.treeToutesDescr;
			}
			else
			{
				tree = this.treeDescrObjets;
			}

			if( tree != null )
			{
				for( int i = 0; i < tree.Nodes.Count; i++ )
				{
					if( tree.Nodes[i].Tag != null
						&& ((structTagPourGroupe)tree.Nodes[i].Tag).iIDGroupe == iID )
					{
						return tree.Nodes[i];
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Finds a direct child of nodeGroupe by case-insensitive text. An empty name or a null
		/// group returns null.
		/// </summary>
		private Crownwood.DotNetMagic.Controls.Node RechercheNoeudDescription( Crownwood.DotNetMagic.Controls.Node nodeGroupe, string strNom )
		{
			if( strNom == "" || nodeGroupe == null )
			{
				return null;
			}

			for( int i = 0; i < nodeGroupe.Nodes.Count; i++ )
			{
				if( FormPrincipale.CompareNoCase( nodeGroupe.Nodes[i].Text, strNom ) )
				{
					return nodeGroupe.Nodes[i];
				}
			}

			return null;
		}

		/// <summary>
		/// True for a leaf whose icon is below 23. First-pass leaves in treeDescrObjets use 18 to
		/// 22, while second-pass leaves use those values plus 5 (23 to 27), so only first-pass
		/// descriptions can be renamed or removed.
		/// </summary>
		private bool NoeudEstDescrSpecifique( Crownwood.DotNetMagic.Controls.Node node )
		{
			if( node != null && node.Nodes.Count == 0 && node.ImageIndex < 23 )
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// True for a leaf drawn in the common colour (black); gray merged leaves of non-common
		/// descriptions return false.
		/// </summary>
		private bool NoeudEstDescrCommune( Crownwood.DotNetMagic.Controls.Node node )
		{
			if( node != null && node.Nodes.Count == 0 )
			{
				if( node.ForeColor.Equals( this.m_colorDescrCommun ) )
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// On a real type change, offers to keep pending edits: Cancel puts the previous index back
		/// (which re-enters this handler with no type change), No undoes them, and Yes keeps them
		/// and marks the project as modified for a later cancel. Both trees and the snapshot are
		/// then rebuilt for the new type.
		/// </summary>
		private void comboType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( m_eTypeDescrip != m_eTypeDescripDansCombo[this.comboType.SelectedIndex] )
			{
				if( m_bModification )
				{
					DialogResult r = FormPrincipale.ShowMessage( ResourceLoader.LoadString( "IDS_SAVE_DESCR" ), MessageBoxButtons.YesNoCancel );
					if( r == DialogResult.Cancel )
					{
						comboType.SelectedIndex = m_iOldSelectedIndexCombo;
						return;
					}
					if( r == DialogResult.No )
					{
						AnnulerModif();
					}
					else
					{
						m_bProjetIsModifAvant = true;
					}
				}
				m_bModification = false;

				foreach( structDescrAffecteeParObjet d in m_DescrAffecteeParObjet )
				{
					// The snapshot is taken again by Initialisation for the new type, so undo only
					// covers edits made after the switch.
					d.listDescrAffectee.Clear();
				}

				this.treeDescrObjets.Nodes.Clear();
				this.treeToutesDescr.Nodes.Clear();

				m_eTypeDescrip = m_eTypeDescripDansCombo[this.comboType.SelectedIndex];
										
				m_nodeNonRef = null;

				m_bModifCheck = false;
				if( !this.Initialisation() )
				{
					FormPrincipale.ShowMessage( String.Format( ResourceLoader.LoadString( "IDS_ERROR_CONFIG_FILE" ), "Viza.xml" ) );
					return;
				}

				MAJTreeDescrObjets( true );
				m_bModifCheck = true;

				m_iOldSelectedIndexCombo = this.comboType.SelectedIndex;
			}
		}

		/// <summary>
		/// Collapsing is always refused, so both trees stay fully expanded, as ExpandAll left them.
		/// </summary>
		private void tree_BeforeCollapse( TreeControl tc, CancelNodeEventArgs e )
		{
			e.Cancel = true;
		}

		/// <summary>
		/// A node with children cannot be selected; the selection moves to its first child instead.
		/// </summary>
		private void tree_BeforeSelect(TreeControl tc, CancelNodeEventArgs e)
		{
			if( e.Node == null || e.Node.Nodes.Count > 0 )
			{
				if( e.Node != null && e.Node.Nodes.Count > 0 )
				{
					tc.SelectedNode = e.Node.Nodes[0];
				}

				e.Cancel = true;
			}
		}

		/// <summary>
		/// Only leaf nodes may change check state; childless groups count as leaves here.
		/// </summary>
		private void treeToutesDescr_BeforeCheck( TreeControl tc, CancelNodeEventArgs e )
		{
			e.Cancel = ( e.Node == null || e.Node.Nodes.Count != 0 );
		}

		/// <summary>
		/// Mirrors a left-tree description onto the right-tree leaf of the same group ID and text,
		/// or clears the right selection. A description has a null Tag and a parent with a group
		/// Tag. The flag stops the other tree's AfterSelect from mirroring back.
		/// </summary>
		private void treeToutesDescr_AfterSelect( TreeControl tc, NodeEventArgs e )
		{
			if( !m_bModifSelect )
			{	//Pour n'éviter l'exécution de cette méthode lorsque l'utilisateur
				//ne fait qu'une modif par code dans le tree.
				return;
			}

			if( e.Node != null && e.Node.Tag == null && e.Node.Parent != null && e.Node.Parent.Tag != null )
			{
				Crownwood.DotNetMagic.Controls.Node groupeNode = RechercheNoeudGroupe( ((structTagPourGroupe)e.Node.Parent.Tag).iIDGroupe, false );
				if( groupeNode != null )
				{
					Crownwood.DotNetMagic.Controls.Node descrNode = RechercheNoeudDescription( groupeNode, e.Node.Text );
					if( descrNode != null )
					{
						m_bModifSelect = false;
						this.treeDescrObjets.SelectedNode = descrNode;
						m_bModifSelect = true;
						return;
					}
				}
			}

			this.treeDescrObjets.SelectedNode = null;
		}

		/// <summary>
		/// Mirrors a right-tree leaf onto the left tree by group ID and text, or clears the left
		/// selection when no match exists.
		/// </summary>
		private void treeDescrObjets_AfterSelect( TreeControl tc, NodeEventArgs e )
		{
			if( e.Node != null && e.Node.Nodes.Count == 0 && e.Node.Parent != null && e.Node.Parent.Tag != null )
			{
				if( !m_bModifSelect )
				{	//Pour n'éviter l'exécution de cette méthode lorsque l'utilisateur
					//ne fait qu'une modif par code dans le tree.
					return;
				}

				Crownwood.DotNetMagic.Controls.Node groupeNode = RechercheNoeudGroupe( ((structTagPourGroupe)e.Node.Parent.Tag).iIDGroupe, true );
				if( groupeNode != null )
				{
                    Crownwood.DotNetMagic.Controls.Node descrNode = RechercheNoeudDescription( groupeNode, e.Node.Text );
					if( descrNode != null )
					{
						m_bModifSelect = false;
						this.treeToutesDescr.SelectedNode = descrNode;
						m_bModifSelect = true;
						return;
					}
				}
			}

			this.treeToutesDescr.SelectedNode = null;
		}

		/// <summary>
		/// Right-click shows a menu for a leaf. Modify is enabled only for a common first-pass
		/// description. Delete becomes "replace with" when the leaf's Tag holds a second-pass name,
		/// and is disabled for second-pass leaves. The font size comes from the TailleTexte value
		/// of the Interface section, default 8.
		/// </summary>
		private void treeDescrObjets_MouseUp( object sender, MouseEventArgs e )
		{
			//Clic droit sur le tree
			if( e.Button == MouseButtons.Right )
			{
				// Récupérer l'index du Node sur lequel se trouve le curseur
				Crownwood.DotNetMagic.Controls.Node node = this.treeDescrObjets.GetNodeAt( e.X, e.Y );

				//On positionne le node sélectionné sous le curseur
				this.treeDescrObjets.SelectedNode = node;
				if( node != null && node.Nodes.Count == 0 )
				{
					System.Windows.Forms.ToolStripMenuItem menuItemModif = new ToolStripMenuItem( ResourceLoader.LoadString( "IDS_MODIFIER" ) );
					if( this.NoeudEstDescrSpecifique( node ) && this.NoeudEstDescrCommune( node ) )
					{
						menuItemModif.Click += new System.EventHandler(this.treeDescrObjets_DoubleClick);
					}
					else
					{
						menuItemModif.Enabled = false;
					}

					ToolStripSeparator sep = new ToolStripSeparator();

					ToolStripMenuItem menuItemSupp = null;
					if ( this.NoeudEstDescrSpecifique( node ) )
					{
						string strTmp;
						if( node.Tag == null )
						{	//CAS node du nom commun
							strTmp = ResourceLoader.LoadString( "IDS_SUPPRIMER" );
						}
						else
						{	
							strTmp = ResourceLoader.LoadString( "IDS_REMPLACER_PAR" ) + " '" + node.Tag.ToString() + "'";
						}
						menuItemSupp = new ToolStripMenuItem( strTmp );
						menuItemSupp.Click += new System.EventHandler(this.menuItemSupp_Click);
					}
					else
					{
						menuItemSupp = new ToolStripMenuItem( ResourceLoader.LoadString( "IDS_SUPPRIMER" ) );
						menuItemSupp.Enabled = false;
					}

			        ContextMenuStrip contextMenu =	new ContextMenuStrip();
					Int32 iTailleTexte = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
					contextMenu.Font = new System.Drawing.Font( contextMenu.Font.Name, iTailleTexte );
					contextMenu.Items.Add(menuItemModif);
					contextMenu.Items.Add(sep);
					contextMenu.Items.Add(menuItemSupp);

					contextMenu.Show(this.treeDescrObjets, new Point(e.X, e.Y));
				}
			}
		}

		/// <summary>
		/// Turns check changes in treeToutesDescr into bridge edits for every selected object, then
		/// refreshes the bridge state and usually rebuilds the right tree. Checking a single-choice
		/// description first removes the group's existing ones on each object.
		/// </summary>
		private void treeToutesDescr_AfterCheck( TreeControl tc, NodeEventArgs e )
		{
			//Pour n'éviter l'exécution de cette méthode lorsque l'utilisateur
			//ne fait qu'une modif par code dans le tree.
			if( e.Node != null && m_bModifCheck )
			{
				// Si on décoche une node de groupe non multiple, il faut que ce soit la seule cochée
				// Si on coche une node de groupe multiple puis une node de groupe non multiple, on 
				// décoche toutes les nodes du groupe multiple.
				if( e.Node.Parent == null )
				{	//Clic sur un groupe parent
					// A checked childless group acts like a button: the user types a text, it is
					// added as a description of that group, and the box is unchecked again with
					// AfterCheck muted.
					if( e.Node.Checked )
					{	// On coche un groupe parent
						//On fait apparaître la boite de dialogue saisie d'un texte pour les
						//spécifiques.
						DescrModif dMod = new DescrModif( "" );
						if( dMod.ShowDialog() == DialogResult.OK )
						{
							structTagPourGroupe tag = (structTagPourGroupe)e.Node.Tag;
							foreach( structDescrAffecteeParObjet tmp in m_DescrAffecteeParObjet )
							{
								if( tag.bMultiple == false )
								{
									FormPrincipale.PontTalteNex.SupprimerToutesDescriptions( tmp.dataSelectOuDataItemOuFacade, 
										m_enumType == VizaPont.enumTypeObjet.PIECE 
										|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
										|| m_enumType == VizaPont.enumTypeObjet.FACADE, 
										m_eTypeDescrip, tag.iIDGroupe );
								}

								FormPrincipale.PontTalteNex.AjouterDescription( tmp.dataSelectOuDataItemOuFacade, 
									m_enumType == VizaPont.enumTypeObjet.PIECE 
									|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
									|| m_enumType == VizaPont.enumTypeObjet.FACADE, m_eTypeDescrip, tag.iIDGroupe, 
									e.Node.Text, dMod.m_strNewNom );
							}
							
							m_bModifCheck = false;
							e.Node.Checked = false;
							m_bModifCheck = true;
							FormPrincipale.PontTalteNex.InitialiserLesDescr();
							MAJTreeDescrObjets( false );

							m_bModification = true;
						}
						else
						{
							m_bModifCheck = false;
							e.Node.Checked = false;
							m_bModifCheck = true;
						}
						dMod.Dispose();
					}
					else
					{	// On décoche un groupe parent
						structTagPourGroupe tag = (structTagPourGroupe)e.Node.Tag;
						if( tag.bMultiple == false )
						{
							foreach( structDescrAffecteeParObjet d in m_DescrAffecteeParObjet )
							{
								FormPrincipale.PontTalteNex.SupprimerToutesDescriptions( d.dataSelectOuDataItemOuFacade, 
									m_enumType == VizaPont.enumTypeObjet.PIECE 
									|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
									|| m_enumType == VizaPont.enumTypeObjet.FACADE, m_eTypeDescrip, tag.iIDGroupe );
							}
							FormPrincipale.PontTalteNex.InitialiserLesDescr();
							MAJTreeDescrObjets( false );
							m_bModification = true;
						}
					}
				}
				else
				{
					if( e.Node.Checked )
					{	//On coche une description
						structTagPourGroupe tmp = (structTagPourGroupe)e.Node.Parent.Tag;

						foreach( structDescrAffecteeParObjet d in m_DescrAffecteeParObjet )
						{
							if( tmp.bMultiple == false )
							{
								FormPrincipale.PontTalteNex.SupprimerToutesDescriptions( d.dataSelectOuDataItemOuFacade, m_enumType == VizaPont.enumTypeObjet.PIECE 
									|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
									|| m_enumType == VizaPont.enumTypeObjet.FACADE, m_eTypeDescrip, tmp.iIDGroupe );
							}

							FormPrincipale.PontTalteNex.AjouterDescription( d.dataSelectOuDataItemOuFacade, 
								( m_enumType == VizaPont.enumTypeObjet.PIECE 
									|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
									|| m_enumType == VizaPont.enumTypeObjet.FACADE ), m_eTypeDescrip,
								tmp.iIDGroupe, e.Node.Parent.Text, e.Node.Text );
						}
						
						// si groupe parent e.Node est à choix simple, alors on décoche les autres nodes du même groupe
						if( tmp.bMultiple == false )
						{
							// Muted so that unchecking the siblings does not come back here and
							// delete them one by one.
							this.m_bModifCheck = false;
							foreach( Crownwood.DotNetMagic.Controls.Node enfantNode in e.Node.Parent.Nodes )
							{
								if( enfantNode != e.Node )
								{
									enfantNode.Checked = false;
								}
							}
							this.m_bModifCheck = true;
						}
												
						FormPrincipale.PontTalteNex.InitialiserLesDescr();
						MAJTreeDescrObjets( false );
						m_bModification = true;
					}
					else
					{
						//on décoche une Node description fille
						Crownwood.DotNetMagic.Controls.Node nodeGroupeTmp = RechercheNoeudGroupe( ((structTagPourGroupe)e.Node.Parent.Tag).iIDGroupe, false );
						if( nodeGroupeTmp != null )
						{
							Crownwood.DotNetMagic.Controls.Node nodeDescrTmp = RechercheNoeudDescription( nodeGroupeTmp, e.Node.Text );
							if( nodeDescrTmp != null && this.NoeudEstDescrSpecifique( nodeDescrTmp ) )
							{
								this.SupprimerDescription( nodeDescrTmp );
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Context menu "delete" or "replace with" acts on the leaf selected by the right-click.
		/// </summary>
		private void menuItemSupp_Click( object sender, System.EventArgs e )
		{		
			SupprimerDescription( this.treeDescrObjets.SelectedNode );
		}

		/// <summary>
		/// Used by double-click and by the context menu Modify item; ModifierDescription ignores
		/// nodes it cannot rename.
		/// </summary>
		private void treeDescrObjets_DoubleClick( object sender, System.EventArgs e )
		{
			ModifierDescription( this.treeDescrObjets.SelectedNode );
		}

		/// <summary>
		/// Removes a first-pass description from every object. A single-choice group is wiped; a
		/// common description in a multiple-choice group is removed by name; a gray merged leaf
		/// wipes the group and re-adds only its black siblings, so the descriptions that differ
		/// between objects are dropped. The right tree is then patched in place rather than
		/// rebuilt.
		/// </summary>
		private void SupprimerDescription( Crownwood.DotNetMagic.Controls.Node node ) 
		{
			if( NoeudEstDescrSpecifique( node ) && node.Parent != null && node.Parent.Tag != null )
			{
				structTagPourGroupe tag = (structTagPourGroupe)node.Parent.Tag;
				if( tag.bMultiple == false )
				{
					foreach( structDescrAffecteeParObjet d in m_DescrAffecteeParObjet )
					{
						FormPrincipale.PontTalteNex.SupprimerToutesDescriptions( d.dataSelectOuDataItemOuFacade, m_enumType == VizaPont.enumTypeObjet.PIECE 
							|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
							|| m_enumType == VizaPont.enumTypeObjet.FACADE, m_eTypeDescrip, tag.iIDGroupe );
					}
				}
				else if( NoeudEstDescrCommune( node ) )
				{
					foreach( structDescrAffecteeParObjet d in m_DescrAffecteeParObjet )
					{
						FormPrincipale.PontTalteNex.SupprimerDescription( d.dataSelectOuDataItemOuFacade, 
							m_enumType == VizaPont.enumTypeObjet.PIECE 
							|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
							|| m_enumType == VizaPont.enumTypeObjet.FACADE, m_eTypeDescrip, tag.iIDGroupe, node.Text );
					}
				}
				else
				{	//Descr non commune

					foreach( structDescrAffecteeParObjet d in m_DescrAffecteeParObjet )
					{
						//on supprime toutes les descr du groupe
						FormPrincipale.PontTalteNex.SupprimerToutesDescriptions( d.dataSelectOuDataItemOuFacade, 
							m_enumType == VizaPont.enumTypeObjet.PIECE 
							|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
							|| m_enumType == VizaPont.enumTypeObjet.FACADE, m_eTypeDescrip, tag.iIDGroupe );
						
						//on réinsére les descr du node parent non descrSpecifique
						foreach( Crownwood.DotNetMagic.Controls.Node descrNode in node.Parent.Nodes )
						{
							if( NoeudEstDescrSpecifique( descrNode ) && NoeudEstDescrCommune( descrNode ) )
							{
								FormPrincipale.PontTalteNex.AjouterDescription( d.dataSelectOuDataItemOuFacade,
									m_enumType == VizaPont.enumTypeObjet.PIECE 
									|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
									|| m_enumType == VizaPont.enumTypeObjet.FACADE, m_eTypeDescrip, tag.iIDGroupe, node.Parent.Text, descrNode.Text );
							}
						}
					}
				}
				
				// on decoche le node dans le treeToutesDescrs
				Crownwood.DotNetMagic.Controls.Node nodeGroupeTmp = RechercheNoeudGroupe( ((structTagPourGroupe)node.Parent.Tag).iIDGroupe, true );
				if( nodeGroupeTmp != null )
				{
					Crownwood.DotNetMagic.Controls.Node nodeDescrTmp = RechercheNoeudDescription( nodeGroupeTmp, node.Text );
					if( nodeDescrTmp != null )
					{
						m_bModifCheck = false;
						// When called from AfterCheck the left node is already unchecked; the flag
						// keeps this from re-entering either way.
						nodeDescrTmp.Checked = false;
						m_bModifCheck = true;
					}
				}

				// With no replacement name the leaf is removed, and its group is removed too once
				// it has no leaves left.
				if( node.Tag == null )
				{	//On supprime la node node
					Crownwood.DotNetMagic.Controls.Node tmpNode = node.Parent;
					node.Remove();

					//ca l'air impossible d'utiliser remove sur le node courant du TreeView
					//à moins que ce ne soit un racine...
					if( tmpNode != null && tmpNode.Nodes.Count == 0 )
					{
						tmpNode.Remove();
					}
				}
				else
				{	//On change l'intitulé de la node selon son tag
					// The leaf takes the second-pass name kept in Tag, and its icon moves up by 5
					// (18 becomes 23, for example), so it no longer counts as a first-pass
					// description.
					node.Text = node.Tag.ToString();
					node.Tag = null;
					node.ImageIndex += 5;
					node.SelectedImageIndex = node.ImageIndex;
					node.ForeColor = this.m_colorDescrCommun;
					
					//Force un appelle de l'ivent AfterSelect de treeDescrObjets
					this.treeDescrObjets.SelectedNode = null;
					this.treeDescrObjets.SelectedNode = node;
				}

				FormPrincipale.PontTalteNex.InitialiserLesDescr();
				m_bModification = true;
			}
		}

		/// <summary>
		/// Renames a common first-pass description on every object through SetDescription, then
		/// updates only the node text; the right tree is not rebuilt.
		/// </summary>
		private void ModifierDescription( Crownwood.DotNetMagic.Controls.Node node ) 
		{
			// On supprime les descr modifiée et on ajoute les descr corespondant aux modifs.
			if( NoeudEstDescrSpecifique( node ) && NoeudEstDescrCommune( node ) && node.Parent != null && node.Parent.Tag != null )
			{
				DescrModif dMod = new DescrModif( node.Text );
				if( dMod.ShowDialog() == DialogResult.OK )
				{
					foreach( structDescrAffecteeParObjet d in m_DescrAffecteeParObjet )
					{
						FormPrincipale.PontTalteNex.SetDescription( d.dataSelectOuDataItemOuFacade,
							m_enumType == VizaPont.enumTypeObjet.PIECE 
							|| (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE 
							|| m_enumType == VizaPont.enumTypeObjet.FACADE, m_eTypeDescrip,
							((structTagPourGroupe)node.Parent.Tag).iIDGroupe, node.Text, dMod.m_strNewNom );
					}
					node.Text = dMod.m_strNewNom;
					m_bModification = true;
				}
				dMod.Dispose();
			}
		}

		/// <summary>
		/// Edits are already applied through the bridge, so OK only closes the dialog.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Restores each object: clears its descriptions for the current type, passing group ID 0,
		/// then re-adds every snapshot entry with its original group ID, group name and text.
		/// </summary>
		private void AnnulerModif()
		{
			foreach( structDescrAffecteeParObjet d in m_DescrAffecteeParObjet )
			{
				FormPrincipale.PontTalteNex.SupprimerToutesDescriptions( d.dataSelectOuDataItemOuFacade, m_enumType == VizaPont.enumTypeObjet.PIECE || (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE || m_enumType == VizaPont.enumTypeObjet.FACADE, m_eTypeDescrip, 0 );
				foreach( structDescription descr in d.listDescrAffectee )
				{
					FormPrincipale.PontTalteNex.AjouterDescription( d.dataSelectOuDataItemOuFacade, m_enumType == VizaPont.enumTypeObjet.PIECE || (Int32)m_enumType == -(Int32)VizaPont.enumTypeDescr.DESCR_SUR_PIECE || m_enumType == VizaPont.enumTypeObjet.FACADE, m_eTypeDescrip, descr.iIDGroupeAvantModif, descr.strNomGroupeAvant, descr.strNomDescr );
				}
			}
		}

		/// <summary>
		/// Undoes bridge edits only if any were made, then gives the project back its earlier
		/// modified state. The result set here replaces the Cancel set by the button, so the caller
		/// gets OK after a restore.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if( m_bModification )
			{
				AnnulerModif();
				FormPrincipale.PontTalteNex.ProjetModifie( m_bProjetIsModifAvant );
				this.DialogResult = DialogResult.OK;
			}
		}

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboType;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Right tree: the descriptions found on the selected objects, rebuilt by
		/// MAJTreeDescrObjets.
		/// </summary>
		private Crownwood.DotNetMagic.Controls.TreeControl treeDescrObjets;
		/// <summary>
		/// Left tree: the groups and descriptions from Viza.xml, with checkboxes that trigger
		/// edits.
		/// </summary>
		private Crownwood.DotNetMagic.Controls.TreeControl treeToutesDescr;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds and places the controls and wires the tree, combo and button events to the
		/// handlers above. btnCancel is the form's CancelButton, and btnOk is its AcceptButton.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.comboType = new System.Windows.Forms.ComboBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.treeDescrObjets = new Crownwood.DotNetMagic.Controls.TreeControl();
			this.treeToutesDescr = new Crownwood.DotNetMagic.Controls.TreeControl();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point( 296, 420 );
			this.btnCancel.Name = "btnCancel";
			this.helpProvider1.SetShowHelp( this.btnCancel, false );
			this.btnCancel.Size = new System.Drawing.Size( 72, 30 );
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Annuler";
			this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point( 6, 30 );
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp( this.label1, false );
			this.label1.Size = new System.Drawing.Size( 246, 18 );
			this.label1.TabIndex = 4;
			this.label1.Text = "Cochez les descriptions spécifiques :";
			// 
			// btnOk
			// 
			this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOk.Location = new System.Drawing.Point( 190, 420 );
			this.btnOk.Name = "btnOk";
			this.helpProvider1.SetShowHelp( this.btnOk, false );
			this.btnOk.Size = new System.Drawing.Size( 72, 30 );
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Valider";
			this.btnOk.Click += new System.EventHandler( this.btnOk_Click );
			// 
			// label2
			// 
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point( 294, 30 );
			this.label2.Name = "label2";
			this.helpProvider1.SetShowHelp( this.label2, false );
			this.label2.Size = new System.Drawing.Size( 246, 18 );
			this.label2.TabIndex = 5;
			this.label2.Text = "Les descriptions sur la sélection :";
			// 
			// label3
			// 
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point( 6, 6 );
			this.label3.Name = "label3";
			this.helpProvider1.SetShowHelp( this.label3, false );
			this.label3.Size = new System.Drawing.Size( 234, 18 );
			this.label3.TabIndex = 6;
			this.label3.Text = "Type d\'objets portant les descriptions :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboType
			// 
			this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboType.ItemHeight = 13;
			this.comboType.Location = new System.Drawing.Point( 252, 3 );
			this.comboType.Name = "comboType";
			this.helpProvider1.SetShowHelp( this.comboType, false );
			this.comboType.Size = new System.Drawing.Size( 126, 21 );
			this.comboType.TabIndex = 7;
			this.comboType.SelectedIndexChanged += new System.EventHandler( this.comboType_SelectedIndexChanged );
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// treeDescrObjets
			// 
			this.treeDescrObjets.AutoEdit = false;
			this.treeDescrObjets.BoxVisibility = Crownwood.DotNetMagic.Controls.LineBoxVisibility.VisibleAtRoot;
			this.treeDescrObjets.FocusNode = null;
			this.treeDescrObjets.HotBackColor = System.Drawing.Color.Empty;
			this.treeDescrObjets.HotForeColor = System.Drawing.Color.Empty;
			this.treeDescrObjets.LabelEdit = false;
			this.treeDescrObjets.Location = new System.Drawing.Point( 288, 48 );
			this.treeDescrObjets.Name = "treeDescrObjets";
			this.treeDescrObjets.SelectedNode = null;
			this.treeDescrObjets.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
			this.treeDescrObjets.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.RectMultiple;
			this.helpProvider1.SetShowHelp( this.treeDescrObjets, true );
			this.treeDescrObjets.Size = new System.Drawing.Size( 258, 354 );
			this.treeDescrObjets.TabIndex = 8;
			this.treeDescrObjets.BeforeSelect += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler( this.tree_BeforeSelect );
			this.treeDescrObjets.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler( this.treeDescrObjets_AfterSelect );
			this.treeDescrObjets.BeforeCollapse += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler( this.tree_BeforeCollapse );
			this.treeDescrObjets.DoubleClick += new System.EventHandler( this.treeDescrObjets_DoubleClick );
			this.treeDescrObjets.MouseUp += new System.Windows.Forms.MouseEventHandler( this.treeDescrObjets_MouseUp );
			// 
			// treeToutesDescr
			// 
			this.treeToutesDescr.AutoEdit = false;
			this.treeToutesDescr.BoxVisibility = Crownwood.DotNetMagic.Controls.LineBoxVisibility.VisibleAtRoot;
			this.treeToutesDescr.FocusNode = null;
			this.treeToutesDescr.HotBackColor = System.Drawing.Color.Empty;
			this.treeToutesDescr.HotForeColor = System.Drawing.Color.Empty;
			this.treeToutesDescr.LabelEdit = false;
			this.treeToutesDescr.Location = new System.Drawing.Point( 6, 48 );
			this.treeToutesDescr.Name = "treeToutesDescr";
			this.treeToutesDescr.SelectedNode = null;
			this.treeToutesDescr.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
			this.treeToutesDescr.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.RectMultiple;
			this.treeToutesDescr.Size = new System.Drawing.Size( 258, 354 );
			this.treeToutesDescr.TabIndex = 9;
			this.treeToutesDescr.BeforeSelect += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler( this.tree_BeforeSelect );
			this.treeToutesDescr.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler( this.treeToutesDescr_AfterSelect );
			this.treeToutesDescr.BeforeCheck += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler( this.treeToutesDescr_BeforeCheck );
			this.treeToutesDescr.AfterCheck += new Crownwood.DotNetMagic.Controls.NodeEventHandler( this.treeToutesDescr_AfterCheck );
			this.treeToutesDescr.BeforeCollapse += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler( this.tree_BeforeCollapse );
			// 
			// Descriptions
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size( 558, 472 );
			this.Controls.Add( this.treeToutesDescr );
			this.Controls.Add( this.treeDescrObjets );
			this.Controls.Add( this.comboType );
			this.Controls.Add( this.label3 );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.btnOk );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpKeyword( this, "Web_AddDescriptions.htm" );
			this.helpProvider1.SetHelpNavigator( this, System.Windows.Forms.HelpNavigator.Topic );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Descriptions";
			this.helpProvider1.SetShowHelp( this, true );
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Les descriptions sur";
			this.Load += new System.EventHandler( this.Descriptions_Load );
			this.ResumeLayout( false );
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">disposing parameter</param>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned here and stays null, so this branch is skipped.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}
	}
}
