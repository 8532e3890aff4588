/*
 * A docked panel for entering the height of a point. The height comes either from typing in
 * tbDistance or from a rangefinder reading passed to ReceptionMesure. Either way it is converted
 * to the default length unit and handed to PontTalteNex as double command 1, followed by the
 * PLACE_EDIT1 action. The deferred-measure button arms one of three modes (simple, tracking
 * minimum, tracking maximum) using two one-shot System.Timers.Timer: a delay timer, then for
 * tracking modes a tracking-duration timer. The shared fields m_bOnMesureDiff and m_iMethodeDiff
 * drive both timers, and StopTimers resets them. virtualModificationCommande refreshes the
 * controls from the bridge state, and its re-entry flag also makes tbDistance_Leave ignore focus
 * changes caused by that refresh.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;

using Commun;
using Commun.Various;
using Commun.Various.AppSettings;
using Commun.Various.AppSettings.Profile;
using Commun.XD2Components.Controls;
using Commun.BrareDor.Controls;

namespace TalteNex.Forms
{
	public class Com_HauteurPt : TalteNex.Forms.Com_Generic
	{
		private System.Windows.Forms.Label	labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbDistance;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxDist;
		private System.Windows.Forms.Label labelValCur;
		private System.Windows.Forms.Label labelTexteVal;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripDiff;
		private System.Windows.Forms.ToolStripMenuItem mesureSimpleDifféréeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem trackingMinimumDifféréToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem trackingMaximumDifféréToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private Commun.BrareDor.Controls.ButtonWithMenu buttonDiff;
		// variables d'état associées au fonctionnement de l'assistant
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// True only while virtualModificationCommande runs; it blocks re-entry and stops
		/// tbDistance_Leave from committing the text that the refresh clears.
		/// </summary>
		private			bool		m_bInMAJModificationCommande;
		/// <summary>
		/// One-shot delay timer; non-null only while a deferred measurement is waiting out the
		/// Temporisation delay.
		/// </summary>
		private System.Timers.Timer m_TimerTempo = null;
		/// <summary>
		/// One-shot timer that ends a tracking session after DureeTracking seconds; non-null only
		/// while tracking runs.
		/// </summary>
		private System.Timers.Timer m_TimerTracking = null;
		/// <summary>
		/// True while a deferred measurement is armed; a second click on any mode then cancels
		/// instead of re-arming.
		/// </summary>
		private bool m_bOnMesureDiff;
		/// <summary>
		/// Deferred mode: 1 simple, 2 tracking minimum, 3 tracking maximum; StopTimers resets it to
		/// 1.
		/// </summary>
		private int m_iMethodeDiff;
		// pour éviter la recursivité infinie
		private bool m_bOnReception = false;

		#region Gestion du cycle de vie


		/// <summary>
		/// Designer layout; contextMenuStripDiff is attached to buttonDiff as its drop-down, and
		/// the simple deferred item starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_HauteurPt));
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
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBoxDist.SuspendLayout();
			this.contextMenuStripDiff.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 96);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 4;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 144);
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
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 180);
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
			this.btnValider.Location = new System.Drawing.Point(6, 179);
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
			this.groupBoxDist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDist.Controls.Add(this.buttonDiff);
			this.groupBoxDist.Controls.Add(this.labelValCur);
			this.groupBoxDist.Controls.Add(this.labelTexteVal);
			this.groupBoxDist.Controls.Add(this.label1);
			this.groupBoxDist.Controls.Add(this.tbDistance);
			this.groupBoxDist.Location = new System.Drawing.Point(6, 0);
			this.groupBoxDist.Name = "groupBoxDist";
			this.helpProvider1.SetShowHelp(this.groupBoxDist, false);
			this.groupBoxDist.Size = new System.Drawing.Size(200, 86);
			this.groupBoxDist.TabIndex = 0;
			this.groupBoxDist.TabStop = false;
			this.groupBoxDist.Text = "Hauteur";
			// 
			// buttonDiff
			// 
			this.buttonDiff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonDiff.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Standalone;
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
			this.labelValCur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
			this.tbDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tbDistance.Location = new System.Drawing.Point(108, 16);
			this.tbDistance.Name = "tbDistance";
			this.helpProvider1.SetShowHelp(this.tbDistance, false);
			this.tbDistance.Size = new System.Drawing.Size(60, 20);
			this.tbDistance.TabIndex = 0;
			this.tbDistance.Leave += new System.EventHandler(this.tbDistance_Leave);
			this.tbDistance.MouseEnter += new System.EventHandler(this.tbDistance_MouseEnter);
			this.tbDistance.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_HauteurPt
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.Controls.Add(this.groupBoxDist);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_HauteurPoint.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_HauteurPt";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Hauteur point";
			this.Load += new System.EventHandler(this.Com_HauteurPt_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_HauteurPt_KeyDown);
			this.groupBoxDist.ResumeLayout(false);
			this.groupBoxDist.PerformLayout();
			this.contextMenuStripDiff.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Disposes the designer container, which owns contextMenuStripDiff.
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
			base.Dispose( disposing );
		}

		/// <summary>
		/// Controls must exist before the code below touches their images and settings, so
		/// InitializeComponent comes first.
		/// </summary>
		public Com_HauteurPt()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			Bitmap bmp;

			bmp = btnUndo.Image as Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(Color.Magenta);

			bmp = btnValider.Image as Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(Color.Magenta);

			bmp = btnAnnulerTout.Image as Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(Color.Magenta);

			// A non-zero AfficherClavierNumerique setting turns on the on-screen numeric keypad;
			// the field accepts positive doubles with 3 decimals.
			bool bNumerique = (FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0);
			tbDistance.SetChiffresApresVirgule(3);
			tbDistance.SetInputType(NumericEdit.NumericEditType.Double);
			tbDistance.SetIntervalValue(NumericEdit.IntervalEditType.Positive);
			tbDistance.SetNumericKeyboard(bNumerique);

			// A negative value is read as "no current height", so the current-value labels are
			// hidden instead of shown.
			double dAltRef = FormPrincipale.PontTalteNex.GetDoubleCommande(1);

			if (dAltRef >= 0)
			{
				labelValCur.Text = String.Format("{0} {1}", Unites.GetNombreFormate(dAltRef, VizaLien.VizaPont.enumTypeUnite.LONGUEUR, false), Unites.GetSymboleUnite(VizaLien.VizaPont.enumTypeUnite.LONGUEUR));
			}
			else
			{
				labelValCur.Hide();
				labelTexteVal.Hide();
			}

			m_bOnReception = false;
			m_bOnMesureDiff = false;
			m_iMethodeDiff = 1;
			// Aligns the menu check marks and button caption with the default simple mode.
			MAJButtonDiff(m_iMethodeDiff);
			
			// On met à jour les commandes
			MAJModificationCommande(false);

			// Each of the two bottom buttons gets half the width change, shifted by half the
			// slack; e.g. Width 214 with two 96-pixel buttons gives iSwitch 22 and an offset of
			// -11.
			int iSwitch = Width - (btnValider.Width + btnAnnulerTout.Width);
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5*iSwitch);
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5*iSwitch);

			SetLabelForTooltips(labelAction);
		}

		#endregion

		/// <summary>
		/// The click and hover handlers are attached to the inner buttonWithStyle rather than to
		/// buttonDiff itself.
		/// </summary>
		private void Com_HauteurPt_Load(object sender, System.EventArgs e)
		{
			buttonDiff.buttonWithStyle.MouseLeave			+= new System.EventHandler(this.all_MouseLeave);
			buttonDiff.buttonWithStyle.MouseEnter			+= new System.EventHandler(this.buttonDiff_MouseEnter);
			buttonDiff.buttonWithStyle.Click				+= new System.EventHandler(this.buttonDiff_Click);

			buttonDiff.Text = this.mesureSimpleDifféréeToolStripMenuItem.Text;

			// Taille texte et icones dans menus
			int iTexte			= FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			// Icon size follows the text size, e.g. TailleTexte 8 gives 17×17 icons.
			Size	sizeIconeMenu	= new Size(2 * iTexte + 1, 2 * iTexte + 1);
			this.ChangerTailleMenus(iTexte, sizeIconeMenu);

			tbDistance.Focus();
		}

		/// <summary>
		/// Keeps the menu font family and only changes its point size to iTexte.
		/// </summary>
		public override void ChangerTailleMenus(int iTexte, Size sizeIconeMenu)
		{
			if (contextMenuStripDiff != null)
			{
				contextMenuStripDiff.Font = new Font(contextMenuStripDiff.Font.Name, iTexte);
				contextMenuStripDiff.ImageScalingSize = sizeIconeMenu;
			}
		}

		/// <summary>
		/// Gestion des commandes en double-clic
		/// </summary>
		/// <param name="bClicDansVue"> true si la commande est ativée par un clic dans la 3D </param>
		/// <returns></returns>
		override protected bool virtualModificationCommande(bool bClicDansVue)
		{
			// A nested call during a refresh returns false without touching the controls.
			if (m_bInMAJModificationCommande)
				return false;
			
			m_bInMAJModificationCommande = true;

			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);
			
			EnableAndCheck(tbDistance, VizaLien.VizaPont.enumAction.PLACE_EDIT1);
			// Cleared while the flag is set, so the Leave handler does not send the empty value
			// back.
			tbDistance.Text = "";

			// The current-value labels are shown only when the field is editable and the bridge
			// reports a non-negative height.
			if (tbDistance.Enabled == true)
			{
				double dAltRef = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
				if (dAltRef >= 0)
				{
					labelValCur.Show();
					labelTexteVal.Show();
					labelValCur.Text = String.Format("{0} {1}", Unites.GetNombreFormate(dAltRef, VizaLien.VizaPont.enumTypeUnite.LONGUEUR, false), Unites.GetSymboleUnite(VizaLien.VizaPont.enumTypeUnite.LONGUEUR));
				}
				else
				{
					labelValCur.Hide();
					labelTexteVal.Hide();
				}

				tbDistance.Focus();
			}
			else
			{
				labelValCur.Hide();
				labelTexteVal.Hide();
			}

			// Re-evaluates whether the deferred-measure button may be used in the new command
			// state.
			MAJTelemetre();

			// Stored so that the mouse-leave handlers can restore this prompt after hover help
			// texts.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;

			m_bInMAJModificationCommande = false;

			return true;
		}

		/// <summary>
		/// Builds a fresh menu on each call; returns null when nb stays 0, so no empty menu is
		/// shown.
		/// </summary>
		public override ContextMenuStrip ObtenirLeMenuContextuel()
		{
			ContextMenuStrip menu = new ContextMenuStrip();

			int iTexte = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			menu.Font = new Font(menu.Font.Name, iTexte);

			int nb = 0;
			nb += this.RemplirMenuContextuel(ref menu, ResourceLoader.LoadString("IDS_SUPPRIMER"), ResourceLoader.LoadString("IDS_BTN_MESURE_HAUT_SUPP"), new onclick_delegate(btnSupprimer_Click), VizaLien.VizaPont.enumAction.SUPPRIMER);
			if (nb > 0)
				return menu;
			else
				return null;
		}

		/// <summary>
		/// The Delete key triggers the same removal as the context menu, but only when the
		/// SUPPRIMER action is enabled.
		/// </summary>
		private void Com_HauteurPt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				bool bEnable;
				bool bCheck;
				
				GetEnableAndCheck(VizaLien.VizaPont.enumAction.SUPPRIMER, out bEnable, out bCheck);
				if (bEnable)
					this.btnSupprimer_Click(sender, e);
			}
		}

		public override void MAJTelemetre()
		{
			// AppareilMesure 1 (the default) hides the deferred button and disarms it.
			bool bNecessaire = ((FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1)) == 1);
			if (bNecessaire)
			{
				// inutile pour mesure manuelle
				m_bOnMesureDiff = false;
				buttonDiff.Visible = false;
				return;
			}
			buttonDiff.Visible = true;

			bool bEnable = false;
			// The button is enabled only when the rangefinder is active and the bridge allows
			// PLACE_EDIT1 (result > 0); otherwise the armed flag is dropped.
			if (FormPrincipale.THIS.TelemetreEstActive())
			{
				bEnable = (FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.PLACE_EDIT1) > 0);
			}

			if (!bEnable)
			{
				m_bOnMesureDiff = false;
			}

			// The pushed look mirrors the armed state.
			buttonDiff.buttonWithStyle.Pushed = m_bOnMesureDiff;
			mesureSimpleDifféréeToolStripMenuItem.Enabled	= bEnable;
			trackingMinimumDifféréToolStripMenuItem.Enabled	= bEnable;
			trackingMaximumDifféréToolStripMenuItem.Enabled	= bEnable;
			buttonDiff.Enabled = bEnable;
		}

		/// <summary>
		/// m_bOnReception stops a reading that arrives during processing from re-entering.
		/// </summary>
		public override void ReceptionMesure(double dValeur)
		{
			if (m_bOnReception)
				return;
			this.m_bOnReception = true;

			// Any pending delay or tracking is cancelled first, so a received reading ends the
			// deferred cycle.
			StopTimers();
			// When AffecterValeur reports success (> 0), the Leave handler commits the value as if
			// the user had left the field.
			if (AffecterValeur(dValeur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR, tbDistance, null, null, null, null, null, null) > 0)
			{
				tbDistance_Leave(null, null);
			}

			this.m_bOnReception = false;
		}

		/// <summary>
		/// Only length units matter here; the typed value and the current-value label are both
		/// redisplayed in the new unit.
		/// </summary>
		public override void ConvertirUnite(VizaLien.VizaPont.enumTypeUnite eType, VizaLien.VizaPont.enumUnite eOldUnite, VizaLien.VizaPont.enumUnite eUnite)
		{
			if (eType == VizaLien.VizaPont.enumTypeUnite.LONGUEUR)
			{
				Convertir(tbDistance, eType, eOldUnite, eUnite);

				double dAltRef = FormPrincipale.PontTalteNex.GetDoubleCommande(1);

				if (dAltRef >= 0)
				{
					labelValCur.Show();
					labelTexteVal.Show();
					labelValCur.Text = String.Format("{0} {1}", Unites.GetNombreFormate(dAltRef, VizaLien.VizaPont.enumTypeUnite.LONGUEUR, false), Unites.GetSymboleUnite(VizaLien.VizaPont.enumTypeUnite.LONGUEUR));
				}
				else
				{
					labelValCur.Hide();
					labelTexteVal.Hide();
				}
			}
		}

		#region Evenements du Form

		/// <summary>
		/// Shared by several controls to restore the command prompt after a hover text.
		/// </summary>
		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			labelAction.Text = m_strAction;
		}


		/// <summary>
		/// Shows help for whichever mode is checked, using Temporisation (default 3) and
		/// DureeTracking (default 10) seconds; a disabled item falls back to the command prompt.
		/// </summary>
		private void buttonDiff_MouseEnter(object sender, System.EventArgs e)
		{
			if (mesureSimpleDifféréeToolStripMenuItem.Checked == true)
			{
				if (mesureSimpleDifféréeToolStripMenuItem.Enabled)
				{
					int iTps = (int)FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3);
					labelAction.Text = String.Format(ResourceLoader.LoadString("IDS_BTN_DIFF_SIMPLE"), iTps);
				}
				else
				{
					labelAction.Text = m_strAction;
				}
			}
			else if (trackingMinimumDifféréToolStripMenuItem.Checked == true)
			{
				if (trackingMinimumDifféréToolStripMenuItem.Enabled)
				{
					int iTps = (int)FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3);
					int iTps2 = (int)FormPrincipale.M_iniParam.GetValue("General", "DureeTracking", 10);
					labelAction.Text = String.Format(ResourceLoader.LoadString("IDS_BTN_DIFF_TRACK_MIN"), iTps, iTps2);
				}
				else
				{
					labelAction.Text = m_strAction;
				}
			}
			else
			{
				if (trackingMaximumDifféréToolStripMenuItem.Enabled)
				{
					int iTps = (int)FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3);
					int iTps2 = (int)FormPrincipale.M_iniParam.GetValue("General", "DureeTracking", 10);
					labelAction.Text = String.Format(ResourceLoader.LoadString("IDS_BTN_DIFF_TRACK_MAX"), iTps, iTps2);
				}
				else
				{
					labelAction.Text = m_strAction;
				}
			}
		}

		private void tbDistance_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_MESURE_HAUTEUR");
		}

		// gestion de la mesure différée
		private void OnTimedTempoEvent(Object source, System.Timers.ElapsedEventArgs e)
		{
			// Mode 1 fires a single measurement (InitTracking(0)) and ends the cycle. Modes 2 and
			// 3 drop only the delay timer, because StopTimers would reset the mode and armed flag,
			// then start tracking 1 or 2.
			switch (m_iMethodeDiff)
			{
				case 1:
					FormPrincipale.AncienTelemetre.InitTracking(0);
					StopTimers();
					break;

				case 2:
					if (m_TimerTempo != null)
					{
						m_TimerTempo.Enabled = false;
						m_TimerTempo = null;
					}
					LancerTracking(1);
					break;

				case 3:
					if (m_TimerTempo != null)
					{
						m_TimerTempo.Enabled = false;
						m_TimerTempo = null;
					}
					LancerTracking(2);
					break;

				default:
					StopTimers();
					break;
			}
		}

		// gestion de la fin de tracking
		private void OnTimedTrackingEvent(Object source, System.Timers.ElapsedEventArgs e)
		{
			// Only tracking modes need FinTracking; every path then stops the timers.
			switch (m_iMethodeDiff)
			{
				case 2:
				case 3:
					FormPrincipale.AncienTelemetre.FinTracking();
					break;
			}
			StopTimers();
		}

		/// <summary>
		/// Called at the start of every button and menu handler, so any user action cancels a
		/// pending deferred measurement and sends FinDiffere.
		/// </summary>
		private void StopTimers()
		{
			if (m_TimerTempo != null)
			{
				m_TimerTempo.Enabled = false;
				m_TimerTempo = null;
			}
			if (m_TimerTracking != null)
			{
				m_TimerTracking.Enabled = false;
				m_TimerTracking = null;
			}
			m_bOnMesureDiff = false;
			m_iMethodeDiff = 1;
			FormPrincipale.AncienTelemetre.FinDiffere();
		}

		/// <summary>
		/// Tracking lasts DureeTracking seconds, e.g. 10 gives a 10000 ms one-shot timer; 0 or less
		/// starts neither the timer nor tracking.
		/// </summary>
		private void LancerTracking(int iMode)
		{
			int	iTps2	= (int)FormPrincipale.M_iniParam.GetValue("General", "DureeTracking", 10);
			if (iTps2 > 0)
			{
				m_TimerTracking = new System.Timers.Timer(1000*iTps2);
				m_TimerTracking.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedTrackingEvent);
				m_TimerTracking.AutoReset = false;
				m_TimerTracking.Enabled = true;
				FormPrincipale.AncienTelemetre.InitTracking(iMode);
			}
		}

		#region Evenements MenuDiff

		/// <summary>
		/// Leaves exactly one item checked; any value other than 2 or 3 selects the simple mode.
		/// The caption is then copied from the checked item.
		/// </summary>
		private void MAJButtonDiff(int iMethode)
		{
			switch (iMethode)
			{
				case 2:
					trackingMaximumDifféréToolStripMenuItem.Checked = false;
					trackingMinimumDifféréToolStripMenuItem.Checked = true;
					mesureSimpleDifféréeToolStripMenuItem.Checked = false;
					break;
				case 3:
					trackingMaximumDifféréToolStripMenuItem.Checked = true;
					trackingMinimumDifféréToolStripMenuItem.Checked = false;
					mesureSimpleDifféréeToolStripMenuItem.Checked = false;
					break;
				default:
					trackingMaximumDifféréToolStripMenuItem.Checked = false;
					trackingMinimumDifféréToolStripMenuItem.Checked = false;
					mesureSimpleDifféréeToolStripMenuItem.Checked = true;
					break;
			}

			if (trackingMaximumDifféréToolStripMenuItem.Checked == true)
			{
				buttonDiff.Text = this.trackingMaximumDifféréToolStripMenuItem.Text;
			}
			else if (trackingMinimumDifféréToolStripMenuItem.Checked == true)
			{
				buttonDiff.Text = this.trackingMinimumDifféréToolStripMenuItem.Text;
			}
			else
			{
				buttonDiff.Text = this.mesureSimpleDifféréeToolStripMenuItem.Text;
			}
		}

		// Button cliqué directement (par défaut)
		private void buttonDiff_Click(object sender, System.EventArgs e)
		{
			// A null sender tells the menu handlers not to change the selection, so clicking the
			// button body runs the mode already chosen.
			if (trackingMaximumDifféréToolStripMenuItem.Checked == true)
			{
				trackingMaximumDifféréToolStripMenuItem_Click(null, null);
			}
			else if (trackingMinimumDifféréToolStripMenuItem.Checked == true)
			{
				trackingMinimumDifféréToolStripMenuItem_Click(null, null);
			}
			else
			{
				mesureSimpleDifféréeToolStripMenuItem_Click(null, null);
			}
		}

		/// <summary>
		/// Acts as a toggle: if a measurement was armed, StopTimers cancels it and the panel is
		/// refreshed. Otherwise it arms a simple measurement after Temporisation seconds (e.g. 3
		/// gives 3000 ms); 0 or less measures at once.
		/// </summary>
		private void mesureSimpleDifféréeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// else = depuis le bouton directement = pas de MAJ
			if (sender != null)
			{
				MAJButtonDiff(1);
			}

			bool	bEtaitActive	= m_bOnMesureDiff;

			StopTimers();
			if (bEtaitActive)
			{
				MAJModificationCommande(false);
				return;
			}
			
			m_bOnMesureDiff = true;
			m_iMethodeDiff = 1;
			int iTps	= (int)FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3);
			if (iTps > 0)
			{
				m_TimerTempo = new System.Timers.Timer(1000*iTps);
				m_TimerTempo.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedTempoEvent);
				m_TimerTempo.AutoReset = false;
				m_TimerTempo.Enabled = true;
				FormPrincipale.AncienTelemetre.InitDiffere();
			}
			else
			{
				FormPrincipale.AncienTelemetre.InitTracking(0);
			}

			MAJModificationCommande(false);
		}


		/// <summary>
		/// Same toggle as the simple mode, but the delay is followed by minimum tracking
		/// (LancerTracking(1)); with no delay, tracking starts at once.
		/// </summary>
		private void trackingMinimumDifféréToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// else = depuis le bouton directement = pas de MAJ
			if (sender != null)
			{
				MAJButtonDiff(2);
			}

			bool	bEtaitActive	= m_bOnMesureDiff;

			StopTimers();
			if (bEtaitActive)
			{
				MAJModificationCommande(false);
				return;
			}
			
			m_bOnMesureDiff = true;
			m_iMethodeDiff = 2;
			int iTps	= (int)FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3);
			if (iTps > 0)
			{
				m_TimerTempo = new System.Timers.Timer(1000*iTps);
				m_TimerTempo.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedTempoEvent);
				m_TimerTempo.AutoReset = false;
				m_TimerTempo.Enabled = true;
				FormPrincipale.AncienTelemetre.InitDiffere();
			}
			else
			{
				LancerTracking(1);
			}

			MAJModificationCommande(false);
		}

		/// <summary>
		/// Same toggle, followed by maximum tracking (LancerTracking(2)).
		/// </summary>
		private void trackingMaximumDifféréToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// else = depuis le bouton directement = pas de MAJ
			if (sender != null)
			{
				MAJButtonDiff(3);
			}

			bool	bEtaitActive	= m_bOnMesureDiff;

			StopTimers();
			if (bEtaitActive)
			{
				MAJModificationCommande(false);
				return;
			}
			
			m_bOnMesureDiff = true;
			m_iMethodeDiff = 3;
			int iTps	= (int)FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3);
			if (iTps > 0)
			{
				m_TimerTempo = new System.Timers.Timer(1000*iTps);
				m_TimerTempo.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedTempoEvent);
				m_TimerTempo.AutoReset = false;
				m_TimerTempo.Enabled = true;
				FormPrincipale.AncienTelemetre.InitDiffere();
			}
			else
			{
				LancerTracking(2);
			}

			MAJModificationCommande(false);
		}

		#endregion

		#region Evenements Boutons

		/// <summary>
		/// Stops deferred timers before asking the bridge to delete.
		/// </summary>
		private void btnSupprimer_Click(object sender, System.EventArgs e)
		{
			StopTimers();

			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.SUPPRIMER);
		}

		/// <summary>
		/// Ignored during a refresh. Unparsable text is cleared and negative values are ignored;
		/// otherwise the value is set as double command 1 before the PLACE_EDIT1 action that uses
		/// it.
		/// </summary>
		private void tbDistance_Leave(object bidon1, System.EventArgs bidon2)
		{
			if (m_bInMAJModificationCommande)
				return;

			double dVal;
			if (!tbDistance.GetValue(out dVal))
			{
				tbDistance.Text = "";
				return;
			}
			if (dVal >= 0)
			{
				dVal = Unites.UniteCouranteVersDefaut(dVal, VizaLien.VizaPont.enumTypeUnite.LONGUEUR);	// Ex : "ft" en "m"
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, dVal);
				FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.PLACE_EDIT1);
			}
		}

		/// <summary>
		/// Cancels deferred timers, then asks the bridge to undo the last action.
		/// </summary>
		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			StopTimers();

			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.UNDO_ACTION);
		}
	
		/// <summary>
		/// Passes the undo handler and its caption to FinCommandeOuUndo after stopping the timers.
		/// </summary>
		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			StopTimers();

			FinCommandeOuUndo(new EventHandler(this.btnUndo_Click), btnUndo.Text);	
		}

		/// <summary>
		/// Stops the timers, then ends the command through FinCommande(true, false).
		/// </summary>
		private void btnValider_Click(object sender, System.EventArgs e)
		{
			StopTimers();

			FormPrincipale.THIS.FinCommande(true, false);
		}

		#endregion

		#endregion
	}
}
