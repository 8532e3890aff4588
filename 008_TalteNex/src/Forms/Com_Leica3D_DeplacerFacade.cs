/*
 * A step-by-step command panel for repositioning a 3D measuring device by the façade method. It
 * talks to FormPrincipale.PontTalteNex: buttons post actions (DEPLACER, CALCUL_NEW, UNDO_ACTION),
 * and virtualModificationCommande reads the bridge's current mode to enable or highlight the
 * matching step. Device readings arrive in ReceptionLeica3D, which writes X/Y/Z into the bridge's
 * command doubles and posts VALEUR_3D. The Enabled state of btnDeplacerTrepied is shared state: it
 * is true in start and measure modes. FinDialog, EnableMesureAppareil3D and ReceptionLeica3D all
 * read it, so it must be refreshed by virtualModificationCommande before they run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing.Drawing2D;
using Commun;
using Crownwood.DotNetMagic.Controls;
using VizaLien;


namespace TalteNex.Forms
{
	/// <summary>
	/// Description résumée de Com_Leica3D_DeplacerFacade.
	/// </summary>
	public class Com_Leica3D_DeplacerFacade : TalteNex.Forms.Com_Generic
	{
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelPoint;
		private System.Windows.Forms.Label labelPlan;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnDeplacerTrepied;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnCalculer;
		private System.Windows.Forms.Button btnUndo;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Re-entrancy guard for virtualModificationCommande, so a refresh triggered from inside a
		/// refresh returns at once.
		/// </summary>
		private bool m_bInMAJModificationCommande = false;
		/// <summary>
		/// Read once in the constructor from the "General/AppareilMesure" setting, with
		/// TAMT_BT_SMART as the default; it is true only when the setting equals TAMT_3D.
		/// </summary>
		private bool	m_bAppareilEstTelemetre3D;
        private Color couleurSurbrillance = Color.PowderBlue;

		public Com_Leica3D_DeplacerFacade()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			// Button images use magenta as their background colour, which is made transparent
			// here.
			Bitmap Img = btnUndo.Image as Bitmap;
			if (Img!=null)
				Img.MakeTransparent(Color.Magenta);
			Img = btnValider.Image as Bitmap;
			if (Img!=null)
				Img.MakeTransparent(Color.Magenta);
			m_bAppareilEstTelemetre3D = FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", (int)TypeAppareilMesureTelemetre.TAMT_BT_SMART) == (int)TypeAppareilMesureTelemetre.TAMT_3D;
			MAJModificationCommande(false);
			SetLabelForTooltips(labelAction);
		}

		private void Com_Leica3D_DeplacerFacade_Load(object sender, System.EventArgs e)
		{
		}


		#region Methodes lancées par FormPrincipale

		/// <summary>
		/// Returns false only when already running. Otherwise it syncs the controls with the
		/// bridge's mode, may aim the device, refreshes the action text and returns true.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			if (m_bInMAJModificationCommande)
				return false;
			m_bInMAJModificationCommande = true;
			MAJBoutonsCommuns(btnValider, null, btnUndo);
			// A mode not listed below leaves the buttons and highlights as they were.
			switch(FormPrincipale.PontTalteNex.GetIntCommande((int)VizaInterfaceCOMClass.enumValCommande.iVc_ModeDeplacement))
			{
				case (int)VizaInterfaceCOMClass.enumCodeModeLeica3D.MODELEICA3D_DEPLACE_TRIPIED: // déplacer 
					btnDeplacerTrepied.Enabled = true;							
					labelPoint.BackColor = Color.Transparent;							
					labelPlan.BackColor = Color.Transparent;							
					btnCalculer.Enabled = false;
					break;
				case (int)VizaInterfaceCOMClass.enumCodeModeLeica3D.MODELEICA3D_DEPLACE_POINT_SPEC1 : 
				case (int)VizaInterfaceCOMClass.enumCodeModeLeica3D.MODELEICA3D_DEPLACE_POINT_SPEC2 : 
					btnDeplacerTrepied.Enabled = false;							
					labelPoint.BackColor = couleurSurbrillance;							
					labelPlan.BackColor = Color.Transparent;							
					btnCalculer.Enabled = false;
					break;
				case (int)VizaInterfaceCOMClass.enumCodeModeLeica3D.MODELEICA3D_DEPLACE_DEFACADE : 
					btnDeplacerTrepied.Enabled = false;							
					labelPoint.BackColor = Color.Transparent;
					labelPlan.BackColor = couleurSurbrillance;
					// Calculation is offered only when the bridge reports CALCUL_NEW as allowed,
					// meaning a result greater than zero.
					if(FormPrincipale.PontTalteNex.ActionAutorisee(VizaPont.enumAction.CALCUL_NEW) > 0)
						btnCalculer.Enabled = true;
					else
						btnCalculer.Enabled = false;
					break;
				case (int)VizaInterfaceCOMClass.enumCodeModeLeica3D.MODELEICA3D_MESURE : 
					btnDeplacerTrepied.Enabled = true;							
					labelPoint.BackColor = Color.Transparent;							
					labelPlan.BackColor = Color.Transparent;							
					btnCalculer.Enabled = false;
					// Entering measure mode resets any pending laser request to a plain
					// measurement.
					InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
					break;
			}

			// Aims the device at the clicked point only when all four conditions hold: the
			// configured device is not the 3D telemeter, a Disto3D is connected, the panel is in
			// start or measure mode, and the call came from a click in the view. Command doubles 0
			// and 1 are passed as the coordinate and the level, with 0.0 as the second coordinate.
			if(!m_bAppareilEstTelemetre3D && FormPrincipale.LeDisto3D!=null && btnDeplacerTrepied.Enabled && bClicDansVue)
			{
				double dbCote = FormPrincipale.PontTalteNex.GetDoubleCommande(0);
				double dbNiv = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
				double dbAngleHorizontal, dbAngleVertical;
				InfosLeica3D.CalculerAngleHorizontalSuivantPosition2D_Disto3D(dbCote, 0.0, out dbAngleHorizontal);
				InfosLeica3D.CalculerAngleVerticalPourAtteindrePoint_Disto3D(dbCote, 0.0, dbNiv, out dbAngleVertical);
				// The en-US culture with "F3" forces a dot decimal separator and three decimals.
				// For example, angles 12.3456 and -4.5 give "POSIT/A/12.346/-4.500".
				string strCommande = "POSIT/A/" + dbAngleHorizontal.ToString("F3", new CultureInfo("en-US")) + "/"
					+ dbAngleVertical.ToString("F3", new CultureInfo("en-US"));
				FormPrincipale.LeDisto3D.ExecuterCommande(strCommande, false);
			}

			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			m_bInMAJModificationCommande = false;
			return true;
		}

		/// <summary>
		/// Asks for confirmation only when finishing in the middle of the procedure, that is, while
		/// the start button is disabled. Answering No returns -1; every other case returns 1.
		/// </summary>
		public override short FinDialog(bool bValider)
		{            
			if (bValider && !btnDeplacerTrepied.Enabled && FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_CONFIRME_ANNULE_DEPLACE_LEICA3D"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)==DialogResult.No)
				return -1;
			else
				return 1;
		}

		public override bool EstUneCommandePourAppareil3D()
		{
			return true;
		}

		public override bool EnableMesureAppareil3D()
		{			
			// In start or measure mode, measuring is always allowed; otherwise the answer depends
			// on the bridge's mode.
			if(btnDeplacerTrepied.Enabled)
				return true;
			switch(FormPrincipale.PontTalteNex.GetIntCommande((int)VizaInterfaceCOMClass.enumValCommande.iVc_ModeDeplacement))
			{
				case (int)VizaInterfaceCOMClass.enumCodeModeLeica3D.MODELEICA3D_DEPLACE_TRIPIED: // déplacer 
					return false;

				case (int)VizaInterfaceCOMClass.enumCodeModeLeica3D.MODELEICA3D_DEPLACE_POINT_SPEC1 : 
					return true;

				case (int)VizaInterfaceCOMClass.enumCodeModeLeica3D.MODELEICA3D_DEPLACE_POINT_SPEC2 : 
					return true;

				case (int)VizaInterfaceCOMClass.enumCodeModeLeica3D.MODELEICA3D_DEPLACE_DEFACADE : 
					return true;

				default:
					return false;
			}
		}

		public override bool EnableDeplaceAppareil3D()
		{
			return false;
		}

		public override void ActivationAppareil3D()
		{
		}

		/// <summary>
		/// The branch taken depends on the panel state: in the middle of the procedure any valid
		/// reading is accepted, while in start or measure mode only a pending Laser request is.
		/// </summary>
		public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
		{
			// A null reading only clears the pending request, so the next reading is treated as a
			// plain measurement.
			if (infosLeica3D==null)
			{
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
				return;
			}
			// In the point and wall steps, both XY and Z must be valid. The raw device coordinates
			// are then sent without conversion to TalteNex coordinates.
			if (!btnDeplacerTrepied.Enabled)
			{
				if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
				{
					FormPrincipale.PontTalteNex.SetDoubleCommande((int)VizaInterfaceCOMClass.enumValCommande.dbVc_Leica3D_XX, infosLeica3D.XCible);
					FormPrincipale.PontTalteNex.SetDoubleCommande((int)VizaInterfaceCOMClass.enumValCommande.dbVc_Leica3D_YY, infosLeica3D.YCible);
					FormPrincipale.PontTalteNex.SetDoubleCommande((int)VizaInterfaceCOMClass.enumValCommande.dbVc_Leica3D_ZZ, infosLeica3D.ZCible);
					FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.VALEUR_3D);
				}
				else
					FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
				// Every path resets the request to Mesure after a reading, so a Laser request
				// applies to one reading only.
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
				return;
			}
			// In start and measure modes, only an explicit point request is accepted. It is
			// converted to TalteNex coordinates, and only XY validity is checked.
			if (InfosLeica3D.MesureDemandee == InfosLeica3D.EnumDemandeMesure.Laser)
			{
				double dbNordX, dbNordY, dbNordZ;
				if (infosLeica3D.XyCibleValide)
				{
					InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, 
						infosLeica3D.YCible, infosLeica3D.ZCible, 
						out dbNordX, out dbNordY, out dbNordZ);
					FormPrincipale.PontTalteNex.SetDoubleCommande((int)VizaInterfaceCOMClass.enumValCommande.dbVc_Leica3D_XX, dbNordX);
					FormPrincipale.PontTalteNex.SetDoubleCommande((int)VizaInterfaceCOMClass.enumValCommande.dbVc_Leica3D_YY, dbNordY);
					FormPrincipale.PontTalteNex.SetDoubleCommande((int)VizaInterfaceCOMClass.enumValCommande.dbVc_Leica3D_ZZ, dbNordZ);
					FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.VALEUR_3D);
				}
				else
					FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
			}
			else
				FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
			// The reset happens after success and after an error message alike.
			InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
		}

		/// <summary>
		/// The device position is initialised before DEPLACER is posted, so the bridge starts the
		/// move from a fresh position.
		/// </summary>
		private void btnDeplacerTrepied_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.THIS.InitialisationPositionAppareil3D();
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.DEPLACER);
		}

		/// <summary>
		/// This button is enabled only in the façade-wall mode, and only when CALCUL_NEW is
		/// allowed.
		/// </summary>
		private void btnCalculer_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.CALCUL_NEW);
		}

		#endregion

		/// <summary>
		/// Undo is delegated to the bridge, and the panel refreshes when the bridge reports the new
		/// mode.
		/// </summary>
		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.UNDO_ACTION);
		}

		/// <summary>
		/// Ends the command with validation.
		/// </summary>
		private void btnValider_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.THIS.FinCommande(true, false);
		}

		#region Code généré par le Concepteur Windows Forms
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not during finalisation.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Forms
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Leica3D_DeplacerFacade));
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.labelAction = new System.Windows.Forms.Label();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnCalculer = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.labelPoint = new System.Windows.Forms.Label();
			this.labelPlan = new System.Windows.Forms.Label();
			this.btnDeplacerTrepied = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnUndo = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 133);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 3;
			// 
			// btnValider
			// 
			this.btnValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 219);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(200, 32);
			this.btnValider.TabIndex = 3;
			this.btnValider.Text = " Terminer";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Controls.Add(this.btnCalculer);
			this.groupBox1.Controls.Add(this.labelPoint);
			this.groupBox1.Controls.Add(this.labelPlan);
			this.groupBox1.Controls.Add(this.btnDeplacerTrepied);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 124);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Méthode Viz\'All";
			// 
			// btnCalculer
			// 
			this.btnCalculer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.btnCalculer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCalculer.Location = new System.Drawing.Point(18, 88);
			this.btnCalculer.Name = "btnCalculer";
			this.btnCalculer.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnCalculer, true);
			this.btnCalculer.Size = new System.Drawing.Size(167, 25);
			this.btnCalculer.TabIndex = 4;
			this.btnCalculer.Text = "4 -Calculer";
			this.btnCalculer.TextAlignH = System.Drawing.StringAlignment.Near;
			this.btnCalculer.Click += new System.EventHandler(this.btnCalculer_Click);
			// 
			// labelPoint
			// 
			this.labelPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.labelPoint.BackColor = System.Drawing.Color.Transparent;
			this.labelPoint.Location = new System.Drawing.Point(16, 49);
			this.labelPoint.Name = "labelPoint";
			this.labelPoint.Size = new System.Drawing.Size(169, 15);
			this.labelPoint.TabIndex = 1;
			this.labelPoint.Text = "2 - Point spécifique de la façade";
			// 
			// labelPlan
			// 
			this.labelPlan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.labelPlan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPlan.Location = new System.Drawing.Point(16, 70);
			this.labelPlan.Name = "labelPlan";
			this.helpProvider1.SetShowHelp(this.labelPlan, true);
			this.labelPlan.Size = new System.Drawing.Size(169, 15);
			this.labelPlan.TabIndex = 2;
			this.labelPlan.Text = "3 - Points sur le mur de façade";
			// 
			// btnDeplacerTrepied
			// 
			this.btnDeplacerTrepied.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.btnDeplacerTrepied.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnDeplacerTrepied.Location = new System.Drawing.Point(18, 19);
			this.btnDeplacerTrepied.Name = "btnDeplacerTrepied";
			this.btnDeplacerTrepied.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnDeplacerTrepied, true);
			this.btnDeplacerTrepied.Size = new System.Drawing.Size(167, 25);
			this.btnDeplacerTrepied.TabIndex = 0;
			this.btnDeplacerTrepied.Text = "1 - Commencer";
			this.btnDeplacerTrepied.TextAlignH = System.Drawing.StringAlignment.Near;
			this.btnDeplacerTrepied.Click += new System.EventHandler(this.btnDeplacerTrepied_Click);
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 181);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 2;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// Com_Leica3D_DeplacerFacade
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 527);
			this.ControlBox = false;
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_DistoDeplacer.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_Leica3D_DeplacerFacade";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Position appareil 3D";
			this.Load += new System.EventHandler(this.Com_Leica3D_DeplacerFacade_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		#endregion
	}
}
