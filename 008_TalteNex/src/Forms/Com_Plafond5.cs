/*
 * Fifth step of defining a ceiling: the form shows and edits the distance and height of the point
 * being measured, kept in the shared command state of FormPrincipale.PontTalteNex.
 * virtualModificationCommande reads that state back into the fields, the point label and the
 * action text. Leaving a field, or receiving a measure through ReceptionMesure, converts the value
 * to the default unit, stores it at index 1 or 2 and then signals the matching action. The
 * navigation buttons send an action and then, except for Précédent, ask ActionAutorisee about
 * VALIDE_COMMANDE to decide whether to end the command or return to step 4.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Commun;
using Commun.XD2Components.Controls;

using static VizaLien.VizaPont;

namespace TalteNex.Forms
{
	/// <summary>
	/// Etape 5 de la définition d'un plafond : mesure de la coupe définie.
	/// </summary>
	public class Com_Plafond5 : Com_Generic
	{
		private Label labelAction;
		private Button btnUndo;
		private Button btnAnnulerTout;
		private GroupBox groupBox1;
		private Button btnSuivant;
		private Button btnPrecedent;
		private TextBox textBox2;
		private ValidatedNumericEdit tbHauteur;
		private Label labelHauteur;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnInverser;
		private ValidatedNumericEdit tbDistance;
		private Label labelDistance;
		private HelpProvider helpProvider1;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		public Com_Plafond5()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			(this.btnAnnulerTout.Image as Bitmap)?.MakeTransparent(Color.Magenta);
			(this.btnSuivant.Image as Bitmap)?.MakeTransparent(Color.Magenta);
			(this.btnPrecedent.Image as Bitmap)?.MakeTransparent(Color.Magenta);

			// Any nonzero value of the ini setting turns on the on-screen numeric keypad for both
			// edits; a missing key falls back to 0, so it stays off.
			bool bNumericKeyboard = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", (int)0) != (int)0;
			tbDistance.SetChiffresApresVirgule(3);
			tbDistance.SetInputType(NumericEdit.NumericEditType.Double);
			tbDistance.SetIntervalValue(NumericEdit.IntervalEditType.All);
			tbDistance.SetNumericKeyboard(bNumericKeyboard);
			tbHauteur.SetChiffresApresVirgule(3);
			tbHauteur.SetInputType(NumericEdit.NumericEditType.Double);
			tbHauteur.SetIntervalValue(NumericEdit.IntervalEditType.All);
			tbHauteur.SetNumericKeyboard(bNumericKeyboard);
			// Fills every control from the current command state before the form is first shown.
			MAJModificationCommande(false);

			// Redimensionnement auto des boutons
			int ecart = this.Width - (btnSuivant.Width + btnPrecedent.Width);
			// Previous and Next share the width left after their design widths: with a form 214
			// wide and two 96-wide buttons, ecart is 22, so each gets factor 0.5 and offset -11.
			AddCtrlDynamicWidth(btnSuivant, 0.5, -0.5 * (ecart));
			AddCtrlDynamicWidth(btnPrecedent, 0.5, -0.5 * (ecart));

			// tbHauteur has no partner control on its row, so it reuses the ecart from tbDistance
			// and btnInverser: 214 - (54 + 72) = 88, giving offset -44 to all three.
			ecart = this.Width - (tbDistance.Width + btnInverser.Width);
			AddCtrlDynamicWidth(tbDistance, 0.5, -0.5 * (ecart));
			AddCtrlDynamicWidth(btnInverser, 0.5, -0.5 * (ecart));
			AddCtrlDynamicWidth(tbHauteur, 0.5, -0.5 * (ecart));
			SetLabelForTooltips(labelAction);
		}

		#region Gestion de la modif de commande
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			MAJBoutonsCommuns(null, btnAnnulerTout, null);

			// btnUndo skips the point; it is tied to POINT_NON_MESURABLE.
			EnableAndCheck(btnUndo, enumAction.POINT_NON_MESURABLE);
			EnableAndCheck(btnPrecedent, enumAction.PRECEDENT);
			EnableAndCheck(btnSuivant, enumAction.SUIVANT);

			EnableAndCheck(tbHauteur, enumAction.PLACE_EDIT2);
			EnableAndCheck(labelHauteur, enumAction.PLACE_EDIT2);
			double dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(2);
			// A negative stored height clears the field instead of showing a number.
			if (dValeur >= 0)
				SetNumeric(tbHauteur, enumTypeUnite.LONGUEUR, dValeur);
			else
				tbHauteur.Text = "";

			EnableAndCheck(tbDistance, enumAction.PLACE_EDIT1);
			EnableAndCheck(labelDistance, enumAction.PLACE_EDIT1);
			dValeur = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
			if (dValeur >= 0)
				SetNumeric(tbDistance, enumTypeUnite.LONGUEUR, dValeur);
			else
				tbDistance.Text = "";

			string tmpStr = ResourceLoader.LoadString("IDS_MESURE_POINT");
			// Integer 1 adds " A" to the group title and 2 adds " B"; any other value adds no
			// suffix.
			int iPt = FormPrincipale.PontTalteNex.GetIntCommande(1);
			if (iPt == 1) tmpStr += " A";
			else if (iPt == 2) tmpStr += " B";
			int iStation = FormPrincipale.PontTalteNex.GetIntCommande(2);
			// Only a positive index adds the pan, so 3 gives " (Pan 3)" and 0 adds nothing.
			if (iStation > 0)
			{
				string tmpStr2 = String.Format(" (Pan {0})", iStation);
				tmpStr += tmpStr2;
			}
			groupBox1.Text = tmpStr;

			// Kept in m_strAction so all_MouseLeave can put it back after a hover text.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			return true;
		}

		public override void ReceptionMesure(double dValeur)
		{
			// A result of 1 commits the value as if the user had left the distance field, 2 as if
			// they had left the height field; any other result sends nothing to the command.
			switch (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, tbDistance, tbHauteur, null, null))
			{
				case 1:
					tbDistance_Leave(null, null);
					break;
				case 2:
					tbHauteur_Leave(null, null);
					break;
			}
		}
		#endregion Gestion de la modif de commande

		#region Gestion de l'unité
		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			// Only length changes touch these fields; other unit types are ignored.
			if (eType == enumTypeUnite.LONGUEUR)
			{
				Convertir(tbDistance, eType, eOldUnite, eUnite);
				Convertir(tbHauteur, eType, eOldUnite, eUnite);
			}
		}
		#endregion

		#region Gestion tooltip
		private void all_MouseLeave(object sender, EventArgs e)
		{
			labelAction.Text = m_strAction;
		}

		private void tbDistance_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_DISTANCE_BORD");
		}

		private void btnInverser_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_INVERSER_COUPE");
		}

		private void tbHauteur_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_HAUTEUR_POINT");
		}

		private void btnUndo_MouseEnter(object sender, EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_PASSER_POINT");
		}
		#endregion Gestion tooltip

		#region Gestion Saisie
		private void tbDistance_Leave(Object bidon1, EventArgs bidon2)
		{
			// Rejects both unparsable and negative input by emptying the field without touching
			// the command. The sender and args go unused, which is why ReceptionMesure can pass
			// null.
			if (tbDistance.GetValue(out double d) && (d >= 0))
			{
				// The field holds the current display unit; the command stores the default unit,
				// so the value is converted before SetDoubleCommande.
				d = Unites.UniteCouranteVersDefaut(d, enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, d);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
			}
			else
				tbDistance.Text = "";
		}

		private void btnInverser_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INVERSER_SENS);
		}

		private void tbHauteur_Leave(Object bidon1, EventArgs bidon2)
		{
			if (tbHauteur.GetValue(out double d) && (d >= 0))
			{
				d = Unites.UniteCouranteVersDefaut(d, enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(2, d);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT2);
			}
			else
				tbHauteur.Text = "";
		}

		private void btnUndo_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.POINT_NON_MESURABLE);
			// After the point is skipped, 2 ends the command as validated, 1 goes back to step 4,
			// and anything else stays here and refreshes the controls.
			short iRes = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_COMMANDE);
			if (iRes == 2)
				FormPrincipale.THIS.FinCommande(true, false);
			else if (iRes == 1)
				FormPrincipale.THIS.ChangerEtapePlafond (4, false);
			else MAJModificationCommande(false);
		}

		private void btnAnnulerTout_Click(object sender, EventArgs e)
		{
			// Button2 (No) is the default, so an accidental Enter does not discard the ceiling;
			// only Yes ends the command unvalidated.
			if (FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_PLAF_NON_DEF"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
				== DialogResult.Yes)
				FormPrincipale.THIS.FinCommande(false, false);
		}

		private void btnSuivant_Click(object sender, EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUIVANT);
			// Same outcome table as btnUndo_Click, except that any other result leaves the form as
			// it is, without a refresh.
			short iRes = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_COMMANDE);
			if (iRes == 2)
				FormPrincipale.THIS.FinCommande(true, false);
			else if (iRes == 1)
				FormPrincipale.THIS.ChangerEtapePlafond (4, false);
		}

		private void btnPrecedent_Click(object sender, EventArgs e)
		{
			// Always returns to step 4, without consulting ActionAutorisee.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PRECEDENT);
			FormPrincipale.THIS.ChangerEtapePlafond (4, false);
		}
		#endregion Gestion saisie

		/// <summary>
		/// Init composants graphiques
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Plafond5));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnPrecedent = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelDistance = new System.Windows.Forms.Label();
			this.btnInverser = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.tbDistance = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.labelHauteur = new System.Windows.Forms.Label();
			this.tbHauteur = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.btnSuivant = new System.Windows.Forms.Button();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// labelAction
			//
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right);
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 180);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 5;
			//
			// btnUndo
			//
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right);
			this.btnUndo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 228);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 1;
			this.btnUndo.Text = "Passer ce point";
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			this.btnUndo.MouseEnter += new System.EventHandler(this.btnUndo_MouseEnter);
			this.btnUndo.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			//
			// btnAnnulerTout
			//
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right);
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(6, 306);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(200, 32);
			this.btnAnnulerTout.TabIndex = 4;
			this.btnAnnulerTout.Text = "   Abandonner";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			//
			// btnPrecedent
			//
			this.btnPrecedent.Image = ((System.Drawing.Image)(resources.GetObject("btnPrecedent.Image")));
			this.btnPrecedent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnPrecedent.Location = new System.Drawing.Point(6, 267);
			this.btnPrecedent.Name = "btnPrecedent";
			this.helpProvider1.SetShowHelp(this.btnPrecedent, false);
			this.btnPrecedent.Size = new System.Drawing.Size(96, 32);
			this.btnPrecedent.TabIndex = 2;
			this.btnPrecedent.Text = "  Précédent";
			this.btnPrecedent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPrecedent.Click += new System.EventHandler(this.btnPrecedent_Click);
			//
			// groupBox1
			//
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.labelDistance);
			this.groupBox1.Controls.Add(this.btnInverser);
			this.groupBox1.Controls.Add(this.tbDistance);
			this.groupBox1.Controls.Add(this.labelHauteur);
			this.groupBox1.Controls.Add(this.tbHauteur);
			this.groupBox1.Location = new System.Drawing.Point(6, 30);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 90);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Mesure du point";
			//
			// labelDistance
			//
			this.labelDistance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDistance.Location = new System.Drawing.Point(12, 27);
			this.labelDistance.Name = "labelDistance";
			this.helpProvider1.SetShowHelp(this.labelDistance, false);
			this.labelDistance.Size = new System.Drawing.Size(24, 15);
			this.labelDistance.TabIndex = 3;
			this.labelDistance.Text = "d =";
			this.labelDistance.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// btnInverser
			//
			this.btnInverser.AlwaysDrawBorder = true;
			this.btnInverser.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnInverser.Location = new System.Drawing.Point(114, 21);
			this.btnInverser.Name = "btnInverser";
			this.btnInverser.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnInverser, false);
			this.btnInverser.Size = new System.Drawing.Size(72, 27);
			this.btnInverser.TabIndex = 2;
			this.btnInverser.Text = "Inverser";
			this.btnInverser.Click += new System.EventHandler(this.btnInverser_Click);
			this.btnInverser.MouseEnter += new System.EventHandler(this.btnInverser_MouseEnter);
			this.btnInverser.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			//
			// tbDistance
			//
			this.tbDistance.Location = new System.Drawing.Point(42, 24);
			this.tbDistance.Name = "tbDistance";
			this.helpProvider1.SetShowHelp(this.tbDistance, false);
			this.tbDistance.Size = new System.Drawing.Size(54, 20);
			this.tbDistance.TabIndex = 0;
			this.tbDistance.Leave += new System.EventHandler(this.tbDistance_Leave);
			this.tbDistance.MouseEnter += new System.EventHandler(this.tbDistance_MouseEnter);
			this.tbDistance.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			//
			// labelHauteur
			//
			this.labelHauteur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelHauteur.Location = new System.Drawing.Point(12, 57);
			this.labelHauteur.Name = "labelHauteur";
			this.helpProvider1.SetShowHelp(this.labelHauteur, false);
			this.labelHauteur.Size = new System.Drawing.Size(24, 15);
			this.labelHauteur.TabIndex = 4;
			this.labelHauteur.Text = "h =";
			this.labelHauteur.TextAlign = System.Drawing.ContentAlignment.TopRight;
			//
			// tbHauteur
			//
			this.tbHauteur.Location = new System.Drawing.Point(42, 54);
			this.tbHauteur.Name = "tbHauteur";
			this.helpProvider1.SetShowHelp(this.tbHauteur, false);
			this.tbHauteur.Size = new System.Drawing.Size(54, 20);
			this.tbHauteur.TabIndex = 1;
			this.tbHauteur.Leave += new System.EventHandler(this.tbHauteur_Leave);
			this.tbHauteur.MouseEnter += new System.EventHandler(this.tbHauteur_MouseEnter);
			this.tbHauteur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			//
			// btnSuivant
			//
			this.btnSuivant.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.btnSuivant.Image = ((System.Drawing.Image)(resources.GetObject("btnSuivant.Image")));
			this.btnSuivant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSuivant.Location = new System.Drawing.Point(110, 267);
			this.btnSuivant.Name = "btnSuivant";
			this.helpProvider1.SetShowHelp(this.btnSuivant, false);
			this.btnSuivant.Size = new System.Drawing.Size(96, 32);
			this.btnSuivant.TabIndex = 3;
			this.btnSuivant.Text = "     Suivant";
			this.btnSuivant.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnSuivant.Click += new System.EventHandler(this.btnSuivant_Click);
			//
			// textBox2
			//
			this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right);
			this.textBox2.Location = new System.Drawing.Point(6, 6);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.textBox2, false);
			this.textBox2.Size = new System.Drawing.Size(200, 20);
			this.textBox2.TabIndex = 6;
			this.textBox2.Text = "Etape 5 : Mesure de la coupe définie";
			//
			// helpProvider1
			//
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			//
			// Com_Plafond5
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.btnSuivant);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnPrecedent);
			this.Controls.Add(this.textBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_Plafond.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_Plafond5";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Définition d\'un plafond";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		} // InitializeComponent
		  
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit Dispose, not from a
			// finalizer; the base class is disposed in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
