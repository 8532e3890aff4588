/*
 * Drives a step where the user enters the level's base altitude (Zo) and a height above Zo for
 * each room outline, then either goes back a step or saves. The constructor turns every room of
 * the level data into a filled, coloured closed outline with a centred text, and keeps them in
 * m_lstContoursFermes. Mouse clicks inside an outline toggle it active, the shared height box
 * applies to all active outlines at once, and ElementsAjoutes repaints them (active ones as
 * selected, others grey). Clicking a text element in the drawing can copy its text into whichever
 * empty height box last had focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using GenericEngine;
using Convertisseur;
using Commun.XD2Components.Controls;
using Commun.Various.AppSettings;
using D2Engine;
using Commun.MyMath;
using Convertisseur.Main;
using Convertisseur.Composants;

namespace Convertisseur.Forms.TalteNex
{
	/// <summary>
	/// Summary description for Altitudes.
	/// </summary>
	public class Altitudes : CommandeTalteNex
	{
		#region Composants d'interface utilisateur Windows
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxniveau;
		private Commun.XD2Components.Controls.NumericEdit numEditHauteurZo;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnDeselect;
		private System.Windows.Forms.Button btnValiderHauteurCur;
		private NumericEdit numericEditHauteurPieces;
		private System.Windows.Forms.Label labelHauteurPieces;
		private System.Windows.Forms.Button buttonFin;
		private System.Windows.Forms.Button buttonPrecedent;
		private System.Windows.Forms.GroupBox groupBoxAff;
		private System.Windows.Forms.CheckBox checkBoxContour;
		#endregion

		/// <summary>
		/// Le dernier controle saisissable ayant ete selectionne
		/// </summary>
		private Control m_lastControlFocus;
		/// <summary>
		/// Indique que le bouton "Enregistrer" a ete presse et les fichiers ecrits
		/// </summary>
		private bool m_bTerminer;
		/// <summary>
		/// La liste des contours fermés des pieces (avec leur surface).
		/// Ils sont crees au tout debut.
		/// </summary>
		private ListeContoursFermes m_lstContoursFermes;
		/// <summary>
		/// Pour chaque nouveau contour (surface de la pièce),
		/// on va changer la couleur.
		/// Si on ne veut plus la mise en couleur,
		/// on passe au suivant
		/// </summary>
		private readonly int m_lastFillPatternIndex = 5;

		/// <summary>
		/// Constructeur
		/// </summary>
		public Altitudes(PanelView laView, Donnees donnees) : base(laView, donnees)
		{
			InitializeComponent();
			Bitmap bmp;
			// The top-left pixel colour of each button image is treated as the background and made
			// transparent.
			bmp = buttonPrecedent.Image as Bitmap;
            if (bmp != null) bmp.MakeTransparent(bmp.GetPixel(0, 0));
            bmp = buttonFin.Image as Bitmap;
            if (bmp != null) bmp.MakeTransparent(bmp.GetPixel(0, 0));

			m_bTerminer = false;

			//On saisit la hauteur du niveau Zo
			double tol = 0;
			// Both height boxes take the unit's decimal count and accept only zero or positive
			// doubles.
			numEditHauteurZo.SetChiffresApresVirgule(TheData.Unités.NbChiffresApresVirgule(ref tol));
			numEditHauteurZo.SetInputType(NumericEdit.NumericEditType.Double);
			numEditHauteurZo.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);

			numEditHauteurZo.Text = string.Format("{0}",TheData.InfosDuNiveau.AltitudeZ0);
			numericEditHauteurPieces.SetChiffresApresVirgule(TheData.Unités.NbChiffresApresVirgule(ref tol));
			numericEditHauteurPieces.SetInputType(NumericEdit.NumericEditType.Double);
			numericEditHauteurPieces.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);
			numericEditHauteurPieces.Text = "0";
			// Whether outlines are drawn comes from the "Couleur/AffPieceEnCreerObjet" setting,
			// defaulting to shown; both navigation buttons write it back.
			checkBoxContour.Checked = (bool)Program.IniParam.GetValue("Couleur", "AffPieceEnCreerObjet", true);

			m_lstContoursFermes = new ListeContoursFermes();

			//Liste des infos des pièces à mettre en couleur

            #region Mettre les contours de pieces en couleur
            if (LesDonnees.InfosDuNiveau.ListeDesPieces != null &&
                LesDonnees.InfosDuNiveau.ListeDesPieces.Count > 0)
            {
                double tolerance = TheData.ToleranceLongueurSelonUnite();

                foreach (Donnees.InfosPiece infos in LesDonnees.InfosDuNiveau.ListeDesPieces)
                {
                    // Fill patterns cycle through indexes 5 to 12: with ten rooms, rooms one to
                    // eight get 5 to 12, and rooms nine and ten wrap back to 5 and 6.
                    D2AreaStruct areaStruct = ConstruireAreaContour(infos.ListeEltsContourPiece,
                    m_lastFillPatternIndex);
                    ContourFerme cf = new ContourFerme(areaStruct,
                        infos, false, View, TheData.Unités, tolerance);
                    m_lastFillPatternIndex++;
                    if (m_lastFillPatternIndex > 12)
                        m_lastFillPatternIndex = 5;
                    m_lstContoursFermes.List.Add(cf);
                }
            }
            // Turns off point hovering in the view while this step is open.
            View.AutoriserSurvolPts = false;
            #endregion

			// Afficher les textes en creant objets

			MajTexteContour();
			// Each outline's centre text starts with the room's stored height above Zo, formatted
			// for the current unit.
			foreach (ContourFerme cf in m_lstContoursFermes.List)
			{
				if (cf.TexteCentre != null)
					cf.TexteCentre.Text = TheData.Unités.ChiffreSuivantUnite(cf.Infos.ZDepuisZ0);
			}

            Program.FormPrincipale.MajTexteAideTooTips(null, null,
				GetTexteAideSelection(EnumTypeSelection.PieceEtTexte));//get contour on click (and text)

            // w is the width left once both buttons are removed: with a 250 px width and two 100
            // px buttons, w is 50 and each button gets -25 as its offset.
            int w = Width - (buttonPrecedent.Width + buttonFin.Width);
            AddCtrlDynamicWidth(buttonPrecedent,0.5, -0.5 * w);
            AddCtrlDynamicWidth(buttonFin, 0.5, -0.5 * w);
        }

        /// <summary>
        /// Drops the outline list first. When validating without having saved, it asks the main
        /// form to move to the TalteNex actions step and returns false if that step change
        /// succeeds; every other case returns true.
        /// </summary>
        public override bool FinDialog(bool bValider)
		{
			//EN VISE-A-VIS D'INSERT-Modele, il n'y a pas de repassage par la commande precedente

			m_lstContoursFermes = null;
			
			if (bValider)
			{
				if (!m_bTerminer)
				{
					if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexActions))
					{
						return false;
					}
				}
				
			}
			return true;
		}

		#region Generic TalteNex

		#region Selection / Pick points

		/// <summary>
		/// Interdire l'autorisation des surfaces sur la commande courante
		/// </summary>
		public override bool AutoriserSelection(PanelView currentView, ElementRef elt,
			Vect2D click, bool bDejaSelectionne)
		{
			// An element already selected is never reselected.
			if(bDejaSelectionne) return false;
			if (currentView != null && currentView == this.View && elt != null)
			{
				D2ElementType typeElt = currentView.D2EngineFile.GetElementType(elt);

				if (typeElt == D2ElementType.Text ||
					typeElt == D2ElementType.TrueType)
				{
					// Text elements are accepted only while a height box holds focus, is empty and
					// enabled; passing null tests this without writing anything. Zo is tried
					// before the rooms' box.
					if (!Affecter(null, numEditHauteurZo))
					{
						if (!Affecter(null, numericEditHauteurPieces)) return false;
					}
					return true;
				}
				return false;//Sinon pas d'objets autorises
			}
			// Clicks with no element or in another view are let through, so SelectionPoint can
			// still pick outlines.
			return true;
		}

		/// <summary>
		/// Indique si on doit toujours obtenir les clicks souris
		/// Le retour du click souris (Notification::ClickGauche)
		/// Si on veut permettre de faire plus facilement une action avec le click utilisant
		/// le double click
		/// </summary>
		public override bool ToujoursObtenirLeClick(PanelView currentView)
		{
			return true;
		}

		/// <summary>
		/// Selection des elements
		/// </summary>
		public override bool ChangementSelection(PanelView currentView, ElementRef elt, bool bAdd, Nullable<Vect2D> ptClick)
		{
			if (currentView != null && currentView == this.View)
			{
				if (elt != null && currentView.D2EngineFile != null && bAdd) 
				{
					D2ElementType typeElt = currentView.D2EngineFile.GetElementType(elt);

					if (typeElt == D2ElementType.Text ||
						typeElt == D2ElementType.TrueType)
					{
						// Reads the text of a plain or TrueType text element; any other element
						// leaves it empty.
						string strText = "";
						if (typeElt == D2ElementType.Text)
						{
							D2TextStruct et = currentView.D2EngineFile.GetElementParams(elt) as D2TextStruct;
							if (et != null)
							{
								strText = et.Text;
							}
						}
						else if (typeElt == D2ElementType.TrueType)
						{
							D2TrueTypeStruct et = currentView.D2EngineFile.GetElementParams(elt) as D2TrueTypeStruct;
							if (et != null)
							{
								strText = et.Text;
							}
						}
						// The text goes into at most one box, Zo taking priority. The method
						// always returns false.
						if(!Affecter(strText, numEditHauteurZo))
						{
							Affecter(strText, numericEditHauteurPieces);
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Sélection d'un contour de pièce (à la souris)
		/// </summary>
		public override bool SelectionPoint(PanelView currentView, Vect2D click)
		{
			if (currentView != null && currentView == this.View)
			{
				bool bList = false;

				// Only the first outline that holds the click, converted to metres, is toggled.
				// The room height box then shows 0 when none are active, the height of the single
				// active room when exactly one is, and keeps its text when several are.
				foreach (ContourFerme cf in m_lstContoursFermes.List)
				{
					List<Donnees.VectTalteNex> lst = MathTalteNex.CreerListeVectTalteNex(cf.Infos.ListeEltsContourPiece, true, LesDonnees.Unités);
					if (MathTalteNex.PointEstInterieurContour(TheData.ConvertirEnMetre(click), lst, LesDonnees.ToleranceLongueurSelonUnite()))
					{
						m_lstContoursFermes.InverserActiverContourFerme(cf.Infos);
						int nbCur = m_lstContoursFermes.CountActifs();
						if (nbCur == 0) numericEditHauteurPieces.Text = "0";
						else if (nbCur == 1)
						{
							foreach (ContourFerme cf2 in m_lstContoursFermes.List)
							{
								if (cf2.Actif)
								{
									numericEditHauteurPieces.Text = string.Format("{0}", cf2.Infos.ZDepuisZ0);
									break;
								}
							}
						}
						bList = true;
						break;
					}
				}
				// Refreshes which height controls are enabled, whether or not an outline was hit.
				MajTexteContour();
				return bList;
			}
			return false;
		}

        #endregion

        #region Cad
        /// <summary>
        /// Ajout Element Struct : tous les Ids des éléments contour d'une pièce
        /// </summary>
        public override void ElementsAjoutes(PanelView currentView,
            ref List<D2ElementStruct> collecEltStruct)
        {
            if (currentView != null && currentView == this.View && collecEltStruct != null)
            {
                // Nothing is added while the surfaces checkbox is unchecked. A filled area is
                // preferred over the composite curve when an outline has both.
                if (m_lstContoursFermes != null && checkBoxContour.Checked)
                {
                    foreach (ContourFerme cf in m_lstContoursFermes.List)
                    {
                        D2ElementStruct elt = null;
                        if (cf.Aire != null) elt = cf.Aire;
                        else if (cf.CompCurve != null) elt = cf.CompCurve;
                        if (elt != null)
                        {
                            collecEltStruct.Add(elt);
                            // Active outlines and their texts use the view's selection attributes.
                            // Inactive areas are drawn grey and their texts black.
                            if (cf.Actif)
                            {
                                currentView.MAJAttributStructEltSelect(elt, false);
                            }
                            else currentView.MAJAttributStructElt(elt, Color.Gray, false);
                        }
                        if (cf.TexteCentre != null)
                        {
                            collecEltStruct.Add(cf.TexteCentre);
                            if (cf.Actif)
                            {
                                currentView.MAJAttributStructEltSelect(cf.TexteCentre, false);
                            }
                            else currentView.MAJAttributStructElt(cf.TexteCentre, Color.Black, false);
                        }
                    }
                }
            }
        }
		#endregion

		#endregion

		#region Evenements Windows

		private void controlWithText_Enter(object sender, System.EventArgs e)
		{
			Control ctrl = sender as Control;
			// Records the focused box so that Affecter writes only into the box the user last
			// entered.
			if (ctrl != null)
			{
				this.m_lastControlFocus = ctrl;
			}
		}

		private bool Affecter(string strText, Control ctrl)
		{
			// Writes only into the last focused box, and only when it is empty and enabled. A null
			// text just reports whether it could write.
			if (ctrl == m_lastControlFocus &&
				ctrl.Text == "" && ctrl.Enabled)
			{
				if (strText != null) ctrl.Text = strText;
				return true;
			}
			return false;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Active la saisie de la hauteur des pièces si au moins un contour est actif
		/// </summary>
		protected void MajTexteContour()
		{
			// The room height box and its buttons are usable only while at least one outline is
			// active.
			if ((m_lstContoursFermes.List.Count > 0) &&
				(m_lstContoursFermes.CountActifs() > 0))
			{
				labelHauteurPieces.Enabled = true;
				numericEditHauteurPieces.Enabled = true;
				btnValiderHauteurCur.Enabled = true;
				btnDeselect.Enabled = true;
			}
			else
			{
				labelHauteurPieces.Enabled = false;
				numericEditHauteurPieces.Enabled = false;
				btnValiderHauteurCur.Enabled = false;
				btnDeselect.Enabled = false;
			}

		}

		/// <summary>
		/// Valider la hauteur du contour actif
		/// </summary>
		/// <param name="bValiderTout">Indique si on doit valider tous les parametres</param>
		private void ValiderCourant(bool bValiderTout)
		{
            if (m_lstContoursFermes.List.Count > 0)
			{
				double val;
				// An unreadable or negative entry is stored as 0. The same value goes to every
				// active outline, and their centre texts are updated with it.
				if (!numericEditHauteurPieces.GetValue(out val) || val < 0) val = 0;
				foreach (ContourFerme cf in m_lstContoursFermes.List)
				{
					if (cf.Actif)
					{
						cf.Infos.ZDepuisZ0 = val;
						if (cf.TexteCentre != null)
						{
							cf.TexteCentre.Text = TheData.Unités.ChiffreSuivantUnite(val);
						}
					}
				}
			}
			// Only a full validation, from the navigation buttons, also stores Zo, again with 0
			// replacing a negative or unreadable value.
			if (bValiderTout)
			{
				double valZo;
				if (!numEditHauteurZo.GetValue(out valZo) || valZo < 0) valZo = 0;
				TheData.InfosDuNiveau.AltitudeZ0 = valZo;
			}
		}

		private void checkBoxContour_Click(object sender, System.EventArgs e)
		{
			// Clears the view's selection after the checkbox changes. ElementsAjoutes reads the
			// checkbox state each time it runs.
			View.InitialiserLesSelectionnes();
		}

		/// <summary>
		/// Selectionner ou Deselectionner un contour de piece
		/// </summary>
		private void btnDeselect_Click(object bidon1, System.EventArgs bidon2)
		{
			if (View != null)
			{
				// Deactivates all outlines, resets the height box to 0, then disables the height
				// controls.
				m_lstContoursFermes.InitContourFerme();
				this.numericEditHauteurPieces.Text = "0";
				this.View.InitialiserLesSelectionnes();
				MajTexteContour();
			}
		}

		/// <summary>
		/// Valider la hauteur du contour actif
		/// </summary>
		private void btnValiderHauteurCur_Click(object bidon1, System.EventArgs bidon2)
		{
			if (View != null && m_lstContoursFermes.List.Count > 0)
			{
				ValiderCourant(false);
				// Validating ends by clearing the selection, so the next height applies to a
				// freshly chosen set of rooms.
				this.btnDeselect_Click(null, null);
			}
		}

		private void buttonPrecedent_Click(object sender, System.EventArgs e)
		{
			Program.IniParam.SetValue("Couleur", "AffPieceEnCreerObjet", checkBoxContour.Checked);
			ValiderCourant(true);
			// Leaving by this button marks the files as not written, so FinDialog will try the
			// step change.
			m_bTerminer = false;
			Program.FormPrincipale.FinCommande(true, null);

		}

		private void buttonFin_Click(object sender, System.EventArgs e)
		{
			Program.IniParam.SetValue("Couleur", "AffPieceEnCreerObjet", checkBoxContour.Checked);
			ValiderCourant(true);

			try
			{
				// The command ends and m_bTerminer is set only when writing succeeds. A false
				// result keeps the form open, and exceptions go to the program's handler.
				if (LesDonnees.TerminerEtEcrireLesFichiers(View.FileName))
				{
					m_bTerminer = true;
					Program.FormPrincipale.FinCommande(true, null);
				}
			}
			catch (Exception ex)
			{
				Program.GererException(ex);
			}

		}
		#endregion

		#region Generated Code

		/// <summary>
		/// Disposes the designer's component container before the base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Altitudes));
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxniveau = new System.Windows.Forms.GroupBox();
			this.numEditHauteurZo = new Commun.XD2Components.Controls.NumericEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.numericEditHauteurPieces = new Commun.XD2Components.Controls.NumericEdit();
			this.labelHauteurPieces = new System.Windows.Forms.Label();
			this.btnValiderHauteurCur = new System.Windows.Forms.Button();
			this.btnDeselect = new System.Windows.Forms.Button();
			this.buttonFin = new System.Windows.Forms.Button();
			this.buttonPrecedent = new System.Windows.Forms.Button();
			this.groupBoxAff = new System.Windows.Forms.GroupBox();
			this.checkBoxContour = new System.Windows.Forms.CheckBox();
			this.groupBoxniveau.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxAff.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.label1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(6, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(237, 18);
			this.label1.TabIndex = 4;
			this.label1.Text = "Saisie des altitudes";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBoxniveau
			// 
			this.groupBoxniveau.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBoxniveau.Controls.Add(this.numEditHauteurZo);
			this.groupBoxniveau.Controls.Add(this.label5);
			this.groupBoxniveau.Location = new System.Drawing.Point(9, 31);
			this.groupBoxniveau.Name = "groupBoxniveau";
			this.groupBoxniveau.Size = new System.Drawing.Size(229, 46);
			this.groupBoxniveau.TabIndex = 0;
			this.groupBoxniveau.TabStop = false;
			this.groupBoxniveau.Text = "Altitude du niveau ";
			// 
			// numEditHauteurZo
			// 
			this.numEditHauteurZo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.numEditHauteurZo.Location = new System.Drawing.Point(150, 16);
			this.numEditHauteurZo.Name = "numEditHauteurZo";
			this.numEditHauteurZo.Size = new System.Drawing.Size(60, 20);
			this.numEditHauteurZo.TabIndex = 0;
			this.numEditHauteurZo.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// label5
			// 
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(12, 19);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(132, 16);
			this.label5.TabIndex = 1;
			this.label5.Text = "Zo  = ";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.numericEditHauteurPieces);
			this.groupBox1.Controls.Add(this.labelHauteurPieces);
			this.groupBox1.Controls.Add(this.btnValiderHauteurCur);
			this.groupBox1.Controls.Add(this.btnDeselect);
			this.groupBox1.Location = new System.Drawing.Point(9, 83);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(229, 120);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Les pièces sélectionnées ";
			// 
			// numericEditHauteurPieces
			// 
			this.numericEditHauteurPieces.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.numericEditHauteurPieces.Location = new System.Drawing.Point(150, 17);
			this.numericEditHauteurPieces.Name = "numericEditHauteurPieces";
			this.numericEditHauteurPieces.Size = new System.Drawing.Size(60, 20);
			this.numericEditHauteurPieces.TabIndex = 0;
			this.numericEditHauteurPieces.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// labelHauteurPieces
			// 
			this.labelHauteurPieces.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelHauteurPieces.Location = new System.Drawing.Point(12, 20);
			this.labelHauteurPieces.Name = "labelHauteurPieces";
			this.labelHauteurPieces.Size = new System.Drawing.Size(132, 16);
			this.labelHauteurPieces.TabIndex = 3;
			this.labelHauteurPieces.Text = "Hauteur depuis Zo =";
			this.labelHauteurPieces.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnValiderHauteurCur
			// 
			this.btnValiderHauteurCur.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.btnValiderHauteurCur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValiderHauteurCur.Location = new System.Drawing.Point(9, 46);
			this.btnValiderHauteurCur.Name = "btnValiderHauteurCur";
			this.btnValiderHauteurCur.Size = new System.Drawing.Size(210, 29);
			this.btnValiderHauteurCur.TabIndex = 1;
			this.btnValiderHauteurCur.Text = "Valider cette hauteur";
			this.btnValiderHauteurCur.UseVisualStyleBackColor = true;
			this.btnValiderHauteurCur.Click += new System.EventHandler(this.btnValiderHauteurCur_Click);
			// 
			// btnDeselect
			// 
			this.btnDeselect.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.btnDeselect.Location = new System.Drawing.Point(9, 80);
			this.btnDeselect.Name = "btnDeselect";
			this.btnDeselect.Size = new System.Drawing.Size(210, 29);
			this.btnDeselect.TabIndex = 2;
			this.btnDeselect.Text = "Annuler la sélection";
			this.btnDeselect.UseVisualStyleBackColor = true;
			this.btnDeselect.Click += new System.EventHandler(this.btnDeselect_Click);
			// 
			// buttonFin
			// 
			this.buttonFin.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonFin.Image = ((System.Drawing.Image)(resources.GetObject("buttonFin.Image")));
			this.buttonFin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonFin.Location = new System.Drawing.Point(17, 263);
			this.buttonFin.Name = "buttonFin";
			this.buttonFin.Size = new System.Drawing.Size(100, 37);
			this.buttonFin.TabIndex = 2;
			this.buttonFin.Text = " Enregistrer";
			this.buttonFin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonFin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonFin.UseVisualStyleBackColor = true;
			this.buttonFin.Click += new System.EventHandler(this.buttonFin_Click);
			// 
			// buttonPrecedent
			// 
			this.buttonPrecedent.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonPrecedent.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrecedent.Image")));
			this.buttonPrecedent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonPrecedent.Location = new System.Drawing.Point(133, 263);
			this.buttonPrecedent.Name = "buttonPrecedent";
			this.buttonPrecedent.Size = new System.Drawing.Size(100, 37);
			this.buttonPrecedent.TabIndex = 3;
			this.buttonPrecedent.Text = " Précédent";
			this.buttonPrecedent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonPrecedent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonPrecedent.UseVisualStyleBackColor = true;
			this.buttonPrecedent.Click += new System.EventHandler(this.buttonPrecedent_Click);
			// 
			// groupBoxAff
			// 
			this.groupBoxAff.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBoxAff.Controls.Add(this.checkBoxContour);
			this.groupBoxAff.Location = new System.Drawing.Point(11, 208);
			this.groupBoxAff.Name = "groupBoxAff";
			this.groupBoxAff.Size = new System.Drawing.Size(229, 43);
			this.groupBoxAff.TabIndex = 5;
			this.groupBoxAff.TabStop = false;
			this.groupBoxAff.Text = "Affichage";
			// 
			// checkBoxContour
			// 
			this.checkBoxContour.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.checkBoxContour.AutoSize = true;
			this.checkBoxContour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxContour.Location = new System.Drawing.Point(14, 18);
			this.checkBoxContour.Name = "checkBoxContour";
			this.checkBoxContour.Size = new System.Drawing.Size(157, 17);
			this.checkBoxContour.TabIndex = 1;
			this.checkBoxContour.Text = "Surfaces des pièces créées";
			this.checkBoxContour.UseVisualStyleBackColor = true;
			this.checkBoxContour.Click += new System.EventHandler(this.checkBoxContour_Click);
			// 
			// Altitudes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(250, 500);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxAff);
			this.Controls.Add(this.buttonFin);
			this.Controls.Add(this.buttonPrecedent);
			this.Controls.Add(this.groupBoxniveau);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Altitudes";
			this.ShowInTaskbar = false;
			this.Text = "Projet Viz\'All";
			this.groupBoxniveau.ResumeLayout(false);
			this.groupBoxniveau.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxAff.ResumeLayout(false);
			this.groupBoxAff.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
