using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace TalteNex.Forms;

/// <summary>
/// Options dialog for the DST360 keyboard-wedge meter (device 2, Telemetre3D). It reads the
/// "Appareil3D" profile values Telemetre3D reads when opened and writes them back only in
/// btnOK_Click.
/// </summary>
public class OptionsTelemetre3D : System.Windows.Forms.Form
{
	private IContainer components;

	private HelpProvider helpProvider1;

	private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAnnuler;

	private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnOK;

	private GroupBox groupBox2;

	private CheckBox checkBoxBeep;

	private CheckBox checkBoxAfficherErreur;

	private Label label1;

	private TextBox textBoxReference;

	public OptionsTelemetre3D()
	{
		InitializeComponent();
		checkBoxBeep.Checked = FormPrincipale.M_iniParam.GetValue("Appareil3D", "Beep COM", 1) != 0;
		// Telemetre3D shows its errors only for exactly 1.
		checkBoxAfficherErreur.Checked = FormPrincipale.M_iniParam.GetValue("Appareil3D", "AfficherErreur", 0) == 1;
		textBoxReference.Text = FormPrincipale.M_iniParam.GetValue("Appareil3D", "ReferenceDST360", "");
	}

	/// <summary>
	/// KeyPreview is set, so the form receives Escape and Enter before the focused control does.
	/// </summary>
	private void OptionsTelemetre3D_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == Convert.ToChar((object)Keys.Escape))
		{
			this.DialogResult = DialogResult.Cancel;
		}
		else if (e.KeyChar == Convert.ToChar((object)Keys.Return))
		{
			btnOK_Click(null, null);
		}
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		// Telemetre3D accepts a reference of exactly 14 characters, the length of its key
		// tables; an empty box clears it.
		if (textBoxReference.Text.Length != 0 && textBoxReference.Text.Length != 14)
		{
			FormPrincipale.ShowMessage("La référence DST360 doit comporter 14 caractères.");
			return;
		}
		FormPrincipale.M_iniParam.SetValue("Appareil3D", "Beep COM", checkBoxBeep.Checked ? 1 : 0);
		FormPrincipale.M_iniParam.SetValue("Appareil3D", "AfficherErreur", checkBoxAfficherErreur.Checked ? 1 : 0);
		FormPrincipale.M_iniParam.SetValue("Appareil3D", "ReferenceDST360", textBoxReference.Text);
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
		this.checkBoxAfficherErreur = new System.Windows.Forms.CheckBox();
		this.label1 = new System.Windows.Forms.Label();
		this.textBoxReference = new System.Windows.Forms.TextBox();
		this.groupBox2.SuspendLayout();
		base.SuspendLayout();
		this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
		this.btnAnnuler.AlwaysDrawBorder = true;
		this.btnAnnuler.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnAnnuler.Location = new System.Drawing.Point(288, 150);
		this.btnAnnuler.Name = "btnAnnuler";
		this.btnAnnuler.Selectable = false;
		this.helpProvider1.SetShowHelp(this.btnAnnuler, value: false);
		this.btnAnnuler.Size = new System.Drawing.Size(168, 38);
		this.btnAnnuler.TabIndex = 3;
		this.btnAnnuler.Text = "Annuler";
		this.btnAnnuler.Click += new System.EventHandler(btnAnnuler_Click);
		this.btnOK.AlwaysDrawBorder = true;
		this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnOK.Location = new System.Drawing.Point(76, 150);
		this.btnOK.Name = "btnOK";
		this.btnOK.Selectable = false;
		this.helpProvider1.SetShowHelp(this.btnOK, value: false);
		this.btnOK.Size = new System.Drawing.Size(168, 38);
		this.btnOK.TabIndex = 2;
		this.btnOK.Text = "OK";
		this.btnOK.Click += new System.EventHandler(btnOK_Click);
		this.groupBox2.Controls.Add(this.checkBoxBeep);
		this.groupBox2.Controls.Add(this.checkBoxAfficherErreur);
		this.groupBox2.Controls.Add(this.label1);
		this.groupBox2.Controls.Add(this.textBoxReference);
		this.groupBox2.Location = new System.Drawing.Point(16, 14);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(491, 116);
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
		this.checkBoxAfficherErreur.AutoSize = true;
		this.checkBoxAfficherErreur.Location = new System.Drawing.Point(51, 48);
		this.checkBoxAfficherErreur.Name = "checkBoxAfficherErreur";
		this.checkBoxAfficherErreur.Size = new System.Drawing.Size(200, 17);
		this.checkBoxAfficherErreur.TabIndex = 1;
		this.checkBoxAfficherErreur.Text = "Afficher les erreurs de transfert";
		this.checkBoxAfficherErreur.UseVisualStyleBackColor = true;
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(48, 82);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(150, 13);
		this.label1.TabIndex = 2;
		this.label1.Text = "Référence du clavier (14 caractères) :";
		this.textBoxReference.Location = new System.Drawing.Point(250, 78);
		this.textBoxReference.MaxLength = 14;
		this.textBoxReference.Name = "textBoxReference";
		this.textBoxReference.Size = new System.Drawing.Size(150, 20);
		this.textBoxReference.TabIndex = 3;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(541, 206);
		base.Controls.Add(this.groupBox2);
		base.Controls.Add(this.btnAnnuler);
		base.Controls.Add(this.btnOK);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.helpProvider1.SetHelpKeyword(this, "Web_Telemetre_3D.htm");
		this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "OptionsTelemetre3D";
		this.helpProvider1.SetShowHelp(this, value: true);
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Télémètre 3D";
		base.KeyPress += new System.Windows.Forms.KeyPressEventHandler(OptionsTelemetre3D_KeyPress);
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		base.ResumeLayout(false);
	}
}
