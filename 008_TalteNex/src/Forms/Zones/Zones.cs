/*
 * Shows a dialog for editing zones. The left tree holds one top-level node per zone, tagged with a
 * StructUneZone, and each zone has child nodes for its pieces and cut-outs, tagged with the raw
 * IntPtr of the item. The right tree shows the project, from which pieces or cut-outs are selected
 * and added to or removed from zones. The constructor loads zones and the project from
 * FormPrincipale.PontTalteNex. After that, every edit changes only the trees, and callers read the
 * result through GetZones and GetObjetsDeLaZone. Zone membership, menus and button states are all
 * recomputed from the tree contents, using zone names as keys.
 */
namespace TalteNex.Forms.Zones
{
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Drawing;
	using System.Windows.Forms;
	using Commun;
	using Crownwood.DotNetMagic.Common;
	using Crownwood.DotNetMagic.Controls;
	using Color = System.Drawing.Color;
	using VizaLien;

	/// <summary>
	/// Description résumée de Zones.
	/// </summary>
	public class Zones : Form
	{
		#region Structure

		/// <summary>
		/// Tag stored on each zone node. Because it is a struct, a handler must read Tag, change
		/// the copy and assign it back, or the change is lost.
		/// </summary>
		public struct StructUneZone
		{
			public Color LaColor;
			public VizaPont.enumStyleHachure EnumStyleHachure;
			public string StrNom;
			/// <summary>
			/// Bridge id of a zone loaded in MajTreeZones, or IntPtr.Zero for a zone created in
			/// this dialog.
			/// </summary>
			public IntPtr OldIdZone;
		}

		#endregion

		#region Attributs
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Project tree; BeforeSelect lets only pieces and cut-outs be selected in it.
		/// </summary>
		private TreeControl treeControlProjet;
		/// <summary>
		/// Zone tree set to multi-select; its top-level nodes are the zones, in the order GetZones
		/// returns them.
		/// </summary>
		private TreeControl treeControlZones;
		private System.Windows.Forms.Button btnAddZone;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private ContextMenuStrip contextMenuZone;
		private ToolStripMenuItem nouvelleZoneToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem renommerToolStripMenuItem;
		private ToolStripMenuItem supprimerToolStripMenuItem;
		private ContextMenuStrip contextMenuPieceOuDecoupeDansZone;
		private ToolStripMenuItem retirerDeCetteZoneToolStripMenuItem;
		private ContextMenuStrip contextMenuPieceOuDecoupeDansProjet;
		private ToolStripMenuItem ajouterÀLaZoneToolStripMenuItem;
		private ToolStripMenuItem retirerDeLaZoneToolStripMenuItem;
		
		/// <summary>
		/// Read-only list of the zones that contain the item selected in the zone tree.
		/// </summary>
		private ListBox listBoxZones;
		private Label label1;
		/// <summary>
		/// Read-only list of the zones common to every item selected in the project tree.
		/// </summary>
		private ListBox listBoxZonesProj;
		private Label label2;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem changerLaCouleurToolStripMenuItem;
		private ToolStripMenuItem déplacerVersLeHautToolStripMenuItem;
		private ToolStripMenuItem déplacerVersLeBasToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator3;
		/// <summary>
		/// Offers zone names from the dictionary, minus the names already used in the zone tree.
		/// </summary>
		private DicoComboBox dicoComboBoxZone;
		private ToolStrip toolStripZone;
		private ToolStripButton toolStripBtnRename;
		private ToolStripButton toolStripBtnCouleur;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton toolStripBtnSupprimer;
		private ToolStripButton toolStripBtnMonter;
		private ToolStripButton toolStripBtnDescendre;
		private ToolStripButton toolStripBtnRetirePieceDansZone;
		private ToolStrip toolStripProjet;
		private Label label3;
		private ToolStripDropDownButton toolStripSplitRetirerDeZone;
		private ToolStripDropDownButton toolStripSplitAddToZone;
		private HelpProvider helpProvider1;
		/// <summary>
		/// Its 11 entries are indexed so that the item index is cast directly to
		/// VizaPont.enumStyleHachure and back.
		/// </summary>
		private ToolStripComboBox toolStripComboBoxHachure;
		#endregion

		#region Constructeur

		/// <summary>
		/// Fills the zone tree before MajComboZone, because the combo removes names already present
		/// in that tree; calling them in the other order would leave existing names offered.
		/// </summary>
		public Zones()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			// The image list is set before the zones are added, because each zone image index
			// comes from TreeProjet.MakeBitmap called with treeControlZones.
			this.treeControlZones.ImageList = ResourceHelper.LoadBitmapStrip(this.GetType(), "TalteNex.Resource_Files.Bitmaps.TreeView.bmp", new System.Drawing.Size(16, 16));
			
			this.MajTreeZones();
			this.MajComboZone();
			this.treeControlProjet.ImageList = ResourceHelper.LoadBitmapStrip(this.GetType(), "TalteNex.Resource_Files.Bitmaps.TreeView.bmp", new System.Drawing.Size(16, 16));

			this.MajTreeProjet();

			// Every action stays disabled until a selection handler finds a valid node and enables
			// the matching buttons.
			this.toolStripSplitAddToZone.Enabled = false;
			this.toolStripSplitRetirerDeZone.Enabled = false;

			this.toolStripBtnSupprimer.Enabled = false;
			this.toolStripBtnRename.Enabled = false;
			this.toolStripBtnCouleur.Enabled = false;
			this.toolStripComboBoxHachure.Enabled = false;
			this.toolStripBtnDescendre.Enabled = false;
			this.toolStripBtnMonter.Enabled = false;
			this.toolStripBtnRetirePieceDansZone.Enabled = false;
		}
		#endregion

		#region Evenements

		/// <summary>
		/// Applies the ini text size (default 8) as the em-size of the three context menu fonts,
		/// keeping each font's name.
		/// </summary>
		private void Zones_Load(object sender, System.EventArgs e)
		{
			// Taille du texte 
			int width = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			this.contextMenuZone.Font = new Font(this.contextMenuZone.Font.Name, width);
			this.contextMenuPieceOuDecoupeDansZone.Font = new Font(this.contextMenuPieceOuDecoupeDansZone.Font.Name, width);
			this.contextMenuPieceOuDecoupeDansProjet.Font = new Font(this.contextMenuPieceOuDecoupeDansProjet.Font.Name, width);

			// Couleur des toolstrips
			this.toolStripZone.BackColor = System.Drawing.Color.FromArgb(255, 216, 228, 248);
			// Both toolstrips get the same light blue background.
			this.toolStripProjet.BackColor = System.Drawing.Color.FromArgb(255, 216, 228, 248);

			// Geometrie de tollstrip. Faire ça ici empêche de les voir dans le designer
			this.toolStripProjet.Location = new System.Drawing.Point(8, 48);
			// Both toolstrips sit at the same point, each inside its own group box.
			this.toolStripZone.Location = new System.Drawing.Point(8, 48);
		}

		#endregion

		#region Méthodes - TreeZones

		/// <summary>
		/// Clears and refills the combo with ZONE dictionary entries, then removes each entry whose
		/// text exactly matches a zone node's text. Call it again after any add, delete or rename
		/// so the combo only offers unused names.
		/// </summary>
		private void MajComboZone()
		{
			// Remplissage combo items couches
			this.dicoComboBoxZone.Items.Clear();
			this.dicoComboBoxZone.Remplir(VizaPont.enumTypeObjet.ZONE);

			// Enlever les items déjà dans l'arbre
			foreach(Node node in this.treeControlZones.Nodes)
			{
				// FindStringExact returns -1 when no entry matches, and that node is then skipped.
				int ind = this.dicoComboBoxZone.FindStringExact(node.Text);
				if(ind > -1)
					this.dicoComboBoxZone.Items.RemoveAt(ind);
			}
		}
			
		/// <summary>
		/// Builds one zone node per id returned by the bridge, then adds that zone's pieces
		/// followed by its cut-outs. A null array at either level simply adds nothing.
		/// </summary>
		private void MajTreeZones()
		{
			// Récupération des zones in id vient de msvizall.dll
			IntPtr[] zones = FormPrincipale.PontTalteNex.GetLesZones();

			// Création et remplissage des noeuds
			if(zones != null)
			{
				foreach(IntPtr idZone in zones)
				{
					Node nodeZone = new Node();
					
					// Label
					nodeZone.Text = FormPrincipale.PontTalteNex.GetTexteZone(idZone);

					// Tag
					StructUneZone ustructZone;
					// Loaded zones take their colour and hatching from the project, while new
					// zones get a generated colour in btnAddZone_Click.
					ustructZone.LaColor = TreeProjet.CouleurZone(idZone);
					ustructZone.EnumStyleHachure = FormPrincipale.PontTalteNex.GetHachureZone(idZone);
					ustructZone.StrNom = null;
					ustructZone.OldIdZone = idZone;
					nodeZone.Tag = ustructZone;

					// Image
					nodeZone.ImageIndex = TreeProjet.MakeBitmap(ustructZone.LaColor, ustructZone.EnumStyleHachure, this.treeControlZones, true);
					// Using the same index for the selected state keeps the icon unchanged when
					// the node is selected.
					nodeZone.SelectedImageIndex = nodeZone.ImageIndex;
					
					// Ajout du noeud
					this.treeControlZones.Nodes.Add(nodeZone);
			
					// Ajout des pieces
					IntPtr[] pieces = FormPrincipale.PontTalteNex.GetPiecesZone(idZone);
					if(pieces != null)
					{
						foreach(IntPtr idPiece in pieces)
						{
							// False adds the item as a piece, so its text and image come from the
							// item functions rather than the cut-out ones.
							AjouterPieceOuDecoupeDansNodeZone(nodeZone, idPiece, false);
						}
					}

					// Ajout des decoupes.
					IntPtr[] decoupes = FormPrincipale.PontTalteNex.GetDecoupesZone(idZone);
					if(decoupes != null)
					{
						foreach(IntPtr idDecoupe in decoupes)
						{
							AjouterPieceOuDecoupeDansNodeZone(nodeZone, idDecoupe, true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates a child node whose Tag is the item pointer itself; GetObjetsDeLaZone and the
		/// search helpers read it back as an IntPtr. A nonzero "Affichage/PieceOrdreAlpha" ini
		/// value inserts the node in alphabetical order; otherwise it is appended.
		/// </summary>
		private void AjouterPieceOuDecoupeDansNodeZone(Node nodeZone, IntPtr dataPieceOuDecoupe, bool bDecoupe)
		{
			// Création d'un noeud
			Node nodePieceOuDecoupe = new Node();

			// Label
			nodePieceOuDecoupe.Text = bDecoupe ? TreeProjet.DonneTexteDecoupe(dataPieceOuDecoupe, false) : TreeProjet.DonneTexteItem(dataPieceOuDecoupe, false);

			// Tag
			nodePieceOuDecoupe.Tag = dataPieceOuDecoupe;

			// Image
			nodePieceOuDecoupe.ImageIndex = (int)(bDecoupe ? TreeProjet.DonneImageDecoupe() : TreeProjet.DonneImageItem(dataPieceOuDecoupe));
			nodePieceOuDecoupe.SelectedImageIndex = nodePieceOuDecoupe.ImageIndex;

			// Ajout du noeud
			if(FormPrincipale.M_iniParam.GetValue("Affichage", "PieceOrdreAlpha", 0) != 0)
			{
				// Ordre alphabetique
				TreeProjet.AjouteNoeudOrdreAlphabetique(nodeZone, nodePieceOuDecoupe);
			}
			else
			{
				// Ordre des pieces dans le projet - Pas d'ordre spécial choisi.
				nodeZone.Nodes.Add(nodePieceOuDecoupe);
			}
		}

		/// <summary>
		/// Adds an item to a zone found by name. It does nothing for a zero pointer, an unknown
		/// zone or an item already present, so repeated menu clicks never create duplicates.
		/// </summary>
		private void AjouterPieceOuDecoupeDansZone(string strTexteZone, IntPtr dataPieceOuDecoupe, bool bDecoupe)
		{
			// Controle parametre
			if(dataPieceOuDecoupe.Equals(IntPtr.Zero))
				return;

			// Recuperation du noeud.
			Node nodeZone = this.NomZoneExiste(strTexteZone);
			// The zone name comes from a menu item's text; if that zone is gone, the call is
			// ignored.
			if(nodeZone == null)
				return;

			// Verification pas deja present
			Node nodeExistant = TreeProjet.RechercheFirstNodeItem(nodeZone, dataPieceOuDecoupe);
			// RechercheFirstNodeItem searches under the zone node only, so the same item can still
			// belong to other zones.
			if(nodeExistant != null)
				return;

			// Ajout dans l'arbre
			this.AjouterPieceOuDecoupeDansNodeZone(nodeZone, dataPieceOuDecoupe, bDecoupe);
		}

		/// <summary>
		/// Removes the first node matching the item from the named zone, after selecting the zone
		/// node. It does nothing for a zero pointer, an unknown zone or an item that is not in the
		/// zone.
		/// </summary>
		private void RetirerPieceOuDecoupeDansZone(string strTexteZone, IntPtr dataPieceOuDecoupe)
		{
			// Controle parametre
			if(dataPieceOuDecoupe.Equals(IntPtr.Zero))
				return;

			// Recuperation du noeud.
			Node nodeZone = this.NomZoneExiste(strTexteZone);
			if(nodeZone == null)
				return;

			// Verification deja present
			Node nodePieceOuDecoupe = TreeProjet.RechercheFirstNodeItem(nodeZone, dataPieceOuDecoupe);
			if(nodePieceOuDecoupe == null)
				return;

			// Selectionner
			this.treeControlZones.SelectedNode = nodeZone;

			// Supprimer dans l'arbre
			nodePieceOuDecoupe.Remove();
		}

		/// <summary>
		/// Updates the zone toolbar for the node just selected. A zone enables its own actions; any
		/// other node is a piece or cut-out, which enables only "Retirer pièce" and fills the side
		/// list.
		/// </summary>
		private void treeControlZones_AfterSelect(TreeControl tc, NodeEventArgs e)
		{
			// Cleared first so that selecting a zone, or nothing, leaves the list empty.
			this.listBoxZones.Items.Clear();

			if(e.Node != null)
			{
				// Est-ce une zone?
				if(TreeProjet.EstUneZone(e.Node))
				{
					this.toolStripBtnSupprimer.Enabled = true;
					this.toolStripBtnRename.Enabled = true;
					this.toolStripBtnCouleur.Enabled = true;
					// Move buttons follow the zone's position: with three zones, index 0 disables
					// "up" and index 2 disables "down".
					this.toolStripBtnMonter.Enabled = (e.Node.Index > 0);
					this.toolStripBtnDescendre.Enabled = (e.Node.Index < this.treeControlZones.Nodes.Count - 1);
					this.toolStripBtnRetirePieceDansZone.Enabled = false;

					this.toolStripComboBoxHachure.Enabled = true;
					StructUneZone struZone = (StructUneZone)e.Node.Tag;
					// Setting SelectedIndex can raise SelectedIndexChanged, which writes the same
					// style back into the tag and redraws the icon.
					this.toolStripComboBoxHachure.SelectedIndex = (int)struZone.EnumStyleHachure;
				}
				else
				{
					this.toolStripBtnSupprimer.Enabled = false;
					this.toolStripBtnRename.Enabled = false;
					this.toolStripBtnCouleur.Enabled = false;
					this.toolStripComboBoxHachure.Enabled = false;
					// An index of -1 clears the combo; its change handler ignores it, because the
					// selected node is not a zone.
					this.toolStripComboBoxHachure.SelectedIndex = -1;
					this.toolStripBtnDescendre.Enabled = false;
					this.toolStripBtnMonter.Enabled = false;
					this.toolStripBtnRetirePieceDansZone.Enabled = true;

					// Les zones de la pièce
					StringCollection zones = this.GetZonesDunePieceOuDecoupe((IntPtr)e.Node.Tag);
					if(zones != null)
					{
						foreach(string strZone in zones)
						{
							this.listBoxZones.Items.Add(strZone);
						}
					}

					// Sélectionner dans le projet
					this.SelectionnerPieceOuDecoupeDansLeProjet((IntPtr)e.Node.Tag);
				}
			}
		}

		/// <summary>
		/// The menu is chosen from the current SelectedNode, not from the node under the cursor.
		/// </summary>
		private void treeControlZones_MouseUp(object sender, MouseEventArgs e)
		{
			Node node = this.treeControlZones.SelectedNode;
			if(e.Button == MouseButtons.Right && node != null)
			{
				// Est-ce une zone?
				if(TreeProjet.EstUneZone(node))
					this.contextMenuZone.Show(Cursor.Position);
				else
					this.contextMenuPieceOuDecoupeDansZone.Show(Cursor.Position);
			}
		}

		/// <summary>
		/// Creates a zone, either from the combo text or under a generated unique name. Also called
		/// from the "Nouvelle zone" context menu item.
		/// </summary>
		private void btnAddZone_Click(object sender, System.EventArgs e)
		{
			// Lister les couleurs existantes
			List<Color> couleurs = new List<Color>();
			// Existing colours are collected so that MakeDifferent can pick a colour unlike the
			// other zones.
			foreach(Node node in this.treeControlZones.Nodes)
			{
				StructUneZone ustructZoneExistante = (StructUneZone)node.Tag;
				couleurs.Add(ustructZoneExistante.LaColor);
			}

			// Ajouter la zone à l'arbre.
			Node nodeZone = new Node();
			// The node is in the tree before its name is chosen; the duplicate branch below must
			// remove it again.
			this.treeControlZones.Nodes.Add(nodeZone);

			// Label
			string strTexte;
			// True when the name came from the combo, which then skips label editing and refreshes
			// the combo instead.
			bool bAppelDepuisCombo = false;

			// Le comboBox a lancé la fonction? Ou est-ce que l'utilisateur a juste cliqué?
			if(!string.IsNullOrEmpty(dicoComboBoxZone.Text))
			{
				strTexte = dicoComboBoxZone.Text;
				// Names are compared without regard to case, so "Zone A" and "zone a" count as the
				// same zone.
				if(this.NomZoneExiste(strTexte) != null)
				{
					nodeZone.Remove();
					FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ZONE_EXISTE"));
					return;
				}
				else
				{
					// Cas spécial
					bAppelDepuisCombo = true;
				}
			}
			else
			{
				string strRoot = ResourceLoader.LoadString("IDS_NOUVELLE_ZONE");
				int nInc = 1;
				strTexte = strRoot;
				// With the root name and the root name plus "1" already taken, the loop tries
				// root, then root plus "1", and stops at root plus "2".
				while(this.NomZoneExiste(strTexte) != null)
				{
					strTexte = strRoot + nInc;
					nInc++;
				}
			}
			nodeZone.Text = strTexte;

			// Tag
			StructUneZone ustructZone;
			// A new zone gets no hatching, and its OldIdZone stays at zero.
			ustructZone.LaColor = TalteNex.Graphic.Couleur.MakeDifferent(couleurs);
			ustructZone.EnumStyleHachure = VizaPont.enumStyleHachure.AUCUNE;
			ustructZone.StrNom = null;
			ustructZone.OldIdZone = IntPtr.Zero;
			nodeZone.Tag = ustructZone;

			// Image
			nodeZone.ImageIndex = TreeProjet.MakeBitmap(ustructZone.LaColor, ustructZone.EnumStyleHachure, this.treeControlZones, true);
			nodeZone.SelectedImageIndex = nodeZone.ImageIndex;
				
			// Effacement du texte
			dicoComboBoxZone.Text = "";

			// Nom de la nouvelle zone.
			if(!bAppelDepuisCombo)
			{
				// Direction la saisie dans l'arbre
				nodeZone.BeginEdit();
			}
			else
			{
				// Mise à jour des items de la combo qui ont changé.
				this.MajComboZone();

				// Selectionner le nouveau noeud
				this.treeControlZones.SelectedNode = nodeZone;
			}

			// Mise à jour des boutons.
			this.MajBtnEtListboxTreeZone();
		}

		/// <summary>
		/// Deletes the selected zone. Confirmation is asked only if the zone has children, and No
		/// is the default button.
		/// </summary>
		private void btnSuppZone_Click(object sender, System.EventArgs e)
		{
			Node node = this.treeControlZones.SelectedNode;

			// Est-ce une zone?
			if(node != null && TreeProjet.EstUneZone(node))
			{
				// Y-a-t-il déja des pieces ou des découpes dans la zone?
				if(node.Nodes.Count > 0)
				{
					// Demande de confirmation
					if(FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_CONFIRME_SUPP_ZONE"), MessageBoxButtons.YesNo,
						MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						// Answering No leaves the tree and the combo unchanged.
						return;
					}
				}

				// Suppression dans l'arbre
				node.Remove();

				// Mise à jour des items de la combo qui ont changé.
				this.MajComboZone();

				// Mise à jour des boutons.
				this.MajBtnEtListboxTreeZone();
			}
		}

		/// <summary>
		/// Only starts label editing; treeControlZones_AfterLabelEdit validates the new name. Both
		/// parameters are ignored, so the F2 handler can pass null.
		/// </summary>
		private void btnRenameZone_Click(object bidon1, System.EventArgs bidon2)
		{
			Node node = this.treeControlZones.SelectedNode;

			// Est-ce une zone?
			if(node != null && TreeProjet.EstUneZone(node))
			{
				node.BeginEdit();
			}
		}

		/// <summary>
		/// Lets the user pick a new colour for the selected zone and redraws its icon. If the
		/// dialog returns no value, the zone is left unchanged.
		/// </summary>
		private void btnCouleur_Click(object sender, System.EventArgs e)
		{
			Node node = this.treeControlZones.SelectedNode;

			// Est-ce une zone?
			if(node != null && TreeProjet.EstUneZone(node))
			{
				StructUneZone ustructZone = (StructUneZone)node.Tag;
				// The current colour is passed so the dialog opens on it.
				Color? color = TalteNex.Graphic.Couleur.DialogChooseColor(false, ustructZone.LaColor);
				if(color.HasValue)
				{
					ustructZone.LaColor = color.Value;
					node.Tag = ustructZone;
					node.ImageIndex = TreeProjet.MakeBitmap(ustructZone.LaColor, ustructZone.EnumStyleHachure, this.treeControlZones, true);
					node.SelectedImageIndex = node.ImageIndex;
				}
			}
		}

		/// <summary>
		/// Stores the chosen index as the hatching style of the selected zone and redraws the icon.
		/// It does nothing when the selection is not a zone.
		/// </summary>
		private void toolStripComboBoxHachure_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Node node = this.treeControlZones.SelectedNode;

			// Est-ce une zone?
			if(node != null && TreeProjet.EstUneZone(node))
			{
				StructUneZone ustructZone = (StructUneZone)node.Tag;
				ustructZone.EnumStyleHachure = (VizaPont.enumStyleHachure)this.toolStripComboBoxHachure.SelectedIndex;
				node.Tag = ustructZone;
				node.ImageIndex = TreeProjet.MakeBitmap(ustructZone.LaColor, ustructZone.EnumStyleHachure, this.treeControlZones, true);
				node.SelectedImageIndex = node.ImageIndex;
			}
		}

		/// <summary>
		/// Moves the selected zone up one place by removing it and reinserting it at index minus 1.
		/// Zone order matters because GetZones returns zones in tree order.
		/// </summary>
		private void btnHaut_Click(object sender, System.EventArgs e)
		{
			Node node = this.treeControlZones.SelectedNode;

			// Est-ce une zone?
			if(node != null && TreeProjet.EstUneZone(node))
			{
				int nIndex = node.Index;
				if(nIndex > 0)
				{
					this.treeControlZones.Nodes.Remove(node);
					this.treeControlZones.Nodes.Insert(nIndex-1, node);
					// Reselecting keeps the moved zone as the current selection.
					this.treeControlZones.SelectedNode = node;
				}
			}
		}

		/// <summary>
		/// Moves the selected zone down one place: a zone at index 1 among three is removed and
		/// reinserted at index 2.
		/// </summary>
		private void btnBas_Click(object sender, System.EventArgs e)
		{
			Node node = this.treeControlZones.SelectedNode;

			// Est-ce une zone?
			if(node != null && TreeProjet.EstUneZone(node))
			{
				int nIndex = node.Index;
				if(nIndex < this.treeControlZones.Nodes.Count - 1)
				{
					this.treeControlZones.Nodes.Remove(node);
					this.treeControlZones.Nodes.Insert(nIndex+1, node);
					this.treeControlZones.SelectedNode = node;
				}
			}
		}

		/// <summary>
		/// Rejects a new label that matches another zone's name, ignoring case. It then refreshes
		/// the combo, reselects the node and rebuilds the project-side list.
		/// </summary>
		private void treeControlZones_AfterLabelEdit(TreeControl tc, Crownwood.DotNetMagic.Controls.LabelEditEventArgs e)
		{
			if(e.Node != null)
			{
				// Nouvelle et ancienne valeur.
				string strOld = e.Node.Text;
				// At this point e.Node.Text still holds the old name and e.Label holds the new
				// one.
				string strNew = e.Label;

				// Verification que le nom n'existe pas déja.
				foreach(Node node in treeControlZones.Nodes)
				{
					if(node != e.Node &&
						FormPrincipale.CompareNoCase(strNew, node.Text))
					{
						FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ZONE_EXISTE"));
						e.Cancel = true;
						break;
					}
				}

				// Mise à jour des items de la combo qui ont changé.
				this.MajComboZone();

				// Selectionner après le changemenet de nom.
				this.treeControlZones.SelectedNode = e.Node;

				// Trimer aussi la listbox de droite.
				this.listBoxZonesProj.Items.Clear();
				// The list is rebuilt only for a selected piece or cut-out, using the same test as
				// treeControlProjet_BeforeSelect.
				if(this.treeControlProjet.SelectedNode != null && this.treeControlProjet.SelectedNode.Tag != null)
				{
					if(TreeProjet.EstUneDecoupe(this.treeControlProjet.SelectedNode) ||
						FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)this.treeControlProjet.SelectedNode.Tag) == VizaPont.enumTypeObjet.PIECE)
					{
						// Les zones de l'item seléctionné.
						StringCollection zonesCommune = this.ZonesCommunesPiecesOuDecoupesSelect();
						if(zonesCommune != null)
						{
							foreach(string strZone in zonesCommune)
							{
								// Zone lists are built from node texts, which still show the old
								// name, so that name is shown as the new one.
								if(FormPrincipale.CompareNoCase(strOld, strZone))
									this.listBoxZonesProj.Items.Add(strNew);
								else
									this.listBoxZonesProj.Items.Add(strZone);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes only the single SelectedNode from its zone, after moving the selection to the
		/// parent zone. It does nothing when a zone is selected.
		/// </summary>
		private void btnRetirerPieceOuDecoupe_Click(object sender, System.EventArgs e)
		{
			Node node = this.treeControlZones.SelectedNode;

			// Est-ce une pièce?
			if(node != null && !TreeProjet.EstUneZone(node))
			{
				Node parentNode = node.Parent;

				// Sélection du noeud supérieur
				this.treeControlZones.SelectedNode = parentNode;

				// Retrait de l'arbre
				node.Remove();

				// Mise à jour des boutons.
				this.MajBtnEtListboxTreeZone();
			}
		}

		/// <summary>
		/// F2 renames only when the rename button is enabled, which is only while a zone is
		/// selected.
		/// </summary>
		private void treeControlZones_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.F2 && this.toolStripBtnRename.Enabled)
			{
				this.btnRenameZone_Click(null, null);
			}
		}

		/// <summary>
		/// Returns the first top-level zone node whose text matches, ignoring case, or null. Add
		/// and rename both use it or the same comparison to keep names unique.
		/// </summary>
		private Node NomZoneExiste(string strNom)
		{
			foreach(Node node in treeControlZones.Nodes)
			{
				if(FormPrincipale.CompareNoCase(strNom, node.Text))
					return node;
			}
			return null;
		}
	
		#endregion

		#region Méthodes - TreeProjet

		/// <summary>
		/// Builds the project tree under a single root taken from the bridge. If the root id is
		/// zero, the tree stays empty, and SelectionnerPieceOuDecoupeDansLeProjet then returns
		/// early.
		/// </summary>
		private void MajTreeProjet()
		{
			// Récupération du noeud racine du projet.
			// in id vient de msvizall.dll
			IntPtr dataItem = FormPrincipale.PontTalteNex.GetNoeudRoot();
			if(dataItem.Equals(IntPtr.Zero))
				return;

			// Création du noeud root
			Node nodeProjet = new Node();
			treeControlProjet.Nodes.Add(nodeProjet);

			// Label
			nodeProjet.Text = TreeProjet.DonneTexteItem(dataItem, false);

			// Tag
			nodeProjet.Tag = dataItem;

			// Image
			nodeProjet.ImageIndex = (int)TreeProjet.DonneImageItem(dataItem);
			nodeProjet.SelectedImageIndex = nodeProjet.ImageIndex;
				
			// Parcours du projet (sans les decoupes)
			TreeProjet.ParcoursProjetEntite(treeControlProjet, nodeProjet, dataItem, false);

			// Depliage un peu plus intelligent
			IntPtr[] pieces = FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.PIECE, IntPtr.Zero);

			// S'il n'y a pas de pièce, ou 1 pièce, on déplie tout.
			if(pieces == null || pieces.Length < 2)
				nodeProjet.ExpandAll();
			else
				nodeProjet.Expand();
		}

		
		/// <summary>
		/// Selects in the project tree the first node found for the item. It needs exactly one root
		/// node and does nothing for a zero pointer or an item that is not found.
		/// </summary>
		private void SelectionnerPieceOuDecoupeDansLeProjet(IntPtr dataPieceOuDecoupe)
		{
			// Controle parametre
			if(dataPieceOuDecoupe.Equals(IntPtr.Zero))
				return;

			// Le noeud principal du projet.
			if(treeControlProjet.Nodes.Count != 1)
				return;

			// Le noeud root
			Node nodeProjet = treeControlProjet.Nodes[0];
			
			// Récupération de la pièce ou découpe (en commencant par 0).
			Node nodePieceOuDép = TreeProjet.RechercheFirstNodeItem(nodeProjet, dataPieceOuDecoupe);
			if(nodePieceOuDép != null)
				treeControlProjet.SelectedNode = nodePieceOuDép;
		}

		#endregion

		#region Méthodes zone<=>pièce/découpe

		/// <summary>
		/// Intersects the zones of every selected project item that has a tag. It returns null if
		/// nothing is selected, if any item has no zone, or if the intersection becomes empty.
		/// Example: A is in {Z1,Z2} and B is in {Z2,Z3}, which gives {Z2}.
		/// </summary>
		private StringCollection ZonesCommunesPiecesOuDecoupesSelect()
		{
			// Zone commune à toutes les pieces sélectionnées de l'arbre
			StringCollection zonesCommune = null;

			foreach(Node node in this.treeControlProjet.SelectedNodes)
			{
				// Pas assez
				if(node.Tag == null)
					continue;
				
				// A null result here means the item has no zone, so no zone can be common to the
				// whole selection.
				StringCollection zones = this.GetZonesDunePieceOuDecoupe((IntPtr)node.Tag);
				if(zones == null)
				{
					// Il n'y a pas de zones communes s'il y a des pièces sans zone.
					return null;
				}

				// Ajouter les zones.
				if(zonesCommune == null)
				{
					// Première fois.
					zonesCommune = new StringCollection();
					foreach(string strZone in zones)
					{
						// The first item's zones seed the intersection.
						zonesCommune.Add(strZone);
					}
				}
				else 
				{
					// Suppression des items pas communs aux deux listes.
					for(int i=zonesCommune.Count-1; i>=0; i--)
					{
						if(zones.IndexOf(zonesCommune[i]) < 0)
						{
							zonesCommune.RemoveAt(i);
						}
					}

					// Plus d'intersection possible.
					if(zonesCommune.Count == 0)
						return null;
				}
			}
			
			return zonesCommune;
		}

		/// <summary>
		/// Returns every zone name not already shared by the whole selection, in tree order, or
		/// null if there is none. With zones Z1,Z2,Z3 and common set {Z2}, it gives {Z1,Z3}. A zone
		/// holding only some of the selected items is still offered; AjouterPieceOuDecoupeDansZone
		/// skips the items already in it.
		/// </summary>
		private StringCollection ZonesPourAjouterPiecesOuDecoupesSelect()
		{
			// Zone commune à toutes les pieces sélectionnées de l'arbre
			StringCollection zonesCommune = this.ZonesCommunesPiecesOuDecoupesSelect();

			StringCollection zonesPossibles = null;
			foreach(Node node in this.treeControlZones.Nodes)
			{
				// Les tests
				if(zonesCommune == null || zonesCommune.IndexOf(node.Text) < 0)
				{
					// Création collection.
					if(zonesPossibles == null)
					{
						zonesPossibles = new StringCollection();
					}

					// Ajouter dans Collection.
					zonesPossibles.Add(node.Text);
				}
			}

			return zonesPossibles;
		}


		
		/// <summary>
		/// Returns the union of the zones of all selected items, without duplicates, or null if
		/// none of them is in a zone.
		/// </summary>
		private StringCollection ZonesPourRetirerPiecesOuDecoupesSelect()
		{
			// Toutes les zones des pièces ou découpes séléctionnées.
			StringCollection toutesLesZones = null;

			foreach(Node node in this.treeControlProjet.SelectedNodes)
			{
				// Pas assez
				if(node.Tag == null)
					continue;
				
				StringCollection zones = this.GetZonesDunePieceOuDecoupe((IntPtr)node.Tag);
				if(zones != null)
				{
					// Ajouter les zones.
					if(toutesLesZones == null)
					{
						// Première fois.
						toutesLesZones = new StringCollection();					
					}

					// Ajouter les strings non déja présents.
					foreach(string strZone in zones)
					{
						if(toutesLesZones.IndexOf(strZone) < 0)
						{
							toutesLesZones.Add(strZone);
						}
					}
				}
			}
			
			return toutesLesZones;
		}

		#endregion

		#region Méthodes - TreeProjet présent dans Zone

		/// <summary>
		/// Cancels selection of any project node that is neither a cut-out nor of type PIECE,
		/// including nodes without a tag. This keeps everything added to a zone a piece or a
		/// cut-out.
		/// </summary>
		private void treeControlProjet_BeforeSelect(TreeControl tc, CancelNodeEventArgs e)
		{
			// Ne pas pouvoir mettre une zone dans une zone.
			if(e.Node != null && e.Node.Tag != null &&
				(TreeProjet.EstUneDecoupe(e.Node) 
					|| FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)e.Node.Tag) == VizaPont.enumTypeObjet.PIECE))
			{
				return;
			}

			// Sinon on annule le changement.
			e.Cancel = true;
		}
		
		/// <summary>
		/// Each change in the project selection recomputes the project-side buttons and list.
		/// </summary>
		private void treeControlProjet_AfterSelect(TreeControl tc, NodeEventArgs e)
		{
			// Mise à jour des boutons.
			this.MajBtnEtListboxTreeZone();
		}

		// Mise à jour des boutons des deux arbres.
		private void MajBtnEtListboxTreeZone()
		{
			// Despite its name, this touches only the project-side controls: the add/remove
			// dropdowns and the list of common zones.
			this.listBoxZonesProj.Items.Clear();

			// Est-ce un item supportant les zones?
			if(this.treeControlProjet.SelectedNode != null && this.treeControlProjet.SelectedNode.Tag != null)
			{
				if(TreeProjet.EstUneDecoupe(this.treeControlProjet.SelectedNode) ||
					FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)this.treeControlProjet.SelectedNode.Tag) == VizaPont.enumTypeObjet.PIECE)
				{
					// Les zones de l'item seléctionné.
					StringCollection zonesPossibles = this.ZonesPourAjouterPiecesOuDecoupesSelect();
					// Add is enabled only if at least one zone is not already shared by every
					// selected item.
					this.toolStripSplitAddToZone.Enabled = (zonesPossibles != null && zonesPossibles.Count > 0);
					zonesPossibles = this.ZonesPourRetirerPiecesOuDecoupesSelect();
					// Remove is enabled if any selected item belongs to at least one zone.
					this.toolStripSplitRetirerDeZone.Enabled = (zonesPossibles != null && zonesPossibles.Count > 0);

					StringCollection zonesCommune = this.ZonesCommunesPiecesOuDecoupesSelect();
					if(zonesCommune != null)
					{
						foreach(string strZone in zonesCommune)
						{
							this.listBoxZonesProj.Items.Add(strZone);
						}
					}
					
					// Tout est bon
					return;
				}
			}

			// Valeurs par défaut (sélection invalide)
			this.toolStripSplitAddToZone.Enabled = false;
			this.toolStripSplitRetirerDeZone.Enabled = false;
		}
		
		/// <summary>
		/// Rebuilds both submenus from the current selection on every right-click. Each entry's
		/// text is a zone name, which the click handlers use to find the zone.
		/// </summary>
		private void treeControlProjet_MouseUp(object sender, MouseEventArgs e)
		{
			// Synchro des menus
			if(e.Button == MouseButtons.Right && this.treeControlProjet.SelectedNodes.Count > 0)
			{
				// menu ajouter à droite
				this.ajouterÀLaZoneToolStripMenuItem.DropDownItems.Clear();
				StringCollection ajoutCollection = this.ZonesPourAjouterPiecesOuDecoupesSelect();
				if(ajoutCollection != null)
				{
					foreach(string strNomZone in ajoutCollection)
					{
						ToolStripMenuItem menuItem = new ToolStripMenuItem(strNomZone);
						menuItem.Click += new System.EventHandler(this.MenuOnClickItemAddToZone);
						this.ajouterÀLaZoneToolStripMenuItem.DropDownItems.Add(menuItem);
					}
				}
				// An empty submenu is disabled, so the user cannot open a blank list.
				this.ajouterÀLaZoneToolStripMenuItem.Enabled = (this.ajouterÀLaZoneToolStripMenuItem.DropDownItems.Count > 0);

				// menu retirer à droite
				this.retirerDeLaZoneToolStripMenuItem.DropDownItems.Clear();
				StringCollection retirerCollection = this.ZonesPourRetirerPiecesOuDecoupesSelect();
				if(retirerCollection != null)
				{
					foreach(string strNomZone in retirerCollection)
					{
						ToolStripMenuItem menuItem = new ToolStripMenuItem(strNomZone);
						menuItem.Click += new System.EventHandler(this.MenuOnClickItemRetirerDeLaZone);
						this.retirerDeLaZoneToolStripMenuItem.DropDownItems.Add(menuItem);
					}
				}
				this.retirerDeLaZoneToolStripMenuItem.Enabled = (this.retirerDeLaZoneToolStripMenuItem.DropDownItems.Count > 0);

				this.contextMenuPieceOuDecoupeDansProjet.Show(Cursor.Position);
			}
		}

		/// <summary>
		/// Rebuilt at each opening so the list matches the selection and zone names at that moment.
		/// </summary>
		private void toolStripSplitAddToZone_DropDownOpening(object sender, System.EventArgs e)
		{
			// menu ajouter à droite
			this.toolStripSplitAddToZone.DropDownItems.Clear();
			StringCollection ajoutCollection = this.ZonesPourAjouterPiecesOuDecoupesSelect();
			if(ajoutCollection != null)
			{
				foreach(string strNomZone in ajoutCollection)
				{
					ToolStripMenuItem menuItem = new ToolStripMenuItem(strNomZone);
					menuItem.Click += new System.EventHandler(this.MenuOnClickItemAddToZone);
					this.toolStripSplitAddToZone.DropDownItems.Add(menuItem);
				}
			}
		}

		/// <summary>
		/// Adds every selected project item to the zone named by the clicked entry, then expands
		/// and selects that zone so the result is visible.
		/// </summary>
		private void MenuOnClickItemAddToZone(object sender, EventArgs bidon)
		{
			// Transforme sender en ToolStripMenuItem.
			ToolStripMenuItem toolMenuItem = sender as ToolStripMenuItem;
			// Only menu items carry a zone name, so any other sender is ignored.
			if(toolMenuItem == null)
				return;

			// Ajout des zones aux pieces or découpes
			foreach(Node node in this.treeControlProjet.SelectedNodes)
			{
				// Pas assez
				if(node.Tag == null)
					continue;
				
				// The cut-out flag chooses the text and image that the new child node gets.
				this.AjouterPieceOuDecoupeDansZone(toolMenuItem.Text, (IntPtr)node.Tag, TreeProjet.EstUneDecoupe(node));
			}
			
			// Recherche de la zone
			Node nodeZone = this.NomZoneExiste(toolMenuItem.Text);
			// Null if no zone has that name, in which case only the buttons are refreshed.
			if(nodeZone != null)
			{
				// Affiche le noeud
				nodeZone.Expand();
				this.treeControlZones.SelectedNode = nodeZone;
			}

			// Mise à jour des boutons.
			this.MajBtnEtListboxTreeZone();
		}

		/// <summary>
		/// Lists every zone holding at least one selected item, rebuilt at each opening.
		/// </summary>
		private void toolStripSplitRetirerDeZone_DropDownOpening(object sender, System.EventArgs e)
		{
			// Les zones a retirer.
			StringCollection retirerCollection = this.ZonesPourRetirerPiecesOuDecoupesSelect();
			this.toolStripSplitRetirerDeZone.DropDownItems.Clear();
			if(retirerCollection != null)
			{
				foreach(string strNomZone in retirerCollection)
				{
					ToolStripMenuItem menuItem = new ToolStripMenuItem(strNomZone);
					menuItem.Click += new System.EventHandler(this.MenuOnClickItemRetirerDeLaZone);
					this.toolStripSplitRetirerDeZone.DropDownItems.Add(menuItem);
				}
			}
		}

		/// <summary>
		/// Removes every selected project item from the zone named by the clicked entry. Items that
		/// are not in that zone are skipped inside RetirerPieceOuDecoupeDansZone.
		/// </summary>
		private void MenuOnClickItemRetirerDeLaZone(object sender, EventArgs bidon)
		{
			// Transforme sender en ToolStripMenuItem.
			ToolStripMenuItem toolMenuItem = sender as ToolStripMenuItem;
			if(toolMenuItem == null)
				return;

			// Retrait des zones aux pieces or découpes
			foreach(Node node in this.treeControlProjet.SelectedNodes)
			{
				// Pas assez
				if(node.Tag == null)
					continue;
				
				// The zone is looked up again for each item, so a missing zone simply makes each
				// call a no-op.
				this.RetirerPieceOuDecoupeDansZone(toolMenuItem.Text, (IntPtr)node.Tag);
			}

			// Mise à jour des boutons.
			this.MajBtnEtListboxTreeZone();
		}

		#endregion

		#region Méthodes - Toute l'ihm

		// Une pièce ou une découpe
		private StringCollection GetZonesDunePieceOuDecoupe(IntPtr dataPieceOuDecoupe)
		{
			// Returns the names of the zones containing the item, in tree order, or null if the
			// pointer is zero or no zone contains it. Names are read from node texts, so unsaved
			// renames are included.
			StringCollection zones = null;
			if(dataPieceOuDecoupe != IntPtr.Zero)
			{
				// Charger les noeuds des zones un par un.
				foreach(Node node in this.treeControlZones.Nodes)
				{
					// Charger l'élément de la zone courante.
					Node nodeItem = TreeProjet.RechercheFirstNodeItem(node, dataPieceOuDecoupe);
					if(nodeItem != null)
					{
						// Première fois
						if(zones == null)
							zones = new StringCollection();

						// Préférer les noms des zones dans l'arbre au 
						// nom des zones de msvizall.dll
						zones.Add(node.Text);
					}
				}
			}

			// Retour de la collection.
			return zones;
		}

		// Parcour du projet, recuperation de chaque noeud
		public List<StructUneZone> GetZones()
		{
			// Returns the zones in display order with StrNom filled from each node's current text.
			// The result is null, not empty, when there is no zone.
			List<Zones.StructUneZone> result = null;
			foreach(Node node in this.treeControlZones.Nodes)
			{
				// Première fois
				if(result == null)
					result = new List<Zones.StructUneZone>();

				// Récupération des infos de la zone.
				Zones.StructUneZone ustructZone = (Zones.StructUneZone)node.Tag;
				// Only the copy in the list gets the name; the Tag stored on the node keeps StrNom
				// as it was.
				ustructZone.StrNom = node.Text;

				result.Add(ustructZone);
			}
			return result;
		}

		/// <summary>
		/// Returns the item pointers of the first zone whose name matches, ignoring case. Passing
		/// true for bPiece returns its pieces, and false returns its cut-outs. The list is empty
		/// for a null name or an unknown zone.
		/// </summary>
		public List<IntPtr> GetObjetsDeLaZone(string strZone, bool bPiece)
		{
			// Parcours rapide de l'arbre des zones.
			List<IntPtr> result = new List<IntPtr>();
			if(strZone != null)
			{
				foreach(Node nodeZone in this.treeControlZones.Nodes)
				{
					if(FormPrincipale.CompareNoCase(strZone, nodeZone.Text))
					{
						foreach(Node nodeObjetOuPiece in nodeZone.Nodes)
						{
							// When bPiece is true, nodes that are not cut-outs are kept; when it
							// is false, only cut-outs are kept.
							if(TreeProjet.EstUneDecoupe(nodeObjetOuPiece) != bPiece)
							{
								result.Add((IntPtr)nodeObjetOuPiece.Tag);
							}
						}
						break;
					}
				}
			}
			return result;
		}

		#region Code généré par le Concepteur Windows Forms
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zones));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.treeControlProjet = new Crownwood.DotNetMagic.Controls.TreeControl();
			this.treeControlZones = new Crownwood.DotNetMagic.Controls.TreeControl();
			this.btnAddZone = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.toolStripZone = new System.Windows.Forms.ToolStrip();
			this.toolStripBtnRename = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnCouleur = new System.Windows.Forms.ToolStripButton();
			this.toolStripComboBoxHachure = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripBtnMonter = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnDescendre = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtnSupprimer = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnRetirePieceDansZone = new System.Windows.Forms.ToolStripButton();
			this.dicoComboBoxZone = new TalteNex.Forms.Zones.DicoComboBox();
			this.listBoxZones = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.toolStripProjet = new System.Windows.Forms.ToolStrip();
			this.toolStripSplitAddToZone = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripSplitRetirerDeZone = new System.Windows.Forms.ToolStripDropDownButton();
			this.label3 = new System.Windows.Forms.Label();
			this.listBoxZonesProj = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.contextMenuZone = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.nouvelleZoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.déplacerVersLeHautToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.déplacerVersLeBasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.changerLaCouleurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renommerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.supprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuPieceOuDecoupeDansZone = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.retirerDeCetteZoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuPieceOuDecoupeDansProjet = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ajouterÀLaZoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.retirerDeLaZoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.toolStripZone.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.toolStripProjet.SuspendLayout();
			this.contextMenuZone.SuspendLayout();
			this.contextMenuPieceOuDecoupeDansZone.SuspendLayout();
			this.contextMenuPieceOuDecoupeDansProjet.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point(357, 463);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(121, 30);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Annuler";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOk.Location = new System.Drawing.Point(188, 463);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(121, 30);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Valider";
			// 
			// treeControlProjet
			// 
			this.treeControlProjet.AutoEdit = false;
			this.treeControlProjet.FocusNode = null;
			this.treeControlProjet.GroupSelectedNoFocusBackColor = System.Drawing.SystemColors.InactiveCaption;
			this.treeControlProjet.HotBackColor = System.Drawing.Color.Empty;
			this.treeControlProjet.HotForeColor = System.Drawing.Color.Empty;
			this.treeControlProjet.LabelEdit = false;
			this.treeControlProjet.Location = new System.Drawing.Point(8, 74);
			this.treeControlProjet.Name = "treeControlProjet";
			this.treeControlProjet.SelectedNode = null;
			this.treeControlProjet.SelectedNoFocusBackColor = System.Drawing.SystemColors.InactiveCaption;
			this.treeControlProjet.Size = new System.Drawing.Size(290, 266);
			this.treeControlProjet.TabIndex = 2;
			this.treeControlProjet.UseSelectedFontStyle = true;
			this.treeControlProjet.BeforeSelect += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler(this.treeControlProjet_BeforeSelect);
			this.treeControlProjet.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.treeControlProjet_AfterSelect);
			this.treeControlProjet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeControlProjet_MouseUp);
			// 
			// treeControlZones
			// 
			this.treeControlZones.AutoEdit = false;
			this.treeControlZones.FocusNode = null;
			this.treeControlZones.GroupSelectedNoFocusBackColor = System.Drawing.SystemColors.InactiveCaption;
			this.treeControlZones.HotBackColor = System.Drawing.Color.Empty;
			this.treeControlZones.HotForeColor = System.Drawing.Color.Empty;
			this.treeControlZones.Location = new System.Drawing.Point(8, 74);
			this.treeControlZones.Name = "treeControlZones";
			this.treeControlZones.SelectedNode = null;
			this.treeControlZones.SelectedNoFocusBackColor = System.Drawing.SystemColors.InactiveCaption;
			this.treeControlZones.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.Multi;
			this.helpProvider1.SetShowHelp(this.treeControlZones, true);
			this.treeControlZones.Size = new System.Drawing.Size(290, 266);
			this.treeControlZones.TabIndex = 3;
			this.treeControlZones.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.treeControlZones_AfterSelect);
			this.treeControlZones.AfterLabelEdit += new Crownwood.DotNetMagic.Controls.LabelEditEventHandler(this.treeControlZones_AfterLabelEdit);
			this.treeControlZones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeControlZones_KeyDown);
			this.treeControlZones.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeControlZones_MouseUp);
			// 
			// btnAddZone
			// 
			this.btnAddZone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAddZone.Location = new System.Drawing.Point(199, 19);
			this.btnAddZone.Name = "btnAddZone";
			this.btnAddZone.Size = new System.Drawing.Size(99, 26);
			this.btnAddZone.TabIndex = 1;
			this.btnAddZone.Text = "Ajouter";
			this.btnAddZone.UseVisualStyleBackColor = true;
			this.btnAddZone.Click += new System.EventHandler(this.btnAddZone_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.toolStripZone);
			this.groupBox1.Controls.Add(this.dicoComboBoxZone);
			this.groupBox1.Controls.Add(this.listBoxZones);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.btnAddZone);
			this.groupBox1.Controls.Add(this.treeControlZones);
			this.groupBox1.Location = new System.Drawing.Point(22, 6);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, true);
			this.groupBox1.Size = new System.Drawing.Size(306, 440);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Les zones ";
			// 
			// toolStripZone
			// 
			this.toolStripZone.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripZone.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripZone.ImageScalingSize = new System.Drawing.Size(17, 17);
			this.toolStripZone.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnRename,
            this.toolStripBtnCouleur,
            this.toolStripComboBoxHachure,
            this.toolStripBtnMonter,
            this.toolStripBtnDescendre,
            this.toolStripSeparator4,
            this.toolStripBtnSupprimer,
            this.toolStripBtnRetirePieceDansZone});
			this.toolStripZone.Location = new System.Drawing.Point(0, 0);
			this.toolStripZone.Name = "toolStripZone";
			this.toolStripZone.Size = new System.Drawing.Size(319, 25);
			this.toolStripZone.TabIndex = 2;
			this.toolStripZone.Text = "Zones";
			// 
			// toolStripBtnRename
			// 
			this.toolStripBtnRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnRename.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnRename.Image")));
			this.toolStripBtnRename.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnRename.Name = "toolStripBtnRename";
			this.toolStripBtnRename.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnRename.Text = "Renommer la zone";
			this.toolStripBtnRename.Click += new System.EventHandler(this.btnRenameZone_Click);
			// 
			// toolStripBtnCouleur
			// 
			this.toolStripBtnCouleur.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnCouleur.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnCouleur.Image")));
			this.toolStripBtnCouleur.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnCouleur.Name = "toolStripBtnCouleur";
			this.toolStripBtnCouleur.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnCouleur.Text = "Changer la couleur";
			this.toolStripBtnCouleur.Click += new System.EventHandler(this.btnCouleur_Click);
			// 
			// toolStripComboBoxHachure
			// 
			this.toolStripComboBoxHachure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBoxHachure.DropDownWidth = 120;
			this.toolStripComboBoxHachure.Items.AddRange(new object[] {
            "Fond uni",
            "Diag. à gauche",
            "Diag. à droite",
            "Doubles diag.",
            "Fines diag. à gauche",
            "Fines diag. à droite",
            "Fines doubles diag.",
            "Points",
            "Points larges",
            "Tirets horizontaux",
            "Vagues"});
			this.toolStripComboBoxHachure.Name = "toolStripComboBoxHachure";
			this.toolStripComboBoxHachure.Size = new System.Drawing.Size(86, 25);
			this.toolStripComboBoxHachure.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxHachure_SelectedIndexChanged);
			// 
			// toolStripBtnMonter
			// 
			this.toolStripBtnMonter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnMonter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnMonter.Image")));
			this.toolStripBtnMonter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnMonter.Name = "toolStripBtnMonter";
			this.toolStripBtnMonter.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnMonter.Text = "Déplacer vers le haut";
			this.toolStripBtnMonter.Click += new System.EventHandler(this.btnHaut_Click);
			// 
			// toolStripBtnDescendre
			// 
			this.toolStripBtnDescendre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnDescendre.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnDescendre.Image")));
			this.toolStripBtnDescendre.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnDescendre.Name = "toolStripBtnDescendre";
			this.toolStripBtnDescendre.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnDescendre.Text = "Déplacer vers le bas";
			this.toolStripBtnDescendre.Click += new System.EventHandler(this.btnBas_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripBtnSupprimer
			// 
			this.toolStripBtnSupprimer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnSupprimer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnSupprimer.Image")));
			this.toolStripBtnSupprimer.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnSupprimer.Name = "toolStripBtnSupprimer";
			this.toolStripBtnSupprimer.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnSupprimer.Text = "Supprimer la zone";
			this.toolStripBtnSupprimer.Click += new System.EventHandler(this.btnSuppZone_Click);
			// 
			// toolStripBtnRetirePieceDansZone
			// 
			this.toolStripBtnRetirePieceDansZone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripBtnRetirePieceDansZone.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnRetirePieceDansZone.Image")));
			this.toolStripBtnRetirePieceDansZone.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnRetirePieceDansZone.Name = "toolStripBtnRetirePieceDansZone";
			this.toolStripBtnRetirePieceDansZone.Size = new System.Drawing.Size(76, 22);
			this.toolStripBtnRetirePieceDansZone.Text = "Retirer pièce";
			this.toolStripBtnRetirePieceDansZone.Click += new System.EventHandler(this.btnRetirerPieceOuDecoupe_Click);
			// 
			// dicoComboBoxZone
			// 
			this.dicoComboBoxZone.FormattingEnabled = true;
			this.dicoComboBoxZone.Location = new System.Drawing.Point(8, 22);
			this.dicoComboBoxZone.Name = "dicoComboBoxZone";
			this.dicoComboBoxZone.Size = new System.Drawing.Size(188, 21);
			this.dicoComboBoxZone.TabIndex = 0;
			// 
			// listBoxZones
			// 
			this.listBoxZones.Enabled = false;
			this.listBoxZones.FormattingEnabled = true;
			this.listBoxZones.Location = new System.Drawing.Point(8, 363);
			this.listBoxZones.Name = "listBoxZones";
			this.listBoxZones.Size = new System.Drawing.Size(290, 69);
			this.listBoxZones.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(8, 344);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(270, 17);
			this.label1.TabIndex = 5;
			this.label1.Text = "Zones de la pièce sélectionnée :";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.toolStripProjet);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.listBoxZonesProj);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.treeControlProjet);
			this.groupBox2.Location = new System.Drawing.Point(343, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(306, 440);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Les pièces du projet ";
			// 
			// toolStripProjet
			// 
			this.toolStripProjet.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripProjet.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripProjet.ImageScalingSize = new System.Drawing.Size(17, 17);
			this.toolStripProjet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitAddToZone,
            this.toolStripSplitRetirerDeZone});
			this.toolStripProjet.Location = new System.Drawing.Point(0, 0);
			this.toolStripProjet.Name = "toolStripProjet";
			this.toolStripProjet.Size = new System.Drawing.Size(221, 25);
			this.toolStripProjet.TabIndex = 6;
			this.toolStripProjet.Text = "Zones";
			// 
			// toolStripSplitAddToZone
			// 
			this.toolStripSplitAddToZone.AutoToolTip = false;
			this.toolStripSplitAddToZone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripSplitAddToZone.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitAddToZone.Image")));
			this.toolStripSplitAddToZone.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitAddToZone.Name = "toolStripSplitAddToZone";
			this.toolStripSplitAddToZone.Size = new System.Drawing.Size(108, 22);
			this.toolStripSplitAddToZone.Text = "Ajouter à la zone";
			this.toolStripSplitAddToZone.DropDownOpening += new System.EventHandler(this.toolStripSplitAddToZone_DropDownOpening);
			// 
			// toolStripSplitRetirerDeZone
			// 
			this.toolStripSplitRetirerDeZone.AutoToolTip = false;
			this.toolStripSplitRetirerDeZone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripSplitRetirerDeZone.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitRetirerDeZone.Image")));
			this.toolStripSplitRetirerDeZone.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitRetirerDeZone.Name = "toolStripSplitRetirerDeZone";
			this.toolStripSplitRetirerDeZone.Size = new System.Drawing.Size(110, 22);
			this.toolStripSplitRetirerDeZone.Text = "Retirer de la zone";
			this.toolStripSplitRetirerDeZone.DropDownOpening += new System.EventHandler(this.toolStripSplitRetirerDeZone_DropDownOpening);
			// 
			// label3
			// 
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(8, 26);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(290, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Actions sur la ou les pièces sélectionnées :";
			// 
			// listBoxZonesProj
			// 
			this.listBoxZonesProj.Enabled = false;
			this.listBoxZonesProj.FormattingEnabled = true;
			this.listBoxZonesProj.Location = new System.Drawing.Point(8, 363);
			this.listBoxZonesProj.Name = "listBoxZonesProj";
			this.listBoxZonesProj.Size = new System.Drawing.Size(290, 69);
			this.listBoxZonesProj.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(11, 344);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(270, 17);
			this.label2.TabIndex = 4;
			this.label2.Text = "Zones communes aux pièces sélectionnées :";
			// 
			// contextMenuZone
			// 
			this.contextMenuZone.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nouvelleZoneToolStripMenuItem,
            this.toolStripSeparator2,
            this.déplacerVersLeHautToolStripMenuItem,
            this.déplacerVersLeBasToolStripMenuItem,
            this.toolStripSeparator1,
            this.changerLaCouleurToolStripMenuItem,
            this.renommerToolStripMenuItem,
            this.toolStripSeparator3,
            this.supprimerToolStripMenuItem});
			this.contextMenuZone.Name = "contextMenuZone";
			this.contextMenuZone.Size = new System.Drawing.Size(184, 154);
			// 
			// nouvelleZoneToolStripMenuItem
			// 
			this.nouvelleZoneToolStripMenuItem.Name = "nouvelleZoneToolStripMenuItem";
			this.nouvelleZoneToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.nouvelleZoneToolStripMenuItem.Text = "Nouvelle zone";
			this.nouvelleZoneToolStripMenuItem.Click += new System.EventHandler(this.btnAddZone_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(180, 6);
			// 
			// déplacerVersLeHautToolStripMenuItem
			// 
			this.déplacerVersLeHautToolStripMenuItem.Name = "déplacerVersLeHautToolStripMenuItem";
			this.déplacerVersLeHautToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.déplacerVersLeHautToolStripMenuItem.Text = "Déplacer vers le haut";
			this.déplacerVersLeHautToolStripMenuItem.Click += new System.EventHandler(this.btnHaut_Click);
			// 
			// déplacerVersLeBasToolStripMenuItem
			// 
			this.déplacerVersLeBasToolStripMenuItem.Name = "déplacerVersLeBasToolStripMenuItem";
			this.déplacerVersLeBasToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.déplacerVersLeBasToolStripMenuItem.Text = "Déplacer vers le bas";
			this.déplacerVersLeBasToolStripMenuItem.Click += new System.EventHandler(this.btnBas_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(180, 6);
			// 
			// changerLaCouleurToolStripMenuItem
			// 
			this.changerLaCouleurToolStripMenuItem.Name = "changerLaCouleurToolStripMenuItem";
			this.changerLaCouleurToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.changerLaCouleurToolStripMenuItem.Text = "Changer la couleur...";
			this.changerLaCouleurToolStripMenuItem.Click += new System.EventHandler(this.btnCouleur_Click);
			// 
			// renommerToolStripMenuItem
			// 
			this.renommerToolStripMenuItem.Name = "renommerToolStripMenuItem";
			this.renommerToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.renommerToolStripMenuItem.Text = "Renommer";
			this.renommerToolStripMenuItem.Click += new System.EventHandler(this.btnRenameZone_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(180, 6);
			// 
			// supprimerToolStripMenuItem
			// 
			this.supprimerToolStripMenuItem.Name = "supprimerToolStripMenuItem";
			this.supprimerToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.supprimerToolStripMenuItem.Text = "Supprimer";
			this.supprimerToolStripMenuItem.Click += new System.EventHandler(this.btnSuppZone_Click);
			// 
			// contextMenuPieceOuDecoupeDansZone
			// 
			this.contextMenuPieceOuDecoupeDansZone.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.retirerDeCetteZoneToolStripMenuItem});
			this.contextMenuPieceOuDecoupeDansZone.Name = "contextMenuPieceDansZone";
			this.contextMenuPieceOuDecoupeDansZone.Size = new System.Drawing.Size(165, 26);
			// 
			// retirerDeCetteZoneToolStripMenuItem
			// 
			this.retirerDeCetteZoneToolStripMenuItem.Name = "retirerDeCetteZoneToolStripMenuItem";
			this.retirerDeCetteZoneToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.retirerDeCetteZoneToolStripMenuItem.Text = "Retirer de la zone";
			this.retirerDeCetteZoneToolStripMenuItem.Click += new System.EventHandler(this.btnRetirerPieceOuDecoupe_Click);
			// 
			// contextMenuPieceOuDecoupeDansProjet
			// 
			this.contextMenuPieceOuDecoupeDansProjet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ajouterÀLaZoneToolStripMenuItem,
            this.retirerDeLaZoneToolStripMenuItem});
			this.contextMenuPieceOuDecoupeDansProjet.Name = "contextMenuPieceDansProjet";
			this.contextMenuPieceOuDecoupeDansProjet.Size = new System.Drawing.Size(165, 48);
			// 
			// ajouterÀLaZoneToolStripMenuItem
			// 
			this.ajouterÀLaZoneToolStripMenuItem.Name = "ajouterÀLaZoneToolStripMenuItem";
			this.ajouterÀLaZoneToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.ajouterÀLaZoneToolStripMenuItem.Text = "Ajouter à la zone";
			// 
			// retirerDeLaZoneToolStripMenuItem
			// 
			this.retirerDeLaZoneToolStripMenuItem.Name = "retirerDeLaZoneToolStripMenuItem";
			this.retirerDeLaZoneToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
			this.retirerDeLaZoneToolStripMenuItem.Text = "Retirer de la zone";
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Zones
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(667, 508);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpKeyword(this, "Web_Zone.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Zones";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Gestion des zones";
			this.Load += new System.EventHandler(this.Zones_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.toolStripZone.ResumeLayout(false);
			this.toolStripZone.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.toolStripProjet.ResumeLayout(false);
			this.toolStripProjet.PerformLayout();
			this.contextMenuZone.ResumeLayout(false);
			this.contextMenuPieceOuDecoupeDansZone.ResumeLayout(false);
			this.contextMenuPieceOuDecoupeDansProjet.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

	}
}
