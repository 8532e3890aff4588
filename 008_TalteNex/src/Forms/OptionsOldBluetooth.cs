/*
 * Edits the COM port, reply time limit, command confirmation, beep, error display, delayed-measure
 * delay and tracking duration of the serial DISTO. The constructor makes every numeric control
 * integer-only and fills it from FormPrincipale.M_iniParam, lifting the port to at least 1 and the
 * wait to at least 0. OK reads each control back, applying the same floors, or skips a value it
 * cannot use. It then closes the dialog. Escape and Cancel close without writing anything.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace TalteNex.Forms;

/// <summary>
/// Options dialog for the DISTO on a serial or Bluetooth COM port (device 0, Telemetre). It reads
/// the "General" profile values Telemetre reads when opened and writes them back only in
/// btnOK_Click.
/// </summary>
public class OptionsOldBluetooth : System.Windows.Forms.Form
{
	private IContainer components;

	private HelpProvider helpProvider1;

	private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAnnuler;

	private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnOK;

	private GroupBox groupBox1;

	private Label label2;

	private Commun.XD2Components.Controls.NumericComboBox comboBoxPort;

	private Label label3;

	/// <summary>
	/// Reply time limit in milliseconds (label4), stored under "Attente COM".
	/// </summary>
	private Commun.XD2Components.Controls.NumericEdit textBoxTemps;

	private Label label4;

	private CheckBox checkBoxConfirme;

	private GroupBox groupBox2;

	private CheckBox checkBoxBeep;

	private CheckBox checkBoxException;

	private Label label5;

	/// <summary>
	/// Delay before a measure, in seconds per label6, stored under "Temporisation".
	/// </summary>
	private Commun.XD2Components.Controls.NumericEdit textBoxTemporisation;

	private Label label6;

	private Label label7;

	/// <summary>
	/// Tracking mode duration in seconds per label8, stored under "DureeTracking".
	/// </summary>
	private Commun.XD2Components.Controls.NumericEdit textBoxDureeTracking;

	private Label label8;

	public OptionsOldBluetooth()
	{
		InitializeComponent();
		// Port numbers are whole and at least 1, hence no decimals and the Positive interval.
		comboBoxPort.SetChiffresApresVirgule(0);
		comboBoxPort.SetInputType(Commun.XD2Components.Controls.NumericComboBox.NumericEditType.Integer);
		comboBoxPort.SetIntervalValue(Commun.XD2Components.Controls.NumericComboBox.IntervalEditType.Positive);
		// Same default and floor as Telemetre.InitialiserPortCom: a stored 0 or less shows as 1.
		int iPort = FormPrincipale.M_iniParam.GetValue("General", "Port COM", 6);
		if (iPort < 1)
		{
			iPort = 1;
		}
		comboBoxPort.Text = iPort.ToString();
		textBoxTemps.SetChiffresApresVirgule(0);
		textBoxTemps.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Integer);
		textBoxTemps.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.PositiveOrNull);
		// Below 1 Telemetre waits without limit, so 0 is kept as typed.
		int iAttente = FormPrincipale.M_iniParam.GetValue("General", "Attente COM", 700);
		if (iAttente < 0)
		{
			iAttente = 0;
		}
		textBoxTemps.Text = iAttente.ToString();
		// Confirmation falls back to 0 while beep and errors fall back to 1. Any nonzero stored
		// value ticks the box.
		checkBoxConfirme.Checked = FormPrincipale.M_iniParam.GetValue("General", "Confirme COM", 0) != 0;
		checkBoxBeep.Checked = FormPrincipale.M_iniParam.GetValue("General", "Beep COM", 1) != 0;
		checkBoxException.Checked = FormPrincipale.M_iniParam.GetValue("General", "Exception COM", 1) != 0;
		textBoxTemporisation.SetChiffresApresVirgule(0);
		textBoxTemporisation.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Integer);
		// PositiveOrNull lets 0 through, matching the iTemporisation >= 0 test in btnOK_Click.
		textBoxTemporisation.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.PositiveOrNull);
		// Unlike the port and the wait, this value is shown unclamped. A stored -2 appears as is,
		// and if left that way the save test keeps the profile value.
		textBoxTemporisation.Text = FormPrincipale.M_iniParam.GetValue("General", "Temporisation", 3).ToString();
		textBoxDureeTracking.SetChiffresApresVirgule(0);
		textBoxDureeTracking.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Integer);
		// Positive here pairs with the iDureeTracking > 0 test on save.
		textBoxDureeTracking.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.Positive);
		textBoxDureeTracking.Text = FormPrincipale.M_iniParam.GetValue("General", "DureeTracking", 10).ToString();
	}

	private void OptionsOldBluetooth_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == Convert.ToChar(Keys.Escape))
		{
			this.DialogResult = DialogResult.Cancel;
		}
		else if (e.KeyChar == Convert.ToChar(Keys.Return))
		{
			// Return saves exactly as the OK button does.
			btnOK_Click(null, null);
		}
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		// A value that cannot be read leaves the stored one unchanged.
		if (comboBoxPort.GetValue(out int iPort))
		{
			// Same floor as the constructor: a typed 0 is saved as 1.
			if (iPort < 1)
			{
				iPort = 1;
			}
			FormPrincipale.M_iniParam.SetValue("General", "Port COM", iPort);
		}
		if (textBoxTemps.GetValue(out int iAttente))
		{
			// A typed -100 is saved as 0, which keeps the no-limit meaning.
			if (iAttente < 0)
			{
				iAttente = 0;
			}
			FormPrincipale.M_iniParam.SetValue("General", "Attente COM", iAttente);
		}
		// The check boxes are always saved, whatever happened to the numeric fields above.
		FormPrincipale.M_iniParam.SetValue("General", "Confirme COM", checkBoxConfirme.Checked ? 1 : 0);
		FormPrincipale.M_iniParam.SetValue("General", "Beep COM", checkBoxBeep.Checked ? 1 : 0);
		FormPrincipale.M_iniParam.SetValue("General", "Exception COM", checkBoxException.Checked ? 1 : 0);
		// Here an out-of-range value is skipped rather than clamped, so typing -1 keeps the stored
		// delay.
		if (textBoxTemporisation.GetValue(out int iTemporisation) && iTemporisation >= 0)
		{
			FormPrincipale.M_iniParam.SetValue("General", "Temporisation", iTemporisation);
		}
		// Zero is skipped too, so a duration of 0 leaves the stored one.
		if (textBoxDureeTracking.GetValue(out int iDureeTracking) && iDureeTracking > 0)
		{
			FormPrincipale.M_iniParam.SetValue("General", "DureeTracking", iDureeTracking);
		}
		// The dialog closes with OK even when some values above were skipped.
		this.DialogResult = DialogResult.OK;
	}

	private void btnAnnuler_Click(object sender, EventArgs e)
	{
		this.DialogResult = DialogResult.Cancel;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// F1 on the form opens topic Web_Disto.htm of TalteNex_fr.chm through helpProvider1, with help
	/// switched off on the two buttons. KeyPreview lets OptionsOldBluetooth_KeyPress see keys
	/// before the focused control.
	/// </summary>
	private void InitializeComponent()
	{
		this.helpProvider1 = new System.Windows.Forms.HelpProvider();
		this.btnAnnuler = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
		this.btnOK = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.label2 = new System.Windows.Forms.Label();
		this.comboBoxPort = new Commun.XD2Components.Controls.NumericComboBox();
		this.label3 = new System.Windows.Forms.Label();
		this.textBoxTemps = new Commun.XD2Components.Controls.NumericEdit();
		this.label4 = new System.Windows.Forms.Label();
		this.checkBoxConfirme = new System.Windows.Forms.CheckBox();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.checkBoxBeep = new System.Windows.Forms.CheckBox();
		this.checkBoxException = new System.Windows.Forms.CheckBox();
		this.label5 = new System.Windows.Forms.Label();
		this.textBoxTemporisation = new Commun.XD2Components.Controls.NumericEdit();
		this.label6 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.textBoxDureeTracking = new Commun.XD2Components.Controls.NumericEdit();
		this.label8 = new System.Windows.Forms.Label();
		this.groupBox1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		base.SuspendLayout();
		this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
		this.btnAnnuler.AlwaysDrawBorder = true;
		this.btnAnnuler.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnAnnuler.Location = new System.Drawing.Point(288, 310);
		this.btnAnnuler.Name = "btnAnnuler";
		this.btnAnnuler.Selectable = false;
		this.helpProvider1.SetShowHelp(this.btnAnnuler, value: false);
		this.btnAnnuler.Size = new System.Drawing.Size(168, 38);
		this.btnAnnuler.TabIndex = 3;
		this.btnAnnuler.Text = "Annuler";
		this.btnAnnuler.Click += new System.EventHandler(btnAnnuler_Click);
		this.btnOK.AlwaysDrawBorder = true;
		this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnOK.Location = new System.Drawing.Point(76, 310);
		this.btnOK.Name = "btnOK";
		this.btnOK.Selectable = false;
		this.helpProvider1.SetShowHelp(this.btnOK, value: false);
		this.btnOK.Size = new System.Drawing.Size(168, 38);
		this.btnOK.TabIndex = 2;
		this.btnOK.Text = "OK";
		this.btnOK.Click += new System.EventHandler(btnOK_Click);
		this.groupBox1.Controls.Add(this.label2);
		this.groupBox1.Controls.Add(this.comboBoxPort);
		this.groupBox1.Controls.Add(this.label3);
		this.groupBox1.Controls.Add(this.textBoxTemps);
		this.groupBox1.Controls.Add(this.label4);
		this.groupBox1.Controls.Add(this.checkBoxConfirme);
		this.groupBox1.Location = new System.Drawing.Point(16, 14);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(491, 126);
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Connexion DISTO";
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(48, 29);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(59, 13);
		this.label2.TabIndex = 0;
		this.label2.Text = "Port COM :";
		this.comboBoxPort.FormattingEnabled = true;
		this.comboBoxPort.Items.AddRange(new object[10] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
		this.comboBoxPort.Location = new System.Drawing.Point(150, 24);
		this.comboBoxPort.Name = "comboBoxPort";
		this.comboBoxPort.Size = new System.Drawing.Size(78, 21);
		this.comboBoxPort.TabIndex = 1;
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(48, 60);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(71, 13);
		this.label3.TabIndex = 2;
		this.label3.Text = "Temps limite :";
		this.textBoxTemps.Location = new System.Drawing.Point(150, 56);
		this.textBoxTemps.Name = "textBoxTemps";
		this.textBoxTemps.Size = new System.Drawing.Size(79, 20);
		this.textBoxTemps.TabIndex = 3;
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(244, 60);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(20, 13);
		this.label4.TabIndex = 4;
		this.label4.Text = "ms";
		this.checkBoxConfirme.AutoSize = true;
		this.checkBoxConfirme.Location = new System.Drawing.Point(51, 92);
		this.checkBoxConfirme.Name = "checkBoxConfirme";
		this.checkBoxConfirme.Size = new System.Drawing.Size(250, 17);
		this.checkBoxConfirme.TabIndex = 5;
		this.checkBoxConfirme.Text = "Confirmer chaque commande envoyée au DISTO";
		this.checkBoxConfirme.UseVisualStyleBackColor = true;
		this.groupBox2.Controls.Add(this.checkBoxBeep);
		this.groupBox2.Controls.Add(this.checkBoxException);
		this.groupBox2.Controls.Add(this.label5);
		this.groupBox2.Controls.Add(this.textBoxTemporisation);
		this.groupBox2.Controls.Add(this.label6);
		this.groupBox2.Controls.Add(this.label7);
		this.groupBox2.Controls.Add(this.textBoxDureeTracking);
		this.groupBox2.Controls.Add(this.label8);
		this.groupBox2.Location = new System.Drawing.Point(16, 150);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(491, 140);
		this.groupBox2.TabIndex = 1;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Options";
		this.checkBoxBeep.AutoSize = true;
		this.checkBoxBeep.Location = new System.Drawing.Point(51, 24);
		this.checkBoxBeep.Name = "checkBoxBeep";
		this.checkBoxBeep.Size = new System.Drawing.Size(200, 17);
		this.checkBoxBeep.TabIndex = 0;
		this.checkBoxBeep.Text = "Emettre un bip à la réception d'une valeur";
		this.checkBoxBeep.UseVisualStyleBackColor = true;
		this.checkBoxException.AutoSize = true;
		this.checkBoxException.Location = new System.Drawing.Point(51, 48);
		this.checkBoxException.Name = "checkBoxException";
		this.checkBoxException.Size = new System.Drawing.Size(200, 17);
		this.checkBoxException.TabIndex = 1;
		this.checkBoxException.Text = "Afficher les erreurs de communication";
		this.checkBoxException.UseVisualStyleBackColor = true;
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(48, 80);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(150, 13);
		this.label5.TabIndex = 2;
		this.label5.Text = "Mesure différée après :";
		this.textBoxTemporisation.Location = new System.Drawing.Point(230, 76);
		this.textBoxTemporisation.Name = "textBoxTemporisation";
		this.textBoxTemporisation.Size = new System.Drawing.Size(53, 20);
		this.textBoxTemporisation.TabIndex = 3;
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(290, 80);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(12, 13);
		this.label6.TabIndex = 4;
		this.label6.Text = "s";
		this.label7.AutoSize = true;
		this.label7.Location = new System.Drawing.Point(48, 108);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(150, 13);
		this.label7.TabIndex = 5;
		this.label7.Text = "Durée du mode tracking :";
		this.textBoxDureeTracking.Location = new System.Drawing.Point(230, 104);
		this.textBoxDureeTracking.Name = "textBoxDureeTracking";
		this.textBoxDureeTracking.Size = new System.Drawing.Size(53, 20);
		this.textBoxDureeTracking.TabIndex = 6;
		this.label8.AutoSize = true;
		this.label8.Location = new System.Drawing.Point(290, 108);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(12, 13);
		this.label8.TabIndex = 7;
		this.label8.Text = "s";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(541, 368);
		base.Controls.Add(this.groupBox2);
		base.Controls.Add(this.groupBox1);
		base.Controls.Add(this.btnAnnuler);
		base.Controls.Add(this.btnOK);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.helpProvider1.SetHelpKeyword(this, "Web_Disto.htm");
		this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "OptionsOldBluetooth";
		this.helpProvider1.SetShowHelp(this, value: true);
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "DISTO (port COM)";
		base.KeyPress += new System.Windows.Forms.KeyPressEventHandler(OptionsOldBluetooth_KeyPress);
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		base.ResumeLayout(false);
	}
}
