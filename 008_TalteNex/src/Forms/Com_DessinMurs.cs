/*
 * Keeps a wall-drawing side panel and a native drawing command in step through
 * FormPrincipale.PontTalteNex. Clicks, menu picks, typed lengths and 3D device readings become
 * SetActionCommande calls, often after values are placed in numbered int or double slots. In the
 * other direction, virtualModificationCommande reads the values ActionAutorisee reports and sets
 * the mode radios, the type picture index m_iImage, the visible groups and the button texts to
 * match. The flag m_bInMAJModificationCommande stops that refresh from sending its own control
 * changes back as new requests. The m_iImage value chosen during the refresh then drives the menu
 * check marks and the right-angle checkbox handler.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using VizaLien;
using static VizaLien.VizaPont;
using Commun;
using Commun.Various;
using Commun.XD2Components.Controls;
using TalteNex.Forms;

namespace TalteNex.Forms
{
    /// <summary>
    /// Side panel that drives wall drawing through the bridge. Each control either sends an action
    /// to FormPrincipale.PontTalteNex, or is refreshed from the actions it reports as allowed or
    /// current.
    /// </summary>
    public class Com_DessinMurs : Com_Generic
    {
        /// <summary>
        /// Shows m_strAction, the command text from the bridge. Hover handlers replace it with help
        /// text, and all_MouseLeave puts the command text back.
        /// </summary>
        private System.Windows.Forms.Label labelAction;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnAnnulerTout;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.GroupBox groupBoxAction;
        /// <summary>
        /// Its text and the action it sends depend on the mode: it reverses the direction in
        /// creation or modification, and it deletes in delete mode.
        /// </summary>
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAction2;
        /// <summary>
        /// Finishes the contour. Depending on the 3D device and the allowed actions, it either
        /// sends VALIDE_FERME directly or opens one of the two closing menus.
        /// </summary>
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAction1;
        private System.Windows.Forms.GroupBox groupBoxType;
        private System.Windows.Forms.RadioButton radioInsertion;
        private System.Windows.Forms.RadioButton radioCreation;
        private System.Windows.Forms.GroupBox groupBoxMode;
        /// <summary>
        /// Selects the _90 variant of the current line or rectangle type;
        /// checkBoxAngle_CheckedChanged sends the matching action.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAngle;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.RadioButton radioSupprimer;
        private System.Windows.Forms.RadioButton radioAgrandir;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnModifierPremierPoint;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFermer;
        private System.Windows.Forms.ToolStripMenuItem parIntersectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parUnSegmentToolStripMenuItem;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnType;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTypeMur;
        private System.Windows.Forms.ToolStripMenuItem quelconqueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizontalOuVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arcDeCercleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem courbeToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAngle;
        private System.Windows.Forms.ToolStripMenuItem surUnMurToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem surUnAngleToolStripMenuItem;
        private System.Windows.Forms.Label labelSeg;
        /// <summary>
        /// Segment count for the curve type, mirrored in int slot 1 of the command.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownSeg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAngleAppareil3D;
        private System.Windows.Forms.ToolStripMenuItem surUnMurAppareil3DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem surUnAngle1PtAppareil3DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem surUnAngle3PtsAppareil3DToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMurAppareil3D;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCoin;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCoinCache;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemArc;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem validerContourOuvertToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFermerAppareil3D;
        private System.Windows.Forms.ToolStripMenuItem fermerContourAppareil3DToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem validerContourOuvertAppareil3DToolStripMenuItem;
        /// <summary>
        /// Native handle of the room being edited. It is passed to the bridge for the scaling
        /// check, to the project tree after validation and to the 3D device position check.
        /// </summary>
        private nint m_dataPiece;
        /// <summary>
        /// Set while virtualModificationCommande updates controls. The mode radio and length
        /// handlers return early while it is true, so changes made by the code are not taken as
        /// user requests.
        /// </summary>
        private bool m_bInMAJModificationCommande;
        /// <summary>
        /// Becomes true on the first call to PositionAppareil3DDoitEtreDansLaPiece and is never
        /// cleared, so the room handle is returned only once per panel.
        /// </summary>
        private bool m_bPositionAppareil3DTestee;
        /// <summary>
        /// Index of the type picture chosen in MiseAJourImageTypeEtCheckAngle. Its meaning depends
        /// on the mode and on the device; for example, without a device in creation, 0 is the
        /// general line, 1 horizontal or vertical, 2 the arc and 3 the curve. It selects the menu
        /// check marks and the action sent by the right-angle checkbox.
        /// </summary>
        private int m_iImage;
        /// <summary>
        /// Designer text of labelLongueur, saved so it can be restored after the label has shown
        /// the right-angle length text.
        /// </summary>
        private string m_strTexteLongueurDerniereParoi;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// One-shot length entry: its value is sent on Leave and the field is then emptied.
        /// </summary>
        private Commun.XD2Components.Controls.ValidatedNumericEdit tbLongueur;
        private Label labelLongueur;

        /// <summary>
        /// Builds the controls, stores the room handle, then adapts the panel to the bridge state.
        /// Every step after InitializeComponent uses controls that it creates, so it must come
        /// first.
        /// </summary>
        public Com_DessinMurs(nint dataPiece)
        {
            InitializeComponent();

            // Add any constructor code after InitializeComponent call

            m_dataPiece = dataPiece;
            m_bInMAJModificationCommande = false;
            // Captured before any refresh can overwrite labelLongueur.Text.
            m_strTexteLongueurDerniereParoi = labelLongueur.Text;

            // Magenta pixels of the three button bitmaps become transparent; an image that is not
            // a Bitmap is left as it is.
            if (btnUndo.Image is System.Drawing.Bitmap imageUndo)
            {
                imageUndo.MakeTransparent(Color.Magenta);
            }
            if (btnValider.Image is System.Drawing.Bitmap imageValider)
            {
                imageValider.MakeTransparent(Color.Magenta);
            }
            if (btnAnnulerTout.Image is System.Drawing.Bitmap imageAnnuler)
            {
                imageAnnuler.MakeTransparent(Color.Magenta);
            }

            // Outside a superimposed command, a room that is not scaled cannot get new walls, so
            // insertion is forced. The guard flag is still false at this point, so checking
            // radioInsertion goes through radioModeMur_CheckedChanged and sends MODE_INSER.
            if (!FormPrincipale.THIS.CommandeSuperposeeEncours() && !FormPrincipale.PontTalteNex.PieceEstMiseAEchelle(m_dataPiece))
            {
                // Creation is disabled so the user cannot switch back to it while the room is not
                // scaled. Checking radioInsertion also unchecks radioCreation, which is checked by
                // default; that second CheckedChanged arrives with Checked false and sends
                // nothing.
                radioCreation.Enabled = false;
                radioAgrandir.Checked = false;
                radioInsertion.Checked = true;
                radioSupprimer.Checked = false;
            }

            // Any nonzero ini value turns on the on-screen numeric keypad for the length field;
            // the default 0 leaves it off.
            bool bClavierNumerique =
                FormPrincipale.M_iniParam.GetValue(
                    "Interface", "AfficherClavierNumerique", 0) != 0;

            // The length field takes doubles with three decimals, using interval type All.
            tbLongueur.SetChiffresApresVirgule(3);
            tbLongueur.SetInputType(NumericEdit.NumericEditType.Double);
            tbLongueur.SetIntervalValue(NumericEdit.IntervalEditType.All);
            tbLongueur.SetNumericKeyboard(bClavierNumerique);

            // The stored segment count is loaded from int slot 1. The control accepts only 1 to
            // 100 (Minimum 1 from the designer, Maximum left at its default), and a value outside
            // that range makes this assignment throw.
            numericUpDownSeg.Value = FormPrincipale.PontTalteNex.GetIntCommande(1);

            // First refresh from the bridge, done after the length field and the segment count are
            // set up.
            MAJModificationCommande(false);

            // iDeltaWidth is the width left over beside the two 96-pixel buttons. For a 214-pixel
            // panel it is 214 - 192 = 22, so each button is registered with half the width and an
            // offset of -11.
            int iDeltaWidth = Width - (btnValider.Width + btnAnnulerTout.Width);
            AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * iDeltaWidth);
            AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * iDeltaWidth);

            // Menu text size comes from the ini, with a default of 8. Icons are square at twice
            // that size plus one, so 8 gives 17 by 17 pixels.
            int iSizeText = FormPrincipale.M_iniParam.GetValue(
                            "Interface", "TailleTexte", 8);
            System.Drawing.Size sizeIconeMenu = new System.Drawing.Size(2 * iSizeText + 1, 2 * iSizeText + 1);
            ChangerTailleMenus(iSizeText, sizeIconeMenu);

            // labelAction is handed to the base class as the panel's tooltip label.
            SetLabelForTooltips(labelAction);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the container that owns the context menus created with this.components, then
        /// the form itself.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout. Creation mode is checked by default, and the segment box starts at 6
        /// with a minimum of 1. The hover handlers on the buttons, radios, checkbox and labelSeg
        /// are paired with all_MouseLeave, so labelAction returns to the command text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_DessinMurs));
            this.labelAction = new System.Windows.Forms.Label();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnAnnulerTout = new System.Windows.Forms.Button();
            this.btnValider = new System.Windows.Forms.Button();
            this.groupBoxAction = new System.Windows.Forms.GroupBox();
            this.btnModifierPremierPoint = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnAction2 = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnAction1 = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.checkBoxAngle = new System.Windows.Forms.CheckBox();
            this.labelLongueur = new System.Windows.Forms.Label();
            this.tbLongueur = new Commun.XD2Components.Controls.ValidatedNumericEdit();
            this.numericUpDownSeg = new System.Windows.Forms.NumericUpDown();
            this.labelSeg = new System.Windows.Forms.Label();
            this.btnType = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.radioAgrandir = new System.Windows.Forms.RadioButton();
            this.radioSupprimer = new System.Windows.Forms.RadioButton();
            this.radioInsertion = new System.Windows.Forms.RadioButton();
            this.radioCreation = new System.Windows.Forms.RadioButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.contextMenuStripAngleAppareil3D = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.surUnMurAppareil3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.surUnAngle1PtAppareil3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.surUnAngle3PtsAppareil3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripMurAppareil3D = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCoin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCoinCache = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemArc = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripFermerAppareil3D = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fermerContourAppareil3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.validerContourOuvertAppareil3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripFermer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.parIntersectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parUnSegmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.validerContourOuvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTypeMur = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.quelconqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalOuVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arcDeCercleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.courbeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripAngle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.surUnMurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.surUnAngleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxAction.SuspendLayout();
            this.groupBoxType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeg)).BeginInit();
            this.groupBoxMode.SuspendLayout();
            this.contextMenuStripAngleAppareil3D.SuspendLayout();
            this.contextMenuStripMurAppareil3D.SuspendLayout();
            this.contextMenuStripFermerAppareil3D.SuspendLayout();
            this.contextMenuStripFermer.SuspendLayout();
            this.contextMenuStripTypeMur.SuspendLayout();
            this.contextMenuStripAngle.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAction
            // 
            this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAction.ForeColor = System.Drawing.Color.White;
            this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAction.Location = new System.Drawing.Point(6, 307);
            this.labelAction.Name = "labelAction";
            this.helpProvider1.SetShowHelp(this.labelAction, false);
            this.labelAction.Size = new System.Drawing.Size(200, 42);
            this.labelAction.TabIndex = 3;
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
            this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUndo.Location = new System.Drawing.Point(6, 355);
            this.btnUndo.Name = "btnUndo";
            this.helpProvider1.SetShowHelp(this.btnUndo, false);
            this.btnUndo.Size = new System.Drawing.Size(200, 32);
            this.btnUndo.TabIndex = 6;
            this.btnUndo.Text = "Annuler dernière action";
            this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnAnnulerTout
            // 
            this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
            this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnnulerTout.Location = new System.Drawing.Point(110, 391);
            this.btnAnnulerTout.Name = "btnAnnulerTout";
            this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
            this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
            this.btnAnnulerTout.TabIndex = 5;
            this.btnAnnulerTout.Text = "   Annuler";
            this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
            // 
            // btnValider
            // 
            this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
            this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnValider.Location = new System.Drawing.Point(6, 391);
            this.btnValider.Name = "btnValider";
            this.helpProvider1.SetShowHelp(this.btnValider, false);
            this.btnValider.Size = new System.Drawing.Size(96, 32);
            this.btnValider.TabIndex = 4;
            this.btnValider.Text = "   Valider";
            this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            // 
            // groupBoxAction
            // 
            this.groupBoxAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAction.Controls.Add(this.btnModifierPremierPoint);
            this.groupBoxAction.Controls.Add(this.btnAction2);
            this.groupBoxAction.Controls.Add(this.btnAction1);
            this.groupBoxAction.Location = new System.Drawing.Point(6, 183);
            this.groupBoxAction.Name = "groupBoxAction";
            this.helpProvider1.SetShowHelp(this.groupBoxAction, false);
            this.groupBoxAction.Size = new System.Drawing.Size(200, 116);
            this.groupBoxAction.TabIndex = 2;
            this.groupBoxAction.TabStop = false;
            this.groupBoxAction.Text = "Action";
            // 
            // btnModifierPremierPoint
            // 
            this.btnModifierPremierPoint.AlwaysDrawBorder = true;
            this.btnModifierPremierPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifierPremierPoint.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.ToggleButton;
            this.btnModifierPremierPoint.Location = new System.Drawing.Point(16, 16);
            this.btnModifierPremierPoint.Name = "btnModifierPremierPoint";
            this.btnModifierPremierPoint.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnModifierPremierPoint, false);
            this.btnModifierPremierPoint.Size = new System.Drawing.Size(169, 27);
            this.btnModifierPremierPoint.TabIndex = 0;
            this.btnModifierPremierPoint.Text = "Modifier le premier point";
            this.btnModifierPremierPoint.Click += new System.EventHandler(this.btnModifierPremierPoint_Click);
            this.btnModifierPremierPoint.MouseEnter += new System.EventHandler(this.btnModifierPremierPoint_MouseEnter);
            this.btnModifierPremierPoint.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnAction2
            // 
            this.btnAction2.AlwaysDrawBorder = true;
            this.btnAction2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAction2.Location = new System.Drawing.Point(16, 81);
            this.btnAction2.Name = "btnAction2";
            this.btnAction2.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnAction2, false);
            this.btnAction2.Size = new System.Drawing.Size(169, 27);
            this.btnAction2.TabIndex = 2;
            this.btnAction2.Text = "Action2";
            this.btnAction2.Click += new System.EventHandler(this.btnAction2_Click);
            this.btnAction2.MouseEnter += new System.EventHandler(this.btnAction2_MouseEnter);
            this.btnAction2.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnAction1
            // 
            this.btnAction1.AlwaysDrawBorder = true;
            this.btnAction1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAction1.Location = new System.Drawing.Point(16, 49);
            this.btnAction1.Name = "btnAction1";
            this.btnAction1.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnAction1, false);
            this.btnAction1.Size = new System.Drawing.Size(169, 27);
            this.btnAction1.TabIndex = 1;
            this.btnAction1.Text = "Action1";
            this.btnAction1.Click += new System.EventHandler(this.btnAction1_Click);
            this.btnAction1.MouseEnter += new System.EventHandler(this.btnAction1_MouseEnter);
            this.btnAction1.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // groupBoxType
            // 
            this.groupBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxType.Controls.Add(this.checkBoxAngle);
            this.groupBoxType.Controls.Add(this.labelLongueur);
            this.groupBoxType.Controls.Add(this.tbLongueur);
            this.groupBoxType.Controls.Add(this.numericUpDownSeg);
            this.groupBoxType.Controls.Add(this.labelSeg);
            this.groupBoxType.Controls.Add(this.btnType);
            this.groupBoxType.Location = new System.Drawing.Point(6, 96);
            this.groupBoxType.Name = "groupBoxType";
            this.helpProvider1.SetShowHelp(this.groupBoxType, false);
            this.groupBoxType.Size = new System.Drawing.Size(200, 83);
            this.groupBoxType.TabIndex = 1;
            this.groupBoxType.TabStop = false;
            this.groupBoxType.Text = "Type";
            // 
            // checkBoxAngle
            // 
            this.checkBoxAngle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxAngle.Location = new System.Drawing.Point(66, 26);
            this.checkBoxAngle.Name = "checkBoxAngle";
            this.helpProvider1.SetShowHelp(this.checkBoxAngle, false);
            this.checkBoxAngle.Size = new System.Drawing.Size(126, 18);
            this.checkBoxAngle.TabIndex = 1;
            this.checkBoxAngle.Text = "Avec angles droits";
            this.checkBoxAngle.CheckedChanged += new System.EventHandler(this.checkBoxAngle_CheckedChanged);
            this.checkBoxAngle.MouseEnter += new System.EventHandler(this.checkBoxAngle_MouseEnter);
            this.checkBoxAngle.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // labelLongueur
            // 
            this.labelLongueur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLongueur.Location = new System.Drawing.Point(65, 20);
            this.labelLongueur.Name = "labelLongueur";
            this.labelLongueur.Size = new System.Drawing.Size(130, 31);
            this.labelLongueur.TabIndex = 5;
            this.labelLongueur.Text = "Longueur de la dernière paroi :";
            // 
            // tbLongueur
            // 
            this.tbLongueur.Location = new System.Drawing.Point(83, 56);
            this.tbLongueur.Name = "tbLongueur";
            this.helpProvider1.SetShowHelp(this.tbLongueur, false);
            this.tbLongueur.Size = new System.Drawing.Size(65, 20);
            this.tbLongueur.TabIndex = 6;
            this.tbLongueur.Leave += new System.EventHandler(this.tbLongueur_Leave);
            this.tbLongueur.MouseEnter += new System.EventHandler(this.tbLongueur_MouseEnter);
            // 
            // numericUpDownSeg
            // 
            this.numericUpDownSeg.Location = new System.Drawing.Point(18, 56);
            this.numericUpDownSeg.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSeg.Name = "numericUpDownSeg";
            this.numericUpDownSeg.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownSeg.TabIndex = 4;
            this.numericUpDownSeg.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDownSeg.Leave += new System.EventHandler(this.numericUpDownSeg_Leave);
            // 
            // labelSeg
            // 
            this.labelSeg.Location = new System.Drawing.Point(62, 58);
            this.labelSeg.Name = "labelSeg";
            this.labelSeg.Size = new System.Drawing.Size(130, 16);
            this.labelSeg.TabIndex = 3;
            this.labelSeg.Text = "segments";
            this.labelSeg.MouseEnter += new System.EventHandler(this.labelSeg_MouseEnter);
            this.labelSeg.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnType
            // 
            this.btnType.Image = ((System.Drawing.Image)(resources.GetObject("btnType.Image")));
            this.btnType.Location = new System.Drawing.Point(18, 19);
            this.btnType.Name = "btnType";
            this.btnType.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnType, true);
            this.btnType.Size = new System.Drawing.Size(42, 32);
            this.btnType.TabIndex = 0;
            this.btnType.Click += new System.EventHandler(this.btnType_Click);
            this.btnType.MouseEnter += new System.EventHandler(this.btnType_MouseEnter);
            this.btnType.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMode.Controls.Add(this.radioAgrandir);
            this.groupBoxMode.Controls.Add(this.radioSupprimer);
            this.groupBoxMode.Controls.Add(this.radioInsertion);
            this.groupBoxMode.Controls.Add(this.radioCreation);
            this.groupBoxMode.Location = new System.Drawing.Point(6, 0);
            this.groupBoxMode.Name = "groupBoxMode";
            this.helpProvider1.SetShowHelp(this.groupBoxMode, false);
            this.groupBoxMode.Size = new System.Drawing.Size(200, 93);
            this.groupBoxMode.TabIndex = 0;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "Mode";
            // 
            // radioAgrandir
            // 
            this.radioAgrandir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioAgrandir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioAgrandir.Location = new System.Drawing.Point(18, 34);
            this.radioAgrandir.Name = "radioAgrandir";
            this.helpProvider1.SetShowHelp(this.radioAgrandir, false);
            this.radioAgrandir.Size = new System.Drawing.Size(174, 18);
            this.radioAgrandir.TabIndex = 1;
            this.radioAgrandir.Text = "Modifier un contour";
            this.radioAgrandir.CheckedChanged += new System.EventHandler(this.radioModeMur_CheckedChanged);
            this.radioAgrandir.MouseEnter += new System.EventHandler(this.radioMode_MouseEnter);
            this.radioAgrandir.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // radioSupprimer
            // 
            this.radioSupprimer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioSupprimer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioSupprimer.Location = new System.Drawing.Point(18, 70);
            this.radioSupprimer.Name = "radioSupprimer";
            this.helpProvider1.SetShowHelp(this.radioSupprimer, false);
            this.radioSupprimer.Size = new System.Drawing.Size(174, 18);
            this.radioSupprimer.TabIndex = 3;
            this.radioSupprimer.Text = "Supprimer";
            this.radioSupprimer.CheckedChanged += new System.EventHandler(this.radioModeMur_CheckedChanged);
            this.radioSupprimer.MouseEnter += new System.EventHandler(this.radioMode_MouseEnter);
            this.radioSupprimer.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // radioInsertion
            // 
            this.radioInsertion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioInsertion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioInsertion.Location = new System.Drawing.Point(18, 52);
            this.radioInsertion.Name = "radioInsertion";
            this.helpProvider1.SetShowHelp(this.radioInsertion, false);
            this.radioInsertion.Size = new System.Drawing.Size(174, 18);
            this.radioInsertion.TabIndex = 2;
            this.radioInsertion.Text = "Insérer un rectangle";
            this.radioInsertion.CheckedChanged += new System.EventHandler(this.radioModeMur_CheckedChanged);
            this.radioInsertion.MouseEnter += new System.EventHandler(this.radioMode_MouseEnter);
            this.radioInsertion.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // radioCreation
            // 
            this.radioCreation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioCreation.Checked = true;
            this.radioCreation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioCreation.Location = new System.Drawing.Point(18, 16);
            this.radioCreation.Name = "radioCreation";
            this.helpProvider1.SetShowHelp(this.radioCreation, false);
            this.radioCreation.Size = new System.Drawing.Size(174, 18);
            this.radioCreation.TabIndex = 0;
            this.radioCreation.TabStop = true;
            this.radioCreation.Text = "Créer un nouveau mur";
            this.radioCreation.CheckedChanged += new System.EventHandler(this.radioModeMur_CheckedChanged);
            this.radioCreation.MouseEnter += new System.EventHandler(this.radioMode_MouseEnter);
            this.radioCreation.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // contextMenuStripAngleAppareil3D
            // 
            this.contextMenuStripAngleAppareil3D.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.surUnMurAppareil3DToolStripMenuItem,
            this.surUnAngle1PtAppareil3DToolStripMenuItem,
            this.surUnAngle3PtsAppareil3DToolStripMenuItem});
            this.contextMenuStripAngleAppareil3D.Name = "contextMenuStripAngle";
            this.helpProvider1.SetShowHelp(this.contextMenuStripAngleAppareil3D, true);
            this.contextMenuStripAngleAppareil3D.Size = new System.Drawing.Size(203, 70);
            this.contextMenuStripAngleAppareil3D.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripAngleAppareil3D_Opening);
            // 
            // surUnMurAppareil3DToolStripMenuItem
            // 
            this.surUnMurAppareil3DToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("surUnMurAppareil3DToolStripMenuItem.Image")));
            this.surUnMurAppareil3DToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.surUnMurAppareil3DToolStripMenuItem.Name = "surUnMurAppareil3DToolStripMenuItem";
            this.surUnMurAppareil3DToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.surUnMurAppareil3DToolStripMenuItem.Text = "Sur un mur";
            this.surUnMurAppareil3DToolStripMenuItem.Click += new System.EventHandler(this.surUnMurAppareil3DToolStripMenuItem_Click);
            // 
            // surUnAngle1PtAppareil3DToolStripMenuItem
            // 
            this.surUnAngle1PtAppareil3DToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("surUnAngle1PtAppareil3DToolStripMenuItem.Image")));
            this.surUnAngle1PtAppareil3DToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.surUnAngle1PtAppareil3DToolStripMenuItem.Name = "surUnAngle1PtAppareil3DToolStripMenuItem";
            this.surUnAngle1PtAppareil3DToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.surUnAngle1PtAppareil3DToolStripMenuItem.Text = "Dans un angle (1 point)";
            this.surUnAngle1PtAppareil3DToolStripMenuItem.Click += new System.EventHandler(this.surUnAngle1PtAppareil3DToolStripMenuItem_Click);
            // 
            // surUnAngle3PtsAppareil3DToolStripMenuItem
            // 
            this.surUnAngle3PtsAppareil3DToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("surUnAngle3PtsAppareil3DToolStripMenuItem.Image")));
            this.surUnAngle3PtsAppareil3DToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.surUnAngle3PtsAppareil3DToolStripMenuItem.Name = "surUnAngle3PtsAppareil3DToolStripMenuItem";
            this.surUnAngle3PtsAppareil3DToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.surUnAngle3PtsAppareil3DToolStripMenuItem.Text = "Dans un angle (3 points)";
            this.surUnAngle3PtsAppareil3DToolStripMenuItem.Click += new System.EventHandler(this.surUnAngle3PtsAppareil3DToolStripMenuItem_Click);
            // 
            // contextMenuStripMurAppareil3D
            // 
            this.contextMenuStripMurAppareil3D.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCoin,
            this.toolStripMenuItemCoinCache,
            this.toolStripMenuItemArc});
            this.contextMenuStripMurAppareil3D.Name = "contextMenuStrip1";
            this.helpProvider1.SetShowHelp(this.contextMenuStripMurAppareil3D, true);
            this.contextMenuStripMurAppareil3D.Size = new System.Drawing.Size(166, 70);
            this.contextMenuStripMurAppareil3D.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripMurAppareil3D_Opening);
            // 
            // toolStripMenuItemCoin
            // 
            this.toolStripMenuItemCoin.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCoin.Image")));
            this.toolStripMenuItemCoin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemCoin.Name = "toolStripMenuItemCoin";
            this.toolStripMenuItemCoin.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemCoin.Text = "Mesure des coins";
            this.toolStripMenuItemCoin.Click += new System.EventHandler(this.toolStripMenuItemCoin_Click);
            // 
            // toolStripMenuItemCoinCache
            // 
            this.toolStripMenuItemCoinCache.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCoinCache.Image")));
            this.toolStripMenuItemCoinCache.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemCoinCache.Name = "toolStripMenuItemCoinCache";
            this.toolStripMenuItemCoinCache.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemCoinCache.Text = "Coins cachées";
            this.toolStripMenuItemCoinCache.Click += new System.EventHandler(this.toolStripMenuItemCoinCache_Click);
            // 
            // toolStripMenuItemArc
            // 
            this.toolStripMenuItemArc.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemArc.Image")));
            this.toolStripMenuItemArc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemArc.Name = "toolStripMenuItemArc";
            this.toolStripMenuItemArc.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemArc.Text = "Arc de cercle";
            this.toolStripMenuItemArc.Click += new System.EventHandler(this.toolStripMenuItemArc_Click);
            // 
            // contextMenuStripFermerAppareil3D
            // 
            this.contextMenuStripFermerAppareil3D.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fermerContourAppareil3DToolStripMenuItem,
            this.toolStripSeparator1,
            this.validerContourOuvertAppareil3DToolStripMenuItem});
            this.contextMenuStripFermerAppareil3D.Name = "contextMenuStripFermer";
            this.helpProvider1.SetShowHelp(this.contextMenuStripFermerAppareil3D, true);
            this.contextMenuStripFermerAppareil3D.Size = new System.Drawing.Size(192, 54);
            this.contextMenuStripFermerAppareil3D.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripFermerAppareil3D_Opening);
            // 
            // fermerContourAppareil3DToolStripMenuItem
            // 
            this.fermerContourAppareil3DToolStripMenuItem.Name = "fermerContourAppareil3DToolStripMenuItem";
            this.fermerContourAppareil3DToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.fermerContourAppareil3DToolStripMenuItem.Text = "Fermer le contour";
            this.fermerContourAppareil3DToolStripMenuItem.Click += new System.EventHandler(this.fermerContourAppareil3DToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
            // 
            // validerContourOuvertAppareil3DToolStripMenuItem
            // 
            this.validerContourOuvertAppareil3DToolStripMenuItem.Name = "validerContourOuvertAppareil3DToolStripMenuItem";
            this.validerContourOuvertAppareil3DToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.validerContourOuvertAppareil3DToolStripMenuItem.Text = "Valider contour ouvert";
            this.validerContourOuvertAppareil3DToolStripMenuItem.Click += new System.EventHandler(this.validerContourOuvertAppareil3DToolStripMenuItem_Click);
            // 
            // contextMenuStripFermer
            // 
            this.contextMenuStripFermer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parIntersectionToolStripMenuItem,
            this.parUnSegmentToolStripMenuItem,
            this.toolStripMenuItem1,
            this.validerContourOuvertToolStripMenuItem});
            this.contextMenuStripFermer.Name = "contextMenuStripFermer";
            this.contextMenuStripFermer.Size = new System.Drawing.Size(205, 76);
            this.contextMenuStripFermer.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripFermer_Opening);
            // 
            // parIntersectionToolStripMenuItem
            // 
            this.parIntersectionToolStripMenuItem.Name = "parIntersectionToolStripMenuItem";
            this.parIntersectionToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.parIntersectionToolStripMenuItem.Text = "Fermer par intersection";
            this.parIntersectionToolStripMenuItem.Click += new System.EventHandler(this.parIntersectionToolStripMenuItem_Click);
            // 
            // parUnSegmentToolStripMenuItem
            // 
            this.parUnSegmentToolStripMenuItem.Name = "parUnSegmentToolStripMenuItem";
            this.parUnSegmentToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.parUnSegmentToolStripMenuItem.Text = "Fermer avec un segment";
            this.parUnSegmentToolStripMenuItem.Click += new System.EventHandler(this.parUnSegmentToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(201, 6);
            // 
            // validerContourOuvertToolStripMenuItem
            // 
            this.validerContourOuvertToolStripMenuItem.Name = "validerContourOuvertToolStripMenuItem";
            this.validerContourOuvertToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.validerContourOuvertToolStripMenuItem.Text = "Valider contour ouvert";
            this.validerContourOuvertToolStripMenuItem.Click += new System.EventHandler(this.validerContourOuvertToolStripMenuItem_Click);
            // 
            // contextMenuStripTypeMur
            // 
            this.contextMenuStripTypeMur.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quelconqueToolStripMenuItem,
            this.horizontalOuVerticalToolStripMenuItem,
            this.arcDeCercleToolStripMenuItem,
            this.courbeToolStripMenuItem});
            this.contextMenuStripTypeMur.Name = "contextMenuStripTypeMur";
            this.contextMenuStripTypeMur.Size = new System.Drawing.Size(200, 92);
            this.contextMenuStripTypeMur.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTypeMur_Opening);
            // 
            // quelconqueToolStripMenuItem
            // 
            this.quelconqueToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("quelconqueToolStripMenuItem.Image")));
            this.quelconqueToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.quelconqueToolStripMenuItem.Name = "quelconqueToolStripMenuItem";
            this.quelconqueToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.quelconqueToolStripMenuItem.Text = "Quelconque";
            this.quelconqueToolStripMenuItem.Click += new System.EventHandler(this.quelconqueToolStripMenuItem_Click);
            // 
            // horizontalOuVerticalToolStripMenuItem
            // 
            this.horizontalOuVerticalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("horizontalOuVerticalToolStripMenuItem.Image")));
            this.horizontalOuVerticalToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.horizontalOuVerticalToolStripMenuItem.Name = "horizontalOuVerticalToolStripMenuItem";
            this.horizontalOuVerticalToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.horizontalOuVerticalToolStripMenuItem.Text = "Horizontale ou verticale";
            this.horizontalOuVerticalToolStripMenuItem.Click += new System.EventHandler(this.horizontalOuVerticalToolStripMenuItem_Click);
            // 
            // arcDeCercleToolStripMenuItem
            // 
            this.arcDeCercleToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("arcDeCercleToolStripMenuItem.Image")));
            this.arcDeCercleToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.arcDeCercleToolStripMenuItem.Name = "arcDeCercleToolStripMenuItem";
            this.arcDeCercleToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.arcDeCercleToolStripMenuItem.Text = "Arc de cercle";
            this.arcDeCercleToolStripMenuItem.Click += new System.EventHandler(this.arcDeCercleToolStripMenuItem_Click);
            // 
            // courbeToolStripMenuItem
            // 
            this.courbeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("courbeToolStripMenuItem.Image")));
            this.courbeToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.courbeToolStripMenuItem.Name = "courbeToolStripMenuItem";
            this.courbeToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.courbeToolStripMenuItem.Text = "Courbe";
            this.courbeToolStripMenuItem.Click += new System.EventHandler(this.courbeToolStripMenuItem_Click);
            // 
            // contextMenuStripAngle
            // 
            this.contextMenuStripAngle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.surUnMurToolStripMenuItem,
            this.surUnAngleToolStripMenuItem});
            this.contextMenuStripAngle.Name = "contextMenuStripAngle";
            this.contextMenuStripAngle.Size = new System.Drawing.Size(150, 48);
            this.contextMenuStripAngle.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripAngle_Opening);
            // 
            // surUnMurToolStripMenuItem
            // 
            this.surUnMurToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("surUnMurToolStripMenuItem.Image")));
            this.surUnMurToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.surUnMurToolStripMenuItem.Name = "surUnMurToolStripMenuItem";
            this.surUnMurToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.surUnMurToolStripMenuItem.Text = "Sur un mur";
            this.surUnMurToolStripMenuItem.Click += new System.EventHandler(this.surUnMurToolStripMenuItem_Click);
            // 
            // surUnAngleToolStripMenuItem
            // 
            this.surUnAngleToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("surUnAngleToolStripMenuItem.Image")));
            this.surUnAngleToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.surUnAngleToolStripMenuItem.Name = "surUnAngleToolStripMenuItem";
            this.surUnAngleToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.surUnAngleToolStripMenuItem.Text = "Dans un angle";
            this.surUnAngleToolStripMenuItem.Click += new System.EventHandler(this.surUnAngleToolStripMenuItem_Click);
            // 
            // Com_DessinMurs
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(214, 540);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxMode);
            this.Controls.Add(this.groupBoxAction);
            this.Controls.Add(this.groupBoxType);
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnAnnulerTout);
            this.Controls.Add(this.btnValider);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.helpProvider1.SetHelpKeyword(this, "Web_Parois.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Com_DessinMurs";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Les murs";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_DessinMurs_KeyDown);
            this.groupBoxAction.ResumeLayout(false);
            this.groupBoxType.ResumeLayout(false);
            this.groupBoxType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeg)).EndInit();
            this.groupBoxMode.ResumeLayout(false);
            this.contextMenuStripAngleAppareil3D.ResumeLayout(false);
            this.contextMenuStripMurAppareil3D.ResumeLayout(false);
            this.contextMenuStripFermerAppareil3D.ResumeLayout(false);
            this.contextMenuStripFermer.ResumeLayout(false);
            this.contextMenuStripTypeMur.ResumeLayout(false);
            this.contextMenuStripAngle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Decides whether validating ends the panel. When all four conditions hold, it starts
        /// COMPLETER_MESURES and returns DialogResult.None as a short, so the dialog stays open.
        /// The conditions are: validating, no superposed command running, a measure entry in
        /// progress in the bridge, and EntreeAutoMesure not 0 (default 1). Every other case returns
        /// DialogResult.OK, including a cancel.
        /// </summary>
        public override short FinDialog(bool bValider)
        {
            if (bValider && !FormPrincipale.THIS.CommandeSuperposeeEncours() &&
                FormPrincipale.PontTalteNex.EntreeMesureCommandeEnCours() &&
                FormPrincipale.M_iniParam.GetValue("General",
                    "EntreeAutoMesure", 1) != 0)
            {
                FormPrincipale.THIS.DebutCommande(enumCommande.COMPLETER_MESURES, System.IntPtr.Zero, 0);
                return (short)DialogResult.None;
            }

            return (short)DialogResult.OK;
        }

        /// <summary>
        /// After a superposed command returns, the size-changed handler is run again with null
        /// arguments to lay the panel out.
        /// </summary>
        public override void RetourCommandeSuperposee()
        {
            Com_Generic_SizeChanged(null, null);
        }

        /// <summary>
        /// The view is closed along with the panel only while a superposed command is running.
        /// </summary>
        public override bool FermerAussiLaVue()
        {
            return FormPrincipale.THIS.CommandeSuperposeeEncours();
        }

        /// <summary>
        /// Gives all six context menus the text size in points and the icon size, keeping each
        /// menu's font family.
        /// </summary>
        public override void ChangerTailleMenus(int iTexte, System.Drawing.Size sizeIconeMenu)
        {
            if (contextMenuStripFermer != null)
            {
                contextMenuStripFermer.Font = new Font(contextMenuStripFermer.Font.Name, iTexte);
                contextMenuStripFermer.ImageScalingSize = sizeIconeMenu;
            }
            if (contextMenuStripFermerAppareil3D != null)
            {
                contextMenuStripFermerAppareil3D.Font = new Font(contextMenuStripFermerAppareil3D.Font.Name, iTexte);
                contextMenuStripFermerAppareil3D.ImageScalingSize = sizeIconeMenu;
            }
            if (contextMenuStripTypeMur != null)
            {
                contextMenuStripTypeMur.Font = new Font(contextMenuStripTypeMur.Font.Name, iTexte);
                contextMenuStripTypeMur.ImageScalingSize = sizeIconeMenu;
            }
            if (contextMenuStripAngle != null)
            {
                contextMenuStripAngle.Font = new Font(contextMenuStripAngle.Font.Name, iTexte);
                contextMenuStripAngle.ImageScalingSize = sizeIconeMenu;
            }
            if (contextMenuStripAngleAppareil3D != null)
            {
                contextMenuStripAngleAppareil3D.Font = new Font(contextMenuStripAngleAppareil3D.Font.Name, iTexte);
                contextMenuStripAngleAppareil3D.ImageScalingSize = sizeIconeMenu;
            }
            if (contextMenuStripMurAppareil3D != null)
            {
                contextMenuStripMurAppareil3D.Font = new Font(contextMenuStripMurAppareil3D.Font.Name, iTexte);
                contextMenuStripMurAppareil3D.ImageScalingSize = sizeIconeMenu;
            }
        }

        /* Les méthodes virtual. */

        protected override bool virtualModificationCommande(bool bClicDansVue)
        {
            // Reentry guard: a nested call returns false without touching any control. The flag is
            // raised before any control changes, so the radio and length handlers stay silent
            // during the refresh.
            if (m_bInMAJModificationCommande)
            {
                return false;
            }
            m_bInMAJModificationCommande = true;

            MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

            // Mode radios follow the bridge in a fixed priority: creation, insertion, deletion,
            // modification. The first mode reported as 2 is checked; if none is, the radios keep
            // their current state. Example: with MODE_INSER at 2 and MODE_SUPP at 2, only
            // radioInsertion is checked.
            if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.MODE_CREATION) == 2)
            {
                if (!radioCreation.Checked)
                {
                    radioCreation.Checked = true;
                }
            }
            else if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.MODE_INSER) == 2)
            {
                if (!radioInsertion.Checked)
                {
                    radioInsertion.Checked = true;
                }
            }
            else if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.MODE_SUPP) == 2)
            {
                if (!radioSupprimer.Checked)
                {
                    radioSupprimer.Checked = true;
                }
            }
            else if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.MODE_MODIF) == 2)
            {
                if (!radioAgrandir.Checked)
                {
                    radioAgrandir.Checked = true;
                }
            }

            // Must run after the radios are set, because the type picture, m_iImage and the
            // checkbox depend on which mode is checked.
            MiseAJourImageTypeEtCheckAngle();

            if (radioCreation.Checked || radioAgrandir.Checked)
            {
                // Comme en "création" (Création, agrandissement) il n'y a pas d'affichage "imagéfié" de ce que l'on sélectionne,
                // on montre le "type de mur" et les actions.
                groupBoxType.Show();
                groupBoxAction.Show();
                btnModifierPremierPoint.Visible = true;
                if (radioCreation.Checked)
                {
                    labelLongueur.Hide();
                    tbLongueur.Hide();
                }
                else
                {
                    bool bEnable;
                    bool bCheck;
                    // The length field is offered only when CHANGE_LONGUEUR is enabled in
                    // modification mode.
                    GetEnableAndCheck(enumAction.CHANGE_LONGUEUR, out bEnable, out bCheck);
                    EnableAndCheck(enumAction.CHANGE_LONGUEUR, bEnable, bCheck);

                    if (bEnable)
                    {
                        labelLongueur.Show();
                        tbLongueur.Show();
                        // Int slot 3 chooses the label. A positive value restores the designer
                        // text saved in the constructor; otherwise the right-angle length text is
                        // loaded.
                        if (FormPrincipale.PontTalteNex.GetIntCommande(3) > 0)
                        {
                            labelLongueur.Text = m_strTexteLongueurDerniereParoi;
                        }
                        else
                        {
                            labelLongueur.Text = ResourceLoader.LoadString("IDS_LONGUEUR_ANGLE_DROIT");
                        }
                    }
                    else
                    {
                        labelLongueur.Hide();
                        tbLongueur.Hide();
                    }
                }

                // A la création d'une paroi, il faut bien que l'utilisateur sache que les propositions "Action1"
                // changent en fonction de ce qu'il a déjà acquis.
                btnAction1.Show();
                // In creation and modification, Action2 always reverses the direction, and its
                // state comes from INVERSER_SENS.
                btnAction2.Text = ResourceLoader.LoadString("IDS_INVERSER_SENS");

                // The toggle button for moving the first point takes its state from
                // CHANGE_ORIGINE.
                EnableAndCheck(btnModifierPremierPoint, enumAction.CHANGE_ORIGINE);

                if (FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
                {
                    // This branch must stay in step with btnAction1_Click. With a device
                    // connected, modification mode and VALIDE_OUVERT below 1, the button closes
                    // the contour directly, so its state comes from VALIDE_FERME. Otherwise the
                    // button opens a menu, and it is enabled when at least one of that menu's
                    // items would be.
                    if (radioAgrandir.Checked && FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_OUVERT) < 1)
                    {
                        // Classique avec un appareil 3D : l'utilisateur a ajouté des points avec l'appareil 3D, maintenant il se déplace
                        // on propose de fermer le contour.
                        btnAction1.Text = ResourceLoader.LoadString("IDS_FERMER_CONTOUR");
                        EnableAndCheck(btnAction1, enumAction.VALIDE_FERME);
                    }
                    else
                    {
                        btnAction1.Text = ResourceLoader.LoadString("IDS_TERMINER_CONTOUR") + " >>";
                        if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_FERME) > 0 ||
                            FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_OUVERT) > 0)
                        {
                            btnAction1.Enabled = true;
                        }
                        else
                        {
                            btnAction1.Enabled = false;
                        }
                    }
                }
                else
                {
                    // Without a device the closing menu has three entries, so the button is
                    // enabled when any of the three closing actions is above 0. This matches
                    // contextMenuStripFermer_Opening.
                    btnAction1.Text = ResourceLoader.LoadString("IDS_TERMINER_CONTOUR") + " >>";
                    // On propose de fermer le contour, soit par une intersection, soit par un segment,
                    // ou de valider le contour ouvert.
                    if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_FERME_INTERS) > 0 ||
                        FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_FERME) > 0 ||
                        FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_OUVERT) > 0)
                    {
                        btnAction1.Enabled = true;
                    }
                    else
                    {
                        btnAction1.Enabled = false;
                    }
                }
                EnableAndCheck(btnAction2, enumAction.INVERSER_SENS);
            }
            else if (radioInsertion.Checked)
            {
                // D'abord le type, ensuite la sélection.
                groupBoxType.Show();
                // Insertion hides the length field and the action group; only the type picture and
                // the right-angle box stay visible.
                labelLongueur.Hide();
                tbLongueur.Hide();
                groupBoxAction.Hide();
                btnModifierPremierPoint.Visible = false;
            }
            else
            {
                // Supprimer une paroi ou un angle.
                // Il n'y a pas de type.
                groupBoxType.Hide();
                // On est pas en création, on montre les actions.
                groupBoxAction.Show();

                // Delete mode has no contour to finish, so only btnAction2 remains in the action
                // group.
                btnAction1.Hide();
                btnModifierPremierPoint.Visible = false;

                // The choice of text here must stay in step with btnAction2_MouseEnter. When
                // deleting an angle is allowed, a positive int slot 2 selects the "delete contour"
                // wording; otherwise the "delete point" wording is used.
                if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.SUPPRIMER) > 0)
                {
                    if (FormPrincipale.PontTalteNex.GetIntCommande(2) > 0)
                    {
                        btnAction2.Text = ResourceLoader.LoadString("IDS_SUPPRIMER_CONT");
                    }
                    else
                    {
                        btnAction2.Text = ResourceLoader.LoadString("IDS_SUPPRIMER_PT");
                    }
                }
                else
                {
                    btnAction2.Text = ResourceLoader.LoadString("IDS_SUPPRIMER");
                }
                EnableAndCheck(btnAction2, enumAction.SUPPRIMER);
            }

            // The command text is cached in m_strAction so all_MouseLeave can undo the hover
            // texts. The flag is lowered only after every control has been set.
            m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
            labelAction.Text = m_strAction;

            m_bInMAJModificationCommande = false;
            return true;
        }

        /// <summary>
        /// A measured value is used only in modification mode. When AffecterValeur reports a
        /// positive result for the length field, the Leave handler is called directly, so the value
        /// is sent at once and the field is cleared.
        /// </summary>
        public override void ReceptionMesure(double dValeur)
        {
            if (radioAgrandir.Checked && AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, tbLongueur, null, null, null, null, null, null) > 0)
            {
                tbLongueur_Leave(null, null);
            }
        }

        /// <summary>
        /// Only the length field holds a converted value, and it is shown only in modification
        /// mode, so other unit types or modes change nothing.
        /// </summary>
        public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
        {
            // Convertie les champs numériques, et le cas échéant les valeurs d'intervalles.
            if (radioAgrandir.Checked && eType == enumTypeUnite.LONGUEUR)
            {
                Com_Generic.Convertir(tbLongueur, eType, eOldUnite, eUnite);
            }
        }

        private void tbLongueur_Leave(object sender, System.EventArgs e)
        {
            // Ignored during a refresh, so hiding or showing the field then does not send a
            // length.
            if (m_bInMAJModificationCommande)
            {
                return;
            }

            double dValeur;
            // Only a value that parses and is strictly positive is sent. It is converted from the
            // display unit to the default unit first, and stored in double slot 1 before the action
            // is triggered.
            if (tbLongueur.GetValue(out dValeur) && dValeur > 0)
            {
                dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);
                FormPrincipale.PontTalteNex.SetDoubleCommande(1, dValeur);
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.CHANGE_LONGUEUR);
            }
            // Cleared whether or not a value was sent: typing 0, a negative number or text sends
            // nothing and still empties the field.
            tbLongueur.Text = "";
        }

        /// <summary>
        /// Opens the type menu just under the button, at offset (0, button height). Which menu
        /// opens depends on the mode and on whether a 3D device is active and connected. In delete
        /// mode the button is hidden and no menu opens.
        /// </summary>
        private void btnType_Click(object sender, System.EventArgs e)
        {
            System.Drawing.Point posMenu = new System.Drawing.Point(0, btnType.Height);
            if (radioCreation.Checked || radioAgrandir.Checked)
            {
                if (FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
                {
                    contextMenuStripMurAppareil3D.Show(btnType, posMenu);
                }
                else
                {
                    contextMenuStripTypeMur.Show(btnType, posMenu);
                }
            }
            else if (radioInsertion.Checked)
            {
                if (FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
                {
                    contextMenuStripAngleAppareil3D.Show(btnType, posMenu);
                }
                else
                {
                    contextMenuStripAngle.Show(btnType, posMenu);
                }
            }
        }

        private void contextMenuStripTypeMur_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Check marks follow the m_iImage value set by the last refresh: 0 general, 1
            // horizontal or vertical, 2 arc, 3 curve.
            quelconqueToolStripMenuItem.Checked = (m_iImage == 0);
            horizontalOuVerticalToolStripMenuItem.Checked = (m_iImage == 1);
            arcDeCercleToolStripMenuItem.Checked = (m_iImage == 2);
            courbeToolStripMenuItem.Checked = (m_iImage == 3);
        }

        private void contextMenuStripAngle_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            surUnMurToolStripMenuItem.Checked = (m_iImage == 0);
            // Any index above 0 marks the angle entry, since this menu has only two choices.
            surUnAngleToolStripMenuItem.Checked = (m_iImage > 0);
        }

        private void contextMenuStripAngleAppareil3D_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Index 0 is the wall, 1 the one-point angle and 2 the three-point angle, as set in
            // the insertion branch of MiseAJourImageTypeEtCheckAngle.
            surUnMurAppareil3DToolStripMenuItem.Checked = (m_iImage == 0);
            surUnAngle1PtAppareil3DToolStripMenuItem.Checked = (m_iImage == 1);
            surUnAngle3PtsAppareil3DToolStripMenuItem.Checked = (m_iImage == 2);
        }

        private void contextMenuStripMurAppareil3D_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each item first gets its mark from m_iImage, then its state is passed through
            // EnableAndCheck with the matching device action.
            toolStripMenuItemCoin.Checked = (m_iImage == 0);
            EnableAndCheck(toolStripMenuItemCoin, enumAction.MUR_COIN);
            toolStripMenuItemCoinCache.Checked = (m_iImage == 1);
            EnableAndCheck(toolStripMenuItemCoinCache, enumAction.MUR_COIN_CACHE);
            toolStripMenuItemArc.Checked = (m_iImage == 2);
            EnableAndCheck(toolStripMenuItemArc, enumAction.MUR_ARC);
        }

        /// <summary>
        /// Chooses the picture on btnType, sets m_iImage, and shows or hides the right-angle box
        /// and the segment count, all from the actions the bridge reports. Within each chain the
        /// first type reported as 2 or -1 wins. The last type in each chain is used when no earlier
        /// one matches.
        /// </summary>
        protected void MiseAJourImageTypeEtCheckAngle()
        {
            bool bAppareil3DConnectee = FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0);

            if (radioCreation.Checked || radioAgrandir.Checked)
            {
                btnType.Show();

                short iActionParoiDroite;
                short iActionParoiVe;
                // With a 3D device the order is corner, then arc, then hidden corner as the
                // fallback. The right-angle box and the segment count are not used.
                if (bAppareil3DConnectee)
                {
                    checkBoxAngle.Hide();
                    labelSeg.Hide();
                    numericUpDownSeg.Hide();
                    
                    iActionParoiDroite = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.MUR_COIN);
                    if (iActionParoiDroite == (short)2 || iActionParoiDroite == -1)
                    {
                        btnType.Image = AddDropDownImage("DistoMurDtCoin.bmp", false);
                        m_iImage = 0;
                    }
                    else if ((iActionParoiDroite = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.MUR_ARC)) == (short)2 ||
                        iActionParoiDroite == -1)
                    {
                        btnType.Image = AddDropDownImage("DistoMurArc.bmp", false);
                        m_iImage = 2;
                    }
                    else
                    {
                        // When the fallback hidden-corner action is only allowed (1), it is sent
                        // so that the bridge matches the picture about to be shown.
                        iActionParoiDroite = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.MUR_COIN_CACHE);
                        if (iActionParoiDroite == (short)1)
                        {
                            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MUR_COIN_CACHE);
                            iActionParoiDroite = (short)2;
                        }

                        btnType.Image = AddDropDownImage("DistoMurDtMilieu.bmp", false);
                        m_iImage = 1;
                    }
                }
                else
                {
                    // Without a device each line type comes in two variants, and either one being
                    // 2 or -1 selects the type. The box is checked only when the _90 variant is 2,
                    // so a -1 on that variant leaves it unchecked. Example: LIGNE_QUELCONQUE at -1
                    // and LIGNE_QUELCONQUE_90 at 0 shows the general picture with the box cleared.
                    iActionParoiDroite = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.LIGNE_QUELCONQUE);
                    iActionParoiVe = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.LIGNE_QUELCONQUE_90);
                    if (iActionParoiDroite == 2 || iActionParoiDroite == -1 || iActionParoiVe == 2 || iActionParoiVe == -1)
                    {
                        btnType.Image = AddDropDownImage("ParoiQuelconque.bmp", false);
                        m_iImage = 0;
                        checkBoxAngle.Show();
                        checkBoxAngle.Enabled = true;
                        checkBoxAngle.Checked = (iActionParoiVe == (short)2);
                        labelSeg.Hide();
                        numericUpDownSeg.Hide();
                    }
                    else
                    {
                        iActionParoiDroite = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.HORZ_VERT);
                        iActionParoiVe = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.HORZ_VERT_90);
                        if (iActionParoiDroite == 2 || iActionParoiDroite == -1 ||
                            iActionParoiVe == 2 || iActionParoiVe == -1)
                        {
                            btnType.Image = AddDropDownImage("ParoiHrVt.bmp", false);
                            m_iImage = 1;
                            checkBoxAngle.Show();
                            checkBoxAngle.Enabled = true;
                            checkBoxAngle.Checked = (iActionParoiVe == (short)2);
                            labelSeg.Hide();
                            numericUpDownSeg.Hide();
                        }
                        else
                        {
                            // Curve and arc have no right-angle variant, so the box stays visible
                            // but disabled and keeps its last state.
                            checkBoxAngle.Show();
                            checkBoxAngle.Enabled = false;
                            iActionParoiDroite = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.COURBE_DISCRETE);

                            if (iActionParoiDroite == (short)2 || iActionParoiDroite == -1)
                            {
                                btnType.Image = AddDropDownImage("ParoiCourbe.bmp", false);
                                m_iImage = 3;
                                // The segment count is shown only for the curve, index 3.
                                labelSeg.Show();
                                numericUpDownSeg.Show();
                            }
                            else
                            {
                                // The arc is the fallback: the ARC_3PTS result is read, but the
                                // arc picture is shown whatever it is.
                                iActionParoiDroite = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.ARC_3PTS);
                                btnType.Image = AddDropDownImage("ParoiArc.bmp", false);
                                m_iImage = 2;
                                labelSeg.Hide();
                                numericUpDownSeg.Hide();
                            }
                        }
                    }
                }
            }
            else if (radioInsertion.Checked)
            {
                // With a device the right-angle box is hidden in insertion, which matches the
                // device menu handlers that ignore it.
                btnType.Show();
                if (bAppareil3DConnectee)
                {
                    checkBoxAngle.Hide();
                }
                else
                {
                    checkBoxAngle.Show();
                    checkBoxAngle.Enabled = true;
                }
                labelSeg.Hide();
                numericUpDownSeg.Hide();

                // Insertion first tries the rectangle on a wall, then falls back to the rectangle
                // in an angle.
                short iActionParoiDroite = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.INSERER_RECT_SEGMENT);
                short iActionParoiVe = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.INSERER_RECT_SEGMENT_90);

                if (iActionParoiDroite == 2 || iActionParoiDroite == -1 || iActionParoiVe == 2 || iActionParoiVe == -1)
                {
                    if (bAppareil3DConnectee)
                    {
                        btnType.Image = AddDropDownImage("RectSurMur_2pts3D.bmp", false);
                    }
                    else
                    {
                        btnType.Image = AddDropDownImage("RectSurMur.bmp", false);
                    }
                    m_iImage = 0;
                    checkBoxAngle.Checked = (iActionParoiVe == (short)2);
                }
                else
                {
                    iActionParoiDroite = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.INSERER_RECT_ANGLE);
                    iActionParoiVe = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.INSERER_RECT_ANGLE_90);

                    // With a 3D device, a current INSERER_RECT_ANGLE (2 or -1) selects the
                    // 3-point picture (index 2). Anything else selects the 1-point picture (index
                    // 1). This matches the menu handlers, which send INSERER_RECT_ANGLE_90 for 1
                    // point and INSERER_RECT_ANGLE for 3 points.
                    if (bAppareil3DConnectee)
                    {
                        if (iActionParoiDroite == (short)2 || iActionParoiDroite == -1)
                        {
                            btnType.Image = AddDropDownImage("RectSurAngle_3pts3D.bmp", false);
                            m_iImage = 2;
                        }
                        else
                        {
                            btnType.Image = AddDropDownImage("RectSurAngle_1pt3D.bmp", false);
                            m_iImage = 1;
                        }
                    }
                    else
                    {
                        btnType.Image = AddDropDownImage("RectSurAngle.bmp", false);
                        m_iImage = 1;
                    }
                    checkBoxAngle.Checked = (iActionParoiVe == (short)2);
                }
            }
            else
            {
                btnType.Hide();
            }
        }

        private void quelconqueToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Both line-type entries send the _90 variant when the right-angle box is checked, so
            // the box state carries over to the new type.
            if (checkBoxAngle.Checked)
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.LIGNE_QUELCONQUE_90);
            }
            else
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.LIGNE_QUELCONQUE);
            }
        }

        private void horizontalOuVerticalToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (checkBoxAngle.Checked)
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.HORZ_VERT_90);
            }
            else
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.HORZ_VERT);
            }
        }

        private void arcDeCercleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Arc, curve and the device wall types are sent only in creation or modification, the
            // only modes in which btnType opens a menu holding them.
            if (radioCreation.Checked || radioAgrandir.Checked)
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ARC_3PTS);
            }
        }

        private void courbeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (radioCreation.Checked || radioAgrandir.Checked)
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.COURBE_DISCRETE);
            }
        }

        private void toolStripMenuItemCoin_Click(object sender, System.EventArgs e)
        {
            if (radioCreation.Checked || radioAgrandir.Checked)
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MUR_COIN);
            }
        }

        private void toolStripMenuItemCoinCache_Click(object sender, System.EventArgs e)
        {
            if (radioCreation.Checked || radioAgrandir.Checked)
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MUR_COIN_CACHE);
            }
        }

        private void toolStripMenuItemArc_Click(object sender, System.EventArgs e)
        {
            if (radioCreation.Checked || radioAgrandir.Checked)
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MUR_ARC);
            }
        }

        private void surUnMurToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (checkBoxAngle.Checked)
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INSERER_RECT_SEGMENT_90);
            }
            else
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INSERER_RECT_SEGMENT);
            }
        }

        private void surUnMurAppareil3DToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The device insertion menu ignores the right-angle box: the wall entry always sends
            // the plain segment action.
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INSERER_RECT_SEGMENT);
        }

        private void surUnAngleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (checkBoxAngle.Checked)
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INSERER_RECT_ANGLE_90);
            }
            else
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INSERER_RECT_ANGLE);
            }
        }

        private void surUnAngle1PtAppareil3DToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INSERER_RECT_ANGLE_90);
        }

        private void surUnAngle3PtsAppareil3DToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INSERER_RECT_ANGLE);
        }

        /// <summary>
        /// Sends the current type again, with or without the _90 variant. Only indices 0 and 1 have
        /// such a variant, so with 2 or 3 nothing is sent. This handler has no refresh guard, so
        /// when MiseAJourImageTypeEtCheckAngle changes Checked, the matching action is sent as
        /// well. Example: in insertion with m_iImage 1, checking sends INSERER_RECT_ANGLE_90 and
        /// unchecking sends INSERER_RECT_ANGLE.
        /// </summary>
        private void checkBoxAngle_CheckedChanged(object sender, System.EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                if (radioCreation.Checked || radioAgrandir.Checked)
                {
                    if (m_iImage == 0)
                    {
                        FormPrincipale.PontTalteNex.SetActionCommande(enumAction.LIGNE_QUELCONQUE_90);
                    }
                    else if (m_iImage == 1)
                    {
                        FormPrincipale.PontTalteNex.SetActionCommande(enumAction.HORZ_VERT_90);
                    }
                }
                else if (radioInsertion.Checked)
                {
                    if (m_iImage == 0)
                    {
                        FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INSERER_RECT_SEGMENT_90);
                    }
                    else if (m_iImage == 1)
                    {
                        FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INSERER_RECT_ANGLE_90);
                    }
                }
            }
            else
            {
                if (radioCreation.Checked || radioAgrandir.Checked)
                {
                    if (m_iImage == 0)
                    {
                        FormPrincipale.PontTalteNex.SetActionCommande(enumAction.LIGNE_QUELCONQUE);
                    }
                    else if (m_iImage == 1)
                    {
                        FormPrincipale.PontTalteNex.SetActionCommande(enumAction.HORZ_VERT);
                    }
                }
                else if (radioInsertion.Checked)
                {
                    if (m_iImage == 0)
                    {
                        FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INSERER_RECT_SEGMENT);
                    }
                    else if (m_iImage == 1)
                    {
                        FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INSERER_RECT_ANGLE);
                    }
                }
            }
        }

        private void numericUpDownSeg_Leave(object sender, System.EventArgs e)
        {
            // Writes the segment count back to int slot 1, the slot read in the constructor. It is
            // sent only when the control loses focus.
            FormPrincipale.PontTalteNex.SetIntCommande(1, (int)numericUpDownSeg.Value);
        }

        private void radioModeMur_CheckedChanged(object sender, System.EventArgs e)
        {
            // pour ignorer les changement dû à la procédure.
            if (m_bInMAJModificationCommande)
            {
                return;
            }

            // Sinon, il s'agit d'une vraie demande de changement.
            RadioButton radioCourant = sender as RadioButton;
            // A radio switch raises CheckedChanged twice: once for the radio losing the check and
            // once for the radio gaining it. Only the second sends a mode, so each switch among
            // these four radios sends one action.
            if (radioCourant.Checked)
            {
                // choix du radio et du checkbox radio dépendant.
                if (radioCourant == radioCreation)
                {
                    FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_CREATION);
                }
                else if (radioCourant == radioAgrandir)
                {
                    FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_MODIF);
                }
                else if (radioCourant == radioInsertion)
                {
                    FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_INSER);
                }
                else
                {
                    // The only other radio wired here is radioSupprimer.
                    FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_SUPP);
                }
            }
        }

        private void Com_DessinMurs_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete acts as btnAction2 only in delete mode, and only when that button is visible
            // and enabled, so the key cannot bypass the button's disabled state.
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                if (radioSupprimer.Checked && btnAction2.Visible && btnAction2.Enabled)
                {
                    btnAction2_Click(sender, e);
                }
            }
        }

        private void btnAction2_Click(object sender, System.EventArgs e)
        {
            // In insertion mode nothing is sent; the action group is hidden then.
            if (radioCreation.Checked || radioAgrandir.Checked)
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INVERSER_SENS);
            }
            else if (radioSupprimer.Checked)
            {
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUPPRIMER);
            }
        }

        private void btnAction1_Click(object sender, System.EventArgs e)
        {
            // These branches must match the btnAction1 text and state set in
            // virtualModificationCommande. The closing menus open to the right of the button, top
            // aligned, at offset (button width, 0). In delete or insertion mode nothing happens.
            if (radioCreation.Checked || radioAgrandir.Checked)
            {
                if (FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
                {
                    if (radioAgrandir.Checked && FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_OUVERT) < 1)
                    {
                        // Classique avec un appareil 3D : l'utilisateur a ajouté des points avec l'appareil 3D, maintenant il se déplace
                        // on propose de fermer le contour.
                        FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALIDE_FERME);
                    }
                    else
                    {
                        System.Drawing.Point posMenu = new System.Drawing.Point(btnAction1.Width, 0);
                        contextMenuStripFermerAppareil3D.Show(btnAction1, posMenu);
                    }
                }
                else
                {
                    System.Drawing.Point posMenu = new System.Drawing.Point(btnAction1.Width, 0);
                    contextMenuStripFermer.Show(btnAction1, posMenu);
                }
            }
        }

        private void contextMenuStripFermer_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each item is enabled when its action is above 0. The same three actions decide
            // whether btnAction1 is enabled without a device.
            parIntersectionToolStripMenuItem.Enabled = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_FERME_INTERS) > 0;
            parUnSegmentToolStripMenuItem.Enabled = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_FERME) > 0;
            validerContourOuvertToolStripMenuItem.Enabled = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_OUVERT) > 0;
        }

        private void parIntersectionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALIDE_FERME_INTERS);
        }

        private void parUnSegmentToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALIDE_FERME);
        }

        private void validerContourOuvertToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALIDE_OUVERT);
        }

        private void contextMenuStripFermerAppareil3D_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The device menu has no intersection entry, so only VALIDE_FERME and VALIDE_OUVERT
            // are checked.
            fermerContourAppareil3DToolStripMenuItem.Enabled = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_FERME) > 0;
            validerContourOuvertAppareil3DToolStripMenuItem.Enabled = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_OUVERT) > 0;
        }

        private void fermerContourAppareil3DToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALIDE_FERME);
        }

        private void validerContourOuvertAppareil3DToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALIDE_OUVERT);
        }

        private void btnModifierPremierPoint_Click(object sender, System.EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.CHANGE_ORIGINE);
        }

        public override bool EstUneCommandePourAppareil3D()
        {
            // Marks this panel as one that works with a 3D device. Device moves are always
            // enabled, and measuring only while VALEUR_3D is allowed.
            return (true);
        }

        public override bool EnableMesureAppareil3D()
        {
            // Measuring with the device is enabled only while VALEUR_3D is allowed.
            if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALEUR_3D) > 0)
            {
                return (true);
            }
            return (false);
        }

        public override bool EnableDeplaceAppareil3D()
        {
            return true;
        }

        public override void ActivationAppareil3D()
        {
            // Tells the bridge the device is active, then refreshes. In insertion, index 2 (the
            // three-point picture) is lowered to 1 before the refresh.
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ACTIVE_3D);
            if (radioInsertion.Checked && m_iImage == 2)
            {
                m_iImage = 1;
            }
            MAJModificationCommande(false);
        }

        public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
        {
            // A null reading only resets the measure request to Mesure and returns.
            if (infosLeica3D == null)
            {
                InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
                return;
            }

            if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
            {
                double dX;
                double dY;
                double dZ;
                // Device coordinates are converted to drawing coordinates, then X, Y and Z are
                // stored before VALEUR_3D is triggered.
                InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible,
                    infosLeica3D.ZCible, out dX, out dY, out dZ);

                FormPrincipale.PontTalteNex.SetDoubleCommande(10, dX);
                FormPrincipale.PontTalteNex.SetDoubleCommande(11, dY);
                FormPrincipale.PontTalteNex.SetDoubleCommande(12, dZ);
                FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
            }
            else
            {
                // A reading without a valid XY and Z sends nothing and only shows the measure
                // error. As on every other path, the request is reset to Mesure afterwards.
                FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
            }

            InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
        }

        public override IntPtr PositionAppareil3DDoitEtreDansLaPiece()
        {
            // Returns the room handle on the first call and IntPtr.Zero on every later call, since
            // the flag set here is never cleared.
            if (!m_bPositionAppareil3DTestee)
            {
                m_bPositionAppareil3DTestee = true;
                return m_dataPiece;
            }

            return System.IntPtr.Zero;
        }

        private void all_MouseLeave(object sender, System.EventArgs e)
        {
            // Shared MouseLeave handler: restores the command text cached in
            // virtualModificationCommande.
            labelAction.Text = m_strAction;
        }

        private void btnType_MouseEnter(object sender, System.EventArgs e)
        {
            // The help text follows the menu that btnType_Click would open; in delete mode the
            // label is left unchanged.
            if (radioCreation.Checked || radioAgrandir.Checked)
            {
                if (FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
                {
                    labelAction.Text = ResourceLoader.LoadString("IDS_BTN_TYPE_MUR_LEICA3D");
                }
                else
                {
                    labelAction.Text = ResourceLoader.LoadString("IDS_BTN_TYPE_MUR");
                }
            }
            else if (radioInsertion.Checked)
            {
                labelAction.Text = ResourceLoader.LoadString("IDS_BTN_TYPE_RECT");
            }
        }

        private void btnAction1_MouseEnter(object sender, System.EventArgs e)
        {
            labelAction.Text = ResourceLoader.LoadString("IDS_BTN_FERME_ET_VALIDE_CONT");
        }

        private void btnAction2_MouseEnter(object sender, System.EventArgs e)
        {
            if (radioCreation.Checked)
            {
                labelAction.Text = ResourceLoader.LoadString("IDS_BTN_VALIDE_CONT");
            }
            else if (radioAgrandir.Checked)
            {
                labelAction.Text = ResourceLoader.LoadString("IDS_BTN_CHANGEDEPART");
            }
            else if (radioSupprimer.Checked)
            {
                // In delete mode the text choice matches the button wording set in
                // virtualModificationCommande. When SUPPRIMER is not allowed, the label keeps its
                // current text.
                if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.SUPPRIMER) > 0)
                {
                    if (FormPrincipale.PontTalteNex.GetIntCommande(2) > 0)
                    {
                        labelAction.Text = ResourceLoader.LoadString("IDS_BTN_SUPPRIMER_CONT");
                    }
                    else
                    {
                        labelAction.Text = ResourceLoader.LoadString("IDS_BTN_SUPPRIMER_POINT");
                    }
                }
            }
        }

        private void tbLongueur_MouseEnter(object sender, System.EventArgs e)
        {
            labelAction.Text = ResourceLoader.LoadString("IDS_LONGUEUR_PAROI");
        }

        private void checkBoxAngle_MouseEnter(object sender, System.EventArgs e)
        {
            if (radioCreation.Checked || radioAgrandir.Checked)
            {
                labelAction.Text = ResourceLoader.LoadString("IDS_BTN_ANGLE_DROIT");
            }
            else if (radioInsertion.Checked)
            {
                labelAction.Text = ResourceLoader.LoadString("IDS_BTN_ANGLE_DROIT_RECT");
            }
        }

        private void btnModifierPremierPoint_MouseEnter(object sender, System.EventArgs e)
        {
            labelAction.Text = ResourceLoader.LoadString("IDS_POS_FIRST_POINT");
        }

        private void labelSeg_MouseEnter(object sender, System.EventArgs e)
        {
            labelAction.Text = ResourceLoader.LoadString("IDS_BTN_NOMBRE_SEG");
        }

        private void radioMode_MouseEnter(object sender, System.EventArgs e)
        {
            labelAction.Text = ResourceLoader.LoadString("IDS_MODE_MUR");
        }

        private void btnUndo_Click(object sender, System.EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
        }

        private void btnAnnulerTout_Click(object sender, System.EventArgs e)
        {
            // Cancel hands the undo handler and the undo caption to FinCommandeOuUndo in the base
            // class.
            FinCommandeOuUndo(new System.EventHandler(btnUndo_Click), btnUndo.Text);
        }

        private void btnValider_Click(object sender, System.EventArgs e)
        {
            // Ends the command as validated. When the result is -1 or lower nothing else happens;
            // otherwise the room's pictures in the project tree are refreshed, if a tree exists.
            if (FormPrincipale.THIS.FinCommande(true, false) > -1)
            {
                TreeProjet tp = FormPrincipale.THIS.GetTreeProjet();
                if (tp != null)
                {
                    tp.MajImagesPieces(m_dataPiece);
                }
            }
        }
    }
}
