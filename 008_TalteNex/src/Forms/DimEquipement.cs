/*
 * Edits an equipment's X and Y dimensions, either as a size in length units or as a scale factor,
 * plus signed surface changes above and below a height limit and a surface moved from above to
 * below. Values are read from and written back to numbered commands on
 * FormPrincipale.PontTalteNex: 1 and 2 hold X and Y, 3 and 4 the signed surfaces above and below,
 * 5 the transfer. The constructor loads these and subscribes to FormPrincipale.AncienTelemetre
 * when present, and closing the form cancels that subscription. Switching mode or leaving an X/Y
 * field pushes edits into the commands. OK leaves the surfaces in public fields in default units.
 */
using System;


using System.Windows.Forms;
using System.Drawing;

using System.ComponentModel;
using System.Resources;
using System.Media;


using Commun.BrareDor;

using Commun.Various;

using Commun.XD2Components.Controls;

using static VizaLien.VizaPont;


namespace TalteNex.Forms
{
	public class DimEquipement : TalteNex.Forms.Com_Generic
	{
		public DimEquipement()
		{
			InitializeComponent();

			// Every numeric field takes doubles with three decimals and is limited to positive
			// values, so the sign of a surface is carried by its Ajouter/Retirer pair instead.
			this.tbSelonX.SetChiffresApresVirgule(3);
			this.tbSelonX.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			this.tbSelonX.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.Positive);

			this.tbSelonY.SetChiffresApresVirgule(3);
			this.tbSelonY.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			this.tbSelonY.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.Positive);

			this.tbSurfSup180.SetChiffresApresVirgule(3);
			this.tbSurfSup180.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			this.tbSurfSup180.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.Positive);

			this.tbSurfTansfert.SetChiffresApresVirgule(3);
			this.tbSurfTansfert.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			this.tbSurfTansfert.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.Positive);

			this.tbSurfInf180.SetChiffresApresVirgule(3);
			this.tbSurfInf180.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			this.tbSurfInf180.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.Positive);

			// Unit symbols come from the current display unit, so labels match what SetNumeric
			// shows in the fields.
			this.labelLong1.Text = Unites.GetSymboleUnite(enumTypeUnite.LONGUEUR);
			this.labelLong2.Text = labelLong1.Text;
			this.labelSurf1.Text = Unites.GetSymboleUnite(enumTypeUnite.SURFACE);
			this.labelSurf2.Text = labelSurf1.Text;
			this.labelSurf3.Text = labelSurf1.Text;
			
			MAJModificationCommande(false);

			
			// Command 3 is the signed surface above the limit: -2.5 shows 2.5 with Retirer
			// checked, 2.5 shows 2.5 with Ajouter, and anything within ±0.001 shows 0 and keeps
			// the designer default, Retirer.
			double dSurf = FormPrincipale.PontTalteNex.GetDoubleCommande(3);
			double dSurfTransfere = FormPrincipale.PontTalteNex.GetDoubleCommande(5);

			if (dSurf < -0.001)
			{
				Com_Generic.SetNumeric(this.tbSurfSup180, enumTypeUnite.SURFACE, -dSurf);
				this.radioRetirerSurfSup180.Checked = true;
				this.radioAjouterSurfSup180.Checked = false;
			}
			else if (dSurf > 0.001)
			{
				Com_Generic.SetNumeric(this.tbSurfSup180, enumTypeUnite.SURFACE, dSurf);
				this.radioRetirerSurfSup180.Checked = false;
				this.radioAjouterSurfSup180.Checked = true;
			}
			else
			{
				Com_Generic.SetNumeric(this.tbSurfSup180, enumTypeUnite.SURFACE, 0);
			}

			// The transfer has no sign choice, so a value at or below 0.001 is shown as 0.
			if (dSurfTransfere > 0.001)
			{
				Com_Generic.SetNumeric(this.tbSurfTansfert, enumTypeUnite.SURFACE, dSurfTransfere);
			}
			else
			{
				Com_Generic.SetNumeric(this.tbSurfTansfert, enumTypeUnite.SURFACE, 0);
			}

			// Command 4, the surface below the limit, follows the same sign rule as command 3.
			dSurf = FormPrincipale.PontTalteNex.GetDoubleCommande(4);

			if (dSurf < -0.001)
			{
				Com_Generic.SetNumeric(this.tbSurfInf180, enumTypeUnite.SURFACE, -dSurf);
				this.radioRetirerSurfInf180.Checked = true;
				this.radioAjouterSurfInf180.Checked = false;
			}
			else if (dSurf > 0.001)
			{
				Com_Generic.SetNumeric(this.tbSurfInf180, enumTypeUnite.SURFACE, dSurf);
				this.radioRetirerSurfInf180.Checked = false;
				this.radioAjouterSurfInf180.Checked = true;
			}
			else
			{
				Com_Generic.SetNumeric(this.tbSurfInf180, enumTypeUnite.SURFACE, 0);
			}

			// Called with null arguments only to fill the length-times-width label at opening; the
			// handler does not use its arguments.
			tbSelonXouY_Leave(null, null);

			// The height limit is converted from the default to the current length unit and
			// appended to captions that end with "à ".
			string sHauteurLimite = Unites.GetNombreFormateSansConversion(Unites.UniteDefautVersCourante(FormPrincipale.PontTalteNex.GetHauteurLimite(), enumTypeUnite.LONGUEUR), enumTypeUnite.LONGUEUR, true) + " " + Unites.GetSymboleUnite(enumTypeUnite.LONGUEUR);

			this.groupBoxSurfSup180m.Text += sHauteurLimite;
			this.groupBoxSurfInf180m.Text += sHauteurLimite;
			this.labelTransfert.Text += sHauteurLimite;

			
			// The subscription made here is undone in DimEquipement_FormClosing.
			if (FormPrincipale.AncienTelemetre != null)
			{
				m_delegateReceptionMesure = new delegateTelemetreReception(ReceptionValeurTelemetre);
				FormPrincipale.AncienTelemetre.AttenteDeReceptionDistance(m_delegateReceptionMesure);
			}
		}

		/// <summary>
		/// Holds the delegate passed to the telemeter; set to null when the form closes.
		/// </summary>
		public delegateTelemetreReception m_delegateReceptionMesure;

		/// <summary>
		/// Filled by btnOk_Click in default surface units; the above and below values are negative
		/// when Retirer is checked, and each is 0 when its field holds no valid value.
		/// </summary>
		public double m_dSurfaceSup180m;
		public double m_dSurfaceTransferer;
		public double m_dSurfaceInf180m;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxDim;
		private System.Windows.Forms.RadioButton radioEchelle;
		private System.Windows.Forms.RadioButton radioTaille;
		private System.Windows.Forms.Label label2;
		private Commun.XD2Components.Controls.NumericEdit tbSelonY;
		private System.Windows.Forms.Label label1;
		private Commun.XD2Components.Controls.NumericEdit tbSelonX;
		private System.Windows.Forms.GroupBox groupBoxSurfInf180m;
		private System.Windows.Forms.Button btnAnnuler;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label labelLong1;
		private System.Windows.Forms.Label labelLong2;
		private System.Windows.Forms.Label labelSurf2;
		private System.Windows.Forms.RadioButton radioAjouterSurfInf180;
		private System.Windows.Forms.RadioButton radioRetirerSurfInf180;
		private Commun.XD2Components.Controls.NumericEdit tbSurfInf180;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelLargLong;
		private System.Windows.Forms.GroupBox groupBoxSurfSup180m;
		private System.Windows.Forms.Label labelSurf1;
		private System.Windows.Forms.RadioButton radioAjouterSurfSup180;
		private System.Windows.Forms.RadioButton radioRetirerSurfSup180;
		private Commun.XD2Components.Controls.NumericEdit tbSurfSup180;
		private System.Windows.Forms.Label labelTransfert;
		private System.Windows.Forms.Label labelSurf3;
		private Commun.XD2Components.Controls.NumericEdit tbSurfTansfert;

		/// <summary>
		/// Always returns true. In size mode commands 1 and 2 are lengths converted by SetNumeric;
		/// in scale mode they are shown as plain values.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// TAILLE is the size mode and ECHELLE is the scale mode.
			EnableAndCheck(radioTaille, enumAction.TAILLE);
			EnableAndCheck(radioEchelle, enumAction.ECHELLE);

			double d = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
			if (radioTaille.Checked)
				Com_Generic.SetNumeric(this.tbSelonX, enumTypeUnite.LONGUEUR, d);
			else
				Com_Generic.SetValeur(this.tbSelonX, d);

			EnableAndCheck(this.tbSelonX, Constants.fillctrl_COMMANDE_X);

			d = FormPrincipale.PontTalteNex.GetDoubleCommande(2);
			if (radioTaille.Checked)
				Com_Generic.SetNumeric(this.tbSelonY, enumTypeUnite.LONGUEUR, d);
			else 
				Com_Generic.SetValeur(this.tbSelonY, d);

			EnableAndCheck(this.tbSelonY, Constants.fillctrl_COMMANDE_Y);

			return true;
		}

		/// <summary>
		/// A negative measurement is ignored; iDistance 0 feeds a length to the enabled X/Y fields,
		/// 2 feeds a surface to the three surface fields, any other value does nothing.
		/// </summary>
		protected void ReceptionValeurTelemetre(double dValeur, int iDistance)
		{
			
			if (dValeur >= 0)
			{
				if (iDistance == 0)
				{
					// Only enabled fields are offered, so a disabled axis never receives the
					// measurement.
					if (this.tbSelonX.Enabled && this.tbSelonY.Enabled)
					{
						AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, this.tbSelonX, this.tbSelonY,null,null,null,null,null);
					}
					else if(this.tbSelonX.Enabled)
					{
						AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, this.tbSelonX, null,null,null,null,null,null);
					}
					else if(this.tbSelonY.Enabled)
					{
						AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, this.tbSelonY, null,null,null,null,null,null);
					}
				}
				else if (iDistance == 2)
				{
					AffecterValeur(dValeur, enumTypeUnite.SURFACE, this.tbSurfSup180, this.tbSurfTansfert,this.tbSurfInf180,null,null,null,null);
				}
			}
		}


		/// <summary>
		/// CheckedChanged fires on both the button being checked and the one being cleared, so the
		/// guard lets only the newly checked one act. MAJEdit(false) saves the fields while they
		/// still hold scale values, before the action switches to TAILLE.
		/// </summary>
		private void radioTaille_CheckedChanged(object bibon1, System.EventArgs bibon2)
		{
			if (this.radioTaille.Checked)
			{
				this.labelLong1.Visible = true;
				this.labelLong2.Visible = true;
				MAJEdit(false);

				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.TAILLE);

				MAJModificationCommande(false);
			}
		}

		/// <summary>
		/// Mirror of radioTaille_CheckedChanged: MAJEdit(true) saves the fields as lengths,
		/// converting them, before the action switches to ECHELLE.
		/// </summary>
		private void radioEchelle_CheckedChanged(object bibon1, System.EventArgs bibon2)
		{
			if (this.radioEchelle.Checked)
			{
				this.labelLong1.Visible = false;
				this.labelLong2.Visible = false;
				MAJEdit(true);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ECHELLE);

				MAJModificationCommande(false);
			}
		}

		/// <summary>
		/// If the area is -1 (invalid input) or 0, the label keeps its previous text.
		/// </summary>
		private void tbSelonXouY_Leave(object bidon1, System.EventArgs bidon2)
		{
			double dSurf = CalculerSurfDefaut();

			if (dSurf > 0)
			{
				dSurf = Unites.UniteDefautVersCourante(dSurf, enumTypeUnite.SURFACE);
				this.labelLargLong.Text = Unites.GetNombreFormateSansConversion(dSurf, enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(enumTypeUnite.SURFACE);
			}
		}

		/// <summary>
		/// Side effect: writes X and Y into commands 1 and 2. If X is valid but Y is not, X is
		/// already written before -1 is returned. Example in size mode: 2.5 by 4 in default units
		/// gives 10.
		/// </summary>
		private double CalculerSurfDefaut()
		{
			// calcul la surface en méthode en valeur par défaut, renvoi -1 en cas d'erreur
			double dValeurX, dValeurY;

			if(tbSelonX.GetValue(out dValeurX))
			{
				if (radioTaille.Checked)
				{
					dValeurX = Unites.UniteCouranteVersDefaut(dValeurX, enumTypeUnite.LONGUEUR);
				}
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, dValeurX);
			}
			else
				return -1;

			if (this.tbSelonY.GetValue(out dValeurY))
			{
				if (radioTaille.Checked)
				{
					dValeurY = Unites.UniteCouranteVersDefaut(dValeurY, enumTypeUnite.LONGUEUR);
				}
				FormPrincipale.PontTalteNex.SetDoubleCommande(2, dValeurY);
			}
			else
				return -1;
			
			double dLargeur, dLongueur;

			if (this.radioTaille.Checked)
			{
				dLongueur = dValeurX;
				dLargeur = dValeurY;
			}
			else
			{
				// In scale mode commands 1 and 2 hold factors, so the action is switched to TAILLE
				// just long enough to read them back as lengths, then restored to ECHELLE.
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.TAILLE);

				dLongueur = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
				dLargeur = FormPrincipale.PontTalteNex.GetDoubleCommande(2);

				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ECHELLE);
			}

			return (dLongueur * dLargeur);
		}


		// Dans le cas ou on a rentré des valeurs en X et Y fausses, l'utilisateur abandonne, mettre à jour l'interface avant de fermer
		private void MAJEdit(bool bEnModeTaille)
		{
			double dValeur;

			if(this.tbSelonX.GetValue(out dValeur))
			{
				if (bEnModeTaille)
				{
					dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);
				}
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, dValeur);
			}
			else
			{
				double dValTmp = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
				
				if (bEnModeTaille)
					Com_Generic.SetNumeric(this.tbSelonX, enumTypeUnite.LONGUEUR, dValTmp);
				else
					Com_Generic.SetValeur(this.tbSelonX, dValTmp);
			}


			if(this.tbSelonY.GetValue(out dValeur))
			{
				if (bEnModeTaille)
				{
					dValeur = Unites.UniteCouranteVersDefaut(dValeur, enumTypeUnite.LONGUEUR);
				}
				FormPrincipale.PontTalteNex.SetDoubleCommande(2, dValeur);
			}
			else
			{
				double dValTmp = FormPrincipale.PontTalteNex.GetDoubleCommande(2);
				
				if (bEnModeTaille)
					Com_Generic.SetNumeric(this.tbSelonY, enumTypeUnite.LONGUEUR, dValTmp);
				else
					Com_Generic.SetValeur(this.tbSelonY, dValTmp);
			}
		}

		// Retirer le contact avec le télémètre lors de la sortie de la boite
		private void DimEquipement_FormClosing(object sender, FormClosingEventArgs e)
		{
			
			// Clearing the delegate and cancelling receptions keeps measurements from reaching a
			// closed form.
			this.m_delegateReceptionMesure = null;
			if (FormPrincipale.AncienTelemetre != null)
			{
				FormPrincipale.AncienTelemetre.AnnuleToutesReceptions();
			}

		}

		/// <summary>
		/// MAJEdit runs first so the X/Y commands match the fields before the dialog closes.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
		
			MAJEdit(radioTaille.Checked);

			if (tbSurfSup180.GetValue(out m_dSurfaceSup180m))
			{
				// Tout vérificateur est passé
				m_dSurfaceSup180m = Unites.UniteCouranteVersDefaut(m_dSurfaceSup180m, enumTypeUnite.SURFACE);

				if (this.radioRetirerSurfSup180.Checked)
				{
					// Example: 3 entered with Retirer checked gives -3 in default units.
					m_dSurfaceSup180m *= -1;
				}

			}
			else
				m_dSurfaceSup180m = 0;

			if (tbSurfTansfert.GetValue(out m_dSurfaceTransferer))
			{
				// Tout vérificateur est passé
				m_dSurfaceTransferer = Unites.UniteCouranteVersDefaut(m_dSurfaceTransferer, enumTypeUnite.SURFACE);
			}
			else
				m_dSurfaceTransferer = 0;

			if (tbSurfInf180.GetValue(out m_dSurfaceInf180m))
			{
				// Tout vérificateur est passé
				m_dSurfaceInf180m = Unites.UniteCouranteVersDefaut(m_dSurfaceInf180m, enumTypeUnite.SURFACE);
				if (this.radioRetirerSurfInf180.Checked)
				{
					m_dSurfaceInf180m *= -1;
				}
			}
			else
				m_dSurfaceInf180m = 0;

			// Setting DialogResult closes the modal form; the caller reads the three public
			// surface fields.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only when called from Dispose() and when it exists.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Designer layout: radioTaille and both Retirer buttons start checked, and the X and Y
		/// fields share the tbSelonXouY_Leave handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxDim = new System.Windows.Forms.GroupBox();
			this.labelLargLong = new System.Windows.Forms.Label();
			this.labelLong2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelLong1 = new System.Windows.Forms.Label();
			this.radioEchelle = new System.Windows.Forms.RadioButton();
			this.radioTaille = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.tbSelonY = new Commun.XD2Components.Controls.NumericEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.tbSelonX = new Commun.XD2Components.Controls.NumericEdit();
			this.groupBoxSurfInf180m = new System.Windows.Forms.GroupBox();
			this.labelSurf2 = new System.Windows.Forms.Label();
			this.radioAjouterSurfInf180 = new System.Windows.Forms.RadioButton();
			this.radioRetirerSurfInf180 = new System.Windows.Forms.RadioButton();
			this.tbSurfInf180 = new Commun.XD2Components.Controls.NumericEdit();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBoxSurfSup180m = new System.Windows.Forms.GroupBox();
			this.labelTransfert = new System.Windows.Forms.Label();
			this.labelSurf3 = new System.Windows.Forms.Label();
			this.tbSurfTansfert = new Commun.XD2Components.Controls.NumericEdit();
			this.labelSurf1 = new System.Windows.Forms.Label();
			this.radioAjouterSurfSup180 = new System.Windows.Forms.RadioButton();
			this.radioRetirerSurfSup180 = new System.Windows.Forms.RadioButton();
			this.tbSurfSup180 = new Commun.XD2Components.Controls.NumericEdit();
			this.groupBoxDim.SuspendLayout();
			this.groupBoxSurfInf180m.SuspendLayout();
			this.groupBoxSurfSup180m.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxDim
			// 
			this.groupBoxDim.Controls.Add(this.labelLargLong);
			this.groupBoxDim.Controls.Add(this.labelLong2);
			this.groupBoxDim.Controls.Add(this.label3);
			this.groupBoxDim.Controls.Add(this.labelLong1);
			this.groupBoxDim.Controls.Add(this.radioEchelle);
			this.groupBoxDim.Controls.Add(this.radioTaille);
			this.groupBoxDim.Controls.Add(this.label2);
			this.groupBoxDim.Controls.Add(this.tbSelonY);
			this.groupBoxDim.Controls.Add(this.label1);
			this.groupBoxDim.Controls.Add(this.tbSelonX);
			this.groupBoxDim.Location = new System.Drawing.Point(12, 8);
			this.groupBoxDim.Name = "groupBoxDim";
			this.groupBoxDim.Size = new System.Drawing.Size(238, 126);
			this.groupBoxDim.TabIndex = 0;
			this.groupBoxDim.TabStop = false;
			this.groupBoxDim.Text = "Dimension";
			// 
			// labelLargLong
			// 
			this.labelLargLong.Location = new System.Drawing.Point(141, 98);
			this.labelLargLong.Name = "labelLargLong";
			this.labelLargLong.Size = new System.Drawing.Size(85, 18);
			this.labelLargLong.TabIndex = 5;
			this.labelLargLong.Text = "0";
			// 
			// labelLong2
			// 
			this.labelLong2.AutoSize = true;
			this.labelLong2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelLong2.Location = new System.Drawing.Point(202, 72);
			this.labelLong2.Name = "labelLong2";
			this.helpProvider1.SetShowHelp(this.labelLong2, true);
			this.labelLong2.Size = new System.Drawing.Size(15, 13);
			this.labelLong2.TabIndex = 7;
			this.labelLong2.Text = "m";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 98);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(134, 18);
			this.label3.TabIndex = 4;
			this.label3.Text = "Longueur * Largeur = ";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelLong1
			// 
			this.labelLong1.AutoSize = true;
			this.labelLong1.Location = new System.Drawing.Point(202, 49);
			this.labelLong1.Name = "labelLong1";
			this.labelLong1.Size = new System.Drawing.Size(15, 13);
			this.labelLong1.TabIndex = 6;
			this.labelLong1.Text = "m";
			// 
			// radioEchelle
			// 
			this.radioEchelle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioEchelle.Location = new System.Drawing.Point(129, 19);
			this.radioEchelle.Name = "radioEchelle";
			this.radioEchelle.Size = new System.Drawing.Size(90, 16);
			this.radioEchelle.TabIndex = 1;
			this.radioEchelle.Text = "Echelle";
			this.radioEchelle.CheckedChanged += new System.EventHandler(this.radioEchelle_CheckedChanged);
			// 
			// radioTaille
			// 
			this.radioTaille.Checked = true;
			this.radioTaille.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioTaille.Location = new System.Drawing.Point(28, 19);
			this.radioTaille.Name = "radioTaille";
			this.radioTaille.Size = new System.Drawing.Size(90, 16);
			this.radioTaille.TabIndex = 0;
			this.radioTaille.TabStop = true;
			this.radioTaille.Text = "Taille";
			this.radioTaille.CheckedChanged += new System.EventHandler(this.radioTaille_CheckedChanged);
			// 
			// label2
			// 
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(6, 68);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 18);
			this.label2.TabIndex = 3;
			this.label2.Text = "Selon Y :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbSelonY
			// 
			this.tbSelonY.Location = new System.Drawing.Point(110, 68);
			this.tbSelonY.Name = "tbSelonY";
			this.tbSelonY.Size = new System.Drawing.Size(88, 20);
			this.tbSelonY.TabIndex = 9;
			this.tbSelonY.Leave += new System.EventHandler(this.tbSelonXouY_Leave);
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(6, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(92, 18);
			this.label1.TabIndex = 2;
			this.label1.Text = "Selon X :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbSelonX
			// 
			this.tbSelonX.Location = new System.Drawing.Point(110, 45);
			this.tbSelonX.Name = "tbSelonX";
			this.tbSelonX.Size = new System.Drawing.Size(88, 20);
			this.tbSelonX.TabIndex = 8;
			this.tbSelonX.Leave += new System.EventHandler(this.tbSelonXouY_Leave);
			// 
			// groupBoxSurfInf180m
			// 
			this.groupBoxSurfInf180m.Controls.Add(this.labelSurf2);
			this.groupBoxSurfInf180m.Controls.Add(this.radioAjouterSurfInf180);
			this.groupBoxSurfInf180m.Controls.Add(this.radioRetirerSurfInf180);
			this.groupBoxSurfInf180m.Controls.Add(this.tbSurfInf180);
			this.groupBoxSurfInf180m.Location = new System.Drawing.Point(12, 257);
			this.groupBoxSurfInf180m.Name = "groupBoxSurfInf180m";
			this.helpProvider1.SetShowHelp(this.groupBoxSurfInf180m, true);
			this.groupBoxSurfInf180m.Size = new System.Drawing.Size(238, 67);
			this.groupBoxSurfInf180m.TabIndex = 2;
			this.groupBoxSurfInf180m.TabStop = false;
			this.groupBoxSurfInf180m.Text = "La surface inférieure à ";
			// 
			// labelSurf2
			// 
			this.labelSurf2.AutoSize = true;
			this.labelSurf2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSurf2.Location = new System.Drawing.Point(203, 32);
			this.labelSurf2.Name = "labelSurf2";
			this.helpProvider1.SetShowHelp(this.labelSurf2, true);
			this.labelSurf2.Size = new System.Drawing.Size(21, 13);
			this.labelSurf2.TabIndex = 3;
			this.labelSurf2.Text = "m2";
			// 
			// radioAjouterSurfInf180
			// 
			this.radioAjouterSurfInf180.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioAjouterSurfInf180.Location = new System.Drawing.Point(28, 20);
			this.radioAjouterSurfInf180.Name = "radioAjouterSurfInf180";
			this.helpProvider1.SetShowHelp(this.radioAjouterSurfInf180, true);
			this.radioAjouterSurfInf180.Size = new System.Drawing.Size(80, 16);
			this.radioAjouterSurfInf180.TabIndex = 1;
			this.radioAjouterSurfInf180.Text = "Ajouter";
			// 
			// radioRetirerSurfInf180
			// 
			this.radioRetirerSurfInf180.Checked = true;
			this.radioRetirerSurfInf180.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioRetirerSurfInf180.Location = new System.Drawing.Point(28, 38);
			this.radioRetirerSurfInf180.Name = "radioRetirerSurfInf180";
			this.helpProvider1.SetShowHelp(this.radioRetirerSurfInf180, true);
			this.radioRetirerSurfInf180.Size = new System.Drawing.Size(80, 16);
			this.radioRetirerSurfInf180.TabIndex = 2;
			this.radioRetirerSurfInf180.TabStop = true;
			this.radioRetirerSurfInf180.Text = "Retirer";
			// 
			// tbSurfInf180
			// 
			this.tbSurfInf180.Location = new System.Drawing.Point(111, 28);
			this.tbSurfInf180.Name = "tbSurfInf180";
			this.helpProvider1.SetShowHelp(this.tbSurfInf180, true);
			this.tbSurfInf180.Size = new System.Drawing.Size(88, 20);
			this.tbSurfInf180.TabIndex = 0;
			this.tbSurfInf180.Text = "0";
			// 
			// btnAnnuler
			// 
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnuler.Location = new System.Drawing.Point(149, 342);
			this.btnAnnuler.Name = "btnAnnuler";
			this.btnAnnuler.Size = new System.Drawing.Size(72, 24);
			this.btnAnnuler.TabIndex = 4;
			this.btnAnnuler.Text = "Annuler";
			// 
			// btnOk
			// 
			this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOk.Location = new System.Drawing.Point(41, 342);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(72, 24);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// groupBoxSurfSup180m
			// 
			this.groupBoxSurfSup180m.Controls.Add(this.labelTransfert);
			this.groupBoxSurfSup180m.Controls.Add(this.labelSurf3);
			this.groupBoxSurfSup180m.Controls.Add(this.tbSurfTansfert);
			this.groupBoxSurfSup180m.Controls.Add(this.labelSurf1);
			this.groupBoxSurfSup180m.Controls.Add(this.radioAjouterSurfSup180);
			this.groupBoxSurfSup180m.Controls.Add(this.radioRetirerSurfSup180);
			this.groupBoxSurfSup180m.Controls.Add(this.tbSurfSup180);
			this.groupBoxSurfSup180m.Location = new System.Drawing.Point(12, 138);
			this.groupBoxSurfSup180m.Name = "groupBoxSurfSup180m";
			this.helpProvider1.SetShowHelp(this.groupBoxSurfSup180m, true);
			this.groupBoxSurfSup180m.Size = new System.Drawing.Size(238, 113);
			this.groupBoxSurfSup180m.TabIndex = 1;
			this.groupBoxSurfSup180m.TabStop = false;
			this.groupBoxSurfSup180m.Text = "La surface supérieure à ";
			// 
			// labelTransfert
			// 
			this.labelTransfert.Location = new System.Drawing.Point(9, 62);
			this.labelTransfert.Name = "labelTransfert";
			this.labelTransfert.Size = new System.Drawing.Size(217, 16);
			this.labelTransfert.TabIndex = 4;
			this.labelTransfert.Text = "Retirer et transférer vers inf. à ";
			// 
			// labelSurf3
			// 
			this.labelSurf3.AutoSize = true;
			this.labelSurf3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSurf3.Location = new System.Drawing.Point(203, 87);
			this.labelSurf3.Name = "labelSurf3";
			this.helpProvider1.SetShowHelp(this.labelSurf3, true);
			this.labelSurf3.Size = new System.Drawing.Size(21, 13);
			this.labelSurf3.TabIndex = 6;
			this.labelSurf3.Text = "m2";
			// 
			// tbSurfTansfert
			// 
			this.tbSurfTansfert.Location = new System.Drawing.Point(110, 83);
			this.tbSurfTansfert.Name = "tbSurfTansfert";
			this.helpProvider1.SetShowHelp(this.tbSurfTansfert, true);
			this.tbSurfTansfert.Size = new System.Drawing.Size(88, 20);
			this.tbSurfTansfert.TabIndex = 1;
			this.tbSurfTansfert.Text = "0";
			// 
			// labelSurf1
			// 
			this.labelSurf1.AutoSize = true;
			this.labelSurf1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSurf1.Location = new System.Drawing.Point(203, 32);
			this.labelSurf1.Name = "labelSurf1";
			this.helpProvider1.SetShowHelp(this.labelSurf1, true);
			this.labelSurf1.Size = new System.Drawing.Size(21, 13);
			this.labelSurf1.TabIndex = 5;
			this.labelSurf1.Text = "m2";
			// 
			// radioAjouterSurfSup180
			// 
			this.radioAjouterSurfSup180.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioAjouterSurfSup180.Location = new System.Drawing.Point(28, 20);
			this.radioAjouterSurfSup180.Name = "radioAjouterSurfSup180";
			this.helpProvider1.SetShowHelp(this.radioAjouterSurfSup180, true);
			this.radioAjouterSurfSup180.Size = new System.Drawing.Size(80, 16);
			this.radioAjouterSurfSup180.TabIndex = 2;
			this.radioAjouterSurfSup180.Text = "Ajouter";
			// 
			// radioRetirerSurfSup180
			// 
			this.radioRetirerSurfSup180.Checked = true;
			this.radioRetirerSurfSup180.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioRetirerSurfSup180.Location = new System.Drawing.Point(28, 38);
			this.radioRetirerSurfSup180.Name = "radioRetirerSurfSup180";
			this.helpProvider1.SetShowHelp(this.radioRetirerSurfSup180, true);
			this.radioRetirerSurfSup180.Size = new System.Drawing.Size(80, 16);
			this.radioRetirerSurfSup180.TabIndex = 3;
			this.radioRetirerSurfSup180.TabStop = true;
			this.radioRetirerSurfSup180.Text = "Retirer";
			// 
			// tbSurfSup180
			// 
			this.tbSurfSup180.Location = new System.Drawing.Point(111, 28);
			this.tbSurfSup180.Name = "tbSurfSup180";
			this.helpProvider1.SetShowHelp(this.tbSurfSup180, true);
			this.tbSurfSup180.Size = new System.Drawing.Size(88, 20);
			this.tbSurfSup180.TabIndex = 0;
			this.tbSurfSup180.Text = "0";
			// 
			// DimEquipement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(262, 387);
			this.Controls.Add(this.groupBoxSurfSup180m);
			this.Controls.Add(this.btnAnnuler);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.groupBoxSurfInf180m);
			this.Controls.Add(this.groupBoxDim);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpKeyword(this, "Web_Equipements.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DimEquipement";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dimensions";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DimEquipement_FormClosing);
			this.groupBoxDim.ResumeLayout(false);
			this.groupBoxDim.PerformLayout();
			this.groupBoxSurfInf180m.ResumeLayout(false);
			this.groupBoxSurfInf180m.PerformLayout();
			this.groupBoxSurfSup180m.ResumeLayout(false);
			this.groupBoxSurfSup180m.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
