/*
 * Drives a docked panel for a distance-measuring command on one room handle (m_dataPiece). It
 * reads the command state from FormPrincipale.PontTalteNex through numbered int, double and string
 * slots and copies it into the controls in virtualModificationCommande. User edits go back through
 * SetIntCommande, SetDoubleCommande and SetActionCommande, usually followed by a refresh. A second
 * part runs deferred measurement from a measuring device. The chosen menu method sets
 * m_iMethodeDiff, a one-shot delay timer then takes a single reading or starts a one-shot tracking
 * timer, and StopTimers resets everything. m_bInMAJModificationCommande makes control-change
 * handlers ignore the changes the refresh itself makes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Timers;
using static VizaLien.VizaPont;
using Commun;
using Commun.Various;
using Commun.Various.AppSettings.Profile;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Commun.BrareDor.Controls;
using Commun.XD2Components.Controls;


namespace TalteNex.Forms
{
	/// <summary>
	/// Description résumée de Com_Mesure.
	/// </summary>
	public class Com_Mesure : Com_Generic
	{
		#region Données membres
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbDistance;
		private System.Windows.Forms.GroupBox groupBoxType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxDist;
		private System.Windows.Forms.Label labelValCur;
		private System.Windows.Forms.Label labelTexteVal;
		private System.Windows.Forms.GroupBox groupBoxPropos;
		private System.Windows.Forms.Label labelPropos;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripDiff;
		private System.Windows.Forms.ToolStripMenuItem mesureSimpleDifféréeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem trackingMinimumDifféréToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem trackingMaximumDifféréToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.CheckBox checkBoxPointFixe;
		private System.Windows.Forms.CheckBox checkBoxContourFirst;
		private Commun.BrareDor.Controls.ButtonWithMenu buttonDiff;
		private Commun.XD2Components.Controls.ValidatedNumericComboBox cbDistance;
		private System.Windows.Forms.ComboBox comboBoxTypeMurs;
		private System.Windows.Forms.TabControl tabControlMode;
		private System.Windows.Forms.TabPage tabPageInterieur;
		private System.Windows.Forms.TabPage tabPageEpaisseur;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnEntre2Points;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnEntre2Parois;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnEntrePtParoi;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnProposSuiv;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnProposPrec;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnNonMesure;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Opaque room handle given to the constructor. The PontTalteNex queries in FinDialog and
		/// btnValider_Click receive it, and IntPtr.Zero skips the tree refresh after validation.
		/// </summary>
		private IntPtr m_dataPiece;
		/// <summary>
		/// Set for the whole of virtualModificationCommande. While set, the refresh returns early
		/// and the tab, combo, checkbox and distance handlers send nothing back.
		/// </summary>
		private bool m_bInMAJModificationCommande;
		/// <summary>
		/// One-shot delay timer started by the deferred-measure menu handlers. Its Elapsed goes to
		/// OnTimedTempoEvent. It is null whenever no delay is pending.
		/// </summary>
		private System.Timers.Timer m_TimerTempo;
		/// <summary>
		/// One-shot timer that bounds a tracking session. It is created in LancerTracking and ends
		/// the session in OnTimedTrackingEvent.
		/// </summary>
		private System.Timers.Timer m_TimerTracking;
		/// <summary>
		/// True while a deferred measure is pending or running. The deferred button's Pushed state
		/// mirrors it, and the menu handlers use it to decide between starting and stopping.
		/// </summary>
		private bool m_bOnMesureDiff;
		/// <summary>
		/// Method of the deferred run in progress: 1 is a simple measure, 2 is minimum tracking, 3
		/// is maximum tracking. StopTimers puts it back to 1.
		/// </summary>
		private int	m_iMethodeDiff;
		/// <summary>
		/// Re-entry guard for ReceptionMesure.
		/// </summary>
		private bool m_bOnReception;
		
		#endregion Données membres

		#region Cycle de vie de Windows Form
		/// <summary>
		/// Builds the layout. tbDistance and cbDistance sit at the same location and share the
		/// Leave and MouseEnter handlers, so only the visible one matters at any time. Almost every
		/// control's MouseLeave goes to all_MouseLeave, which restores the action text.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Mesure));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBoxDist = new System.Windows.Forms.GroupBox();
			this.buttonDiff = new Commun.BrareDor.Controls.ButtonWithMenu();
			this.contextMenuStripDiff = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mesureSimpleDifféréeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.trackingMinimumDifféréToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trackingMaximumDifféréToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.labelValCur = new System.Windows.Forms.Label();
			this.labelTexteVal = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tbDistance = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.cbDistance = new Commun.XD2Components.Controls.ValidatedNumericComboBox();
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.tabControlMode = new System.Windows.Forms.TabControl();
			this.tabPageInterieur = new System.Windows.Forms.TabPage();
			this.btnEntrePtParoi = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnEntre2Parois = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnEntre2Points = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.checkBoxContourFirst = new System.Windows.Forms.CheckBox();
			this.checkBoxPointFixe = new System.Windows.Forms.CheckBox();
			this.tabPageEpaisseur = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxTypeMurs = new System.Windows.Forms.ComboBox();
			this.groupBoxPropos = new System.Windows.Forms.GroupBox();
			this.btnNonMesure = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnProposPrec = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnProposSuiv = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.labelPropos = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBoxDist.SuspendLayout();
			this.contextMenuStripDiff.SuspendLayout();
			this.groupBoxType.SuspendLayout();
			this.tabControlMode.SuspendLayout();
			this.tabPageInterieur.SuspendLayout();
			this.tabPageEpaisseur.SuspendLayout();
			this.groupBoxPropos.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 311);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 4;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 359);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 7;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 395);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 6;
			this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// btnValider
			// 
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 394);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 5;
			this.btnValider.Text = "   Valider";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// groupBoxDist
			// 
			this.groupBoxDist.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.groupBoxDist.Controls.Add(this.buttonDiff);
			this.groupBoxDist.Controls.Add(this.labelValCur);
			this.groupBoxDist.Controls.Add(this.labelTexteVal);
			this.groupBoxDist.Controls.Add(this.label1);
			this.groupBoxDist.Controls.Add(this.tbDistance);
			this.groupBoxDist.Controls.Add(this.cbDistance);
			this.groupBoxDist.Location = new System.Drawing.Point(6, 136);
			this.groupBoxDist.Name = "groupBoxDist";
			this.helpProvider1.SetShowHelp(this.groupBoxDist, false);
			this.groupBoxDist.Size = new System.Drawing.Size(200, 86);
			this.groupBoxDist.TabIndex = 1;
			this.groupBoxDist.TabStop = false;
			this.groupBoxDist.Text = "Distance";
			// 
			// buttonDiff
			// 
			this.buttonDiff.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.buttonDiff.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Office2003;
			this.buttonDiff.ContextMenuStrip = this.contextMenuStripDiff;
			this.buttonDiff.Location = new System.Drawing.Point(20, 56);
			this.buttonDiff.Name = "buttonDiff";
			this.helpProvider1.SetShowHelp(this.buttonDiff, true);
			this.buttonDiff.Size = new System.Drawing.Size(164, 24);
			this.buttonDiff.TabIndex = 2;
			// 
			// contextMenuStripDiff
			// 
			this.contextMenuStripDiff.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mesureSimpleDifféréeToolStripMenuItem,
            this.toolStripSeparator1,
            this.trackingMinimumDifféréToolStripMenuItem,
            this.trackingMaximumDifféréToolStripMenuItem});
			this.contextMenuStripDiff.Name = "contextMenuStripDiff";
			this.contextMenuStripDiff.Size = new System.Drawing.Size(214, 76);
			// 
			// mesureSimpleDifféréeToolStripMenuItem
			// 
			this.mesureSimpleDifféréeToolStripMenuItem.Checked = true;
			this.mesureSimpleDifféréeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mesureSimpleDifféréeToolStripMenuItem.Name = "mesureSimpleDifféréeToolStripMenuItem";
			this.mesureSimpleDifféréeToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.mesureSimpleDifféréeToolStripMenuItem.Text = "Mesure simple différée";
			this.mesureSimpleDifféréeToolStripMenuItem.Click += new System.EventHandler(this.mesureSimpleDifféréeToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(210, 6);
			// 
			// trackingMinimumDifféréToolStripMenuItem
			// 
			this.trackingMinimumDifféréToolStripMenuItem.Name = "trackingMinimumDifféréToolStripMenuItem";
			this.trackingMinimumDifféréToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.trackingMinimumDifféréToolStripMenuItem.Text = "Tracking minimum différé";
			this.trackingMinimumDifféréToolStripMenuItem.Click += new System.EventHandler(this.trackingMinimumDifféréToolStripMenuItem_Click);
			// 
			// trackingMaximumDifféréToolStripMenuItem
			// 
			this.trackingMaximumDifféréToolStripMenuItem.Name = "trackingMaximumDifféréToolStripMenuItem";
			this.trackingMaximumDifféréToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
			this.trackingMaximumDifféréToolStripMenuItem.Text = "Tracking maximum différé";
			this.trackingMaximumDifféréToolStripMenuItem.Click += new System.EventHandler(this.trackingMaximumDifféréToolStripMenuItem_Click);
			// 
			// labelValCur
			// 
			this.labelValCur.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.labelValCur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelValCur.Location = new System.Drawing.Point(126, 38);
			this.labelValCur.Name = "labelValCur";
			this.helpProvider1.SetShowHelp(this.labelValCur, false);
			this.labelValCur.Size = new System.Drawing.Size(60, 12);
			this.labelValCur.TabIndex = 5;
			// 
			// labelTexteVal
			// 
			this.labelTexteVal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelTexteVal.Location = new System.Drawing.Point(18, 38);
			this.labelTexteVal.Name = "labelTexteVal";
			this.helpProvider1.SetShowHelp(this.labelTexteVal, false);
			this.labelTexteVal.Size = new System.Drawing.Size(96, 12);
			this.labelTexteVal.TabIndex = 4;
			this.labelTexteVal.Text = "Valeur courante =";
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(30, 20);
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp(this.label1, false);
			this.label1.Size = new System.Drawing.Size(72, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Valeur :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbDistance
			// 
			this.tbDistance.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.tbDistance.Location = new System.Drawing.Point(108, 16);
			this.tbDistance.Name = "tbDistance";
			this.helpProvider1.SetShowHelp(this.tbDistance, false);
			this.tbDistance.Size = new System.Drawing.Size(60, 20);
			this.tbDistance.TabIndex = 0;
			this.tbDistance.Leave += new System.EventHandler(this.tbDistance_Leave);
			this.tbDistance.MouseEnter += new System.EventHandler(this.tbDistance_MouseEnter);
			this.tbDistance.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// cbDistance
			// 
			this.cbDistance.FormattingEnabled = true;
			this.cbDistance.Location = new System.Drawing.Point(108, 16);
			this.cbDistance.Name = "cbDistance";
			this.cbDistance.Size = new System.Drawing.Size(65, 21);
			this.cbDistance.TabIndex = 1;
			this.cbDistance.DropDown += new System.EventHandler(this.cbDistance_DropDown);
			this.cbDistance.Leave += new System.EventHandler(this.tbDistance_Leave);
			this.cbDistance.MouseEnter += new System.EventHandler(this.tbDistance_MouseEnter);
			this.cbDistance.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBoxType
			// 
			this.groupBoxType.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.groupBoxType.Controls.Add(this.tabControlMode);
			this.groupBoxType.Location = new System.Drawing.Point(6, 0);
			this.groupBoxType.Name = "groupBoxType";
			this.helpProvider1.SetShowHelp(this.groupBoxType, false);
			this.groupBoxType.Size = new System.Drawing.Size(200, 132);
			this.groupBoxType.TabIndex = 0;
			this.groupBoxType.TabStop = false;
			this.groupBoxType.Text = "Type";
			// 
			// tabControlMode
			// 
			this.tabControlMode.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.tabControlMode.Controls.Add(this.tabPageInterieur);
			this.tabControlMode.Controls.Add(this.tabPageEpaisseur);
			this.tabControlMode.ItemSize = new System.Drawing.Size(47, 25);
			this.tabControlMode.Location = new System.Drawing.Point(6, 17);
			this.tabControlMode.Name = "tabControlMode";
			this.tabControlMode.SelectedIndex = 0;
			this.tabControlMode.Size = new System.Drawing.Size(188, 110);
			this.tabControlMode.TabIndex = 0;
			this.tabControlMode.SelectedIndexChanged += new System.EventHandler(this.tabControlMode_SelectedIndexChanged);
			this.tabControlMode.MouseEnter += new System.EventHandler(this.tabControlMode_MouseEnter);
			this.tabControlMode.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// tabPageInterieur
			// 
			this.tabPageInterieur.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageInterieur.Controls.Add(this.btnEntrePtParoi);
			this.tabPageInterieur.Controls.Add(this.btnEntre2Parois);
			this.tabPageInterieur.Controls.Add(this.btnEntre2Points);
			this.tabPageInterieur.Controls.Add(this.checkBoxContourFirst);
			this.tabPageInterieur.Controls.Add(this.checkBoxPointFixe);
			this.tabPageInterieur.Location = new System.Drawing.Point(4, 29);
			this.tabPageInterieur.Name = "tabPageInterieur";
			this.tabPageInterieur.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageInterieur.Size = new System.Drawing.Size(180, 77);
			this.tabPageInterieur.TabIndex = 0;
			this.tabPageInterieur.Text = "Mesure";
			this.tabPageInterieur.MouseEnter += new System.EventHandler(this.all_MouseLeave);
			this.tabPageInterieur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnEntrePtParoi
			// 
			this.btnEntrePtParoi.AlwaysDrawBorder = true;
			this.btnEntrePtParoi.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Office2003;
			this.btnEntrePtParoi.Image = ((System.Drawing.Image)(resources.GetObject("btnEntrePtParoi.Image")));
			this.btnEntrePtParoi.Location = new System.Drawing.Point(82, 6);
			this.btnEntrePtParoi.Name = "btnEntrePtParoi";
			this.btnEntrePtParoi.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnEntrePtParoi, false);
			this.btnEntrePtParoi.Size = new System.Drawing.Size(32, 32);
			this.btnEntrePtParoi.TabIndex = 2;
			this.btnEntrePtParoi.Click += new System.EventHandler(this.btnEntrePtParoi_Click);
			this.btnEntrePtParoi.MouseEnter += new System.EventHandler(this.btnEntrePtParoi_MouseEnter);
			this.btnEntrePtParoi.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnEntre2Parois
			// 
			this.btnEntre2Parois.AlwaysDrawBorder = true;
			this.btnEntre2Parois.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Office2003;
			this.btnEntre2Parois.Image = ((System.Drawing.Image)(resources.GetObject("btnEntre2Parois.Image")));
			this.btnEntre2Parois.Location = new System.Drawing.Point(44, 6);
			this.btnEntre2Parois.Name = "btnEntre2Parois";
			this.btnEntre2Parois.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnEntre2Parois, false);
			this.btnEntre2Parois.Size = new System.Drawing.Size(32, 32);
			this.btnEntre2Parois.TabIndex = 1;
			this.btnEntre2Parois.Click += new System.EventHandler(this.btnEntre2Parois_Click);
			this.btnEntre2Parois.MouseEnter += new System.EventHandler(this.btnEntre2Parois_MouseEnter);
			this.btnEntre2Parois.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnEntre2Points
			// 
			this.btnEntre2Points.AlwaysDrawBorder = true;
			this.btnEntre2Points.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Office2003;
			this.btnEntre2Points.Image = ((System.Drawing.Image)(resources.GetObject("btnEntre2Points.Image")));
			this.btnEntre2Points.Location = new System.Drawing.Point(6, 6);
			this.btnEntre2Points.Name = "btnEntre2Points";
			this.btnEntre2Points.Office2003GradBack = true;
			this.btnEntre2Points.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnEntre2Points, false);
			this.btnEntre2Points.Size = new System.Drawing.Size(32, 32);
			this.btnEntre2Points.TabIndex = 0;
			this.btnEntre2Points.Click += new System.EventHandler(this.btnEntre2Points_Click);
			this.btnEntre2Points.MouseEnter += new System.EventHandler(this.btnEntre2Points_MouseEnter);
			this.btnEntre2Points.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// checkBoxContourFirst
			// 
			this.checkBoxContourFirst.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.checkBoxContourFirst.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxContourFirst.Location = new System.Drawing.Point(6, 61);
			this.checkBoxContourFirst.Name = "checkBoxContourFirst";
			this.helpProvider1.SetShowHelp(this.checkBoxContourFirst, true);
			this.checkBoxContourFirst.Size = new System.Drawing.Size(166, 19);
			this.checkBoxContourFirst.TabIndex = 4;
			this.checkBoxContourFirst.Text = "Privilégier le contour";
			this.checkBoxContourFirst.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.checkBoxContourFirst.UseVisualStyleBackColor = true;
			this.checkBoxContourFirst.CheckedChanged += new System.EventHandler(this.checkBoxContourFirst_CheckedChanged);
			this.checkBoxContourFirst.MouseEnter += new System.EventHandler(this.checkBoxContourFirst_MouseEnter);
			this.checkBoxContourFirst.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// checkBoxPointFixe
			// 
			this.checkBoxPointFixe.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.checkBoxPointFixe.Location = new System.Drawing.Point(6, 43);
			this.checkBoxPointFixe.Name = "checkBoxPointFixe";
			this.checkBoxPointFixe.Size = new System.Drawing.Size(166, 19);
			this.checkBoxPointFixe.TabIndex = 3;
			this.checkBoxPointFixe.Text = "Passer par un point fixe";
			this.checkBoxPointFixe.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.checkBoxPointFixe.UseVisualStyleBackColor = true;
			this.checkBoxPointFixe.CheckedChanged += new System.EventHandler(this.checkBoxPointFixe_CheckedChanged);
			this.checkBoxPointFixe.MouseEnter += new System.EventHandler(this.checkBoxPointFixe_MouseEnter);
			this.checkBoxPointFixe.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// tabPageEpaisseur
			// 
			this.tabPageEpaisseur.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageEpaisseur.Controls.Add(this.label3);
			this.tabPageEpaisseur.Controls.Add(this.label2);
			this.tabPageEpaisseur.Controls.Add(this.comboBoxTypeMurs);
			this.tabPageEpaisseur.Location = new System.Drawing.Point(4, 29);
			this.tabPageEpaisseur.Name = "tabPageEpaisseur";
			this.tabPageEpaisseur.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageEpaisseur.Size = new System.Drawing.Size(180, 77);
			this.tabPageEpaisseur.TabIndex = 1;
			this.tabPageEpaisseur.Text = "Liaisons";
			this.tabPageEpaisseur.MouseEnter += new System.EventHandler(this.all_MouseLeave);
			this.tabPageEpaisseur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(17, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Type du mur :";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(103, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Liaisons entre parois";
			// 
			// comboBoxTypeMurs
			// 
			this.comboBoxTypeMurs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTypeMurs.FormattingEnabled = true;
			this.comboBoxTypeMurs.Location = new System.Drawing.Point(20, 47);
			this.comboBoxTypeMurs.Name = "comboBoxTypeMurs";
			this.comboBoxTypeMurs.Size = new System.Drawing.Size(153, 21);
			this.comboBoxTypeMurs.TabIndex = 0;
			this.comboBoxTypeMurs.SelectedIndexChanged += new System.EventHandler(this.comboBoxTypeMurs_SelectedIndexChanged);
			this.comboBoxTypeMurs.MouseEnter += new System.EventHandler(this.comboBoxTypeMurs_MouseEnter);
			this.comboBoxTypeMurs.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBoxPropos
			// 
			this.groupBoxPropos.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.groupBoxPropos.Controls.Add(this.btnNonMesure);
			this.groupBoxPropos.Controls.Add(this.btnProposPrec);
			this.groupBoxPropos.Controls.Add(this.btnProposSuiv);
			this.groupBoxPropos.Controls.Add(this.labelPropos);
			this.groupBoxPropos.Location = new System.Drawing.Point(6, 227);
			this.groupBoxPropos.Name = "groupBoxPropos";
			this.helpProvider1.SetShowHelp(this.groupBoxPropos, false);
			this.groupBoxPropos.Size = new System.Drawing.Size(200, 76);
			this.groupBoxPropos.TabIndex = 2;
			this.groupBoxPropos.TabStop = false;
			this.groupBoxPropos.Text = "Proposition de mesure";
			// 
			// btnNonMesure
			// 
			this.btnNonMesure.AlwaysDrawBorder = true;
			this.btnNonMesure.Location = new System.Drawing.Point(80, 43);
			this.btnNonMesure.Name = "btnNonMesure";
			this.btnNonMesure.Office2003GradBack = true;
			this.btnNonMesure.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnNonMesure, false);
			this.btnNonMesure.Size = new System.Drawing.Size(106, 24);
			this.btnNonMesure.TabIndex = 4;
			this.btnNonMesure.Text = "Non mesurable";
			this.btnNonMesure.Click += new System.EventHandler(this.btnNonMesure_Click);
			this.btnNonMesure.MouseEnter += new System.EventHandler(this.btnNonMesure_MouseEnter);
			this.btnNonMesure.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnProposPrec
			// 
			this.btnProposPrec.AlwaysDrawBorder = true;
			this.btnProposPrec.Location = new System.Drawing.Point(18, 43);
			this.btnProposPrec.Name = "btnProposPrec";
			this.btnProposPrec.Office2003GradBack = true;
			this.btnProposPrec.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnProposPrec, false);
			this.btnProposPrec.Size = new System.Drawing.Size(28, 24);
			this.btnProposPrec.TabIndex = 3;
			this.btnProposPrec.Text = "<<";
			this.btnProposPrec.Click += new System.EventHandler(this.btnProposPrec_Click);
			this.btnProposPrec.MouseEnter += new System.EventHandler(this.btnProposPrec_MouseEnter);
			this.btnProposPrec.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnProposSuiv
			// 
			this.btnProposSuiv.AlwaysDrawBorder = true;
			this.btnProposSuiv.Location = new System.Drawing.Point(49, 43);
			this.btnProposSuiv.Name = "btnProposSuiv";
			this.btnProposSuiv.Office2003GradBack = true;
			this.btnProposSuiv.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnProposSuiv, false);
			this.btnProposSuiv.Size = new System.Drawing.Size(28, 24);
			this.btnProposSuiv.TabIndex = 2;
			this.btnProposSuiv.Text = ">>";
			this.btnProposSuiv.Click += new System.EventHandler(this.btnProposSuiv_Click);
			this.btnProposSuiv.MouseEnter += new System.EventHandler(this.btnProposSuiv_MouseEnter);
			this.btnProposSuiv.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// labelPropos
			// 
			this.labelPropos.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.labelPropos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelPropos.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPropos.Location = new System.Drawing.Point(18, 18);
			this.labelPropos.Name = "labelPropos";
			this.helpProvider1.SetShowHelp(this.labelPropos, false);
			this.labelPropos.Size = new System.Drawing.Size(168, 18);
			this.labelPropos.TabIndex = 1;
			this.labelPropos.Text = "Aucune";
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_Mesure
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.Controls.Add(this.groupBoxType);
			this.Controls.Add(this.groupBoxPropos);
			this.Controls.Add(this.groupBoxDist);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_MesureDistance.htm");
			this.helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_Mesure";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Mesure distance";
			this.Load += new System.EventHandler(this.Com_Mesure_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_Mesure_KeyDown);
			this.groupBoxDist.ResumeLayout(false);
			this.groupBoxDist.PerformLayout();
			this.contextMenuStripDiff.ResumeLayout(false);
			this.groupBoxType.ResumeLayout(false);
			this.tabControlMode.ResumeLayout(false);
			this.tabPageInterieur.ResumeLayout(false);
			this.tabPageEpaisseur.ResumeLayout(false);
			this.tabPageEpaisseur.PerformLayout();
			this.groupBoxPropos.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Frees the designer container, which holds the context menu and its items, before the
			// base form is disposed.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Cycle de vie de Windows Form
		#region	Construction, destruction, initialisation

		/// <summary>
		/// Keeps the room handle, builds the controls, makes Magenta transparent in six button
		/// bitmaps and configures both distance editors the same way. The panel starts with the
		/// simple deferred method and a refresh.
		/// </summary>
		public Com_Mesure(IntPtr dataPiece)
		{
			InitializeComponent();

			m_dataPiece = dataPiece;

			System.Drawing.Bitmap bmp = btnUndo.Image as System.Drawing.Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(System.Drawing.Color.Magenta);

			bmp = btnValider.Image as System.Drawing.Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(System.Drawing.Color.Magenta);
						
			bmp = btnAnnulerTout.Image as System.Drawing.Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(System.Drawing.Color.Magenta);
	
			bmp = btnEntre2Points.Image as System.Drawing.Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(System.Drawing.Color.Magenta);
						
			bmp = btnEntre2Parois.Image as System.Drawing.Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(System.Drawing.Color.Magenta);
						
			bmp = btnEntrePtParoi.Image as System.Drawing.Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(System.Drawing.Color.Magenta);

			// The numeric keyboard is on when the ini value is non-zero. The default 0 turns it
			// off.
			bool clavierNumerique = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0;

			// The combo editor is hidden until the command reports slot 5 = 1 during a refresh.
			cbDistance.Hide();

			// Three decimals, double input and a range that rejects negatives. The combo gets the
			// same settings below.
			tbDistance.SetChiffresApresVirgule(3);
			tbDistance.SetInputType(NumericEdit.NumericEditType.Double);
			tbDistance.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);
			tbDistance.SetNumericKeyboard(clavierNumerique);			
			
			cbDistance.SetChiffresApresVirgule(3);
			cbDistance.SetInputType(NumericComboBox.NumericEditType.Double);
			cbDistance.SetIntervalValue(NumericComboBox.IntervalEditType.PositiveOrNull);
			cbDistance.SetNumericKeyboard(clavierNumerique);

			m_bOnReception	 = false;
			m_bOnMesureDiff = false;
			m_iMethodeDiff	 = 1;

			// Checks the "simple" menu item and copies its text to the deferred button.
			MAJButtonDiff(1);

			// Fills the controls from the current command state before the panel is shown.
			MAJModificationCommande(false);

			// Redimensionnement de la form en fonction de ses boutons
			int	difference	= Width - (btnValider.Width + btnAnnulerTout.Width);
			// difference is the width not used by the two bottom buttons. With a 214-pixel width
			// and two 96-pixel buttons, difference = 22, so each button gets factor 0.5 and offset
			// -11.
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * difference);
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * difference);
			// With btnNonMesure at 106 pixels and a 214-pixel form, the offset is 106 - 214 =
			// -108.
			AddCtrlDynamicWidth(btnNonMesure, 1, btnNonMesure.Width - Width);

			SetLabelForTooltips(labelAction);
		}
		
		#endregion	Construction, destruction, initialisation
		#region Evénements
				/// <summary>
				/// Hover and click on the deferred button arrive through its inner buttonWithStyle,
				/// so those handlers are attached here rather than in the designer.
				/// </summary>
				private void Com_Mesure_Load(object sender, EventArgs e)
		{
			buttonDiff.buttonWithStyle.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			buttonDiff.buttonWithStyle.MouseEnter += new System.EventHandler(this.buttonDiff_MouseEnter);
			buttonDiff.buttonWithStyle.Click += new System.EventHandler(this.buttonDiff_Click);


			// Focus goes to whichever distance editor the constructor's refresh left visible.
			if (cbDistance.Visible)
				cbDistance.Focus();
			else			
				tbDistance.Focus();

			// Gestion des menus contextuels
			buttonDiff.Text = mesureSimpleDifféréeToolStripMenuItem.Text;

			// Selon les options, redimensionne les menus
			int iTaille = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			// Icon size is twice the text size plus one. The default size 8 gives 17 x 17.
			Size tailleIcones = new Size(2 * iTaille + 1, 2 * iTaille + 1);
			ChangerTailleMenus(iTaille, tailleIcones);
		}
		#endregion Evénements
		/// <summary>
		/// Only the deferred method menu is resized. It keeps its font family and takes iTexte as
		/// the point size.
		/// </summary>
		public override void ChangerTailleMenus(int iTexte, Size sizeIconeMenu)
		{
			// Assigner les tailles des polices et des images aux menus
			if (contextMenuStripDiff != null)
			{
				contextMenuStripDiff.Font = new System.Drawing.Font(contextMenuStripDiff.Font.Name, iTexte);
				contextMenuStripDiff.ImageScalingSize = sizeIconeMenu;
			}
		}
		#region IDial_Commandes

		public override short FinDialog(bool bValider)
		{
			// Validating on the second tab asks for confirmation when the room still has
			// uncalculated parts and no constraint of type MESURE. Answering Yes returns
			// -1, switches back to the first tab and refreshes. Every other case returns 1.
			if (	(bValider)
				&&	(tabControlMode.SelectedIndex == 1)
				&&	(FormPrincipale.PontTalteNex.PieceResteNonCalcule(m_dataPiece))
				&&	(!FormPrincipale.PontTalteNex.PieceAuMoinsUneContrainte(m_dataPiece, enumTypeObjet.MESURE, true))	)
			{
				if (FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ADD_MESURE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					// The base is -1 only when the user answers Yes. Setting the index raises
					// tabControlMode_SelectedIndexChanged, which stops the timers and selects
					// MESURE_2_PT, unless a refresh is running at that moment.
					tabControlMode.SelectedIndex = 0;	// Reste en mode "Mesure"
					MAJModificationCommande(false);
					return -1;
				}
			}
					
			return 1;
		}
        #endregion IDial_Commandes

		#region MAJ des boutons

		/// <summary>
		/// Rebuilds every control from the command state and returns true. A nested call returns
		/// false at once. The MESURE_EPAISSEUR permission picks the tab: 2 selects the "Liaisons"
		/// tab and fills the wall types, 1 keeps that tab but selects "Mesure", and any other value
		/// removes the tab.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			if (m_bInMAJModificationCommande)
				return false;
			m_bInMAJModificationCommande = true;

			// Mise à jour des boutons génériques (Valider Annuler Undo)
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

			// On regarde si on est en mode "Epaisseur"
			short sActionAutorisee = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.MESURE_EPAISSEUR);

			if (sActionAutorisee == 2)
			{
				// tabPageEpaisseur stays in its field after RemoveAt(1), so it can be added back
				// here.
				if (tabControlMode.TabPages.Count == 1)
					tabControlMode.TabPages.Add(tabPageEpaisseur);
				tabControlMode.SelectedIndex = 1;
				
				// Mise à jour du menu des épaisseurs
				EnableAndCheck(comboBoxTypeMurs, enumAction.SUPPRIMER);
				// Clearing first keeps repeated refreshes from stacking duplicates. When the combo
				// is disabled it stays empty.
				comboBoxTypeMurs.Items.Clear();
				if (comboBoxTypeMurs.Enabled)
				{
					// Remplir le menu
					string strListeEpaisseurs = FormPrincipale.PontTalteNex.GetStringCommande(7);
					if (strListeEpaisseurs.Length > 0)
					{
						// String slot 7 is a ';'-separated list, and empty pieces are skipped. For
						// example, "A;B;" gives two entries.
						string[] strEpaisseur = strListeEpaisseurs.Split(new Char [] {';'});

						if ((strEpaisseur != null) && (strEpaisseur.Length > 0))
						{
							for (int i=0; i<strEpaisseur.Length; ++i)
								if (strEpaisseur[i].Length > 0)	
									comboBoxTypeMurs.Items.Add(strEpaisseur[i]);

							// Sélectionner la ligne courante
							int	iEpaisseurCour = FormPrincipale.PontTalteNex.GetIntCommande(7);
							// Int slot 7 is the selected row, and -1 leaves nothing selected. The
							// SelectedIndexChanged this raises is ignored because the refresh flag
							// is set.
							if (iEpaisseurCour > -1)
								comboBoxTypeMurs.SelectedIndex = iEpaisseurCour;
						}
					}
				}
			}
			else
			{
				if (sActionAutorisee == 1)
				{
					if (tabControlMode.TabPages.Count == 1)
						tabControlMode.TabPages.Add(tabPageEpaisseur);
				}
				else
				{
					if (tabControlMode.TabPages.Count > 1)
						tabControlMode.TabPages.RemoveAt(1);					
				}
				// Values 1 and 0 both end on the "Mesure" tab.
				tabControlMode.SelectedIndex = 0;

				// Mise à jour des actions entre point-point, point-segment et segment-segment
				EnableAndCheck(btnEntre2Points, enumAction.MESURE_2_PT);
				EnableAndCheck(btnEntre2Parois, enumAction.MESURE_2_SEG);
				EnableAndCheck(btnEntrePtParoi, enumAction.MESURE_PT_SEG);				
			}		

			// Mise à jour de la liste des propositions.
			int iNbPropositions = FormPrincipale.PontTalteNex.GetIntCommande(1);
			// Int slot 1 is the number of proposals and int slot 2 is the current one. With slot 2
			// = 3 and five proposals, the label reads "3/5" followed by the plural resource text.
			if (iNbPropositions < 1)
			{
				labelPropos.Text = ResourceLoader.LoadString("IDS_NO_PROPOSITION");
				btnProposSuiv.Enabled = false;
				btnProposPrec.Enabled = false;
			}
			else
			{
				// On the "Liaisons" tab only the count is shown, never the current position.
				if (sActionAutorisee == 2)
				{
					if (iNbPropositions==1)
						labelPropos.Text = "1 " + ResourceLoader.LoadString("IDS_LIAISON_PAROIS");
					else
						labelPropos.Text = iNbPropositions + " " + ResourceLoader.LoadString("IDS_LIAISONS_PAROIS");

				}
				else
				{
					if (iNbPropositions == 1)
						labelPropos.Text = ResourceLoader.LoadString("IDS_PROPOSITION");
					else
						labelPropos.Text	 = FormPrincipale.PontTalteNex.GetIntCommande(2) + "/" +
											   iNbPropositions + " " + ResourceLoader.LoadString("IDS_PROPOSITIONS");
				}

				btnProposSuiv.Enabled = true;
				btnProposPrec.Enabled = true;
			}

			// Mise à jour du mode "Non mesurable"
			EnableAndCheck(btnNonMesure, enumAction.POINT_NON_MESURABLE);

			// Mise à jour de la case à cocher "Forcer un point fixe"
			int	iPointFixe = FormPrincipale.PontTalteNex.GetIntCommande(3);
			// A negative value disables the box and leaves its check state as it was. Otherwise 1
			// checks it and any other value clears it.
			if (iPointFixe < 0)
			{
				checkBoxPointFixe.Enabled = false;
			}
			else
			{
				checkBoxPointFixe.Enabled = true;
				checkBoxPointFixe.Checked = (iPointFixe == 1);		// 0=>Off 1=>On
			}

			// Mise à jour de la case à cocher "Calculer d'abord une solution diagonale"
			int iContourFirst = FormPrincipale.PontTalteNex.GetIntCommande(4);
			// Same rule as the point-fixe box, applied to int slot 4.
			if (iContourFirst < 0)
			{
				checkBoxContourFirst.Enabled = false;
			}
			else
			{
				checkBoxContourFirst.Enabled = true;
				checkBoxContourFirst.Checked = (iContourFirst == 1);	
			}
			
			bool	bEditDistEnabled;
			// Int slot 5 = 1 swaps in the combo editor, whose drop-down lists the values from
			// string slot 5. Whichever editor is shown has its text cleared, and the stored value
			// appears in labelValCur instead.
			bool	bDistValideSiExcentre = (FormPrincipale.PontTalteNex.GetIntCommande(5) == 1);
			if (bDistValideSiExcentre)
			{
				cbDistance.Show();
				tbDistance.Hide();
				EnableAndCheck(cbDistance, enumAction.PLACE_EDIT1);
				cbDistance.Text	= "";		// Pas de valeur initiale
				bEditDistEnabled	= cbDistance.Enabled;
			}
			else
			{
				cbDistance.Hide();
				tbDistance.Show();
				EnableAndCheck(tbDistance, enumAction.PLACE_EDIT1);
				tbDistance.Text		= "";		// Pas de valeur initiale
				bEditDistEnabled	= tbDistance.Enabled;
			}

			if (bEditDistEnabled)
			{
				double dValCur = FormPrincipale.PontTalteNex.GetDoubleCommande(1);	// Distance courante de l'objet

				// On "Mesure" the value must be strictly positive, while on "Liaisons" zero also
				// counts. tbDistance_Leave and ConvertirUnite use the same rule.
				if (	(tabControlMode.SelectedIndex == 0 && dValCur > 0)					
					||	(tabControlMode.SelectedIndex == 1 && dValCur >= 0)	)
				{
					labelValCur.Show();
					labelTexteVal.Show();
					// Double slot 1 is formatted in the current length unit and followed by its
					// symbol.
					labelValCur.Text = Unites.GetNombreFormate(dValCur, enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(enumTypeUnite.LONGUEUR);
				}
				else
				{
					labelValCur.Hide();
					labelTexteVal.Hide();
				}

				// Le focus sur la case de saisie de la distance
				if (cbDistance.Visible)
					cbDistance.Focus();
				else
					tbDistance.Focus();
			}
			else
			{
				labelValCur.Hide();
				labelTexteVal.Hide();
			}


			// Runs after the editors are set up and can clear m_bOnMesureDiff when the device is
			// not active.
			MAJTelemetre();

			// Mise à jour du label contenant le texte d'action

			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;			

			m_bInMAJModificationCommande = false;

			return true;
		}
		#endregion MAJ des boutons
		#region ContextMenu

		/////////////////////////////////////////////////////////////////////////////////
		///<summary>
		/// Construit un menu contextuel pour la vue XY.
		///</summary>
		/////////////////////////////////////////////////////////////////////////////////	
		public override ContextMenuStrip ObtenirLeMenuContextuel()
		{
			// Returns a menu with a single delete entry bound to btnSupprimer_Click. It returns
			// null when RemplirMenuContextuel reports no item added, which depends on the
			// SUPPRIMER permission.
			ContextMenuStrip menu	= new ContextMenuStrip();
			
			int iTaille = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			menu.Font = new System.Drawing.Font(menu.Font.Name, iTaille);
	
			if (RemplirMenuContextuel(ref menu, ResourceLoader.LoadString("IDS_SUPPRIMER"),
									  ResourceLoader.LoadString("IDS_BTN_SUPP_OBJET"), 
									  new onclick_delegate(btnSupprimer_Click),
									  enumAction.SUPPRIMER) > 0)
			{
				return menu;
			}
			else
			{
				return null;
			}
		}
		#endregion ContextMenu
		#region Gestion du clavier

		#region Raccourcis clavier
		/// <summary>
		/// Delete only triggers deletion when SUPPRIMER is enabled. The checked state is read but
		/// not used.
		/// </summary>
		private void Com_Mesure_KeyDown(object sender, KeyEventArgs e)
		{
			// DEL
			if (e.KeyCode == Keys.Delete)
			{
				bool			bEnabled, bChecked;
				GetEnableAndCheck(enumAction.SUPPRIMER, out bEnabled, out bChecked);
				if (bEnabled == true)
					btnSupprimer_Click(sender, e);
			}
		}
		#endregion Raccourcis clavier
		#endregion Gestion du clavier
		#region Controles navigation
		/// <summary>
		/// Netoyage de l'explication par défaut.
		/// </summary>
		private void all_MouseLeave(object sender, EventArgs e)
		{
			labelAction.Text = m_strAction;
		}

		private void btnProposPrec_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_MESURE_PREC");
		}

		private void btnProposSuiv_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_MESURE_SUIV");
		}
		
		private void btnNonMesure_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_MESURE_NO_MESURE");
		}
		
		/// <summary>
		/// The hint follows the checked method. The format arguments are the ini delay (default 3
		/// s) and the tracking duration (default 10 s). A disabled method shows the normal action
		/// text instead.
		/// </summary>
		private void buttonDiff_MouseEnter(object sender, EventArgs e)
		{
			if (mesureSimpleDifféréeToolStripMenuItem.Checked)
			{
				if (mesureSimpleDifféréeToolStripMenuItem.Enabled)
					labelAction.Text = string.Format(ResourceLoader.LoadString("IDS_BTN_DIFF_SIMPLE"), FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3));
				else
					labelAction.Text = m_strAction;
			}				
			else 
			{
					if (trackingMinimumDifféréToolStripMenuItem.Checked)
					{
						if (trackingMinimumDifféréToolStripMenuItem.Enabled)
							labelAction.Text = string.Format(ResourceLoader.LoadString("IDS_BTN_DIFF_TRACK_MIN"), FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3), FormPrincipale.M_iniParam.GetValue("General", "DureeTracking",10));
						else
							labelAction.Text = m_strAction;
					}
					else
					{
						if (trackingMaximumDifféréToolStripMenuItem.Enabled)
							labelAction.Text = string.Format(ResourceLoader.LoadString("IDS_BTN_DIFF_TRACK_MAX"), FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3), FormPrincipale.M_iniParam.GetValue("General", "DureeTracking",10));
						else
							labelAction.Text = m_strAction;
					}
			}
		}
		
		private void tbDistance_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_MESURE_DISTANCE");
		}
		
		private void btnEntre2Points_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_MESURE_2_PTS");
		}
		
		private void btnEntrePtParoi_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_MESURE_PT_SEG");
		}
		
		private void btnEntre2Parois_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_SEG_PARALLELE");
		}
		
		/// <summary>
		/// The tab hint only appears when both tabs are present.
		/// </summary>
		private void tabControlMode_MouseEnter(object sender, EventArgs e)
		{
			if (tabControlMode.TabPages.Count == 2)
				labelAction.Text = ResourceLoader.LoadString("IDS_ONGLET_DISTANCES");
			else
				labelAction.Text = m_strAction;
		}
		
		private void comboBoxTypeMurs_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_COMBO_CHANGE_TYPE_MURS");
		}
		
		private void checkBoxPointFixe_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_PROPOS_AVEC_PT_FIXE");
		}
				
		private void checkBoxContourFirst_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_PROPOS_DIAGO_FIN");
		}
		#endregion Controles navigation
		#region Telemetre
		/// <summary>
		/// Runs once when the delay ends. Method 1 takes a single reading with InitTracking(0) and
		/// then ends the deferred state. Methods 2 and 3 discard the delay timer and start tracking
		/// in mode 1 or 2, so m_bOnMesureDiff stays true until the tracking timer fires.
		/// </summary>
		private void OnTimedTempoEvent(Object source, ElapsedEventArgs e)
		{
			switch (m_iMethodeDiff)
			{
				case 1:
				{
					FormPrincipale.AncienTelemetre.InitTracking(0);
					StopTimers();
					return;
				}
				case 2:
				{
					if (m_TimerTempo != null)
					{
						m_TimerTempo.Enabled = false;
						m_TimerTempo	 	 = null;
					}
					LancerTracking(1);
					return;
				}

				case 3:
				{
					if (m_TimerTempo != null)
					{
						m_TimerTempo.Enabled = false;
						m_TimerTempo	 	 = null;
					}
					LancerTracking(2);
					return;
				}

				// Any other method value just resets everything.
				default:	// Mode inconnu, forcage arrêt au cas où.
				{
					StopTimers();
					return;
				}
			}
		}

		/// <summary>
		/// Ends the tracking session. FinTracking is only sent for methods 2 and 3, and StopTimers
		/// then resets the state.
		/// </summary>
		private void OnTimedTrackingEvent(Object source, ElapsedEventArgs e)
		{
			switch (m_iMethodeDiff)
			{
				case 2:
				case 3:	FormPrincipale.AncienTelemetre.FinTracking();
						break;
			}

			StopTimers();
		}

		/// <summary>
		/// Called at the start of almost every user action, so any command cancels a pending
		/// deferred measure. FinDiffere is sent even when no timer was running. The checked menu
		/// item is not touched, so the chosen method survives the reset.
		/// </summary>
		private void StopTimers()
		{
			if (m_TimerTempo != null)
			{
				m_TimerTempo.Enabled = false;
				m_TimerTempo		 = null;
			}
			if (m_TimerTracking != null)
			{
				m_TimerTracking.Enabled = false;
				m_TimerTracking			= null;
			}

			m_bOnMesureDiff 	= false;
			m_iMethodeDiff		= 1;
			FormPrincipale.AncienTelemetre.FinDiffere();
		}

		/// <summary>
		/// The duration is in seconds, so the default 10 gives a 10000 ms one-shot timer. A
		/// duration of zero or less starts neither a timer nor tracking, and m_bOnMesureDiff stays
		/// as the caller left it.
		/// </summary>
		private void LancerTracking(int iMode)
		{
			int iDureeTracking = FormPrincipale.M_iniParam.GetValue("General", "DureeTracking", 10);

			if (iDureeTracking > 0)
			{
				// Créer le timer puis le lancer.
				m_TimerTracking = new System.Timers.Timer(1000 * iDureeTracking);
			
				// Hook up the Elapsed event for the timer. 
				m_TimerTracking.Elapsed += new ElapsedEventHandler(OnTimedTrackingEvent);			

				m_TimerTracking.AutoReset = false;

				// Enable it
				m_TimerTracking.Enabled = true;

				// The device enters the tracking mode after the timer is already running.
				FormPrincipale.AncienTelemetre.InitTracking(iMode);
			}
		}


		/// <summary>
		/// Exactly one item ends up checked. Any value other than 2 or 3 selects the simple
		/// measure, and the button shows the text of the checked item.
		/// </summary>
		private void MAJButtonDiff(int iMethode)
		{
			switch (iMethode)
			{
				case 2: trackingMaximumDifféréToolStripMenuItem.Checked = false;
						trackingMinimumDifféréToolStripMenuItem.Checked = true;
						mesureSimpleDifféréeToolStripMenuItem.Checked 	= false;
						break;

				case 3: trackingMaximumDifféréToolStripMenuItem.Checked = true;
						trackingMinimumDifféréToolStripMenuItem.Checked = false;
						mesureSimpleDifféréeToolStripMenuItem.Checked 	= false;
						break;

				default:	trackingMaximumDifféréToolStripMenuItem.Checked = false;
							trackingMinimumDifféréToolStripMenuItem.Checked = false;
							mesureSimpleDifféréeToolStripMenuItem.Checked 	= true;
							break;
			}

			// Mise à jour du texte affiché
			if (trackingMaximumDifféréToolStripMenuItem.Checked)
				buttonDiff.Text = trackingMaximumDifféréToolStripMenuItem.Text;
			else if (trackingMinimumDifféréToolStripMenuItem.Checked)
				buttonDiff.Text = trackingMinimumDifféréToolStripMenuItem.Text;
			else 
				buttonDiff.Text = mesureSimpleDifféréeToolStripMenuItem.Text;
		}

		/// <summary>
		/// Passes a null sender so that the handler starts or stops the current method without
		/// changing the checked item.
		/// </summary>
		private void buttonDiff_Click(object sender, EventArgs e)
		{
			// Appel du bon handler selon la méthode active
			if (trackingMaximumDifféréToolStripMenuItem.Checked)
				trackingMaximumDifféréToolStripMenuItem_Click(null, null);
			else if (trackingMinimumDifféréToolStripMenuItem.Checked)
				trackingMinimumDifféréToolStripMenuItem_Click(null, null);
			else 
				mesureSimpleDifféréeToolStripMenuItem_Click(null, null);
		}



		/// <summary>
		/// Works as a toggle. If a deferred measure was pending it only stops it and refreshes.
		/// Otherwise it arms a delay of Temporisation seconds, for example 3 → 3000 ms, or measures
		/// at once when the delay is zero or less.
		/// </summary>
		private void mesureSimpleDifféréeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (sender != null)
				MAJButtonDiff(1);

			// The state is read before StopTimers because StopTimers clears it.
			bool	bOldstateD = m_bOnMesureDiff;
			StopTimers();

			// Si étions en mode différé, alors arreter uniquement.
			if (bOldstateD)
			{
				MAJModificationCommande(false);
				return;
			}

			m_bOnMesureDiff = true;
			m_iMethodeDiff	= 1;

			// Créer le timer puis le lancer.
			int iTempo = FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3);
			if (iTempo > 0)
			{
				m_TimerTempo = new System.Timers.Timer(1000 * iTempo);

				// Hook up the Elapsed event for the timer. 
				m_TimerTempo.Elapsed += new ElapsedEventHandler(OnTimedTempoEvent);

				m_TimerTempo.AutoReset = false;
				m_TimerTempo.Enabled = true;

				FormPrincipale.AncienTelemetre.InitDiffere();				// Laser (ou pas d'appreil ) : chargement du timer de 3 sec.

			}
			else
			{
				// With no delay, nothing clears m_bOnMesureDiff here, so the next click on the
				// deferred button takes the stop branch.
				FormPrincipale.AncienTelemetre.InitTracking(0);				// Mettre le thérodolite en mode simple mesure
			}
			

			MAJModificationCommande(false);
		}

		/// <summary>
		/// Same toggle as the simple measure, but with method 2. When the delay is zero or less,
		/// minimum tracking starts at once through LancerTracking(1).
		/// </summary>
		private void trackingMinimumDifféréToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (sender != null)
				MAJButtonDiff(2);

			bool	bOldstateD = m_bOnMesureDiff;
			StopTimers();

			// Si étions en mode différé, alors arreter uniquement.
			if (bOldstateD)
			{
				MAJModificationCommande(false);
				return;
			}

			m_bOnMesureDiff	= true;
			m_iMethodeDiff		= 2;

			// Créer le timer puis le lancer.
			int iTempo = FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3);
			if (iTempo > 0)
			{
				m_TimerTempo = new System.Timers.Timer(1000 * iTempo);
			
				// Hook up the Elapsed event for the timer. 
				m_TimerTempo.Elapsed += new ElapsedEventHandler(OnTimedTempoEvent);

				m_TimerTempo.AutoReset = false;
				m_TimerTempo.Enabled = true;

				FormPrincipale.AncienTelemetre.InitDiffere();				// Laser : chargement du timer de 3 sec.
			}
			else
			{
				LancerTracking(1);				// Mettre le thérodolite en mode simple mesure minimum
			}

			MAJModificationCommande(false);
		}

		/// <summary>
		/// Same toggle with method 3. When the delay is zero or less, maximum tracking starts at
		/// once through LancerTracking(2).
		/// </summary>
		private void trackingMaximumDifféréToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (sender != null)
				MAJButtonDiff(3);

			bool	bOldstateD = m_bOnMesureDiff;
			StopTimers();

			// Si étions en mode différé, alors arreter uniquement.
			if (bOldstateD)
			{
				MAJModificationCommande(false);
				return;
			}

			m_bOnMesureDiff	= true;
			m_iMethodeDiff		= 3;

			// Créer le timer puis le lancer.
			int iTempo = FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3);
			if (iTempo > 0)
			{
				m_TimerTempo = new System.Timers.Timer(1000 * iTempo);
			
				// Hook up the Elapsed event for the timer. 
				m_TimerTempo.Elapsed += new ElapsedEventHandler(OnTimedTempoEvent);

				m_TimerTempo.AutoReset = false;
				m_TimerTempo.Enabled = true;

				FormPrincipale.AncienTelemetre.InitDiffere();				// Laser : chargement du timer de 3 sec.
			}
			else
			{
				LancerTracking(2);				// Mettre le thérodolite en mode simple mesure maximum
			}

			MAJModificationCommande(false);
		}

		#endregion Telemetre
		#region ButtonsCommandes

		#region Modes
		/// <summary>
		/// The command is only sent when the button reports Pushed after the click. The three mode
		/// buttons all follow this pattern.
		/// </summary>
		private void btnEntre2Points_Click(object sender, EventArgs e)
		{
			if (btnEntre2Points.Pushed)
			{
				StopTimers();
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MESURE_2_PT);
			}
		}

		private void btnEntre2Parois_Click(object sender, EventArgs e)
		{
			if (btnEntre2Parois.Pushed)
			{
				StopTimers();
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MESURE_2_SEG);
			}
		}

		private void btnEntrePtParoi_Click(object sender, EventArgs e)
		{
			if (btnEntrePtParoi.Pushed)
			{
				StopTimers();
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MESURE_PT_SEG);
			}
		}
		#endregion Modes

		/////////////////////////////////////////////////////////////////////////////////
		///<summary>
		/// Switch entre les tabs: Action classique ou action Epaisseur.
		///</summary>
		/////////////////////////////////////////////////////////////////////////////////
		private void tabControlMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changes made by the refresh itself are ignored. A user switch selects MESURE_2_PT
			// for the "Mesure" tab and MESURE_EPAISSEUR otherwise.
			if (m_bInMAJModificationCommande)
				return;

			// Désactiver tout
			StopTimers();

			// Activer la bonne action selon l'onglet
			if (tabControlMode.SelectedIndex==0)
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MESURE_2_PT);		// 1ere icone ON uniquement.
			else
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MESURE_EPAISSEUR);
		}

		/////////////////////////////////////////////////////////////////////////////////
		///<summary>
		/// Recuperation de la valeur saisie dans la liste deroante de l'épaisseur
		/// et propagation à librairie VizTrace
		///</summary>
		/////////////////////////////////////////////////////////////////////////////////
		private void comboBoxTypeMurs_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bInMAJModificationCommande == false)
			{
				// Sends the selected row back to int slot 7, or -1 when the selection is cleared,
				// and then refreshes.
				FormPrincipale.PontTalteNex.SetIntCommande(7, comboBoxTypeMurs.SelectedIndex);
				MAJModificationCommande(false);
			}
		}

		/////////////////////////////////////////////////////////////////////////////////
		///<summary>
		/// Recuperation de la valeur booleenne de la caseCoché "Passer par un point fixe"
		/// et propagation à librairie VizTrace
		///</summary>
		/////////////////////////////////////////////////////////////////////////////////
		private void checkBoxPointFixe_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bInMAJModificationCommande == false)
			{
				// Stops any deferred measure, writes 1 or 0 to int slot 3 and refreshes so that
				// the proposals can be recomputed.
				StopTimers();

				if (checkBoxPointFixe.Checked)
					FormPrincipale.PontTalteNex.SetIntCommande(3, 1);
				else
					FormPrincipale.PontTalteNex.SetIntCommande(3, 0);
				MAJModificationCommande(false);
			}
		}

		/////////////////////////////////////////////////////////////////////////////////
		///<summary>
		/// Recuperation de la valeur booleenne de la caseCoché "Privilégier le contour"
		/// et propagation à librairie VizTrace
		///</summary>
		/////////////////////////////////////////////////////////////////////////////////
		private void checkBoxContourFirst_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bInMAJModificationCommande == false)
			{
				// Same pattern as the point-fixe box, applied to int slot 4.
				StopTimers();

				if (checkBoxContourFirst.Checked)
					FormPrincipale.PontTalteNex.SetIntCommande(4, 1);
				else
					FormPrincipale.PontTalteNex.SetIntCommande(4, 0);
				MAJModificationCommande(false);
			}
		}

		/// <summary>
		/// Reached from the Delete key and from the context menu.
		/// </summary>
		private void btnSupprimer_Click(object sender, EventArgs e)
		{
			StopTimers();
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUPPRIMER);
		}
		#region Propositions

		private void btnProposSuiv_Click(object sender, EventArgs e)
		{
			StopTimers();
			tbDistance_Leave(null, null);						// Forcer maj le recalcul auto d'une éventuelle feuille XY pour le recouvrement
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUIVANT);
		}

		private void btnProposPrec_Click(object sender, EventArgs e)
		{
			StopTimers();
			tbDistance_Leave(null, null);						// Forcer maj le recalcul auto d'une éventuelle feuille XY pour le recouvrement
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PRECEDENT);
		}

		#endregion Propositions
		
		/// <summary>
		/// Stops any deferred measure and sends the "not measurable" action.
		/// </summary>
		private void btnNonMesure_Click(object sender, EventArgs e)
		{
			StopTimers();
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.POINT_NON_MESURABLE);
		}
		#endregion ButtonsCommandes
		#region Editeurs

		/////////////////////////////////////////////////////////////////////////////////
		///<summary>
		/// Recuperation de la valeur saisie dans l'editeur de la distance
		/// et propagation à librairie VizTrace
		///</summary>
		/////////////////////////////////////////////////////////////////////////////////
		private void tbDistance_Leave(object bidon1, EventArgs bidon2)
		{
			// Reads the visible editor. Input that cannot be read clears the editor and sends
			// nothing. A value that passes the range rule is converted from the current unit to
			// the default one, stored in double slot 1 and applied with PLACE_EDIT1. A zero on the
			// "Mesure" tab is ignored and its text is kept.
			if (m_bInMAJModificationCommande)
				return;

			double	dValue;
			if (cbDistance.Visible)
			{
				bool	bNotValid = (cbDistance.GetValue(out dValue)==false);
				if (bNotValid)
				{
					cbDistance.Text = "";
					return;
				}
			}
			else
			{
				if (tbDistance.GetValue(out dValue)==false)
				{
					// Rien d'initialisé
					tbDistance.Text = "";
					return;
				}
			}
				
			if ((tabControlMode.SelectedIndex == 0 && dValue > 0) ||
				(tabControlMode.SelectedIndex == 1 && dValue >= 0))
			{
				// Mise à jour de la distance
				dValue = Unites.UniteCouranteVersDefaut(dValue, enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, dValue);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
				
				// Selon les options, tentative de sortie automatique
				if ((FormPrincipale.PontTalteNex.SortieAutoCommandeEnCours()) &&
					(FormPrincipale.M_iniParam.GetValue("General", "SortieAutoMesure", 0)!=0))
				{
					btnValider.PerformClick();
				}
			}

		}
		#endregion Editeurs
		#region DlgStandardButtons
		private void btnUndo_Click(object sender, EventArgs e)
		{
			StopTimers();
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		/// <summary>
		/// Hands the undo handler and its caption to the base class's FinCommandeOuUndo.
		/// </summary>
		private void btnAnnulerTout_Click(object sender, EventArgs e)
		{
			StopTimers();
			FinCommandeOuUndo(new System.EventHandler(btnUndo_Click), btnUndo.Text);
		}

		private void btnValider_Click(object sender, EventArgs e)
		{
			StopTimers();

			// The tree refresh only happens when ending the command does not return -1, for
			// example when FinDialog sent the user back to measuring, and the room handle is
			// non-zero.
			if ((FormPrincipale.THIS.FinCommande(true, false) > -1) && (m_dataPiece != IntPtr.Zero))
			{
				IntPtr[] listeItems = FormPrincipale.PontTalteNex.GetListeItems(enumTypeObjet.PIECE, m_dataPiece);

				if (listeItems != null)
				{
					// The first handle returned for the room is passed to the project tree so it
					// can redraw that room's images.
					IntPtr dataPlan = listeItems[0];
					if (dataPlan != IntPtr.Zero)
					{
						Forms.TreeProjet	treeProjet = FormPrincipale.THIS.GetTreeProjet();
						if(treeProjet != null)
						{
							treeProjet.MajImagesPieces(dataPlan);
						}
					}
				}
			}
		}
		#endregion DlgStandardButtons

		/// <summary>
		/// Rebuilds the list on each drop-down from string slot 5, split on ';' with empty pieces
		/// skipped.
		/// </summary>
		private void cbDistance_DropDown(object sender, EventArgs e)
		{
			cbDistance.Items.Clear();	
			string[] strValueBase = FormPrincipale.PontTalteNex.GetStringCommande(5).Split(new Char[] {';'});

			if (strValueBase != null)
			{
				for (int i=0; i < strValueBase.Length; ++i)
				{
					if (strValueBase[i].Length > 0)
						cbDistance.Items.Add(strValueBase[i]);
				}
			}
		}

        #region IDial_Commandes
        /// <summary>
        /// When the ini AppareilMesure value is 1 (the default), the deferred button is hidden and
        /// the deferred flag cleared. Otherwise the button and its three methods are enabled only
        /// when the device is active and PLACE_EDIT1 is allowed. When they are disabled, the
        /// deferred flag is cleared.
        /// </summary>
        public override void MAJTelemetre()
        {
            if (FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1) == 1)
            {
                m_bOnMesureDiff = false;
                buttonDiff.Visible = false;
                return;
            }
            buttonDiff.Visible = true;

            // Mise à jour du bouton différé
            bool bActif = false;
            if (FormPrincipale.THIS.TelemetreEstActive())
                bActif = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.PLACE_EDIT1) > 0;

            // Se mettre hors mode de mesure différé si ne l'est plus
            if (!bActif)
                m_bOnMesureDiff = false;

            // Affichage du bouton 
            buttonDiff.buttonWithStyle.Pushed = m_bOnMesureDiff;
            mesureSimpleDifféréeToolStripMenuItem.Enabled = bActif;
            trackingMinimumDifféréToolStripMenuItem.Enabled = bActif;
            trackingMaximumDifféréToolStripMenuItem.Enabled = bActif;
            buttonDiff.Enabled = bActif;
        }
		#endregion IDial_Commandes
		#region Telemetre
		/// <summary>
		/// A device reading ends any deferred session and is written into the visible editor. When
		/// AffecterValeur returns a positive result, the value goes through tbDistance_Leave
		/// exactly like a typed entry, including its range rule and auto-exit check. The flag
		/// blocks nested calls until this completes.
		/// </summary>
		public override void ReceptionMesure(double dValeur)
		{
			if (m_bOnReception)
				return;
			m_bOnReception	 = true;

			StopTimers();

			if (cbDistance.Visible)
			{
				if (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, cbDistance, null, null, null, null, null, null) > 0)
					tbDistance_Leave(null, null);
			}
			else
			{
				// On place la valeur transmise par le télémètre dans le champ de saisie de la distance et on met à jour la valeur
				// sans agir sur les autres paramètres (sortie auto par exemple).
				if (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, tbDistance, null, null, null, null, null, null) > 0)
					tbDistance_Leave(null, null);
			}
			
			m_bOnReception = false;
		}	
		#endregion Telemetre
		#region IDial_Commandes
		/// <summary>
		/// Only length changes matter. The visible editor's text is converted from the old unit to
		/// the new one. The current-value label is rebuilt from double slot 1 with the same
		/// tab-dependent range rule as the refresh.
		/// </summary>
		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			if (eType == enumTypeUnite.LONGUEUR)
			{
				if (cbDistance.Visible)
					Convertir(cbDistance, eType, eOldUnite, eUnite);
				else
					Convertir(tbDistance, eType, eOldUnite, eUnite);

				//Mise a jour du label qui affiche la valeur courante.
				double	dValCur = FormPrincipale.PontTalteNex.GetDoubleCommande(1);	// Distance courante de l'objet
				if (	(tabControlMode.SelectedIndex == 0 && dValCur > 0)					
					||	(tabControlMode.SelectedIndex == 1 && dValCur >= 0)	)
				{
					labelValCur.Show();
					labelTexteVal.Show();
					labelValCur.Text = Unites.GetNombreFormate(dValCur, enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(enumTypeUnite.LONGUEUR);
				}
				else
				{
					labelValCur.Hide();
					labelTexteVal.Hide();
				}
			}
		}
		#endregion IDial_Commandes
	}
}
