/*
 * Panel for step 4 of a ceiling definition (a cut), driven by the command held in
 * FormPrincipale.PontTalteNex. User input goes out as command actions and values
 * (SetActionCommande, SetDoubleCommande), and virtualModificationCommande reads the command back
 * to enable, check and fill each control. Hovering a control replaces labelAction's text with a
 * hint, and all_MouseLeave restores the command text kept in m_strAction. Suivant and Précédent
 * move the wizard to step 5 or 3, or end the command, depending on what the bridge answers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Commun;
using Commun.Various;
using Commun.Various.AppSettings.Profile;
using Commun.XD2Components;
using Commun.XD2Components.Controls;


using static VizaLien.VizaPont;
using VizaPont = VizaLien.VizaPont;
using Telerik.WinControls;

namespace TalteNex.Forms
{
	public class Com_Plafond4 : TalteNex.Forms.Com_Generic
	{
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnSuivant;
		private System.Windows.Forms.Button btnPrecedent;
		private System.Windows.Forms.TextBox textBox2;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnInverser;
		private System.Windows.Forms.GroupBox groupBoxMode;
		private System.Windows.Forms.CheckBox checkBoxLigne;
		private System.Windows.Forms.CheckBox checkBoxCoupe;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbDistance;
		private System.Windows.Forms.Label labelDistance;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.ComponentModel.Container components;


		/// <summary>
		/// Prepares the button images and the distance field, then registers width rules so paired
		/// controls share any extra form width.
		/// </summary>
		public Com_Plafond4( )
		{
			
			InitializeComponent();

			Bitmap	map;
			map = btnUndo.Image as Bitmap;
			if (map != null)
				map.MakeTransparent(Color.Magenta);
			map = btnAnnulerTout.Image as Bitmap;
			if (map != null)
				map.MakeTransparent(Color.Magenta);
			map = btnSuivant.Image as Bitmap;
			if (map != null)
				map.MakeTransparent(Color.Magenta);
			map = btnPrecedent.Image as Bitmap;
			if (map != null)
				map.MakeTransparent(Color.Magenta);



			// Any nonzero value of this setting turns on the numeric keyboard for tbDistance.
			bool	bNumKeyboard = FormPrincipale.M_iniParam.GetValue( "Interface", "AfficherClavierNumerique", 0 ) != 0;


			// The distance accepts doubles with three decimals, and only values that are positive
			// or zero.
			tbDistance.SetChiffresApresVirgule(3);
			tbDistance.SetInputType(NumericEdit.NumericEditType.Double);
			tbDistance.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);
			tbDistance.SetNumericKeyboard(bNumKeyboard);


			// Faire varier la largeur de certains controls en fonction de la fenetre parente
			MAJModificationCommande(false);
 			// With the designer sizes, 214 - (96 + 96) = 22, so each navigation button is
 			// registered with a factor of 0.5 and an offset of -11.
 			int addwidth = this.Width - (btnSuivant.Width + btnPrecedent.Width);
 			AddCtrlDynamicWidth(btnSuivant, 0.5, -0.5*addwidth);
 			AddCtrlDynamicWidth(btnPrecedent, 0.5, -0.5*addwidth);
			// Here 214 - (54 + 72) = 88, so the distance field and the Inverser button each get an
			// offset of -44.
			addwidth = this.Width - (tbDistance.Width + btnInverser.Width);
 			AddCtrlDynamicWidth(tbDistance, 0.5, -0.5*addwidth);
 			AddCtrlDynamicWidth(btnInverser, 0.5, -0.5*addwidth);
			SetLabelForTooltips(labelAction);
		}

		/// <summary>
		/// Enables and checks each control from the action it sends, reloads the distance and the
		/// cut label from the command, and sets the step text that all_MouseLeave restores.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			MAJBoutonsCommuns(null, btnAnnulerTout, btnUndo);

			EnableAndCheck(btnPrecedent, VizaPont.enumAction.PRECEDENT );
			EnableAndCheck(btnSuivant, VizaPont.enumAction.SUIVANT );

			EnableAndCheck(tbDistance, VizaPont.enumAction.PLACE_EDIT1);
			EnableAndCheck(labelDistance, VizaPont.enumAction.PLACE_EDIT1);
			double dist = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
			// A negative distance in slot 1 means no value is set, so the field is left empty.
			if (dist >= 0)
				Com_Generic.SetNumeric(tbDistance, enumTypeUnite.LONGUEUR, dist);
			else
				tbDistance.Text="";
			EnableAndCheck(btnInverser, VizaPont.enumAction.INVERSER_SENS);
			EnableAndCheck(checkBoxCoupe, VizaPont.enumAction.DIR_PARAL);
			checkBoxCoupe.Text = ResourceLoader.LoadString("IDS_COUPE_PENTE");
			// The string from slot 1 is appended only while the checkbox is enabled.
			if (checkBoxCoupe.Enabled)
				checkBoxCoupe.Text += FormPrincipale.PontTalteNex.GetStringCommande(1);

			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;

			return true;
		}
		public override void ReceptionMesure(double dValeur )
		{
			// A measured value that AffecterValeur puts into the field is committed right away,
			// the same way as leaving the field.
			if (AffecterValeur(dValeur, VizaPont.enumTypeUnite.LONGUEUR, tbDistance) > 0)
				tbDistance_Leave(null, null);
		}
		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			switch (eType)
			{
				// Only lengths are shown on this panel, so other unit types are ignored.
				case VizaPont.enumTypeUnite.LONGUEUR:
					Com_Generic.Convertir(tbDistance, eType, eOldUnite, eUnite);
					break;
				default:
					break;
			}
		}

		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			labelAction.Text = m_strAction;
		}
		private void tbDistance_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_DISTANCE_BORD");
		}
		private void checkBoxCoupe_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_CHECK_COUPE"); 
		}
		private void btnInverser_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_INVERSER_COUPE"); 
		}


		/// <summary>
		/// The parameters are unused, which lets ReceptionMesure call this with nulls.
		/// </summary>
		private void tbDistance_Leave(object bidon1, System.EventArgs bidon2)
		{
			double dist;
			// A value that fails to parse, or is negative, clears the field and sends nothing.
			if (tbDistance.GetValue(out dist)
				&& (dist >= 0)
				)
			{
				// The command stores lengths in the default unit. The value goes into slot 1
				// before PLACE_EDIT1 is sent.
				dist = Unites.UniteCouranteVersDefaut(dist, VizaPont.enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande (1, dist);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
			}
			else 
				tbDistance.Text = "";
		}
		private void btnInverser_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INVERSER_SENS);
		}
		private void checkBoxCoupe_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.DIR_PARAL);
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}


		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// No is the default button, so only an explicit Yes abandons the command.
			if( FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_PLAF_NON_DEF"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
			{
				FormPrincipale.THIS.FinCommande(false, false);
			}
		}
		private void btnSuivant_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUIVANT);
			// A reply of 2 ends the command and 1 moves to step 5. Any other reply keeps this step
			// shown.
			short bRet = FormPrincipale.PontTalteNex.ActionAutorisee(VizaPont.enumAction.VALIDE_COMMANDE);

			if (bRet == 2)
				FormPrincipale.THIS.FinCommande(true, false);
			else if (bRet == 1)
				FormPrincipale.THIS.ChangerEtapePlafond(5, false);
		}

		private void btnPrecedent_Click(object sender, System.EventArgs e)
		{
			// Moves back to step 3 only when the command accepts PRECEDENT.
			if (FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PRECEDENT))
				FormPrincipale.THIS.ChangerEtapePlafond(3, false);
		}


		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Plafond4));
			labelAction = new System.Windows.Forms.Label();
			btnUndo = new System.Windows.Forms.Button();
			btnAnnulerTout = new System.Windows.Forms.Button();
			btnPrecedent = new System.Windows.Forms.Button();
			groupBox1 = new System.Windows.Forms.GroupBox();
			btnInverser = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			labelDistance = new System.Windows.Forms.Label();
			tbDistance = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			btnSuivant = new System.Windows.Forms.Button();
			textBox2 = new System.Windows.Forms.TextBox();
			groupBoxMode = new System.Windows.Forms.GroupBox();
			checkBoxCoupe = new System.Windows.Forms.CheckBox();
			checkBoxLigne = new System.Windows.Forms.CheckBox();
			helpProvider1 = new System.Windows.Forms.HelpProvider();
			groupBox1.SuspendLayout();
			groupBoxMode.SuspendLayout();
			SuspendLayout();
			// 
			// labelAction
			// 
			labelAction.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			labelAction.ForeColor = System.Drawing.Color.White;
			labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelAction.Location = new System.Drawing.Point(6, 180);
			labelAction.Name = "labelAction";
			helpProvider1.SetShowHelp(labelAction, false);
			labelAction.Size = new System.Drawing.Size(200, 42);
			labelAction.TabIndex = 2;
			// 
			// btnUndo
			// 
			btnUndo.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			btnUndo.Location = new System.Drawing.Point(6, 228);
			btnUndo.Name = "btnUndo";
			helpProvider1.SetShowHelp(btnUndo, false);
			btnUndo.Size = new System.Drawing.Size(200, 32);
			btnUndo.TabIndex = 3;
			btnUndo.Text = "Annuler dernière action";
			btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnUndo.Click += new System.EventHandler(btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			btnAnnulerTout.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			btnAnnulerTout.Location = new System.Drawing.Point(6, 306);
			btnAnnulerTout.Name = "btnAnnulerTout";
			helpProvider1.SetShowHelp(btnAnnulerTout, false);
			btnAnnulerTout.Size = new System.Drawing.Size(200, 32);
			btnAnnulerTout.TabIndex = 6;
			btnAnnulerTout.Text = "   Abandonner";
			btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnAnnulerTout.Click += new System.EventHandler(btnAnnulerTout_Click);
			// 
			// btnPrecedent
			// 
			btnPrecedent.Image = ((System.Drawing.Image)(resources.GetObject("btnPrecedent.Image")));
			btnPrecedent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			btnPrecedent.Location = new System.Drawing.Point(6, 267);
			btnPrecedent.Name = "btnPrecedent";
			helpProvider1.SetShowHelp(btnPrecedent, false);
			btnPrecedent.Size = new System.Drawing.Size(96, 32);
			btnPrecedent.TabIndex = 4;
			btnPrecedent.Text = "  Précédent";
			btnPrecedent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnPrecedent.Click += new System.EventHandler(btnPrecedent_Click);
			// 
			// groupBox1
			// 
			groupBox1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			groupBox1.Controls.Add(btnInverser);
			groupBox1.Controls.Add(labelDistance);
			groupBox1.Controls.Add(tbDistance);
			groupBox1.Location = new System.Drawing.Point(6, 30);
			groupBox1.Name = "groupBox1";
			helpProvider1.SetShowHelp(groupBox1, false);
			groupBox1.Size = new System.Drawing.Size(200, 72);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "Le point sélectionné";
			// 
			// btnInverser
			// 
			btnInverser.AlwaysDrawBorder = true;
			btnInverser.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			btnInverser.Location = new System.Drawing.Point(114, 36);
			btnInverser.Name = "btnInverser";
			btnInverser.Selectable = false;
			helpProvider1.SetShowHelp(btnInverser, false);
			btnInverser.Size = new System.Drawing.Size(72, 27);
			btnInverser.TabIndex = 1;
			btnInverser.Text = "Inverser";
			btnInverser.Click += new System.EventHandler(btnInverser_Click);
			btnInverser.MouseEnter += new System.EventHandler(btnInverser_MouseEnter);
			btnInverser.MouseLeave += new System.EventHandler(all_MouseLeave);
			// 
			// labelDistance
			// 
			labelDistance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelDistance.Location = new System.Drawing.Point(18, 18);
			labelDistance.Name = "labelDistance";
			helpProvider1.SetShowHelp(labelDistance, false);
			labelDistance.Size = new System.Drawing.Size(174, 15);
			labelDistance.TabIndex = 2;
			labelDistance.Text = "Distance au bord du mur :";
			// 
			// tbDistance
			// 
			tbDistance.Location = new System.Drawing.Point(36, 39);
			tbDistance.Name = "tbDistance";
			helpProvider1.SetShowHelp(tbDistance, false);
			tbDistance.Size = new System.Drawing.Size(54, 20);
			tbDistance.TabIndex = 0;
			tbDistance.Leave += new System.EventHandler(tbDistance_Leave);
			tbDistance.MouseEnter += new System.EventHandler(tbDistance_MouseEnter);
			tbDistance.MouseLeave += new System.EventHandler(all_MouseLeave);
			// 
			// btnSuivant
			// 
			btnSuivant.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			btnSuivant.Image = ((System.Drawing.Image)(resources.GetObject("btnSuivant.Image")));
			btnSuivant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			btnSuivant.Location = new System.Drawing.Point(110, 267);
			btnSuivant.Name = "btnSuivant";
			helpProvider1.SetShowHelp(btnSuivant, false);
			btnSuivant.Size = new System.Drawing.Size(96, 32);
			btnSuivant.TabIndex = 5;
			btnSuivant.Text = "     Suivant";
			btnSuivant.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			btnSuivant.Click += new System.EventHandler(btnSuivant_Click);
			// 
			// textBox2
			// 
			textBox2.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			textBox2.Location = new System.Drawing.Point(6, 6);
			textBox2.Name = "textBox2";
			textBox2.ReadOnly = true;
			helpProvider1.SetShowHelp(textBox2, false);
			textBox2.Size = new System.Drawing.Size(200, 20);
			textBox2.TabIndex = 7;
			textBox2.Text = "Etape 4 : Définition d'une coupe";
			// 
			// groupBoxMode
			// 
			groupBoxMode.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			groupBoxMode.Controls.Add(checkBoxCoupe);
			groupBoxMode.Controls.Add(checkBoxLigne);
			groupBoxMode.Location = new System.Drawing.Point(6, 102);
			groupBoxMode.Name = "groupBoxMode";
			helpProvider1.SetShowHelp(groupBoxMode, false);
			groupBoxMode.Size = new System.Drawing.Size(200, 72);
			groupBoxMode.TabIndex = 1;
			groupBoxMode.TabStop = false;
			groupBoxMode.Text = "La coupe";
			// 
			// checkBoxCoupe
			// 
			checkBoxCoupe.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			checkBoxCoupe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			checkBoxCoupe.Location = new System.Drawing.Point(18, 18);
			checkBoxCoupe.Name = "checkBoxCoupe";
			helpProvider1.SetShowHelp(checkBoxCoupe, false);
			checkBoxCoupe.Size = new System.Drawing.Size(174, 48);
			checkBoxCoupe.TabIndex = 0;
			checkBoxCoupe.Text = "La coupe est parallèle à la ligne de plus grande pente";
			checkBoxCoupe.Click += new System.EventHandler(checkBoxCoupe_Click);
			checkBoxCoupe.MouseEnter += new System.EventHandler(checkBoxCoupe_MouseEnter);
			checkBoxCoupe.MouseLeave += new System.EventHandler(all_MouseLeave);
			// 
			// checkBoxLigne
			// 
			checkBoxLigne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			checkBoxLigne.Location = new System.Drawing.Point(486, 612);
			checkBoxLigne.Name = "checkBoxLigne";
			helpProvider1.SetShowHelp(checkBoxLigne, false);
			checkBoxLigne.Size = new System.Drawing.Size(174, 18);
			checkBoxLigne.TabIndex = 3;
			checkBoxLigne.Text = "Ligne entre les 2 points";
			// 
			// helpProvider1
			// 
			helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_Plafond4
			// 
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			AutoScroll = true;
			ClientSize = new System.Drawing.Size(214, 540);
			ControlBox = false;
			Controls.Add(groupBoxMode);
			Controls.Add(btnSuivant);
			Controls.Add(groupBox1);
			Controls.Add(labelAction);
			Controls.Add(btnUndo);
			Controls.Add(btnAnnulerTout);
			Controls.Add(btnPrecedent);
			Controls.Add(textBox2);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			helpProvider1.SetHelpKeyword(this, "Web_Plafond.htm");
			helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Com_Plafond4";
			helpProvider1.SetShowHelp(this, true);
			ShowInTaskbar = false;
			Text = "Définition d'un plafond";
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBoxMode.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion

		/// <summary> 
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit dispose and only if it was created.
			if( disposing )
			{
				if(components != null)
					{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	}
}
