/*
 * Shows a dialog in which the user ticks which linked files belong to a set of selected objects,
 * and can open, edit, delete or add such files. The constructor titles the window by selection
 * kind, loads three parallel tables (group, image, extension lists) and fills a tree whose
 * top-level nodes are file groups and whose children carry a file path in Tag. Tick changes,
 * inserted nodes and files created on disk are collected in separate lists while the dialog is
 * open. Validating pushes each net tick change to every selected object through the bridge.
 * Cancelling only offers to delete the files created on disk.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Commun;
using Commun.Various;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using VizaLien;
using TalteNex.GenericForms;

namespace TalteNex.Forms
{
	public class FichiersLies : Form
	{
		/// <summary>
		/// Handles of the selected objects, copied from the constructor array; each one is passed
		/// as the data argument when changes are applied on validation.
		/// </summary>
		readonly ArrayList m_ListSelect;
		/// <summary>
		/// Selection kind; after the constructor it may hold -2 for kinds without a dedicated
		/// title, and it picks both the owner matching in InitTree and the type code in
		/// GererModifFichiers.
		/// </summary>
		readonly VizaPont.enumTypeObjet m_enumType;
		/// <summary>
		/// Parallel to the image and extension collections: the same index gives a group name, its
		/// image number and its extension list, which is searched for ",ext," so entries must wrap
		/// each extension in commas.
		/// </summary>
		StringCollection m_collecOrdreGroupe;
		StringCollection m_collecOrdreImage;
		StringCollection m_collecOrdreExt;
		/// <summary>
		/// Paths created or copied during this dialog, kept once each (case-insensitive), offered
		/// for deletion on Cancel.
		/// </summary>
		StringCollection m_collecFichiersCrees;
		/// <summary>
		/// Nodes whose tick differs from the state shown at load; null until the first user change.
		/// </summary>
		ArrayList m_collecNodeModif;
		/// <summary>
		/// Nodes inserted by InsererFichier during this dialog, checked again on validation.
		/// </summary>
		ArrayList m_collecNewNode;
		/// <summary>
		/// False while InitTree runs so the ticks it sets programmatically are not recorded as user
		/// changes.
		/// </summary>
		readonly bool m_bModifCheck;
		
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOuvrir;
		private System.Windows.Forms.Button btnAddNewFile;
		private System.Windows.Forms.Button btnAddExistFile;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private TreeControl treeViewFichiersLies;
		private System.Windows.Forms.Button btnAddAppareil3DFile;
		private ContextMenuStrip contextMenuStripDisto;
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ToolStripMenuItem photoDuRépertoireCouraToolStripMenuItem;
		private ToolStripMenuItem mesuresDuRépertoireCourantToolStripMenuItem;
		private ToolStripMenuItem répertoireSpécifiqueToolStripMenuItem;
		private Button btnEditerImage;
		private Button btnSuppFichier;

		public FichiersLies(IntPtr[] tabSelect, VizaPont.enumTypeObjet enumType)
		{
			InitializeComponent();

			m_ListSelect = new ArrayList();
			foreach (IntPtr ip in tabSelect)
			{
				m_ListSelect.Add(ip);
			}

			m_enumType = enumType;
			// Titles the dialog by selection kind. DIVERS_SELECT stands for a mixed selection. Any other
			// unhandled kind is normalised to -2 and titled by the first selected item, so
			// tabSelect must not be empty there.
			if (m_enumType == VizaPont.enumTypeObjet.POINT)
				Text += " " + ResourceLoader.LoadString("IDS_LA_OU_LES_POINTS");
			else if (m_enumType == VizaPont.enumTypeObjet.SEGMENT)
				Text += " " + ResourceLoader.LoadString("IDS_LA_OU_LES_MURS");
			else if (m_enumType == VizaPont.enumTypeObjet.OUVERTURE || m_enumType == VizaPont.enumTypeObjet.OUVERTURE_FACADE)
				Text += " " + ResourceLoader.LoadString("IDS_LA_OU_LES_OUV");
			else if (m_enumType == VizaPont.enumTypeObjet.NOTHING)
			{
				if (tabSelect.Length > 1)
					Text += " " + ResourceLoader.LoadString("IDS_LA_OU_LES_PIECES");
				else
					Text += " " + TreeProjet.DonneTexteItem(tabSelect[0], false);
			}
			else if (m_enumType == VizaPont.enumTypeObjet.FACADE)
				Text += " " + ResourceLoader.LoadString("IDS_LA_FACADE");
			else if (m_enumType == VizaPont.enumTypeObjet.DIVERS_SELECT)
				Text += " " + ResourceLoader.LoadString("IDS_LA_OU_LES_OBJETS");
			else
			{
				m_enumType = (VizaPont.enumTypeObjet)(-2);
				Text += " " + TreeProjet.DonneTexteItem(tabSelect[0], false);
			}

			m_collecOrdreGroupe = new StringCollection();
			m_collecOrdreImage = new StringCollection();
			m_collecOrdreExt = new StringCollection();
			TreeProjet.InitialiserTypesFichiersLiesXml(ref m_collecOrdreGroupe, ref m_collecOrdreImage, ref m_collecOrdreExt);
			treeViewFichiersLies.ImageList = ResourceHelper.LoadBitmapStrip(GetType(), "TalteNex.Resource_Files.Bitmaps.TreeView.bmp",
																			new Size(16, 16));
			// The flag is lowered only around InitTree; every later tick, including those set by
			// InsererFichier, is recorded by AfterCheck.
			m_bModifCheck = false;
			InitTree();
			m_bModifCheck = true;
		}

		private void FichiersLies_Load(object sender, EventArgs e)
		{
			btnOuvrir.Enabled = false;
			btnSuppFichier.Enabled = false;
			btnEditerImage.Enabled = false;
			// The device button is shown only in the full version when the ini key
			// General/AppareilMesure is 3; its menu then uses the Interface/TailleTexte font size,
			// default 8.
			if (FormPrincipale.PontTalteNex.EstVersionComplete()
				&& FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1) == 3)
			{
				contextMenuStripDisto.Font = new Font(contextMenuStripDisto.Font.Name,
													  FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte",
																						 8));
			}
			else
				btnAddAppareil3DFile.Visible = false;
		}

		/// <summary>
		/// Returns the top-level node for a group, creating it at its ordered place if absent; an
		/// empty name returns null and callers then skip the file.
		/// </summary>
		private Node ChercherNoeudGroupe(string strGroupe)
		{
			if (strGroupe != "")
			{
				// Détermination de l'indexe de l'image selon strGroupe
				int iImageIndex = 0;
				// Image index = group position's number in m_collecOrdreImage plus 7; e.g. a group
				// whose image entry is "3" gets 10. A failed parse leaves 0, giving 7, and an
				// index past the image table throws and gives 14.
				foreach (string strGrp in m_collecOrdreGroupe)
				{
					if (FormPrincipale.CompareNoCase(strGrp, strGroupe))
					{
						try
						{
							int.TryParse(m_collecOrdreImage[iImageIndex], out iImageIndex);
							iImageIndex += 7;	//Les groupes vont -7.
							break;
						}
						catch (Exception)
						{
							iImageIndex = 14;
							break;
						}
					}
					iImageIndex++;
				}

				// Anything outside 8..14 falls back to 14; a group absent from the order list
				// leaves the counter at the list's length and goes through this same check.
				if (iImageIndex < 8 || iImageIndex > 14)
				{
					iImageIndex = 14;
				}

				Node nodeRet = null;
				Node nodeTemp = null;
				NodeCollection nCol = treeViewFichiersLies.Nodes;
				// Stops on a case-insensitive name match; otherwise the inner scan of the group
				// order decides whether the new group comes before the current node, which then
				// becomes the insertion point. A group absent from the order list never sets it
				// and is appended.
				for (int i = 0; i < nCol.Count; i++)
				{
					if (FormPrincipale.CompareNoCase(nCol[i].Text, strGroupe))
					{
						nodeRet = nCol[i];
						break;
					}
					else
					{
						// Whichever of the two names appears first in the order wins; a current
						// node whose name is not in the list therefore counts as later than any
						// listed group.
						foreach (string strGrp in m_collecOrdreGroupe)
						{
							if (FormPrincipale.CompareNoCase(strGrp, strGroupe))
							{
								//Le groupe devrait etre place ici. On le met dans nodeTemp.
								nodeTemp = nCol[i];
								break;
							}
							else if(FormPrincipale.CompareNoCase(strGrp, nCol[i].Text))
							{
								break;
							}
						}
						if (nodeTemp != null)
							break;
					}
				}
				if (nodeRet == null)
				{
					nodeRet = new Node();
					if (nodeTemp != null)
						treeViewFichiersLies.Nodes.Insert(nodeTemp.Index, nodeRet);
					else
						treeViewFichiersLies.Nodes.Add(nodeRet);
					nodeRet.Text = strGroupe;
					nodeRet.Tag = null;
					nodeRet.ImageIndex = iImageIndex;
					nodeRet.SelectedImageIndex = nodeRet.ImageIndex;
				}
				return nodeRet;
			}
			return null;
		}


		/// <summary>
		/// Fills the tree in two passes: first the files known to the bridge, ticked by ownership,
		/// then the files found in the data folder, added unticked if not already shown.
		/// </summary>
		private void InitTree()
		{
			IntPtr[] tabFichiers = FormPrincipale.PontTalteNex.GetLesFichiersLies();
			if (tabFichiers != null)
			{
				foreach (IntPtr ipFichier in tabFichiers)
				{
					string strGroupe = ResourceLoader.LoadString("IDS_FICHIER");
					string strExt = FormPrincipale.PontTalteNex.GetExtensionFichiersLies(ipFichier).ToLower();

					// Détermination du groupe selon l'extension
					int iTypeFichier = 0;
					// An extension found in no list keeps the default IDS_FICHIER group.
					foreach (string strFicher in m_collecOrdreExt)
					{
						if (strFicher.IndexOf("," + strExt + ",") > -1)
						{
							strGroupe = m_collecOrdreGroupe[iTypeFichier];
							break;
						}
						iTypeFichier++;
					}

					Node nodeGroupe = ChercherNoeudGroupe(strGroupe);
					if (nodeGroupe != null)
					{
						Node nodeInsert = new Node();
						if (nodeInsert != null)
						{
							nodeInsert.CheckStates = NodeCheckStates.Manual;
							nodeInsert.Text = string.Format("{0} ({1})", FormPrincipale.PontTalteNex.GetTexteFichiersLies(ipFichier), strExt);
							nodeInsert.Tag = FormPrincipale.PontTalteNex.GetFichierFichiersLies(ipFichier);
							nodeInsert.ImageIndex = nodeGroupe.ImageIndex;
							nodeInsert.SelectedImageIndex = nodeInsert.ImageIndex;

							TreeProjet.AjouteNoeudOrdreAlphabetique(nodeGroupe, nodeInsert);
							IntPtr[] tabProprio = FormPrincipale.PontTalteNex.GetProprietaireFichiersLies(ipFichier);
							// Ticked only when every selected object owns the file; e.g. with two
							// objects selected and only the first owning it, the node stays
							// unticked. With no owners the tick is left untouched.
							if (tabProprio != null && tabProprio.Length > 0)
							{
								bool bTousProprio = true;
								foreach (IntPtr ipObj in m_ListSelect)
								{
									bool bOneProprio = false;
									foreach (IntPtr ipProprio in tabProprio)
									{
										// Rooms and the -2 kind match on the owning data item,
										// facades on the owning facade, and other kinds compare
										// the selection object of each owner entry with that of
										// the selected handle.
										if ((m_enumType == (VizaPont.enumTypeObjet)(-2))
											|| m_enumType == VizaPont.enumTypeObjet.NOTHING)
										{
											if (FormPrincipale.PontTalteNex.ProprietaireEstDataItem(ipProprio))
											{
												if (ipObj == FormPrincipale.PontTalteNex.GetDataItemProprietaire(ipProprio))
												{
													bOneProprio = true;
													break;
												}
											}
										}
										else if (m_enumType == VizaPont.enumTypeObjet.FACADE)
										{
											if (FormPrincipale.PontTalteNex.ProprietaireEstFacade(ipProprio))
											{
												if (ipObj == FormPrincipale.PontTalteNex.GetFacadeProprietaire(ipProprio))
												{
													bOneProprio = true;
													break;
												}
											}
										}
										else
										{
											if (!FormPrincipale.PontTalteNex.ProprietaireEstDataItem(ipProprio) &&
												!FormPrincipale.PontTalteNex.ProprietaireEstFacade(ipProprio))
											{
												IntPtr[] tabSelPropio = FormPrincipale.PontTalteNex.GetSelectionProprio(ipProprio);
												foreach (IntPtr ipSelProp in tabSelPropio)
												{
													if (FormPrincipale.PontTalteNex.GetObjetSelection(ipSelProp) == FormPrincipale.PontTalteNex.GetObjetSelection(ipObj))
													{
														bOneProprio = true;
														break;
													}
												}
												if (bOneProprio)
													break;
											}
										}
									}
									if (!bOneProprio)
									{
										bTousProprio = false;
										break;
									}
								}
								nodeInsert.Checked = bTousProprio;
							}
						}
					}
				}
			}
			// On parcourt le répertoire des fichiers
			try
			{
				// Lists the "Fichier" subfolder of the data directory; any exception, such as a
				// missing folder, is swallowed so the first pass still shows.
				var dirInfo = new DirectoryInfo(Path.Combine(FormPrincipale.PontTalteNex.RepertoireDonnees(), "Fichier"));
				foreach (FileInfo fileInfoFound in dirInfo.GetFiles("*.*"))
				{
					if (fileInfoFound.Extension != "")
					{
						// Extension includes its dot, so Substring(1) strips it; e.g.
						// "plan.v2.pdf" gives label "plan.v2" and extension "pdf".
						string strExt = fileInfoFound.Extension.Substring(1).ToLower();
						int idPos = fileInfoFound.Name.LastIndexOf('.');
						string strLib = fileInfoFound.Name.Substring(0, idPos);
						string strGroupe = ResourceLoader.LoadString("IDS_FICHIER");
						// Détermination du groupe selon l'extension
						int iImageIndex = 0;
						foreach (string strFicher in m_collecOrdreExt)
						{
							if (strFicher.IndexOf("," + strExt + ",") > -1)
							{
								strGroupe = m_collecOrdreGroupe[iImageIndex];
								break;
							}
							iImageIndex++;
						}
						Node nodeGroupe = ChercherNoeudGroupe(strGroupe);
						if (nodeGroupe != null)
						{
							bool bDejaPresent = false;
							// Duplicate check compares full paths case-insensitively, only within
							// the same group.
							foreach (Node nodeInsert in nodeGroupe.Nodes)
							{
								if (FormPrincipale.CompareNoCase((string)nodeInsert.Tag, fileInfoFound.FullName))
								{
									bDejaPresent = true;
									break;
								}
							}
							if (!bDejaPresent)
							{
								Node nodeInsert = new Node();
								if (nodeInsert != null)
								{
									nodeInsert.CheckStates = NodeCheckStates.Manual;
									nodeInsert.Text = string.Format("{0} ({1})", strLib, strExt);
									nodeInsert.Tag = fileInfoFound.FullName;
									nodeInsert.ImageIndex = nodeGroupe.ImageIndex;
									nodeInsert.SelectedImageIndex = nodeInsert.ImageIndex;

									TreeProjet.AjouteNoeudOrdreAlphabetique(nodeGroupe, nodeInsert);
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{ }
			// Together with the BeforeCollapse cancel, this keeps every group permanently open.
			treeViewFichiersLies.ExpandAll();
		}
		private void treeViewFichiersLies_BeforeCollapse(TreeControl tc, CancelNodeEventArgs e)
		{
			e.Cancel = true;
		}

		private void treeViewFichiersLies_BeforeCheck(TreeControl tc, CancelNodeEventArgs e)
		{
			// Group nodes have a null Tag, so only file nodes can be ticked.
			e.Cancel = e.Node?.Tag == null;
		}

		/// <summary>
		/// Toggles membership: ticking then unticking the same node removes it again, so only net
		/// changes reach btnOk_Click.
		/// </summary>
		private void treeViewFichiersLies_AfterCheck(TreeControl tc, NodeEventArgs e)
		{
			if (e.Node?.Tag != null && m_bModifCheck)
			{
				if (m_collecNodeModif == null)
					m_collecNodeModif = new ArrayList();
				for (int idx = 0; idx < m_collecNodeModif.Count; idx++)
				{
					if ((m_collecNodeModif[idx] as Node) == e.Node)
					{
						m_collecNodeModif.RemoveAt(idx);
						return;
					}
				}
				m_collecNodeModif.Add(e.Node);
			}
		}

		private void treeViewFichiersLies_BeforeSelect(TreeControl tc, CancelNodeEventArgs e)
		{
			// Selecting a group moves the selection to its first file, if any, and cancels the
			// group selection.
			if (e.Node?.Tag == null)
			{
				if ((e.Node != null) && e.Node.Nodes.Count > 0)
					treeViewFichiersLies.SelectedNode = e.Node.Nodes[0];
				e.Cancel = true;
			}
		}

		private void treeViewFichiersLies_AfterSelect(TreeControl tc, NodeEventArgs e)
		{
			if (e.Node?.Tag != null)
			{
				btnOuvrir.Enabled = true;
				var sPath = (string) e.Node.Tag;
				// Delete is offered only when no object uses the file; edit only for formats
				// ImageEditor supports.
				btnSuppFichier.Enabled = !FormPrincipale.PontTalteNex.FichiersLiesEstUtilisee(sPath);
				btnEditerImage.Enabled = ImageEditor.IsSupported(sPath);
			}
			else
			{
				btnOuvrir.Enabled = false;
				btnSuppFichier.Enabled = false;
				btnEditerImage.Enabled = false;
			}
		}

		/// <summary>
		/// Records a created path once, comparing case-insensitively; an empty path is ignored.
		/// </summary>
		private void AddFichierDansListe(string strFichier)
		{
			if (strFichier != "")
			{
				if (m_collecFichiersCrees == null)
					m_collecFichiersCrees = new StringCollection();
				// Un fichier ne peut pas se trouver deux fois sur la liste.
				for (int i = 0; i < m_collecFichiersCrees.Count; i++)
				{
					if (FormPrincipale.CompareNoCase(m_collecFichiersCrees[i], strFichier))
					{
						return;
					}
				}
				m_collecFichiersCrees.Add(strFichier);
			}
		}

		private void btnOuvrir_Click(object sender, EventArgs e)
		{
			Node nodeSel = treeViewFichiersLies.SelectedNode;
			if (nodeSel?.Tag != null)
			{
				var strFile = (string) nodeSel.Tag;
				try
				{
					// Opens the file with its shell association; ErrorDialog lets the system
					// report launch failures, and other exceptions go to GererException.
					Process.Start(new ProcessStartInfo(strFile) {ErrorDialog = true});
				}
				catch (Exception exc)
				{
					FormPrincipale.GererException(exc);
				}
			}
		}

		private void btnSuppFichier_Click(object sender, EventArgs e)
		{
			Node nodeSel = treeViewFichiersLies.SelectedNode;
			if (nodeSel?.Tag != null)
			{
				var strFile = (string) nodeSel.Tag;
				// Usage is checked again at click time rather than relying on the button state set
				// at selection.
				if (!FormPrincipale.PontTalteNex.FichiersLiesEstUtilisee(strFile))
				{
					try
					{
						if (FormPrincipale.ShowMessage(
							string.Format(ResourceLoader.LoadString("IDS_CONFIRME_SUPP_FICHIERS_LIES"), nodeSel.Text, strFile),
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
						{
							// The file is deleted from disk immediately on confirmation, not
							// deferred to validation; dropping the node from m_collecNodeModif
							// keeps validation from processing it.
							File.Delete(strFile);
							nodeSel.Remove();
							m_collecNodeModif?.Remove(nodeSel);
						}
					}
					catch (Exception exc)
					{
						FormPrincipale.GererException(exc);
					}
				}
			}
		}

		private void btnEditerImage_Click(object sender, EventArgs e)
		{
			Node nodeSel = treeViewFichiersLies.SelectedNode;
			if (nodeSel?.Tag != null)
			{
				var strFile = (string) nodeSel.Tag;
				try
				{
					var formEdit = new ImageEditor(strFile);
					if (formEdit.ShowDialog() == DialogResult.OK)
					{
						// After a confirmed edit, label images are refreshed and every view
						// redrawn so the new image shows.
						FormPrincipale.PontTalteNex.UpdateImageAllEtiquettes();
						FormPrincipale.THIS.clientView.DessinerToutesVues();
					}
				}
				catch (Exception exc)
				{
					FormPrincipale.GererException(exc);
				}
			}
		}

		private void btnAddNewFile_Click(object sender, EventArgs e)
		{
			var formAdd = new FichiersLiesNew();
			if (formAdd.ShowDialog() == DialogResult.OK)
			{
				// The new file is recorded for deletion on Cancel, inserted ticked, then opened
				// for the user to fill in.
				if (formAdd.m_strFichier != "")
				{
                    AddFichierDansListe(formAdd.m_strFichier);
					InsererFichier(formAdd.m_strFichier);
					try
					{
						Process.Start(new ProcessStartInfo(formAdd.m_strFichier) {ErrorDialog = true});
					}
					catch (Exception exc)
					{
						FormPrincipale.GererException(exc);
					}
				}
			}
			formAdd.Dispose();
		}

		private void btnAddExistFile_Click(object sender, EventArgs e)
		{
			LierUnFichierExistante("");
		}

		/// <summary>
		/// Copies a chosen file into the data "Fichier" folder under a free name, records it for
		/// deletion on Cancel and inserts it ticked; an empty default folder leaves the dialog's
		/// own start folder.
		/// </summary>
		private void LierUnFichierExistante(string strRepParDefaut)
		{
			using (var dlg = new OpenFileDialog())
			{
				dlg.RestoreDirectory = true;
				dlg.Multiselect = false;
				if (!string.IsNullOrEmpty(strRepParDefaut))
				{
					dlg.InitialDirectory = strRepParDefaut;
				}
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// The trailing separator lets the file name be appended by plain concatenation
					// below.
					string destination = Path.Combine(FormPrincipale.PontTalteNex.RepertoireDonnees(), "Fichier" + Path.DirectorySeparatorChar);
					//Copier le fichier ici.
					if (!Directory.Exists(destination))
						Directory.CreateDirectory(destination.TrimEnd('\\'));
					var fileInfo = new FileInfo(dlg.FileName);
					string strDestinationFile = Path.GetFileNameWithoutExtension(fileInfo.FullName);
					string strExt = Path.GetExtension(fileInfo.FullName);
					string strDest = destination + strDestinationFile + strExt;
					// Picking a file already in that folder is refused with a message instead of
					// copying it onto itself.
					if (FormPrincipale.CompareNoCase(strDest, fileInfo.FullName))
					{
						FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_FILE_EXISTE"));
						return;
					}
					// Collisions add a numeric suffix; e.g. with plan.pdf present the copy is
					// plan_1.pdf, and with that too present, plan_2.pdf.
					int num = 1;
					while (File.Exists(strDest))
					{
						strDest = destination + strDestinationFile + "_" + num.ToString() + strExt;
						num++;
					}
					File.Copy(fileInfo.FullName, strDest, true);
					AddFichierDansListe(strDest);

					InsererFichier(strDest);
				}
			}
		}

		private void btnAddAppareil3DFile_Click(object sender, EventArgs e)
		{
			// Opens the device menu just below the button, at its left edge.
			var pt = new Point(0, btnAddAppareil3DFile.Height);
			contextMenuStripDisto.Show(btnAddAppareil3DFile, pt);
		}

		/// <summary>
		/// Returns the device export folder under the user's Documents folder, or "" after a
		/// message when it is missing; callers test the length.
		/// </summary>
		private string RepertoireStation()
		{
			string strRepStation = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			strRepStation += "\\Leica Geosystems\\3D Disto\\export";
			if (Directory.Exists(strRepStation))
			{
				return strRepStation;
			}
			FormPrincipale.ShowMessage(string.Format(ResourceLoader.LoadString("IDS_REP_INTROUVABLE"), strRepStation));
			return "";
		}

		private void photoDuRépertoireCouraToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string strRepStation = RepertoireStation();
			if (strRepStation.Length > 0)
			{
				// Photos are looked for in temp\Snapshot under the export folder; when missing,
				// the user is sent to the export folder itself instead.
				strRepStation += "\\temp\\Snapshot";
				if (!Directory.Exists(strRepStation))
				{
					FormPrincipale.ShowMessage(string.Format(ResourceLoader.LoadString("IDS_REP_INTROUVABLE"), strRepStation));
					répertoireSpécifiqueToolStripMenuItem_Click(null, null);
					return;
				}
				LierUnFichierExistante(strRepStation);
			}
		}

		private void mesuresDuRépertoireCourantToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string strRepStation = RepertoireStation();
			if (strRepStation.Length > 0)
			{
				strRepStation += "\\temp";
				if (!Directory.Exists(strRepStation))
				{
					FormPrincipale.ShowMessage(string.Format(ResourceLoader.LoadString("IDS_REP_INTROUVABLE"), strRepStation));
					// The fallback handler ignores its arguments, so nulls are passed.
					répertoireSpécifiqueToolStripMenuItem_Click(null, null);
					return;
				}
				LierUnFichierExistante(strRepStation);
			}
		}

		private void répertoireSpécifiqueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string strRepStation = RepertoireStation();
			if (strRepStation.Length > 0)
			{
				LierUnFichierExistante(strRepStation);
			}
		}

		/// <summary>
		/// Inserts a newly added file as a ticked node in its group; an extension matching no list
		/// opens GroupeNew to choose one, and an empty group name inserts nothing.
		/// </summary>
		private void InsererFichier(string strFichier)
		{
			if (strFichier != "")
			{
				string strGroupe = "";
				var fileInfo = new FileInfo(strFichier);
				string strExt = fileInfo.Extension.Length > 0 ? fileInfo.Extension.Substring(1).ToLower() : "";
				int iTypeFichier = 0;
				foreach (string strFicher in m_collecOrdreExt)
				{
					if (strFicher.IndexOf("," + strExt + ",") > -1)
					{
						strGroupe = m_collecOrdreGroupe[iTypeFichier];
						break;
					}
					iTypeFichier++;
				}

				if (strGroupe == "")
				{
					// Ajout d'un nouveau groupe. Lancer la boîte de dialogue afin d'obtenir
					// le type de fichier à insérer.
					var groupeFichierNew = new GroupeNew(fileInfo.Name, ref m_collecOrdreGroupe,
																  ref m_collecOrdreImage, ref m_collecOrdreExt);
					groupeFichierNew.ShowDialog();
					strGroupe = groupeFichierNew.m_strGroupe;
					groupeFichierNew.Dispose();
					// GroupeNew may change the tables it received, so they are cleared and
					// reloaded from the XML source before the lookup below.
					m_collecOrdreGroupe.Clear();
					m_collecOrdreImage.Clear();
					m_collecOrdreExt.Clear();
					TreeProjet.InitialiserTypesFichiersLiesXml(ref m_collecOrdreGroupe, ref m_collecOrdreImage, ref m_collecOrdreExt);
				}

				Node nodeGroupe = ChercherNoeudGroupe(strGroupe);
				if (nodeGroupe != null)
				{
					var nodeInsert = new Node();
					if (nodeInsert != null)
					{
						nodeInsert.CheckStates = NodeCheckStates.Manual;
						string strTexte = fileInfo.Name;
						int iLastPoint = fileInfo.Name.LastIndexOf('.');
						if (iLastPoint > -1)
							strTexte = fileInfo.Name.Substring(0, iLastPoint);
						nodeInsert.Text = string.Format("{0} ({1})", strTexte, strExt);
						nodeInsert.Tag = strFichier;
						nodeInsert.ImageIndex = nodeGroupe.ImageIndex;
						nodeInsert.SelectedImageIndex = nodeInsert.ImageIndex;


						TreeProjet.AjouteNoeudOrdreAlphabetique(nodeGroupe, nodeInsert);
						// Ticking here, with m_bModifCheck already true, also puts the node in
						// m_collecNodeModif, so validation links it to each selected object.
						nodeInsert.Checked = true;
						if (m_collecNewNode == null)
							m_collecNewNode = new ArrayList();
						m_collecNewNode.Add(nodeInsert);
					}
					nodeGroupe.ExpandAll();
				}
			}
		}

		/// <summary>
		/// Makes one object's link to one file match the node's tick, comparing with the object's
		/// current links so nothing is added or removed twice.
		/// </summary>
		private void GererModifFichiers(Node nodeModif, IntPtr data)
		{
			if (nodeModif != null)
			{
				var strFichier = (string)nodeModif.Tag;
				// Type code: -1 for rooms and the -2 kind, the FACADE value for facades, -2 for
				// every other kind.
				var iType = (short)((m_enumType == VizaPont.enumTypeObjet.NOTHING
					                  || (int)m_enumType == -2) ? -1 :
					(m_enumType == VizaPont.enumTypeObjet.FACADE ? (int)VizaPont.enumTypeObjet.FACADE : -2));

				bool bCurrentCoche = false;
				IntPtr[] tabFichiers = FormPrincipale.PontTalteNex.GetLesFichiersLies(data, iType);
				if (tabFichiers != null)
				{
					foreach (IntPtr ipFich in tabFichiers)
					{
						if (FormPrincipale.CompareNoCase(strFichier, FormPrincipale.PontTalteNex.GetFichierFichiersLies(ipFich)))
						{
							bCurrentCoche = true;
							break;
						}
					}
				}
				if (bCurrentCoche != nodeModif.Checked)
				{
					if (nodeModif.Checked)
					{
						string strObj = nodeModif.Text;
						// The link name is the node text without its " (ext)" suffix; e.g. "plan
						// (pdf)" gives "plan". A text starting with " (" is kept whole.
						int iPosFinNom = strObj.LastIndexOf(" (");
						if (iPosFinNom > 0)
							strObj = strObj.Substring(0, iPosFinNom);
						FormPrincipale.PontTalteNex.AjouterFichiersLies(strFichier, strObj, data, (int)iType);
						FormPrincipale.THIS.FichiersLiesAjoutees(strFichier);
					}
					else
					{
						FormPrincipale.PontTalteNex.RetirerFichiersLies(strFichier, data, (int)iType);
						// After unlinking, the main form is told of the removal only if no object
						// uses the file any more.
						if(!FormPrincipale.PontTalteNex.FichiersLiesEstUtilisee(strFichier))
						{
                            var fileInfo = new FileInfo(strFichier);
						    FormPrincipale.THIS.FichiersLiesSupprimes(fileInfo.Name, strFichier);
                        }
					}
				}
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (m_collecNodeModif != null)
			{
				// Each net change is applied to every selected object, so n changes and m objects
				// give n×m calls.
				for (int i = 0; i < m_collecNodeModif.Count; i++)
				{
					var nodeModif = m_collecNodeModif[i] as Node;
					foreach (var sel in m_ListSelect)
					{
						GererModifFichiers(nodeModif, (IntPtr)sel);
					}
				}
			}
			if (m_collecNewNode != null)
			{
				for (int i = 0; i < m_collecNewNode.Count; i++)
				{
					var nodeModif = m_collecNewNode[i] as Node;
					// New files left unticked and used by no object are reported to the main form
					// as removed.
					if ((nodeModif != null) && (!nodeModif.Checked))
					{
						var strFichier = (string)nodeModif.Tag;
						if (!FormPrincipale.PontTalteNex.FichiersLiesEstUtilisee(strFichier))
						{
							var fileInfo = new FileInfo(strFichier);
							FormPrincipale.THIS.FichiersLiesSupprimes(fileInfo.Name, strFichier);
						}
					}
				}
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Runs before the form closes through the button's Cancel result; nothing was sent to the
		/// bridge yet, so only created files need handling, each after a confirmation defaulting to
		/// No.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Effacer les fichiers créés
			if (m_collecFichiersCrees != null)
			{
				foreach (string strFichier in m_collecFichiersCrees)
				{
					var fileInfo = new FileInfo(strFichier);
					if (FormPrincipale.ShowMessage(
						string.Format(ResourceLoader.LoadString("IDS_CONFIRME_SUPP_FICHIERS_LIES"), fileInfo.Name, strFichier),
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						try
						{
							File.Delete(strFichier);
						}
						catch (Exception exc)
						{
							FormPrincipale.GererException(exc);
						}
					}
				}
			}
		}
		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FichiersLies));
			this.btnOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOuvrir = new System.Windows.Forms.Button();
			this.btnAddNewFile = new System.Windows.Forms.Button();
			this.btnAddExistFile = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.btnAddAppareil3DFile = new System.Windows.Forms.Button();
			this.btnEditerImage = new System.Windows.Forms.Button();
			this.treeViewFichiersLies = new Crownwood.DotNetMagic.Controls.TreeControl();
			this.contextMenuStripDisto = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.photoDuRépertoireCouraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mesuresDuRépertoireCourantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.répertoireSpécifiqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnSuppFichier = new System.Windows.Forms.Button();
			this.contextMenuStripDisto.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOk.Location = new System.Drawing.Point(246, 316);
			this.btnOk.Name = "btnOk";
			this.helpProvider1.SetShowHelp(this.btnOk, false);
			this.btnOk.Size = new System.Drawing.Size(210, 30);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "Valider";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(12, 6);
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp(this.label1, false);
			this.label1.Size = new System.Drawing.Size(432, 18);
			this.label1.TabIndex = 6;
			this.label1.Text = "Cochez les fichiers liés à la sélection :";
			// 
			// btnOuvrir
			// 
			this.btnOuvrir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOuvrir.Location = new System.Drawing.Point(246, 30);
			this.btnOuvrir.Name = "btnOuvrir";
			this.helpProvider1.SetShowHelp(this.btnOuvrir, false);
			this.btnOuvrir.Size = new System.Drawing.Size(210, 30);
			this.btnOuvrir.TabIndex = 1;
			this.btnOuvrir.Text = "Ouvrir";
			this.btnOuvrir.Click += new System.EventHandler(this.btnOuvrir_Click);
			// 
			// btnAddNewFile
			// 
			this.btnAddNewFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAddNewFile.Location = new System.Drawing.Point(246, 171);
			this.btnAddNewFile.Name = "btnAddNewFile";
			this.helpProvider1.SetShowHelp(this.btnAddNewFile, false);
			this.btnAddNewFile.Size = new System.Drawing.Size(210, 30);
			this.btnAddNewFile.TabIndex = 2;
			this.btnAddNewFile.Text = "Lier un nouveau fichier";
			this.btnAddNewFile.Click += new System.EventHandler(this.btnAddNewFile_Click);
			// 
			// btnAddExistFile
			// 
			this.btnAddExistFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAddExistFile.Location = new System.Drawing.Point(246, 207);
			this.btnAddExistFile.Name = "btnAddExistFile";
			this.helpProvider1.SetShowHelp(this.btnAddExistFile, false);
			this.btnAddExistFile.Size = new System.Drawing.Size(210, 30);
			this.btnAddExistFile.TabIndex = 3;
			this.btnAddExistFile.Text = "Lier un fichier existant";
			this.btnAddExistFile.Click += new System.EventHandler(this.btnAddExistFile_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point(246, 352);
			this.btnCancel.Name = "btnCancel";
			this.helpProvider1.SetShowHelp(this.btnCancel, false);
			this.btnCancel.Size = new System.Drawing.Size(210, 30);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Annuler";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// btnAddAppareil3DFile
			// 
			this.btnAddAppareil3DFile.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAppareil3DFile.Image")));
			this.btnAddAppareil3DFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAddAppareil3DFile.Location = new System.Drawing.Point(246, 243);
			this.btnAddAppareil3DFile.Name = "btnAddAppareil3DFile";
			this.helpProvider1.SetShowHelp(this.btnAddAppareil3DFile, false);
			this.btnAddAppareil3DFile.Size = new System.Drawing.Size(210, 30);
			this.btnAddAppareil3DFile.TabIndex = 8;
			this.btnAddAppareil3DFile.Text = "  Lier un fichier 3D Disto    >>";
			this.btnAddAppareil3DFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAddAppareil3DFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAddAppareil3DFile.Click += new System.EventHandler(this.btnAddAppareil3DFile_Click);
			// 
			// btnEditerImage
			// 
			this.btnEditerImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnEditerImage.Location = new System.Drawing.Point(246, 66);
			this.btnEditerImage.Name = "btnEditerImage";
			this.helpProvider1.SetShowHelp(this.btnEditerImage, false);
			this.btnEditerImage.Size = new System.Drawing.Size(210, 30);
			this.btnEditerImage.TabIndex = 9;
			this.btnEditerImage.Text = "Editer image";
			this.btnEditerImage.Click += new System.EventHandler(this.btnEditerImage_Click);
			// 
			// treeViewFichiersLies
			// 
			this.treeViewFichiersLies.BoxVisibility = Crownwood.DotNetMagic.Controls.LineBoxVisibility.OnlySelected;
			this.treeViewFichiersLies.FocusNode = null;
			this.treeViewFichiersLies.HotBackColor = System.Drawing.Color.Empty;
			this.treeViewFichiersLies.HotForeColor = System.Drawing.Color.Empty;
			this.treeViewFichiersLies.LabelEdit = false;
			this.treeViewFichiersLies.Location = new System.Drawing.Point(6, 30);
			this.treeViewFichiersLies.Name = "treeViewFichiersLies";
			this.treeViewFichiersLies.SelectedNode = null;
			this.treeViewFichiersLies.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
			this.treeViewFichiersLies.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.OnMouseDown;
			this.treeViewFichiersLies.Size = new System.Drawing.Size(233, 354);
			this.treeViewFichiersLies.TabIndex = 7;
			this.treeViewFichiersLies.BeforeSelect += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler(this.treeViewFichiersLies_BeforeSelect);
			this.treeViewFichiersLies.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.treeViewFichiersLies_AfterSelect);
			this.treeViewFichiersLies.BeforeCheck += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler(this.treeViewFichiersLies_BeforeCheck);
			this.treeViewFichiersLies.AfterCheck += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.treeViewFichiersLies_AfterCheck);
			this.treeViewFichiersLies.BeforeCollapse += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler(this.treeViewFichiersLies_BeforeCollapse);
			// 
			// contextMenuStripDisto
			// 
			this.contextMenuStripDisto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.photoDuRépertoireCouraToolStripMenuItem,
            this.mesuresDuRépertoireCourantToolStripMenuItem,
            this.répertoireSpécifiqueToolStripMenuItem});
			this.contextMenuStripDisto.Name = "contextMenuStripDisto";
			this.contextMenuStripDisto.Size = new System.Drawing.Size(234, 70);
			// 
			// photoDuRépertoireCouraToolStripMenuItem
			// 
			this.photoDuRépertoireCouraToolStripMenuItem.Name = "photoDuRépertoireCouraToolStripMenuItem";
			this.photoDuRépertoireCouraToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.photoDuRépertoireCouraToolStripMenuItem.Text = "Photo du répertoire courant";
			this.photoDuRépertoireCouraToolStripMenuItem.Click += new System.EventHandler(this.photoDuRépertoireCouraToolStripMenuItem_Click);
			// 
			// mesuresDuRépertoireCourantToolStripMenuItem
			// 
			this.mesuresDuRépertoireCourantToolStripMenuItem.Name = "mesuresDuRépertoireCourantToolStripMenuItem";
			this.mesuresDuRépertoireCourantToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.mesuresDuRépertoireCourantToolStripMenuItem.Text = "Mesures du répertoire courant";
			this.mesuresDuRépertoireCourantToolStripMenuItem.Click += new System.EventHandler(this.mesuresDuRépertoireCourantToolStripMenuItem_Click);
			// 
			// répertoireSpécifiqueToolStripMenuItem
			// 
			this.répertoireSpécifiqueToolStripMenuItem.Name = "répertoireSpécifiqueToolStripMenuItem";
			this.répertoireSpécifiqueToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.répertoireSpécifiqueToolStripMenuItem.Text = "Répertoire spécifique";
			this.répertoireSpécifiqueToolStripMenuItem.Click += new System.EventHandler(this.répertoireSpécifiqueToolStripMenuItem_Click);
			// 
			// btnSuppFichier
			// 
			this.btnSuppFichier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSuppFichier.Location = new System.Drawing.Point(246, 102);
			this.btnSuppFichier.Name = "btnSuppFichier";
			this.helpProvider1.SetShowHelp(this.btnSuppFichier, false);
			this.btnSuppFichier.Size = new System.Drawing.Size(210, 30);
			this.btnSuppFichier.TabIndex = 10;
			this.btnSuppFichier.Text = "Supprimer fichier";
			this.btnSuppFichier.Click += new System.EventHandler(this.btnSuppFichier_Click);
			// 
			// FichiersLies
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(462, 394);
			this.Controls.Add(this.btnSuppFichier);
			this.Controls.Add(this.btnEditerImage);
			this.Controls.Add(this.btnAddAppareil3DFile);
			this.Controls.Add(this.treeViewFichiersLies);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAddExistFile);
			this.Controls.Add(this.btnAddNewFile);
			this.Controls.Add(this.btnOuvrir);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpKeyword(this, "Web_AddFichiersLies.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FichiersLies";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Les fichiers liés avec ";
			this.Load += new System.EventHandler(this.FichiersLies_Load);
			this.contextMenuStripDisto.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary> 
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the device context menu, which is disposed with it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
