/*
 * Hosts the input panel for rotating a piece: the angle value lives in slot 1 of the current
 * command on FormPrincipale.PontTalteNex and is mirrored in tbAngle. The constructor and
 * virtualModificationCommande read slot 1 into the field, and leaving the field converts the entry
 * to the default angle unit, writes it back and signals PLACE_EDIT1. labelAction shows the command
 * text, swapped for a hint while the mouse is over the field. The buttons send UNDO_ACTION, go
 * through FinCommandeOuUndo, or end the command.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Commun.Various;
using Commun.XD2Components.Controls;
using VizaLien;
using static VizaLien.VizaPont;
using Commun;

namespace TalteNex.Forms
{
	/// <summary>
	/// Description résumée de Com_PieceRotation.
	/// </summary>
	public class Com_PieceRotation : Com_Generic
	{
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbAngle;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public Com_PieceRotation()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			// Make the bitmap’s magenta background transparent.

			Bitmap temp;
			temp= btnUndo.Image as Bitmap;
			if (temp != null) temp.MakeTransparent(System.Drawing.Color.Magenta);
			temp = btnValider.Image as Bitmap;
			if (temp != null) temp.MakeTransparent(System.Drawing.Color.Magenta);
			temp = btnAnnulerTout.Image as Bitmap;
			if (temp != null) temp.MakeTransparent(System.Drawing.Color.Magenta);

			// Any nonzero value of this setting turns on the numeric keyboard; a missing key gives
			// 0, so it stays off.
			bool bClavierNum = (FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0);
			// The field accepts doubles with three decimals and only positive or zero values, and
			// is then filled from the command's slot 1.
			tbAngle.SetChiffresApresVirgule(3);
			tbAngle.SetInputType(NumericEdit.NumericEditType.Double); 
			tbAngle.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);
			tbAngle.SetNumericKeyboard(bClavierNum);
			SetNumeric(tbAngle, enumTypeUnite.ANGLE, FormPrincipale.PontTalteNex.GetDoubleCommande(1));

			MAJModificationCommande(false);	
			// Split the spare width between the two bottom buttons; with the designer sizes (214
			// wide, buttons 96 each) this is 22, so each button gets a -11 offset.
			int nWidthOfEmptyCase = this.Width - (this.btnValider.Width+this.btnAnnulerTout.Width);
			this.AddCtrlDynamicWidth(this.btnValider, 0.5, -0.5*nWidthOfEmptyCase);
			this.AddCtrlDynamicWidth(this.btnAnnulerTout, 0.5, -0.5*nWidthOfEmptyCase);

			SetLabelForTooltips(this.labelAction);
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
			base.Dispose( disposing );
		}

		private void Com_PieceRotation_Load(object sender, System.EventArgs e)
		{
			// Focus the angle field on load so the user can type the value right away.
			tbAngle.Focus();
		}
		# region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_PieceRotation));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbAngle = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelAction
			// 
			this.labelAction.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 54);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 1;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 102);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 4;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 141);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 3;
			this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// btnValider
			// 
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 141);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 2;
			this.btnValider.Text = "   Valider";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.tbAngle);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Rotation";
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(16, 18);
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp(this.label1, false);
			this.label1.Size = new System.Drawing.Size(86, 18);
			this.label1.TabIndex = 1;
			this.label1.Text = "Angle =";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbAngle
			// 
			this.tbAngle.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.tbAngle.Location = new System.Drawing.Point(114, 18);
			this.tbAngle.Name = "tbAngle";
			this.helpProvider1.SetShowHelp(this.tbAngle, false);
			this.tbAngle.Size = new System.Drawing.Size(60, 20);
			this.tbAngle.TabIndex = 0;
			this.tbAngle.Leave += new System.EventHandler(this.tbAngle_Leave);
			this.tbAngle.MouseEnter += new System.EventHandler(this.tbAngle_MouseEnter);
			this.tbAngle.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_PieceRotation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_Rotation.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_PieceRotation";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Rotation pièce";
			this.Load += new System.EventHandler(this.Com_PieceRotation_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reloads the angle from slot 1 on every refresh, so the field follows changes made
		/// elsewhere to the command.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// Maintenant que le contenu des listes est connu, on peut activer les boutons
			this.MAJBoutonsCommuns(this.btnValider, this.btnAnnulerTout, this.btnUndo);		
			
			SetNumeric(tbAngle, enumTypeUnite.ANGLE, FormPrincipale.PontTalteNex.GetDoubleCommande(1));

			this.EnableAndCheck((Object)this.tbAngle, enumAction.PLACE_EDIT1);	
			// Kept in m_strAction so all_MouseLeave can put the command text back after a hover
			// hint.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			this.labelAction.Text = m_strAction;	
			return true;
		}

		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite
			)
		{
			// Only angle unit changes matter here; other unit types are ignored.
			if (eType == enumTypeUnite.ANGLE)
				Convertir(tbAngle, eType, eOldUnite, eUnite);
		}

		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			this.labelAction.Text = m_strAction;	
		}

		private void tbAngle_MouseEnter(object sender, System.EventArgs e)
		{
			this.labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_ANGLE_ROT");
		}

		private void tbAngle_Leave(object sender, System.EventArgs e)
		{
			// On redéfinit l'angle s'il a changé.
			double dValeurAngle;
			// When the entry cannot be read as a value, the else branch puts the stored command
			// value back into the field.
			if (tbAngle.GetValue(out dValeurAngle))
			{								
				// Attention l'angle est saisi en unité courante...
				dValeurAngle = Unites.UniteCouranteVersDefaut(dValeurAngle, enumTypeUnite.ANGLE);

				// The angle is stored before PLACE_EDIT1 is signalled, so the action is sent after
				// slot 1 holds the new value.
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, dValeurAngle);			
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
			}
			else
				SetNumeric(tbAngle, enumTypeUnite.ANGLE, FormPrincipale.PontTalteNex.GetDoubleCommande(1));

			return;
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Passes the undo handler and the undo button's label to FinCommandeOuUndo.
			FinCommandeOuUndo(new EventHandler(btnUndo_Click), this.btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// Valider ends the current command through FinCommande(true, false).
			FormPrincipale.THIS.FinCommande(true, false);
		}


	}
}
