namespace TalteNex.Forms.Piece
{
	partial class NumerotationParois
	{
		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Numbering style (letters, digits or Roman numerals, with their case), direction round the
		/// room, position of the labels and repositioning. OK and Cancel close the dialog through
		/// their DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.radRadioButtonLettres = new Telerik.WinControls.UI.RadRadioButton();
			this.radRadioButtonChiffre = new Telerik.WinControls.UI.RadRadioButton();
			this.radRadioButtonRomain = new Telerik.WinControls.UI.RadRadioButton();
			this.radToggleSwitchMaj = new Telerik.WinControls.UI.RadToggleSwitch();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.radToggleSwitchSens = new Telerik.WinControls.UI.RadToggleSwitch();
			this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
			this.radToggleSwitchPosition = new Telerik.WinControls.UI.RadToggleSwitch();
			this.checkBoxRepositionner = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// radLabel1
			//
			this.radLabel1.AutoSize = true;
			this.radLabel1.Location = new System.Drawing.Point(16, 16);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Text = "Numéroter avec (à droite : majuscules) :";
			//
			// radRadioButtonLettres
			//
			this.radRadioButtonLettres.AutoSize = true;
			this.radRadioButtonLettres.Checked = true;
			this.radRadioButtonLettres.Location = new System.Drawing.Point(32, 40);
			this.radRadioButtonLettres.Name = "radRadioButtonLettres";
			this.radRadioButtonLettres.TabIndex = 0;
			this.radRadioButtonLettres.Text = "Des lettres (A, B, C...)";
			this.radRadioButtonLettres.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonLettres_ToggleStateChanged);
			//
			// radRadioButtonChiffre
			//
			this.radRadioButtonChiffre.AutoSize = true;
			this.radRadioButtonChiffre.Location = new System.Drawing.Point(32, 64);
			this.radRadioButtonChiffre.Name = "radRadioButtonChiffre";
			this.radRadioButtonChiffre.TabIndex = 1;
			this.radRadioButtonChiffre.Text = "Des chiffres (1, 2, 3...)";
			this.radRadioButtonChiffre.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonChiffre_ToggleStateChanged);
			//
			// radRadioButtonRomain
			//
			this.radRadioButtonRomain.AutoSize = true;
			this.radRadioButtonRomain.Location = new System.Drawing.Point(32, 88);
			this.radRadioButtonRomain.Name = "radRadioButtonRomain";
			this.radRadioButtonRomain.TabIndex = 2;
			this.radRadioButtonRomain.Text = "Des chiffres romains (I, II, III...)";
			this.radRadioButtonRomain.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radRadioButtonRomain_ToggleStateChanged);
			//
			// radToggleSwitchMaj
			//
			this.radToggleSwitchMaj.Location = new System.Drawing.Point(250, 52);
			this.radToggleSwitchMaj.Name = "radToggleSwitchMaj";
			this.radToggleSwitchMaj.Size = new System.Drawing.Size(60, 24);
			this.radToggleSwitchMaj.TabIndex = 3;
			this.radToggleSwitchMaj.Value = true;
			this.radToggleSwitchMaj.EnabledChanged += new System.EventHandler(this.radToggleSwitchMaj_EnabledChanged);
			//
			// radLabel2
			//
			this.radLabel2.AutoSize = true;
			this.radLabel2.Location = new System.Drawing.Point(16, 128);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Text = "Sens horaire :";
			//
			// radToggleSwitchSens
			//
			this.radToggleSwitchSens.Location = new System.Drawing.Point(250, 124);
			this.radToggleSwitchSens.Name = "radToggleSwitchSens";
			this.radToggleSwitchSens.Size = new System.Drawing.Size(60, 24);
			this.radToggleSwitchSens.TabIndex = 4;
			this.radToggleSwitchSens.Value = true;
			//
			// radLabel3
			//
			this.radLabel3.AutoSize = true;
			this.radLabel3.Location = new System.Drawing.Point(16, 164);
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.Text = "Etiquettes à l'extérieur de la pièce :";
			//
			// radToggleSwitchPosition
			//
			this.radToggleSwitchPosition.Location = new System.Drawing.Point(250, 160);
			this.radToggleSwitchPosition.Name = "radToggleSwitchPosition";
			this.radToggleSwitchPosition.Size = new System.Drawing.Size(60, 24);
			this.radToggleSwitchPosition.TabIndex = 5;
			this.radToggleSwitchPosition.Value = true;
			//
			// checkBoxRepositionner
			//
			this.checkBoxRepositionner.AutoSize = true;
			this.checkBoxRepositionner.Location = new System.Drawing.Point(19, 200);
			this.checkBoxRepositionner.Name = "checkBoxRepositionner";
			this.checkBoxRepositionner.TabIndex = 6;
			this.checkBoxRepositionner.Text = "Toujours repositionner les étiquettes";
			this.checkBoxRepositionner.UseVisualStyleBackColor = true;
			//
			// btnOk
			//
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(64, 240);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 28);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			//
			// btnAnnuler
			//
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.Location = new System.Drawing.Point(180, 240);
			this.btnAnnuler.Name = "btnAnnuler";
			this.btnAnnuler.Size = new System.Drawing.Size(90, 28);
			this.btnAnnuler.TabIndex = 8;
			this.btnAnnuler.Text = "Annuler";
			this.btnAnnuler.UseVisualStyleBackColor = true;
			//
			// NumerotationParois
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnnuler;
			this.ClientSize = new System.Drawing.Size(334, 284);
			this.Controls.Add(this.radLabel1);
			this.Controls.Add(this.radRadioButtonLettres);
			this.Controls.Add(this.radRadioButtonChiffre);
			this.Controls.Add(this.radRadioButtonRomain);
			this.Controls.Add(this.radToggleSwitchMaj);
			this.Controls.Add(this.radLabel2);
			this.Controls.Add(this.radToggleSwitchSens);
			this.Controls.Add(this.radLabel3);
			this.Controls.Add(this.radToggleSwitchPosition);
			this.Controls.Add(this.checkBoxRepositionner);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnAnnuler);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NumerotationParois";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Numérotation des parois";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
