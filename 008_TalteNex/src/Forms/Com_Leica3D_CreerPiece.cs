/*
 * Runs the panel for the room-creation command fed by a 3D laser measuring device. It talks to the
 * command through FormPrincipale.PontTalteNex: it writes numbered int, double and string slots and
 * fires actions with SetActionCommande. virtualModificationCommande refreshes the controls from
 * whatever the command currently allows, with different work for each of the three tabs. The
 * constructor does several setup steps in order: it sorts the project's other rooms into
 * same-block and other-block lists by probing the command, fills the canvas menu, and sets up the
 * numeric inputs. Device readings arrive through ReceptionLeica3D (a point) and ReceptionMesure (a
 * distance). The add buttons open the room's view and hand over to another command.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Crownwood.DotNetMagic.Controls;
using Commun;
using Commun.Various.AppSettings.Profile;
using Commun.XD2Components.Controls;
namespace TalteNex.Forms
{
	/// <summary>
    /// Description résumée de Com_Leica3D_CreerPiece.
    /// </summary>
    public class Com_Leica3D_CreerPiece : TalteNex.Forms.Com_Generic
    {
         /// <summary>
         /// Numbered slots of the command (enumCommande.CREER_PIECE_LEICA3D): int slots 1 to 7,
         /// double slots (wall thickness 3, length 1, the measured point 10 to 12) and string
         /// slots (the thicknesses offered 1, the wall type 2).
         /// </summary>
         public enum enumTypeCommande
         {
            TYPECOMMANDE_DATA_EN_COURS = 1,     // int: reference room for the level difference (0 none)
            TYPECOMMANDE_TYPECONTOUR = 2,       // int: 1 when that room is in the current block
            TYPECOMMANDE_NBTABSTRING_INFOS = 3, // int: number of canvases
            TYPECOMMANDE_INDICECANEVAS = 4,     // int: canvas shown (0 the room's own)
            TYPECOMMANDE_ANGLEDROIT = 5,        // int: 1 once a wall gives the length, 0 right angle
            TYPECOMMANDE_INDICE_MATERIAU = 6,   // int: wall type chosen
            TYPECOMMANDE_WID_BTN_1 = 7,         // int: 1 while the "other canvas" menu is open
            /// <summary>
            /// Double and string slots are numbered apart from int slots, since each kind has its
            /// own get and set call, so these values can repeat the int numbers without clashing.
            /// </summary>
            TYPECOMMANDE_DISTANCE = 1,          // double: length typed for the last wall
            TYPECOMMANDE_EPAISSEURMUR = 3,      // double: wall thickness (-1 none)
            TYPECOMMANDE_ORIGINE_X = 10,        // double: point measured by the device
            TYPECOMMANDE_ORIGINE_Y = 11,
            TYPECOMMANDE_ORIGINE_Z = 12,
            TYPECOMMANDE_EQUIPEMENT = 1,        // string: thicknesses offered, separated by ';'
            TYPECOMMANDE_MATERIAU = 2           // string: wall type
         }
         /// <summary>
         /// Lists of the command read through GetTabStringCommande: the canvases.
         /// </summary>
         public enum enumTabString
         {
            /// <summary>
            /// Read as GetTabStringCommande(1, i) for i from 0 to the count in int slot 3, one
            /// entry per canvas.
            /// </summary>
            TABSTRING_INFO = 1
         }
         private IntPtr m_dataPiece;   // l'id de la pièce en cours d'ajout
         /// <summary>
         /// The panel of the tab page passed to the constructor. It stays null when there is no
         /// page or its control is not a PanelView, and then ZoomToutMAJVue does nothing.
         /// </summary>
         private PanelView  m_panelCourant;
         string m_strTexteLongueurDerniereParoi;      // le texte initial du label de longueur
         /// <summary>
         /// Other rooms of the same project that the command reports as lying in the current block.
         /// The list stays null until the first such room is found.
         /// </summary>
         private System.Collections.ArrayList m_arrayDataPieceDsBloc;
         /// <summary>
         /// Other rooms of the project outside the current block, offered by ChoixPieceHorsBloc. If
         /// both lists are null or empty, the level-difference button is disabled.
         /// </summary>
         private System.Collections.ArrayList m_arrayDataPieceHorsBloc;
         /// <summary>
         /// This flag is true while virtualModificationCommande writes to the controls. The tab,
         /// checkbox, combo and length handlers return early while it is set, so values set by code
         /// are not sent back to the command as user actions.
         /// </summary>
         private bool m_bInMAJModificationCommande;
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public Com_Leica3D_CreerPiece(IntPtr dataPiece,  Crownwood.DotNetMagic.Controls.TabPage page)
        {
			//
			// Requis pour la prise en charge du Concepteur Windows Form
			//
			InitializeComponent();

         // The flag is cleared before ChangerTypeMur runs below, so the first selection in the
         // wall-type combo does reach its SelectedIndexChanged handler.
         this.m_bInMAJModificationCommande = false;
         m_dataPiece = dataPiece;
         if (page != null)
         {
            // The panel is kept only when the page's control really is a PanelView; otherwise the
            // field stays null.
            this.m_panelCourant = page.Control as PanelView;
         }
         // The label text set in the designer is kept here so virtualModificationCommande can
         // restore it after showing the right-angle text.
         m_strTexteLongueurDerniereParoi = this.labelLongueur.Text;
         // Magenta serves as the transparent key colour for each button image. Each image is cast
         // to Bitmap and null-checked, so an image that is not a Bitmap is left as it is.
         Bitmap btmUndo = this.btnUndo.Image as Bitmap;
         if (btmUndo != null)
            btmUndo.MakeTransparent(Color.Magenta);
         Bitmap btmValider = this.btnValider.Image as Bitmap;
         if (btmValider != null)
            btmValider.MakeTransparent(Color.Magenta);
         Bitmap btmAnnuler = this.btnAnnulerTout.Image as Bitmap;
         if (btmAnnuler != null)
            btmAnnuler.MakeTransparent(Color.Magenta);
         Bitmap btmDistoPlaf = this.btnDistoPlaf.Image as Bitmap;
         if (btmDistoPlaf != null)
            btmDistoPlaf.MakeTransparent(Color.Magenta);
         Bitmap btmDistoMurCache = this.btnDistoMurCache.Image as Bitmap;
         if (btmDistoMurCache != null)
            btmDistoMurCache.MakeTransparent(Color.Magenta);
         Bitmap btmDistoMurCoin = this.btnDistoMurCoin.Image as Bitmap;
         if (btmDistoMurCoin != null)
            btmDistoMurCoin.MakeTransparent(Color.Magenta);
         Bitmap btmDistoMurArc = this.btnDistoMurArc.Image as Bitmap;
         if (btmDistoMurArc != null)
            btmDistoMurArc.MakeTransparent(Color.Magenta);
         
         Bitmap btmParoiOpp = this.btnParoiOpp.Image as System.Drawing.Bitmap;
         if (btmParoiOpp != null)
            btmParoiOpp.MakeTransparent(System.Drawing.Color.Magenta);
         Bitmap btmParoiProlog = this.btnParoiProlongement.Image as System.Drawing.Bitmap;
         if (btmParoiProlog != null)
            btmParoiProlog.MakeTransparent(System.Drawing.Color.Magenta);

         // The other rooms are sorted only when the project tree exists. The room must have
         // exactly one parent PROJET, and that project must list more than one room, meaning at
         // least one room besides this one.
         if (FormPrincipale.THIS.GetTreeProjet() != null)
         {
            // mise à jour des comboBox selon la pièce
            IntPtr[] tabPiece = FormPrincipale.PontTalteNex.GetListeItems((VizaLien.VizaPont.enumTypeObjet.PROJET), m_dataPiece);
            if (tabPiece != null && tabPiece.Length == 1)
            {
               IntPtr[] tabPieces = FormPrincipale.PontTalteNex.GetListeItems((VizaLien.VizaPont.enumTypeObjet.PIECE), tabPiece[0]);
               if (tabPieces != null && tabPieces.Length > 1)
               {
                  foreach (IntPtr dataPieceEnCours in tabPieces)
                  {
                     if (dataPieceEnCours != m_dataPiece)
                     {
                        // This is a probe. Each candidate room is written into int slot 1, and int
                        // slot 2 is then read to learn whether that room lies in the current block
                        // (greater than 0) or not.
                        FormPrincipale.PontTalteNex.SetIntCommande((int)enumTypeCommande.TYPECOMMANDE_DATA_EN_COURS, (int)dataPieceEnCours);
                        if (FormPrincipale.PontTalteNex.GetIntCommande((int)enumTypeCommande.TYPECOMMANDE_TYPECONTOUR) > 0)
                        {
                           // pièce dans le même bloc
                           if (m_arrayDataPieceDsBloc == null)
                              m_arrayDataPieceDsBloc = new System.Collections.ArrayList();
                           m_arrayDataPieceDsBloc.Add(dataPieceEnCours);
                        }
                        else
                        {
                           if (m_arrayDataPieceHorsBloc == null)
                              m_arrayDataPieceHorsBloc = new System.Collections.ArrayList();
                           m_arrayDataPieceHorsBloc.Add(dataPieceEnCours);
                        }
                     }
                  }
                  // After probing, the slot is reset to -1 so that no reference room stays
                  // selected from the sorting.
                  FormPrincipale.PontTalteNex.SetIntCommande((int)enumTypeCommande.TYPECOMMANDE_DATA_EN_COURS, -1);
               }
            }
         }
         // The canvas menu gets one entry per canvas. An entry is checked when its position equals
         // the canvas index the command reports in int slot 4.
         int  nbre = FormPrincipale.PontTalteNex.GetIntCommande((int)enumTypeCommande.TYPECOMMANDE_NBTABSTRING_INFOS);	// nb de canevas
         int	iIndiceCanevas	= FormPrincipale.PontTalteNex.GetIntCommande((int)enumTypeCommande.TYPECOMMANDE_INDICECANEVAS); // 0 indicie normal < 0 => autre canevas
         for (int i = 0; i < nbre; i++)
         {
            ToolStripMenuItem toolItem;
            toolItem = new ToolStripMenuItem(FormPrincipale.PontTalteNex.GetTabStringCommande((int)enumTabString.TABSTRING_INFO, i));
            // The Tag holds the canvas index that menuItemAutreCanevas_Click writes back to int
            // slot 4.
            toolItem.Tag = i;
            if (iIndiceCanevas == i)
               toolItem.Checked = true;
            else
               toolItem.Checked = false;
            toolItem.Click += new System.EventHandler(this.menuItemAutreCanevas_Click);
            this.contextMenuStripCanevas.Items.Add(toolItem);
         }
         // Zooms the command's view to show everything before the first refresh.
         FormPrincipale.PontTalteNex.ZoomTout(FormPrincipale.PontTalteNex.GetVueCommande());
         // Fills the wall-type combo from string slot 2 before the first refresh selects an index
         // in it.
         this.ChangerTypeMur();

         // A non-zero value for AfficherClavierNumerique in the Interface section of the settings
         // turns on the on-screen numeric keyboard for both numeric inputs.
         bool bSaisieSimplifiee = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0;
         // régler les unités pour la longueur
         this.tbLongueur.SetChiffresApresVirgule(3);
         this.tbLongueur.SetInputType(NumericEdit.NumericEditType.Double);
         this.tbLongueur.SetIntervalValue(NumericEdit.IntervalEditType.All);
         this.tbLongueur.SetNumericKeyboard(bSaisieSimplifiee);
         // régler les unités pour l'épaisseur
         this.cbEpaisseur.SetChiffresApresVirgule(3);
         this.cbEpaisseur.SetInputType(NumericComboBox.NumericEditType.Double);
         this.cbEpaisseur.SetIntervalValue(NumericComboBox.IntervalEditType.All);
         this.cbEpaisseur.SetNumericKeyboard(bSaisieSimplifiee);

         // replacer les boutons Valider et Annuler
         int iDiffWidth = this.Width - (this.btnValider.Width + this.btnAnnulerTout.Width);
         this.AddCtrlDynamicWidth(this.btnValider, 0.5, -0.5 * iDiffWidth);
         this.AddCtrlDynamicWidth(this.btnAnnulerTout, 0.5, -0.5 * iDiffWidth);

         // The text size defaults to 8 when not set. The icons then measure 2 * 8 + 1 = 17 pixels
         // square.
         int iTexte = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
         Size sizeIconeMenu = new Size(2 * iTexte + 1, 2 * iTexte + 1);
         this.ChangerTailleMenus(iTexte, sizeIconeMenu);
         this.btnAutreBlocPiece.Enabled = false;

         // The first refresh runs without a click in the view, so the controls start out matching
         // the command's state.
         this.MAJModificationCommande(false);
         SetLabelForTooltips(this.labelAction);
      }

      /// <summary>
      /// Returns -1 when the room has no main contour. In that case it shows a message and restarts
      /// the same command on the room. It returns 0 when the room's view opens and OUVERTURE is
      /// allowed, after starting the point-drawing command. In every other case, including bValider
      /// false, it returns 1.
      /// </summary>
      public override short FinDialog(bool bValider)
      {
         if (bValider)
         {
            if (FormPrincipale.PontTalteNex.PieceAContourPrincipal(m_dataPiece) == false)
            {
               // The message depends on whether closing is allowed. If VALIDE_FERME is allowed, it
               // asks the user to close the main contour; otherwise it reports the contour as
               // invalid.
               bool bFermerContour = (FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.VALIDE_FERME) > 0);
               if (bFermerContour == false)
               {
                  FormPrincipale.ShowMessage(Commun.ResourceLoader.LoadString("IDS_CONTOUR_NON_VALIDE"));
               }
               else
               {
                  FormPrincipale.ShowMessage(Commun.ResourceLoader.LoadString("IDS_CONTOUR_PRINC_FERMER"));
               }
               FormPrincipale.THIS.DebutCommande(VizaLien.VizaPont.enumCommande.CREER_PIECE_LEICA3D, m_dataPiece, 0);
               return -1;
            }
            else if (FormPrincipale.THIS.clientView.CreerUneVueParData(m_dataPiece, true, (int)TreeProjet.DonneImageItem(m_dataPiece)) != IntPtr.Zero)
            {
               if (FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.OUVERTURE) > 0)
               {
                  FormPrincipale.THIS.DebutCommande(VizaLien.VizaPont.enumCommande.DESSIN_POINTS, IntPtr.Zero, 0);
                  return 0;
               }
            }
         }
         return 1;
      }
   
      /// <summary>
      /// Both context menus get a new font of the same name at size iTexte, and their icons scale
      /// to sizeIconeMenu.
      /// </summary>
      public override void ChangerTailleMenus(int iTexte, Size sizeIconeMenu)
      {
         this.contextMenuStripCanevas.Font = new System.Drawing.Font(this.contextMenuStripCanevas.Font.Name, iTexte);
         this.contextMenuStripDiffNiv.Font = new System.Drawing.Font(this.contextMenuStripDiffNiv.Font.Name, iTexte);

         this.contextMenuStripCanevas.ImageScalingSize = sizeIconeMenu;
         this.contextMenuStripDiffNiv.ImageScalingSize = sizeIconeMenu;
      }
      /// <summary>
      /// Returns false without doing anything when called again during its own refresh; otherwise
      /// it refreshes and returns true. The common buttons and the four device buttons are updated
      /// on every tab, and the other controls only for the selected tab.
      /// </summary>
      protected override bool virtualModificationCommande(bool bClicDansVue)
      {
         if (m_bInMAJModificationCommande == true)
            return false;
         this.m_bInMAJModificationCommande = true;
         bool bMessage = false;
         this.MAJBoutonsCommuns(this.btnValider, this.btnAnnulerTout, this.btnUndo);

         // boutons de commandes
         EnableAndCheck(this.btnDistoPlaf, VizaLien.VizaPont.enumAction.PLAFOND);
         EnableAndCheck(this.btnDistoMurCache, VizaLien.VizaPont.enumAction.MUR_COIN_CACHE);
         EnableAndCheck(this.btnDistoMurCoin, VizaLien.VizaPont.enumAction.MUR_COIN);
         EnableAndCheck(this.btnDistoMurArc, VizaLien.VizaPont.enumAction.MUR_ARC);

         // Tab 0 is the wall page. Its label shows the right-angle text while int slot 5 is 0 or
         // less, and the saved designer text once a wall gives the length.
         if (this.tabControlLeica.SelectedIndex == 0)
         {
            // longueur
            if (FormPrincipale.PontTalteNex.GetIntCommande((int)enumTypeCommande.TYPECOMMANDE_ANGLEDROIT) > 0)
               this.labelLongueur.Text = m_strTexteLongueurDerniereParoi;
            else // angle droit
               this.labelLongueur.Text = Commun.ResourceLoader.LoadString("IDS_LONGUEUR_ANGLE_DROIT");
            EnableAndCheck(this.tbLongueur, VizaLien.VizaPont.enumAction.CHANGE_LONGUEUR);
            EnableAndCheck(this.btnFermerContour, VizaLien.VizaPont.enumAction.VALIDE_FERME);
            EnableAndCheck(this.btnInverserParcoursPiece, VizaLien.VizaPont.enumAction.INVERSER_SENS);
            // The level-difference button is enabled only when at least one other room was found.
            // It shows as pushed only while int slot 1 holds a positive value.
            if ((m_arrayDataPieceDsBloc != null && m_arrayDataPieceDsBloc.Count > 0) ||
               (m_arrayDataPieceHorsBloc != null && m_arrayDataPieceHorsBloc.Count > 0))
            {
               this.btnDiffNiveau.Enabled = true;
               this.btnDiffNiveau.Pushed = (FormPrincipale.PontTalteNex.GetIntCommande((int)enumTypeCommande.TYPECOMMANDE_DATA_EN_COURS) > 0);
            }
            else
               this.btnDiffNiveau.Enabled = false;
         }
         else if (this.tabControlLeica.SelectedIndex == 1)
         {
            // liaison
            EnableAndCheck(this.checkBoxPiecesAppui, VizaLien.VizaPont.enumAction.VOIR_PIECES_APPUI);
            EnableAndCheck(this.checkBoxCanevasAppui, VizaLien.VizaPont.enumAction.VOIR_CANEVAS_APPUI);
            // Picking another canvas requires the canvas checkbox to be ticked and more than one
            // canvas to exist.
            if (this.checkBoxCanevasAppui.Checked)
               this.btnAutreCanevas.Enabled = (FormPrincipale.PontTalteNex.GetIntCommande((int)enumTypeCommande.TYPECOMMANDE_NBTABSTRING_INFOS) > 1);
            else
               this.btnAutreCanevas.Enabled = false;
            EnableAndCheck(this.btnParoiProlongement, VizaLien.VizaPont.enumAction.PROLONGEMENT_PAROI);
            EnableAndCheck(this.btnParoiOpp, VizaLien.VizaPont.enumAction.PAROI_MITOYENNE);
            EnableAndCheck(this.btnParoiValider, VizaLien.VizaPont.enumAction.FIN_MUR);
            // epaisseur
            EnableAndCheck(this.cbEpaisseur, VizaLien.VizaPont.enumAction.CHANGE_EPAISSEUR);
            // A negative thickness, as written by cbEpaisseur_Leave when the field is empty, shows
            // as an empty field.
            double dEpaisseur = FormPrincipale.PontTalteNex.GetDoubleCommande((int)enumTypeCommande.TYPECOMMANDE_EPAISSEURMUR);
            if (dEpaisseur >= 0)
               SetNumeric(this.cbEpaisseur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR, dEpaisseur);
            else
               this.cbEpaisseur.Text = "";
            // type de murs
            EnableAndCheck(this.comboBoxTypeMurs, VizaLien.VizaPont.enumAction.CHANGE_TYPE);
            int nIndice = FormPrincipale.PontTalteNex.GetIntCommande((int)enumTypeCommande.TYPECOMMANDE_INDICE_MATERIAU);
            // An index of 0 or less selects the first wall type. Because the guard flag is set,
            // this selection is not written back to int slot 6.
            if (nIndice > 0)
               this.comboBoxTypeMurs.SelectedIndex = nIndice;
            else
               this.comboBoxTypeMurs.SelectedIndex = 0;
         }
         else
         {
            // tabPageAdd 
         bool bActionEnCours;
         bool bDispo;
            // All the add buttons share the state of AJOUTER.
            this.GetEnableAndCheck(VizaLien.VizaPont.enumAction.AJOUTER, out bActionEnCours, out bDispo);

            EnableAndCheck(this.btnAddPointSeul, bActionEnCours, bDispo);
            EnableAndCheck(this.btnAddEquipement, bActionEnCours, bDispo);
            EnableAndCheck(this.btnAddPoteau, bActionEnCours, bDispo);
            EnableAndCheck(this.btnAddParoi, bActionEnCours, bDispo);
            EnableAndCheck(this.btnAddOuverture, bActionEnCours, bDispo);
            EnableAndCheck(this.btnAddOuvertureAutrePiece, bActionEnCours, bDispo);
            // While an add is in progress, the status label keeps the add-object text. bMessage
            // then stops the command text from replacing it.
            if (bActionEnCours)
            {
               this.m_strAction = Commun.ResourceLoader.LoadString("IDS_BTN_ADD_OBJET");
               bMessage = true;
            }
         }
         if (bMessage == false)
            this.m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();

         // m_strAction is also what all_MouseLeave puts back after a hover text.
         labelAction.Text = this.m_strAction;
         this.m_bInMAJModificationCommande = false;
         return true;
      }

      /// <summary>
      /// Tells the command through int slot 7 whether the link page (index 1) is shown, then
      /// refreshes. Tab changes made by the refresh itself are ignored.
      /// </summary>
      private void tabControlLeica_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         if (this.m_bInMAJModificationCommande == true)
            return;
         if (this.tabControlLeica.SelectedIndex == 1)
         {  // page pour la liaison
            FormPrincipale.PontTalteNex.SetIntCommande((int)enumTypeCommande.TYPECOMMANDE_WID_BTN_1, 1);
         }
         else
         {
            FormPrincipale.PontTalteNex.SetIntCommande((int)enumTypeCommande.TYPECOMMANDE_WID_BTN_1, 0);
         }
         MAJModificationCommande(false);
      }

      /// <summary>
      /// After a command laid over this one returns, the layout is redone and the view is zoomed
      /// again.
      /// </summary>
      public override void RetourCommandeSuperposee()
      {
         Com_Generic_SizeChanged(null, null);
         ZoomToutMAJVue();
      }
      /// <summary>
      /// Each MouseEnter handler below puts a help text in the status label, and this handler
      /// brings back the current action text when the pointer leaves.
      /// </summary>
      private void all_MouseLeave(object sender, System.EventArgs e)
      {
         this.labelAction.Text = this.m_strAction;
      }

      private void btnDistoPlaf_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_PLAF_LEICA3D");
      }

      private void btnDistoMur_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_TYPE_MUR_LEICA3D");
      }

      private void tbLongueur_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_LONGUEUR_PAROI");
      }

      private void btnParoiAppui_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_TYPE_APPUI");
      }

      private void btnParoiValider_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_VALIDE_APPUI_EN_COURS");
      }

      private void checkBoxPiecesAppui_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_CACHER_PIECE_APPUI");
      }

      private void checkBoxCanevasAppui_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_CACHER_CANEVAS_APPUI");
      }

      private void btnAutreCanevas_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_AFFICHER_AUTRES_CANEVAS");
      }

      private void btnInverserParcoursPiece_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_CHANGEDEPART");
      }


      private void btnDiffNiveau_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_DIFF_NIV");
      }

      private void btnFermerContour_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_FERME_ET_VALIDE_CONT");
      }

      private void btnAddPointSeul_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_ADD_POINT");
      }

      private void btnAddEquipement_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_ADD_EQUIP");
      }

      private void btnAddPoteau_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_ADD_POTEAU");
      }

      private void btnAddParoi_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_ADD_PAROI");
      }

      private void btnAddOuverture_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_ADD_OUV");
      }
   
      private void btnAddOuvertureAutrePiece_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_ADD_OUV_AUTRES_PIECES");
      }
      private void btnAddObjet3D_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_ADD_OBJ3D");
      }
      private void btnAddPoutres_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_ADD_POUTRES");
      }
      private void comboBoxTypeMurs_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_COMBO_CHANGE_TYPE_MURS");
      }
      private void cbEpaisseur_MouseEnter(object sender, System.EventArgs e)
      {
         this.labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_MESURE_DISTANCE");
      }

   #region COM_GENERIC_LEICA3D
   // surcharge des méthodes de Com_Generic pour gérer l'appareil 3D Leica du Disto série8
   // la commande utilise ces méthodes pour savoir si elle accèpte une telle intervention
   // les actions utilisées sont 
   //    PLAFOND                                  (mesure distance depuis lunette) 
   //    MUR_COIN_CACHE                           (mesure distance voile/mur depuis lunette) 
   //    MUR_COIN                                 (meusure distance coin d'un mur depuis lunette) 
   //    MUR_ARC                                  (meusure distance arc de cercle mur depuis lunette) 

   public override bool EstUneCommandePourAppareil3D()
   {
      // Always true, so the shared code treats this command as one driven by the 3D device.
      return true; 
   }

   public override bool EnableMesureAppareil3D()
   {
      // Laser measurement is offered only while the command accepts VALEUR_3D.
      if (FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.VALEUR_3D) > 0)
         return true;   // mesure par point laser
      return false;
   }

   /// <summary>
   /// Moving the device is offered only while the command allows DEPLACER.
   /// </summary>
   public override bool EnableDeplaceAppareil3D()
   {
      if (FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.DEPLACER) > 0)
         return true;
      return false;
   }

   /// <summary>
   /// Null means no reading: the next request is reset to a plain measure and the method returns. A
   /// point with valid XY and Z is sent to the command. Any other point shows an error, and every
   /// path that gets a reading also resets the request to Mesure.
   /// </summary>
   public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
   {
      if (infosLeica3D == null)
      {
         InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
         return;
      }
      if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
      {
         // émulation de mise à jour des valeurs saisies au clavier pour cbEpaisseur
         cbEpaisseur_Leave(null, null);

         // appel de la commande avec les bonnes coordonnées cibles
         double xRel, yRel, zRel;
         InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible,
                                                               out xRel, out yRel, out zRel);
         // The three coordinate slots must be filled before VALEUR_3D is fired, because the action
         // reads the point from them.
         FormPrincipale.PontTalteNex.SetDoubleCommande((int)enumTypeCommande.TYPECOMMANDE_ORIGINE_X, xRel); 
         FormPrincipale.PontTalteNex.SetDoubleCommande((int)enumTypeCommande.TYPECOMMANDE_ORIGINE_Y, yRel); 
         FormPrincipale.PontTalteNex.SetDoubleCommande((int)enumTypeCommande.TYPECOMMANDE_ORIGINE_Z, zRel); 
         FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.VALEUR_3D);
      }
      else
      {
         FormPrincipale.ShowMessage(Commun.ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
      }
      InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
   }
   /// <summary>
   /// Zooms the panel's view to its full extent and repaints it. Without a panel it does nothing.
   /// </summary>
   private void ZoomToutMAJVue()
   {
      if (m_panelCourant != null)
      {
         FormPrincipale.PontTalteNex.ZoomTout(m_panelCourant.RefVue);
         m_panelCourant.Invalidate();
      }
   }
   /// <summary>
   /// Each device button fires its measuring action. EnableAndCheck in virtualModificationCommande
   /// keeps the buttons in step with these actions.
   /// </summary>
   private void btnDistoPlaf_Click(object sender, System.EventArgs e)
   {
     FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.PLAFOND);
   }

   private void btnDistoMurCache_Click(object sender, System.EventArgs e)
   {
      FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.MUR_COIN_CACHE);
   }
   private void btnDistoMurCoin_Click(object sender, System.EventArgs e)
   {
      FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.MUR_COIN);
   }

   private void btnDistoMurArc_Click(object sender, System.EventArgs e)
   {
      FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.MUR_ARC);
   }

   /// <summary>
   /// A distance from the device goes to the length on tab 0 and to the thickness on tab 1. On the
   /// add tab it is ignored.
   /// </summary>
   public override void ReceptionMesure(double dValeur)
   {
      if (tabControlLeica.SelectedIndex == 0)
      {
         // page pour la longueur
         if (this.AffecterValeur(dValeur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR, tbLongueur) > 0)
         {
            // le nouvel éventuel longueur doit être directement mis à jour pour pouvoir être nouvelle limite du cône d'action en cours
            tbLongueur_Leave(null, null);
         }
      }
      else if (tabControlLeica.SelectedIndex == 1)
      {
         // page pour la liaison
         if (this.cbEpaisseur.CanFocus)
         {
            // The thickness is only filled in, not committed. It reaches the command when the
            // field loses focus, on the next point, or when Fin is pressed.
            AffecterValeur(dValeur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR, this.cbEpaisseur);
         }
      }
   }

   /// <summary>
   /// Only length conversions are applied, and only to the numeric field of the tab that is
   /// showing.
   /// </summary>
   public override void ConvertirUnite(VizaLien.VizaPont.enumTypeUnite eType,
      VizaLien.VizaPont.enumUnite eOldUnite,
      VizaLien.VizaPont.enumUnite eUnite)
      {
      if (tabControlLeica.SelectedIndex == 0)
      {
         // page pour la longueur
         if (eType == VizaLien.VizaPont.enumTypeUnite.LONGUEUR)
            Convertir(tbLongueur, eType, eOldUnite, eUnite);
      }
      else if (tabControlLeica.SelectedIndex == 1)
      {
         // page pour la liaison
           if (eType == VizaLien.VizaPont.enumTypeUnite.LONGUEUR)
            Convertir(cbEpaisseur, eType, eOldUnite, eUnite);
      }
   }
   #endregion COM_GENERIC_LEICA3D

      /// <summary>
      /// Only a parsed length greater than 0 is sent. It is converted to the default unit, written
      /// to double slot 1, and CHANGE_LONGUEUR is fired. The field is cleared in every case, so a 0
      /// or text that cannot be read is dropped without any action.
      /// </summary>
      private void tbLongueur_Leave(object sender, System.EventArgs e)
      {
         if (this.m_bInMAJModificationCommande == true)
            return;
         // mise à jour de la longueur en unité par défaut
         double dLongueur;
         if (tbLongueur.GetValue(out dLongueur) && dLongueur > 0)
         {
            dLongueur = Unites.UniteCouranteVersDefaut(dLongueur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR);
            FormPrincipale.PontTalteNex.SetDoubleCommande((int)enumTypeCommande.TYPECOMMANDE_DISTANCE, dLongueur);
            FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.CHANGE_LONGUEUR);
         }
         tbLongueur.Text = "";
      }

      private void btnInverserParcoursPiece_Click(object sender, System.EventArgs e)
      {
         FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.INVERSER_SENS);
      }

      private void btnFermerContour_Click(object sender, System.EventArgs e)
      {
         FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.VALIDE_FERME);
      }

      /// <summary>
      /// Pressed while a reference room is set (int slot 1 positive), the button clears it to -1.
      /// Otherwise, the menu is offered when rooms exist both in and out of the block. With only
      /// outside rooms a list dialog opens, and with only same-block rooms slot 1 is set to 0. The
      /// refresh runs right away, before any menu choice is made.
      /// </summary>
      private void btnDiffNiveau_Click(object sender, System.EventArgs e)
      {
         if ((m_arrayDataPieceDsBloc != null && m_arrayDataPieceDsBloc.Count > 0) ||
            (m_arrayDataPieceHorsBloc != null && m_arrayDataPieceHorsBloc.Count > 0))
         {
            if (FormPrincipale.PontTalteNex.GetIntCommande((int)enumTypeCommande.TYPECOMMANDE_DATA_EN_COURS) > 0)
            {
               // on annule
               FormPrincipale.PontTalteNex.SetIntCommande((int)enumTypeCommande.TYPECOMMANDE_DATA_EN_COURS, -1);
            }
            else if (m_arrayDataPieceDsBloc != null && m_arrayDataPieceDsBloc.Count > 0  && m_arrayDataPieceHorsBloc != null && m_arrayDataPieceHorsBloc.Count > 0)
            {
               this.contextMenuStripDiffNiv.Show(this.btnDiffNiveau, new System.Drawing.Point(this.btnDiffNiveau.Width, 0));
            }
            else if (m_arrayDataPieceHorsBloc != null && m_arrayDataPieceHorsBloc.Count > 0)
            {
               ChoixPieceHorsBloc();
            }
            else
            {
               FormPrincipale.PontTalteNex.SetIntCommande((int)enumTypeCommande.TYPECOMMANDE_DATA_EN_COURS, 0);
            }
            MAJModificationCommande(false);
         }
      }

      private void parRapportÀUnePièceDuBlocAffichéToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
         // The same-block choice writes 0 to int slot 1, like the same-block-only case of
         // btnDiffNiveau_Click.
         FormPrincipale.PontTalteNex.SetIntCommande((int)enumTypeCommande.TYPECOMMANDE_DATA_EN_COURS, 0);
      }

      private void parRapportÀUneAutrePièceToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
         ChoixPieceHorsBloc();
      }

      /// <summary>
      /// Lists the names of the outside rooms in list order. The chosen index is then mapped back
      /// by walking the list to the same position, so picking the third name (index 2) selects the
      /// third room handle. Cancelling, choosing nothing (index -1) or ending on a zero handle
      /// leaves int slot 1 unchanged.
      /// </summary>
      private void ChoixPieceHorsBloc()
      {
         if (m_arrayDataPieceHorsBloc != null && m_arrayDataPieceHorsBloc.Count > 0)
         {
            string strMsg = String.Format("{0}", FormPrincipale.Langue_Ajouter2Points(Commun.ResourceLoader.LoadString("IDS_CHOIX_PIECE")));
            GenericForms.ChoixItem choixDialog = new GenericForms.ChoixItem(1, "", strMsg);
             foreach (IntPtr data in m_arrayDataPieceHorsBloc)
             {
                choixDialog.AddItemInListBox(FormPrincipale.PontTalteNex.GetTexte(data));
             }
            FormPrincipale.THIS.PositionerOrigineClientView(choixDialog);
            if (choixDialog.ShowDialog() == DialogResult.OK)
            {
                int indexSelect = choixDialog.IndexSelectedInListBox();
                if (indexSelect > -1)
                {
                    IntPtr data = IntPtr.Zero;
                int nVraiIndex = 0;
                foreach (IntPtr dataDsList in m_arrayDataPieceHorsBloc)
                {
                   if (nVraiIndex == indexSelect)
                   {
                      data = dataDsList;
                      break;
                   }
                   nVraiIndex++;
                }
                if (data != IntPtr.Zero)
               {
                  // The handle is cast to int to fit the int slot. The probing in the constructor
                  // uses the same cast.
                  FormPrincipale.PontTalteNex.SetIntCommande((int)enumTypeCommande.TYPECOMMANDE_DATA_EN_COURS, (int)data);
               }
                }
            }
         }
      }

      /// <summary>
      /// Opens or creates the view for this room and gives focus to the client area. It returns the
      /// view handle, or IntPtr.Zero when no view could be made.
      /// </summary>
      private IntPtr OuvrirLaVueDeLaPiece()
      {
         IntPtr  wndVue =  FormPrincipale.THIS.clientView.CreerUneVueParData(m_dataPiece, true, (int)TreeProjet.DonneImageItem(m_dataPiece));
         if (wndVue != IntPtr.Zero)
         {
            FormPrincipale.THIS.clientView.Focus();
            return wndVue;
         }
         return IntPtr.Zero;
      }

      /// <summary>
      /// Each add button follows the same pattern: it opens the room's view, then passes from this
      /// command to the drawing command named by its constant. If the view cannot be opened,
      /// nothing happens.
      /// </summary>
      private void btnAddPointSeul_Click(object sender, System.EventArgs e)
      {
         const int AJOUTPOINT = ((int)VizaLien.VizaPont.enumCommande.DESSIN_POINTS);
         IntPtr   wndVue = OuvrirLaVueDeLaPiece();
         if (wndVue != IntPtr.Zero)
         {
            FormPrincipale.THIS.PasserDuneCommandeAUneAutre(wndVue, (VizaLien.VizaPont.enumCommande)AJOUTPOINT, IntPtr.Zero);
         }
      }

      private void btnAddEquipement_Click(object sender, System.EventArgs e)
      {
         const int AJOUTEQUIP = ((int)VizaLien.VizaPont.enumCommande.DESSIN_EQUIPEMENTS);
         IntPtr   wndVue = OuvrirLaVueDeLaPiece();
         if (wndVue != IntPtr.Zero)
         {
            FormPrincipale.THIS.PasserDuneCommandeAUneAutre(wndVue, (VizaLien.VizaPont.enumCommande)AJOUTEQUIP, IntPtr.Zero);
         }
      }
      private void btnAddPoteau_Click(object sender, System.EventArgs e)
      {
         const int AJOUTPOTEAU = ((int)VizaLien.VizaPont.enumCommande.DESSIN_POTEAUX);
         IntPtr   wndVue = OuvrirLaVueDeLaPiece();
         if (wndVue != IntPtr.Zero)
         {
            FormPrincipale.THIS.PasserDuneCommandeAUneAutre(wndVue, (VizaLien.VizaPont.enumCommande)AJOUTPOTEAU, IntPtr.Zero);
         }
      }

      private void btnAddParoi_Click(object sender, System.EventArgs e)
      {
         const int AJOUTPOIN = ((int)VizaLien.VizaPont.enumCommande.DESSIN_MURS);
         IntPtr   wndVue = OuvrirLaVueDeLaPiece();
         if (wndVue != IntPtr.Zero)
         {
            FormPrincipale.THIS.PasserDuneCommandeAUneAutre(wndVue, (VizaLien.VizaPont.enumCommande)AJOUTPOIN, IntPtr.Zero);
         }
      }

      private void btnAddOuverture_Click(object sender, System.EventArgs e)
      {
         // Openings need one more choice: the menu offers the simple and complex commands handled
         // by the two menu items below.
         this.contextMenuStripOuverture.Show(this.btnAddOuverture, new System.Drawing.Point(this.btnAddOuverture.Width, 0));
      }

      private void simpleEmbrasureToolStripMenuItem_Click(object sender, EventArgs e)
      {
         const int AJOUTOUVERTURE = ((int)VizaLien.VizaPont.enumCommande.DESSIN_OUVERTURES_SIMPLES);
         IntPtr wndVue = OuvrirLaVueDeLaPiece();
         if (wndVue != IntPtr.Zero)
         {
            FormPrincipale.THIS.PasserDuneCommandeAUneAutre(wndVue, (VizaLien.VizaPont.enumCommande)AJOUTOUVERTURE, IntPtr.Zero);
         }
      }

      private void complexeToolStripMenuItem_Click(object sender, EventArgs e)
      {
         const int AJOUTOUVERTURECPX = ((int)VizaLien.VizaPont.enumCommande.DESSIN_OUVERTURES_COMPLEXES);
         IntPtr wndVue = OuvrirLaVueDeLaPiece();
         if (wndVue != IntPtr.Zero)
         {
            FormPrincipale.THIS.PasserDuneCommandeAUneAutre(wndVue, (VizaLien.VizaPont.enumCommande)AJOUTOUVERTURECPX, IntPtr.Zero);
         }
      }

      private void btnAddOuvertureAutrePiece_Click(object sender, System.EventArgs e)
      {
         // This starts the choice of openings from other rooms rather than the drawing of new
         // ones.
         const int AJOUTOUVERTURE_AUTREPIECE_ALL = ((int)VizaLien.VizaPont.enumCommande.CHOIX_OUVERTURES);
         IntPtr ptr = OuvrirLaVueDeLaPiece();
         if (ptr != IntPtr.Zero)
         {
            FormPrincipale.THIS.PasserDuneCommandeAUneAutre(ptr, (VizaLien.VizaPont.enumCommande)AJOUTOUVERTURE_AUTREPIECE_ALL, IntPtr.Zero);
         }
      }
      private void btnAddObjet3D_Click(object sender, System.EventArgs e)
      {
         const int AJOUTOBJET3D = ((int)VizaLien.VizaPont.enumCommande.OBJETS_3D);
         IntPtr ptr = OuvrirLaVueDeLaPiece();
         if (ptr != IntPtr.Zero)
         {
            FormPrincipale.THIS.PasserDuneCommandeAUneAutre(ptr, (VizaLien.VizaPont.enumCommande)AJOUTOBJET3D, IntPtr.Zero);
         }
      }
      private void btnAddPoutres_Click(object sender, System.EventArgs e)
      {
         const int AJOUTPOUTRES = ((int)VizaLien.VizaPont.enumCommande.POUTRE);
         IntPtr ptr = OuvrirLaVueDeLaPiece();
         if (ptr != IntPtr.Zero)
         {
            FormPrincipale.THIS.PasserDuneCommandeAUneAutre(ptr, (VizaLien.VizaPont.enumCommande)AJOUTPOUTRES, IntPtr.Zero);
         }
      }
      /// <summary>
      /// The checkbox fires its action on the command. When it becomes ticked, the view is zoomed
      /// out so the extra rooms fit. Ticks set during the refresh are ignored.
      /// </summary>
      private void checkBoxPiecesAppui_CheckedChanged(object sender, System.EventArgs e)
      {
         if (this.m_bInMAJModificationCommande == true)
            return;
         FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.VOIR_PIECES_APPUI);
         if (this.checkBoxPiecesAppui.Checked )
            ZoomToutMAJVue();
      }

      private void checkBoxCanevasAppui_CheckedChanged(object sender, System.EventArgs e)
      {
         if (this.m_bInMAJModificationCommande == true)
            return;
         FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.VOIR_CANEVAS_APPUI);
         if (this.checkBoxCanevasAppui.Checked )
            ZoomToutMAJVue();
      }

      /// <summary>
      /// The menu opens only with more than one canvas. Its checkmarks are first set again from int
      /// slot 4, since the command may have changed the canvas since the constructor filled the
      /// menu.
      /// </summary>
      private void btnAutreCanevas_Click(object sender, System.EventArgs e)
      {
         if (this.contextMenuStripCanevas.Items.Count>1)
         {
            int	nIndiceCanevas	= FormPrincipale.PontTalteNex.GetIntCommande((int)enumTypeCommande.TYPECOMMANDE_INDICECANEVAS);//0 indicie normal < 0 => autre canevas
            for (int i=0; i<this.contextMenuStripCanevas.Items.Count; i++)
            {
               ToolStripMenuItem menuItem = (ToolStripMenuItem)this.contextMenuStripCanevas.Items[i];
               if (nIndiceCanevas == i)
                  menuItem.Checked = true;
               else
                  menuItem.Checked = false;
            }
            this.contextMenuStripCanevas.Show(this.btnAutreCanevas, new System.Drawing.Point(this.btnAutreCanevas.Width, 0));
         }
      }

      /// <summary>
      /// Clicking the canvas already checked does nothing. Otherwise the entry's index goes into
      /// int slot 4, and the view is zoomed and refreshed. The checkmarks themselves are updated
      /// the next time the menu opens.
      /// </summary>
      private void menuItemAutreCanevas_Click(object sender, System.EventArgs e)
      {
         ToolStripMenuItem  menu = sender as ToolStripMenuItem;
         if (menu != null && !menu.Checked)
         {
            int indice = (int)menu.Tag;
            if (indice > -1 && this.contextMenuStripCanevas.Items.Count > 0)
            {
               FormPrincipale.PontTalteNex.SetIntCommande((int)enumTypeCommande.TYPECOMMANDE_INDICECANEVAS , indice);
               ZoomToutMAJVue();
               MAJModificationCommande(false);
            }
         }
      }

      /// <summary>
      /// After the action fires, the wall-type list is read again from string slot 2.
      /// </summary>
      private void btnParoiProlongement_Click(object sender, System.EventArgs e)
      {
         FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.PROLONGEMENT_PAROI);
         ChangerTypeMur();
      }

      private void btnParoiOpp_Click(object sender, System.EventArgs e)
      {
         FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.PAROI_MITOYENNE);
         ChangerTypeMur();
      }

      /// <summary>
      /// Rebuilds the wall-type combo from the ';'-separated string slot 2 and skips empty pieces,
      /// so ";A;;B;" gives A and B. It first selects the first item, then reselects the old text
      /// when FindString finds an item starting with it. When the guard flag is clear, each change
      /// of index reaches comboBoxTypeMurs_SelectedIndexChanged.
      /// </summary>
      private void ChangerTypeMur()
      {
         string strSelMat = "";
         if (this.comboBoxTypeMurs.SelectedItem != null)
         {
            strSelMat = this.comboBoxTypeMurs.SelectedItem.ToString();
         }
         this.comboBoxTypeMurs.Items.Clear();
         string strMat = FormPrincipale.PontTalteNex.GetStringCommande((int)enumTypeCommande.TYPECOMMANDE_MATERIAU);
         if (strMat.Length > 0)
         {
            string[] matName = strMat.Split(';');
            if (matName != null && matName.Length > 0)
            {
               for (int i = 0; i < matName.Length; i++)
               {
                  if (matName[i].Length > 0)
                     this.comboBoxTypeMurs.Items.Add(matName[i]);
               }
               comboBoxTypeMurs.SelectedIndex = 0;
               if (strSelMat != "")
               {
                  int nIndex = this.comboBoxTypeMurs.FindString(strSelMat);
                  if (nIndex > -1)
                     this.comboBoxTypeMurs.SelectedIndex = nIndex;
               }
            }
         }
      }


      /// <summary>
      /// Writes the chosen wall-type index to int slot 6 and refreshes. Selections made during the
      /// refresh are ignored.
      /// </summary>
      private void comboBoxTypeMurs_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         if (this.m_bInMAJModificationCommande == true)
            return;
         // a la création sélection d'un nouveau matériau
         FormPrincipale.PontTalteNex.SetIntCommande((int)enumTypeCommande.TYPECOMMANDE_INDICE_MATERIAU, this.comboBoxTypeMurs.SelectedIndex);
         MAJModificationCommande(false);
      }

      /// <summary>
      /// The thickness list is rebuilt from string slot 1 each time it opens, so it always matches
      /// what the command offers at that moment. Empty pieces between ';' are skipped.
      /// </summary>
      private void cbEpaisseur_DropDown(object sender, System.EventArgs e)
      {
         // mise à jour de la liste déroulante pour épaisseurs de murs lors de l'ouverture de la liste
         this.cbEpaisseur.Items.Clear();  
         string[] strEpaisseur = FormPrincipale.PontTalteNex.GetStringCommande((int)enumTypeCommande.TYPECOMMANDE_EQUIPEMENT).Split(';');  
         if (strEpaisseur != null)
         {
            for (int i = 0; i < strEpaisseur.Length; i++)
            {
               if (strEpaisseur[i].Length > 0)
                     this.cbEpaisseur.Items.Add(strEpaisseur[i]);
            }
         }
      }

      /// <summary>
      /// This handler has no guard, because it is also called directly with null arguments. A
      /// parsed value of 0 or more, including 0, is converted to the default unit and written to
      /// double slot 3. Anything else clears the field and writes -1, which the refresh shows as
      /// empty.
      /// </summary>
      private void cbEpaisseur_Leave(Object bidon1, EventArgs bidon2)
      {

         double   dEpaisseur;
         if (this.cbEpaisseur.GetValue(out dEpaisseur) && dEpaisseur >= 0)
         {
            dEpaisseur = Unites.UniteCouranteVersDefaut(dEpaisseur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR);
            FormPrincipale.PontTalteNex.SetDoubleCommande((int)enumTypeCommande.TYPECOMMANDE_EPAISSEURMUR, dEpaisseur);
         }
         else
         {
            this.cbEpaisseur.Text = "";
            FormPrincipale.PontTalteNex.SetDoubleCommande((int)enumTypeCommande.TYPECOMMANDE_EPAISSEURMUR, -1.0);
         }
      }


      /// <summary>
      /// The thickness is committed before FIN_MUR, so the wall ends with the value shown in the
      /// field.
      /// </summary>
      private void btnParoiValider_Click(object sender, System.EventArgs e)
      {
         cbEpaisseur_Leave(null, null);
         FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.FIN_MUR);
      }

      private void btnUndo_Click(object sender, System.EventArgs e)
      {
         FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.UNDO_ACTION);
      }
      /// <summary>
      /// Removes this room's node from the project tree, if the tree and the node exist.
      /// </summary>
      public override void AfterAnnuler()
      {
         TreeProjet Arbre = FormPrincipale.THIS.GetTreeProjet();
         if (Arbre != null)
         {
            Node hNode = Arbre.RechercheFirstNodeItemDansProjet(m_dataPiece);
            if (hNode != null)
            {
               Arbre.SupprimerLeNoeud(hNode, false);
            }
         }
      }
      private void btnAnnulerTout_Click(object sender, System.EventArgs e)
      {
         // While selection is allowed, a menu is shown. The undo entry is offered only when
         // UNDO_ACTION returns more than 1.
         if (FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.AJOUTER) > 0)
         {
            if (FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.UNDO_ACTION) > 1)
               AfficherMenu_Undo_Annuler(new System.EventHandler(this.btnUndo_Click), btnUndo.Text);
            else
               AfficherMenu_Undo_Annuler(null, btnUndo.Text);
         }
         else if (FinCommandeOuUndo(new System.EventHandler(this.btnUndo_Click), btnUndo.Text))
         {
            // Runs only when FinCommandeOuUndo returns true, so the room's tree node is removed
            // only after the command has really ended.
            AfterAnnuler();
         }
      }

      private void btnValider_Click(object sender, System.EventArgs e)
      {
         // The view is zoomed and the room images in the tree are updated only when FinCommande
         // returns 0 or more.
         if (FormPrincipale.THIS.FinCommande(true, false) > -1)
         {
            FormPrincipale.PontTalteNex.ZoomTout(FormPrincipale.PontTalteNex.GetVueCommande());
            // mise à jour des images des pièces dans l'arbre
            TreeProjet Arbre = FormPrincipale.THIS.GetTreeProjet();
            if (Arbre != null)
            {
               Arbre.MajImagesPieces(m_dataPiece);
            }

         }
      }

      /// <summary> 
      /// Nettoyage des ressources utilisées.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Code généré par le Concepteur de composants
      /// <summary>
      /// The context menus are created with this container, so disposing it in Dispose also
      /// releases them.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.HelpProvider helpProvider1;
      private System.Windows.Forms.Label labelAction;
      private System.Windows.Forms.Button btnAnnulerTout;
      private System.Windows.Forms.Button btnValider;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.Button btnUndo;
      private System.Windows.Forms.TabControl tabControlLeica;
      private System.Windows.Forms.TabPage tabPageParoi;
      private Commun.XD2Components.Controls.ValidatedNumericEdit tbLongueur;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnDistoPlaf;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnDistoMurCache;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnInverserParcoursPiece;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnFermerContour;
      private System.Windows.Forms.TabPage tabPageAdd;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAddPointSeul;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAddEquipement;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAddPoteau;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAddOuverture;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAddParoi;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAddOuvertureAutrePiece;
      /// <summary>
      /// This menu is empty in the designer; the constructor adds one entry per canvas.
      /// </summary>
      private System.Windows.Forms.ContextMenuStrip contextMenuStripCanevas;
      private System.Windows.Forms.TabPage tabPageLiaison;
      private System.Windows.Forms.GroupBox groupBoxAppui;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnParoiValider;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnParoiOpp;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnParoiProlongement;
      private System.Windows.Forms.CheckBox checkBoxCanevasAppui;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAutreCanevas;
      private System.Windows.Forms.CheckBox checkBoxPiecesAppui;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAutreBlocPiece;
      private System.Windows.Forms.Label label1;
      private Commun.XD2Components.Controls.ValidatedNumericComboBox cbEpaisseur;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.ComboBox comboBoxTypeMurs;
      private System.Windows.Forms.GroupBox groupBoxLongueur;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.GroupBox groupBoxLiaison;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnDistoMurCoin;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnDistoMurArc;
      private System.Windows.Forms.Label labelLongueur;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAddObjet3D;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAddPoutres;
      private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnDiffNiveau;
      /// <summary>
      /// It has two fixed entries: a room of the displayed block, or another room chosen from a
      /// list.
      /// </summary>
      private System.Windows.Forms.ContextMenuStrip contextMenuStripDiffNiv;
      private System.Windows.Forms.ToolStripMenuItem parRapportÀUnePièceDuBlocAffichéToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem parRapportÀUneAutrePièceToolStripMenuItem;
      /// <summary>
      /// It has two fixed entries that start the simple or the complex opening command.
      /// </summary>
      private System.Windows.Forms.ContextMenuStrip contextMenuStripOuverture;
      private System.Windows.Forms.ToolStripMenuItem simpleEmbrasureToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem complexeToolStripMenuItem;

      /// <summary>
      /// Builds the panel's layout and wires the events. The order of the
      /// tabControlLeica.Controls.Add calls sets the page indexes the code tests: 0 for the wall
      /// page, 1 for the link page, 2 for the add page. Changing that order changes the meaning of
      /// every SelectedIndex check.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Leica3D_CreerPiece));
         this.helpProvider1 = new System.Windows.Forms.HelpProvider();
         this.labelAction = new System.Windows.Forms.Label();
         this.btnAnnulerTout = new System.Windows.Forms.Button();
         this.btnValider = new System.Windows.Forms.Button();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.btnDistoMurArc = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnDistoMurCoin = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.tabControlLeica = new System.Windows.Forms.TabControl();
         this.tabPageParoi = new System.Windows.Forms.TabPage();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.btnDiffNiveau = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnFermerContour = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnInverserParcoursPiece = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.groupBoxLongueur = new System.Windows.Forms.GroupBox();
         this.labelLongueur = new System.Windows.Forms.Label();
         this.tbLongueur = new Commun.XD2Components.Controls.ValidatedNumericEdit();
         this.tabPageLiaison = new System.Windows.Forms.TabPage();
         this.groupBoxLiaison = new System.Windows.Forms.GroupBox();
         this.btnAutreBlocPiece = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.checkBoxPiecesAppui = new System.Windows.Forms.CheckBox();
         this.btnAutreCanevas = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.checkBoxCanevasAppui = new System.Windows.Forms.CheckBox();
         this.groupBoxAppui = new System.Windows.Forms.GroupBox();
         this.label1 = new System.Windows.Forms.Label();
         this.cbEpaisseur = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
         this.label3 = new System.Windows.Forms.Label();
         this.comboBoxTypeMurs = new System.Windows.Forms.ComboBox();
         this.btnParoiValider = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnParoiOpp = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnParoiProlongement = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.tabPageAdd = new System.Windows.Forms.TabPage();
         this.btnAddPoutres = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnAddObjet3D = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnAddOuvertureAutrePiece = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnAddParoi = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnAddOuverture = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnAddPoteau = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnAddEquipement = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnAddPointSeul = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnDistoPlaf = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnDistoMurCache = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
         this.btnUndo = new System.Windows.Forms.Button();
         this.contextMenuStripCanevas = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.contextMenuStripDiffNiv = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.parRapportÀUnePièceDuBlocAffichéToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.parRapportÀUneAutrePièceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.contextMenuStripOuverture = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.simpleEmbrasureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.complexeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.groupBox1.SuspendLayout();
         this.tabControlLeica.SuspendLayout();
         this.tabPageParoi.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.groupBoxLongueur.SuspendLayout();
         this.tabPageLiaison.SuspendLayout();
         this.groupBoxLiaison.SuspendLayout();
         this.groupBoxAppui.SuspendLayout();
         this.tabPageAdd.SuspendLayout();
         this.contextMenuStripDiffNiv.SuspendLayout();
         this.contextMenuStripOuverture.SuspendLayout();
         this.SuspendLayout();
         // 
         // helpProvider1
         // 
         this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
         // 
         // labelAction
         // 
         this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
         this.labelAction.ForeColor = System.Drawing.Color.White;
         this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.labelAction.Location = new System.Drawing.Point(6, 312);
         this.labelAction.Name = "labelAction";
         this.helpProvider1.SetShowHelp(this.labelAction, false);
         this.labelAction.Size = new System.Drawing.Size(200, 42);
         this.labelAction.TabIndex = 4;
         // 
         // btnAnnulerTout
         // 
         this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
         this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.btnAnnulerTout.Location = new System.Drawing.Point(110, 399);
         this.btnAnnulerTout.Name = "btnAnnulerTout";
         this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
         this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
         this.btnAnnulerTout.TabIndex = 2;
         this.btnAnnulerTout.Text = "   Annuler";
         this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
         // 
         // btnValider
         // 
         this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
         this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.btnValider.Location = new System.Drawing.Point(6, 399);
         this.btnValider.Name = "btnValider";
         this.helpProvider1.SetShowHelp(this.btnValider, false);
         this.btnValider.Size = new System.Drawing.Size(96, 32);
         this.btnValider.TabIndex = 1;
         this.btnValider.Text = "   Valider";
         this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
         // 
         // groupBox1
         // 
         this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.groupBox1.Controls.Add(this.btnDistoMurArc);
         this.groupBox1.Controls.Add(this.btnDistoMurCoin);
         this.groupBox1.Controls.Add(this.tabControlLeica);
         this.groupBox1.Controls.Add(this.btnDistoPlaf);
         this.groupBox1.Controls.Add(this.btnDistoMurCache);
         this.groupBox1.Location = new System.Drawing.Point(6, 0);
         this.groupBox1.Name = "groupBox1";
         this.helpProvider1.SetShowHelp(this.groupBox1, false);
         this.groupBox1.Size = new System.Drawing.Size(200, 304);
         this.groupBox1.TabIndex = 0;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Appareil 3D Leica";
         // 
         // btnDistoMurArc
         // 
         this.btnDistoMurArc.BackColor = System.Drawing.Color.Transparent;
         this.btnDistoMurArc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.btnDistoMurArc.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Standalone;
         this.btnDistoMurArc.Image = ((System.Drawing.Image)(resources.GetObject("btnDistoMurArc.Image")));
         this.btnDistoMurArc.Location = new System.Drawing.Point(107, 18);
         this.btnDistoMurArc.Name = "btnDistoMurArc";
         this.btnDistoMurArc.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnDistoMurArc, true);
         this.btnDistoMurArc.Size = new System.Drawing.Size(32, 32);
         this.btnDistoMurArc.TabIndex = 3;
         this.btnDistoMurArc.Click += new System.EventHandler(this.btnDistoMurArc_Click);
         this.btnDistoMurArc.MouseEnter += new System.EventHandler(this.btnDistoMur_MouseEnter);
         this.btnDistoMurArc.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnDistoMurCoin
         // 
         this.btnDistoMurCoin.BackColor = System.Drawing.Color.Transparent;
         this.btnDistoMurCoin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.btnDistoMurCoin.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Standalone;
         this.btnDistoMurCoin.Image = ((System.Drawing.Image)(resources.GetObject("btnDistoMurCoin.Image")));
         this.btnDistoMurCoin.Location = new System.Drawing.Point(74, 18);
         this.btnDistoMurCoin.Name = "btnDistoMurCoin";
         this.btnDistoMurCoin.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnDistoMurCoin, true);
         this.btnDistoMurCoin.Size = new System.Drawing.Size(32, 32);
         this.btnDistoMurCoin.TabIndex = 2;
         this.btnDistoMurCoin.Click += new System.EventHandler(this.btnDistoMurCoin_Click);
         this.btnDistoMurCoin.MouseEnter += new System.EventHandler(this.btnDistoMur_MouseEnter);
         this.btnDistoMurCoin.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // tabControlLeica
         // 
         this.tabControlLeica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.tabControlLeica.Controls.Add(this.tabPageParoi);
         this.tabControlLeica.Controls.Add(this.tabPageLiaison);
         this.tabControlLeica.Controls.Add(this.tabPageAdd);
         this.tabControlLeica.ItemSize = new System.Drawing.Size(42, 25);
         this.tabControlLeica.Location = new System.Drawing.Point(6, 54);
         this.tabControlLeica.Name = "tabControlLeica";
         this.tabControlLeica.SelectedIndex = 0;
         this.helpProvider1.SetShowHelp(this.tabControlLeica, true);
         this.tabControlLeica.Size = new System.Drawing.Size(190, 243);
         this.tabControlLeica.TabIndex = 4;
         this.tabControlLeica.SelectedIndexChanged += new System.EventHandler(this.tabControlLeica_SelectedIndexChanged);
         // 
         // tabPageParoi
         // 
         this.tabPageParoi.Controls.Add(this.groupBox2);
         this.tabPageParoi.Controls.Add(this.groupBoxLongueur);
         this.tabPageParoi.Location = new System.Drawing.Point(4, 29);
         this.tabPageParoi.Name = "tabPageParoi";
         this.tabPageParoi.Padding = new System.Windows.Forms.Padding(3);
         this.helpProvider1.SetShowHelp(this.tabPageParoi, true);
         this.tabPageParoi.Size = new System.Drawing.Size(182, 210);
         this.tabPageParoi.TabIndex = 0;
         this.tabPageParoi.Text = "Paroi";
         this.tabPageParoi.UseVisualStyleBackColor = true;
         // 
         // groupBox2
         // 
         this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.groupBox2.Controls.Add(this.btnDiffNiveau);
         this.groupBox2.Controls.Add(this.btnFermerContour);
         this.groupBox2.Controls.Add(this.btnInverserParcoursPiece);
         this.groupBox2.Location = new System.Drawing.Point(3, 90);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(173, 121);
         this.groupBox2.TabIndex = 1;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "Contour ";
         // 
         // btnDiffNiveau
         // 
         this.btnDiffNiveau.AlwaysDrawBorder = true;
         this.btnDiffNiveau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnDiffNiveau.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Standalone;
         this.btnDiffNiveau.Location = new System.Drawing.Point(10, 86);
         this.btnDiffNiveau.Name = "btnDiffNiveau";
         this.btnDiffNiveau.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnDiffNiveau, false);
         this.btnDiffNiveau.Size = new System.Drawing.Size(157, 27);
         this.btnDiffNiveau.TabIndex = 2;
         this.btnDiffNiveau.Text = "Différence de niveau";
         this.btnDiffNiveau.Click += new System.EventHandler(this.btnDiffNiveau_Click);
         this.btnDiffNiveau.MouseEnter += new System.EventHandler(this.btnDiffNiveau_MouseEnter);
         this.btnDiffNiveau.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnFermerContour
         // 
         this.btnFermerContour.AlwaysDrawBorder = true;
         this.btnFermerContour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnFermerContour.Location = new System.Drawing.Point(10, 18);
         this.btnFermerContour.Name = "btnFermerContour";
         this.btnFermerContour.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnFermerContour, false);
         this.btnFermerContour.Size = new System.Drawing.Size(157, 27);
         this.btnFermerContour.TabIndex = 0;
         this.btnFermerContour.Text = "Fermer le contour";
         this.btnFermerContour.Click += new System.EventHandler(this.btnFermerContour_Click);
         this.btnFermerContour.MouseEnter += new System.EventHandler(this.btnFermerContour_MouseEnter);
         this.btnFermerContour.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnInverserParcoursPiece
         // 
         this.btnInverserParcoursPiece.AlwaysDrawBorder = true;
         this.btnInverserParcoursPiece.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnInverserParcoursPiece.Location = new System.Drawing.Point(10, 52);
         this.btnInverserParcoursPiece.Name = "btnInverserParcoursPiece";
         this.btnInverserParcoursPiece.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnInverserParcoursPiece, false);
         this.btnInverserParcoursPiece.Size = new System.Drawing.Size(157, 27);
         this.btnInverserParcoursPiece.TabIndex = 1;
         this.btnInverserParcoursPiece.Text = "Inverser sens de parcours";
         this.btnInverserParcoursPiece.Click += new System.EventHandler(this.btnInverserParcoursPiece_Click);
         this.btnInverserParcoursPiece.MouseEnter += new System.EventHandler(this.btnInverserParcoursPiece_MouseEnter);
         this.btnInverserParcoursPiece.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // groupBoxLongueur
         // 
         this.groupBoxLongueur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.groupBoxLongueur.Controls.Add(this.labelLongueur);
         this.groupBoxLongueur.Controls.Add(this.tbLongueur);
         this.groupBoxLongueur.Location = new System.Drawing.Point(3, 5);
         this.groupBoxLongueur.Name = "groupBoxLongueur";
         this.groupBoxLongueur.Size = new System.Drawing.Size(173, 80);
         this.groupBoxLongueur.TabIndex = 0;
         this.groupBoxLongueur.TabStop = false;
         this.groupBoxLongueur.Text = "Saisie de la longueur ";
         // 
         // labelLongueur
         // 
         this.labelLongueur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.labelLongueur.Location = new System.Drawing.Point(7, 20);
         this.labelLongueur.Name = "labelLongueur";
         this.labelLongueur.Size = new System.Drawing.Size(160, 31);
         this.labelLongueur.TabIndex = 1;
         this.labelLongueur.Text = "Longueur de la dernière paroi :";
         // 
         // tbLongueur
         // 
         this.tbLongueur.Location = new System.Drawing.Point(61, 54);
         this.tbLongueur.Name = "tbLongueur";
         this.helpProvider1.SetShowHelp(this.tbLongueur, false);
         this.tbLongueur.Size = new System.Drawing.Size(65, 20);
         this.tbLongueur.TabIndex = 0;
         this.tbLongueur.Leave += new System.EventHandler(this.tbLongueur_Leave);
         this.tbLongueur.MouseEnter += new System.EventHandler(this.tbLongueur_MouseEnter);
         this.tbLongueur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // tabPageLiaison
         // 
         this.tabPageLiaison.Controls.Add(this.groupBoxLiaison);
         this.tabPageLiaison.Controls.Add(this.groupBoxAppui);
         this.tabPageLiaison.Location = new System.Drawing.Point(4, 29);
         this.tabPageLiaison.Name = "tabPageLiaison";
         this.helpProvider1.SetShowHelp(this.tabPageLiaison, true);
         this.tabPageLiaison.Size = new System.Drawing.Size(182, 210);
         this.tabPageLiaison.TabIndex = 3;
         this.tabPageLiaison.Text = "Liaison";
         this.tabPageLiaison.UseVisualStyleBackColor = true;
         // 
         // groupBoxLiaison
         // 
         this.groupBoxLiaison.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.groupBoxLiaison.Controls.Add(this.btnAutreBlocPiece);
         this.groupBoxLiaison.Controls.Add(this.checkBoxPiecesAppui);
         this.groupBoxLiaison.Controls.Add(this.btnAutreCanevas);
         this.groupBoxLiaison.Controls.Add(this.checkBoxCanevasAppui);
         this.groupBoxLiaison.Location = new System.Drawing.Point(3, 5);
         this.groupBoxLiaison.Name = "groupBoxLiaison";
         this.helpProvider1.SetShowHelp(this.groupBoxLiaison, true);
         this.groupBoxLiaison.Size = new System.Drawing.Size(173, 80);
         this.groupBoxLiaison.TabIndex = 0;
         this.groupBoxLiaison.TabStop = false;
         this.groupBoxLiaison.Text = "Voir";
         // 
         // btnAutreBlocPiece
         // 
         this.btnAutreBlocPiece.AlwaysDrawBorder = true;
         this.btnAutreBlocPiece.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAutreBlocPiece.Location = new System.Drawing.Point(32, 15);
         this.btnAutreBlocPiece.Name = "btnAutreBlocPiece";
         this.btnAutreBlocPiece.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnAutreBlocPiece, false);
         this.btnAutreBlocPiece.Size = new System.Drawing.Size(133, 27);
         this.btnAutreBlocPiece.TabIndex = 1;
         this.btnAutreBlocPiece.Text = "Les autres blocs   >>";
         this.btnAutreBlocPiece.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // checkBoxPiecesAppui
         // 
         this.checkBoxPiecesAppui.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.checkBoxPiecesAppui.Location = new System.Drawing.Point(12, 15);
         this.checkBoxPiecesAppui.Name = "checkBoxPiecesAppui";
         this.helpProvider1.SetShowHelp(this.checkBoxPiecesAppui, true);
         this.checkBoxPiecesAppui.Size = new System.Drawing.Size(16, 27);
         this.checkBoxPiecesAppui.TabIndex = 0;
         this.checkBoxPiecesAppui.UseVisualStyleBackColor = true;
         this.checkBoxPiecesAppui.CheckedChanged += new System.EventHandler(this.checkBoxPiecesAppui_CheckedChanged);
         this.checkBoxPiecesAppui.MouseEnter += new System.EventHandler(this.checkBoxPiecesAppui_MouseEnter);
         this.checkBoxPiecesAppui.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnAutreCanevas
         // 
         this.btnAutreCanevas.AlwaysDrawBorder = true;
         this.btnAutreCanevas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAutreCanevas.Location = new System.Drawing.Point(32, 47);
         this.btnAutreCanevas.Name = "btnAutreCanevas";
         this.btnAutreCanevas.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnAutreCanevas, false);
         this.btnAutreCanevas.Size = new System.Drawing.Size(133, 27);
         this.btnAutreCanevas.TabIndex = 3;
         this.btnAutreCanevas.Text = "Les canevas  >>";
         this.btnAutreCanevas.Click += new System.EventHandler(this.btnAutreCanevas_Click);
         this.btnAutreCanevas.MouseEnter += new System.EventHandler(this.btnAutreCanevas_MouseEnter);
         this.btnAutreCanevas.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // checkBoxCanevasAppui
         // 
         this.checkBoxCanevasAppui.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.checkBoxCanevasAppui.Location = new System.Drawing.Point(12, 47);
         this.checkBoxCanevasAppui.Name = "checkBoxCanevasAppui";
         this.helpProvider1.SetShowHelp(this.checkBoxCanevasAppui, true);
         this.checkBoxCanevasAppui.Size = new System.Drawing.Size(16, 27);
         this.checkBoxCanevasAppui.TabIndex = 2;
         this.checkBoxCanevasAppui.UseVisualStyleBackColor = true;
         this.checkBoxCanevasAppui.CheckedChanged += new System.EventHandler(this.checkBoxCanevasAppui_CheckedChanged);
         this.checkBoxCanevasAppui.MouseEnter += new System.EventHandler(this.checkBoxCanevasAppui_MouseEnter);
         this.checkBoxCanevasAppui.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // groupBoxAppui
         // 
         this.groupBoxAppui.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.groupBoxAppui.Controls.Add(this.label1);
         this.groupBoxAppui.Controls.Add(this.cbEpaisseur);
         this.groupBoxAppui.Controls.Add(this.label3);
         this.groupBoxAppui.Controls.Add(this.comboBoxTypeMurs);
         this.groupBoxAppui.Controls.Add(this.btnParoiValider);
         this.groupBoxAppui.Controls.Add(this.btnParoiOpp);
         this.groupBoxAppui.Controls.Add(this.btnParoiProlongement);
         this.groupBoxAppui.Location = new System.Drawing.Point(3, 91);
         this.groupBoxAppui.Name = "groupBoxAppui";
         this.helpProvider1.SetShowHelp(this.groupBoxAppui, false);
         this.groupBoxAppui.Size = new System.Drawing.Size(173, 111);
         this.groupBoxAppui.TabIndex = 1;
         this.groupBoxAppui.TabStop = false;
         this.groupBoxAppui.Text = "Type de paroi ";
         // 
         // label1
         // 
         this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.label1.Location = new System.Drawing.Point(7, 86);
         this.label1.Name = "label1";
         this.helpProvider1.SetShowHelp(this.label1, false);
         this.label1.Size = new System.Drawing.Size(59, 13);
         this.label1.TabIndex = 7;
         this.label1.Text = "Epaisseur :";
         this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // cbEpaisseur
         // 
         this.cbEpaisseur.FormattingEnabled = true;
         this.cbEpaisseur.Location = new System.Drawing.Point(73, 83);
         this.cbEpaisseur.Name = "cbEpaisseur";
         this.helpProvider1.SetShowHelp(this.cbEpaisseur, true);
         this.cbEpaisseur.Size = new System.Drawing.Size(60, 21);
         this.cbEpaisseur.TabIndex = 5;
         this.cbEpaisseur.DropDown += new System.EventHandler(this.cbEpaisseur_DropDown);
         this.cbEpaisseur.Leave += new System.EventHandler(this.cbEpaisseur_Leave);
         this.cbEpaisseur.MouseEnter += new System.EventHandler(this.cbEpaisseur_MouseEnter);
         this.cbEpaisseur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // label3
         // 
         this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.label3.Location = new System.Drawing.Point(7, 60);
         this.label3.Name = "label3";
         this.helpProvider1.SetShowHelp(this.label3, true);
         this.label3.Size = new System.Drawing.Size(59, 13);
         this.label3.TabIndex = 6;
         this.label3.Text = "Type :";
         this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // comboBoxTypeMurs
         // 
         this.comboBoxTypeMurs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.comboBoxTypeMurs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxTypeMurs.FormattingEnabled = true;
         this.comboBoxTypeMurs.Location = new System.Drawing.Point(73, 57);
         this.comboBoxTypeMurs.Name = "comboBoxTypeMurs";
         this.helpProvider1.SetShowHelp(this.comboBoxTypeMurs, true);
         this.comboBoxTypeMurs.Size = new System.Drawing.Size(92, 21);
         this.comboBoxTypeMurs.TabIndex = 4;
         this.comboBoxTypeMurs.SelectedIndexChanged += new System.EventHandler(this.comboBoxTypeMurs_SelectedIndexChanged);
         this.comboBoxTypeMurs.MouseEnter += new System.EventHandler(this.comboBoxTypeMurs_MouseEnter);
         this.comboBoxTypeMurs.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnParoiValider
         // 
         this.btnParoiValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnParoiValider.BackColor = System.Drawing.Color.Transparent;
         this.btnParoiValider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.btnParoiValider.Location = new System.Drawing.Point(133, 18);
         this.btnParoiValider.Name = "btnParoiValider";
         this.btnParoiValider.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnParoiValider, true);
         this.btnParoiValider.Size = new System.Drawing.Size(32, 32);
         this.btnParoiValider.TabIndex = 2;
         this.btnParoiValider.Text = "Fin";
         this.btnParoiValider.Click += new System.EventHandler(this.btnParoiValider_Click);
         this.btnParoiValider.MouseEnter += new System.EventHandler(this.btnParoiValider_MouseEnter);
         this.btnParoiValider.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnParoiOpp
         // 
         this.btnParoiOpp.BackColor = System.Drawing.Color.Transparent;
         this.btnParoiOpp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.btnParoiOpp.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Standalone;
         this.btnParoiOpp.Image = ((System.Drawing.Image)(resources.GetObject("btnParoiOpp.Image")));
         this.btnParoiOpp.Location = new System.Drawing.Point(44, 18);
         this.btnParoiOpp.Name = "btnParoiOpp";
         this.btnParoiOpp.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnParoiOpp, true);
         this.btnParoiOpp.Size = new System.Drawing.Size(32, 32);
         this.btnParoiOpp.TabIndex = 1;
         this.btnParoiOpp.Click += new System.EventHandler(this.btnParoiOpp_Click);
         this.btnParoiOpp.MouseEnter += new System.EventHandler(this.btnParoiAppui_MouseEnter);
         this.btnParoiOpp.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnParoiProlongement
         // 
         this.btnParoiProlongement.BackColor = System.Drawing.Color.Transparent;
         this.btnParoiProlongement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.btnParoiProlongement.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Standalone;
         this.btnParoiProlongement.Image = ((System.Drawing.Image)(resources.GetObject("btnParoiProlongement.Image")));
         this.btnParoiProlongement.Location = new System.Drawing.Point(7, 18);
         this.btnParoiProlongement.Name = "btnParoiProlongement";
         this.btnParoiProlongement.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnParoiProlongement, true);
         this.btnParoiProlongement.Size = new System.Drawing.Size(32, 32);
         this.btnParoiProlongement.TabIndex = 0;
         this.btnParoiProlongement.Click += new System.EventHandler(this.btnParoiProlongement_Click);
         this.btnParoiProlongement.MouseEnter += new System.EventHandler(this.btnParoiAppui_MouseEnter);
         this.btnParoiProlongement.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // tabPageAdd
         // 
         this.tabPageAdd.Controls.Add(this.btnAddPoutres);
         this.tabPageAdd.Controls.Add(this.btnAddObjet3D);
         this.tabPageAdd.Controls.Add(this.btnAddOuvertureAutrePiece);
         this.tabPageAdd.Controls.Add(this.btnAddParoi);
         this.tabPageAdd.Controls.Add(this.btnAddOuverture);
         this.tabPageAdd.Controls.Add(this.btnAddPoteau);
         this.tabPageAdd.Controls.Add(this.btnAddEquipement);
         this.tabPageAdd.Controls.Add(this.btnAddPointSeul);
         this.tabPageAdd.Location = new System.Drawing.Point(4, 29);
         this.tabPageAdd.Name = "tabPageAdd";
         this.helpProvider1.SetShowHelp(this.tabPageAdd, true);
         this.tabPageAdd.Size = new System.Drawing.Size(182, 210);
         this.tabPageAdd.TabIndex = 2;
         this.tabPageAdd.Text = "Ajouter";
         this.tabPageAdd.UseVisualStyleBackColor = true;
         // 
         // btnAddPoutres
         // 
         this.btnAddPoutres.AlwaysDrawBorder = true;
         this.btnAddPoutres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAddPoutres.Location = new System.Drawing.Point(6, 59);
         this.btnAddPoutres.Name = "btnAddPoutres";
         this.btnAddPoutres.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnAddPoutres, false);
         this.btnAddPoutres.Size = new System.Drawing.Size(170, 22);
         this.btnAddPoutres.TabIndex = 2;
         this.btnAddPoutres.Text = "Poutres";
         this.btnAddPoutres.Click += new System.EventHandler(this.btnAddPoutres_Click);
         this.btnAddPoutres.MouseEnter += new System.EventHandler(this.btnAddPoutres_MouseEnter);
         this.btnAddPoutres.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnAddObjet3D
         // 
         this.btnAddObjet3D.AlwaysDrawBorder = true;
         this.btnAddObjet3D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAddObjet3D.Location = new System.Drawing.Point(6, 85);
         this.btnAddObjet3D.Name = "btnAddObjet3D";
         this.btnAddObjet3D.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnAddObjet3D, false);
         this.btnAddObjet3D.Size = new System.Drawing.Size(170, 22);
         this.btnAddObjet3D.TabIndex = 3;
         this.btnAddObjet3D.Text = "Autres objets 3D";
         this.btnAddObjet3D.Click += new System.EventHandler(this.btnAddObjet3D_Click);
         this.btnAddObjet3D.MouseEnter += new System.EventHandler(this.btnAddObjet3D_MouseEnter);
         this.btnAddObjet3D.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnAddOuvertureAutrePiece
         // 
         this.btnAddOuvertureAutrePiece.AlwaysDrawBorder = true;
         this.btnAddOuvertureAutrePiece.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAddOuvertureAutrePiece.Location = new System.Drawing.Point(6, 137);
         this.btnAddOuvertureAutrePiece.Name = "btnAddOuvertureAutrePiece";
         this.btnAddOuvertureAutrePiece.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnAddOuvertureAutrePiece, false);
         this.btnAddOuvertureAutrePiece.Size = new System.Drawing.Size(170, 22);
         this.btnAddOuvertureAutrePiece.TabIndex = 5;
         this.btnAddOuvertureAutrePiece.Text = "Ouvertures autres pièces";
         this.btnAddOuvertureAutrePiece.Click += new System.EventHandler(this.btnAddOuvertureAutrePiece_Click);
         this.btnAddOuvertureAutrePiece.MouseEnter += new System.EventHandler(this.btnAddOuvertureAutrePiece_MouseEnter);
         this.btnAddOuvertureAutrePiece.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnAddParoi
         // 
         this.btnAddParoi.AlwaysDrawBorder = true;
         this.btnAddParoi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAddParoi.Location = new System.Drawing.Point(6, 7);
         this.btnAddParoi.Name = "btnAddParoi";
         this.btnAddParoi.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnAddParoi, false);
         this.btnAddParoi.Size = new System.Drawing.Size(170, 22);
         this.btnAddParoi.TabIndex = 0;
         this.btnAddParoi.Text = "Autres parois";
         this.btnAddParoi.Click += new System.EventHandler(this.btnAddParoi_Click);
         this.btnAddParoi.MouseEnter += new System.EventHandler(this.btnAddParoi_MouseEnter);
         this.btnAddParoi.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnAddOuverture
         // 
         this.btnAddOuverture.AlwaysDrawBorder = true;
         this.btnAddOuverture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAddOuverture.Location = new System.Drawing.Point(6, 111);
         this.btnAddOuverture.Name = "btnAddOuverture";
         this.btnAddOuverture.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnAddOuverture, false);
         this.btnAddOuverture.Size = new System.Drawing.Size(170, 22);
         this.btnAddOuverture.TabIndex = 4;
         this.btnAddOuverture.Text = "Nouvelles ouvertures";
         this.btnAddOuverture.Click += new System.EventHandler(this.btnAddOuverture_Click);
         this.btnAddOuverture.MouseEnter += new System.EventHandler(this.btnAddOuverture_MouseEnter);
         this.btnAddOuverture.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnAddPoteau
         // 
         this.btnAddPoteau.AlwaysDrawBorder = true;
         this.btnAddPoteau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAddPoteau.Location = new System.Drawing.Point(6, 33);
         this.btnAddPoteau.Name = "btnAddPoteau";
         this.btnAddPoteau.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnAddPoteau, false);
         this.btnAddPoteau.Size = new System.Drawing.Size(170, 22);
         this.btnAddPoteau.TabIndex = 1;
         this.btnAddPoteau.Text = "Poteaux";
         this.btnAddPoteau.Click += new System.EventHandler(this.btnAddPoteau_Click);
         this.btnAddPoteau.MouseEnter += new System.EventHandler(this.btnAddPoteau_MouseEnter);
         this.btnAddPoteau.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnAddEquipement
         // 
         this.btnAddEquipement.AlwaysDrawBorder = true;
         this.btnAddEquipement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAddEquipement.Location = new System.Drawing.Point(6, 189);
         this.btnAddEquipement.Name = "btnAddEquipement";
         this.btnAddEquipement.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnAddEquipement, false);
         this.btnAddEquipement.Size = new System.Drawing.Size(170, 22);
         this.btnAddEquipement.TabIndex = 7;
         this.btnAddEquipement.Text = "Equipements";
         this.btnAddEquipement.Click += new System.EventHandler(this.btnAddEquipement_Click);
         this.btnAddEquipement.MouseEnter += new System.EventHandler(this.btnAddEquipement_MouseEnter);
         this.btnAddEquipement.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnAddPointSeul
         // 
         this.btnAddPointSeul.AlwaysDrawBorder = true;
         this.btnAddPointSeul.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAddPointSeul.Location = new System.Drawing.Point(6, 163);
         this.btnAddPointSeul.Name = "btnAddPointSeul";
         this.btnAddPointSeul.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnAddPointSeul, false);
         this.btnAddPointSeul.Size = new System.Drawing.Size(170, 22);
         this.btnAddPointSeul.TabIndex = 6;
         this.btnAddPointSeul.Text = "Points caractéristiques";
         this.btnAddPointSeul.Click += new System.EventHandler(this.btnAddPointSeul_Click);
         this.btnAddPointSeul.MouseEnter += new System.EventHandler(this.btnAddPointSeul_MouseEnter);
         this.btnAddPointSeul.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnDistoPlaf
         // 
         this.btnDistoPlaf.BackColor = System.Drawing.Color.Transparent;
         this.btnDistoPlaf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.btnDistoPlaf.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Standalone;
         this.btnDistoPlaf.Image = ((System.Drawing.Image)(resources.GetObject("btnDistoPlaf.Image")));
         this.btnDistoPlaf.Location = new System.Drawing.Point(8, 19);
         this.btnDistoPlaf.Name = "btnDistoPlaf";
         this.btnDistoPlaf.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnDistoPlaf, true);
         this.btnDistoPlaf.Size = new System.Drawing.Size(32, 32);
         this.btnDistoPlaf.TabIndex = 0;
         this.btnDistoPlaf.Click += new System.EventHandler(this.btnDistoPlaf_Click);
         this.btnDistoPlaf.MouseEnter += new System.EventHandler(this.btnDistoPlaf_MouseEnter);
         this.btnDistoPlaf.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnDistoMurCache
         // 
         this.btnDistoMurCache.BackColor = System.Drawing.Color.Transparent;
         this.btnDistoMurCache.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.btnDistoMurCache.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Standalone;
         this.btnDistoMurCache.Image = ((System.Drawing.Image)(resources.GetObject("btnDistoMurCache.Image")));
         this.btnDistoMurCache.Location = new System.Drawing.Point(41, 18);
         this.btnDistoMurCache.Name = "btnDistoMurCache";
         this.btnDistoMurCache.Selectable = false;
         this.helpProvider1.SetShowHelp(this.btnDistoMurCache, true);
         this.btnDistoMurCache.Size = new System.Drawing.Size(32, 32);
         this.btnDistoMurCache.TabIndex = 1;
         this.btnDistoMurCache.Click += new System.EventHandler(this.btnDistoMurCache_Click);
         this.btnDistoMurCache.MouseEnter += new System.EventHandler(this.btnDistoMur_MouseEnter);
         this.btnDistoMurCache.MouseLeave += new System.EventHandler(this.all_MouseLeave);
         // 
         // btnUndo
         // 
         this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
         this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.btnUndo.Location = new System.Drawing.Point(6, 360);
         this.btnUndo.Name = "btnUndo";
         this.helpProvider1.SetShowHelp(this.btnUndo, false);
         this.btnUndo.Size = new System.Drawing.Size(200, 32);
         this.btnUndo.TabIndex = 3;
         this.btnUndo.Text = "Annuler dernière action";
         this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
         this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
         // 
         // contextMenuStripCanevas
         // 
         this.contextMenuStripCanevas.Name = "contextMenuStripCanevas";
         this.helpProvider1.SetShowHelp(this.contextMenuStripCanevas, true);
         this.contextMenuStripCanevas.Size = new System.Drawing.Size(61, 4);
         // 
         // contextMenuStripDiffNiv
         // 
         this.contextMenuStripDiffNiv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parRapportÀUnePièceDuBlocAffichéToolStripMenuItem,
            this.parRapportÀUneAutrePièceToolStripMenuItem});
         this.contextMenuStripDiffNiv.Name = "contextMenuStripDiffNiv";
         this.contextMenuStripDiffNiv.Size = new System.Drawing.Size(279, 48);
         // 
         // parRapportÀUnePièceDuBlocAffichéToolStripMenuItem
         // 
         this.parRapportÀUnePièceDuBlocAffichéToolStripMenuItem.Name = "parRapportÀUnePièceDuBlocAffichéToolStripMenuItem";
         this.parRapportÀUnePièceDuBlocAffichéToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
         this.parRapportÀUnePièceDuBlocAffichéToolStripMenuItem.Text = "Par rapport à une pièce du bloc affiché";
         this.parRapportÀUnePièceDuBlocAffichéToolStripMenuItem.Click += new System.EventHandler(this.parRapportÀUnePièceDuBlocAffichéToolStripMenuItem_Click);
         // 
         // parRapportÀUneAutrePièceToolStripMenuItem
         // 
         this.parRapportÀUneAutrePièceToolStripMenuItem.Name = "parRapportÀUneAutrePièceToolStripMenuItem";
         this.parRapportÀUneAutrePièceToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
         this.parRapportÀUneAutrePièceToolStripMenuItem.Text = "Par rapport à une autre pièce";
         this.parRapportÀUneAutrePièceToolStripMenuItem.Click += new System.EventHandler(this.parRapportÀUneAutrePièceToolStripMenuItem_Click);
         // 
         // contextMenuStripOuverture
         // 
         this.contextMenuStripOuverture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simpleEmbrasureToolStripMenuItem,
            this.complexeToolStripMenuItem});
         this.contextMenuStripOuverture.Name = "contextMenuStripOuverture";
         this.contextMenuStripOuverture.Size = new System.Drawing.Size(318, 48);
         // 
         // simpleEmbrasureToolStripMenuItem
         // 
         this.simpleEmbrasureToolStripMenuItem.Name = "simpleEmbrasureToolStripMenuItem";
         this.simpleEmbrasureToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
         this.simpleEmbrasureToolStripMenuItem.Text = "Simple (sans embrasure ou embrasure simple)";
         this.simpleEmbrasureToolStripMenuItem.Click += new System.EventHandler(this.simpleEmbrasureToolStripMenuItem_Click);
         // 
         // complexeToolStripMenuItem
         // 
         this.complexeToolStripMenuItem.Name = "complexeToolStripMenuItem";
         this.complexeToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
         this.complexeToolStripMenuItem.Text = "Complexe";
         this.complexeToolStripMenuItem.Click += new System.EventHandler(this.complexeToolStripMenuItem_Click);
         // 
         // Com_Leica3D_CreerPiece
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.AutoScroll = true;
         this.ClientSize = new System.Drawing.Size(214, 527);
         this.ControlBox = false;
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.btnUndo);
         this.Controls.Add(this.labelAction);
         this.Controls.Add(this.btnValider);
         this.Controls.Add(this.btnAnnulerTout);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.helpProvider1.SetHelpKeyword(this, "Web_DistoCreerPiece.htm");
         this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "Com_Leica3D_CreerPiece";
         this.helpProvider1.SetShowHelp(this, true);
         this.ShowInTaskbar = false;
         this.Text = "Pièce par appareil 3D";
         this.groupBox1.ResumeLayout(false);
         this.tabControlLeica.ResumeLayout(false);
         this.tabPageParoi.ResumeLayout(false);
         this.groupBox2.ResumeLayout(false);
         this.groupBoxLongueur.ResumeLayout(false);
         this.groupBoxLongueur.PerformLayout();
         this.tabPageLiaison.ResumeLayout(false);
         this.groupBoxLiaison.ResumeLayout(false);
         this.groupBoxAppui.ResumeLayout(false);
         this.tabPageAdd.ResumeLayout(false);
         this.contextMenuStripDiffNiv.ResumeLayout(false);
         this.contextMenuStripOuverture.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
    }
}
