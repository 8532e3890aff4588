/*
 * Drives the side panel of the room-outline drawing command. It mirrors the state held by
 * FormPrincipale.PontTalteNex into buttons, check boxes and drop-down menus. The constructor fills
 * the block and canvas menus from the bridge's string tables, reads the segment count, then calls
 * MAJModificationCommande(false). virtualModificationCommande is the refresh: it re-reads the
 * allowed actions while m_bInMAJModificationCommande is set, so the support check-box handlers do
 * not echo its changes back. Hover handlers put a help string in labelAction, and all_MouseLeave
 * restores the command text kept in m_strAction. FinDialog ends a validation by restarting the
 * command on an unclosed outline or by opening a plan view of the piece, and cancelling removes
 * the piece's node from the project tree.
 */
namespace TalteNex.Forms
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	//
	using Commun;
	using Crownwood.DotNetMagic.Controls;

	/// <summary>
	/// Side panel of the room-outline command. Every control reads its state from PontTalteNex and
	/// sends user choices back to it as actions or integer values. The panel keeps no drawing state
	/// of its own apart from m_iImage.
	/// </summary>
	public class Com_ConstructPiece : Com_Generic
	{
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.GroupBox groupBoxAction;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnFermerContourOuInverser;
		private System.Windows.Forms.GroupBox groupBoxType;
		private System.Windows.Forms.GroupBox groupBoxAppui;
		private System.Windows.Forms.CheckBox checkBoxAngle;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnModifierPremierPoint;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripFermer;
		private System.Windows.Forms.ToolStripMenuItem parIntersectionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem parUnSegmentToolStripMenuItem;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAutreBlocPiece;
		private System.Windows.Forms.CheckBox checkBoxPiecesAppui;
		private System.Windows.Forms.CheckBox checkBoxCanevasAppui;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAutreCanevas;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripAutrePiece;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripCanevas;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnType;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripTypeMur;
		private System.Windows.Forms.ToolStripMenuItem quelconqueToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem horizontaleOuVerticaleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem arcDeCercleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem courbeToolStripMenuItem;
		private System.Windows.Forms.Label labelSeg;
		private System.Windows.Forms.ToolStripMenuItem prolongementDeLaParoiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem paroiMitoyenneToolStripMenuItem;
		private System.Windows.Forms.NumericUpDown numericUpDownSeg;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Handle of the piece being built, given by the caller. It is passed to the bridge to test
		/// the outline, to the view to create a plan, and to the project tree to find or refresh
		/// the piece's node. Dispose leaves it untouched.
		/// </summary>
		private IntPtr m_dataPiece;
		/// <summary>
		/// Re-entry guard, set for the whole run of virtualModificationCommande. The two support
		/// check-box handlers test it, so tick changes made during a refresh are not sent back as
		/// actions.
		/// </summary>
		private bool m_bInMAJModificationCommande;
		/// <summary>
		/// Designer text of btnFermerContourOuInverser, saved so the reverse label can be put back
		/// after a refresh has shown the closing label.
		/// </summary>
		private string strInitString;
		/// <summary>
		/// Code of the wall type shown on btnType: 0 prolongement, 1 mitoyenne, 2 quelconque, 3
		/// horizontale ou verticale, 4 courbe, 5 arc. Codes 4 and 5 are in the opposite order to
		/// the arc and curve items in the menu.
		/// </summary>
		private int m_iImage;

		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_ConstructPiece));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBoxAction = new System.Windows.Forms.GroupBox();
			this.btnModifierPremierPoint = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnFermerContourOuInverser = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnAutreBlocPiece = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.numericUpDownSeg = new System.Windows.Forms.NumericUpDown();
			this.labelSeg = new System.Windows.Forms.Label();
			this.btnType = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.checkBoxAngle = new System.Windows.Forms.CheckBox();
			this.groupBoxAppui = new System.Windows.Forms.GroupBox();
			this.checkBoxCanevasAppui = new System.Windows.Forms.CheckBox();
			this.btnAutreCanevas = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.checkBoxPiecesAppui = new System.Windows.Forms.CheckBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.contextMenuStripFermer = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.parIntersectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.parUnSegmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripAutrePiece = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuStripCanevas = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuStripTypeMur = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.prolongementDeLaParoiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.paroiMitoyenneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.quelconqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.horizontaleOuVerticaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.arcDeCercleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.courbeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBoxAction.SuspendLayout();
			this.groupBoxType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeg)).BeginInit();
			this.groupBoxAppui.SuspendLayout();
			this.contextMenuStripFermer.SuspendLayout();
			this.contextMenuStripTypeMur.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 265);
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
			this.btnUndo.Location = new System.Drawing.Point(6, 313);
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
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 349);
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
			this.btnValider.Location = new System.Drawing.Point(6, 349);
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
			this.groupBoxAction.Controls.Add(this.btnFermerContourOuInverser);
			this.groupBoxAction.Location = new System.Drawing.Point(6, 173);
			this.groupBoxAction.Name = "groupBoxAction";
			this.helpProvider1.SetShowHelp(this.groupBoxAction, false);
			this.groupBoxAction.Size = new System.Drawing.Size(200, 84);
			this.groupBoxAction.TabIndex = 2;
			this.groupBoxAction.TabStop = false;
			this.groupBoxAction.Text = "Action";
			// 
			// btnModifierPremierPoint
			// 
			this.btnModifierPremierPoint.AlwaysDrawBorder = true;
			this.btnModifierPremierPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnModifierPremierPoint.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Generic;
			this.btnModifierPremierPoint.Location = new System.Drawing.Point(16, 18);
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
			// btnFermerContourOuInverser
			// 
			this.btnFermerContourOuInverser.AlwaysDrawBorder = true;
			this.btnFermerContourOuInverser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFermerContourOuInverser.Location = new System.Drawing.Point(16, 51);
			this.btnFermerContourOuInverser.Name = "btnFermerContourOuInverser";
			this.btnFermerContourOuInverser.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnFermerContourOuInverser, false);
			this.btnFermerContourOuInverser.Size = new System.Drawing.Size(169, 27);
			this.btnFermerContourOuInverser.TabIndex = 1;
			this.btnFermerContourOuInverser.Text = "Inverser le sens";
			this.btnFermerContourOuInverser.Click += new System.EventHandler(this.btnFermerContourOuInverser_Click);
			this.btnFermerContourOuInverser.MouseEnter += new System.EventHandler(this.btnFermerContourOuInverser_MouseEnter);
			this.btnFermerContourOuInverser.MouseLeave += new System.EventHandler(this.all_MouseLeave);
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
			this.btnAutreBlocPiece.TabIndex = 1;
			this.btnAutreBlocPiece.Text = "Les autres blocs   >>";
			this.btnAutreBlocPiece.Click += new System.EventHandler(this.btnAutreBlocPiece_Click);
			this.btnAutreBlocPiece.MouseEnter += new System.EventHandler(this.btnAutreBlocPiece_MouseEnter);
			this.btnAutreBlocPiece.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBoxType
			// 
			this.groupBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxType.Controls.Add(this.numericUpDownSeg);
			this.groupBoxType.Controls.Add(this.labelSeg);
			this.groupBoxType.Controls.Add(this.btnType);
			this.groupBoxType.Controls.Add(this.checkBoxAngle);
			this.groupBoxType.Location = new System.Drawing.Point(6, 0);
			this.groupBoxType.Name = "groupBoxType";
			this.helpProvider1.SetShowHelp(this.groupBoxType, false);
			this.groupBoxType.Size = new System.Drawing.Size(200, 83);
			this.groupBoxType.TabIndex = 0;
			this.groupBoxType.TabStop = false;
			this.groupBoxType.Text = "Type de paroi";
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
			this.helpProvider1.SetShowHelp(this.numericUpDownSeg, true);
			this.numericUpDownSeg.Size = new System.Drawing.Size(38, 20);
			this.numericUpDownSeg.TabIndex = 5;
			this.numericUpDownSeg.Value = new decimal(new int[] {
																	6,
																	0,
																	0,
																	0});
			this.numericUpDownSeg.Leave += new System.EventHandler(this.numericUpDownSeg_Leave);
			// 
			// labelSeg
			// 
			this.labelSeg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSeg.Location = new System.Drawing.Point(62, 58);
			this.labelSeg.Name = "labelSeg";
			this.helpProvider1.SetShowHelp(this.labelSeg, true);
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
			// checkBoxAngle
			// 
			this.checkBoxAngle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxAngle.Location = new System.Drawing.Point(66, 27);
			this.checkBoxAngle.Name = "checkBoxAngle";
			this.helpProvider1.SetShowHelp(this.checkBoxAngle, false);
			this.checkBoxAngle.Size = new System.Drawing.Size(126, 18);
			this.checkBoxAngle.TabIndex = 1;
			this.checkBoxAngle.Text = "Avec angles droits";
			this.checkBoxAngle.CheckedChanged += new System.EventHandler(this.checkBoxAngle_CheckedChanged);
			this.checkBoxAngle.MouseEnter += new System.EventHandler(this.checkBoxAngle_MouseEnter);
			this.checkBoxAngle.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBoxAppui
			// 
			this.groupBoxAppui.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxAppui.Controls.Add(this.checkBoxCanevasAppui);
			this.groupBoxAppui.Controls.Add(this.btnAutreCanevas);
			this.groupBoxAppui.Controls.Add(this.checkBoxPiecesAppui);
			this.groupBoxAppui.Controls.Add(this.btnAutreBlocPiece);
			this.groupBoxAppui.Location = new System.Drawing.Point(6, 86);
			this.groupBoxAppui.Name = "groupBoxAppui";
			this.helpProvider1.SetShowHelp(this.groupBoxAppui, false);
			this.groupBoxAppui.Size = new System.Drawing.Size(200, 84);
			this.groupBoxAppui.TabIndex = 1;
			this.groupBoxAppui.TabStop = false;
			this.groupBoxAppui.Text = "Parois d\'appui";
			// 
			// checkBoxCanevasAppui
			// 
			this.checkBoxCanevasAppui.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxCanevasAppui.Location = new System.Drawing.Point(15, 51);
			this.checkBoxCanevasAppui.Name = "checkBoxCanevasAppui";
			this.helpProvider1.SetShowHelp(this.checkBoxCanevasAppui, true);
			this.checkBoxCanevasAppui.Size = new System.Drawing.Size(16, 27);
			this.checkBoxCanevasAppui.TabIndex = 2;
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
			this.btnAutreCanevas.Location = new System.Drawing.Point(35, 51);
			this.btnAutreCanevas.Name = "btnAutreCanevas";
			this.btnAutreCanevas.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnAutreCanevas, false);
			this.btnAutreCanevas.Size = new System.Drawing.Size(149, 27);
			this.btnAutreCanevas.TabIndex = 3;
			this.btnAutreCanevas.Text = "Les canevas  >>";
			this.btnAutreCanevas.Click += new System.EventHandler(this.btnAutreCanevas_Click);
			this.btnAutreCanevas.MouseEnter += new System.EventHandler(this.btnAutreCanevas_MouseEnter);
			this.btnAutreCanevas.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// checkBoxPiecesAppui
			// 
			this.checkBoxPiecesAppui.Location = new System.Drawing.Point(15, 18);
			this.checkBoxPiecesAppui.Name = "checkBoxPiecesAppui";
			this.checkBoxPiecesAppui.Size = new System.Drawing.Size(16, 27);
			this.checkBoxPiecesAppui.TabIndex = 0;
			this.checkBoxPiecesAppui.UseVisualStyleBackColor = true;
			this.checkBoxPiecesAppui.CheckedChanged += new System.EventHandler(this.checkBoxPiecesAppui_CheckedChanged);
			this.checkBoxPiecesAppui.MouseEnter += new System.EventHandler(this.checkBoxPiecesAppui_MouseEnter);
			this.checkBoxPiecesAppui.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// contextMenuStripFermer
			// 
			this.contextMenuStripFermer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																									 this.parIntersectionToolStripMenuItem,
																									 this.parUnSegmentToolStripMenuItem});
			this.contextMenuStripFermer.Name = "contextMenuStripFermer";
			this.contextMenuStripFermer.Size = new System.Drawing.Size(158, 48);
			// 
			// parIntersectionToolStripMenuItem
			// 
			this.parIntersectionToolStripMenuItem.Name = "parIntersectionToolStripMenuItem";
			this.parIntersectionToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.parIntersectionToolStripMenuItem.Text = "Par intersection";
			this.parIntersectionToolStripMenuItem.Click += new System.EventHandler(this.parIntersectionToolStripMenuItem_Click);
			// 
			// parUnSegmentToolStripMenuItem
			// 
			this.parUnSegmentToolStripMenuItem.Name = "parUnSegmentToolStripMenuItem";
			this.parUnSegmentToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.parUnSegmentToolStripMenuItem.Text = "Par un segment";
			this.parUnSegmentToolStripMenuItem.Click += new System.EventHandler(this.parUnSegmentToolStripMenuItem_Click);
			// 
			// contextMenuStripAutrePiece
			// 
			this.contextMenuStripAutrePiece.Name = "contextMenuStripAutrePiece";
			this.contextMenuStripAutrePiece.Size = new System.Drawing.Size(61, 4);
			// 
			// contextMenuStripCanevas
			// 
			this.contextMenuStripCanevas.Name = "contextMenuStripCanevas";
			this.contextMenuStripCanevas.Size = new System.Drawing.Size(61, 4);
			// 
			// contextMenuStripTypeMur
			// 
			this.contextMenuStripTypeMur.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																									  this.prolongementDeLaParoiToolStripMenuItem,
																									  this.paroiMitoyenneToolStripMenuItem,
																									  this.quelconqueToolStripMenuItem,
																									  this.horizontaleOuVerticaleToolStripMenuItem,
																									  this.arcDeCercleToolStripMenuItem,
																									  this.courbeToolStripMenuItem});
			this.contextMenuStripTypeMur.Name = "contextMenuStripTypeMur";
			this.contextMenuStripTypeMur.Size = new System.Drawing.Size(209, 136);
			this.contextMenuStripTypeMur.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTypeMur_Opening);
			// 
			// prolongementDeLaParoiToolStripMenuItem
			// 
			this.prolongementDeLaParoiToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("prolongementDeLaParoiToolStripMenuItem.Image")));
			this.prolongementDeLaParoiToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.prolongementDeLaParoiToolStripMenuItem.Name = "prolongementDeLaParoiToolStripMenuItem";
			this.prolongementDeLaParoiToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.prolongementDeLaParoiToolStripMenuItem.Text = "Prolongement de la paroi";
			this.prolongementDeLaParoiToolStripMenuItem.Click += new System.EventHandler(this.prolongementDeLaParoiToolStripMenuItem_Click);
			// 
			// paroiMitoyenneToolStripMenuItem
			// 
			this.paroiMitoyenneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("paroiMitoyenneToolStripMenuItem.Image")));
			this.paroiMitoyenneToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.paroiMitoyenneToolStripMenuItem.Name = "paroiMitoyenneToolStripMenuItem";
			this.paroiMitoyenneToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.paroiMitoyenneToolStripMenuItem.Text = "Paroi mitoyenne";
			this.paroiMitoyenneToolStripMenuItem.Click += new System.EventHandler(this.paroiMitoyenneToolStripMenuItem_Click);
			// 
			// quelconqueToolStripMenuItem
			// 
			this.quelconqueToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("quelconqueToolStripMenuItem.Image")));
			this.quelconqueToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.quelconqueToolStripMenuItem.Name = "quelconqueToolStripMenuItem";
			this.quelconqueToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.quelconqueToolStripMenuItem.Text = "Quelconque";
			this.quelconqueToolStripMenuItem.Click += new System.EventHandler(this.quelconqueToolStripMenuItem_Click);
			// 
			// horizontaleOuVerticaleToolStripMenuItem
			// 
			this.horizontaleOuVerticaleToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("horizontaleOuVerticaleToolStripMenuItem.Image")));
			this.horizontaleOuVerticaleToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.horizontaleOuVerticaleToolStripMenuItem.Name = "horizontaleOuVerticaleToolStripMenuItem";
			this.horizontaleOuVerticaleToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.horizontaleOuVerticaleToolStripMenuItem.Text = "Horizontale ou verticale";
			this.horizontaleOuVerticaleToolStripMenuItem.Click += new System.EventHandler(this.horizontaleOuVerticaleToolStripMenuItem_Click);
			// 
			// arcDeCercleToolStripMenuItem
			// 
			this.arcDeCercleToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("arcDeCercleToolStripMenuItem.Image")));
			this.arcDeCercleToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.arcDeCercleToolStripMenuItem.Name = "arcDeCercleToolStripMenuItem";
			this.arcDeCercleToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.arcDeCercleToolStripMenuItem.Text = "Arc de cercle";
			this.arcDeCercleToolStripMenuItem.Click += new System.EventHandler(this.arcDeCercleToolStripMenuItem_Click);
			// 
			// courbeToolStripMenuItem
			// 
			this.courbeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("courbeToolStripMenuItem.Image")));
			this.courbeToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.courbeToolStripMenuItem.Name = "courbeToolStripMenuItem";
			this.courbeToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.courbeToolStripMenuItem.Text = "Courbe";
			this.courbeToolStripMenuItem.Click += new System.EventHandler(this.courbeToolStripMenuItem_Click);
			// 
			// Com_ConstructPiece
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxAppui);
			this.Controls.Add(this.groupBoxAction);
			this.Controls.Add(this.groupBoxType);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_ContourPiece.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_ConstructPiece";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Construction pièce";
			this.groupBoxAction.ResumeLayout(false);
			this.groupBoxType.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeg)).EndInit();
			this.groupBoxAppui.ResumeLayout(false);
			this.contextMenuStripFermer.ResumeLayout(false);
			this.contextMenuStripTypeMur.ResumeLayout(false);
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
				// The context menus were created with this container, so disposing it frees them
				// together with the form.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//----------------------------------------------------------------------
		//
		public Com_ConstructPiece(IntPtr dataPiece)
		{
			// Must run first, because every later step reads designer controls, including the
			// button text saved just below.
			InitializeComponent();
			m_dataPiece = dataPiece;
			m_bInMAJModificationCommande = false;

			// Read before MAJModificationCommande runs, while the text is still the designer's
			// value.
			strInitString = btnFermerContourOuInverser.Text;

			// Magenta pixels of the three bottom button images become transparent. The as-cast
			// skips any image that is not a Bitmap.
			Bitmap bitmap = btnUndo.Image as Bitmap;
			if(bitmap != null) 
				bitmap.MakeTransparent(Color.Magenta);
			bitmap = btnValider.Image as Bitmap;
			if(bitmap != null) 
				bitmap.MakeTransparent(Color.Magenta);
			bitmap = btnAnnulerTout.Image as Bitmap;
			if(bitmap != null) 
				bitmap.MakeTransparent(Color.Magenta);

			// Initialiser les contextmenustrip avec les autres pièces, les autres canevas
			// Autre pièces
			int iPosition = FormPrincipale.PontTalteNex.GetIntCommande(3);		// PIECE_PIECES
			// PIECE_PIECES is used as the last block index, not a count: the loop includes it, so
			// 2 gives three items 0, 1 and 2, and -1 leaves the menu empty. Each item's Tag holds
			// its index, and the item matching PIECE_TABLEAU starts checked.
			if(iPosition > -1)
			{
				int iTableauPieceCourant = FormPrincipale.PontTalteNex.GetIntCommande(2);	// PIECE_TABLEAU
				for(int i=0; i<=iPosition; i++)
				{
					ToolStripMenuItem menuItem = new ToolStripMenuItem(FormPrincipale.PontTalteNex.GetTabStringCommande(0, i));
					menuItem.Tag = i;
					menuItem.Checked = (i == iTableauPieceCourant);
					menuItem.Click += new System.EventHandler(this.menuItemAutreBloc_Click);
					contextMenuStripAutrePiece.Items.Add(menuItem);				
				}
			}

			// Autre canevas
			int iTableau;
			
			// Here the value is a count, because the loop stops before it: 3 gives items 0, 1 and
			// 2. The item matching PIECE_CHOIX_CANEVAS starts checked.
			iTableau = FormPrincipale.PontTalteNex.GetIntCommande(5);
			int iChoix = FormPrincipale.PontTalteNex.GetIntCommande(4);		// PIECE_CHOIX_CANEVAS
			for(int j=0; j<iTableau; j++)
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem(FormPrincipale.PontTalteNex.GetTabStringCommande(1, j));
				menuItem.Tag = j;
				menuItem.Checked = (iChoix == j);
				menuItem.Click += new System.EventHandler(this.menuItemAutreCanevas_Click);
				contextMenuStripCanevas.Items.Add(menuItem);				
			}

			// NumericUpDown throws ArgumentOutOfRangeException for a value below its Minimum of 1
			// or above its Maximum, so the bridge must return a segment count in that range.
			numericUpDownSeg.Value = FormPrincipale.PontTalteNex.GetIntCommande(1);		// PIECE_NBSEG

			// Called only after the menus and the segment count are filled. The guard flag was
			// cleared above, so the refresh is not skipped.
			MAJModificationCommande(false);

			// Positionnement des boutons valider, annuler en bas
			int iLargeurLibre=Width - (btnValider.Width + btnAnnulerTout.Width);

			// The free width is the form width minus both bottom buttons. With a width of 214 it
			// is 214 − 192 = 22, so each button is registered with factor 0.5 and an offset of
			// −11.
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5*iLargeurLibre);
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5*iLargeurLibre);

			// Paramétrage des tailles menus et font
			int iTexte = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			// The menu icon side follows the text size read from the ini file: the default of 8
			// gives 17 × 17.
			Size size = new Size(2*iTexte+1, 2*iTexte+1);
			ChangerTailleMenus(iTexte, size);

			// labelAction shows hover help texts, and the command text the rest of the time.
			SetLabelForTooltips(labelAction);
		}

		//**********************************************************************
		// Virtual Fin Dialog Formulaire
		public override short FinDialog(bool bValider)
		{
			// Returns -1 when validation finds the outline not closed, after restarting the
			// command on the same piece. Returns 0 when a plan view of the piece was created and
			// the command ended. Returns 1 in every other case, including bValider false and a
			// view creation that returned IntPtr.Zero.
			if(bValider)
			{
				// Tester si le contour de pièce est complet
				if(!FormPrincipale.PontTalteNex.PieceAContourPrincipal(m_dataPiece))
				{ // Ce blocpiece n'est pas bien fermé, mettre en mode début de pièce
					// Below 1 (allowed), closing is not possible, so the outline is reported as
					// invalid. Otherwise the user is asked to close it.
					if(FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.VALIDE_FERME) < 1)
					{
						FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_CONTOUR_NON_VALIDE"));						
					}
					else
					{
						FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_CONTOUR_PRINC_FERMER"));			
					}
					// Restarting CREER_PIECE_NIVEAU with the same handle lets the user keep
					// working on this piece after the message.
					FormPrincipale.THIS.DebutCommande(VizaLien.VizaPont.enumCommande.CREER_PIECE_NIVEAU, m_dataPiece, 0);	// Commande
					return -1;
				}
				else
				{
					// Création d'une vue plan immédiate avec la pièce
					if(FormPrincipale.THIS.clientView.CreerUneVueParData(m_dataPiece, true, (int) TreeProjet.DonneImageItem(m_dataPiece)) != System.IntPtr.Zero)
					{
						// The command switches to AUCUNE with a null handle only once the plan
						// view exists.
						FormPrincipale.THIS.DebutCommande(VizaLien.VizaPont.enumCommande.AUCUNE, System.IntPtr.Zero, 0);	// Commande
						return 0;
					}	
				}
			}
			return 1;
		}

		//**********************************************************************
		// Surcharge de changement de taille menus
		public override void ChangerTailleMenus(int iTexte, Size sizeIconeMenu)
		{
			// Each menu gets a new Font in the same family at the configured point size.
			contextMenuStripFermer.Font = new Font(contextMenuStripFermer.Font.Name, iTexte);
			contextMenuStripAutrePiece.Font = new Font(contextMenuStripAutrePiece.Font.Name, iTexte);
			contextMenuStripCanevas.Font = new Font(contextMenuStripCanevas.Font.Name, iTexte);
			contextMenuStripTypeMur.Font = new Font(contextMenuStripTypeMur.Font.Name, iTexte);

			// ImageScalingSize sets the size at which item images are drawn, so menu icons follow
			// the text size.
			contextMenuStripFermer.ImageScalingSize = sizeIconeMenu;
			contextMenuStripAutrePiece.ImageScalingSize = sizeIconeMenu;
			contextMenuStripCanevas.ImageScalingSize = sizeIconeMenu;
			contextMenuStripTypeMur.ImageScalingSize = sizeIconeMenu;
		}
		//**********************************************************************
		// Virtual Mise à Jour Affichage Dialog Formulaire
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// If a refresh is already running, this returns false at once, so a nested call does
			// not repeat the work.
			if(m_bInMAJModificationCommande) return false;
			m_bInMAJModificationCommande = true;

			// Mise à jour commune des boutons et des labels d'info
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

			// Type mur courant + check angle
			MiseAJourImageTypeEtCheckAngle();

			// Modifier première coordonnées
			EnableAndCheck(btnModifierPremierPoint, VizaLien.VizaPont.enumAction.CHANGE_ORIGINE);

			// Fermer ou Inverser
			if(FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.VALIDE_FERME) > 0)
			{
				// The label, the click at 953 and the hover text at 683 all use the same test:
				// closing wins whenever VALIDE_FERME is above 0 (disabled). Otherwise the
				// same button reverses the outline.
				btnFermerContourOuInverser.Text = ResourceLoader.LoadString("IDS_FERMER_CONTOUR") + " >>";
				EnableAndCheck(btnFermerContourOuInverser, VizaLien.VizaPont.enumAction.VALIDE_FERME);
			}
			else
			{
				btnFermerContourOuInverser.Text = strInitString;
				EnableAndCheck(btnFermerContourOuInverser, VizaLien.VizaPont.enumAction.INVERSER_SENS);
			}

			// Pièce d'appui: check + choix combo
			EnableAndCheck(checkBoxPiecesAppui, VizaLien.VizaPont.enumAction.VOIR_PIECES_APPUI);
			// The block choice needs the support blocks shown and PIECE_PIECES above 0. Since that
			// value is the last index, this means at least two blocks.
			if(checkBoxPiecesAppui.Checked)
				btnAutreBlocPiece.Enabled = (FormPrincipale.PontTalteNex.GetIntCommande(3) > 0);	// PIECE_PIECES
			else
				btnAutreBlocPiece.Enabled = false;

			// Canevas d'appui: check +  choix combo
			EnableAndCheck(checkBoxCanevasAppui, VizaLien.VizaPont.enumAction.VOIR_CANEVAS_APPUI);
			// The canvas choice needs the support canvases shown and more than one canvas, since
			// this value is a count.
			if(checkBoxCanevasAppui.Checked)
				btnAutreCanevas.Enabled = (FormPrincipale.PontTalteNex.GetIntCommande(5) > 1);	// PIECE_TAB_CANEVAS
			else
				btnAutreCanevas.Enabled = false;

			// Message commande
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			// The command text is kept in m_strAction so all_MouseLeave can bring it back after a
			// hover message.
			labelAction.Text = m_strAction;

			// Cleared only at the end, so every control update above happens while the guard is
			// set.
			m_bInMAJModificationCommande = false;
			return true;

		}

		//**********************************************************************
		// Evènements interface
	
		//**********************************************************************
		// Infobulles
		//
		private void all_MouseLeave(object sender, EventArgs e)
		{
			// Shared by every hovered control. It restores the text saved by the last refresh.
			labelAction.Text = m_strAction;
		}		
		private void btnType_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_TYPE_MUR");						
		}
		private void btnFermerContourOuInverser_MouseEnter(object sender, EventArgs e)
		{
			// The help text follows whichever role the button has at that moment.
			if(FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.VALIDE_FERME) > 0)
			{
				labelAction.Text = ResourceLoader.LoadString("IDS_BTN_FERME_ET_VALIDE_CONT");						
			}
			else
			{
				labelAction.Text = ResourceLoader.LoadString("IDS_BTN_CHANGEDEPART");						
			}
		}
		private void checkBoxAngle_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_ANGLE_DROIT");						
		}
		private void labelSeg_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_NOMBRE_SEG");						
		}		
		private void radioMode_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_MODE_MUR");						
		}
		private void btnModifierPremierPoint_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_POS_FIRST_POINT");						
		}		
		private void checkBoxPiecesAppui_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_CACHER_PIECE_APPUI");						
		}		
		private void btnAutreBlocPiece_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_AFFICHER_AUTRES_BLOCS");			
		}		
		private void checkBoxCanevasAppui_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_CACHER_CANEVAS_APPUI");						
		}
		private void btnAutreCanevas_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_AFFICHER_AUTRES_CANEVAS");						
		}

		//
		// Evènements des boutons de piece et canevas d'appui
		private void checkBoxPiecesAppui_CheckedChanged(object sender, EventArgs e)
		{
			// Only the action is sent, not the new Checked value. Tick changes made while a
			// refresh runs are skipped.
			if(!m_bInMAJModificationCommande)
				FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.VOIR_PIECES_APPUI);
		}
		private void btnAutreBlocPiece_Click(object sender, EventArgs e)
		{
			// Nothing happens with one block or none. Before the menu is shown, its checks are
			// reset from PIECE_TABLEAU, because the current block may have changed since the
			// constructor built the menu. The menu opens at the button's right edge.
			if(contextMenuStripAutrePiece.Items.Count > 1)
			{
				int iTableauPieceCourant = FormPrincipale.PontTalteNex.GetIntCommande(2);	// PIECE_TABLEAU
				for(int i=0; i<contextMenuStripAutrePiece.Items.Count; i++)
				{
					(contextMenuStripAutrePiece.Items[i] as ToolStripMenuItem).Checked = (i == iTableauPieceCourant);
				}
				contextMenuStripAutrePiece.Show(btnAutreBlocPiece, new Point(btnAutreBlocPiece.Width, 0));
			}
		}
		private void menuItemAutreBloc_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
			// Clicking the already checked block does nothing. Otherwise the Tag set in the
			// constructor becomes the new PIECE_TABLEAU, and the panel is refreshed.
			if((null != menuItem) && !menuItem.Checked)
			{
				int iTag = (int) menuItem.Tag;
				if((iTag > -1) && (contextMenuStripAutrePiece.Items.Count > 1))
				{
					FormPrincipale.PontTalteNex.SetIntCommande(2, iTag);
					MAJModificationCommande(false);															// Mise à jour commande
				}
			}
		}

		// Evènements des boutons de pièces et canevas d'appui
		private void checkBoxCanevasAppui_CheckedChanged(object sender, EventArgs e)
		{
			// Works like the block check box: only the action is sent, and nothing is sent during
			// a refresh.
			if(!m_bInMAJModificationCommande)
				FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.VOIR_CANEVAS_APPUI);
		}
		private void btnAutreCanevas_Click(object sender, EventArgs e)
		{
			// Works like the block menu, but the current index comes from PIECE_CHOIX_CANEVAS.
			if(contextMenuStripCanevas.Items.Count > 1)
			{
				int iTableauCanevasCourant = FormPrincipale.PontTalteNex.GetIntCommande(4);	// PIECE_CHOIX_CANEVAS
				for(int i=0; i<contextMenuStripCanevas.Items.Count; i++)
				{
					(contextMenuStripCanevas.Items[i] as ToolStripMenuItem).Checked = (i == iTableauCanevasCourant);
				}
				contextMenuStripCanevas.Show(btnAutreCanevas, new Point(btnAutreCanevas.Width, 0));
			}
		}
		private void menuItemAutreCanevas_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
			// The canvas index in Tag becomes the new PIECE_CHOIX_CANEVAS, followed by a refresh.
			// The checked item is ignored.
			if((null != menuItem) && !menuItem.Checked)
			{
				int iTag = (int) menuItem.Tag;
				if((iTag > -1) && (contextMenuStripCanevas.Items.Count > 0))
				{
					FormPrincipale.PontTalteNex.SetIntCommande(4, iTag);
					MAJModificationCommande(false);															// Mise à jour commande
				}
			}
		}

		// Type de paroi
		//
		private void btnType_Click(object sender, EventArgs e)
		{
			// The menu opens just below the clicked button, with y equal to its height.
			Point posMenu = new Point(0, (sender as Control).Height);
			// Affichage ContextMenu
			contextMenuStripTypeMur.Show((sender as Control), posMenu);
		}
		private void contextMenuStripTypeMur_Opening(object sender, CancelEventArgs e)
		{
			// Voir quelle est l'icône sélectionnée
			prolongementDeLaParoiToolStripMenuItem.Checked = (m_iImage == 0);
			// Only the first two types are enabled or disabled, and only an ActionAutorisee above
			// 0 enables them. The other four items always stay enabled. Checks come from m_iImage,
			// so the arc item tests 5 and the curve item tests 4.
			short bOkMode1 = FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.PROLONGEMENT_PAROI);
			prolongementDeLaParoiToolStripMenuItem.Enabled = (bOkMode1 > 0);
			paroiMitoyenneToolStripMenuItem.Checked = (m_iImage == 1);
			bOkMode1 = FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.PAROI_MITOYENNE);
			paroiMitoyenneToolStripMenuItem.Enabled = (bOkMode1 > 0);
			quelconqueToolStripMenuItem.Checked = (m_iImage == 2);
			horizontaleOuVerticaleToolStripMenuItem.Checked = (m_iImage == 3);
			arcDeCercleToolStripMenuItem.Checked = (m_iImage == 5);
			courbeToolStripMenuItem.Checked = (m_iImage == 4);
		}
		//
		protected void MiseAJourImageTypeEtCheckAngle()
		{
			short bOkMode;

			// Prolongement de la paroi
			bOkMode = FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.PROLONGEMENT_PAROI);
			// The order of these tests sets the priority. The first mode whose state is 2 (checked) or
			// -1 (error) wins, and -1 still counts as selected. When nothing matches, the button
			// falls through to the arc.
			if((bOkMode == 2) || (bOkMode == -1))
			{
				btnType.Image = AddDropDownImage("ParoiProlong.bmp", false);
				m_iImage = 0;
				// Only types 2 and 3 enable checkBoxAngle, and only the curve shows the segment
				// controls.
				checkBoxAngle.Enabled = false;
				labelSeg.Hide();
				numericUpDownSeg.Hide();
				return;
			}

			// Parois Opposées (mitoyennes)
			bOkMode = FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.PAROI_MITOYENNE);
			if((bOkMode == 2) || (bOkMode == -1))
			{
				btnType.Image = AddDropDownImage("ParoiOpp.bmp", false);
				m_iImage = 1;
				checkBoxAngle.Enabled = false;
				labelSeg.Hide();
				numericUpDownSeg.Hide();
				return;
			}

			// Tracé quelconque
			short bOkMode1 = FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.LIGNE_QUELCONQUE);
			// A match on either variant selects this type, so the plain and right-angle modes
			// share the icon and code 2.
			short bOkMode2 = FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.LIGNE_QUELCONQUE_90);
			if((bOkMode1 == 2) || (bOkMode1 == -1) ||
				(bOkMode2 == 2) || (bOkMode2 == -1))
			{
				btnType.Image = AddDropDownImage("ParoiQuelconque.bmp", false);
				m_iImage = 2;
				checkBoxAngle.Enabled = true;
				// The box is ticked only when the right-angle variant is 2. -1 on that
				// variant leaves it unticked even though the type is still selected.
				checkBoxAngle.Checked = (bOkMode2 == 2);
				labelSeg.Hide();
				numericUpDownSeg.Hide();
				return;
			}

			// Tracé horizontal ou vertical
			bOkMode1 =	FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.HORZ_VERT);
			// The same two-variant test applies to horizontal or vertical lines, which get code 3.
			bOkMode2 = FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.HORZ_VERT_90);
			if((bOkMode1 == 2) || (bOkMode1 == -1) ||
				(bOkMode2 == 2) || (bOkMode2 == -1))
			{
				btnType.Image = AddDropDownImage("ParoiHrVt.bmp", false);
				m_iImage = 3;
				checkBoxAngle.Enabled = true;
				checkBoxAngle.Checked = (bOkMode2 == 2);
				labelSeg.Hide();
				numericUpDownSeg.Hide();
				return;
			}

			// Tracé courbe
			bOkMode = FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.COURBE_DISCRETE);
			if((bOkMode == 2) || (bOkMode == -1))
			{
				btnType.Image = AddDropDownImage("ParoiCourbe.bmp", false);
				m_iImage = 4;
				checkBoxAngle.Enabled = false;
				// The curve is the only type that shows the segment count, which
				// numericUpDownSeg_Leave sends back.
				labelSeg.Show();
				numericUpDownSeg.Show();
				return;
			}

			// Sinon, c'est un arc de cercle
			bOkMode = FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.ARC_3PTS);
			// Reached when none of the five tests above matched, whatever ARC_3PTS returned.
			btnType.Image = AddDropDownImage("ParoiArc.bmp", false);
			m_iImage = 5;
			checkBoxAngle.Enabled = false;
			labelSeg.Hide();
			numericUpDownSeg.Hide();
		}
		private void prolongementDeLaParoiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.PROLONGEMENT_PAROI);	// Choix tracé
		}
		private void paroiMitoyenneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.PAROI_MITOYENNE);	// Choix tracé
		}
		private void quelconqueToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The menu choice keeps the current angle tick: with the box ticked, picking this item
			// sends LIGNE_QUELCONQUE_90.
			if(checkBoxAngle.Checked)			
				FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.LIGNE_QUELCONQUE_90);		// Choix tracé avec angles droit	
			else
				FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.LIGNE_QUELCONQUE);			// Choix tracé normal
		}
		private void horizontaleOuVerticaleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(checkBoxAngle.Checked)
				FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.HORZ_VERT_90);	// Choix tracé avec angles droit
			else
				FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.HORZ_VERT);		// Choix tracé normal
		}
		private void arcDeCercleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.ARC_3PTS);	// Choix tracé
		}
		private void courbeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.COURBE_DISCRETE);	// Choix tracé
		}
		private void checkBoxAngle_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;
			// Only codes 2 and 3 have a right-angle variant. For any other code a tick change
			// sends nothing.
			if(checkBox.Checked)
			{
				if(m_iImage == 2)
					FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.LIGNE_QUELCONQUE_90);	// Choix tracé avec angles droit
				else if(m_iImage == 3)
					FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.HORZ_VERT_90);	// Choix tracé avec angles droit
			}
			else
			{
				if(m_iImage == 2)
					FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.LIGNE_QUELCONQUE);		// Choix tracé normal
				else if(m_iImage == 3)
					FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.HORZ_VERT);		// Choix tracé normal
			}
		}
		private void numericUpDownSeg_Leave(object sender, EventArgs e)
		{
			// Sent as PIECE_NBSEG only when focus leaves the control, so arrow clicks alone send
			// nothing until then.
			FormPrincipale.PontTalteNex.SetIntCommande(1, (int) (sender as NumericUpDown).Value);	
		}

		// Action "premier point"
		private void btnModifierPremierPoint_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.CHANGE_ORIGINE);
		}

		// Action "fermer contour"	ou "inverser contour"
		private void btnFermerContourOuInverser_Click(object sender, EventArgs e)
		{
			// When closing is allowed, the button opens a menu with two ways to close: by
			// intersection (VALIDE_FERME_INTERS) or by one segment (VALIDE_FERME). Otherwise a
			// click reverses the outline at once.
			if(FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.VALIDE_FERME) > 0)
			{
				Point posMenu = new Point(btnFermerContourOuInverser.Width, 0);
				// Affichage ContextMenu
				contextMenuStripFermer.Show(btnFermerContourOuInverser, posMenu);
			}
			else
			{
				FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.INVERSER_SENS);
			}

		}
		private void parIntersectionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.VALIDE_FERME_INTERS);
		}
		private void parUnSegmentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.VALIDE_FERME);
		}
		
		//
		// Boutons annuler dernière action, annuler tout, valider
		private void btnUndo_Click(object sender, EventArgs e)		// Annule dernier ou dernière action bloc sur l'undo du bloc piece
		{
			// Sends one UNDO_ACTION. btnAnnulerTout hands this same handler to FinCommandeOuUndo.
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.UNDO_ACTION);		
		}
		public override void AfterAnnuler()
		{
			// Removes the first project-tree node found for this piece. With no tree or no node,
			// nothing is removed.
			TreeProjet tree = FormPrincipale.THIS.GetTreeProjet();
			if(tree != null)
			{
				Node nodeRechercher = tree.RechercheFirstNodeItemDansProjet(m_dataPiece);
				if(nodeRechercher != null)
				{
					tree.SupprimerLeNoeud(nodeRechercher, false);
				}
			}
		}
		private void btnAnnulerTout_Click(object sender, EventArgs e)
		{
			// The piece node is removed only when FinCommandeOuUndo returns true.
			if (FinCommandeOuUndo(new EventHandler(btnUndo_Click), btnUndo.Text))
			{
				// Suppression du noeud de la pièce dans l'arbre projet
				AfterAnnuler();
			}
		}

		private void btnValider_Click(object sender, EventArgs e)
		{
			// The zoom to fit on the command's view and the refresh of the piece images run only
			// when FinCommande returns 0 or more.
			if(FormPrincipale.THIS.FinCommande(true, false) > -1)	// MAJ Commande sans mise à jour vue
			{					
				// Zoom tout
				FormPrincipale.PontTalteNex.ZoomTout(FormPrincipale.PontTalteNex.GetVueCommande());
				// MAJ image des pièces
				TreeProjet tree = FormPrincipale.THIS.GetTreeProjet();
				if(tree != null)
					tree.MajImagesPieces(m_dataPiece);
			}
		}
	}
}
