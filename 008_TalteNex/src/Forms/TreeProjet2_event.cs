/*
 * Menu and context-menu handlers for the project tree, all keyed on treeCtrlProjet's selected
 * node. Each node is classified by TypeTree and the EstUneZone, EstUneDecoupe, EstUneFacade and
 * EstProprietaire tests. Its Tag holds an IntPtr handle into the model reached through
 * PontTalteNex, or null for grouping nodes. Click handlers act on that handle by creating views
 * through THIS.clientView, exporting, editing or moving levels. The *_Update handlers apply
 * largely the same tests to set visibility and enabled state. m_bSuspendSelect is set to true just
 * before each view is created and reset to false right after.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using TalteNex.GenericForms;
using TalteNex.Forms.Export;
using VizaLien;
using static Commun.XD2Components.Graphic.UpdateItem;
using static System.Windows.Forms.DialogResult;
using static VizaLien.VizaPont;
using static TalteNex.FormPrincipale;
using ResourceLoader = Commun.ResourceLoader;

namespace TalteNex.Forms
{
	/// <summary>
	/// Description résumée de TreeProjet.
	/// </summary>
	public partial class TreeProjet : System.Windows.Forms.Form
	{
		/// <summary>
		/// What ExportVersTableur exports: an item (0), one zone (1) or a level zone by zone (2).
		/// </summary>
		private enum enumTypeExport : short
		{
			/// <summary>
			/// These numbers are cast to int and passed to ExportVersTableur, so the values
			/// themselves matter, not only the names.
			/// </summary>
			Pieces = 0,
			Topo = 1,
			Par_Zone = 2
		}

		//
		private void menuVisualiser2D_Update(object sender)
		{
			// The 2D command always stays visible; only its enabled state depends on the
			// selection.
			Visible(sender, true);
			if (treeCtrlProjet.SelectedNode?.Tag != null)
			{
				// Nodes with a null Tag are handled by the outer else and disabled, so each cast
				// of Tag below is on a non-null value.
				var type = TypeTree(treeCtrlProjet.SelectedNode);
				// EstUneDecoupe nodes are enabled without checking their type.
				if (EstUneDecoupe(treeCtrlProjet.SelectedNode))
					Enable(sender, true);
				else if ((type == FormPrincipale.TYPE_TREE.Items && !EstUneZone(treeCtrlProjet.SelectedNode)) || EstProprietaire(treeCtrlProjet.SelectedNode))
				{
					// For an Items node the Tag is the data item itself; for an owner node the
					// owner's data item is looked up from the Tag.
					var pData = IntPtr.Zero;
					if (type == FormPrincipale.TYPE_TREE.Items)
						pData = (IntPtr)treeCtrlProjet.SelectedNode.Tag;
					else
						pData = PontTalteNex.GetDataItemProprietaire((IntPtr)treeCtrlProjet.SelectedNode.Tag);
					// When there is no data item, the facade owner is tried instead, and the
					// command is enabled only if one exists.
					if (pData == IntPtr.Zero)
					{
						pData = PontTalteNex.GetFacadeProprietaire((IntPtr)treeCtrlProjet.SelectedNode.Tag);
						Enable(sender, pData != IntPtr.Zero);
					}
					else
					{
						var typeProprio = PontTalteNex.GetTypeDataItem(pData);
						// A data-item owner allows 2D only when it is a room or a level.
						Enable(sender, typeProprio == enumTypeObjet.PIECE || typeProprio == enumTypeObjet.NIVEAU);
					}
				}
				else if (type == FormPrincipale.TYPE_TREE.Facades || (type == FormPrincipale.TYPE_TREE.Canevas && EstUneFacade(treeCtrlProjet.SelectedNode)))
					Enable(sender, true);
				else
					Enable(sender, false);
			}
			else
				Enable(sender, false);
		}
		//
		private void visualiserAvecPiecesLieesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Acts only on a tagged Items node that is neither a zone nor an EstUneDecoupe node,
			// and then only when its data type is PIECE.
			var selectNode = treeCtrlProjet.SelectedNode;
			if (selectNode?.Tag != null && TypeTree(selectNode) == FormPrincipale.TYPE_TREE.Items && !EstUneZone(selectNode) && !EstUneDecoupe(selectNode))
			{
				var pData = (IntPtr)selectNode.Tag;
				if (PontTalteNex.GetTypeDataItem(pData) == enumTypeObjet.PIECE)
				{
					m_bSuspendSelect = true;
					var pNewView = THIS.clientView.CreerUneVueParData(pData, true, selectNode.ImageIndex);
					// A zero handle means no view was created, so the linked-room display and
					// zoom-all are skipped.
					if (pNewView != IntPtr.Zero)
					{
						PontTalteNex.VueAvecPiecesLiees(pNewView, true);
						PontTalteNex.ZoomTout(pNewView);
					}
					m_bSuspendSelect = false;
					// Focus returns to the client view whether or not a view was created.
					THIS.clientView.Focus();
				}
			}
		}
		//
		private void MenuVisualiser3DClick(object sender, EventArgs e)
		{
			var selectNode = treeCtrlProjet.SelectedNode;
			if (selectNode != null)
			{
				// The branch order matters: the untagged Items case comes first, so the later
				// branches that cast Tag do not see that null Tag.
				var type = TypeTree(selectNode);
				// An items node with no data, whose parent is a level, opens an exterior
				// 3D view of that parent level.
				if (type == FormPrincipale.TYPE_TREE.Items && selectNode.Tag == null)
				{
					// An untagged Items node whose parent is not a tagged NIVEAU item does
					// nothing.
					var parentNode = selectNode.Parent;
					if (parentNode?.Tag != null && PontTalteNex.GetTypeDataItem((IntPtr)parentNode.Tag) == enumTypeObjet.NIVEAU)
					{
						m_bSuspendSelect = true;
						THIS.clientView.CreerUneVuePourSansZone((IntPtr)parentNode.Tag, DonneImageSansZone());
						m_bSuspendSelect = false;
					}
				}
				else if (EstUneDecoupe(selectNode))
				{
					// An EstUneDecoupe node's Tag is mapped to its PIECE data, and a zero result
					// opens nothing.
					var pData = PontTalteNex.GetDataPieceDuneDecoupe((IntPtr)selectNode.Tag);
					if (pData != IntPtr.Zero)
					{
						m_bSuspendSelect = true;
						THIS.clientView.CreerUneVueParData(pData, false, (int)DonneImageItem(pData));
						m_bSuspendSelect = false;
					}
				}
				else if (EstUneZone(selectNode))
				{
					m_bSuspendSelect = true;
					THIS.clientView.CreerUneVueParZone((IntPtr)selectNode.Tag, selectNode.ImageIndex);
					m_bSuspendSelect = false;
				}
				else if (EstUneFacade(selectNode))
				{
					m_bSuspendSelect = true;
					THIS.clientView.CreerUneVueParFacade((IntPtr)selectNode.Tag, false, DonneImageFacade());
					m_bSuspendSelect = false;
				}
				else if (type == FormPrincipale.TYPE_TREE.Items || EstProprietaire(selectNode) || ((type == FormPrincipale.TYPE_TREE.Canevas) && (selectNode.Tag != null) && (!EstUneFacade(selectNode))))
				{
					// Items and non-facade Canevas nodes use their Tag as the data item. Owner
					// nodes resolve it through the owner, first as a data item, then as a facade.
					var pData = IntPtr.Zero;
					if (type == FormPrincipale.TYPE_TREE.Items || type == FormPrincipale.TYPE_TREE.Canevas)
						pData = (IntPtr)selectNode.Tag;
					else if (PontTalteNex.ProprietaireEstDataItem((IntPtr)selectNode.Tag))
					{
						pData = PontTalteNex.GetDataItemProprietaire((IntPtr)selectNode.Tag);
					}
					else if (PontTalteNex.ProprietaireEstFacade((IntPtr)selectNode.Tag))
					{
						// A facade owner opens a facade view here and leaves pData at zero, so the
						// data-item view below is not also created. An owner that is neither kind
						// opens nothing.
						var pFacade = PontTalteNex.GetFacadeProprietaire((IntPtr)selectNode.Tag);
						if (pFacade != IntPtr.Zero)
						{
							m_bSuspendSelect = true;
							THIS.clientView.CreerUneVueParFacade(pFacade, false, DonneImageFacade());
							m_bSuspendSelect = false;
						}
					}
					if (pData != IntPtr.Zero)
					{
						m_bSuspendSelect = true;
						THIS.clientView.CreerUneVueParData(pData, false, (int)DonneImageItem(pData));
						m_bSuspendSelect = false;
					}
				}
			}
		}

		private void menuVisualiser3D_Update(object sender)
		{
			// When 3D is not allowed, the command is both hidden and disabled.
			if (m_bAutoriserVue3D)
			{
				Visible(sender, true);
				bool bEnable = false;
				var sel = treeCtrlProjet.SelectedNode;
				if (sel != null)
				{
					var type = TypeTree(sel);
					// Any untagged Items node enables the command here; the check that the parent
					// is a NIVEAU item is made only in the click handler.
					if ((type == FormPrincipale.TYPE_TREE.Items && sel.Tag == null) || (EstUneZone(sel) || EstUneDecoupe(sel) || EstUneFacade(sel)))
						bEnable = true;
					else if (type == FormPrincipale.TYPE_TREE.Items || EstProprietaire(sel))
					{
						// For owner nodes, either a data item or a facade handle counts. Any
						// non-zero handle enables the command.
						var pData = IntPtr.Zero;
						if (type == FormPrincipale.TYPE_TREE.Items)
							pData = (IntPtr)sel.Tag;
						else if (PontTalteNex.ProprietaireEstDataItem((IntPtr)sel.Tag))
							pData = PontTalteNex.GetDataItemProprietaire((IntPtr)sel.Tag);
						else if (PontTalteNex.ProprietaireEstFacade((IntPtr)sel.Tag))
							pData = PontTalteNex.GetFacadeProprietaire((IntPtr)sel.Tag);
						if (pData != IntPtr.Zero)
							bEnable = true;
					}
				}
				Enable(sender, bEnable);
			}
			else
			{
				Visible(sender, false);
				Enable(sender, false);
			}
		}
		//
		private void menuDeplier_Click(object sender, EventArgs e)
		{
			var sel = treeCtrlProjet.SelectedNode;
			if (sel != null)
			{
				// Root and Items both expand the item branch. Types not listed do nothing, and
				// each branch node field is null-checked before expanding.
				switch (TypeTree(sel))
				{
					case FormPrincipale.TYPE_TREE.Root:
					case FormPrincipale.TYPE_TREE.Items:
						m_nodeItems?.ExpandAll();
						break;
					case FormPrincipale.TYPE_TREE.Fichiers:
						m_nodeFichiersLies?.ExpandAll();
						break;
					case FormPrincipale.TYPE_TREE.Descrip: 
						m_nodeDescrip?.ExpandAll();
						break;
					case FormPrincipale.TYPE_TREE.Canevas:
						m_nodeCanevas?.ExpandAll();
						break;
					case FormPrincipale.TYPE_TREE.Facades:
						m_nodeFacades?.ExpandAll();
						break;
				}
			}
		}
		//
		private void pièceParOrdrealphabétiqueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Stores 0 when the item is checked at click time and 1 otherwise. The Items branch is
			// then rebuilt so the new sort setting is applied.
			M_iniParam.SetValue("Affichage", "PieceOrdreAlpha", pièceParOrdrealphabétiqueToolStripMenuItem.Checked ? 0 : 1);
			MajTreeCtrl((int)FormPrincipale.TYPE_TREE.Items);
		}
		//
		private void affichageParzoneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Same pattern as the sort option: 0 when checked, 1 otherwise, then the Items branch
			// is rebuilt.
			M_iniParam.SetValue("Affichage", "ParZone", affichageParzoneToolStripMenuItem.Checked ? 0 : 1);
			MajTreeCtrl((int)FormPrincipale.TYPE_TREE.Items);
		}
		//
		private void menuAfficherDoc_Click(object bidon1, EventArgs bidon2)
		{
			var sel = treeCtrlProjet.SelectedNode;
			// Only tagged Fichiers nodes that are not owner nodes are opened.
			if (sel?.Tag != null && TypeTree(sel) == FormPrincipale.TYPE_TREE.Fichiers && !(EstProprietaire(sel)))
				PontTalteNex.OuvrirFichiersLies((IntPtr)sel.Tag);
		}
		//
		private void menuAfficherDoc_Update(object sender)
		{
			var sel = treeCtrlProjet.SelectedNode;
			Enable(sender, sel?.Tag != null && TypeTree(sel) == FormPrincipale.TYPE_TREE.Fichiers && !(EstProprietaire(sel)));
		}
		//
		private void menuEditerDoc_Click(object sender, EventArgs e)
		{
			var sel = treeCtrlProjet.SelectedNode;
			if ((sel?.Tag != null) && TypeTree(sel) == FormPrincipale.TYPE_TREE.Fichiers && !(EstProprietaire(sel)))
			{
				// The using block disposes the editor after the modal dialog closes.
				using (var edit = new ImageEditor(PontTalteNex.GetFichierFichiersLies((IntPtr)sel.Tag)))
				{
					// Only an OK result refreshes the images of every label and redraws all views;
					// cancelling leaves the display as it was.
					if (edit.ShowDialog() == OK)
					{
						PontTalteNex.UpdateImageAllEtiquettes();
						THIS.clientView.DessinerToutesVues();
					}
				}
			}
		}
		//
		private void menuEditerDoc_Update(object sender)
		{
			var sel = treeCtrlProjet.SelectedNode;
			if (sel?.Tag != null && TypeTree(sel) == FormPrincipale.TYPE_TREE.Fichiers && !(EstProprietaire(sel)))
			{
				// The command is enabled only when ImageEditor.IsSupported accepts the linked
				// file's name.
				var filename = PontTalteNex.GetFichierFichiersLies((IntPtr)sel.Tag);
				Enable(sender, ImageEditor.IsSupported(filename));
			}
			else
				Enable(sender, false);
		}
		//
		private void menuCreerEtqDescFichierLieSelect_Click(object sender, EventArgs e)
		{
			// Views are redrawn only when CreerLesEtiquettes reports true.
			if (CreerLesEtiquettes(null))
				THIS.clientView.DessinerToutesVues();
		}
		//
		private void menuCreerEtqDescFichierLieSelect_Update(object sender)
		{
			Visible(sender, true);
			Enable(sender, CreerEtiquettesPossible());
		}
		//
		private void menuExportTableur_Click(object sender, EventArgs e)
		{
			var selectNode = treeCtrlProjet.SelectedNode;
			// EstUneDecoupe nodes and nodes outside the Items branch export nothing.
			if (selectNode != null && TypeTree(selectNode) == FormPrincipale.TYPE_TREE.Items && !EstUneDecoupe(selectNode))
			{
				if (EstUneZone(selectNode))
				{
					// An untagged zone node under a level exports that level by zone. A
					// tagged zone exports that zone.
					if (selectNode.Tag == null)
					{
						// An untagged zone node whose parent is not a tagged NIVEAU item exports
						// nothing.
						var parentNode = selectNode.Parent;
						if (parentNode?.Tag != null && 
							PontTalteNex.GetTypeDataItem((IntPtr)parentNode.Tag) == enumTypeObjet.NIVEAU)
						{
							// Example: an untagged zone node under a level exports the parent
							// level with type 2. A tagged zone exports itself with type 1, and any
							// other tagged item uses type 0.
							THIS.ExportVersTableur((IntPtr)parentNode.Tag, (int)enumTypeExport.Par_Zone);
						}
					}
					else
						THIS.ExportVersTableur((IntPtr)selectNode.Tag, (int)enumTypeExport.Topo);
				}
				else if (selectNode.Tag != null)
					THIS.ExportVersTableur((IntPtr)selectNode.Tag, (int)enumTypeExport.Pieces);
			}
		}
		//
		private void menuExportZip_Click(object sender, EventArgs e)
		{
			// The archive dialog opens only for a project that is not in the old format and has no
			// unsaved changes; otherwise a message is shown.
			if (!PontTalteNex.AncienFormatProjet() &&
				!PontTalteNex.ProjetEstModifie())
			{
				var exportZip = new ExportZip();
				exportZip.ShowDialog();
				// The modal dialog is disposed explicitly once ShowDialog returns.
				exportZip.Dispose();
			}
			else
				ShowMessage(ResourceLoader.LoadString("IDS_SAVE_PROJET_AVANT"));
		}
		//
		private void exportMIAOToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var selectNode = treeCtrlProjet.SelectedNode;
			if (selectNode?.Tag != null && TypeTree(selectNode) == FormPrincipale.TYPE_TREE.Items &&
				!EstUneZone(selectNode) && !EstUneDecoupe(selectNode))
			{
				// The same selection filter as the other exports: a tagged Items node that is
				// neither a zone nor an EstUneDecoupe node.
				var type = PontTalteNex.GetTypeDataItem((IntPtr)selectNode.Tag);
				// Only project, site and building items can be exported. The IFC export also
				// accepts a level.
				if (type == enumTypeObjet.PROJET || type == enumTypeObjet.SITE || type == enumTypeObjet.BATIMENT)
				{
					THIS.ExporterVersMiao((IntPtr)selectNode.Tag);
				}
			}
		}
		//
		private void PerformanceénergétiqueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var selectNode = treeCtrlProjet.SelectedNode;
			if (selectNode?.Tag != null && TypeTree(selectNode) == FormPrincipale.TYPE_TREE.Items &&
				!EstUneZone(selectNode) && !EstUneDecoupe(selectNode))
			{
				var type = PontTalteNex.GetTypeDataItem((IntPtr)selectNode.Tag);
				// Same accepted types as the MIAO export; a level is not accepted here.
				if (type == enumTypeObjet.PROJET || type == enumTypeObjet.SITE || type == enumTypeObjet.BATIMENT)
				{
					THIS.ExporterVersBbsBridavio((IntPtr)selectNode.Tag);
				}
			}
		}
		//
		private void exportIFCToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var selectNode = treeCtrlProjet.SelectedNode;
			if (selectNode?.Tag != null && TypeTree(selectNode) == FormPrincipale.TYPE_TREE.Items &&
				!EstUneZone(selectNode) && !EstUneDecoupe(selectNode))
			{
				var type = PontTalteNex.GetTypeDataItem((IntPtr)selectNode.Tag);
				// Unlike the two exports above, a NIVEAU item is accepted too.
				if (type == enumTypeObjet.PROJET || type == enumTypeObjet.SITE || type == enumTypeObjet.BATIMENT ||
					type == enumTypeObjet.NIVEAU)
				{
					var exportIFC = new ExportIFC((IntPtr)selectNode.Tag);
					exportIFC.ShowDialog();
				}
			}
		}
		//
		private void menuCompleterLocal_Click(object sender, EventArgs e)
		{
			// pData stays zero unless the selection is a tagged PROJET, SITE or BATIMENT item.
			// CompleterLeProjet is called in both cases.
			var pData = IntPtr.Zero;
			var selectNode = treeCtrlProjet.SelectedNode;
			if (selectNode?.Tag != null && TypeTree(selectNode) == FormPrincipale.TYPE_TREE.Items &&
				!EstUneZone(selectNode) && !EstUneDecoupe(selectNode))
			{
				var type = PontTalteNex.GetTypeDataItem((IntPtr)selectNode.Tag);
				if (type == enumTypeObjet.PROJET || type == enumTypeObjet.SITE || type == enumTypeObjet.BATIMENT)
				{
					pData = (IntPtr)selectNode.Tag;
				}
			}
			THIS.CompleterLeProjet(pData);
		}
		//
		private void menuReorganiserNiv_Click(object sender, EventArgs e)
		{
			// Any tagged node is passed on; no type check is made here.
			if (treeCtrlProjet.SelectedNode?.Tag != null)
				ReorganisationNiveau(treeCtrlProjet.SelectedNode);
		}
		//
		public void menuDescendreNiv_Click(object sender, EventArgs e)
		{
			var selectNode = treeCtrlProjet.SelectedNode;
			if (selectNode?.Tag != null && TypeTree(selectNode) == FormPrincipale.TYPE_TREE.Items &&
				!EstUneZone(selectNode) && !EstUneDecoupe(selectNode) &&
				PontTalteNex.GetTypeDataItem((IntPtr)selectNode.Tag) == enumTypeObjet.NIVEAU)
			{
				// The neighbour to swap with depends on display order. With
				// GetAffichageNiveauCroissant true, moving down uses GetSiblingNode(..., false);
				// otherwise it uses true.
				Node sibling;
				if(PontTalteNex.GetAffichageNiveauCroissant())
					sibling = GetSiblingNode(selectNode, false);
				else
					sibling = GetSiblingNode(selectNode, true);
				// Because of the short-circuit, ChangerPosition is called only when a tagged
				// neighbour exists. The tree changes only if it returns true.
				if (sibling?.Tag != null && 
					PontTalteNex.ChangerPosition((IntPtr)selectNode.Tag, false))
				{
					// Both swapped levels have their item names and view names refreshed, not only
					// the selected one.
					ReporterChangementNomDataItem((IntPtr)selectNode.Tag);
					ReporterChangementNomDataItem((IntPtr)sibling.Tag);
					// MAJ national
					THIS.clientView.MAJNomVue((IntPtr)selectNode.Tag);
					THIS.clientView.MAJNomVue((IntPtr)sibling.Tag);
					// After the re-sort, the selected level is found again by its handle and
					// reselected, instead of keeping the old selectNode reference.
					TrierArbre(PontTalteNex.GetAffichageNiveauCroissant());
					Node objDestination = RechercheFirstNodeItemDansProjet((IntPtr)selectNode.Tag);
					if (objDestination != null)
						treeCtrlProjet.SelectedNode = objDestination;
				}
			}
		}
		//
		public void menuDescendreNiv_Update(object sender)
		{
			// Uses the same tests and sibling direction as menuDescendreNiv_Click.
			Visible(sender, true);
			var selectNode = treeCtrlProjet.SelectedNode;
			if (selectNode?.Tag != null && TypeTree(selectNode) == FormPrincipale.TYPE_TREE.Items &&
				!EstUneZone(selectNode) && !EstUneDecoupe(selectNode) && 
				PontTalteNex.GetTypeDataItem((IntPtr)selectNode.Tag) == enumTypeObjet.NIVEAU)
			{
				if (PontTalteNex.GetAffichageNiveauCroissant())
				{
					if (GetSiblingNode(selectNode, false) != null)
					{
						Enable(sender, true);
						// Returns right after enabling. Every case that falls through, including a
						// missing neighbour, ends in the disable below.
						return;
					}
				}
				else
				{
					if (GetSiblingNode(selectNode, true) != null)
					{
						Enable(sender, true);
						return;
					}
				}
			}
			Enable(sender, false);
		}
		//
		public void menuMonterNiv_Click(object sender, EventArgs e)
		{
			var selectNode = treeCtrlProjet.SelectedNode;
			if (selectNode?.Tag != null && TypeTree(selectNode) == FormPrincipale.TYPE_TREE.Items &&
				!EstUneZone(selectNode) && !EstUneDecoupe(selectNode) &&
				PontTalteNex.GetTypeDataItem((IntPtr)selectNode.Tag) == enumTypeObjet.NIVEAU)
			{
				// Mirror of moving down: ascending display uses GetSiblingNode(..., true),
				// descending uses false, and ChangerPosition gets true.
				Node sibling;
				if (PontTalteNex.GetAffichageNiveauCroissant())
				{
					sibling = GetSiblingNode(selectNode, true);
				}
				else
				{
					sibling = GetSiblingNode(selectNode, false); 
				}
				// As with moving down, nothing changes unless a tagged neighbour exists and
				// ChangerPosition returns true.
				if (sibling?.Tag != null && 
					PontTalteNex.ChangerPosition((IntPtr)selectNode.Tag, true))
				{
					ReporterChangementNomDataItem((IntPtr)selectNode.Tag);
					ReporterChangementNomDataItem((IntPtr)sibling.Tag);
					// MAJ national
					THIS.clientView.MAJNomVue((IntPtr)(selectNode.Tag));
					THIS.clientView.MAJNomVue((IntPtr)(sibling.Tag));
					TrierArbre(PontTalteNex.GetAffichageNiveauCroissant());
					var objDestination = RechercheFirstNodeItemDansProjet((IntPtr)selectNode.Tag);
					if (objDestination != null)
						treeCtrlProjet.SelectedNode = objDestination;
				}
			}
		}
		//
		public void menuMonterNiv_Update(object sender)
		{
			// Mirrors menuMonterNiv_Click's tests. It enables only when the neighbour in the
			// move-up direction exists.
			Visible(sender, true);
			var selectNode = treeCtrlProjet.SelectedNode;
			if (selectNode?.Tag != null && TypeTree(selectNode) == FormPrincipale.TYPE_TREE.Items &&
				!EstUneZone(selectNode) && !EstUneDecoupe(selectNode) && 
				PontTalteNex.GetTypeDataItem((IntPtr)selectNode.Tag) == enumTypeObjet.NIVEAU)
			{
				if (PontTalteNex.GetAffichageNiveauCroissant())
				{
					if (GetSiblingNode(selectNode, true) != null)
					{
						Enable(sender, true);
						return;
					}
				}
				else
				{
					if (GetSiblingNode(selectNode, false) != null)
					{
						Enable(sender, true);
						return;
					}
				}
			}
			Enable(sender, false);
		}
		//
		private void menuAltitudeNiv_Click(object sender, EventArgs e)
		{
			// Any tagged node is passed to AltitudeNiveau; no type check is made here.
			if (treeCtrlProjet.SelectedNode?.Tag != null)
				AltitudeNiveau(treeCtrlProjet.SelectedNode);
		}
		//
		private void menuIntegrerPiece_Click(object sender, EventArgs e)
		{
			// Forwards to the main form's handler with the same sender and arguments.
			THIS.menuIntegrerPiece_Click(sender, e);
		}
		//
		private void contextMenu_AddCanevas_Opening(object sender, CancelEventArgs e)
		{
			// Lists the NIVEAU items. The copy command is enabled as soon as one of them has a
			// contour; the loop stops at the first match.
			var lPieces = PontTalteNex.GetListeItems(enumTypeObjet.NIVEAU, IntPtr.Zero);
			if (lPieces != null && lPieces.Length > 0)
			{
				foreach (var iPtrPiece in lPieces)
				{
					if (PontTalteNex.ContourExiste(iPtrPiece))
					{
						copieContourExtérieurDunNiveauToolStripMenuItem.Enabled = true;
						return;
					}
				}
			}
			// Reached when the list is null or empty, or when no level has a contour.
			copieContourExtérieurDunNiveauToolStripMenuItem.Enabled = false;
		}

		//
		private void contextMenuRoot_Opening(object sender, CancelEventArgs e)
		{
			var selectNode = treeCtrlProjet.SelectedNode;
			// A tagged node or no selection hides both the separator and the label command.
			if (selectNode != null && selectNode.Tag == null)
			{
				var type = TypeTree(selectNode);
				if (type == FormPrincipale.TYPE_TREE.Fichiers || type == FormPrincipale.TYPE_TREE.Descrip)
				{
					toolStripSeparator7_filtre12.Visible = true;
					// The Update handler makes the label command visible and sets its enabled
					// state from CreerEtiquettesPossible.
					menuCreerEtqDescFichierLieSelect_Update(créerEtiquettesRootToolStripMenuItem);
				}
				else
				{
					toolStripSeparator7_filtre12.Visible = false;
					créerEtiquettesRootToolStripMenuItem.Visible = false;
				}
			}
			else
			{
				toolStripSeparator7_filtre12.Visible = false;
				créerEtiquettesRootToolStripMenuItem.Visible = false;
			}
		}
	}
}
