/*
 * Collects the attributes of an opening whose geometry arrives through the constructor, and shows
 * them as a symbol in the step's view. The constructor builds m_Ouverture, sets up the lists and
 * numeric edits, then AfficherOuverture copies the opening into the controls while m_bRemplissage
 * silences their events. After that, each attribute event asks the view to renew its selection,
 * and ElementsAjoutes reads the controls back into m_Ouverture before building the symbol.
 * Descriptions live apart in m_descrip and are attached to the opening only when Valider succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Commun;
using Commun.MyMath;
using Commun.XD2Components.Controls;
using Convertisseur.Composants;
using Convertisseur.Main;
using D2Engine;
using GenericEngine;

namespace Convertisseur.Forms.TalteNex
{
	/// <summary>
	/// Step that follows CreationOuvertures: the opening built there (two rooms, or a room and the
	/// outer contour, with their segments and A and B points) gets its attributes here: door or
	/// window type, shape, arrow, wall thickness, heights, opening side, hinge point, joinery side
	/// and descriptions, or those of an opening already defined on the level. The symbol is drawn
	/// in the view as the attributes change. Valider adds the opening to the level
	/// (Donnees.NouvelleOuverture); both buttons go back to the actions step.
	/// </summary>
	public class CreationAttribOuv : CommandeTalteNex
	{
		/// <summary>
		/// Door type codes are 0 to 10 and window codes 11 to 17, in the order of these keys, as
		/// Donnees.InfosOuverture.ObtenirTexte reads them.
		/// </summary>
		private static readonly string[] m_tabTypesPorte = { "IDS_OUVRANT_SIMPLE", "IDS_OUVRANT_DOUBLE", "IDS_BATTANTE_SIMPLE", "IDS_BATTANTE_DOUBLE",
			"IDS_COULIS_SIMPLE", "IDS_COULIS_DOUBLE", "IDS_PLIANTE_SIMPLE", "IDS_PLIANTE_DOUBLE", "IDS_BASCULANTE", "IDS_TOURNANTE", "IDS_BAIE" };
		/// <summary>
		/// A window key at index i stands for code 11 + i, so IDS_COULIS at index 5 is code 16.
		/// </summary>
		private static readonly string[] m_tabTypesFenetre = { "IDS_FIXE", "IDS_BATTANTE_SIMPLE", "IDS_BATTANTE_DOUBLE", "IDS_ABATTANTE",
			"IDS_BASCULANTE", "IDS_COULIS", "IDS_OSCILLO" };
		/// <summary>
		/// Offset between window codes and comboType indexes: code 14 is shown at index 3 and read
		/// back as 3 + 11.
		/// </summary>
		private const short m_siPremierCodeFenetre = 11;
		/// <summary>
		/// The index in this list is stored as m_siForme as it is; a value outside the list is
		/// shown as the first shape.
		/// </summary>
		private static readonly string[] m_tabFormes = { "IDS_RECTANGULAIRE", "IDS_TRAPEZOIDALE", "IDS_TRIANGULAIRE", "IDS_CINTREE", "IDS_OVALE" };

		/// <summary>
		/// Geometry comes from the constructor; the attributes are overwritten from the controls
		/// each time LireOuverture runs, including while only drawing.
		/// </summary>
		private Donnees.InfosOuverture m_Ouverture;
		/// <summary>
		/// Null means no description; it is attached to the opening only by Valider.
		/// </summary>
		private Donnees.DesDescriptions m_descrip;
		/// <summary>
		/// Set while the controls are filled from code, so their events do not redraw each time.
		/// </summary>
		private bool m_bRemplissage;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonAnnuler;
		private System.Windows.Forms.Button buttonSuivant;
		private System.Windows.Forms.GroupBox groupBoxType;
		private System.Windows.Forms.RadioButton radioButtonPorte;
		private System.Windows.Forms.RadioButton radioButtonFenetre;
		private System.Windows.Forms.ComboBox comboType;
		private System.Windows.Forms.ComboBox comboForme;
		private System.Windows.Forms.Button btnPredefinies;
		private System.Windows.Forms.GroupBox groupBoxDim;
		private System.Windows.Forms.Label labelFleche;
		private NumericEdit numEditFleche;
		private System.Windows.Forms.Label labelEpaisseur;
		private NumericEdit numEditEpaisseur;
		private System.Windows.Forms.ComboBox comboModeHauteur;
		private System.Windows.Forms.Label labelHauteur1;
		private NumericEdit numEditHauteur1;
		private System.Windows.Forms.Label labelHauteur2;
		private NumericEdit numEditHauteur2;
		private System.Windows.Forms.GroupBox groupBoxSens;
		private System.Windows.Forms.CheckBox checkBoxSensGauche;
		private System.Windows.Forms.CheckBox checkBoxMenuiserieCote1;
		private System.Windows.Forms.Label labelAppui;
		private System.Windows.Forms.ComboBox comboPointAppui;
		private System.Windows.Forms.Button btnDescription;
		private System.Windows.Forms.Button btnAnnulerDescription;

		public CreationAttribOuv(PanelView laView, Donnees donnees,
			int idPiece1, int iSeg1, Vect2D vA1, Vect2D vB1,
			int idPiece2, int iSeg2, Vect2D vA2, Vect2D vB2)
			: base(laView, donnees)
		{
			InitializeComponent();

			IdPiece1 = idPiece1;
			IdPiece2 = idPiece2;
			// The new opening starts from the values InfosOuverture sets itself; AfficherOuverture
			// below shows them.
			m_Ouverture = new Donnees.InfosOuverture(idPiece1, iSeg1, vA1, vB1, idPiece2, iSeg2, vA2, vB2);
			m_descrip = null;

			// Any event the edits or lists raise during setup returns early while this is set.
			m_bRemplissage = true;
			double dValueDef = 0.0;
			// All four edits take the decimal count of the current units and the PositiveOrNull
			// interval.
			short siChiffres = LesDonnees.Unités.NbChiffresApresVirgule(ref dValueDef);
			foreach (NumericEdit numEdit in new NumericEdit[] { numEditFleche, numEditEpaisseur, numEditHauteur1, numEditHauteur2 })
			{
				numEdit.SetChiffresApresVirgule(siChiffres);
				numEdit.SetInputType(NumericEdit.NumericEditType.Double);
				numEdit.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);
			}
			foreach (string strForme in m_tabFormes)
				comboForme.Items.Add(ResourceLoader.LoadString(strForme));
			comboModeHauteur.Items.Add(ResourceLoader.LoadString("IDS_HAUT_ALL"));
			comboModeHauteur.Items.Add(ResourceLoader.LoadString("IDS_HAUT_LINT"));
			comboModeHauteur.Items.Add(ResourceLoader.LoadString("IDS_ALL_LINT"));
			// Index 0 is point A and index 1 is point B; LireOuverture turns them into codes 1 and
			// 2.
			comboPointAppui.Items.AddRange(new object[] { "A", "B" });
			btnAnnulerDescription.Text = ResourceLoader.LoadString("IDS_CANCEL_DESCRIPT");
			// The joinery side only matters when the opening joins two contours.
			checkBoxMenuiserieCote1.Enabled = (IdPiece2 > 0);
			m_bRemplissage = false;

			AfficherOuverture(m_Ouverture);

			Program.FormPrincipale.MajTexteAideTooTips(null, null, "");

			// Leftover width beside the two buttons; with a 250-wide step and two 100-wide buttons
			// it is 50, so each call gets an offset of -25.
			int iWidthDif = this.Width - (buttonSuivant.Width + buttonAnnuler.Width);
			AddCtrlDynamicWidth(buttonSuivant, 0.5, -0.5 * iWidthDif);
			AddCtrlDynamicWidth(buttonAnnuler, 0.5, -0.5 * iWidthDif);
		}

		/// <summary>
		/// Back to the actions step, with or without the opening. Returns false when that step
		/// opened.
		/// </summary>
		public override bool FinDialog(bool bValider)
		{
			// When bValider is false ChangerEtape is not called and the result is true.
			if (bValider && Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexActions))
				return false;
			return true;
		}

		public override bool AutoriserSelection(PanelView currentView, ElementRef elt, Vect2D click, bool bDejaSelectionne)
		{
			// Nothing is picked in this step's view: the opening is already placed.
			if (currentView != null && currentView == View)
				return false;
			// In other views only an element not yet selected can be picked.
			return !bDejaSelectionne;
		}

		public override bool ModeMultiSelection(PanelView currentView)
		{
			return false;
		}

		public override void ElementsAjoutes(PanelView currentView, ref List<D2ElementStruct> collecEltStruct)
		{
			// The opening symbol as the attributes give it, with the highlight colour.
			if (currentView != null && currentView == View && collecEltStruct != null)
			{
				// The symbol follows the controls even before Valider, since m_Ouverture is
				// refreshed here first.
				LireOuverture(m_Ouverture);
				m_Ouverture.ConstruireEltStruct(View, ref collecEltStruct, LesDonnees.ToleranceLongueurSelonUnite());
			}
		}

		/// <summary>
		/// Sets the controls from an opening.
		/// </summary>
		private void AfficherOuverture(Donnees.InfosOuverture ouv)
		{
			m_bRemplissage = true;
			// The kind decides which type list is loaded before the type index is chosen.
			bool bPorte = ouv.EstUnePorte();
			radioButtonPorte.Checked = bPorte;
			radioButtonFenetre.Checked = !bPorte;
			RemplirTypes(bPorte);
			// A window code is shifted to its list index: code 16 becomes 5; a result outside the
			// list falls back to 0.
			int iType = bPorte ? ouv.m_siTypeOuverture : ouv.m_siTypeOuverture - m_siPremierCodeFenetre;
			comboType.SelectedIndex = (iType >= 0 && iType < comboType.Items.Count) ? iType : 0;
			comboForme.SelectedIndex = (ouv.m_siForme >= 0 && ouv.m_siForme < comboForme.Items.Count) ? ouv.m_siForme : 0;
			// The mode is the index in the three IDS_HAUT_ALL, IDS_HAUT_LINT and IDS_ALL_LINT
			// entries.
			comboModeHauteur.SelectedIndex = (ouv.m_siModeHauteur >= 0 && ouv.m_siModeHauteur < 3) ? ouv.m_siModeHauteur : 0;
			// A negative value is the unset value and shows as an empty box.
			numEditFleche.Text = ouv.m_dFleche < 0 ? "" : string.Format("{0}", ouv.m_dFleche);
			numEditEpaisseur.Text = ouv.m_dEpaisseurMur < 0 ? "" : string.Format("{0}", ouv.m_dEpaisseurMur);
			numEditHauteur1.Text = ouv.m_dHauteur1 < 0 ? "" : string.Format("{0}", ouv.m_dHauteur1);
			numEditHauteur2.Text = ouv.m_dHauteur2 < 0 ? "" : string.Format("{0}", ouv.m_dHauteur2);
			checkBoxSensGauche.Checked = ouv.m_bSensGaucheDe1;
			checkBoxMenuiserieCote1.Checked = ouv.m_bMenuiserieCote1;
			// Code 1 selects A; any other code, 2 included, selects B.
			comboPointAppui.SelectedIndex = (ouv.m_siPointAppui == 1) ? 0 : 1;
			MAJLibellesHauteurs();
			m_bRemplissage = false;
		}

		/// <summary>
		/// Copies the controls into an opening. An empty box gives -1, the unset value.
		/// </summary>
		private void LireOuverture(Donnees.InfosOuverture ouv)
		{
			// SelectedIndex is -1 when nothing is selected; Math.Max turns that into the first
			// entry.
			int iType = Math.Max(comboType.SelectedIndex, 0);
			// A window at index 2 (IDS_BATTANTE_DOUBLE) gives code 13.
			ouv.m_siTypeOuverture = (short)(radioButtonPorte.Checked ? iType : iType + m_siPremierCodeFenetre);
			ouv.m_siForme = (short)Math.Max(comboForme.SelectedIndex, 0);
			ouv.m_siModeHauteur = (short)Math.Max(comboModeHauteur.SelectedIndex, 0);
			numEditFleche.GetValue(out ouv.m_dFleche);
			numEditEpaisseur.GetValue(out ouv.m_dEpaisseurMur);
			numEditHauteur1.GetValue(out ouv.m_dHauteur1);
			numEditHauteur2.GetValue(out ouv.m_dHauteur2);
			ouv.m_bSensGaucheDe1 = checkBoxSensGauche.Checked;
			ouv.m_bMenuiserieCote1 = checkBoxMenuiserieCote1.Checked;
			// Any index other than 0, including -1, gives point B.
			ouv.m_siPointAppui = (short)((comboPointAppui.SelectedIndex == 0) ? 1 : 2);
		}

		private void RemplirTypes(bool bPorte)
		{
			// Clearing drops the selection; both callers hold m_bRemplissage so the event this may
			// raise is ignored.
			comboType.Items.Clear();
			foreach (string strType in (bPorte ? m_tabTypesPorte : m_tabTypesFenetre))
				comboType.Items.Add(ResourceLoader.LoadString(strType));
		}

		/// <summary>
		/// The two height labels follow the mode: height and sill, height and lintel, or sill and
		/// lintel, as ObtenirTexte names them.
		/// </summary>
		private void MAJLibellesHauteurs()
		{
			// The default case also covers mode 0 and no selection.
			switch (comboModeHauteur.SelectedIndex)
			{
				case 1:
					labelHauteur1.Text = ResourceLoader.LoadString("IDS_HAUTEUR") + " :";
					labelHauteur2.Text = ResourceLoader.LoadString("IDS_LINTEAU") + " :";
					break;
				case 2:
					labelHauteur1.Text = ResourceLoader.LoadString("IDS_ALLEGE") + " :";
					labelHauteur2.Text = ResourceLoader.LoadString("IDS_LINTEAU") + " :";
					break;
				default:
					labelHauteur1.Text = ResourceLoader.LoadString("IDS_HAUTEUR") + " :";
					labelHauteur2.Text = ResourceLoader.LoadString("IDS_ALLEGE") + " :";
					break;
			}
		}

		private void attribut_Changed(object sender, EventArgs e)
		{
			if (m_bRemplissage)
				return;
			if (sender == comboModeHauteur)
				MAJLibellesHauteurs();
			// Asks the view to renew its selected elements; this step's symbol is supplied through
			// ElementsAjoutes.
			View.InitialiserLesSelectionnes();
		}

		/// <summary>
		/// Only the door button is wired; choosing Fenêtre unchecks it, so this handler sees both
		/// changes of kind.
		/// </summary>
		private void radioButtonPorte_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bRemplissage)
				return;
			// Door and window descriptions come from different lists, so a change of kind drops
			// the ones already chosen.
			m_bRemplissage = true;
			RemplirTypes(radioButtonPorte.Checked);
			// The first type of the new kind is chosen, whatever was selected before.
			comboType.SelectedIndex = 0;
			m_descrip = null;
			m_bRemplissage = false;
			View.InitialiserLesSelectionnes();
		}

		private void btnPredefinies_Click(object sender, EventArgs e)
		{
			// The dialog lists openings of the kind currently checked.
			using (OuvPredefinies dlg = new OuvPredefinies(radioButtonPorte.Checked, LesDonnees))
			{
				// Nothing is shown when the dialog has no opening to offer.
				if (!dlg.OuverturesInitialisees())
					return;
				// The dialog opens at the top right of the button, in screen coordinates.
				dlg.Location = groupBoxType.PointToScreen(new Point(btnPredefinies.Right, btnPredefinies.Top));
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					TreeNode node = dlg.GetTree().SelectedNode;
					// A node whose Tag is not an InfosOuverture changes nothing.
					Donnees.InfosOuverture ouv = (node != null) ? node.Tag as Donnees.InfosOuverture : null;
					if (ouv != null)
					{
						// A type node gives the type and shape; a dimension node also gives the
						// sizes and sides of that opening.
						Donnees.InfosOuverture modele = m_Ouverture;
						// modele is m_Ouverture itself, so reading the controls first keeps the
						// sides, hinge point and joinery side as they were; only the fields set
						// below change.
						LireOuverture(modele);
						modele.m_siTypeOuverture = ouv.m_siTypeOuverture;
						modele.m_siForme = ouv.m_siForme;
						if (dlg.EstUneDimension(node))
						{
							modele.m_dFleche = ouv.m_dFleche;
							modele.m_dEpaisseurMur = ouv.m_dEpaisseurMur;
							modele.m_siModeHauteur = ouv.m_siModeHauteur;
							modele.m_dHauteur1 = ouv.m_dHauteur1;
							modele.m_dHauteur2 = ouv.m_dHauteur2;
						}
						// AfficherOuverture also sets the door or window button from the new type
						// code.
						AfficherOuverture(modele);
						View.InitialiserLesSelectionnes();
					}
				}
			}
		}

		private void btnDescription_Click(object sender, EventArgs e)
		{
			Donnees.enumTypeDescription eType = radioButtonPorte.Checked ? Donnees.enumTypeDescription.DESCR_SUR_PORTE : Donnees.enumTypeDescription.DESCR_SUR_FENETRE;
			// The description dialog opens at the top right of its button.
			Point pt = PointToScreen(new Point(btnDescription.Right, btnDescription.Top));

			List<Donnees.UneDescription> newDescriptions = new List<Donnees.UneDescription>();
			// A confirmed dialog replaces the descriptions; a cancelled one keeps them.
			if (AffichageBoiteDescriptions(eType, pt, m_descrip, ref newDescriptions))
			{
				// The first confirmed dialog creates the set; later ones empty it with Init and
				// refill it from newDescriptions.
				if (m_descrip == null)
					m_descrip = new Donnees.DesDescriptions(eType);
				else
					m_descrip.Init();

				foreach (var desc in newDescriptions)
					m_descrip.Add(desc);
			}
		}

		private void btnAnnulerDescription_Click(object sender, EventArgs e)
		{
			// The opening then gets no descriptions on Valider.
			m_descrip = null;
		}

		/// <summary>
		/// This button is also the CancelButton, so Escape ends here too.
		/// </summary>
		private void buttonAnnuler_Click(object sender, EventArgs e)
		{
			// The opening is dropped; the chain goes back to the actions step.
			Program.FormPrincipale.FinCommande(true, null);
		}

		/// <summary>
		/// This button is also the AcceptButton, so Enter ends here too.
		/// </summary>
		private void buttonSuivant_Click(object sender, EventArgs e)
		{
			try
			{
				// Final read of the controls, with the descriptions chosen so far.
				LireOuverture(m_Ouverture);
				m_Ouverture.m_lesDescriptions = m_descrip;
				// When NouvelleOuverture returns false the step stays open with the values kept.
				if (LesDonnees.NouvelleOuverture(m_Ouverture))
					Program.FormPrincipale.FinCommande(true, null);
			}
			catch (Exception exc)
			{
				// Any exception is handed to Program.GererException and the step stays open.
				Program.GererException(exc);
			}
		}

		/// <summary>
		/// attribut_Changed is wired to the type, shape and mode lists, the arrow edit, both check
		/// boxes and the point list; the thickness and height edits have no handler, so their
		/// values reach m_Ouverture on its next read.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.buttonAnnuler = new System.Windows.Forms.Button();
			this.buttonSuivant = new System.Windows.Forms.Button();
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.radioButtonPorte = new System.Windows.Forms.RadioButton();
			this.radioButtonFenetre = new System.Windows.Forms.RadioButton();
			this.comboType = new System.Windows.Forms.ComboBox();
			this.comboForme = new System.Windows.Forms.ComboBox();
			this.btnPredefinies = new System.Windows.Forms.Button();
			this.groupBoxDim = new System.Windows.Forms.GroupBox();
			this.labelFleche = new System.Windows.Forms.Label();
			this.numEditFleche = new Commun.XD2Components.Controls.NumericEdit();
			this.labelEpaisseur = new System.Windows.Forms.Label();
			this.numEditEpaisseur = new Commun.XD2Components.Controls.NumericEdit();
			this.comboModeHauteur = new System.Windows.Forms.ComboBox();
			this.labelHauteur1 = new System.Windows.Forms.Label();
			this.numEditHauteur1 = new Commun.XD2Components.Controls.NumericEdit();
			this.labelHauteur2 = new System.Windows.Forms.Label();
			this.numEditHauteur2 = new Commun.XD2Components.Controls.NumericEdit();
			this.groupBoxSens = new System.Windows.Forms.GroupBox();
			this.checkBoxSensGauche = new System.Windows.Forms.CheckBox();
			this.checkBoxMenuiserieCote1 = new System.Windows.Forms.CheckBox();
			this.labelAppui = new System.Windows.Forms.Label();
			this.comboPointAppui = new System.Windows.Forms.ComboBox();
			this.btnDescription = new System.Windows.Forms.Button();
			this.btnAnnulerDescription = new System.Windows.Forms.Button();
			this.groupBoxType.SuspendLayout();
			this.groupBoxDim.SuspendLayout();
			this.groupBoxSens.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(6, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(237, 18);
			this.label1.TabIndex = 7;
			this.label1.Text = "Attributs de l\'ouverture";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBoxType
			// 
			this.groupBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxType.Controls.Add(this.radioButtonPorte);
			this.groupBoxType.Controls.Add(this.radioButtonFenetre);
			this.groupBoxType.Controls.Add(this.comboType);
			this.groupBoxType.Controls.Add(this.comboForme);
			this.groupBoxType.Controls.Add(this.btnPredefinies);
			this.groupBoxType.Location = new System.Drawing.Point(9, 30);
			this.groupBoxType.Name = "groupBoxType";
			this.groupBoxType.Size = new System.Drawing.Size(229, 128);
			this.groupBoxType.TabIndex = 0;
			this.groupBoxType.TabStop = false;
			this.groupBoxType.Text = "Type";
			// 
			// radioButtonPorte
			// 
			this.radioButtonPorte.AutoSize = true;
			this.radioButtonPorte.Checked = true;
			this.radioButtonPorte.Location = new System.Drawing.Point(20, 17);
			this.radioButtonPorte.Name = "radioButtonPorte";
			this.radioButtonPorte.Size = new System.Drawing.Size(50, 17);
			this.radioButtonPorte.TabIndex = 0;
			this.radioButtonPorte.TabStop = true;
			this.radioButtonPorte.Text = "Porte";
			this.radioButtonPorte.UseVisualStyleBackColor = true;
			this.radioButtonPorte.CheckedChanged += new System.EventHandler(this.radioButtonPorte_CheckedChanged);
			// 
			// radioButtonFenetre
			// 
			this.radioButtonFenetre.AutoSize = true;
			this.radioButtonFenetre.Location = new System.Drawing.Point(120, 17);
			this.radioButtonFenetre.Name = "radioButtonFenetre";
			this.radioButtonFenetre.Size = new System.Drawing.Size(62, 17);
			this.radioButtonFenetre.TabIndex = 1;
			this.radioButtonFenetre.Text = "Fenêtre";
			this.radioButtonFenetre.UseVisualStyleBackColor = true;
			// 
			// comboType
			// 
			this.comboType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboType.Location = new System.Drawing.Point(9, 40);
			this.comboType.Name = "comboType";
			this.comboType.Size = new System.Drawing.Size(210, 21);
			this.comboType.TabIndex = 2;
			this.comboType.SelectedIndexChanged += new System.EventHandler(this.attribut_Changed);
			// 
			// comboForme
			// 
			this.comboForme.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.comboForme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboForme.Location = new System.Drawing.Point(9, 67);
			this.comboForme.Name = "comboForme";
			this.comboForme.Size = new System.Drawing.Size(210, 21);
			this.comboForme.TabIndex = 3;
			this.comboForme.SelectedIndexChanged += new System.EventHandler(this.attribut_Changed);
			// 
			// btnPredefinies
			// 
			this.btnPredefinies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btnPredefinies.Location = new System.Drawing.Point(9, 94);
			this.btnPredefinies.Name = "btnPredefinies";
			this.btnPredefinies.Size = new System.Drawing.Size(210, 26);
			this.btnPredefinies.TabIndex = 4;
			this.btnPredefinies.Text = "Ouvertures déjà définies...";
			this.btnPredefinies.UseVisualStyleBackColor = true;
			this.btnPredefinies.Click += new System.EventHandler(this.btnPredefinies_Click);
			// 
			// groupBoxDim
			// 
			this.groupBoxDim.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDim.Controls.Add(this.labelFleche);
			this.groupBoxDim.Controls.Add(this.numEditFleche);
			this.groupBoxDim.Controls.Add(this.labelEpaisseur);
			this.groupBoxDim.Controls.Add(this.numEditEpaisseur);
			this.groupBoxDim.Controls.Add(this.comboModeHauteur);
			this.groupBoxDim.Controls.Add(this.labelHauteur1);
			this.groupBoxDim.Controls.Add(this.numEditHauteur1);
			this.groupBoxDim.Controls.Add(this.labelHauteur2);
			this.groupBoxDim.Controls.Add(this.numEditHauteur2);
			this.groupBoxDim.Location = new System.Drawing.Point(9, 160);
			this.groupBoxDim.Name = "groupBoxDim";
			this.groupBoxDim.Size = new System.Drawing.Size(229, 116);
			this.groupBoxDim.TabIndex = 1;
			this.groupBoxDim.TabStop = false;
			this.groupBoxDim.Text = "Dimensions";
			// 
			// labelFleche
			// 
			this.labelFleche.Location = new System.Drawing.Point(6, 20);
			this.labelFleche.Name = "labelFleche";
			this.labelFleche.Size = new System.Drawing.Size(132, 16);
			this.labelFleche.TabIndex = 0;
			this.labelFleche.Text = "Flèche :";
			this.labelFleche.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numEditFleche
			// 
			this.numEditFleche.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numEditFleche.Location = new System.Drawing.Point(144, 17);
			this.numEditFleche.Name = "numEditFleche";
			this.numEditFleche.Size = new System.Drawing.Size(75, 20);
			this.numEditFleche.TabIndex = 1;
			this.numEditFleche.TextChanged += new System.EventHandler(this.attribut_Changed);
			// 
			// labelEpaisseur
			// 
			this.labelEpaisseur.Location = new System.Drawing.Point(6, 43);
			this.labelEpaisseur.Name = "labelEpaisseur";
			this.labelEpaisseur.Size = new System.Drawing.Size(132, 16);
			this.labelEpaisseur.TabIndex = 2;
			this.labelEpaisseur.Text = "Epaisseur du mur :";
			this.labelEpaisseur.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numEditEpaisseur
			// 
			this.numEditEpaisseur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numEditEpaisseur.Location = new System.Drawing.Point(144, 40);
			this.numEditEpaisseur.Name = "numEditEpaisseur";
			this.numEditEpaisseur.Size = new System.Drawing.Size(75, 20);
			this.numEditEpaisseur.TabIndex = 3;
			// 
			// comboModeHauteur
			// 
			this.comboModeHauteur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.comboModeHauteur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboModeHauteur.Location = new System.Drawing.Point(9, 64);
			this.comboModeHauteur.Name = "comboModeHauteur";
			this.comboModeHauteur.Size = new System.Drawing.Size(210, 21);
			this.comboModeHauteur.TabIndex = 4;
			this.comboModeHauteur.SelectedIndexChanged += new System.EventHandler(this.attribut_Changed);
			// 
			// labelHauteur1
			// 
			this.labelHauteur1.Location = new System.Drawing.Point(6, 92);
			this.labelHauteur1.Name = "labelHauteur1";
			this.labelHauteur1.Size = new System.Drawing.Size(60, 16);
			this.labelHauteur1.TabIndex = 5;
			this.labelHauteur1.Text = "Hauteur :";
			this.labelHauteur1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numEditHauteur1
			// 
			this.numEditHauteur1.Location = new System.Drawing.Point(68, 89);
			this.numEditHauteur1.Name = "numEditHauteur1";
			this.numEditHauteur1.Size = new System.Drawing.Size(45, 20);
			this.numEditHauteur1.TabIndex = 6;
			// 
			// labelHauteur2
			// 
			this.labelHauteur2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelHauteur2.Location = new System.Drawing.Point(113, 92);
			this.labelHauteur2.Name = "labelHauteur2";
			this.labelHauteur2.Size = new System.Drawing.Size(55, 16);
			this.labelHauteur2.TabIndex = 7;
			this.labelHauteur2.Text = "Allège :";
			this.labelHauteur2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// numEditHauteur2
			// 
			this.numEditHauteur2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numEditHauteur2.Location = new System.Drawing.Point(172, 89);
			this.numEditHauteur2.Name = "numEditHauteur2";
			this.numEditHauteur2.Size = new System.Drawing.Size(47, 20);
			this.numEditHauteur2.TabIndex = 8;
			// 
			// groupBoxSens
			// 
			this.groupBoxSens.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxSens.Controls.Add(this.checkBoxSensGauche);
			this.groupBoxSens.Controls.Add(this.checkBoxMenuiserieCote1);
			this.groupBoxSens.Controls.Add(this.labelAppui);
			this.groupBoxSens.Controls.Add(this.comboPointAppui);
			this.groupBoxSens.Location = new System.Drawing.Point(9, 278);
			this.groupBoxSens.Name = "groupBoxSens";
			this.groupBoxSens.Size = new System.Drawing.Size(229, 90);
			this.groupBoxSens.TabIndex = 2;
			this.groupBoxSens.TabStop = false;
			this.groupBoxSens.Text = "Sens";
			// 
			// checkBoxSensGauche
			// 
			this.checkBoxSensGauche.AutoSize = true;
			this.checkBoxSensGauche.Location = new System.Drawing.Point(20, 17);
			this.checkBoxSensGauche.Name = "checkBoxSensGauche";
			this.checkBoxSensGauche.Size = new System.Drawing.Size(120, 17);
			this.checkBoxSensGauche.TabIndex = 0;
			this.checkBoxSensGauche.Text = "Ouverture à gauche";
			this.checkBoxSensGauche.UseVisualStyleBackColor = true;
			this.checkBoxSensGauche.CheckedChanged += new System.EventHandler(this.attribut_Changed);
			// 
			// checkBoxMenuiserieCote1
			// 
			this.checkBoxMenuiserieCote1.AutoSize = true;
			this.checkBoxMenuiserieCote1.Location = new System.Drawing.Point(20, 40);
			this.checkBoxMenuiserieCote1.Name = "checkBoxMenuiserieCote1";
			this.checkBoxMenuiserieCote1.Size = new System.Drawing.Size(120, 17);
			this.checkBoxMenuiserieCote1.TabIndex = 1;
			this.checkBoxMenuiserieCote1.Text = "Menuiserie côté 1";
			this.checkBoxMenuiserieCote1.UseVisualStyleBackColor = true;
			this.checkBoxMenuiserieCote1.CheckedChanged += new System.EventHandler(this.attribut_Changed);
			// 
			// labelAppui
			// 
			this.labelAppui.Location = new System.Drawing.Point(6, 66);
			this.labelAppui.Name = "labelAppui";
			this.labelAppui.Size = new System.Drawing.Size(132, 16);
			this.labelAppui.TabIndex = 2;
			this.labelAppui.Text = "Point d\'appui :";
			this.labelAppui.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboPointAppui
			// 
			this.comboPointAppui.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPointAppui.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboPointAppui.Location = new System.Drawing.Point(144, 63);
			this.comboPointAppui.Name = "comboPointAppui";
			this.comboPointAppui.Size = new System.Drawing.Size(75, 21);
			this.comboPointAppui.TabIndex = 3;
			this.comboPointAppui.SelectedIndexChanged += new System.EventHandler(this.attribut_Changed);
			// 
			// btnDescription
			// 
			this.btnDescription.Location = new System.Drawing.Point(9, 372);
			this.btnDescription.Name = "btnDescription";
			this.btnDescription.Size = new System.Drawing.Size(95, 26);
			this.btnDescription.TabIndex = 3;
			this.btnDescription.Text = "Descriptions...";
			this.btnDescription.UseVisualStyleBackColor = true;
			this.btnDescription.Click += new System.EventHandler(this.btnDescription_Click);
			// 
			// btnAnnulerDescription
			// 
			this.btnAnnulerDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerDescription.Location = new System.Drawing.Point(106, 372);
			this.btnAnnulerDescription.Name = "btnAnnulerDescription";
			this.btnAnnulerDescription.Size = new System.Drawing.Size(132, 26);
			this.btnAnnulerDescription.TabIndex = 4;
			this.btnAnnulerDescription.UseVisualStyleBackColor = true;
			this.btnAnnulerDescription.Click += new System.EventHandler(this.btnAnnulerDescription_Click);
			// 
			// buttonAnnuler
			// 
			this.buttonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAnnuler.Location = new System.Drawing.Point(16, 404);
			this.buttonAnnuler.Name = "buttonAnnuler";
			this.buttonAnnuler.Size = new System.Drawing.Size(100, 37);
			this.buttonAnnuler.TabIndex = 6;
			this.buttonAnnuler.Text = " Annuler";
			this.buttonAnnuler.UseVisualStyleBackColor = true;
			this.buttonAnnuler.Click += new System.EventHandler(this.buttonAnnuler_Click);
			// 
			// buttonSuivant
			// 
			this.buttonSuivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSuivant.Location = new System.Drawing.Point(132, 404);
			this.buttonSuivant.Name = "buttonSuivant";
			this.buttonSuivant.Size = new System.Drawing.Size(100, 37);
			this.buttonSuivant.TabIndex = 5;
			this.buttonSuivant.Text = " Valider";
			this.buttonSuivant.UseVisualStyleBackColor = true;
			this.buttonSuivant.Click += new System.EventHandler(this.buttonSuivant_Click);
			// 
			// CreationAttribOuv
			// 
			this.AcceptButton = this.buttonSuivant;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonAnnuler;
			this.ClientSize = new System.Drawing.Size(250, 500);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBoxType);
			this.Controls.Add(this.groupBoxDim);
			this.Controls.Add(this.groupBoxSens);
			this.Controls.Add(this.btnDescription);
			this.Controls.Add(this.btnAnnulerDescription);
			this.Controls.Add(this.buttonSuivant);
			this.Controls.Add(this.buttonAnnuler);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreationAttribOuv";
			this.ShowInTaskbar = false;
			this.Text = "Attributs de l\'ouverture";
			this.groupBoxType.ResumeLayout(false);
			this.groupBoxType.PerformLayout();
			this.groupBoxDim.ResumeLayout(false);
			this.groupBoxDim.PerformLayout();
			this.groupBoxSens.ResumeLayout(false);
			this.groupBoxSens.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
