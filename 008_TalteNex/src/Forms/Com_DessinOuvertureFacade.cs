/*
 * Edits an opening drawn on a facade and keeps its controls in step with the command bridge
 * reached through FormPrincipale.PontTalteNex. When the command changes,
 * virtualModificationCommande reads the shape from integer slot 2, the leaf type from slot 1 and
 * the door or window state from the bridge. It then refreshes the shape button image, the
 * door/window switch, the leaf combo list and the action label. User choices go the other way: the
 * shape menu items and the combo write those same slots and call MAJModificationCommande, while
 * the switch, delete, undo, validate and 3D handlers send actions. A reentrancy flag stops the
 * combo's change event from writing back while the panel is being refreshed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static VizaLien.VizaPont;
using Commun;
using Commun.Various;
using Commun.Various.AppSettings.Profile;

namespace TalteNex.Forms
{
  public partial class Com_DessinOuvertureFacade : TalteNex.Forms.Com_Generic
  {

    /// <summary>
    /// Designer container; it is disposed only when Dispose runs with disposing true.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// True while virtualModificationCommande is updating controls. It blocks a nested refresh and
    /// makes comboBoxOuvrant_SelectedIndexChanged ignore index changes made by code.
    /// </summary>
    private bool m_bInMAJModificationCommande = false;
    private System.Windows.Forms.Label labelAction;

    private System.Windows.Forms.GroupBox groupBoxType;
    private System.Windows.Forms.Button btnUndo;
    private System.Windows.Forms.Button btnAnnulerTout;
    private System.Windows.Forms.Button btnValider;
    private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnForme;
    private Telerik.WinControls.UI.RadToggleSwitch radSwitchPorteFen;
    private ContextMenuStrip contextMenuForme;
    private ToolStripMenuItem rectangulaireToolStripMenuItem;
    private ToolStripMenuItem trapèzoïdaleToolStripMenuItem;
    private ToolStripMenuItem triangulaireToolStripMenuItem;
    private ToolStripMenuItem cintréeToolStripMenuItem;
    private ToolStripMenuItem ovaleToolStripMenuItem;
    private ComboBox comboBoxOuvrant;
    private HelpProvider helpProvider1;

    /// <summary>
    /// Opaque pointer from the creator; this class only stores it and hands it back unchanged from
    /// ObtenirFacade.
    /// </summary>
    private IntPtr m_dataFacade = IntPtr.Zero;

    public Com_DessinOuvertureFacade(IntPtr dataFacade)
    {
      InitializeComponent();

      m_dataFacade = dataFacade;
      m_bInMAJModificationCommande = false;

      Bitmap bmp;

      // Magenta pixels in each button bitmap become transparent; an image that is not a Bitmap
      // gives null from the cast and is skipped.
      bmp = btnUndo.Image as Bitmap;
      if (bmp != null)
      {
        bmp.MakeTransparent(Color.Magenta);

      }


      bmp = btnValider.Image as Bitmap;
      if (bmp != null)
      {
        bmp.MakeTransparent(Color.Magenta);

      }
      bmp = btnAnnulerTout.Image as Bitmap;
      if (bmp != null)
      {
        bmp.MakeTransparent(Color.Magenta);
      }

      bmp = btnForme.Image as Bitmap;
      if (bmp != null)
      {
        bmp.MakeTransparent(Color.Magenta);
      }

      // Initial sync so the controls reflect the current command from construction on.
      MAJModificationCommande(false);

      int iTailleTextePourMenu = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
      // Icon size is twice the text size plus one: the default of 8 gives 17 by 17.
      Size sizeTaillePourMenu = new Size(2 * iTailleTextePourMenu + 1, 2 * iTailleTextePourMenu + 1);
      ChangerTailleMenus(iTailleTextePourMenu, sizeTaillePourMenu);

      // dx is the panel width left over beside the two buttons. For example, a 200 wide panel with
      // two 60 wide buttons gives dx 80, so each button is registered with factor 0.5 and offset
      // -40.
      int dx = Width - (btnValider.Width + btnAnnulerTout.Width);
      AddCtrlDynamicWidth(btnValider, 0.5, -0.5*dx);      
      AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5*dx);
      
      SetLabelForTooltips(labelAction);

    }

    /// <summary>
    /// Cette fonction permet de récupérer le pointeur de la façade.
    /// </summary>
    public IntPtr ObtenirFacade()
    {
      return m_dataFacade;
    }


    /// <summary>
    /// Only the shape menu is resized; its font keeps the same family and takes iTexte as its size.
    /// </summary>
    public override void ChangerTailleMenus(int iTexte, System.Drawing.Size sizeIconeMenu)
    {
      contextMenuForme.Font = new Font(contextMenuForme.Font.Name, iTexte);
      contextMenuForme.ImageScalingSize = sizeIconeMenu;
    }

    protected override bool virtualModificationCommande(bool bClicDansVue)
    {
      // Returns false without touching anything when a refresh is already running; a completed
      // refresh returns true.
      if (m_bInMAJModificationCommande) return false;

      m_bInMAJModificationCommande = true;
      MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

      // A negative shape value marks a greyed shape and is stored as -(index+1). For example, -1
      // decodes to 0 (rectangle) and -3 to 2 (triangle); the button is disabled in that case.
      int iForme = FormPrincipale.PontTalteNex.GetIntCommande(2);
      MiseAJourImageForme();
      btnForme.Enabled = iForme > -1;

      if (iForme < 0)
        iForme = -iForme - 1;

      // The opening is a door only when the bridge reports 2 for PORTE.
      bool bPorte = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.PORTE) == 2;
      radSwitchPorteFen.Value = (bPorte ? true : false);

      // Window mode lists four leaf types, ending with fixed, and door mode lists three without
      // fixed. The list is rebuilt only when its count does not fit the mode: a window with fewer
      // than 4 items, or a door with 0 or more than 3.
      if (!bPorte && comboBoxOuvrant.Items.Count < 4)
      {
        if (comboBoxOuvrant.Items.Count > 0)
        {
          comboBoxOuvrant.Items.Clear();
        }

        comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_SIMPLE_GOND_GAUCHE"));
        comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_SIMPLE_GOND_DROITE"));
        comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_OUVRANT_DOUBLE"));
        comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_FIXE"));

      }
      else if (bPorte)
      {
        if (comboBoxOuvrant.Items.Count == 0 || comboBoxOuvrant.Items.Count > 3)
        {
          if (comboBoxOuvrant.Items.Count > 0)
          {
            comboBoxOuvrant.Items.Clear();
          }
          comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_SIMPLE_GOND_GAUCHE"));
          comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_SIMPLE_GOND_DROITE"));
          comboBoxOuvrant.Items.Add(ResourceLoader.LoadString("IDS_OUVRANT_DOUBLE"));

        }
      }

      // Slot 1 holds the leaf index in combo order. A negative value only disables the combo and
      // keeps its selection. Assigning SelectedIndex raises SelectedIndexChanged, which returns
      // early because the flag is still set.
      int iOuvrant = FormPrincipale.PontTalteNex.GetIntCommande(1);
      if (iOuvrant < 0)
      {
        comboBoxOuvrant.Enabled = false;
      }
      else
      {
        comboBoxOuvrant.Enabled = true;
        if (iOuvrant != comboBoxOuvrant.SelectedIndex)
        {
          comboBoxOuvrant.SelectedIndex = iOuvrant;
        }
      }

      //Mise à jour du message de la commande.
      m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
      labelAction.Text = m_strAction;
      m_bInMAJModificationCommande = false;
      return true;
    }

    /// <summary>
    /// Decodes slot 2 the same way as virtualModificationCommande. Indexes 0 to 4 pick the
    /// rectangle, trapezoid, triangle, arched and oval images, matching the menu item order. Any
    /// other value leaves the current image in place.
    /// </summary>
    protected void MiseAJourImageForme()
    {
      int iForme = FormPrincipale.PontTalteNex.GetIntCommande(2);
      if (iForme < 0)
        iForme = -iForme - 1;

      if (iForme == 0)
      {
        btnForme.Image = AddDropDownImage("RectangulaireEtPts.bmp", false);
      }
      else if (iForme == 1)
      {
        btnForme.Image = AddDropDownImage("TrapezeEtPts.bmp", false);
      }
      else if (iForme == 2)
      {
        btnForme.Image = AddDropDownImage("TriangulaireEtPts.bmp", false);
      }
      else if (iForme == 3)
      {
        btnForme.Image = AddDropDownImage("CintreeEtPts.bmp", false);
      }
      else if (iForme == 4)
      {
        btnForme.Image = AddDropDownImage("OvaleEtPts.bmp", false);
      }
    }
    /// <summary>
    /// Builds a new menu on every call, using the configured text size.
    /// </summary>
    public override ContextMenuStrip ObtenirLeMenuContextuel()
    {
      ContextMenuStrip menu = new ContextMenuStrip();

      int iTailleTexte = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
      menu.Font = new Font(menu.Font.Name, iTailleTexte);

      bool bResultat = (RemplirMenuContextuel(ref menu,
                                          ResourceLoader.LoadString("IDS_SUPPRIMER"),
                                          ResourceLoader.LoadString("IDS_BTN_SUPP_OBJET"),
                                          new onclick_delegate(btnSupprimer_Click),
                                          enumAction.SUPPRIMER) > 0);
      // When RemplirMenuContextuel returns 0 or less, null is returned instead of a menu.
      if (!bResultat)
      {
        return null;
      }
      return menu;
    }


    #region Clavier (Le don du saint esprit).
    private void Com_DessinOuvertureFacade_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Delete runs the delete handler only when GetEnableAndCheck reports SUPPRIMER as enabled;
      // the checked state is ignored.
      if (e.KeyCode == Keys.Delete)
      {
        bool enable = false;
        bool bChecked = false;
        GetEnableAndCheck(enumAction.SUPPRIMER, out enable, out bChecked);

        if (enable)
        {
          btnSupprimer_Click(sender, e);
        }
      }
    }

    #endregion Clavier (Le don du saint esprit).

    #region Gestion du redimensionnement dynamique.
    private void Com_DessinOuvertureFacade_SizeChanged(object sender, System.EventArgs e)
    {
      Com_Generic_SizeChanged(sender, e);
    }

    #endregion Gestion du redimensionnement dynamique.

    //récupérer le message lorsque l'on sort du controle.
    private void all_MouseLeave(object sender, System.EventArgs e)
    {
      labelAction.Text = m_strAction;
    }

    private void radSwitchPorteFen_MouseEnter(object sender, EventArgs e)
    {
      // Hover hints overwrite the action label; all_MouseLeave puts the command text back.
      labelAction.Text = ResourceLoader.LoadString("IDS_PORTE_OU_FENETRE");
    }
    private void btnForme_MouseEnter(object sender, System.EventArgs e)
    {
      labelAction.Text = ResourceLoader.LoadString("IDS_COMBO_FORME_OUV");
    }
    private void comboBoxOuvrant_MouseEnter(object sender, System.EventArgs e)
    {
      labelAction.Text = ResourceLoader.LoadString("IDS_COMBO_OUVRANT_OUV");
    }

    //// Gestion Leica3D ////
    public override bool EstUneCommandePourAppareil3D()
    {
      // The panel accepts 3D device input; EnableDeplaceAppareil3D also returns true
      // unconditionally.
      return true;
    }

    public override bool EstUneCommandeAppareil3DPositionneDansUnePiece()
    {
      return false;
    }

    public override bool EnableMesureAppareil3D()
    {
      // Measurement is enabled only when the bridge returns a positive value for VALEUR_3D.
      if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALEUR_3D) > 0)
      {
        return true;
      }

      return false;
    }

    public override bool EnableDeplaceAppareil3D()
    {
      return true;
    }

    public override void ActivationAppareil3D()
    {
      FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ACTIVE_3D);
    }

    public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
    {
      // With no data, the only step is to reset the static measurement request to Mesure.
      if (infosLeica3D == null)
      {
        InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
        return;
      }


      // X/Y and Z must both be valid. Otherwise an error message is shown and nothing is sent to
      // the bridge.
      if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
      {
        double dX, dY, dZ;
        InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible, out dX, out dY, out dZ);
        // Double slots 10, 11 and 12 receive X, Y and Z in TalteNex coordinates. They are filled
        // before VALEUR_3D is sent.
        FormPrincipale.PontTalteNex.SetDoubleCommande(10, dX);
        FormPrincipale.PontTalteNex.SetDoubleCommande(11, dY);
        FormPrincipale.PontTalteNex.SetDoubleCommande(12, dZ);

        FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
      }
      else
      {
        FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
      }
      // The request is reset to Mesure after both success and error.
      InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
    }


    //Menu du bouton pour choisir la forme.
    #region contextMenuForme
    private void btnForme_Click(object sender, EventArgs e)
    {
      // Opens the shape menu just below the button, aligned to its left edge.
      Point point = new Point(0, btnForme.Height);

      contextMenuForme.Show(btnForme, point);
    }

    private void contextMenuForme_Opening(object sender, CancelEventArgs e)
    {
      //instanciation des menus formes.
      int iForme = FormPrincipale.PontTalteNex.GetIntCommande(2);
      if (iForme < 0)
      {
        // en cas de forme grisée
        iForme = -iForme - 1;
      }

      // At most one item is checked, the one matching the decoded shape; a value outside 0 to 4
      // leaves all items unchecked.
      rectangulaireToolStripMenuItem.Checked = (iForme == 0);
      trapèzoïdaleToolStripMenuItem.Checked = (iForme == 1);
      triangulaireToolStripMenuItem.Checked = (iForme == 2);
      cintréeToolStripMenuItem.Checked = (iForme == 3);
      ovaleToolStripMenuItem.Checked = (iForme == 4);

    }

    //instanciation de la forme rectangulaire.
    private void rectangulaireToolStripMenuItem_Click(object sender, EventArgs e)
    {

      // Each shape item writes its index to slot 2, using the same 0 to 4 order as
      // MiseAJourImageForme, then asks for a refresh so the image and enabled state follow the
      // bridge.
      FormPrincipale.PontTalteNex.SetIntCommande(2, 0);
      MAJModificationCommande(false);
    }

    //instanciation de la forme trapèze.
    private void trapèzoïdaleToolStripMenuItem_Click(object sender, EventArgs e)
    {

      FormPrincipale.PontTalteNex.SetIntCommande(2, 1);
      MAJModificationCommande(false);
    }

    //instanciation de la forme triangulaire.
    private void triangulaireToolStripMenuItem_Click(object sender, EventArgs e)
    {

      FormPrincipale.PontTalteNex.SetIntCommande(2, 2);
      MAJModificationCommande(false);
    }

    //instanciation de la forme cintrée.
    private void cintréeToolStripMenuItem_Click(object sender, EventArgs e)
    {

      FormPrincipale.PontTalteNex.SetIntCommande(2, 3);
      MAJModificationCommande(false);
    }

    //instanciation de la forme ovale.
    private void ovaleToolStripMenuItem_Click(object sender, EventArgs e)
    {

      FormPrincipale.PontTalteNex.SetIntCommande(2, 4);
      MAJModificationCommande(false);
    }
    #endregion contextMenuForme

    //instanciation du switch porte/fenêtre.
    private void radSwitchPorteFen_ValueChanged(object sender, EventArgs e)
    {
      // On means door and sends PORTE. Off means window and sends
      // FENETRE. This matches the test in virtualModificationCommande.
      FormPrincipale.PontTalteNex.SetActionCommande((radSwitchPorteFen.Value ? enumAction.PORTE : enumAction.FENETRE));
    }

    //instanciation des actions combobox.
    private void comboBoxOuvrant_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Skips changes caused by virtualModificationCommande itself. Without this, a refresh would
      // write the index back to the bridge and ask for another refresh.
      if (m_bInMAJModificationCommande)
        return;

      ComboBox cb = sender as ComboBox;
      // Slot 1 receives the combo index: 0 and 1 are the single hinge sides, 2 is double and 3 is
      // fixed, which exists only in window mode.
      FormPrincipale.PontTalteNex.SetIntCommande(1, cb.SelectedIndex);
      MAJModificationCommande(false);
    }

    //instanciation du bouton supprimer le dessin d'ouverture.
    private void btnSupprimer_Click(object sender, System.EventArgs e)
    {
      // Reached from the delete button, the context menu and the Delete key.
      FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUPPRIMER);
    }

    private void btnUndo_Click(object sender, System.EventArgs e)
    {
      //*Sert à annuler la dernière action de la commande.
      FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
    }

    private void btnAnnulerTout_Click(object sender, System.EventArgs e)
    {
      // Hands the undo handler and the undo button's caption to the base class helper.
      FinCommandeOuUndo(btnUndo_Click, btnUndo.Text);
    }

    private void btnValider_Click(object sender, System.EventArgs e)
    {
      //*Abandon fin de la commande en validant la demande de l'utilisateur.

      FormPrincipale.THIS.FinCommande(true, false);
    }

    #region dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Designer components are released only on explicit disposal; the base Dispose is always
      // called.
      if (disposing)
      {
        if (null != components)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #endregion dispose
  }
}
