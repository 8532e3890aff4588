/*
 * Edits the "Disto3D" section of the shared settings store FormPrincipale.M_iniParam through a
 * fixed-size dialog. The constructor sets up the numeric controls, reads each setting with a
 * default, clamps the port and wait time, and fills the controls. btnOK_Click reads the controls
 * back, clamps again, writes every value and closes the dialog. Nothing is written to the store
 * except in btnOK_Click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ResourceLoader = Commun.ResourceLoader;
using VizaPont = VizaLien.VizaPont;
namespace TalteNex.Forms;

public class OptionsDisto3D : System.Windows.Forms.Form
{
	private IContainer components;

	private HelpProvider helpProvider1;

	private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAnnuler;

	private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnOK;

	private GroupBox groupBox1;

	private GroupBox groupBox3;

	private CheckBox checkBoxIntegrerOnglet;

	private Label label1;

	private Button buttonChangerRep;

	private TextBox textBoxRep;

	private Label label2;

	private Label label3;

	private Commun.XD2Components.Controls.NumericComboBox comboBoxPort;

	private Label label4;

	private Commun.XD2Components.Controls.NumericEdit textBoxTemps;

	private GroupBox groupBox2;

	private Label labelUnite;

	private Commun.XD2Components.Controls.NumericEdit textBoxAlerteEcart;

	private Label label5;

	private Label label6;

	private CheckBox checkBoxAlerteEcart3D;

	private CheckBox checkBoxBeepFor3D;

	private TextBox textBoxTitreLeica;

	private Label label7;

	public OptionsDisto3D()
	{
		InitializeComponent();
		// The port combo accepts only positive whole numbers with no decimals.
		comboBoxPort.SetChiffresApresVirgule(0);
		comboBoxPort.SetInputType(Commun.XD2Components.Controls.NumericComboBox.NumericEditType.Integer);
		comboBoxPort.SetIntervalValue(Commun.XD2Components.Controls.NumericComboBox.IntervalEditType.Positive);
		// The port defaults to 70 when the key is absent; a stored 0 or a negative value is shown
		// as "1".
		int iPort = FormPrincipale.M_iniParam.GetValue("Disto3D", "Port COM", 70);
		if (iPort < 1)
		{
			iPort = 1;
		}
		comboBoxPort.Text = iPort.ToString();
		checkBoxBeepFor3D.Checked = FormPrincipale.M_iniParam.GetValue("Disto3D", "Beep COM", 1) == 1;
		checkBoxAlerteEcart3D.Checked = FormPrincipale.M_iniParam.GetValue("Disto3D", "Utiliser Alerte Ecart", 1) == 1;
		textBoxAlerteEcart.SetChiffresApresVirgule(3);
		textBoxAlerteEcart.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
		textBoxAlerteEcart.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.Positive);
		// The gap is stored in the default unit and passed to SetNumeric with the length unit
		// type; btnOK_Click converts the edited value back with UniteCouranteVersDefaut.
		double dEcart = FormPrincipale.M_iniParam.GetValue("Disto3D", "Ecart Mur Ouv", 0.2);
		Com_Generic.SetNumeric(textBoxAlerteEcart, VizaPont.enumTypeUnite.LONGUEUR, dEcart);
		// Replaces the designer's placeholder "m" with the symbol of the current length unit.
		labelUnite.Text = Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR);
		textBoxTemps.SetChiffresApresVirgule(0);
		textBoxTemps.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Integer);
		textBoxTemps.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.PositiveOrNull);
		int iAttente = FormPrincipale.M_iniParam.GetValue("Disto3D", "Attente COM", 500);
		// The wait time is clamped before display: -5 shows as 0, 12000 shows as 10000, and the
		// default 500 is shown unchanged.
		if (iAttente < 0)
		{
			iAttente = 0;
		}
		else if (iAttente > 9999)
		{
			iAttente = 10000;
		}
		textBoxTemps.Text = iAttente.ToString();
		// Only a stored value of exactly 1 checks the box; any other value leaves it unchecked.
		if (FormPrincipale.M_iniParam.GetValue("Disto3D", "Integrer LEICA", 0) == 1)
		{
			checkBoxIntegrerOnglet.Checked = true;
		}
		textBoxRep.Text = FormPrincipale.M_iniParam.GetValue("Disto3D", "Rep Installation", "C:\\Program Files\\Leica Geosystems\\3D Disto");
		textBoxTitreLeica.Text = FormPrincipale.M_iniParam.GetValue("Disto3D", "Titre Leica", "3D Disto");
	}

	/// <summary>
	/// Starts from the stored directory, not the text box's current text, and falls back to the
	/// common program files folder when that value is empty. textBoxRep is read-only, so this
	/// dialog is the only way to edit it. Any exception leaves the text box unchanged.
	/// </summary>
	private void buttonChangerRep_Click(object sender, EventArgs e)
	{
		try
		{
			using FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			string strRep = FormPrincipale.M_iniParam.GetValue("Disto3D", "Rep Installation", "C:\\Program Files\\Leica Geosystems\\3D Disto");
			if (strRep == "")
			{
				folderBrowserDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
			}
			else
			{
				folderBrowserDialog.SelectedPath = strRep;
			}
			folderBrowserDialog.ShowNewFolderButton = false;
			folderBrowserDialog.Description = ResourceLoader.LoadString("IDS_REP_INSTALL_LEICA");
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				textBoxRep.Text = folderBrowserDialog.SelectedPath;
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// KeyPreview is enabled in InitializeComponent, so the form sees keys before its controls do.
	/// Escape closes the dialog without saving, while Enter runs the OK handler with null arguments
	/// and so saves.
	/// </summary>
	private void OptionsDisto3D_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == Convert.ToChar(Keys.Escape))
		{
			this.DialogResult = DialogResult.OK;
		}
		else if (e.KeyChar == Convert.ToChar(Keys.Return))
		{
			btnOK_Click(null, null);
		}
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		// An empty title is reset to the default text before it is stored.
		if (textBoxTitreLeica.Text.Length == 0)
		{
			textBoxTitreLeica.Text = "3D Disto";
		}
		// The port is written only when the text parses. Otherwise the earlier stored value stays.
		if (comboBoxPort.GetValue(out int iPort))
		{
			if (iPort < 1)
			{
				iPort = 1;
			}
			FormPrincipale.M_iniParam.SetValue("Disto3D", "Port COM", iPort);
		}
		if (textBoxTemps.GetValue(out int iAttente))
		{
			if (iAttente < 0)
			{
				iAttente = 0;
			}
			else if (iAttente > 9999)
			{
				iAttente = 10000;
			}
			FormPrincipale.M_iniParam.SetValue("Disto3D", "Attente COM", iAttente);
		}
		FormPrincipale.M_iniParam.SetValue("Disto3D", "Beep COM", checkBoxBeepFor3D.Checked ? 1 : 0);
		FormPrincipale.M_iniParam.SetValue("Disto3D", "Utiliser Alerte Ecart", checkBoxAlerteEcart3D.Checked ? 1 : 0);
		// The gap is saved only when it parses and is strictly positive, so entering 0 keeps the
		// previous value.
		if (textBoxAlerteEcart.GetValue(out double dEcart) && dEcart > 0.0)
		{
			dEcart = Unites.UniteCouranteVersDefaut(dEcart, VizaPont.enumTypeUnite.LONGUEUR);
			FormPrincipale.M_iniParam.SetValue("Disto3D", "Ecart Mur Ouv", dEcart);
		}
		// The check box and text values are written unconditionally.
		FormPrincipale.M_iniParam.SetValue("Disto3D", "Integrer LEICA", checkBoxIntegrerOnglet.Checked ? 1 : 0);
		FormPrincipale.M_iniParam.SetValue("Disto3D", "Rep Installation", textBoxRep.Text);
		FormPrincipale.M_iniParam.SetValue("Disto3D", "Titre Leica", textBoxTitreLeica.Text);
		this.DialogResult = DialogResult.OK;
	}

	/// <summary>
	/// Closes the dialog without writing any setting.
	/// </summary>
	private void btnAnnuler_Click(object sender, EventArgs e)
	{
		this.DialogResult = DialogResult.OK;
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
	/// Lays out three group boxes (connection, options, directory and title) above the OK and
	/// Annuler buttons, and wires the click and key handlers.
	/// </summary>
	private void InitializeComponent()
	{
		this.helpProvider1 = new System.Windows.Forms.HelpProvider();
		this.btnAnnuler = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
		this.btnOK = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.textBoxTemps = new Commun.XD2Components.Controls.NumericEdit();
		this.label4 = new System.Windows.Forms.Label();
		this.comboBoxPort = new Commun.XD2Components.Controls.NumericComboBox();
		this.label3 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.groupBox3 = new System.Windows.Forms.GroupBox();
		this.buttonChangerRep = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.textBoxRep = new System.Windows.Forms.TextBox();
		this.checkBoxIntegrerOnglet = new System.Windows.Forms.CheckBox();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.labelUnite = new System.Windows.Forms.Label();
		this.textBoxAlerteEcart = new Commun.XD2Components.Controls.NumericEdit();
		this.label5 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.checkBoxAlerteEcart3D = new System.Windows.Forms.CheckBox();
		this.checkBoxBeepFor3D = new System.Windows.Forms.CheckBox();
		this.label7 = new System.Windows.Forms.Label();
		this.textBoxTitreLeica = new System.Windows.Forms.TextBox();
		this.groupBox1.SuspendLayout();
		this.groupBox3.SuspendLayout();
		this.groupBox2.SuspendLayout();
		base.SuspendLayout();
		this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
		this.btnAnnuler.AlwaysDrawBorder = true;
		this.btnAnnuler.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnAnnuler.Location = new System.Drawing.Point(288, 430);
		this.btnAnnuler.Name = "btnAnnuler";
		this.btnAnnuler.Selectable = false;
		this.helpProvider1.SetShowHelp(this.btnAnnuler, value: false);
		this.btnAnnuler.Size = new System.Drawing.Size(168, 38);
		this.btnAnnuler.TabIndex = 3;
		this.btnAnnuler.Text = "Annuler";
		this.btnAnnuler.Click += new System.EventHandler(btnAnnuler_Click);
		this.btnOK.AlwaysDrawBorder = true;
		this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
		this.btnOK.Location = new System.Drawing.Point(76, 430);
		this.btnOK.Name = "btnOK";
		this.btnOK.Selectable = false;
		this.helpProvider1.SetShowHelp(this.btnOK, value: false);
		this.btnOK.Size = new System.Drawing.Size(168, 38);
		this.btnOK.TabIndex = 2;
		this.btnOK.Text = "OK";
		this.btnOK.Click += new System.EventHandler(btnOK_Click);
		this.groupBox1.Controls.Add(this.textBoxTemps);
		this.groupBox1.Controls.Add(this.label4);
		this.groupBox1.Controls.Add(this.comboBoxPort);
		this.groupBox1.Controls.Add(this.label3);
		this.groupBox1.Controls.Add(this.label2);
		this.groupBox1.Location = new System.Drawing.Point(16, 14);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(491, 101);
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Connexion 3D Disto";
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
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(48, 29);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(59, 13);
		this.label2.TabIndex = 0;
		this.label2.Text = "Port COM :";
		this.groupBox3.Controls.Add(this.textBoxTitreLeica);
		this.groupBox3.Controls.Add(this.label7);
		this.groupBox3.Controls.Add(this.buttonChangerRep);
		this.groupBox3.Controls.Add(this.label1);
		this.groupBox3.Controls.Add(this.textBoxRep);
		this.groupBox3.Controls.Add(this.checkBoxIntegrerOnglet);
		this.groupBox3.Location = new System.Drawing.Point(16, 274);
		this.groupBox3.Name = "groupBox3";
		this.groupBox3.Size = new System.Drawing.Size(491, 137);
		this.groupBox3.TabIndex = 1;
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = "Logiciel LEICA 3D DISTO";
		this.buttonChangerRep.Location = new System.Drawing.Point(395, 45);
		this.buttonChangerRep.Name = "buttonChangerRep";
		this.buttonChangerRep.Size = new System.Drawing.Size(75, 23);
		this.buttonChangerRep.TabIndex = 2;
		this.buttonChangerRep.Text = "Changer...";
		this.buttonChangerRep.UseVisualStyleBackColor = true;
		this.buttonChangerRep.Click += new System.EventHandler(buttonChangerRep_Click);
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(19, 24);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(122, 13);
		this.label1.TabIndex = 0;
		this.label1.Text = "Répertoire d'installation :";
		this.textBoxRep.Location = new System.Drawing.Point(54, 46);
		this.textBoxRep.Name = "textBoxRep";
		this.textBoxRep.ReadOnly = true;
		this.textBoxRep.Size = new System.Drawing.Size(332, 20);
		this.textBoxRep.TabIndex = 1;
		this.checkBoxIntegrerOnglet.AutoSize = true;
		this.checkBoxIntegrerOnglet.Location = new System.Drawing.Point(23, 108);
		this.checkBoxIntegrerOnglet.Name = "checkBoxIntegrerOnglet";
		this.checkBoxIntegrerOnglet.Size = new System.Drawing.Size(210, 17);
		this.checkBoxIntegrerOnglet.TabIndex = 3;
		this.checkBoxIntegrerOnglet.Text = "Intégrer le logiciel aux onglets de Viz'All";
		this.checkBoxIntegrerOnglet.UseVisualStyleBackColor = true;
		this.groupBox2.Controls.Add(this.labelUnite);
		this.groupBox2.Controls.Add(this.textBoxAlerteEcart);
		this.groupBox2.Controls.Add(this.label5);
		this.groupBox2.Controls.Add(this.label6);
		this.groupBox2.Controls.Add(this.checkBoxAlerteEcart3D);
		this.groupBox2.Controls.Add(this.checkBoxBeepFor3D);
		this.groupBox2.Location = new System.Drawing.Point(16, 130);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(491, 131);
		this.groupBox2.TabIndex = 5;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Options";
		this.labelUnite.AutoSize = true;
		this.labelUnite.Location = new System.Drawing.Point(400, 96);
		this.labelUnite.Name = "labelUnite";
		this.labelUnite.Size = new System.Drawing.Size(15, 13);
		this.labelUnite.TabIndex = 5;
		this.labelUnite.Text = "m";
		this.textBoxAlerteEcart.Location = new System.Drawing.Point(335, 93);
		this.textBoxAlerteEcart.Name = "textBoxAlerteEcart";
		this.textBoxAlerteEcart.Size = new System.Drawing.Size(53, 20);
		this.textBoxAlerteEcart.TabIndex = 4;
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(52, 74);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(161, 13);
		this.label5.TabIndex = 2;
		this.label5.Text = "Mesure d'un point sur une paroi :";
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(52, 23);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(139, 13);
		this.label6.TabIndex = 0;
		this.label6.Text = "A la réception d'une valeur :";
		this.checkBoxAlerteEcart3D.AutoSize = true;
		this.checkBoxAlerteEcart3D.Location = new System.Drawing.Point(101, 96);
		this.checkBoxAlerteEcart3D.Name = "checkBoxAlerteEcart3D";
		this.checkBoxAlerteEcart3D.Size = new System.Drawing.Size(228, 17);
		this.checkBoxAlerteEcart3D.TabIndex = 3;
		this.checkBoxAlerteEcart3D.Text = "Afficher une alerte si l'écart est supérieur à ";
		this.checkBoxAlerteEcart3D.UseVisualStyleBackColor = true;
		this.checkBoxBeepFor3D.AutoSize = true;
		this.checkBoxBeepFor3D.Location = new System.Drawing.Point(101, 45);
		this.checkBoxBeepFor3D.Name = "checkBoxBeepFor3D";
		this.checkBoxBeepFor3D.Size = new System.Drawing.Size(94, 17);
		this.checkBoxBeepFor3D.TabIndex = 1;
		this.checkBoxBeepFor3D.Text = "Emettre un bip";
		this.checkBoxBeepFor3D.UseVisualStyleBackColor = true;
		this.label7.AutoSize = true;
		this.label7.Location = new System.Drawing.Point(19, 79);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(125, 13);
		this.label7.TabIndex = 4;
		this.label7.Text = "Titre de la fenêtre Leica :";
		this.textBoxTitreLeica.Location = new System.Drawing.Point(150, 76);
		this.textBoxTitreLeica.Name = "textBoxTitreLeica";
		this.textBoxTitreLeica.Size = new System.Drawing.Size(186, 20);
		this.textBoxTitreLeica.TabIndex = 5;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(541, 488);
		base.Controls.Add(this.groupBox2);
		base.Controls.Add(this.groupBox3);
		base.Controls.Add(this.groupBox1);
		base.Controls.Add(this.btnAnnuler);
		base.Controls.Add(this.btnOK);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.helpProvider1.SetHelpKeyword(this, "Web_Disto_3D.htm");
		this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "OptionsDisto3D";
		this.helpProvider1.SetShowHelp(this, value: true);
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Leica 3D Disto";
		base.KeyPress += new System.Windows.Forms.KeyPressEventHandler(OptionsDisto3D_KeyPress);
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.groupBox3.ResumeLayout(false);
		this.groupBox3.PerformLayout();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		base.ResumeLayout(false);
	}
}
