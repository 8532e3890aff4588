/*
 * Builds and refreshes the form's project tree from the data bridge FormPrincipale.PontTalteNex.
 * InitialiserNoeudsTree creates five section roots: items, facades, canevas, linked files and
 * descriptions. MajTreeCtrl then clears and refills those sections, and a filter picks which ones.
 * Static helpers turn a bridge handle into a tree icon index and a localized label. Node kinds are
 * later recognised by icon index alone (EstUnePiece, EstUneDecoupe, EstUneZone, EstUneFacade), so
 * the numbers used when building must stay in step with those tests. Linked files are grouped and
 * ordered from groups read out of Config\Viza.xml.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;

using Commun;
using Commun.Various;

using Crownwood.DotNetMagic.Controls;

namespace TalteNex.Forms
{
	public partial class TreeProjet : Form
	{
		#region Méthodes (publiques) statiques

		/// <summary>
		/// Draws a 16x16 swatch, appends it to the tree control's image list and returns its new
		/// index. With no tree control nothing is drawn and DernierNumIconeZone is returned
		/// instead. The colour area always sits inside a white margin of two columns on the left
		/// and three rows on top.
		/// </summary>
		public static int MakeBitmap(Color c, VizaLien.VizaPont.enumStyleHachure enumStyleHachure, TreeControl treeControl, bool bAvecBords)
		{
			if (treeControl != null)
			{
				// Create the bitmap.
				Bitmap bm = new Bitmap(16, 16);

				// A hatch style paints a pattern of the colour on white; AUCUNE paints the colour
				// as a solid block, pixel by pixel.
				if (enumStyleHachure != VizaLien.VizaPont.enumStyleHachure.AUCUNE)
				{
					// Get a Graphics object for the bitmap.
					Graphics gfx = Graphics.FromImage(bm);

					// Create a hatch brush.
					HatchBrush hbr;
					// Each listed style maps to one GDI+ HatchStyle, always with the given colour
					// as foreground and white as background.
					switch (enumStyleHachure)
					{
						case VizaLien.VizaPont.enumStyleHachure.POINT: // Brique
							hbr = new HatchBrush(HatchStyle.Percent20, c, Color.White);
							break;
						case VizaLien.VizaPont.enumStyleHachure.POINT_LARGE: // Damier plein
							hbr = new HatchBrush(HatchStyle.LargeCheckerBoard, c, Color.White);
							break;
						case VizaLien.VizaPont.enumStyleHachure.TIRET_HORZ: // Horizontale pointillée
							hbr = new HatchBrush(HatchStyle.DashedHorizontal, c, Color.White);
							break;
						case VizaLien.VizaPont.enumStyleHachure.WAVE: // Joint
							hbr = new HatchBrush(HatchStyle.ZigZag, c, Color.White);
							break;
						case VizaLien.VizaPont.enumStyleHachure.DIAG_CROSS_THIN: // Petit damier
							hbr = new HatchBrush(HatchStyle.SmallCheckerBoard, c, Color.White);
							break;
						case VizaLien.VizaPont.enumStyleHachure.DIAG_UP: // Hachures sud deux
							hbr = new HatchBrush(HatchStyle.DarkUpwardDiagonal, c, Color.White);
							break;
						case VizaLien.VizaPont.enumStyleHachure.DIAG_DOWN: // Hachures sud
							hbr = new HatchBrush(HatchStyle.DarkDownwardDiagonal, c, Color.White);
							break;
						case VizaLien.VizaPont.enumStyleHachure.DIAG_CROSS: // Croix
							hbr = new HatchBrush(HatchStyle.DiagonalCross, c, Color.White);
							break;
						case VizaLien.VizaPont.enumStyleHachure.DIAG_UP_THIN: //Hachures nord deux
							hbr = new HatchBrush(HatchStyle.BackwardDiagonal, c, Color.White);
							break;
						// Any other style, including DIAG_DOWN_THIN and unlisted values, uses the
						// forward diagonal.
						default:
							hbr = new HatchBrush(HatchStyle.ForwardDiagonal, c, Color.White);
							break;
					}
					// Remplir le rectangle avec la hachure.
					gfx.FillRectangle(hbr, 2, 3, bm.Width - 4, bm.Height - 5);

					// Brush and Graphics hold GDI+ handles, so they are released as soon as the
					// fill is done.
					hbr.Dispose();
					gfx.Dispose();
				}
				else
				{
					// Sinon remplir le rectangle de la couleur choisie.
					for (int x = 0; x < bm.Width; x++)
					{
						for (int y = 0; y < bm.Height; y++)
						{
							// With the 16-pixel size, x=15 is above 14 and y=15 is above 14, so
							// both are white. The solid colour therefore covers x 2..14 and y
							// 3..14 (13x12). That is one column and one row more than the 12x11
							// hatched rectangle.
							if (x < 2 || y < 3 || x > bm.Width - 2 || y > bm.Height - 2)
							{
								bm.SetPixel(x, y, Color.White);
							}
							else
							{
								bm.SetPixel(x, y, c);
							}
						}
					}
				}

				// The frame runs along row 3 and row 14 for x 2..14, and along column 2 and column
				// 14 for y 3..14. It overwrites the outer pixels of the colour area.
				if (bAvecBords)
				{
					// Remplir en noir la pourtour.
					for (int x = 2; x < bm.Width - 1; x++)
					{
						bm.SetPixel(x, 3, Color.Black);
						bm.SetPixel(x, bm.Height - 2, Color.Black);
					}
					for (int y = 3; y < bm.Height - 1; y++)
					{
						bm.SetPixel(2, y, Color.Black);
						bm.SetPixel(bm.Width - 2, y, Color.Black);
					}
				}

				// Add appends, so Count - 1 is the index of the image just added, ready to use as
				// a node's ImageIndex.
				treeControl.ImageList.Images.Add(bm);
				return treeControl.ImageList.Images.Count - 1;
			}
			return DernierNumIconeZone;
		}

		/// <summary>
		/// A node is a room when its icon is one of the four that DonneImageItem gives PIECE items:
		/// 29, 6, 4 or 5.
		/// </summary>
		public static bool EstUnePiece(Node node)
		{
			if (node != null)
			{
				return ((node.ImageIndex == 29) || (node.ImageIndex == 6) || (node.ImageIndex == 4) || (node.ImageIndex == 5));
			}
			return false;
		}

		public static bool EstUneDecoupe(Node node)
		{
			if (node != null)
			{
				return (node.ImageIndex == NumIconeDecoupe);
			}
			return false;
		}

		/// <summary>
		/// Any icon index at or above DernierNumIconeZone counts as a zone, including the
		/// DonneImageSansZone icon itself.
		/// </summary>
		public static bool EstUneZone(Node node)
		{
			if (node != null)
			{
				return (node.ImageIndex >= DernierNumIconeZone);
			}
			return false;
		}

		/// <summary>
		/// Icon 31 alone is not enough, because it is also used by the description group for
		/// facades and by facade owner nodes under linked files. The node must therefore also sit
		/// under the m_nodeFacades section. This is an instance method because it reads that field.
		/// </summary>
		public bool EstUneFacade(Node node)
		{
			if (node != null)
			{
				if (node.ImageIndex == DonneImageFacade())
				{
					Node nodeT = node;
					// Climbs parent links until a node has no parent, leaving nodeT on the
					// top-level section node.
					while (nodeT != null)
					{
						if (nodeT.Parent == null)
						{
							break;
						}
						nodeT = nodeT.Parent;
					}

					if (nodeT == m_nodeFacades)
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Fixed icon indexes: 30 marks a canevas and 31 a facade, in the tree and in the
		/// description groups.
		/// </summary>
		public static short DonneImageCanevas()
		{
			return 30;
		}

		public static short DonneImageFacade()
		{
			return 31;
		}

		public static short DonneImageSansZone()
		{
			return DernierNumIconeZone;
		}

		public static short DonneImageDecoupe()
		{
			return NumIconeDecoupe;
		}

		/// <summary>
		/// Project, site, building and level get icons 0 to 3. A null handle or any other type also
		/// gets 0. For a room the tests run in order: unscaled gives 29 whatever else holds, then
		/// not yet computed gives 6, then linked to its level gives 4, and otherwise 5.
		/// </summary>
		public static short DonneImageItem(IntPtr dataItem)
		{
			if (dataItem.Equals(IntPtr.Zero) == true)
			{
				return 0;
			}

			switch (FormPrincipale.PontTalteNex.GetTypeDataItem(dataItem))
			{
				case VizaLien.VizaPont.enumTypeObjet.PROJET:
					return 0;
				case VizaLien.VizaPont.enumTypeObjet.SITE:
					return 1;
				case VizaLien.VizaPont.enumTypeObjet.BATIMENT:
					return 2;
				case VizaLien.VizaPont.enumTypeObjet.NIVEAU:
					return 3;
				case VizaLien.VizaPont.enumTypeObjet.PIECE:
					if (FormPrincipale.PontTalteNex.PieceEstMiseAEchelle(dataItem) == false)
					{
						return 29;
					}
					else if (FormPrincipale.PontTalteNex.PieceResteNonCalcule(dataItem) == true)
					{
						return 6;
					}
					else if (FormPrincipale.PontTalteNex.PieceEstLieeAuNiveau(dataItem) == true)
					{
						return 4;
					}
					else
					{
						return 5;
					}
			}
			return 0;
		}

		/// <summary>
		/// Same label as the three-argument form, with the project description included.
		/// </summary>
		public static string DonneTexteItem(IntPtr dataItem, bool bJusteNom = false)
		{
			return DonneTexteItem(dataItem, bJusteNom, true);
		}

		/// <summary>
		/// Builds a label from the localized type name and the bridge text, formatted per type. A
		/// project gives "name text", or, with a non-empty description and bProjetAvecDesc, name,
		/// space, Langue_Ajouter2Points(text) and the description. A level gives name, space and
		/// stacking number, then Langue_Ajouter2Points(""), then the text; for stacking number 2 it
		/// starts "Niveau 2" when that is the resource. Other types give
		/// Langue_Ajouter2Points(name) followed by the text.
		/// </summary>
		public static string DonneTexteItem(IntPtr dataItem, bool bJusteNom, bool bProjetAvecDesc)
		{
			if (dataItem.Equals(IntPtr.Zero) == true)
			{
				return "";
			}

			VizaLien.VizaPont.enumTypeObjet type = FormPrincipale.PontTalteNex.GetTypeDataItem(dataItem);

			string nom;
			switch (type)
			{
				// Any type other than the five gives an empty label, even when only the name is
				// asked for.
				default:
					return "";
				case VizaLien.VizaPont.enumTypeObjet.PROJET:
					nom = ResourceLoader.LoadString("IDS_PROJET");
					break;
				case VizaLien.VizaPont.enumTypeObjet.SITE:
					nom = ResourceLoader.LoadString("IDS_SITE");
					break;
				case VizaLien.VizaPont.enumTypeObjet.BATIMENT:
					nom = ResourceLoader.LoadString("IDS_BATIMENT");
					break;
				case VizaLien.VizaPont.enumTypeObjet.NIVEAU:
					nom = ResourceLoader.LoadString("IDS_NIVEAU");
					break;
				case VizaLien.VizaPont.enumTypeObjet.PIECE:
					nom = ResourceLoader.LoadString("IDS_PIECE");
					break;
			}

			if (bJusteNom == true)
			{
				return nom;
			}

			string texte = FormPrincipale.PontTalteNex.GetTexte(dataItem);

			string retour;
			if (type == VizaLien.VizaPont.enumTypeObjet.PROJET)
			{
				string desc = FormPrincipale.PontTalteNex.GetDescriptionProjet();
				if (bProjetAvecDesc == false || desc.Equals(""))
				{
					retour = nom + " " + texte;
				}
				else
				{
					retour = nom + " " + FormPrincipale.Langue_Ajouter2Points(texte) + desc;
				}
			}
			else if (type == VizaLien.VizaPont.enumTypeObjet.NIVEAU)
			{
				int numNiveau = FormPrincipale.PontTalteNex.GetNoEmpilementNiveau(dataItem);
				retour = string.Format("{0} {1}{2}{3}", nom, numNiveau, FormPrincipale.Langue_Ajouter2Points(""), texte);
			}
			else
			{
				retour = FormPrincipale.Langue_Ajouter2Points(nom) + texte;
			}

			return retour;
		}

		/// <summary>
		/// Labels a cut as a room: the room name resource, the cut's own text, then in parentheses
		/// the cut resource name and the full label of the room that owns the cut. With bJusteNom
		/// only the room resource name is returned.
		/// </summary>
		public static string DonneTexteDecoupe(IntPtr decoupe, bool bJusteNom = false)
		{
			if (decoupe.Equals(IntPtr.Zero) == true)
			{
				return "";
			}

			IntPtr piece = FormPrincipale.PontTalteNex.GetDataPieceDuneDecoupe(decoupe);

			string nom = ResourceLoader.LoadString("IDS_PIECE");
			if (bJusteNom == true)
			{
				return nom;
			}

			string texte = FormPrincipale.PontTalteNex.GetTexteDecoupe(decoupe);

			string retour;
			{
				// false, false asks for the complete room label and, for a project, leaves out its
				// description.
				string nomDecoupe = ResourceLoader.LoadString("IDS_DECOUPE") + " " + DonneTexteItem(piece, false, false);

				retour = FormPrincipale.Langue_Ajouter2Points(nom) + texte + " (" + nomDecoupe + ")";
			}

			return retour;
		}

		/// <summary>
		/// The zone, facade and canevas labels share one pattern: empty for a null handle, the
		/// resource name alone when bJusteNom is set, and otherwise Langue_Ajouter2Points(name)
		/// followed by the bridge text.
		/// </summary>
		public static string DonneTexteZone(IntPtr zone, bool bJusteNom)
		{
			if (zone.Equals(IntPtr.Zero) == true)
			{
				return "";
			}

			string nom = ResourceLoader.LoadString("IDS_ZONE");
			if (bJusteNom == true)
			{
				return nom;
			}

			string texte = FormPrincipale.PontTalteNex.GetTexteZone(zone);
			return FormPrincipale.Langue_Ajouter2Points(nom) + texte;
		}

		public static string DonneTexteFacade(IntPtr facade, bool bJusteNom = false)
		{
			if (facade.Equals(IntPtr.Zero) == true)
			{
				return "";
			}

			string nom = ResourceLoader.LoadString("IDS_FACADE");
			if (bJusteNom == true)
			{
				return nom;
			}

			string texte = FormPrincipale.PontTalteNex.GetNomFacade(facade);
			return FormPrincipale.Langue_Ajouter2Points(nom) + texte;
		}

		public static string DonneTexteCanevas(IntPtr canevas, bool bJusteNom)
		{
			if (canevas.Equals(IntPtr.Zero) == true)
			{
				return "";
			}

			string nom = ResourceLoader.LoadString("IDS_CANEVAS");
			if (bJusteNom == true)
			{
				return nom;
			}

			string texte = FormPrincipale.PontTalteNex.GetNomCanevas(canevas);
			return FormPrincipale.Langue_Ajouter2Points(nom) + texte;
		}

		#endregion

		/// <summary>
		/// The filters of MajTreeCtrl under the names the main form passes them: a full rebuild
		/// (0, which also expands the items) or the descriptions only (2).
		/// </summary>
		public static class MajTreeUpdateType
		{
			/// <summary>
			/// MajTreeCtrl also accepts 1 (linked files only), 3 (canevas only) and 4 (facades
			/// only), which have no named constant here.
			/// </summary>
			public const short BuildTreeAll = 0;
			public const short BuildTreeExpand = 0;
			public const short BuildTreeDescriptions = 2;
		}

		/// <summary>
		/// The sections of MajTreeCtrl that hold a level (the items, 0) or a facade (4).
		/// </summary>
		public enum enumSiTypeMajCtrl : short
		{
			NIVEAU = 0,
			FACADE = 4
		}

		/// <summary>
		/// Filter 0 rebuilds every section, then sorts the tree, selects the first item and focuses
		/// the control. Filters 1, 2, 3 and 4 rebuild only linked files, descriptions, canevas and
		/// facades respectively. Any other value rebuilds nothing. A section is only filled when
		/// its root field is set, which InitialiserNoeudsTree does, so that method must run first.
		/// </summary>
		public void MajTreeCtrl(short siFiltre = 0)
		{
			// Reset on every call, whatever the filter.
			m_nodeCopier = null;

			#region Mettre à jour l'arbre projet sauf les facades, le canevas et les fichiers liés et descriptions
			if ((m_nodeItems != null) && (siFiltre == 0))
			{
				// Supprimer tous les noeuds existants de la liste racine
				m_nodeItems.Nodes.Clear();

				// A zero root handle leaves the items section empty after the Clear above.
				IntPtr noeudDataItem = FormPrincipale.PontTalteNex.GetNoeudRoot();
				if (noeudDataItem.Equals(IntPtr.Zero) == false)
				{
					// Tag keeps the bridge handle so later code can read the data item back from
					// the node. The icon also sets the node's kind for the Est… tests.
					Node noeudcree = new Node();
					this.m_nodeItems.Nodes.Add(noeudcree);
					noeudcree.Text = DonneTexteItem(noeudDataItem, false);
					noeudcree.Tag = noeudDataItem;
					noeudcree.ImageIndex = DonneImageItem(noeudDataItem);
					// The walk below fills children from the bridge, and groups rooms by zone when
					// the Affichage/ParZone setting is non-zero (default 0).
					noeudcree.SelectedImageIndex = noeudcree.ImageIndex;

					// Parcourir toute l'arborescence projet pour l'ajouter au TreeView (noeuds site, batiment, ...)
					ParcoursProjetEntite(
						this.treeCtrlProjet,
						noeudcree,
						noeudDataItem,
						FormPrincipale.M_iniParam.GetValue("Affichage", "ParZone", 0) != 0);

					// Etendre le noeud créé dans le tree
					IntPtr[] pDataItemList = FormPrincipale.PontTalteNex.GetListeItems(VizaLien.VizaPont.enumTypeObjet.NIVEAU, IntPtr.Zero);
					// When there are no levels, or just one, the whole project branch is opened.
					// With two or more levels only the root is opened, showing its direct
					// children.
					if (pDataItemList == null)
					{
						noeudcree.ExpandAll();
					}
					else if (pDataItemList.Length < 2)
					{
						noeudcree.ExpandAll();
					}
					else
					{
						noeudcree.Expand();
					}
				}
			}
			#endregion

			#region Facades
			// Facades are placed under site and building nodes. When the project has no buildings,
			// the unowned facades are listed straight under the section.
			if (m_nodeFacades != null)
			{
				if ((siFiltre == 0) || (siFiltre == 4))
				{
					// Supprimer tous les noeuds existants de la liste facade
					m_nodeFacades.Nodes.Clear();

					// Récupérer la liste des batiments
					IntPtr[] bats = FormPrincipale.PontTalteNex.GetListeItems(VizaLien.VizaPont.enumTypeObjet.BATIMENT, IntPtr.Zero);
					if ((bats != null) && (bats.Length > 0))
					{
						// Récupérer les facades de chaque batiment
						foreach (IntPtr batiment in bats)
						{
							IntPtr[] facades = FormPrincipale.PontTalteNex.GetLesFacades(batiment);
							if (facades != null)
							{
								IntPtr site = IntPtr.Zero;

								IntPtr[] projet = FormPrincipale.PontTalteNex.GetListeItems(VizaLien.VizaPont.enumTypeObjet.SITE, batiment);
								if (projet != null)
								{
									// A site is used only when exactly one is found for the
									// building; otherwise the building node hangs directly under
									// the section.
									if (projet.Length == 1)
									{
										site = projet[0];
									}
								}

								foreach (IntPtr facade in facades)
								{
									CreerLaFacadeDansTree(site, batiment, facade);
								}
							}
						}
					}
					else
					{
						// Pas de batiments
						// Faire le tour des facades
						IntPtr[] facades = FormPrincipale.PontTalteNex.GetLesFacades(IntPtr.Zero);
						if (facades != null)
						{
							foreach (IntPtr facade in facades)
							{
								CreerLaFacadeDansTree(IntPtr.Zero, IntPtr.Zero, facade);
							}
						}
					}

					// Opens only the section node; site and building nodes are left as created.
					m_nodeFacades.Expand();
				}
			}
			#endregion

			#region Canevas
			// Refilled for filter 0 or 3. Each canevas node shows the raw name, without the
			// resource prefix that DonneTexteCanevas adds.
			if (m_nodeCanevas != null)
			{
				if ((siFiltre == 0) || (siFiltre == 3))
				{
					// Supprimer tous les noeuds existants de la liste des canevas
					m_nodeCanevas.Nodes.Clear();

					// Récupérer la liste des canevas du projet
					IntPtr[] canevas = FormPrincipale.PontTalteNex.GetLesCanevas();
					if (canevas != null)
					{
						foreach (IntPtr canev in canevas)
						{
							Node noeudCanev = new Node();

							noeudCanev.Text = FormPrincipale.PontTalteNex.GetNomCanevas(canev);
							noeudCanev.Tag = canev;
							noeudCanev.ImageIndex = DonneImageCanevas();
							noeudCanev.SelectedImageIndex = noeudCanev.ImageIndex;

							m_nodeCanevas.Nodes.Add(noeudCanev);
						}

						m_nodeCanevas.Expand();
					}
				}
			}
			#endregion

			#region Fichiers liés
			// Refilled for filter 0 or 1. Each file is put under a group node chosen from its
			// extension, with an icon from that group. The group is created in config order when
			// missing. The file's owners become its child nodes.
			if (m_nodeFichiersLies != null)
			{
				if ((siFiltre == 0) || (siFiltre == 1))
				{
					FormPrincipale.PontTalteNex.InitialiserLesFichiersLies();

					// Supprimer tous les noeuds existants de la liste des fichiers liés
					m_nodeFichiersLies.Nodes.Clear();

					// Faire le tour des fichiers liés
					IntPtr[] lesFiches = FormPrincipale.PontTalteNex.GetLesFichiersLies();

					if (lesFiches != null)
					{
						StringCollection collecOrdreGroupe = new StringCollection();
						StringCollection collecOrdreImage = new StringCollection();
						StringCollection collecOrdreExt = new StringCollection();
						// The three collections are parallel: entry i of each holds one group's
						// name, its IMG value as text and its extensions wrapped as ",a,b,".
						TalteNex.Forms.TreeProjet.InitialiserTypesFichiersLiesXml(
							ref collecOrdreGroupe,
							ref collecOrdreImage,
							ref collecOrdreExt);

						foreach (IntPtr fiche in lesFiches)
						{
							// Files whose extension no group lists fall back to this generic group
							// name.
							string nomGroupe = ResourceLoader.LoadString("IDS_FICHIER");
							
							string ext = FormPrincipale.PontTalteNex.GetExtensionFichiersLies(fiche);

							#region Trier les groupes en fonction de l'ordre défini dans le fichier XML
							int ordreExt = 0;
							foreach (string extT in collecOrdreExt)
							{
								// Wrapping in commas makes only whole extensions match: "jp" is
								// not found in ",jpg,png,". The search is ordinal, so it is
								// case-sensitive against the lists, which were lower-cased when
								// read.
								if (extT.IndexOf("," + ext + ",", StringComparison.Ordinal) > -1)
								{
									nomGroupe = collecOrdreGroupe[ordreExt];
									break;
								}
								ordreExt++;
							}

							// imgTri first counts group positions, then is overwritten by the
							// group's IMG value plus 7. For example IMG "3" gives icon 10.
							int imgTri = 0;
							foreach (string groupe in collecOrdreGroupe)
							{
								if (FormPrincipale.CompareNoCase(groupe, nomGroupe) == true)
								{
									try
									{
										// A value that does not parse leaves imgTri at 0, which
										// becomes 7 and is then raised to 14 below.
										int.TryParse(collecOrdreImage[imgTri], out imgTri);
										imgTri += 7;
										break;
									}
									catch (Exception)
									{
										imgTri = 14;
										break;
									}
								}
								imgTri++;
							}
							// Only icons 8 to 14 are kept for files; anything else, including the
							// default IMG "7" (giving 14 anyway) or "0" (giving 7), ends as 14.
							if ((imgTri < 8) || (imgTri > 14))
							{
								imgTri = 14;
							}
							#endregion

							#region Récupérer l'objet Node correspondant à l'extension du fichier lié
							// Looks for an existing group node with the wanted name. While doing
							// so it records noeudGroupeSuivant, the first existing group that
							// comes after the wanted one in config order, so a new group can be
							// inserted before it.
							Node noeudGroupe = null, noeudGroupeSuivant = null;
							NodeCollection nodes = m_nodeFichiersLies.Nodes;
							for (int noGrp = 0; noGrp < nodes.Count; noGrp++)
							{
								if (FormPrincipale.CompareNoCase(nodes[noGrp].Text, nomGroupe) == true)
								{
									noeudGroupe = nodes[noGrp];
									break;
								}

								// Walks config order from the start. Reaching the wanted name
								// first means this existing node comes later and is the successor.
								// Reaching the node's own name first means it comes earlier, so
								// the scan moves on. With config A,B,C, existing nodes A,C and
								// wanted B, node C becomes the successor. A name absent from the
								// config never matches, so that group is appended at the end.
								foreach (string grp in collecOrdreGroupe)
								{
									if (FormPrincipale.CompareNoCase(grp, nomGroupe) == true)
									{
										noeudGroupeSuivant = nodes[noGrp];
										break;
									}
									else if (FormPrincipale.CompareNoCase(grp, nodes[noGrp].Text) == true)
									{
										break;
									}
								}
								if (noeudGroupeSuivant != null)
								{
									break;
								}
							}

							if (noeudGroupe == null)
							{
								// Créer le noeud du groupe s'il n'existe pas
								noeudGroupe = new Node();
								if (noeudGroupeSuivant != null)
								{
									m_nodeFichiersLies.Nodes.Insert(noeudGroupeSuivant.Index, noeudGroupe);
								}
								else
								{
									m_nodeFichiersLies.Nodes.Add(noeudGroupe);
								}
								noeudGroupe.Text = nomGroupe;
								// Group nodes carry no handle, while file and owner nodes below
								// carry bridge handles in Tag.
								noeudGroupe.Tag = null;
								noeudGroupe.ImageIndex = imgTri;
								noeudGroupe.SelectedImageIndex = noeudGroupe.ImageIndex;
							}
							#endregion

							#region Ajouter le fichier lié
							Node noeudFichierLie = new Node();

							if (noeudFichierLie != null)
							{
								// The file label is the bridge text followed by its extension in
								// parentheses, for example "plan (pdf)".
								noeudFichierLie.Text = FormPrincipale.PontTalteNex.GetTexteFichiersLies(fiche) + " (" + ext + ")";
								noeudFichierLie.Tag = fiche;
								noeudFichierLie.ImageIndex = imgTri;
								noeudFichierLie.SelectedImageIndex = noeudFichierLie.ImageIndex;
								AjouteNoeudOrdreAlphabetique(noeudGroupe, noeudFichierLie);

								// Each owner is resolved first as a data item and, failing that,
								// as a facade. When the owner is the item or facade itself, it
								// gets that object's label and icon. Otherwise it gets the
								// "objects in" prefix and icon 17. An owner resolving to neither
								// is not added.
								IntPtr[] proprios = FormPrincipale.PontTalteNex.GetProprietaireFichiersLies(fiche);
								if (proprios != null)
								{
									foreach (IntPtr proprio in proprios)
									{
										Node noeudProprio = new Node();

										if (noeudProprio != null)
										{
											IntPtr database = FormPrincipale.PontTalteNex.GetDataItemProprietaire(proprio);
											if (database != IntPtr.Zero)
											{
												if (FormPrincipale.PontTalteNex.ProprietaireEstDataItem(proprio) == true)
												{
													noeudProprio.Text = DonneTexteItem(database, false);
													noeudProprio.ImageIndex = DonneImageItem(database);
												}
												else
												{
													noeudProprio.Text = ResourceLoader.LoadString("IDS_OBJETS_DANS") + DonneTexteItem(database, false);
													noeudProprio.ImageIndex = 17;
												}
											}
											else
											{
												database = FormPrincipale.PontTalteNex.GetFacadeProprietaire(proprio);
												if (database != IntPtr.Zero)
												{
													if (FormPrincipale.PontTalteNex.ProprietaireEstFacade(proprio) == true)
													{
														noeudProprio.Text = DonneTexteFacade(database, false);
														noeudProprio.ImageIndex = DonneImageFacade();
													}
													else
													{
														noeudProprio.Text = ResourceLoader.LoadString("IDS_OBJETS_DANS") + DonneTexteFacade(database, false);
														noeudProprio.ImageIndex = 17;
													}
												}
											}
											if (database != IntPtr.Zero)
											{
												// Tag holds the owner handle, not the resolved data
												// item or facade.
												noeudProprio.Tag = proprio;
												noeudProprio.SelectedImageIndex = noeudProprio.ImageIndex;
												noeudFichierLie.Nodes.Add(noeudProprio);
											}
										}
									}
								}
							}
							#endregion
						}
					}
				}
			}
			#endregion

			#region Descriptions
			// Refilled for filter 0 or 2. The six type lists are fetched first. Group nodes are
			// added only when at least one list is non-null, and then all six calls run in the
			// order rooms, facades, walls, doors, windows, points. Icons 18 to 22 are used, plus
			// the facade icon 31.
			if (m_nodeDescrip != null)
			{
				if ((siFiltre == 0) || (siFiltre == 2))
				{
					FormPrincipale.PontTalteNex.InitialiserLesDescr();
					m_nodeDescrip.Nodes.Clear();

					int[] itemsPts = FormPrincipale.PontTalteNex.GetGroupeDescriptionSuivantType(VizaLien.VizaPont.enumTypeDescr.DESCR_SUR_POINT);
					int[] itemsPcs = FormPrincipale.PontTalteNex.GetGroupeDescriptionSuivantType(VizaLien.VizaPont.enumTypeDescr.DESCR_SUR_PIECE);
					int[] itemsMrs = FormPrincipale.PontTalteNex.GetGroupeDescriptionSuivantType(VizaLien.VizaPont.enumTypeDescr.DESCR_SUR_SEGMENT);
					int[] itemsPrt = FormPrincipale.PontTalteNex.GetGroupeDescriptionSuivantType(VizaLien.VizaPont.enumTypeDescr.DESCR_SUR_PORTE);
					int[] itemsFtr = FormPrincipale.PontTalteNex.GetGroupeDescriptionSuivantType(VizaLien.VizaPont.enumTypeDescr.DESCR_SUR_FENETRE);
					int[] itemsFac = FormPrincipale.PontTalteNex.GetGroupeDescriptionSuivantType(VizaLien.VizaPont.enumTypeDescr.DESCR_SUR_FACADE);
					
					if ((itemsPcs != null) || (itemsMrs != null) || (itemsFac != null) || (itemsPrt != null) || (itemsPts != null) || (itemsFtr != null))
					{
						AjouteNoeudsDescriptions(VizaLien.VizaPont.enumTypeDescr.DESCR_SUR_PIECE, ResourceLoader.LoadString("IDS_SUR_PIECES"), 18, itemsPcs);
						AjouteNoeudsDescriptions(VizaLien.VizaPont.enumTypeDescr.DESCR_SUR_FACADE, ResourceLoader.LoadString("IDS_SUR_FACADES"), DonneImageFacade(), itemsFac);
						AjouteNoeudsDescriptions(VizaLien.VizaPont.enumTypeDescr.DESCR_SUR_SEGMENT, ResourceLoader.LoadString("IDS_SUR_MURS"), 19, itemsMrs);
						AjouteNoeudsDescriptions(VizaLien.VizaPont.enumTypeDescr.DESCR_SUR_PORTE, ResourceLoader.LoadString("IDS_SUR_PORTES"), 20, itemsPrt);
						AjouteNoeudsDescriptions(VizaLien.VizaPont.enumTypeDescr.DESCR_SUR_FENETRE, ResourceLoader.LoadString("IDS_SUR_FENETRES"), 21, itemsFtr);
						AjouteNoeudsDescriptions(VizaLien.VizaPont.enumTypeDescr.DESCR_SUR_POINT, ResourceLoader.LoadString("IDS_SUR_POINTS"), 22, itemsPts);
					}
				}
			}
			#endregion

			// Only a full rebuild sorts the tree, using the bridge's ascending-level setting, then
			// selects the first item node and focuses the tree.
			if (siFiltre == 0)
			{
				TrierArbre(FormPrincipale.PontTalteNex.GetAffichageNiveauCroissant());
				if (m_nodeItems.GetNodeCount() > 0)
				{
					m_nodeItems.Nodes[0].Select();
				}
				treeCtrlProjet.Focus();
			}
		}

		/// <summary>
		/// Builds the path site → building → facade under the facades section, reusing existing
		/// nodes whose Tag holds the same handle and creating missing ones through CreerNoeud. With
		/// a zero site the building goes under the section itself. With a zero building the facade
		/// goes under the section even when a site was given. Returns the new facade node.
		/// </summary>
		private Node CreerLaFacadeDansTree(IntPtr dataItemSite, IntPtr dataItemBat, IntPtr facade)
		{
			Node noeudFacadeCreee = null;
			Node noeudParent;

			// Récupérer ou créer le noeud du site
			if (dataItemSite != IntPtr.Zero)
			{
				foreach (Node noeudSite in m_nodeFacades.Nodes)
				{
					// Site nodes are found by comparing the handle stored in each child's Tag.
					if (dataItemSite == (IntPtr)noeudSite.Tag)
					{
						noeudFacadeCreee = noeudSite;
						break;
					}
				}

				if (noeudFacadeCreee == null)
				{
					noeudFacadeCreee = CreerNoeud(dataItemSite, m_nodeFacades);
				}
			}

			// Le noeud parent
			noeudParent = (noeudFacadeCreee == null) ? m_nodeFacades : noeudFacadeCreee;

			// Récupérer ou créer le noeud du batiment
			noeudFacadeCreee = null;

			if (dataItemBat != IntPtr.Zero)
			{
				foreach (Node noeudBat in noeudParent.Nodes)
				{
					if (dataItemBat == (IntPtr)noeudBat.Tag)
					{
						noeudFacadeCreee = noeudBat;
						break;
					}
				}

				if (noeudFacadeCreee == null)
				{
					noeudFacadeCreee = CreerNoeud(dataItemBat, noeudParent);
				}
			}

			// Le noeud parent
			noeudParent = (noeudFacadeCreee == null) ? m_nodeFacades : noeudFacadeCreee;

			// Créer le noeud de la facade
			Node noeudFacade = new Node();
			noeudFacade.Text = FormPrincipale.PontTalteNex.GetNomFacade(facade);
			noeudFacade.Tag = facade;
			noeudFacade.ImageIndex = DonneImageFacade();
			noeudFacade.SelectedImageIndex = noeudFacade.ImageIndex;
			// Facade nodes are always created new and added last under their parent, and never
			// matched to existing ones.
			noeudParent.Nodes.Add(noeudFacade);

			return noeudFacade;
		}

		#region Méthodes (statiques, publiques) liées à l'initialisations des fichiers liés

		/// <summary>
		/// Reads each GROUPE under PARAMETRES/GROUPE_INFOS from Config\Viza.xml in the all-users
		/// path, and appends one entry per named group to the three collections. Existing entries
		/// are kept. The method does nothing when any collection is null. A failed Load throws out
		/// of this method.
		/// </summary>
		public static void InitialiserTypesFichiersLiesXml(ref StringCollection collecOrdreGroupe, ref StringCollection collecOrdreImage, ref StringCollection collecOrdreExt)
		{
			if ((collecOrdreGroupe != null) && (collecOrdreImage != null) && (collecOrdreExt != null))
			{
				XmlDocument mydoc = new XmlDocument();
				// With no resolver, external resources such as DTDs referenced by the file are not
				// fetched.
				mydoc.XmlResolver = null;
				mydoc.Load(FormPrincipale.GetAllUsersPath(true) + @"\Config\Viza.xml");

				XmlNodeList listGroupeXML = mydoc.SelectNodes("PARAMETRES/GROUPE_INFOS/GROUPE");
				if (listGroupeXML != null)
				{
					foreach (XmlNode xGrp in listGroupeXML)
					{
						string nomGroupe = "", extensions = "", imgTri = "7";

						XmlAttributeCollection attribColl = xGrp.Attributes;

						if (attribColl != null)
						{
							foreach (XmlAttribute attr in attribColl)
							{
								// Attribute names NOM, EXT and IMG are matched case-insensitively;
								// IMG defaults to "7" when absent.
								if (FormPrincipale.CompareNoCase(attr.Name, "NOM") == true)
								{
									nomGroupe = attr.Value;
								}
								else if (FormPrincipale.CompareNoCase(attr.Name, "EXT") == true)
								{
									extensions = attr.Value.ToLower();
								}
								else if (FormPrincipale.CompareNoCase(attr.Name, "IMG") == true)
								{
									imgTri = attr.Value;
								}
							}
						}
						// A group without NOM is skipped entirely, so the three collections stay
						// the same length.
						if (nomGroupe != "")
						{
							collecOrdreGroupe.Add(nomGroupe);
							collecOrdreImage.Add(imgTri);

							//Supprimer les éventuels espaces entre les extensions
							extensions = extensions.Replace(" ", "");
							// For example EXT " PDF, Doc" becomes ",pdf,doc," for the
							// whole-extension search in MajTreeCtrl.
							extensions = "," + extensions + ",";
							collecOrdreExt.Add(extensions);
						}
					}
				}
			}
		}

		#endregion Méthodes (statiques, publiques) liées à l'initialisations des fichiers liés

		/// <summary>
		/// Clears the tree and creates the five section roots in display order, each with a null
		/// Tag and marked expanded. These fields are what MajTreeCtrl checks before filling a
		/// section.
		/// </summary>
		private void InitialiserNoeudsTree()
		{
			#region Initialiser structure de l'arbre
			// Effacer le contenu de l'arborescence
			treeCtrlProjet.Nodes.Clear();

			// Initialiser la liste Projet Site Batiment
			m_nodeItems = new Node(ResourceLoader.LoadString("IDS_PROJET"));
			m_nodeItems.Tag = null;
			m_nodeItems.Expanded = true;
			treeCtrlProjet.Nodes.Add(m_nodeItems);

			// Initialiser la liste des facades
			m_nodeFacades = new Node(ResourceLoader.LoadString("IDS_FACADES"));
			m_nodeFacades.Tag = null;
			m_nodeFacades.Expanded = true;
			treeCtrlProjet.Nodes.Add(m_nodeFacades);

			// Initialiser la liste des canevas
			m_nodeCanevas = new Node(ResourceLoader.LoadString("IDS_CANEVAS"));
			m_nodeCanevas.Tag = null;
			m_nodeCanevas.Expanded = true;
			treeCtrlProjet.Nodes.Add(m_nodeCanevas);

			// Initialiser la liste des Fichiers Liés
			m_nodeFichiersLies = new Node(ResourceLoader.LoadString("IDS_FICHIERSLIES"));
			m_nodeFichiersLies.Tag = null;
			m_nodeFichiersLies.Expanded = true;
			treeCtrlProjet.Nodes.Add(m_nodeFichiersLies);

			// Initialiser la liste des Descriptions
			m_nodeDescrip = new Node(ResourceLoader.LoadString("IDS_DESCRIPTIONS"));
			m_nodeDescrip.Tag = null;
			m_nodeDescrip.Expanded = true;
			treeCtrlProjet.Nodes.Add(m_nodeDescrip);

			#endregion Initialiser structure de l'arbre
		}
	}
}
