/*
 * Shows the Bluetooth Smart DISTO's beep and error-display flags as two check boxes. Escape or
 * Cancel closes without saving. Return takes the same path as OK, which saves each box as 1 or 0.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace TalteNex.Forms;

/// <summary>
/// Options dialog for the DISTO Bluetooth Smart (device 1). The device needs no port: only the
/// two "General" flags Telemetre.MajChampIniDynamique reads are edited, read when opened and
/// written back only in btnOK_Click.
/// </summary>
public class OptionsNewBluetooth : System.Windows.Forms.Form
{
	private IContainer components;

	private HelpProvider helpProvider1;

	private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAnnuler;

	private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnOK;

	private GroupBox groupBox2;

	private CheckBox checkBoxBeep;

	private CheckBox checkBoxException;

	public OptionsNewBluetooth()
	{
		InitializeComponent();
		// Any nonzero stored value shows as checked, so a stored 2 reads back as checked and
		// becomes 1 after OK.
		checkBoxBeep.Checked = FormPrincipale.M_iniParam.GetValue("General", "Beep COM", 1) != 0;
		checkBoxException.Checked = FormPrincipale.M_iniParam.GetValue("General", "Exception COM", 1) != 0;
	}

	private void OptionsNewBluetooth_KeyPress(object sender, KeyPressEventArgs e)
	{
		// KeyPreview is set in InitializeComponent, so this sees Escape and Return even while a
		// check box has focus.
		if (e.KeyChar == Convert.ToChar((object)Keys.Escape))
		{
			this.DialogResult = DialogResult.Cancel;
		}
		else if (e.KeyChar == Convert.ToChar((object)Keys.Return))
		{
			// The handler ignores its arguments, so passing nulls runs the same save as a click.
			btnOK_Click(null, null);
		}
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		FormPrincipale.M_iniParam.SetValue("General", "Beep COM", checkBoxBeep.Checked ? 1 : 0);
		FormPrincipale.M_iniParam.SetValue("General", "Exception COM", checkBoxException.Checked ? 1 : 0);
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

	private void InitializeComponent()
	{
		this.helpProvider1 = new System.Windows.Forms.HelpProvider();
		this.btnAnnuler = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
		this.btnOK = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.checkBoxBeep = new System.Windows.Forms.CheckBox();
		this.checkBoxException = new System.Windows.Forms.CheckBox();
		this.groupBox2.SuspendLayout();
		base.SuspendLayout();
		this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
		this.btnAnnuler.AlwaysDrawBorder = true;
		this.btnAnnuler.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnAnnuler.Location = new System.Drawing.Point(288, 120);
		this.btnAnnuler.Name = "btnAnnuler";
		this.btnAnnuler.Selectable = false;
		this.helpProvider1.SetShowHelp(this.btnAnnuler, value: false);
		this.btnAnnuler.Size = new System.Drawing.Size(168, 38);
		this.btnAnnuler.TabIndex = 3;
		this.btnAnnuler.Text = "Annuler";
		this.btnAnnuler.Click += new System.EventHandler(btnAnnuler_Click);
		this.btnOK.AlwaysDrawBorder = true;
		this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnOK.Location = new System.Drawing.Point(76, 120);
		this.btnOK.Name = "btnOK";
		this.btnOK.Selectable = false;
		this.helpProvider1.SetShowHelp(this.btnOK, value: false);
		this.btnOK.Size = new System.Drawing.Size(168, 38);
		this.btnOK.TabIndex = 2;
		this.btnOK.Text = "OK";
		this.btnOK.Click += new System.EventHandler(btnOK_Click);
		this.groupBox2.Controls.Add(this.checkBoxBeep);
		this.groupBox2.Controls.Add(this.checkBoxException);
		this.groupBox2.Location = new System.Drawing.Point(16, 14);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(491, 84);
		this.groupBox2.TabIndex = 0;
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
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(541, 176);
		base.Controls.Add(this.groupBox2);
		base.Controls.Add(this.btnAnnuler);
		base.Controls.Add(this.btnOK);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.helpProvider1.SetHelpKeyword(this, "Web_Disto.htm");
		this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "OptionsNewBluetooth";
		this.helpProvider1.SetShowHelp(this, value: true);
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "DISTO Bluetooth Smart";
		base.KeyPress += new System.Windows.Forms.KeyPressEventHandler(OptionsNewBluetooth_KeyPress);
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		base.ResumeLayout(false);
	}
}
