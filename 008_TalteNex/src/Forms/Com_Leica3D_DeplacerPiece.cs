/*
 * Drives a docked command panel that guides moving a 3D measuring device in steps. Each time the
 * command changes, virtualModificationCommande reads the current step from PontTalteNex, enables
 * the buttons and highlights the label for that step. It also aims the connected device at the
 * cursor by sending a POSIT command. ReceptionLeica3D takes the device's measurement replies and
 * writes the target coordinates back into the command. Pressing btnFinMethodeLeica switches to the
 * second method: it sets m_bDeplacementLeicaCommencer, which from then on disables the step
 * buttons and makes replies ignored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

using Crownwood.DotNetMagic.Commands;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.Magic.Common;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Menus;

using Commun;
using Commun.Various.AppSettings.Profile;
using VizaLien;
using VizaExt;
using static VizaLien.VizaPont;

namespace TalteNex.Forms
{
	/// <summary>
	/// Panneau pour commande deplacer trepied disto 3D
	/// </summary>
	public class Com_Leica3D_DeplacerPiece : TalteNex.Forms.Com_Generic
	{
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelSol;
		private System.Windows.Forms.Label labelParoi2;
		private System.Windows.Forms.Label labelParoi1;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnDeplacerTrepied;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnCalculer;
		private System.Windows.Forms.Button btnUndo;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnFinMethodeLeica;
		/// <summary>
		/// Background colour given to whichever of labelSol, labelParoi1 or labelParoi2 matches the
		/// current step. The other two are reset to Transparent.
		/// </summary>
		private Color couleurSurbrillance = Color.PowderBlue;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Guard against re-entry for virtualModificationCommande. It is true only while that
		/// method's body runs.
		/// </summary>
		private bool m_bInMAJModificationCommande = false;
		/// <summary>
		/// Read once in the constructor, so a later change to the DEPLACER authorisation is not
		/// seen by this panel.
		/// </summary>
		private bool m_bDeplacementTalteNexInterdit = false;
		/// <summary>
		/// Set only in the constructor and read in several places. It disables aiming and the
		/// switch button, and the Load handler hides groupBox2.
		/// </summary>
		private bool m_bAppareilEstTelemetre3D = false;
		/// <summary>
		/// Becomes true only in btnFinMethodeLeica_Click and nothing here resets it. Once set, the
		/// step buttons stay off and ReceptionLeica3D ignores every reply.
		/// </summary>
		private bool m_bDeplacementLeicaCommencer = false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructeur
		/// </summary>
		public Com_Leica3D_DeplacerPiece()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// ajoute la transparence aux images
			Bitmap tmpImage = this.btnUndo.Image as Bitmap;
			// The as-cast yields null when the designer image is not a Bitmap, so transparency is
			// applied only to Bitmap images.
			if (tmpImage != null)
				tmpImage.MakeTransparent(Color.Magenta);
			tmpImage = this.btnValider.Image as Bitmap;
			if (tmpImage != null)
				tmpImage.MakeTransparent(Color.Magenta);

			// An authorisation value below 1 means the TalteNex move is forbidden.
			m_bDeplacementTalteNexInterdit = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.DEPLACER) < 1;

			// A missing key falls back to 1, so the flag is true only when the setting is exactly
			// 2.
			m_bAppareilEstTelemetre3D = FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", (int)1) == 2;

			// Met a jour les zones de controle
			MAJModificationCommande(false);

			SetLabelForTooltips(this.labelAction);
		}

		/// <summary>
		/// With a telemeter, groupBox2 is hidden, so btnFinMethodeLeica cannot be reached.
		/// </summary>
		private void Com_Leica3D_DeplacerPiece_Load(object sender, System.EventArgs e)
		{
			// Cas du telemetre 3D
			if (m_bAppareilEstTelemetre3D)
				groupBox2.Visible = false;
		}

		/// <summary>
		/// Methode virtuelle appellee lorsque la commande a change
		/// </summary>
		/// <returns></returns>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// A nested call made while a refresh is running returns false at once, leaving the
			// outer call to finish updating the controls.
			if (m_bInMAJModificationCommande)
				return false; // permet de pas executer deux fois de suite le code de ce fichier
			m_bInMAJModificationCommande = true;

			MAJBoutonsCommuns(this.btnValider, null, this.btnUndo);

			// Once the Leica method has begun, or the TalteNex move is not allowed, every TalteNex
			// step is disabled. The Leica button also stays disabled after it has been used once.
			if (m_bDeplacementTalteNexInterdit || m_bDeplacementLeicaCommencer)
			{
				btnDeplacerTrepied.Enabled = false;
				this.labelSol.BackColor = Color.Transparent;
				this.labelParoi1.BackColor = Color.Transparent;
				this.labelParoi2.BackColor = Color.Transparent;
				this.btnCalculer.Enabled = false;
				this.btnFinMethodeLeica.Enabled = !m_bDeplacementLeicaCommencer;
			}
			else
			{
				// States
				int iParamCommand;
				// The step is an int command parameter cast to the enum. A value matching no case
				// leaves the controls as they were, because the switch has no default.
				iParamCommand = FormPrincipale.PontTalteNex.GetIntCommande(StateLeica3D.paramEtatDEE);
				switch ((StateLeica3D.E_SortieEtat)iParamCommand)
				{
					// No step started: both methods are offered and nothing is highlighted.
					case StateLeica3D.E_SortieEtat.cstNoState:
						btnFinMethodeLeica.Enabled = true;
						btnDeplacerTrepied.Enabled = true;
						this.labelSol.BackColor = Color.Transparent;
						this.labelParoi1.BackColor = Color.Transparent;
						this.labelParoi2.BackColor = Color.Transparent;
						this.btnCalculer.Enabled = false;
						break;
					// Each of the three step cases highlights its own label and locks both start
					// buttons until the sequence advances.
					case StateLeica3D.E_SortieEtat.cstVizaAllPoint:
						btnFinMethodeLeica.Enabled = false;
						btnDeplacerTrepied.Enabled = false;
						this.labelSol.BackColor = couleurSurbrillance;
						this.labelParoi1.BackColor = Color.Transparent;
						this.labelParoi2.BackColor = Color.Transparent;
						this.btnCalculer.Enabled = false;
						break;
					case StateLeica3D.E_SortieEtat.cstVizaAllParoi1:
						btnFinMethodeLeica.Enabled = false;
						btnDeplacerTrepied.Enabled = false;
						this.labelSol.BackColor = Color.Transparent;
						this.labelParoi1.BackColor = couleurSurbrillance;
						this.labelParoi2.BackColor = Color.Transparent;
						this.btnCalculer.Enabled = false;
						break;
					case StateLeica3D.E_SortieEtat.cstVizaAllParoi2:
						btnFinMethodeLeica.Enabled = false;
						btnDeplacerTrepied.Enabled = false;
						this.labelSol.BackColor = Color.Transparent;
						this.labelParoi1.BackColor = Color.Transparent;
						this.labelParoi2.BackColor = couleurSurbrillance;
						// Calculer is enabled only at the second wall step, and only if the
						// CALCUL_NEW authorisation is above zero.
						if (FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.CALCUL_NEW) > 0)
						{
							this.btnCalculer.Enabled = true;
						}
						else
						{
							this.btnCalculer.Enabled = false;
						}
						break;
					// Commencer becomes available again, and the static request flag is set so the
					// next device reply is treated as a measurement.
					case StateLeica3D.E_SortieEtat.cstMesureAuSol:
					{
						btnFinMethodeLeica.Enabled = false;
						btnDeplacerTrepied.Enabled = true;
						this.labelSol.BackColor = Color.Transparent;
						this.labelParoi1.BackColor = Color.Transparent;
						this.labelParoi2.BackColor = Color.Transparent;
						this.btnCalculer.Enabled = false;
						// demande point au sol automatiquement
						InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
					}
					break;
				}
			}

			// The device is aimed only for a non-telemeter device that is connected, only when the
			// change comes from a click in the view, and only while measuring is open (start
			// button enabled, TalteNex move forbidden, or Leica method begun).
			if (!m_bAppareilEstTelemetre3D && FormPrincipale.LeDisto3D != null && (btnDeplacerTrepied.Enabled || m_bDeplacementTalteNexInterdit || m_bDeplacementLeicaCommencer) && bClicDansVue)
			{
				// calcule angle suivant curseur dans la vue
				double x0 = FormPrincipale.PontTalteNex.GetDoubleCommande(0);
				double y0 = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
				double hcDouble = 0;
				// The horizontal angle is derived from the cursor's 2D position, read from double
				// parameters 0 and 1.
				InfosLeica3D.CalculerAngleHorizontalSuivantPosition2D_Disto3D(x0, y0, out hcDouble);
				double vcDouble = 0.0;
				string strCommand = "";
				// A positive int parameter 1 means a z value is available, so the vertical angle
				// is computed to reach that 3D point. Otherwise 90 degrees, converted to the
				// device's angle unit, points at the ground.
				if (FormPrincipale.PontTalteNex.GetIntCommande(1) > 0)
				{

					// calcule angle vertical pour atteindre point
					double z0 = (FormPrincipale.PontTalteNex.GetDoubleCommande(2));
					InfosLeica3D.CalculerAngleVerticalPourAtteindrePoint_Disto3D(x0, y0, z0, out vcDouble);
				}
				else
				{
					// point au sol => angle vertical 90
					vcDouble = Unites.Convertir(90, enumTypeUnite.ANGLE, enumUnite.DEGRE, InfosLeica3D.UniteAngle);
				}
				// The en-US culture forces a dot as decimal separator whatever the user's locale.
				// For example, hc = 12.5 and vc = 90 give "POSIT/A/12.500/90.000".
				strCommand = String.Format("POSIT/A/{0}/{1}", hcDouble.ToString("F3", new CultureInfo("en-US")), vcDouble.ToString("F3", new CultureInfo("en-US")));
				FormPrincipale.LeDisto3D.ExecuterCommande(strCommand, false);
			}
			// The action label is refreshed on every pass, including passes that send no aiming
			// command.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			this.labelAction.Text = m_strAction;

			// The guard is cleared only here, and true reports that the refresh was done.
			m_bInMAJModificationCommande = false;
			return true;
		}

		/// <summary>
		/// Fin de la boite de dialogue
		//* Retour -1 si Non Quitter non faite, 1 si OK quitter auto
		/// </summary>
		/// <param name="bValider"></param>
		public override short FinDialog(bool bValider)
		{
			// Confirmation is asked only while a TalteNex move is under way. Answering No returns -1
			// so the panel stays open.
			if (bValider && !m_bDeplacementLeicaCommencer && !btnDeplacerTrepied.Enabled && !m_bDeplacementTalteNexInterdit)
			{
				// The default button is No (Button2), so pressing Enter keeps the panel open.
				if (FormPrincipale.ShowMessage(Commun.ResourceLoader.LoadString("IDS_CONFIRME_ANNULE_DEPLACE_LEICA3D"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return -1;
				}
			}
			// Every other case, including bValider false, lets the panel close.
			return 1;
		}

		/// <summary>
		/// Indique que c'est une commande pour sto-disto3D
		/// </summary>
		public override bool EstUneCommandePourAppareil3D()
		{
			return true;
		}
		/// <summary>
		/// True si mesure appareil 3D disponible
		/// </summary>
		/// <returns></returns>
		public override bool EnableMesureAppareil3D()
		{
			// This uses the same condition that allows aiming in virtualModificationCommande, so
			// measurement is available whenever aiming is.
			if (btnDeplacerTrepied.Enabled || m_bDeplacementTalteNexInterdit || m_bDeplacementLeicaCommencer)
			{
				return true;
			}
			// Enable en fonction de l'etat
			int iParamCommand;
			// Otherwise the answer depends on the step. At a wall step, measuring is allowed only
			// when int parameter 0 is non-zero. The ground step and unknown values return false.
			iParamCommand = FormPrincipale.PontTalteNex.GetIntCommande(StateLeica3D.paramEtatDEE);
			switch ((StateLeica3D.E_SortieEtat)iParamCommand)
			{
				case StateLeica3D.E_SortieEtat.cstNoState:
					return false;
				case StateLeica3D.E_SortieEtat.cstVizaAllPoint:
					return true;
				case StateLeica3D.E_SortieEtat.cstVizaAllParoi1:
					if (FormPrincipale.PontTalteNex.GetIntCommande(0) == 0)
					{
						return false;
					}
					return true;
				case StateLeica3D.E_SortieEtat.cstVizaAllParoi2:
					if (FormPrincipale.PontTalteNex.GetIntCommande(0) == 0)
					{
						return false;
					}
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// True si deplacement appareil 3D disponible
		/// </summary>
		/// <returns></returns>
		public override bool EnableDeplaceAppareil3D()
		{
			// Moving the device is never offered from this panel.
			return false;
		}
		/// <summary>
		/// Activation de l'appareil 3D
		/// </summary>
		public override void ActivationAppareil3D()
		{
		}
		/// <summary>
		/// Reception reponse demande leica
		/// </summary>
		public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
		{
			// dans dialogue
			if (infosLeica3D == null)
			{
				// A null reply only re-arms the measurement request; no coordinate is written.
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
				return;
			}

			// After the switch to the second method, replies are dropped without re-arming the
			// request.
			if (!m_bDeplacementLeicaCommencer)
			{
				// During a TalteNex move a full XYZ target is required, and it is passed in device
				// coordinates without conversion.
				if (!btnDeplacerTrepied.Enabled && !m_bDeplacementTalteNexInterdit)
				{
					// Cas de deplacement en cours
					if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
					{
						// The device coordinates are written directly into the X, Y and Z recovery
						// parameters, then VALEUR_3D tells the command that a value is ready.
						FormPrincipale.PontTalteNex.SetDoubleCommande(StateLeica3D.paramXRecupDEE, infosLeica3D.XCible);
						FormPrincipale.PontTalteNex.SetDoubleCommande(StateLeica3D.paramYRecupDEE, infosLeica3D.YCible);
						FormPrincipale.PontTalteNex.SetDoubleCommande(StateLeica3D.paramZRecupDEE, infosLeica3D.ZCible);
						FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
					}
					else
					{
						FormPrincipale.ShowMessage(Commun.ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO")); // "Erreur lors de la recuperation du point"
					}
					// This branch always re-arms the request, so the next reply is handled the
					// same way whether or not this one was valid.
					InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
				}
				else
				{
					// Outside a move, a reply is used only when it answers a Mesure request; any
					// other pending request ends in the error message.
					if (InfosLeica3D.MesureDemandee == InfosLeica3D.EnumDemandeMesure.Mesure)
					{
						if (infosLeica3D.XyCibleValide)
						{
							double x1, y1, z1;
							// The target is converted to TalteNex coordinates. Only x1 and y1 are
							// passed on, and z1 is dropped.
							InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible, out x1, out y1, out z1);
							// on ne recupere l'altitude DEE que pour le point au sol, ne pas passer z
							FormPrincipale.PontTalteNex.SetDoubleCommande(StateLeica3D.paramXRecupDEE, x1);
							FormPrincipale.PontTalteNex.SetDoubleCommande(StateLeica3D.paramYRecupDEE, y1);
							FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
						}
						else
						{
							FormPrincipale.ShowMessage(Commun.ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO")); // "Erreur lors de la recuperation du point"
						}
					}
					else
					{
						FormPrincipale.ShowMessage(Commun.ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO")); // "Erreur lors de la recuperation du point"
					}
					InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
				}
			}
		}
		private void btnDeplacerTrepied_Click(object sender, System.EventArgs e)
		{
			// The device position is initialised before the DEPLACER action starts the step
			// sequence.
			FormPrincipale.THIS.InitialisationPositionAppareil3D();
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.DEPLACER);
		}

		private void btnCalculer_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.CALCUL_NEW);
		}

		private void btnFinMethodeLeica_Click(object sender, System.EventArgs e)
		{
			if (!m_bAppareilEstTelemetre3D && FormPrincipale.LeDisto3D != null)
			{
				// The flag is set before the refresh below, so that refresh already disables the
				// TalteNex steps. Passing false means no aiming command is sent.
				m_bDeplacementLeicaCommencer = true;
				// The command string is sent exactly as written, and the call's false flag is the
				// same one used for the POSIT command.
				FormPrincipale.LeDisto3D.ExecuterCommande("GET/I/WI84/WI85/WI86", false);

				// The flag set above makes this refresh disable the step buttons, and false means
				// no aiming command is sent.
				MAJModificationCommande(false);
				// A zero handle means there is no command view to redraw. Otherwise the matching
				// panel, if one is found, is invalidated so it repaints.
				IntPtr iVueCommande = FormPrincipale.PontTalteNex.GetVueCommande();
				if (iVueCommande != IntPtr.Zero)
				{
					PanelView curPanel = FormPrincipale.THIS.clientView.RetrouverPanel(iVueCommande);
					if (curPanel != null)
						curPanel.Invalidate();
				}
			}
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}
		private void btnValider_Click(object sender, EventArgs e)
		{
			// The Terminer button ends the command through the main form.
			FormPrincipale.THIS.FinCommande(true, false);
		}
		/// <summary>
		/// The designer's container is disposed only when disposing is true; base disposal always
		/// follows.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Builds the layout. groupBox1 holds the numbered steps (start, ground point, two walls,
		/// compute) that the step switch highlights. groupBox2 holds the single button for the
		/// second method.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Leica3D_DeplacerPiece));
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.labelAction = new System.Windows.Forms.Label();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnCalculer = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.labelSol = new System.Windows.Forms.Label();
			this.labelParoi1 = new System.Windows.Forms.Label();
			this.btnDeplacerTrepied = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.labelParoi2 = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnFinMethodeLeica = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 211);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 3;
			// 
			// btnValider
			// 
			this.btnValider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 297);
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
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.btnCalculer);
			this.groupBox1.Controls.Add(this.labelSol);
			this.groupBox1.Controls.Add(this.labelParoi1);
			this.groupBox1.Controls.Add(this.btnDeplacerTrepied);
			this.groupBox1.Controls.Add(this.labelParoi2);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 143);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Méthode Viz\'All";
			// 
			// btnCalculer
			// 
			this.btnCalculer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnCalculer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCalculer.Location = new System.Drawing.Point(18, 109);
			this.btnCalculer.Name = "btnCalculer";
			this.btnCalculer.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnCalculer, true);
			this.btnCalculer.Size = new System.Drawing.Size(167, 25);
			this.btnCalculer.TabIndex = 4;
			this.btnCalculer.Text = "5 -Calculer";
			this.btnCalculer.TextAlignH = System.Drawing.StringAlignment.Near;
			this.btnCalculer.Click += new System.EventHandler(this.btnCalculer_Click);
			// 
			// labelSol
			// 
			this.labelSol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelSol.BackColor = System.Drawing.Color.Transparent;
			this.labelSol.Location = new System.Drawing.Point(16, 49);
			this.labelSol.Name = "labelSol";
			this.labelSol.Size = new System.Drawing.Size(169, 15);
			this.labelSol.TabIndex = 1;
			this.labelSol.Text = "2 - Point au sol";
			// 
			// labelParoi1
			// 
			this.labelParoi1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelParoi1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelParoi1.Location = new System.Drawing.Point(16, 70);
			this.labelParoi1.Name = "labelParoi1";
			this.helpProvider1.SetShowHelp(this.labelParoi1, true);
			this.labelParoi1.Size = new System.Drawing.Size(169, 15);
			this.labelParoi1.TabIndex = 2;
			this.labelParoi1.Text = "3 - Première paroi";
			// 
			// btnDeplacerTrepied
			// 
			this.btnDeplacerTrepied.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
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
			// labelParoi2
			// 
			this.labelParoi2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelParoi2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelParoi2.Location = new System.Drawing.Point(16, 91);
			this.labelParoi2.Name = "labelParoi2";
			this.helpProvider1.SetShowHelp(this.labelParoi2, true);
			this.labelParoi2.Size = new System.Drawing.Size(169, 15);
			this.labelParoi2.TabIndex = 3;
			this.labelParoi2.Text = "4 - Seconde paroi";
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 259);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 2;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnFinMethodeLeica
			// 
			this.btnFinMethodeLeica.AlwaysDrawBorder = true;
			this.btnFinMethodeLeica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnFinMethodeLeica.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnFinMethodeLeica.Location = new System.Drawing.Point(8, 19);
			this.btnFinMethodeLeica.Name = "btnFinMethodeLeica";
			this.btnFinMethodeLeica.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnFinMethodeLeica, true);
			this.btnFinMethodeLeica.Size = new System.Drawing.Size(185, 27);
			this.btnFinMethodeLeica.TabIndex = 0;
			this.btnFinMethodeLeica.Text = "Implantation effectuée";
			this.btnFinMethodeLeica.Click += new System.EventHandler(this.btnFinMethodeLeica_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.btnFinMethodeLeica);
			this.groupBox2.Location = new System.Drawing.Point(7, 147);
			this.groupBox2.Name = "groupBox2";
			this.helpProvider1.SetShowHelp(this.groupBox2, false);
			this.groupBox2.Size = new System.Drawing.Size(200, 54);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Méthode Leica";
			// 
			// Com_Leica3D_DeplacerPiece
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 527);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_DistoDeplacer.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_Leica3D_DeplacerPiece";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Position appareil 3D";
			this.Load += new System.EventHandler(this.Com_Leica3D_DeplacerPiece_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
