/*
 * Builds and drives a configuration tree from files in the shared Config directory. Its root nodes
 * are equipment (categories, symbols and implantation modes read from SYMBOLES.TXT and
 * Equipements.xml), two data roots (read from DataTalteNex.xml and DataProjet.xml), cartouche
 * files and Excel model files. Each node's Tag is a DataTree whose Type decides which context
 * menu, key action or double-click action applies. Changes that persist something call
 * VizEditForm.PontVizEdit or a File method first, and the tree is changed only when that call
 * succeeds. Renames go through BeginEdit, then radTreeView_ValueChanging validates and persists
 * them; m_bOnCreationMode ties a new symbol's first rename to the creation of its first
 * implantation mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsm;

using Commun;
using VizaLien;
using Commun.Various.AppSettings.Profile;
using VizEdit.Controls;


namespace VizEdit.Forms
{
	public partial class TreeForm : RadForm
	{
		/// <summary>
		/// Cartouche node text carries no extension, so every cartouche path is built as ConfigDir
		/// + node text + this extension.
		/// </summary>
		protected const string CartoucheExtension = ".car";
		/// <summary>
		/// Ends with a backslash, so file paths are built by plain string concatenation with a
		/// node's text.
		/// </summary>
		protected string ConfigDir;
		/// <summary>
		/// Set to true only by radMenuItemDessinEquipNew_Click, just before it starts editing a new
		/// symbol. radTreeView_ValueChanging or radTreeView_Edited clears it and then creates the
		/// symbol's first implantation mode. Every other handler that starts an edit sets it to
		/// false, so an ordinary rename never creates a mode.
		/// </summary>
		protected bool m_bOnCreationMode = false;

		public TreeForm()
		{
			// The constructor does not fill the tree; RemplissageTreeView must be called for that.
			InitializeComponent();

			// The designer sets SortOrder to Ascending on the tree, so the displayed order of
			// sibling nodes goes through this comparer.
			radTreeView.TreeViewElement.Comparer = new TreeViewComparer();

			// Same base folder that RemplissageTreeView and the symbol helpers build their own
			// Config paths from.
			ConfigDir = VizEditForm.GetAllUsersPath(true) + "\\" + "Config\\";
		}

		#region Building Treeview

		/// <summary>
		/// Returns null and adds nothing when the collection is null or the text is null or empty.
		/// Callers that use the returned node's Nodes therefore depend on the text being non-empty;
		/// in RemplissageTreeView such a failure is caught by the section's try block.
		/// </summary>
		private RadTreeNode AddNode(
				RadTreeNodeCollection parentCollection,
				string text,
				VizEditPont.enumTypeObjetTreeVizEdit type,
				Bitmap image)
		{
			RadTreeNode node = null;

			if (parentCollection != null && !string.IsNullOrEmpty(text))
			{
				node = new RadTreeNode(text);
				// Every handler in this form reads this Type to decide what a node is, so a node
				// added without a DataTree tag gets no menu, no edit and no action.
				node.Tag = new DataTree(type);
				node.Image = image;
				// The tooltip starts as the initial text; successful renames in
				// radTreeView_ValueChanging update it separately.
				node.ToolTipText = node.Text;

				parentCollection.Add(node);
			}

			return node;
		}

		/// <summary>
		/// Rebuilds the whole tree from disk. Each root section is in its own try block, so a bad
		/// file in one section is reported through GererException and the following sections are
		/// still built. A root node is created even when its source file is missing, so the menus
		/// for creating items stay reachable.
		/// </summary>
		public void RemplissageTreeView()
		{
			// Clearing first makes repeated calls rebuild the tree rather than append duplicate
			// roots.
			radTreeView.Nodes.Clear();

			// Without the Config directory the tree stays empty and only a message is shown.
			if (Directory.Exists(ConfigDir))
			{
				// --------------------------------------------------------
				// Equipements.
				try
				{
					// The equipment root is added first. radContextMenuEquipement_DropDownOpening
					// and radMenuItemSymboleChangerCateg_Click read radTreeView.Nodes[0] as the
					// list of categories.
					RadTreeNode nodeEquipement = AddNode(radTreeView.Nodes,
						ResourceLoader.LoadString("IDS_EQUIPEMENTS"),
						VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_EQUIPEMENT,
						null);
					// A null root (an empty resource string) makes RemplitNoeudEquipements do
					// nothing.
					RemplitNoeudEquipements(nodeEquipement);
				}
				catch (Exception exc)
				{
					VizEditForm.GererException(exc);
				}

				// --------------------------------------------------------
				// Info générales
				try
				{
					// Both data roots have the type TREE_ROOT_DONNEES; only their text tells them
					// apart, which IsDonneesProjet and GetDonnees compare against the same
					// resource strings.
					RadTreeNode nodeInfoTalteNex = AddNode(radTreeView.Nodes,
						ResourceLoader.LoadString("IDS_INFO_GENERALES"),
						VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_DONNEES,
						null);

					String strDataFile = VizEditForm.GetAllUsersPath(true) + "\\" + "Config\\DataTalteNex.xml";
					if (File.Exists(strDataFile))
					{
						XmlDocument xmlDocDataTalteNex = new XmlDocument();
						xmlDocDataTalteNex.Load(strDataFile);

						// The XPath is absolute from the document root. A document without a root
						// element yields null, which RemplitNoeudDonnees ignores.
						XmlNodeList nl = xmlDocDataTalteNex.DocumentElement?.SelectNodes("/COMPLEMENTS_TALTENEX/INFORMATION");
						RemplitNoeudDonnees(nodeInfoTalteNex, nl);
					}
				}
				catch (Exception exc)
				{
					VizEditForm.GererException(exc);
				}

				// --------------------------------------------------------
				// Info de projet optionel
				try
				{
					RadTreeNode nodeInfoProjet = AddNode(radTreeView.Nodes,
						ResourceLoader.LoadString("IDS_INFO_PROJET"),
						VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_DONNEES,
						null);

					// Same layout as the general-information file, with a different root element
					// name in the XPath below.
					String strDataFile = VizEditForm.GetAllUsersPath(true) + "\\" + "Config\\DataProjet.xml";
					if (File.Exists(strDataFile))
					{
						XmlDocument xmlDocDataProjet = new XmlDocument();
						xmlDocDataProjet.Load(strDataFile);

						XmlNodeList nl = xmlDocDataProjet.DocumentElement?.SelectNodes("/COMPLEMENTS_PROJET/INFORMATION");
						RemplitNoeudDonnees(nodeInfoProjet, nl);
					}
				}
				catch (Exception exc)
				{
					VizEditForm.GererException(exc);
				}

				// --------------------------------------------------------
				// Liste des cartouches disponibles
				try
				{
					// A failure listing the directory loses only the cartouche children; the root
					// node has already been added.
					RadTreeNode nodeCartouche = AddNode(radTreeView.Nodes,
						ResourceLoader.LoadString("IDS_CARTOUCHE"),
						VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_CARTOUCHE,
						null);

					// Only the top level of the Config directory is listed; subfolders are not
					// searched.
					DirectoryInfo di = new DirectoryInfo(ConfigDir);
					foreach (FileInfo fi in di.GetFiles())
					{
						// Cartouche nodes show the file name without its extension, e.g.
						// "Plan.car" appears as "Plan".
						if (VizEditForm.CompareNoCase(fi.Extension, CartoucheExtension))
							AddNode(nodeCartouche.Nodes, Path.GetFileNameWithoutExtension(fi.Name),
									VizEditPont.enumTypeObjetTreeVizEdit.TREE_CARTOUCHE,
									VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Cartouche.bmp"));
					}
				}
				catch (Exception exc)
				{
					VizEditForm.GererException(exc);
				}

				// --------------------------------------------------------
				// Liste des modèles Excel disponibles
				try
				{
					RadTreeNode nodeExcel = AddNode(radTreeView.Nodes,
						ResourceLoader.LoadString("IDS_MODELES_EXCEL"),
						VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_EXCEL,
						null);

					// The directory is listed a second time for this section, independently of the
					// cartouche listing.
					DirectoryInfo di = new DirectoryInfo(ConfigDir);
					foreach (FileInfo fi in di.GetFiles())
					{
						if (   VizEditForm.CompareNoCase(fi.Extension, ".xls")
							|| VizEditForm.CompareNoCase(fi.Extension, ".xlsx")
							|| VizEditForm.CompareNoCase(fi.Extension, ".xlsm")
							|| VizEditForm.CompareNoCase(fi.Extension, ".xlsb"))
						{
							// Unlike cartouches, Excel nodes keep their extension in the text,
							// e.g. "Modele.xlsm". This is why radTreeView_EditorInitialized,
							// radTreeView_ValueChanging and SameTextExistInChildNode strip it, and
							// why open and delete use ConfigDir + node text directly.
							AddNode(nodeExcel.Nodes, Path.GetFileName(fi.Name),
									VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL,
									VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Excel.bmp"));
						}
					}
				}
				catch (Exception exc)
				{
					VizEditForm.GererException(exc);
				}

				// Démarre avec le noeud équipements selectionné.
				if (radTreeView.Nodes.Count > 0)
				{
					// Selecting and expanding the first root gives the keyboard handler a selected
					// node to act on right away.
					radTreeView.SelectedNode = radTreeView.Nodes[0];
					radTreeView.Nodes[0].Expand();
				}

				// Met le focus dans l'arbre pour avoir nos raccourcis.
				radTreeView.Focus();
			}
			else
				VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_NO_CONFIG_REP"));
		}

		/// <summary>
		/// Turns INFORMATION elements into data nodes. Consecutive elements with the same NOM
		/// (compared with CompareNoCase) share one node, and the text before the first ';' of
		/// LISTE1 becomes a child. A node that gets a child is retyped as a group. Example:
		/// NOM="Client" LISTE1="A;x", then NOM="Client" LISTE1="B;y", then NOM="Date" with no
		/// LISTE1 gives a group "Client" holding A and B, followed by a leaf "Date".
		/// </summary>
		protected void RemplitNoeudDonnees(RadTreeNode root, XmlNodeList nodeList)
		{
			if (root != null && nodeList != null)
			{
				// Only the most recently created node is reused. A NOM that comes back after a
				// different one therefore starts a second, separate node.
				RadTreeNode brother = null;

				foreach (XmlNode node in nodeList)
				{
					// Elements without a NOM attribute are skipped.
					XmlAttribute att = node?.Attributes?.GetNamedItem("NOM") as XmlAttribute;
					if (att != null)
					{
						string attValue = att.Value;

						RadTreeNode nodeGroupe = null;
						// On regarde si le nom du niveau suivant est le même que celui d'avant
						if (brother != null && VizEditForm.CompareNoCase(brother.Text, attValue))
						{
							nodeGroupe = brother;
						}
						// Sinon on doit le créer
						if (nodeGroupe == null)
						{
							nodeGroupe = AddNode(
									root.Nodes,
									attValue,
									VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES,
									VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Donnees.bmp"));
							brother = nodeGroupe;
						}

						// The node variable is non-null here, because a null node would have given
						// a null att above.
						XmlAttribute att2 = node.Attributes.GetNamedItem("LISTE1") as XmlAttribute;
						if (att2 != null)
						{
							string value = att2.Value;

							// A LISTE1 value with no ';' adds no child, and anything after the
							// first ';' is not used when building the tree.
							int iIndex = value.IndexOf(";", StringComparison.Ordinal);
							if (iIndex >= 0)
							{
								value = value.Substring(0, iIndex);
								if (!String.IsNullOrEmpty(value))
								{
									AddNode(
											nodeGroupe.Nodes,
											value,
											VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES,
											VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Donnees.bmp"));
									// The retype happens only when a child was actually added, so
									// a NOM node whose LISTE1 is missing or empty before ';' stays
									// a TREE_DONNEES leaf.
									nodeGroupe.Tag = new DataTree(VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES);
									nodeGroupe.Image = VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.GroupeDonnees.bmp");
								}
							}
						}

						// Groups and leaves are shown expanded after a load.
						nodeGroupe.Expanded = true;
					}
				}
			}
		}

		/// <summary>
		/// Builds equipment in three passes: categories and symbols from SYMBOLES.TXT, implantation
		/// modes from Equipements.xml looked up by "category/symbol", then icons chosen by whether
		/// nodes have children. Pass two walks the nodes made by pass one, so symbols that are only
		/// in the XML never appear.
		/// </summary>
		protected void RemplitNoeudEquipements(RadTreeNode rootEquipements)
		{
			if (rootEquipements != null)
			{
				// 1er temps, on crée les catégories (noeud de liste de symboles)
				// et les symboles à partir du fichier texte SYMBOLES.TXT
				string pathSymboles = VizEditForm.GetAllUsersPath(true) + "\\" + "Config\\SYMBOLES.TXT";
				// Without SYMBOLES.TXT no categories or symbols are made, and pass two then has
				// nothing to match.
				if (File.Exists(pathSymboles))
				{
					// Read with the system's default ANSI code page, not UTF-8.
					string strSymboles = File.ReadAllText(pathSymboles, Encoding.Default);

					if (!string.IsNullOrEmpty(strSymboles))
					{
						List<string> symbolesToMove = new List<string>();
						string sCatDivers = ResourceLoader.LoadString("IDS_DIVERS"); // catégorie par défaut

						// Expected entries are lines of the form "#category/name#" ending in CRLF.
						// A '#' counts as an entry start only at position 0 or right after '\n'.
						// Example: "#Vannes/V1#\r\n#V2#\r\n" gives V1 under "Vannes", and V2 under
						// the default category.
						int indexName = strSymboles.IndexOf("#", StringComparison.Ordinal);
						while (indexName != -1)
						{
							// Début de liste, ou saut de ligne avant le '#'
							if (indexName == 0 || strSymboles[indexName - 1] == '\n')
							{
								// Text after the opening '#', e.g. "Vannes/V1#\r\n#V2#\r\n" in the
								// example above.
								string newStrSymboles = strSymboles.Substring(indexName + 1, strSymboles.Length - indexName - 1);
								// The closing marker must be '#' followed by CRLF. A file with
								// bare LF line ends, or a last entry without it, ends the scan
								// here and no later entries are read.
								int nextIndexName = newStrSymboles.IndexOf("#\r\n", StringComparison.Ordinal);
								if (nextIndexName == -1)
									break;

								// On crée un nouveau noeud symbole
								string value = newStrSymboles.Substring(0, nextIndexName);
								// An entry like "##\r\n" gives an empty value and creates nothing,
								// but the scan still moves past it.
								if (!String.IsNullOrEmpty(value))
								{
									// Catégorie ?
									string sCategorie = "";

									int iIndex = value.IndexOf("/", StringComparison.Ordinal);
									// The split needs a slash that is not the last character.
									// "Cat/" and "Cat/   " are kept whole as symbol names and go
									// to the default category.
									if (iIndex > -1 && iIndex < value.Length-1)
									{
										// Despite the variable name, the part after the slash is
										// the symbol name, and the part before it becomes the
										// category.
										string sNewCat = value.Substring(iIndex + 1, value.Length - iIndex - 1);
										sNewCat = sNewCat.Trim();

										if (!string.IsNullOrEmpty(sNewCat))
										{
											sCategorie = value.Substring(0, iIndex);
											sCategorie = sCategorie.Trim();
											value = sNewCat;
										}
									}

									// Entries with no category are put under the localised default
									// category and remembered, so the file can be rewritten with
									// that category after the scan.
									if (string.IsNullOrEmpty(sCategorie))
									{
										sCategorie = sCatDivers;
										symbolesToMove.Add(value);
									}

									// On crée ou bien on utilise l'ancien noeud de catégorie
									RadTreeNode nodesCategories = this.SameTextExistInChildNode($"{sCategorie}", rootEquipements, null, 0);
									if (nodesCategories == null)
									{
										nodesCategories = AddNode(
													rootEquipements.Nodes,
													sCategorie,
													VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT,
													VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Equip.bmp"));
									}

									// Duplicate symbol names are not checked here; each entry adds
									// a node.
									AddNode(
											nodesCategories.Nodes,
											value,
											VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT,
											VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Equip.bmp"));
								}

								// On passe à la suite
								strSymboles = newStrSymboles.Substring(nextIndexName + 1, newStrSymboles.Length - nextIndexName - 1);
								indexName = strSymboles.IndexOf("#", StringComparison.Ordinal);
							}
							else // c'est un # au mileu de chaine. On le zappe.
								indexName = strSymboles.IndexOf("#", indexName + 1, StringComparison.Ordinal);
						}

						// On doit encore déplacer des symboles vers la catégorie divers
						if (symbolesToMove.Count > 0)
						{
							// An empty old category with the default as the new one records, for
							// each uncategorised symbol, the category it was given in the tree.
							foreach (var itemStr in symbolesToMove)
								VizEditForm.PontVizEdit.ChangeNomCategorie("", sCatDivers, itemStr);
						}
					}
				}

				// 2e temps, on crée chaque mode d'implantation pour chaque symbole à partir du XML Equipements.xml
				pathSymboles = VizEditForm.GetAllUsersPath(true) + "\\" + "Config\\Equipements.xml";
				if (File.Exists(pathSymboles))
				{
					XmlDocument xmlDocEquipementsXML = new XmlDocument();

					xmlDocEquipementsXML.Load(pathSymboles);
					foreach (RadTreeNode nodeCat in rootEquipements.Nodes)
					{
						foreach (RadTreeNode nodeObject in nodeCat.Nodes)
						{
							// Builds //EQUIPEMENT[@SYMBOLE="Vannes/V1"] for symbol V1 in category
							// Vannes. Modes are tied to the exact category/symbol pair, which is
							// why renames and category moves go through the bridge.
							string sPath = "//" + $"{"EQUIPEMENT"}[@{"SYMBOLE"}=\"{nodeCat.Text}/{nodeObject.Text}\"]";
							XmlNodeList nl = xmlDocEquipementsXML.DocumentElement?.SelectNodes(sPath);
							if (nl != null)
							{
								foreach (XmlNode node in nl)
								{
									// Each matching element with a NOM attribute becomes one mode
									// node under the symbol; elements without NOM are skipped.
									XmlAttribute att = node?.Attributes?.GetNamedItem("NOM") as XmlAttribute;
									if (att != null)
									{
										string attValue = att.Value;
										AddNode(
												nodeObject.Nodes,
												attValue,
												VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP,
												VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.EquipImplant.bmp"));
									}
								}
							}
						}
					}
				}

				// 3e temps Changement d'icône.
				foreach (RadTreeNode nodeCat in rootEquipements.Nodes)
				{
					if (nodeCat.Nodes.Count > 0)
					{
						foreach (RadTreeNode nodeObject in nodeCat.Nodes)
							nodeObject.Image = nodeObject.Nodes.Count > 0 ?
									VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Equip.bmp") :
									VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.EquipVide.bmp");
					}
					else
						nodeCat.Image = VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.EquipVide.bmp");
				}
			}
		}

		#endregion

		#region RadTreeView events

		/// <summary>
		/// AllowEdit is on for the whole tree; this handler narrows in-place editing to six node
		/// types. Roots, plain data nodes and untagged nodes are refused by the final Cancel.
		/// </summary>
		private void radTreeView_Editing(object sender, TreeNodeEditingEventArgs e)
		{
			if (e.Node != null)
			{
				DataTree dataTreeView = e.Node.Tag as DataTree;
				if (dataTreeView != null)
				{
					if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES
							|| dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CARTOUCHE
							|| dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL
							|| dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT
							|| dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT
							|| dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP)
					{
						e.Cancel = false;
						return;
					}
				}
			}
			e.Cancel = true;
		}

		/// <summary>
		/// Excel nodes are edited without their extension, e.g. "Modele.xlsm" opens the editor with
		/// "Modele". A dot at index 0 (".xlsx") is not stripped.
		/// </summary>
		private void radTreeView_EditorInitialized(object sender, TreeNodeEditorInitializedEventArgs e)
		{
			string strValue = e.Node.Text;

			DataTree dataTreeView = e.Node?.Tag as DataTree;
			if (dataTreeView!=null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL)
			{
				// On retire l'extension du nom
				int iId=strValue.LastIndexOf('.');
				if (iId > 0)
					strValue = strValue.Substring(0, iId);
			}

			e.Editor.Value = strValue;
		}

		/// <summary>
		/// Validates and persists every in-place rename. Success paths return with Cancel left
		/// false, so the tree accepts the new text. Validation failures, persistence failures, an
		/// unchanged or empty name, and anything that falls through all reach a Cancel of true. It
		/// also finishes the creation of a new symbol whose default name was accepted unchanged.
		/// </summary>
		private void radTreeView_ValueChanging(object sender, TreeNodeValueChangingEventArgs e)
		{
			DataTree dataTreeView = e.Node?.Tag as DataTree;
			if (dataTreeView != null)
			{
				if ( (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES)
						|| (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CARTOUCHE)
						|| (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL)
						|| (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT)
						|| (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
						|| (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP))
				{
					string oldText = e.Node.Text;
					// Fallback extension used for an Excel rename when the old name has no dot
					// after position 0.
					string strExt = ".xlsm";

					int iId = oldText.LastIndexOf('.');
					// Example: old "Modele.xlsx" gives strExt ".xlsx", so renaming to "Rapport"
					// moves the file to "Rapport.xlsx".
					if (iId > 0)
						strExt = oldText.Substring(iId, oldText.Length - iId);

					// A non-string new value becomes null and is handled like an empty name.
					string newText= (e.NewValue as string)?.Trim();
					if (newText != oldText && !string.IsNullOrEmpty(newText))
					{
						// Slashes are refused for every type; they would split file paths and the
						// "category/symbol" key. The refusal shows IDS_NOM_EXISTE_DEJA and ends in
						// the final Cancel.
						if (newText.IndexOf('\\') == -1 && newText.IndexOf('/') == -1)
						{
							if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT
									|| dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT
									|| dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP)
							{
								// Category, symbol and mode names also may not contain '.' or ';'.
								if (newText.IndexOf('.') > -1 || newText.IndexOf(';') > -1)
								{
									VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_ECHEC_RENAME"));
									e.Cancel = true;
									return;
								}
							}

							if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
							{
								// Parent.Parent is the equipment root, and depth 1 searches every
								// category's symbols except this node. Symbol names must therefore
								// be unique across all categories, case-insensitively: renaming to
								// "v2" fails if "V2" exists in any category.
								if (SameTextExistInChildNode($"{newText}", e.Node.Parent?.Parent, e.Node, 1) != null)
								{
									VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_EQUIPEMENT_UNIQUE"));
									e.Cancel = true;
									return;
								}
							}
							else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP)
							{
								// Three levels up is the equipment root, and depth 2 reaches every
								// mode of every symbol, so mode names are unique in the whole
								// equipment tree.
								if (SameTextExistInChildNode($"{newText}", e.Node.Parent?.Parent?.Parent, e.Node, 2) != null)
								{
									VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_EQUIPEMENT_UNIQUE"));
									e.Cancel = true;
									return;
								}
							}
							else
							{
								// Other types only need a unique name among siblings. Excel
								// siblings are compared without their extension, so "Rapport"
								// clashes with an existing "Rapport.xls".
								if (SameTextExistInChildNode($"{newText}", e.Node.Parent, e.Node, 0) != null)
								{
									VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_ECHEC_RENAME"));
									e.Cancel = true;
									return;
								}
							}

							// Rename des donnees dans le fichier xml
							if ((dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES))
							{
								try
								{
									// The group's current child texts are passed along, so the
									// bridge receives the old group name together with its
									// members.
									string[] oldValues = new String[e.Node.Nodes.Count];
									int ii = 0;
									foreach (RadTreeNode child in e.Node.Nodes)
									{
										oldValues[ii] = child.Text;
										ii++;
									}

									// A false result leaves the XML unchanged in the bridge's
									// view; the rename is cancelled with an XML-file error
									// message.
									if (VizEditForm.PontVizEdit.RenommeGroupeDonnees(IsDonneesProjet(e.Node), oldText, newText, oldValues))
									{
										e.Node.ToolTipText = (string)e.NewValue;
										return;
									}
									else
									{
										VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_XML_FILE"));
										e.Cancel = true;
										return;
									}
								}
								catch (Exception exc)
								{
									VizEditForm.GererException(exc);
									e.Cancel = true;
									return;
								}
							}
							// Rename du cartouche dans le dossier config
							else if ((dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CARTOUCHE))
							{
								try
								{
									// File.Move throws if the target already exists or the source
									// is missing; the catch cancels the rename so the node and the
									// file keep the same name.
									File.Move(ConfigDir + oldText + CartoucheExtension, ConfigDir + newText + CartoucheExtension);
									e.Node.ToolTipText = (string)e.NewValue;
									return;
								}
								catch (Exception exc)
								{
									VizEditForm.GererException(exc);
									e.Cancel = true;
									return;
								}
							}
							// Rename du model excel dans le dossier config
							else if ((dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL))
							{
								try
								{
									// The old node text already includes its extension, so it is
									// the source file name as it is. The target keeps that
									// extension, e.g. "Modele.xlsm" to "Rapport.xlsm".
									File.Move(ConfigDir + oldText, ConfigDir + newText + strExt);
									// Rewriting NewValue makes the node show the full file name,
									// matching what RemplissageTreeView would load.
									e.NewValue = newText + strExt;
									e.Node.ToolTipText = (string)e.NewValue;
									return;
								}
								catch (Exception exc)
								{
									VizEditForm.GererException(exc);
									e.Cancel = true;
									return;
								}
							}
							// On change le nom d'une catégorie de symboles
							// Ca ne change que le fichier txt, et pas l'XML (qui utilse le nom comme code)
							else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT)
							{
								try
								{
									VizEditForm.PontVizEdit.ChangeNomCategorie(oldText, newText, "");
									e.Node.ToolTipText = (string)e.NewValue;
									return;
								}
								catch (Exception exc)
								{
									VizEditForm.GererException(exc);
									e.Cancel = true;
									return;
								}
							}
							// On change le nom d'un symbole -> On renomme toute la liste
							else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
							{
								// With no parent category the rename falls through to the final
								// Cancel.
								if (e.Node.Parent != null)
								{
									try
									{
										// Arguments are category, old symbol name and new symbol
										// name.
										VizEditForm.PontVizEdit.ChangeNomSymbole(e.Node.Parent.Text, oldText, newText);
										e.Node.ToolTipText = (string)e.NewValue;
										return;
									}
									catch (Exception exc)
									{
										VizEditForm.GererException(exc);
										e.Cancel = true;
										return;
									}
								}
							}
							// On change le nom d'un mode d'implantation d'un symbole
							else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP)
							{
								// Needs both the symbol and its category; otherwise the rename is
								// cancelled.
								if (e.Node.Parent != null && e.Node.Parent.Parent != null)
								{
									try
									{
										// Arguments are category, symbol, old mode name and new
										// mode name.
										VizEditForm.PontVizEdit.ChangeNomModeImplantation(e.Node.Parent.Parent.Text, e.Node.Parent.Text, oldText, newText);
										e.Node.ToolTipText = (string)e.NewValue;
										return;
									}
									catch (Exception exc)
									{
										VizEditForm.GererException(exc);
										e.Cancel = true;
										return;
									}
								}
							}
						}
						else
						{
							VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_NOM_EXISTE_DEJA"));
						}
					}
					else if ( (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
							&& m_bOnCreationMode)
					{
						// C'est la validation du nom de symbole (à la création), on peut passer au mode d'implantation
						m_bOnCreationMode = false;
						CreerModeImplantationApresEdition(e.Node);
					}
				}
			}
			e.Cancel = true;
		}

		/// <summary>
		/// Covers a new symbol that was renamed successfully. In that case
		/// radTreeView_ValueChanging returns before touching the flag, so the first mode is created
		/// here using the node's new text. Each handler clears the flag before creating, so within
		/// one edit only the first of them to run creates a mode.
		/// </summary>
		private void radTreeView_Edited(object sender, TreeNodeEditedEventArgs e)
		{
			DataTree dataTreeView = e.Node?.Tag as DataTree;
			if (dataTreeView != null)
			{
				if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT
						&& m_bOnCreationMode)
				{
					// C'est la validation du nom de symbole (à la création), on peut passer au mode d'implantation
					m_bOnCreationMode = false;
					CreerModeImplantationApresEdition(e.Node);
				}
			}
		}

		/// <summary>
		/// Creates the first implantation mode of a just-named symbol. The mode takes the symbol's
		/// name unless that name is already a mode somewhere in the equipment tree, in which case a
		/// generated name is used. Example: symbol "V3" gives mode "V3"; if "V3" is already a mode,
		/// it gives the IDS_NOUVEAU text, or that text with 1, 2 and so on appended.
		/// </summary>
		private void CreerModeImplantationApresEdition(RadTreeNode node)
		{
			if (node != null)
			{
				try
				{
					string newText = node.Text;
					// node.Parent.Parent is the equipment root; a detached node throws here and
					// the exception is handled by the catch.
					if (SameTextExistInChildNode($"{newText}", node.Parent.Parent, node, 2) != null)
					{
						// On doit changer le nom du mode d'implantation
						newText = GetNewTextInChildNode(node.Parent.Parent, "", 2);
					}
					// Arguments are category, symbol and mode name. The tree changes only after
					// the bridge reports success.
					if (VizEditForm.PontVizEdit.NouveauModeImplantation(node.Parent.Text, node.Text, newText))
					{
						// The symbol now has a mode, so it switches from the empty icon to the
						// full one.
						node.Image = VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Equip.bmp");
						AddNode(
								node.Nodes,
								newText,
								VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP,
								VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.EquipImplant.bmp"));

						node.Expand();
					}
				}
				catch (Exception exc)
				{
					VizEditForm.GererException(exc);
					return;
				}
			}
		}

		/// <summary>
		/// Moves a node one place up among its siblings by removing it and inserting it one index
		/// earlier, then reselects it. A first child or a root node (no parent) is left where it
		/// is.
		/// </summary>
		protected void MoveUp(RadTreeNode node)
		{
			RadTreeNode parent = node.Parent;
			if (parent != null)
			{
				int idx = parent.Nodes.IndexOf(node);
				if (idx > 0)
				{
					parent.Nodes.RemoveAt(idx);
					parent.Nodes.Insert(idx - 1, node);
					node.TreeView.SelectedNode = node;
				}
			}
		}

		/// <summary>
		/// Mirror of MoveUp: a last child or a root node is left where it is.
		/// </summary>
		protected void MoveDown(RadTreeNode node)
		{
			RadTreeNode parent = node.Parent;
			if (parent != null)
			{
				int idx = parent.Nodes.IndexOf(node);
				if (idx < parent.Nodes.Count-1)
				{
					parent.Nodes.RemoveAt(idx);
					parent.Nodes.Insert(idx + 1, node);
					node.TreeView.SelectedNode = node;
				}
			}
		}

		/// <summary>
		/// Searches iNbFils levels below the given node and returns the first node whose text
		/// equals text under CompareNoCase. Depth 0 checks direct children, 1 checks grandchildren,
		/// 2 great-grandchildren. nodeException and its whole subtree are skipped at every level. A
		/// null node returns null, and a negative depth counts as 0.
		/// </summary>
		private RadTreeNode SameTextExistInChildNode(string text, RadTreeNode node, RadTreeNode nodeException, int iNbFils)
		{
			if (node != null)
			{
				if (iNbFils < 0)
					iNbFils = 0;

				foreach (RadTreeNode child in node.Nodes)
				{
					if (child != nodeException)
					{
						if (iNbFils == 0)
						{
							string childText = child.Text;
							DataTree dataTreeView = child.Tag as DataTree;
							// Excel nodes are compared without their extension, so a base name
							// clashes with any Excel file of the same base name.
							if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL)
							{
								// On retire l'extension du nom
								int iId = childText.LastIndexOf('.');
								if (iId > 0)
									childText = childText.Substring(0, iId);
							}

							if (VizEditForm.CompareNoCase(text, childText))
								return child;
						}
						else
						{
							// Only branches with children are searched further; leaves above the
							// target depth are skipped.
							if (child.Nodes.Count > 0)
							{
								RadTreeNode sameNameWhenSameOfOneFils = SameTextExistInChildNode(text, child, nodeException, iNbFils - 1);
								if (sameNameWhenSameOfOneFils != null)
									return sameNameWhenSameOfOneFils;
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the first free name among base, base1, base2 and so on at the given depth. An
		/// empty base uses the localised IDS_NOUVEAU text. Example: if "Nouveau" and "nouveau1" are
		/// taken, it returns "Nouveau2", since the check ignores case.
		/// </summary>
		private string GetNewTextInChildNode(RadTreeNode node, string strNomBase="", int iFils=0)
		{
			if (string.IsNullOrEmpty(strNomBase))
				strNomBase = ResourceLoader.LoadString("IDS_NOUVEAU");

			string newText = strNomBase;
			int i = 0;
			while (SameTextExistInChildNode($"{newText}", node, null, iFils) != null)
			{
				i++;
				newText = $"{strNomBase}{i}";
			}

			return newText;
		}


		/// <summary>
		/// On any key, clears the current transformation mode. F2 renames and Delete deletes the
		/// selected node by calling the matching menu handler with null arguments; those handlers
		/// only read SelectedNode. Cartouches and symbols open in a view are ignored, and keys for
		/// other types do nothing.
		/// </summary>
		private void radTreeView_KeyUp(object sender, KeyEventArgs e)
		{
			VizEditForm.PontVizEdit.ChangerModeTransformation(IntPtr.Zero, VizEditPont.enumTransformationEquipement.AUCUN);

			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null)
				{
					if (e.KeyCode == Keys.F2)
					{
						if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES)
						{
							this.radMenuItemDataGroupRename_Click(null, null);
							return;
						}
						else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CARTOUCHE)
						{
							// VueOuverte with true looks up cartouche views, with false symbol
							// views; a non-null result means the item is open and F2 is ignored.
							if (VizEditForm.This.VueOuverte(true, radTreeView.SelectedNode.Text) == null)
							{
								this.radMenuItemCartoucheRename_Click(null, null);
								return;
							}
						}
						else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL)
						{
							this.radMenuItemExcelRename_Click(null, null);
							return;
						}
						else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT)
						{
							this.radMenuItemCategorieEquipRename_Click(null, null);
							return;
						}
						else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
						{
							if (VizEditForm.This.VueOuverte(false, radTreeView.SelectedNode.Text) == null)
							{
								this.radMenuItemSymboleRename_Click(null, null);
								return;
							}
						}
						else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP)
						{
							this.radMenuItemModeImplantationRename_Click(null, null);
							return;
						}
					}
					else if (e.KeyCode == Keys.Delete)
					{
						// Only plain data nodes can be deleted with Delete; groups and roots
						// cannot.
						if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES)
						{
							this.radMenuItemDataSupp_Click(null, null);
							return;
						}
						else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CARTOUCHE)
						{
							if (VizEditForm.This.VueOuverte(true, radTreeView.SelectedNode.Text) == null)
							{
								this.radMenuItemCartoucheSupp_Click(null, null);
								return;
							}
						}
						else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL)
						{
							this.radMenuItemExcelSupp_Click(null, null);
							return;
						}
						else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT)
						{
							this.radMenuItemCategorieEquipSupp_Click(null, null);
							return;
						}
						else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
						{
							if (VizEditForm.This.VueOuverte(false, radTreeView.SelectedNode.Text) == null)
							{
								this.radMenuItemSymboleSupp_Click(null, null);
								return;
							}
						}
						else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP)
						{
							this.radMenuItemModeImplantationSupp_Click(null, null);
							return;
						}
					}
				}
			}
		}

		// Pour utiliser la souris
		private void radTreeView_NodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
		{
			// Like the key and double-click handlers, any mouse-up first clears the current
			// transformation mode.
			VizEditForm.PontVizEdit.ChangerModeTransformation(IntPtr.Zero, VizEditPont.enumTransformationEquipement.AUCUN);

			// Only a right button release on a node shows a menu, chosen by the node's type. The
			// menu handlers then act on radTreeView.SelectedNode.
			if (e.Node != null && e.OriginalEventArgs.Button == MouseButtons.Right)
			{
				DataTree dataTreeView = e.Node.Tag as DataTree;
				if (dataTreeView != null)
				{
					if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES)
					{
						radContextMenuDonnees.Show(Cursor.Position);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES)
					{
						radContextMenuGroupeDonnees.Show(Cursor.Position);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_DONNEES)
					{
						radContextMenuRootDonnees.Show(Cursor.Position);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_CARTOUCHE)
					{
						radContextMenuRootCartouche.Show(Cursor.Position);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CARTOUCHE)
					{
						radContextMenuCartouche.Show(Cursor.Position);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_EXCEL)
					{
						radContextMenuRootExcel.Show(Cursor.Position);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL)
					{
						radContextMenuExcel.Show(Cursor.Position);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_EQUIPEMENT)
					{
						radContextMenuRootEquipements.Show(Cursor.Position);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT)
					{
						radContextMenuCategorieEquip.Show(Cursor.Position);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
					{
						radContextMenuEquipement.Show(Cursor.Position);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP)
					{
						radContextMenuModeImplantationEquip.Show(Cursor.Position);
					}
				}
			}
		}

		// Pour utiliser le double click de la souris
		private void radTreeView_NodeMouseDoubleClick(object sender, RadTreeViewEventArgs e)
		{
			// Clears the transformation mode before acting on the double-clicked node.
			VizEditForm.PontVizEdit.ChangerModeTransformation(IntPtr.Zero, VizEditPont.enumTransformationEquipement.AUCUN);

			if (e.Node != null)
			{
				DataTree dataTreeView = e.Node.Tag as DataTree;
				if (dataTreeView != null)
				{
					// Double-click runs the main action of each type: modify data, open a
					// cartouche, Excel model or symbol, or modify a mode. Roots, groups and
					// categories do nothing here.
					if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES)
					{
						this.radMenuItemDataChange_Click(null, null);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CARTOUCHE)
					{
						this.radMenuItemCartoucheOuvrir_Click(null, null);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL)
					{
						this.radMenuItemExcelOuvrir_Click(null, null);
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
					{
						this.radMenuItemSymboleOuvrir_Click(null, null);
						// A symbol is also expanded or collapsed each time it is double-clicked.
						e.Node.Expanded = !e.Node.Expanded;
					}
					else if (dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP)
					{
						this.radMenuItemModeImplantationModif_Click(null, null);
					}
				}
			}
		}


		// Renvoie les données de talteNex ou du projet, soit l'ensemble de data liste1[;liste2]
		public string[] GetDonnees(bool bTaltenex)
		{
			string strMain = bTaltenex ? ResourceLoader.LoadString("IDS_INFO_GENERALES") : ResourceLoader.LoadString("IDS_INFO_PROJET");

			foreach(RadTreeNode node in radTreeView.Nodes)
			{
				DataTree dataTree0 = node.Tag as DataTree;
				if (dataTree0 != null && dataTree0.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_DONNEES
						&& node.Text == strMain)
				{
					string[] rc = new string[node.Nodes.Count];

					int i=0;
					foreach(RadTreeNode child1 in node.Nodes)
					{
						// On fait une suite de donnees séparées par des ';'.
						string temp = child1.Text;

						foreach (RadTreeNode child2 in child1.Nodes)
						{
							temp = temp + ";" + child2.Text;
						}

						rc[i] = temp;
						i++;
					}

					return rc;
				}
			}
			return null;
		}

		#endregion

		#region RadMenu data events

		private void radContextMenuDonnees_DropDownOpening(object sender, CancelEventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				// Up and down are offered only when a sibling exists in that direction.
				radMenuItemDataVersHaut.Enabled = radTreeView.SelectedNode.PrevNode != null;
				radMenuItemDataVersBas.Enabled = radTreeView.SelectedNode.NextNode != null;
			}
		}

		private void radContextMenuGroupeDonnees_DropDownOpening(object sender, CancelEventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				radMenuItemDataGroupVersHaut.Enabled = radTreeView.SelectedNode.PrevNode != null;
				radMenuItemDataGroupVersBas.Enabled = radTreeView.SelectedNode.NextNode != null;
			}
		}

		/// <summary>
		/// Climbs at most two levels, which covers a root, a group or a data item (data is at most
		/// three levels deep). Returns true when that top node is the project-information root;
		/// false means general information or a null node.
		/// </summary>
		private bool IsDonneesProjet(RadTreeNode node)
		{
			if (node != null)
			{
				RadTreeNode parentRoot;
				if (node.Parent == null)
					parentRoot = node;
				else if (node.Parent.Parent == null)
					parentRoot = node.Parent;
				else
					parentRoot = node.Parent.Parent;

				return parentRoot != null && parentRoot.Text == ResourceLoader.LoadString("IDS_INFO_PROJET");
			}
			return false;
		}

		private void radMenuItemDataRootPrevisualiser_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_DONNEES)
				{
					// The boolean tells the bridge which of the two data files to preview.
					VizEditForm.PontVizEdit.PrevisulaliserLesDonnees(IsDonneesProjet(radTreeView.SelectedNode));
				}
			}
		}

		private void radMenuItemDataGroupNew_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_DONNEES)
				{
					// Existing top-level names are passed so the bridge can see which names are
					// already used.
					string[] sNames = new String[radTreeView.SelectedNode.Nodes.Count];

					int i = 0;
					foreach (RadTreeNode donnees in radTreeView.SelectedNode.Nodes)
					{
						sNames[i] = donnees.Text;
						i++;
					}

					string strGroupView = null;
					string strFirstDonnee = null;

					// The bridge returns the new group's name and its first data item through the
					// ref arguments. The tree is updated only when the call succeeds and both
					// values are non-empty, keeping the rule that a group always shows at least
					// one child.
					if (VizEditForm.PontVizEdit.NouvelleGroupeDonnees(IsDonneesProjet(radTreeView.SelectedNode), sNames, ref strGroupView, ref strFirstDonnee))
					{
						if (!string.IsNullOrEmpty(strGroupView) && !string.IsNullOrEmpty(strFirstDonnee))
						{
							RadTreeNode nodeGroup=AddNode(
								radTreeView.SelectedNode.Nodes,
								strGroupView,
								VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES,
								VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.GroupeDonnees.bmp"));

							AddNode(nodeGroup.Nodes, strFirstDonnee, VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES, VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Donnees.bmp"));

							nodeGroup.Expand();
						}
					}
				}
			}
		}

		private void radMenuItemDataGroupRename_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES)
				{
					// Clearing the flag makes radTreeView_ValueChanging and radTreeView_Edited
					// treat the edit as a plain rename.
					m_bOnCreationMode = false;

					radTreeView.SelectedNode.BeginEdit();
				}
			}
		}

		private void radMenuItemDataNewFromGroup_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES)
				{
					// Names already in the group are passed to the bridge.
					string[] arrayNames = new String[radTreeView.SelectedNode.Nodes.Count];

					int i = 0;
					foreach (RadTreeNode donnees in radTreeView.SelectedNode.Nodes)
					{
						arrayNames[i] = donnees.Text;
						i++;
					}

					RadTreeNode nextBrother = radTreeView.SelectedNode.NextNode;
					RadTreeNode sonOfNextBrother = null;
					if (nextBrother != null && nextBrother.Nodes.Count > 0)
					{
						sonOfNextBrother = nextBrother.Nodes[0];
					}

					// Passes the following sibling's text and that sibling's first child's text,
					// or empty strings when there is no sibling or no child. A null or empty
					// result adds nothing.
					string strFirstDonnee = VizEditForm.PontVizEdit.NouvelleDonneesDepuisGroupe(
												IsDonneesProjet(radTreeView.SelectedNode),
												radTreeView.SelectedNode.Text, arrayNames,
												nextBrother != null ? nextBrother.Text : "",
												sonOfNextBrother != null ? sonOfNextBrother.Text : "");
					if(!string.IsNullOrEmpty(strFirstDonnee))
					{
						AddNode(
								radTreeView.SelectedNode.Nodes,
								strFirstDonnee,
								VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES,
								VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Donnees.bmp"));
					}
				}
			}
		}

		private void radMenuItemDataNewFromRoot_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_DONNEES)
				{
					string[] arrayNames = new String[radTreeView.SelectedNode.Nodes.Count];

					int i = 0;
					foreach (RadTreeNode donnees in radTreeView.SelectedNode.Nodes)
					{
						arrayNames[i] = donnees.Text;
						i++;
					}

					// A null or empty result means nothing was added, and the tree stays as it is.
					string strFirstDonnee = VizEditForm.PontVizEdit.NouvelleDonneesDepuisRoot(IsDonneesProjet(radTreeView.SelectedNode), arrayNames);
					if (!string.IsNullOrEmpty(strFirstDonnee))
					{
						AddNode(
							radTreeView.SelectedNode.Nodes,
							strFirstDonnee,
							VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES,
							VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Donnees.bmp"));
					}
				}
			}
		}

		private void radMenuItemDataGroupVersHaut_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES)
				{
					// An empty data name with false shifts the whole group up in the file. The
					// tree moves only after the file change succeeded, so file and tree order stay
					// in step.
					if (VizEditForm.PontVizEdit.DecalerDonnees(IsDonneesProjet(radTreeView.SelectedNode), radTreeView.SelectedNode.Text, "", false))
						MoveUp(radTreeView.SelectedNode);
					else
						VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_XML_FILE"));
				}
			}
		}

		private void radMenuItemDataGroupVersBas_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_GROUPE_DONNEES)
				{
					// true is the downward direction of the same call.
					if (VizEditForm.PontVizEdit.DecalerDonnees(IsDonneesProjet(radTreeView.SelectedNode), radTreeView.SelectedNode.Text, "", true))
						MoveDown(radTreeView.SelectedNode);
					else
						VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_XML_FILE"));
				}
			}
		}

		private void radMenuItemDataChange_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode?.Parent != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES)
				{
					DataTree dataTreeViewOfParent = radTreeView.SelectedNode.Parent.Tag as DataTree;
					if (dataTreeViewOfParent != null)
					{
						// Data directly under a root is identified by an empty group name; data
						// inside a group passes the group's text.
						string strGroupView = dataTreeViewOfParent.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_DONNEES
													? "" : radTreeView.SelectedNode.Parent.Text;

						string resultat = VizEditForm.PontVizEdit.ModifierDonnees(IsDonneesProjet(radTreeView.SelectedNode),
																				radTreeView.SelectedNode.Text, strGroupView);
						// A non-empty result is the data's new text; null or empty leaves the node
						// unchanged.
						if (!string.IsNullOrEmpty(resultat))
						{
							radTreeView.SelectedNode.Text = resultat;
						}
					}
				}
			}
		}

		private void radMenuItemDataSupp_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode?.Parent != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES)
				{
					DataTree dataTreeViewOfParent = radTreeView.SelectedNode.Parent.Tag as DataTree;
					if (dataTreeViewOfParent != null)
					{
						// The No button is the default, so pressing Enter does not delete.
						DialogResult result = VizEditForm.ShowMessage(
								string.Format(ResourceLoader.LoadString("IDS_MSG_VOULOIR_SUPPRIMER_DONNEES"), radTreeView.SelectedNode.Text),
								MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
						if (result!=DialogResult.Yes)
							return;

						bool bIsTopLevel = dataTreeViewOfParent.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_DONNEES;
						string strGroupView = bIsTopLevel ? "" : radTreeView.SelectedNode.Parent.Text;

						if (VizEditForm.PontVizEdit.SupprimerDonnees(IsDonneesProjet(radTreeView.SelectedNode), radTreeView.SelectedNode.Text, strGroupView))
						{
							// A group left with no data is removed along with its last item,
							// matching the load rule that a group exists only when it has
							// children.
							if (!bIsTopLevel && radTreeView.SelectedNode.Parent.Nodes.Count == 1)
							{
								radTreeView.SelectedNode.Parent.Remove();
							}
							else
							{
								radTreeView.SelectedNode.Remove();
							}
						}
						else
							VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_XML_FILE"));
					}
				}
			}
		}

		private void radMenuItemDataVersHaut_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode?.Parent != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES)
				{
					DataTree dataTreeViewOfParent = radTreeView.SelectedNode.Parent.Tag as DataTree;
					if (dataTreeViewOfParent != null)
					{
						string strGroupView = dataTreeViewOfParent.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_DONNEES
													? "" : radTreeView.SelectedNode.Parent.Text;

						// Same group-name rule as modification. false moves the item up, and the
						// tree moves only after the file is updated.
						if (VizEditForm.PontVizEdit.DecalerDonnees(IsDonneesProjet(radTreeView.SelectedNode), radTreeView.SelectedNode.Text, strGroupView, false))
							MoveUp(radTreeView.SelectedNode);
						else
							VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_XML_FILE"));
					}
				}
			}
		}

		private void radMenuItemDataVersBas_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode?.Parent != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_DONNEES)
				{
					DataTree dataTreeViewOfParent = radTreeView.SelectedNode.Parent.Tag as DataTree;
					if (dataTreeViewOfParent != null)
					{
						string strGroupView = dataTreeViewOfParent.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_DONNEES
													? "" : radTreeView.SelectedNode.Parent.Text;

						// true moves the item down in the file, then the node follows.
						if (VizEditForm.PontVizEdit.DecalerDonnees(IsDonneesProjet(radTreeView.SelectedNode), radTreeView.SelectedNode.Text, strGroupView, true))
							MoveDown(radTreeView.SelectedNode);
						else
							VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_XML_FILE"));
					}
				}
			}
		}

		#endregion

		#region RadMenu cartouche events

		private void radContextMenuCartouche_DropDownOpening(object sender, CancelEventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				// Rename and delete are greyed out while the cartouche is open in a view; Open
				// stays enabled.
				PanelView pv = VizEditForm.This.VueOuverte(true, radTreeView.SelectedNode.Text);
				radMenuItemCartoucheRename.Enabled = (pv == null);
				radMenuItemCartoucheSupprimer.Enabled = (pv == null);
			}
		}

		private void radMenuItemCartoucheNew_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_CARTOUCHE)
				{
					// Depth 0 picks a name unused among existing cartouches, e.g. the IDS_NOUVEAU
					// text or that text followed by a number.
					string strNewCartName = GetNewTextInChildNode(radTreeView.SelectedNode, "", 0);

					// The file is written before the node is added, so a failed write leaves the
					// tree unchanged.
					if (CreerNouveauFichierCartouche(strNewCartName))
					{
						try
						{
							RadTreeNode node = AddNode(
									radTreeView.SelectedNode.Nodes,
									strNewCartName,
									VizEditPont.enumTypeObjetTreeVizEdit.TREE_CARTOUCHE,
									VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Cartouche.bmp"));

							m_bOnCreationMode = false;
							radTreeView.SelectedNode = node;
							// The new node goes straight into edit mode so it can be renamed at
							// once; accepting the name unchanged keeps the generated one.
							node.BeginEdit();
						}
						catch (Exception exc)
						{
							VizEditForm.GererException(exc);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a new cartouche file with a single initial line in ISO-8859-1, only if it does
		/// not exist yet. Returns true for an existing file as well as a newly written one, and
		/// false after reporting an IO failure.
		/// </summary>
		private bool CreerNouveauFichierCartouche(string strNewName)
		{
			try
			{
				string strFile = ConfigDir + strNewName + CartoucheExtension;

				if (!File.Exists(strFile))
				{
					File.AppendAllText(strFile, "AXE(0)" + Environment.NewLine, Encoding.GetEncoding("ISO-8859-1"));
				}
				return true;
			}
			catch (Exception exc)
			{
				VizEditForm.GererException(exc);
			}

			return false;
		}

		private void radMenuItemCartoucheOuvrir_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CARTOUCHE)
				{
					// Recreates the file if it was removed from disk since the tree was loaded, so
					// the view always gets a path that exists.
					if (CreerNouveauFichierCartouche(radTreeView.SelectedNode.Text))
					{
						PanelView view = VizEditForm.This.VueOuverte(true, radTreeView.SelectedNode.Text);
						if (view == null)
						{
							// No view for this cartouche yet, so one is opened on its full path;
							// otherwise the open view is activated.
							view = VizEditForm.This.AddView(true, radTreeView.SelectedNode.Text, (ConfigDir + radTreeView.SelectedNode.Text + CartoucheExtension));
						}
						else
							VizEditForm.This.ActivateView(view);
					}
				}
			}
		}

		private void radMenuItemCartoucheRename_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CARTOUCHE)
				{
					m_bOnCreationMode = false;

					radTreeView.SelectedNode.BeginEdit();
				}
			}
		}

		private void radMenuItemCartoucheSupp_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CARTOUCHE)
				{
					PanelView pv = VizEditForm.This.VueOuverte(true, radTreeView.SelectedNode.Text);
					// Checked again here because the keyboard and menu paths can both reach this
					// handler.
					if (pv != null)
					{
						VizEditForm.ShowMessage(string.Format(ResourceLoader.LoadString("IDS_CARTOUCHE_OUVERT"), radTreeView.SelectedNode.Text));
						return;
					}

					DialogResult result = VizEditForm.ShowMessage(
						string.Format(ResourceLoader.LoadString("IDS_MSG_VOULOIR_SUPPRIMER_CART"), radTreeView.SelectedNode.Text),
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (result != DialogResult.Yes)
						return;

					try
					{
						// The file is deleted before the node. If the delete throws, the node
						// stays and the error is reported.
						File.Delete(ConfigDir + radTreeView.SelectedNode.Text + CartoucheExtension);
						radTreeView.SelectedNode.Remove();
					}
					catch (Exception exc)
					{
						VizEditForm.GererException(exc);
					}
				}
			}
		}

		#endregion

		#region RadMenu excel events

		private void radMenuItemExcelNew_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_EXCEL)
				{
					// The wait cursor is reset after the first try block whatever its outcome,
					// before the node is added.
					Cursor.Current = Cursors.WaitCursor;

					string strPath = "";
					string strNewModel = "";

					try
					{
						// Depth 0 with Excel stripping gives a base name unused by any existing
						// model, whatever its extension.
						strNewModel = GetNewTextInChildNode(radTreeView.SelectedNode, "", 0);

						// Pour l'export excel.
						// false = Export classic (projet->chaîne texte du cartouche)
						// true = Export avec Excel (projet -> cartouche dans excel)
						if (((Commun.Various.AppSettings.Profile.Profile)VizEditForm.M_iniParam).GetValue("General", "ExcelLocal", 1) == 0)
						{
							strPath = ConfigDir + strNewModel + ".xlsm";

							// FileMode.Create overwrites a file that already has this name on
							// disk.
							using (Stream fileStream = new FileStream(strPath, FileMode.Create))
							{
								Workbook workbook = new Workbook();
								// A new Workbook has no sheets, so one is added before export.
								workbook.Worksheets.Add();

								XlsmFormatProvider formatProvider = new XlsmFormatProvider();
								formatProvider.Export(workbook, fileStream);
							}
						}
						else
						{
							// The bridge gets the path without an extension and returns the full
							// path it created; an empty result means no node is added.
							strPath = VizEditForm.PontVizEdit.NouveauModele_AvecExcelLocal(ConfigDir + strNewModel);
						}
					}
					catch (Exception exc)
					{
						VizEditForm.GererException(exc);
					}

					Cursor.Current = Cursors.Default;

					try
					{
						if (!string.IsNullOrEmpty(strPath))
						{
							// The node text gets the extension of the created file, e.g. ".xlsm"
							// in the first branch.
							RadTreeNode node = AddNode(
									radTreeView.SelectedNode.Nodes,
									strNewModel + Path.GetExtension(strPath),
									VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL,
									VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Excel.bmp"));

							m_bOnCreationMode = false;
							radTreeView.SelectedNode = node;

							node.BeginEdit();
						}
					}
					catch (Exception exc)
					{
						VizEditForm.GererException(exc);
					}
				}
			}
		}

		private void radMenuItemExcelOuvrir_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL)
				{
					// Excel node text already includes the extension, so the path needs nothing
					// appended.
					string strExcelFile = ConfigDir + radTreeView.SelectedNode.Text;

					if (File.Exists(strExcelFile))
					{
						Cursor.Current = Cursors.WaitCursor;

						// Pour l'export excel.
						// false = Export classic (projet->chaîne texte du cartouche)
						// true = Export avec Excel (projet -> cartouche dans excel)
						try
						{
							// With ExcelLocal at 0 the file is opened by the shell's association
							// for its extension. Otherwise the bridge receives both data lists
							// built by GetDonnees; either list can be null if its root is missing.
							if (((Commun.Various.AppSettings.Profile.Profile)VizEditForm.M_iniParam).GetValue("General", "ExcelLocal", 1) == 0)
							{
								Process.Start(strExcelFile);
							}
							else
							{
								string[] DataTalteNex = GetDonnees(true);
								string[] DataProjet = GetDonnees(false);

								VizEditForm.PontVizEdit.OuvrirModele_AvecExcelLocal(strExcelFile, DataTalteNex, DataProjet);
							}
						}
						catch (Exception exc)
						{
							VizEditForm.GererException(exc);
						}

						Cursor.Current = Cursors.Default;
						
						// The return skips the file-not-found message below.
						return;
					}

					VizEditForm.ShowMessage(ResourceLoader.LoadString("IDS_FICHIER_INTROUVABLE"));
				}
			}
		}

		private void radMenuItemExcelRename_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL)
				{
					m_bOnCreationMode = false;

					radTreeView.SelectedNode.BeginEdit();
				}
			}
		}

		private void radMenuItemExcelSupp_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODELE_EXCEL)
				{
					DialogResult result = VizEditForm.ShowMessage(
							string.Format(ResourceLoader.LoadString("IDS_MSG_VOULOIR_SUPPRIMER_EXCEL"), radTreeView.SelectedNode.Text),
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (result != DialogResult.Yes)
						return;

					try
					{
						// Deletes the file named by the full node text, then the node. A failure
						// keeps both and reports it.
						File.Delete(ConfigDir + radTreeView.SelectedNode.Text);
						radTreeView.SelectedNode.Remove();
					}
					catch (Exception exc)
					{
						VizEditForm.GererException(exc);
					}
				}
			}
		}

		#endregion

		#region RadMenu equipement

		private void radContextMenuEquipement_DropDownOpening(object sender, CancelEventArgs e)
		{
			// Changer de categorie est possible si j'ai au moins 2 catégories.
			radMenuItemSymboleChangerCateg.Enabled = radTreeView.Nodes.Count > 0 && radTreeView.Nodes[0].Nodes.Count > 1;
		}

		private void radMenuItemCategorieEquipNew_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_ROOT_EQUIPEMENT)
				{
					// A name not already used by another category, compared case-insensitively.
					string strNewCatName = GetNewTextInChildNode(radTreeView.SelectedNode, "", 0);

					try
					{
						// A new category is only added to the tree here; nothing is written to a
						// file by this handler. It shows the empty icon until a symbol is added.
						RadTreeNode node = AddNode(
								radTreeView.SelectedNode.Nodes,
								strNewCatName,
								VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT,
								VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.EquipVide.bmp"));

						m_bOnCreationMode = false;
						radTreeView.SelectedNode = node;

						node.BeginEdit();
					}
					catch (Exception exc)
					{
						VizEditForm.GererException(exc);
					}
				}
			}
		}

		private void radMenuItemDessinEquipNew_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT)
				{
					try
					{
						// Depth 1 from the equipment root gives a symbol name unused in every
						// category, matching the uniqueness rule enforced on rename.
						string strNewSymbol = GetNewTextInChildNode(radTreeView.SelectedNode.Parent, "", 1);

						// On crée ce symbole dans le fichier SYMBOLE.TXT et Equipements.xml (avec juste un mode d'implantation par défaut).
						if (VizEditForm.PontVizEdit.NouveauEquipement(radTreeView.SelectedNode.Text, strNewSymbol))
						{
							//Mise a jour de l'image de la categorie
							radTreeView.SelectedNode.Image = VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Equip.bmp");

							// Ajout du symbole.
							RadTreeNode node = AddNode(
									radTreeView.SelectedNode.Nodes,
									strNewSymbol,
									VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT,
									VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.EquipVide.bmp"));

							// Set just before BeginEdit, so when the user confirms the name,
							// radTreeView_ValueChanging or radTreeView_Edited creates the first
							// implantation mode under the final name.
							m_bOnCreationMode = true;
							radTreeView.SelectedNode = node;

							node.BeginEdit();
						}
					}
					catch (Exception exc)
					{
						VizEditForm.GererException(exc);
					}
				}
			}
		}

		private void radMenuItemCategorieEquipRename_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT)
				{
					m_bOnCreationMode = false;
					radTreeView.SelectedNode.BeginEdit();
				}
			}
		}

		private void radMenuItemCategorieEquipSupp_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_CATEGORIE_EQUIPEMENT)
				{
					// Only empty categories can be removed; the check counts symbol nodes in the
					// tree.
					if (radTreeView.SelectedNode.Nodes.Count > 0)
					{
						VizEditForm.ShowMessage(string.Format(ResourceLoader.LoadString("IDS_CATEGORIE_NON_VIDE")));
						return;
					}

					try
					{
						// The removal only touches the tree; no bridge or file call is made here.
						radTreeView.SelectedNode.Remove();
					}
					catch (Exception exc)
					{
						VizEditForm.GererException(exc);
					}
				}
			}
		}

		/// <summary>
		/// Makes sure SYMBOLES.TXT exists, creating it empty if needed, and returns its path.
		/// Returns an empty string after reporting a failure, which callers treat as "do not open".
		/// </summary>
		private string CreerNouveauFichierSymbole()
		{
			try
			{
				string pathSymboles = VizEditForm.GetAllUsersPath(true) + "\\" + "Config\\SYMBOLES.TXT";

				if (!File.Exists(pathSymboles))
				{
					// File.Create returns an open stream; disposing it closes the handle so the
					// file can be used right away.
					File.Create(pathSymboles).Dispose();
				}
				return pathSymboles;
			}
			catch (Exception exc)
			{
				VizEditForm.GererException(exc);
			}

			return "";
		}

		private void radMenuItemSymboleOuvrir_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
				{
					string pathSymboles = CreerNouveauFichierSymbole();
					if (!string.IsNullOrEmpty(pathSymboles))
					{
						PanelView view = VizEditForm.This.VueOuverte(false, radTreeView.SelectedNode.Text);
						if (view == null)
						{
							// The view argument is the symbol file path, a space, then the
							// "category/symbol" key, e.g. "...\Config\SYMBOLES.TXT Vannes/V1".
							view = VizEditForm.This.AddView(false, radTreeView.SelectedNode.Text,
									pathSymboles + " " + radTreeView.SelectedNode.Parent.Text + "/" + radTreeView.SelectedNode.Text);
						}
						else
							VizEditForm.This.ActivateView(view);
					}
				}
			}
		}

		private void radMenuItemSymboleChangerCateg_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
				{
					// Moving an open symbol is refused so its view does not keep the old category
					// key.
					PanelView pv = VizEditForm.This.VueOuverte(false, radTreeView.SelectedNode.Text);
					if (pv != null)
					{
						VizEditForm.ShowMessage(string.Format(ResourceLoader.LoadString("IDS_EQUIPEMENT_OUVERT"), radTreeView.SelectedNode.Text));
						return;
					}

					RadTreeNode parentNode = radTreeView.SelectedNode.Parent;

					// Offers every category except the current one. With a single category the
					// list is empty and nothing happens.
					List<string> liste = new List<string>();
					if (radTreeView.Nodes.Count > 0)
					{
						foreach (RadTreeNode categ in radTreeView.Nodes[0].Nodes)
						{
							if (categ != parentNode)
								liste.Add(categ.Text);
						}
					}

					if (liste.Count > 0)
					{
						ChoixCategorieEquip dlg = new ChoixCategorieEquip(liste);

						if (dlg.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dlg.NewCategorie))
						{
							RadTreeNode newParent = null;
							foreach (RadTreeNode categ in radTreeView.Nodes[0].Nodes)
							{
								// The chosen category is matched with exact, case-sensitive text
								// equality.
								if (categ.Text == dlg.NewCategorie)
								{
									newParent = categ;
									break;
								}
							}
							if (newParent != null)
							{
								// A copy goes under the new category and the original is removed
								// only after the bridge accepts the move, so a refused move leaves
								// the tree as it was.
								RadTreeNode nouveauSymbole = radTreeView.SelectedNode.Clone() as RadTreeNode;
								if (nouveauSymbole != null && VizEditForm.PontVizEdit.ChangeNomCategorie(parentNode.Text, newParent.Text, radTreeView.SelectedNode.Text))
								{
									newParent.Nodes.Add(nouveauSymbole);

									// Mise a jour de l'image
									newParent.Image = VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Equip.bmp");
									radTreeView.SelectedNode.Remove();
									// The old category shows the empty icon once its last symbol
									// has left.
									parentNode.Image = parentNode.Nodes.Count > 0 ?
											VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Equip.bmp") :
											VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.EquipVide.bmp");
								}
							}
						}
					}
				}
			}
		}

		private void radMenuItemSymboleAjouterMode_Click(object sender, EventArgs e)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
				{
					try
					{
						// Depth 2 from the equipment root gives a mode name unused anywhere in the
						// equipment tree. A symbol without a category throws here and the
						// exception is reported.
						String strMode = GetNewTextInChildNode(radTreeView.SelectedNode.Parent.Parent, "", 2);

						// Arguments are category, symbol and new mode name; the node is added only
						// on success.
						if (VizEditForm.PontVizEdit.NouveauModeImplantation(radTreeView.SelectedNode.Parent.Text, radTreeView.SelectedNode.Text, strMode))
						{
							radTreeView.SelectedNode.Image = VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Equip.bmp");
							RadTreeNode node = AddNode(
									radTreeView.SelectedNode.Nodes,
									strMode,
									VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP,
									VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.EquipImplant.bmp"));

							m_bOnCreationMode = false;
							radTreeView.SelectedNode = node;

							// The new mode is opened for renaming right away, with the flag
							// cleared so no extra mode is created.
							node.BeginEdit();
						}
					}
					catch (Exception exc)
					{
						VizEditForm.GererException(exc);
					}
				}
			}
		}

		private void radMenuItemSymboleRename_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
				{
					m_bOnCreationMode = false;

					radTreeView.SelectedNode.BeginEdit();
				}
			}
		}

		private void radMenuItemSymboleSupp_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_EQUIPEMENT)
				{
					PanelView pv = VizEditForm.This.VueOuverte(false, radTreeView.SelectedNode.Text);
					if (pv != null)
					{
						VizEditForm.ShowMessage(string.Format(ResourceLoader.LoadString("IDS_EQUIPEMENT_OUVERT"), radTreeView.SelectedNode.Text));
						return;
					}

					DialogResult result = VizEditForm.ShowMessage(
							string.Format(ResourceLoader.LoadString("IDS_MSG_VOULOIR_SUPPRIMER_SYMB"), radTreeView.SelectedNode.Text),
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (result != DialogResult.Yes)
						return;

					try
					{
						RadTreeNode nodeCategorie = radTreeView.SelectedNode.Parent;
						if (nodeCategorie != null)
						{
							// Each mode is deleted through the bridge first; the individual
							// results are not checked.
							foreach(RadTreeNode node in radTreeView.SelectedNode.Nodes)
								VizEditForm.PontVizEdit.SupprimerModeImplantation(nodeCategorie.Text, radTreeView.SelectedNode.Text, node.Text);

							// Mode nodes are cleared even if the symbol deletion below then fails,
							// in which case the symbol remains with no modes shown.
							radTreeView.SelectedNode.Nodes.Clear();

							// Arguments are category and symbol; the node is removed and the
							// category icon refreshed only on success.
							if (VizEditForm.PontVizEdit.SupprimerSymbole(nodeCategorie.Text, radTreeView.SelectedNode.Text))
							{
								radTreeView.SelectedNode.Remove();

								//Mise a jour de l'image de la catégorie
								nodeCategorie.Image = nodeCategorie.Nodes.Count > 0 ?
										VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Equip.bmp") :
										VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.EquipVide.bmp");
							}
						}
					}
					catch (Exception exc)
					{
						VizEditForm.GererException(exc);
					}
				}
			}
		}

		private void radMenuItemModeImplantationModif_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP)
				{
					try
					{
						RadTreeNode nodeSymbole = radTreeView.SelectedNode.Parent;
						if (nodeSymbole != null)
						{
							RadTreeNode nodeCategorie = nodeSymbole.Parent;
							if (nodeCategorie != null)
							{
								// Arguments are category, symbol and mode, taken from the two
								// ancestors of the selected node.
								VizEditForm.PontVizEdit.ModifierModeImplantation(nodeCategorie.Text, nodeSymbole.Text, radTreeView.SelectedNode.Text);
							}
						}
					}
					catch (Exception exc)
					{
						VizEditForm.GererException(exc);
					}
				}
			}
		}

		private void radMenuItemModeImplantationRename_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP)
				{
					m_bOnCreationMode = false;
					radTreeView.SelectedNode.BeginEdit();
				}
			}
		}

		private void radMenuItemModeImplantationSupp_Click(object bidon1, EventArgs bidon2)
		{
			if (radTreeView.SelectedNode != null)
			{
				DataTree dataTreeView = radTreeView.SelectedNode.Tag as DataTree;
				if (dataTreeView != null && dataTreeView.Type == VizEditPont.enumTypeObjetTreeVizEdit.TREE_MODE_IMPLANTATION_EQUIP)
				{
					DialogResult result = VizEditForm.ShowMessage(
							string.Format(ResourceLoader.LoadString("IDS_MSG_VOULOIR_SUPPRIMER_EQUIP"), radTreeView.SelectedNode.Text),
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (result != DialogResult.Yes)
						return;

					try
					{
						RadTreeNode nodeSymbole = radTreeView.SelectedNode.Parent;
						if (nodeSymbole != null)
						{
							RadTreeNode nodeCategorie = nodeSymbole.Parent;
							if (nodeCategorie != null)
							{
								// The node is removed only if the bridge reports that the mode was
								// deleted.
								if (VizEditForm.PontVizEdit.SupprimerModeImplantation(nodeCategorie.Text, nodeSymbole.Text, radTreeView.SelectedNode.Text))
								{
									radTreeView.SelectedNode.Remove();

									//Mise a jour de l'image du symbole
									nodeSymbole.Image = nodeSymbole.Nodes.Count > 0 ?
											VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.Equip.bmp") :
											VizEditForm.LoadBitmap("VizEdit.Resource_Files.ForTree.EquipVide.bmp");
								}
							}
						}
					}
					catch (Exception exc)
					{
						VizEditForm.GererException(exc);
					}
				}
			}
		}

		#endregion
	}
}
