/*
 * Drives the side panel of the wall-link command by forwarding each user action to
 * FormPrincipale.PontTalteNex, either as an action code or as numbered int, double and string
 * slots. virtualModificationCommande then reloads every control from those same slots. The
 * constructor fills the two pop-up menus and, depending on the core, opens an extra tab beside the
 * current page with a second 2D view of the selected piece. That tab is tracked in
 * m_pagePieceSelect and is dropped by FinDialog, by btnCreer_Click, or when VueEnCoursDeFermeture
 * reports that its view is closing. The flag m_bInMAJModificationCommande marks updates made by
 * code, so the change handlers they fire do not send them back to the core as new actions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using static VizaLien.VizaPont;

using Commun;
using Commun.XD2Components.Controls;

namespace TalteNex.Forms
{
	/// <summary>
	/// Commande de création de liaisons entre parois.
	/// </summary>
	public class Com_LiaisonParoi : Com_Generic
	{
		/// <summary>
		/// Page of the view the command started from; the extra tab is added as a new leaf in this
		/// page's parent sequence, and btnValider_Click reads this page's Tag.
		/// </summary>
		private Crownwood.DotNetMagic.Controls.TabPage m_pagePieceCur;
		/// <summary>
		/// Extra tab holding the PanelView2D of the selected piece, or null when none is open;
		/// every use checks for null because the tab can also be closed from outside this form.
		/// </summary>
		private Crownwood.DotNetMagic.Controls.TabPage m_pagePieceSelect;
		/// <summary>
		/// Application en  train de mettre à jour le formulaire ?
		/// </summary>
		private bool m_bInMAJModificationCommande;      
		/// <summary>
		/// Returned inverted by ObtenirVueSecondaire as bIndispensable, and set to true before code
		/// closes the extra view so that the closing is allowed. FinDialog leaves it true, while
		/// btnCreer_Click resets it right after closing.
		/// </summary>
		private bool m_bFermtureVueAutorisee;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Filled by the constructor with one checkable item per block, each tagged with its
		/// position.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStripAutrePiece;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAutreBlocPiece;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBoxTypeMurs;
		/// <summary>
		/// Thickness input, set up in the constructor for doubles with three decimals and for
		/// values that are positive or zero.
		/// </summary>
		private Commun.XD2Components.Controls.ValidatedNumericComboBox cbEpaisseur;
		private System.Windows.Forms.Label label1;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnCreer;
		private System.Windows.Forms.CheckBox checkBoxPiecesAppui;
		private System.Windows.Forms.CheckBox checkBoxCanevasAppui;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAutreCanevas;
		/// <summary>
		/// Filled by the constructor with one checkable item per canvas, each tagged with its
		/// position.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStripCanevas;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnInverser;

		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnProlongement;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnParoiMitoyenne;

		/// <summary>
		/// Container that owns both context menus and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Com_LiaisonParoi(Crownwood.DotNetMagic.Controls.TabPage page)
		{
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			// CODE D'INITIALISATION AJOUTE
			m_pagePieceCur = page;
			m_pagePieceSelect = null;

			// These five button images use magenta as their transparent colour; only images that
			// are bitmaps are changed, and any other kind is left as it is.
			Bitmap map;
			map = btnUndo.Image as Bitmap;
			if (map != null)
			{
				map.MakeTransparent(Color.Magenta);
			}
			map = btnValider.Image as Bitmap;
			if (map != null)
			{
				map.MakeTransparent(Color.Magenta);
			}
			map = btnAnnulerTout.Image as Bitmap;
			if (map != null)
			{
				map.MakeTransparent(Color.Magenta);
			}
			map = btnProlongement.Image as Bitmap;
			if (map != null)
			{
				map.MakeTransparent(Color.Magenta);
			}
			map = btnParoiMitoyenne.Image as Bitmap;
			if (map != null)
			{
				map.MakeTransparent(Color.Magenta);
			}
			
            // Int slot 3 gives the number of blocks and slot 2 the active one. Each item keeps its
            // position in Tag so that menuItemAutreBloc_Click can write it back to slot 2. With a
            // count of 0 the menu stays empty.
            int iNb;
            
            // Mise à jour de la liste des pièces soulignées
            iNb = FormPrincipale.PontTalteNex.GetIntCommande(3);
            int index = FormPrincipale.PontTalteNex.GetIntCommande(2);
			for (int i=0; i<iNb; i++)
			{
                ToolStripMenuItem mnuItem = new ToolStripMenuItem(FormPrincipale.PontTalteNex.GetTabStringCommande(0, i));
                mnuItem.Tag = i;
                mnuItem.Checked = (i == index);
                mnuItem.Click += new EventHandler(menuItemAutreBloc_Click);
                contextMenuStripAutrePiece.Items.Add(mnuItem);
			}

			// Mise à jour de la liste des canevas soulignées
            iNb = FormPrincipale.PontTalteNex.GetIntCommande(5);
            // Same pattern for the canvas menu: int slot 5 is the count, slot 4 the active
            // position, and the labels come from string table 1.
            index = FormPrincipale.PontTalteNex.GetIntCommande(4);
			for (int i=0; i<iNb; i++)
			{
                ToolStripMenuItem mnuItem = new ToolStripMenuItem(FormPrincipale.PontTalteNex.GetTabStringCommande(1, i));
				mnuItem.Tag = i;
				mnuItem.Checked = (i == index);
				mnuItem.Click += new System.EventHandler(this.menuItemAutreCanevas_Click);
                contextMenuStripCanevas.Items.Add(mnuItem);
			}

            // When the core does not allow closing the special view (a result of 0 or less), the
            // extra tab for the selected piece is opened or refreshed here and zoomed to fit;
            // otherwise it is left closed at this point.
            if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.FERMER_VUE_SPECIALE) <= 0)
			{
				ChangerPieceSelectDansPage(true);

				if (m_pagePieceSelect != null)
				{
					m_pagePieceSelect.Visible = true;
					PanelView p = m_pagePieceSelect.Control as PanelView;
					if (p != null)
					{
                        FormPrincipale.PontTalteNex.ZoomTout(p.RefVue);
					}
				}
			}
            // The command view is zoomed to fit in every case, after the optional extra tab.
            FormPrincipale.PontTalteNex.ZoomTout(FormPrincipale.PontTalteNex.GetVueCommande());

			// The flag stops comboBoxTypeMurs_SelectedIndexChanged from writing int slot 6 while
			// ChangerTypeMur refills the list.
			m_bInMAJModificationCommande = true;
			ChangerTypeMur();
			m_bInMAJModificationCommande = false;
			// Read from the Interface section of the ini file; any non-zero value turns on the
			// numeric keyboard for the thickness field, and the default 0 leaves it off.
			bool bAfficherClavier = (FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0);


			// Paramétrage du champ de saisie de l'épaisseur
			cbEpaisseur.SetChiffresApresVirgule(3);
			cbEpaisseur.SetInputType(NumericComboBox.NumericEditType.Double);
            cbEpaisseur.SetIntervalValue(NumericComboBox.IntervalEditType.PositiveOrNull);
			cbEpaisseur.SetNumericKeyboard(bAfficherClavier);

			// Mise à jour de l'ensemble du formulaire
			this.MAJModificationCommande(false);
			// Passing true also refits and repaints the command view even when the extra tab
			// exists.
			this.MAJVues(true);

			// Each button gets a factor of 0.5 and an offset of minus half the width left beside
			// the two buttons. For example, with a width of 214 and two 96-pixel buttons, width is
			// 22 and each offset is -11.
			int width = this.Width - (btnValider.Width + btnAnnulerTout.Width);
			AddCtrlDynamicWidth(btnValider, 0.5, -(0.5 * width));
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -(0.5 * width));

            // Text size comes from the ini file (default 8), and menu icons are made square at 2 ×
            // size + 1, so 17 × 17 pixels for the default.
            int iTexte = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
            Size sizeIconeMenu = new Size(2 * iTexte + 1, 2 * iTexte + 1);
            ChangerTailleMenus(iTexte, sizeIconeMenu);
            SetLabelForTooltips(labelAction);
		}

		/// <summary>
		/// Closes the extra tab, then returns 0 when validation leads straight into the
		/// measure-completion command, and 1 otherwise (including on cancel).
		/// </summary>
		public override short FinDialog(bool bValider)
		{
			// Set first so that the closing started by CloseView is reported as allowed when
			// ObtenirVueSecondaire is queried.
			m_bFermtureVueAutorisee = true;
			if (m_pagePieceSelect != null)
			{
				FormPrincipale.THIS.clientView.CloseView(m_pagePieceSelect.Handle);
				m_pagePieceSelect = null;
			}

			if (bValider)
			{
                // Chaining needs both a measure entry pending in the core and a non-zero
                // General/EntreeAutoMesure ini value (default 1).
                if (FormPrincipale.PontTalteNex.EntreeMesureCommandeEnCours() &&
                    FormPrincipale.M_iniParam.GetValue("General", "EntreeAutoMesure", 1) != 0)
				{
					FormPrincipale.THIS.DebutCommande(enumCommande.COMPLETER_MESURES, IntPtr.Zero, 0);
					return 0;
				}
			}
			return 1;
		}

        public override void ChangerTailleMenus(int iTexte, System.Drawing.Size sizeIconeMenu)
        {
            // Each new font keeps the family of the menu's current font and takes iTexte as its
            // size.
            this.contextMenuStripAutrePiece.Font = new Font(contextMenuStripAutrePiece.Font.Name, iTexte);
            this.contextMenuStripCanevas.Font = new Font(contextMenuStripCanevas.Font.Name, iTexte);

            // Les items du menu ne sont pas mis à jour automatiquement
            this.contextMenuStripAutrePiece.ImageScalingSize = sizeIconeMenu;
            this.contextMenuStripCanevas.ImageScalingSize = sizeIconeMenu;
        }

		/// <summary>
		/// Returns false and does nothing if a refresh is already running. Otherwise it holds the
		/// flag for the whole refresh, so that the CheckedChanged and SelectedIndexChanged events
		/// fired by these assignments do not send actions back, and it returns true.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
            if (m_bInMAJModificationCommande)
			{
				return false;
			}
			m_bInMAJModificationCommande = true;

			this.MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

            EnableAndCheck(btnProlongement, enumAction.PROLONGEMENT_PAROI);
            EnableAndCheck(btnParoiMitoyenne, enumAction.PAROI_MITOYENNE);
            EnableAndCheck(btnCreer, enumAction.AJOUTER);

            EnableAndCheck(cbEpaisseur, enumAction.CHANGE_EPAISSEUR);

            EnableAndCheck(btnInverser, enumAction.INVERSER_LIAISON);

			// Double slot 1 holds the thickness in default units; a negative value means none and
			// empties the field, such as the -1 written by cbEpaisseur_Leave.
			double dEpaisseur = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
			if (dEpaisseur >= 0)
			{
				SetNumeric(cbEpaisseur, enumTypeUnite.LONGUEUR, dEpaisseur);
			}
			else
			{
				cbEpaisseur.Text = "";
			}

			this.EnableAndCheck(comboBoxTypeMurs, enumAction.AJOUTER);

			// Int slot 6 is the wall type position; 0 or a negative value selects the first entry.
			int iTypeMurCourant = FormPrincipale.PontTalteNex.GetIntCommande(6);
			if (iTypeMurCourant > 0)
			{
				comboBoxTypeMurs.SelectedIndex = iTypeMurCourant;
			}
			else
			{
				comboBoxTypeMurs.SelectedIndex = 0;
			}

			this.EnableAndCheck(checkBoxPiecesAppui, enumAction.VOIR_PIECES_APPUI);
			// The block menu button is enabled only while supporting pieces are shown and slot 3
			// reports at least two blocks, since a single block leaves nothing to switch to.
			if (checkBoxPiecesAppui.Checked)
			{
				btnAutreBlocPiece.Enabled = (FormPrincipale.PontTalteNex.GetIntCommande(3) > 1);
			}
			else
			{
				btnAutreBlocPiece.Enabled = false;
			}

			this.EnableAndCheck(checkBoxCanevasAppui, enumAction.VOIR_CANEVAS_APPUI);
			// Same rule for canvases, using int slot 5 as the count.
			if (checkBoxCanevasAppui.Checked)
			{
                btnAutreCanevas.Enabled = (FormPrincipale.PontTalteNex.GetIntCommande(5) > 1);
			}
			else
			{
				btnAutreCanevas.Enabled = false;
			}

			// m_strAction is kept so that all_MouseLeave can restore the label after a hover text.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;

			m_bInMAJModificationCommande = false;
			return true;
		}

		/// <summary>
		/// A measure taken elsewhere goes into the thickness field only when that field can take
		/// focus, which excludes it while it is disabled.
		/// </summary>
		public override void ReceptionMesure(double dValeur)
		{
			if (cbEpaisseur.CanFocus)
			{
				AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, cbEpaisseur, null, null, null, null, null, null);
			}
		}
			
		/// <summary>
		/// Only length changes matter here, since the thickness is the only value on this form with
		/// a unit.
		/// </summary>
		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			if (eType == enumTypeUnite.LONGUEUR)
			{
				this.Convertir(cbEpaisseur, eType, eOldUnite, eUnite);
			}
		}
		
////////////////////////////////////////////////////////////////
// Méthodes génériques 
////////////////////////////////////////////////////////////////

		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			// Restores the command prompt saved by virtualModificationCommande after any hover
			// text.
			labelAction.Text = m_strAction;
		}

		/// <summary>
		/// Each MouseEnter handler below replaces the prompt with a resource string for the hovered
		/// control; the two liaison-type buttons share the same text.
		/// </summary>
		private void checkBoxPiecesAppui_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_CACHER_PIECE_APPUI");
		}

		private void checkBoxCanevasAppui_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_CACHER_CANEVAS_APPUI");
		}

		private void btnAutreCanevas_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_AFFICHER_AUTRES_CANEVAS");
		}

		private void btnAutreBlocPiece_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_AFFICHER_AUTRES_BLOCS");
		}

		private void btnProlongement_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_CHANGER_TYPE_LIAISON");
		}

		private void btnParoiMitoyenne_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_CHANGER_TYPE_LIAISON");
		}

		private void comboBoxTypeMurs_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_COMBO_CHANGE_TYPE_MURS");
		}

		private void cbEpaisseur_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_MESURE_DISTANCE");
		}

		private void btnCreer_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_CREER_LIAISON");
		}

		private void btnInverser_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_INVERSER_LIAIS");
		}

		
		/// <summary>
		/// Returns the extra tab's view handle, or IntPtr.Zero when no tab is open or its control
		/// is not a PanelView. bIndispensable stays true until closing has been allowed through
		/// m_bFermtureVueAutorisee.
		/// </summary>
		public override nint ObtenirVueSecondaire(out bool bIndispensable)
		{
			bIndispensable = !m_bFermtureVueAutorisee;
			if (m_pagePieceSelect != null)
			{
				PanelView p = m_pagePieceSelect.Control as PanelView;
				if (p != null)
				{
					return p.RefVue;
				}
			}
			return System.IntPtr.Zero;
		}


		/// <summary>
		/// Forgets the extra tab only when the view being closed is its own, so later calls see
		/// null rather than a closed page; a zero handle or any other view leaves it untouched.
		/// </summary>
		public override void VueEnCoursDeFermeture(IntPtr refVue)
		{
			if ((refVue != System.IntPtr.Zero) && (m_pagePieceSelect != null))
			{
				PanelView p = m_pagePieceSelect.Control as PanelView;
				if ((p != null) && (refVue == p.RefVue))
				{
					m_pagePieceSelect = null;
				}
			}
		}
		
		/// <summary>
		/// Crée une nouvelle fenêtre
		/// </summary>
		private void CreationPagePieceSelect()
		{
			// Int slot 1 holds the selected piece as a handle, and 0 or less means none, so
			// nothing is created. The tab also needs the current page's leaf and its
			// TabGroupSequence parent; if either is missing, it stops without any message.
			if (null != m_pagePieceCur)
			{
				int iPieceSelect = FormPrincipale.PontTalteNex.GetIntCommande(1);
				if (iPieceSelect > 0)
				{
					// Création d'un vue associée à la pièce
					IntPtr pieceSelect = (System.IntPtr)iPieceSelect;

					// Recherche du séquenceur qui gère cette page courante, elle même découpée en feuilles.
					Crownwood.DotNetMagic.Controls.TabGroupLeaf leaf = FormPrincipale.THIS.clientView.GetLeaf(m_pagePieceCur);
					if (leaf != null)
					{
						// A new leaf is added to the parent sequence, so the piece view sits
						// beside the current page rather than as another tab in the same leaf.
						Crownwood.DotNetMagic.Controls.TabGroupSequence tabParent = leaf.Parent as Crownwood.DotNetMagic.Controls.TabGroupSequence;
						if (tabParent != null)
						{
							// The view is marked temporary and its handle is passed to
							// VueSpecialeCommande once it is in the layout; after that,
							// m_pagePieceCur is selected again.
							PanelView pieceSelectView = new PanelView2D(pieceSelect, 0);
							if (pieceSelectView != null)
							{
								m_pagePieceSelect = new Crownwood.DotNetMagic.Controls.TabPage(ResourceLoader.LoadString("IDS_LIAISONS"), pieceSelectView,
									m_pagePieceCur.ImageList, (int)TreeProjet.DonneImageItem(pieceSelect));
								m_pagePieceSelect.Tag = pieceSelect;
								pieceSelectView.PanelTemporaire = true;

								// Ajoute une page devant celle de la pièce sélectionnée
								tabParent.AddNewLeaf().TabPages.Add(m_pagePieceSelect);
								// Passage du mode From vers le mode à plat.
								FormPrincipale.PontTalteNex.VueSpecialeCommande(pieceSelectView.RefVue);

								// Focus sur la page créée
								m_pagePieceCur.Selected = true;
							}
						}
					}
				}	
			}
		}
		/// <summary>
		/// Change la pièce dans la page de la vue sélectionnée
		/// </summary>
		/// <param name="bMettreAJour">true pour mettre à jour la page existante avec la pièce sélectionnée</param>
		private void ChangerPieceSelectDansPage(bool bMettreAJour)
		{
			// Builds the tab when there is none or its view has a zero handle. Otherwise, if
			// bMettreAJour is true, it points the existing view at the piece in slot 1 and
			// refreshes the title, icon and Tag; a slot value of 0 or less leaves the tab as it
			// is.
			PanelView pp = null;
			if (m_pagePieceSelect != null)
			{
				pp = m_pagePieceSelect.Control as PanelView;
			}

			if ((pp == null) || (pp.RefVue == System.IntPtr.Zero))
			{
				this.CreationPagePieceSelect();
			}
			else if (bMettreAJour)
			{
				int iPieceSelect = FormPrincipale.PontTalteNex.GetIntCommande(1);
				if (iPieceSelect > 0)
				{
					IntPtr pieceSelect = (System.IntPtr)iPieceSelect;
					pp.DataItem = pieceSelect;
					m_pagePieceSelect.Title = ResourceLoader.LoadString("IDS_LIAISONS");
					m_pagePieceSelect.ImageIndex = (int)TreeProjet.DonneImageItem(pieceSelect);
					m_pagePieceSelect.Tag = pieceSelect;
				}

			}
		}
		
		/// <summary>
		/// Only user clicks reach the core, sent as the VOIR_PIECES_APPUI action; the views are
		/// refreshed only when the box is turned on.
		/// </summary>
		private void checkBoxPiecesAppui_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!m_bInMAJModificationCommande)
			{
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VOIR_PIECES_APPUI);
				if (checkBoxPiecesAppui.Checked)
				{
					MAJVues(false);
				}
			}
		}

		private void btnAutreBlocPiece_Click(object sender, System.EventArgs e)
		{
            // With zero or one block the menu is not shown. Otherwise the checks are resynced from
            // slot 2, which the core may have changed since the menu was built, and the menu opens
            // at the button's right edge.
            if (contextMenuStripAutrePiece.Items.Count > 1)
			{
				// Il y a plus d'un item dans le menu
				// Il faut donc mettre a jour les checkbox
                int indexActif = FormPrincipale.PontTalteNex.GetIntCommande(2);
				for(int i=0; i<contextMenuStripAutrePiece.Items.Count; i++)
				{
					((ToolStripMenuItem)contextMenuStripAutrePiece.Items[i]).Checked = (i == indexActif);
				}

                contextMenuStripAutrePiece.Show(btnAutreBlocPiece, new Point(btnAutreBlocPiece.Width, 0));
			}
		}

		private void menuItemAutreBloc_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem mnuItem = sender as ToolStripMenuItem;

			// Clicking the item that is already checked does nothing; another item writes its Tag
			// position into slot 2, then the form and the views are refreshed.
			if ((mnuItem != null) && (!mnuItem.Checked))
			{
				int index = (int)mnuItem.Tag;
                if ((index > -1) && (contextMenuStripAutrePiece.Items.Count > 1))
				{
                    FormPrincipale.PontTalteNex.SetIntCommande(2, index);
					MAJModificationCommande(false);
					MAJVues(false);
				}
			}
		}
		
		/// <summary>
		/// Same handling as for the pieces box, using the VOIR_CANEVAS_APPUI action.
		/// </summary>
		private void checkBoxCanevasAppui_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!m_bInMAJModificationCommande)
			{
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VOIR_CANEVAS_APPUI);
				if (checkBoxCanevasAppui.Checked)
				{
					MAJVues(false);
				}
			}
		}

		private void btnAutreCanevas_Click(object sender, System.EventArgs e)
		{
            // Same as btnAutreBlocPiece_Click, with int slot 4 as the active canvas.
            if (contextMenuStripCanevas.Items.Count > 1)
			{
				// Il y a plus d'un item dans le menu
				// Il faut donc mettre a jour les checkbox
                int indexActif = FormPrincipale.PontTalteNex.GetIntCommande(4);
				for(int i=0; i<contextMenuStripCanevas.Items.Count; i++)
				{
					((ToolStripMenuItem)contextMenuStripCanevas.Items[i]).Checked = (i == indexActif);
				}

                contextMenuStripCanevas.Show(btnAutreCanevas, new Point(btnAutreCanevas.Width, 0));
			}
		}

		private void menuItemAutreCanevas_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem mnuItem = sender as ToolStripMenuItem;

			// Writes the chosen canvas position into int slot 4, then refreshes the form and the
			// views.
			if ((mnuItem != null) && (!mnuItem.Checked))
			{
				int index = (int)mnuItem.Tag;
                if ((index > -1) && (contextMenuStripCanevas.Items.Count > 0))
				{
                    FormPrincipale.PontTalteNex.SetIntCommande(4, index);
					MAJModificationCommande(false);
					MAJVues(false);
				}
			}
		}
		
		/// <summary>
		/// Whenever the extra tab exists, its view is refit and repainted. The command view and
		/// current page are refit only when bForcer is true or there is no extra tab, so switching
		/// blocks or canvases leaves the main zoom as it is while the tab is open.
		/// </summary>
		protected void MAJVues(bool bForcer)
		{
			if (m_pagePieceSelect != null)
			{
				// Mise à jour de la vue de la pièce sélectionnée dans l'onglet courant
				PanelView pp = m_pagePieceSelect.Control as PanelView;
				if (pp != null)
				{
                    FormPrincipale.PontTalteNex.ZoomTout(pp.RefVue);
					pp.Invalidate();
				}
			}

			if (bForcer || (m_pagePieceSelect == null))
			{
				// Mise à jour de la vue en cours de commande
                FormPrincipale.PontTalteNex.ZoomTout(FormPrincipale.PontTalteNex.GetVueCommande());

				if (m_pagePieceCur != null)
				{
					PanelView p = m_pagePieceCur.Control as PanelView;
					if (p != null)
					{
						p.Invalidate();
					}
				}
			}
		}
		
		private void btnProlongement_Click(object sender, System.EventArgs e)
		{
            // After the action, the wall type list is rebuilt from string slot 1, and the previous
            // choice is kept if it is still offered.
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PROLONGEMENT_PAROI);
			ChangerTypeMur();
		}
		
		private void btnParoiMitoyenne_Click(object sender, System.EventArgs e)
		{
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PAROI_MITOYENNE);
			ChangerTypeMur();
		}
		
		private void ChangerTypeMur()
		{
			// Remembers the selected text, then refills the list from string slot 1 split on ';'
			// with empty parts dropped. It selects the first entry, then reselects the remembered
			// one if FindString finds an entry beginning with it. For example, with "A;B;;C" and B
			// selected, the list becomes A, B, C and B stays selected. An empty slot leaves the
			// list empty.
			String strTypeMurs = "";
			if (comboBoxTypeMurs.SelectedItem != null)
			{
				strTypeMurs = comboBoxTypeMurs.SelectedItem.ToString();
			}

			comboBoxTypeMurs.Items.Clear();
            string strTypePiece = FormPrincipale.PontTalteNex.GetStringCommande(1);
			if (strTypePiece.Length > 0)
			{
				string[] strArray;
				strArray = strTypePiece.Split(new char[]{';'});
				if ((strArray != null) && (strArray.Length != 0))
				{
					for (uint i=0; i<strArray.Length; i++)
					{
						if (strArray[i].Length > 0)
						{
							comboBoxTypeMurs.Items.Add(strArray[i]);
						}
					}
					comboBoxTypeMurs.SelectedIndex = 0;	
					if (strTypeMurs != "")
					{
						int index = comboBoxTypeMurs.FindString(strTypeMurs);
						if (index > -1)
						{
							comboBoxTypeMurs.SelectedIndex = index;
						}
					}
				}
			}
		}

		/// <summary>
		/// A choice made by the user stores its position in int slot 6 and refreshes the form;
		/// changes made during updates by code are ignored.
		/// </summary>
		private void comboBoxTypeMurs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!m_bInMAJModificationCommande)
			{
                FormPrincipale.PontTalteNex.SetIntCommande(6, comboBoxTypeMurs.SelectedIndex);
				MAJModificationCommande(false);
			}
		}

		private void cbEpaisseur_DropDown(object sender, System.EventArgs e)
		{
			// Rebuilt on each opening from string slot 2 split on ';', so the list follows the
			// core; empty parts are skipped.
			cbEpaisseur.Items.Clear();
            string[] strValeurMesures = FormPrincipale.PontTalteNex.GetStringCommande(2).Split(new char[]{';'});
			if  (strValeurMesures != null)
			{
				for (uint i=0; i<strValeurMesures.Length; i++)
				{
					if (strValeurMesures[i].Length > 0)
					{
						cbEpaisseur.Items.Add(strValeurMesures[i]);
					}
				}
			}
		}

        private void btnInverser_Click(object sender, System.EventArgs e)
        {
            // Sends the INVERSER_LIAISON action unless a refresh by code is running.
            if (!m_bInMAJModificationCommande)
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INVERSER_LIAISON);
            }
        }

		private void cbEpaisseur_Leave(object sender, EventArgs e)
		{
            double value;

            // A valid value of zero or more is converted from the current unit to the default unit
            // and stored in double slot 1. Anything else clears the field and stores -1, which
            // virtualModificationCommande shows as an empty field.
            if (cbEpaisseur.GetValue(out value) && (value >= 0))
            {
                value = Unites.UniteCouranteVersDefaut(value, enumTypeUnite.LONGUEUR);
                FormPrincipale.PontTalteNex.SetDoubleCommande(1, value);
            }
            else
            {
                cbEpaisseur.Text = "";
                FormPrincipale.PontTalteNex.SetDoubleCommande(1, -1);
            }
		}

		// Méthodes associées aux boutons de validation
		private void btnCreer_Click(object sender, System.EventArgs e)
		{
			double value;

            // The typed thickness is stored before AJOUTER is sent so the core gets it first; an
            // invalid entry here leaves both the field and slot 1 unchanged.
            if (cbEpaisseur.GetValue(out value) && (value >= 0))
            {
                value = Unites.UniteCouranteVersDefaut(value, enumTypeUnite.LONGUEUR);
                FormPrincipale.PontTalteNex.SetDoubleCommande(1, value);
            }

			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.AJOUTER);

			// Fermeture de la vue temporaire ouverte.
			if ((m_pagePieceSelect != null) && (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.FERMER_VUE_SPECIALE) > 0))
			{
				m_bFermtureVueAutorisee = true;
				FormPrincipale.THIS.clientView.CloseView(m_pagePieceSelect.Handle);
				m_pagePieceSelect = null;
				m_bFermtureVueAutorisee = false;
                FormPrincipale.PontTalteNex.ZoomTout(FormPrincipale.PontTalteNex.GetVueCommande());
			}
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
            // After the undo, the extra tab is reopened if it is closed and the core allows
            // VOIR_AUTRES_PIECES, and both views are refit.
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);

			// Ouverture de la vue temporaire 
			if ((m_pagePieceSelect == null) && (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VOIR_AUTRES_PIECES) > 0))
			{
				this.ChangerPieceSelectDansPage(true);

				if (m_pagePieceSelect != null)
				{
					m_pagePieceSelect.Visible = true;
					PanelView pp = m_pagePieceSelect.Control as PanelView;
					if (pp != null)
					{
                        FormPrincipale.PontTalteNex.ZoomTout(pp.RefVue);
						pp.Invalidate();
					}
				}
                FormPrincipale.PontTalteNex.ZoomTout(FormPrincipale.PontTalteNex.GetVueCommande());
			}
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Hands btnUndo_Click and the undo button's text to FinCommandeOuUndo.
			FinCommandeOuUndo(new System.EventHandler(btnUndo_Click), btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// If FinCommande returns -1 or less, nothing more happens. Otherwise the current
			// page's Tag is used to list pieces, and the first piece has its images refreshed in
			// the project tree.
			if (FormPrincipale.THIS.FinCommande(true, false) > -1)
			{
				if (m_pagePieceCur.Tag != null)
				{
					nint [] pieceTable = FormPrincipale.PontTalteNex.GetListeItems(enumTypeObjet.PIECE, (nint)m_pagePieceCur.Tag);
					if (pieceTable != null)
					{
						nint pieceItem = pieceTable[0];
						if (pieceItem != IntPtr.Zero)
						{
							TreeProjet tree = FormPrincipale.THIS.GetTreeProjet();
							if (tree != null)
							{
								tree.MajImagesPieces(pieceItem);
							}
						}
					}
				}
			}
		}


#region Code généré par le Concepteur Windows Forms
		// REMARQUE : la procédure suivante est requise par le Concepteur Windows Forms.

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne pas modifier
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_LiaisonParoi));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxCanevasAppui = new System.Windows.Forms.CheckBox();
            this.btnAutreCanevas = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.checkBoxPiecesAppui = new System.Windows.Forms.CheckBox();
            this.btnAutreBlocPiece = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.contextMenuStripAutrePiece = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnAnnulerTout = new System.Windows.Forms.Button();
            this.labelAction = new System.Windows.Forms.Label();
            this.btnValider = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnParoiMitoyenne = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnProlongement = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnInverser = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnCreer = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.cbEpaisseur = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxTypeMurs = new System.Windows.Forms.ComboBox();
            this.contextMenuStripCanevas = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkBoxCanevasAppui);
            this.groupBox1.Controls.Add(this.btnAutreCanevas);
            this.groupBox1.Controls.Add(this.checkBoxPiecesAppui);
            this.groupBox1.Controls.Add(this.btnAutreBlocPiece);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, false);
            this.groupBox1.Size = new System.Drawing.Size(200, 84);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Liaisons";
            // 
            // checkBoxCanevasAppui
            // 
            this.checkBoxCanevasAppui.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxCanevasAppui.Location = new System.Drawing.Point(16, 51);
            this.checkBoxCanevasAppui.Name = "checkBoxCanevasAppui";
            this.helpProvider1.SetShowHelp(this.checkBoxCanevasAppui, true);
            this.checkBoxCanevasAppui.Size = new System.Drawing.Size(16, 27);
            this.checkBoxCanevasAppui.TabIndex = 4;
            this.checkBoxCanevasAppui.UseVisualStyleBackColor = true;
            this.checkBoxCanevasAppui.CheckedChanged += new System.EventHandler(this.checkBoxCanevasAppui_CheckedChanged);
            this.checkBoxCanevasAppui.MouseEnter += new System.EventHandler(this.checkBoxCanevasAppui_MouseEnter);
            this.checkBoxCanevasAppui.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnAutreCanevas
            // 
            this.btnAutreCanevas.AlwaysDrawBorder = true;
            this.btnAutreCanevas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutreCanevas.Location = new System.Drawing.Point(36, 51);
            this.btnAutreCanevas.Name = "btnAutreCanevas";
            this.btnAutreCanevas.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnAutreCanevas, false);
            this.btnAutreCanevas.Size = new System.Drawing.Size(149, 27);
            this.btnAutreCanevas.TabIndex = 5;
            this.btnAutreCanevas.Text = "Les canevas  >>";
            this.btnAutreCanevas.Click += new System.EventHandler(this.btnAutreCanevas_Click);
            this.btnAutreCanevas.MouseEnter += new System.EventHandler(this.btnAutreCanevas_MouseEnter);
            this.btnAutreCanevas.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // checkBoxPiecesAppui
            // 
            this.checkBoxPiecesAppui.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxPiecesAppui.Location = new System.Drawing.Point(15, 18);
            this.checkBoxPiecesAppui.Name = "checkBoxPiecesAppui";
            this.helpProvider1.SetShowHelp(this.checkBoxPiecesAppui, true);
            this.checkBoxPiecesAppui.Size = new System.Drawing.Size(16, 27);
            this.checkBoxPiecesAppui.TabIndex = 1;
            this.checkBoxPiecesAppui.UseVisualStyleBackColor = true;
            this.checkBoxPiecesAppui.CheckedChanged += new System.EventHandler(this.checkBoxPiecesAppui_CheckedChanged);
            this.checkBoxPiecesAppui.MouseEnter += new System.EventHandler(this.checkBoxPiecesAppui_MouseEnter);
            this.checkBoxPiecesAppui.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnAutreBlocPiece
            // 
            this.btnAutreBlocPiece.AlwaysDrawBorder = true;
            this.btnAutreBlocPiece.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutreBlocPiece.Location = new System.Drawing.Point(35, 18);
            this.btnAutreBlocPiece.Name = "btnAutreBlocPiece";
            this.btnAutreBlocPiece.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnAutreBlocPiece, false);
            this.btnAutreBlocPiece.Size = new System.Drawing.Size(149, 27);
            this.btnAutreBlocPiece.TabIndex = 0;
            this.btnAutreBlocPiece.Text = "Les autres blocs   >>";
            this.btnAutreBlocPiece.Click += new System.EventHandler(this.btnAutreBlocPiece_Click);
            this.btnAutreBlocPiece.MouseEnter += new System.EventHandler(this.btnAutreBlocPiece_MouseEnter);
            this.btnAutreBlocPiece.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // contextMenuStripAutrePiece
            // 
            this.contextMenuStripAutrePiece.Name = "contextMenuStripAutrePiece";
            this.contextMenuStripAutrePiece.Size = new System.Drawing.Size(61, 4);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
            this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUndo.Location = new System.Drawing.Point(6, 314);
            this.btnUndo.Name = "btnUndo";
            this.helpProvider1.SetShowHelp(this.btnUndo, false);
            this.btnUndo.Size = new System.Drawing.Size(200, 32);
            this.btnUndo.TabIndex = 5;
            this.btnUndo.Text = "Annuler dernière action";
            this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnAnnulerTout
            // 
            this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
            this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnnulerTout.Location = new System.Drawing.Point(110, 353);
            this.btnAnnulerTout.Name = "btnAnnulerTout";
            this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
            this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
            this.btnAnnulerTout.TabIndex = 4;
            this.btnAnnulerTout.Text = "   Annuler";
            this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
            // 
            // labelAction
            // 
            this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelAction.ForeColor = System.Drawing.Color.White;
            this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAction.Location = new System.Drawing.Point(6, 266);
            this.labelAction.Name = "labelAction";
            this.helpProvider1.SetShowHelp(this.labelAction, false);
            this.labelAction.Size = new System.Drawing.Size(200, 42);
            this.labelAction.TabIndex = 2;
            // 
            // btnValider
            // 
            this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
            this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnValider.Location = new System.Drawing.Point(6, 353);
            this.btnValider.Name = "btnValider";
            this.helpProvider1.SetShowHelp(this.btnValider, false);
            this.btnValider.Size = new System.Drawing.Size(96, 32);
            this.btnValider.TabIndex = 3;
            this.btnValider.Text = "   Valider";
            this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnParoiMitoyenne);
            this.groupBox2.Controls.Add(this.btnProlongement);
            this.groupBox2.Controls.Add(this.btnInverser);
            this.groupBox2.Controls.Add(this.btnCreer);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cbEpaisseur);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBoxTypeMurs);
            this.groupBox2.Location = new System.Drawing.Point(6, 87);
            this.groupBox2.Name = "groupBox2";
            this.helpProvider1.SetShowHelp(this.groupBox2, false);
            this.groupBox2.Size = new System.Drawing.Size(200, 174);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Type de paroi ";
            // 
            // btnParoiMitoyenne
            // 
            this.btnParoiMitoyenne.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Heading;
            this.btnParoiMitoyenne.Image = ((System.Drawing.Image)(resources.GetObject("btnParoiMitoyenne.Image")));
            this.btnParoiMitoyenne.Location = new System.Drawing.Point(56, 19);
            this.btnParoiMitoyenne.Name = "btnParoiMitoyenne";
            this.btnParoiMitoyenne.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnParoiMitoyenne, true);
            this.btnParoiMitoyenne.Size = new System.Drawing.Size(32, 32);
            this.btnParoiMitoyenne.TabIndex = 1;
            this.btnParoiMitoyenne.Click += new System.EventHandler(this.btnParoiMitoyenne_Click);
            this.btnParoiMitoyenne.MouseEnter += new System.EventHandler(this.btnParoiMitoyenne_MouseEnter);
            this.btnParoiMitoyenne.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnProlongement
            // 
            this.btnProlongement.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Heading;
            this.btnProlongement.Image = ((System.Drawing.Image)(resources.GetObject("btnProlongement.Image")));
            this.btnProlongement.Location = new System.Drawing.Point(18, 19);
            this.btnProlongement.Name = "btnProlongement";
            this.btnProlongement.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnProlongement, true);
            this.btnProlongement.Size = new System.Drawing.Size(32, 32);
            this.btnProlongement.TabIndex = 0;
            this.btnProlongement.Click += new System.EventHandler(this.btnProlongement_Click);
            this.btnProlongement.MouseEnter += new System.EventHandler(this.btnProlongement_MouseEnter);
            this.btnProlongement.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnInverser
            // 
            this.btnInverser.AlwaysDrawBorder = true;
            this.btnInverser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInverser.Location = new System.Drawing.Point(16, 56);
            this.btnInverser.Name = "btnInverser";
            this.btnInverser.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnInverser, false);
            this.btnInverser.Size = new System.Drawing.Size(169, 27);
            this.btnInverser.TabIndex = 2;
            this.btnInverser.Text = "Inverser";
            this.btnInverser.Click += new System.EventHandler(this.btnInverser_Click);
            this.btnInverser.MouseEnter += new System.EventHandler(this.btnInverser_MouseEnter);
            this.btnInverser.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnCreer
            // 
            this.btnCreer.AlwaysDrawBorder = true;
            this.btnCreer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreer.Location = new System.Drawing.Point(16, 140);
            this.btnCreer.Name = "btnCreer";
            this.btnCreer.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnCreer, false);
            this.btnCreer.Size = new System.Drawing.Size(169, 27);
            this.btnCreer.TabIndex = 5;
            this.btnCreer.Text = "Créer la liaison";
            this.btnCreer.Click += new System.EventHandler(this.btnCreer_Click);
            this.btnCreer.MouseEnter += new System.EventHandler(this.btnCreer_MouseEnter);
            this.btnCreer.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(9, 116);
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, false);
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Epaisseur :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbEpaisseur
            // 
            this.cbEpaisseur.FormattingEnabled = true;
            this.cbEpaisseur.Location = new System.Drawing.Point(84, 113);
            this.cbEpaisseur.Name = "cbEpaisseur";
            this.helpProvider1.SetShowHelp(this.cbEpaisseur, true);
            this.cbEpaisseur.Size = new System.Drawing.Size(60, 21);
            this.cbEpaisseur.TabIndex = 4;
            this.cbEpaisseur.DropDown += new System.EventHandler(this.cbEpaisseur_DropDown);
            this.cbEpaisseur.Leave += new System.EventHandler(this.cbEpaisseur_Leave);
            this.cbEpaisseur.MouseEnter += new System.EventHandler(this.cbEpaisseur_MouseEnter);
            this.cbEpaisseur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // label3
            // 
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(9, 91);
            this.label3.Name = "label3";
            this.helpProvider1.SetShowHelp(this.label3, true);
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Type :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxTypeMurs
            // 
            this.comboBoxTypeMurs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTypeMurs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypeMurs.FormattingEnabled = true;
            this.comboBoxTypeMurs.Location = new System.Drawing.Point(84, 88);
            this.comboBoxTypeMurs.Name = "comboBoxTypeMurs";
            this.helpProvider1.SetShowHelp(this.comboBoxTypeMurs, true);
            this.comboBoxTypeMurs.Size = new System.Drawing.Size(101, 21);
            this.comboBoxTypeMurs.TabIndex = 3;
            this.comboBoxTypeMurs.SelectedIndexChanged += new System.EventHandler(this.comboBoxTypeMurs_SelectedIndexChanged);
            this.comboBoxTypeMurs.MouseEnter += new System.EventHandler(this.comboBoxTypeMurs_MouseEnter);
            this.comboBoxTypeMurs.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // contextMenuStripCanevas
            // 
            this.contextMenuStripCanevas.Name = "contextMenuStripCanevas";
            this.contextMenuStripCanevas.Size = new System.Drawing.Size(61, 4);
            // 
            // Com_LiaisonParoi
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(214, 540);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnAnnulerTout);
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.btnValider);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.helpProvider1.SetHelpKeyword(this, "Web_AddLiaison.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Com_LiaisonParoi";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Liaison parois";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		protected override void Dispose( bool disposing )
		{
			// Disposing the designer container also disposes the two context menus created with
			// it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
