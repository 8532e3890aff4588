/*
 * Runs the command panel that lets the user place characteristic points inside one room of the
 * plan. Each click in the view is snapped by MathTalteNex.RechercheContraintePosition against the
 * room contour and its interior walls, and becomes the pending point m_ptStruct. The pending point
 * can get descriptions and is then moved into m_lstPointsValides, either by its own button or
 * through the yes/no prompt that comes before any new click or final validation. ElementsAjoutes
 * draws the contour, the saved points and the pending point. "Valider" stores the saved points
 * through LesDonnees.NouveauPoint and ends the command, while "Annuler" only saves the display
 * preferences and ends it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Commun;
using Commun.MyMath;
using Commun.Various;
using Commun.Various.AppSettings.Profile;
using D2Engine;
using Commun.MyDrawing;
using Convertisseur;
using Convertisseur.Composants;
using Convertisseur.Main;
using static Convertisseur.Forms.TalteNex.Donnees;
using GenericEngine;

namespace Convertisseur.Forms.TalteNex
{
	public class CreationPoints : CommandeTalteNex
	{
		/// <summary>
		/// Segment index found for the pending point, counted across all lists of
		/// m_lstDesListesContour; it is -1 when the room information is missing.
		/// </summary>
		private int m_iSegContr = -1;
		private D2PointStruct m_ptStruct = null; // marqueur courant (sera ajouté si on clique "Valider", appuie sur la touche "Entrée" ou si on appuie sur "Suivant")
		private ElementRef m_d2OrigineElt = null; // d2Elt sur lequel on a cliqué si c'est un catalogue 2D

		/// <summary>
		/// Descriptions gathered for the pending point; on save they are handed to the PtsSeuls and
		/// reset to null, so the next point starts without any.
		/// </summary>
		private DesDescriptions m_descrip;
		private List<PtsSeuls> m_lstPointsValides = null; // liste des points choisis (est remplie à chaque fois que l'on clique sur "Valider")

		/// <summary>
		/// Entry 0 is the room contour, built as closed; each following entry is one interior wall,
		/// in ListeMursInt order. ClickPosition relies on this order to offset segment indices.
		/// </summary>
		private List<VectTalteNex>[] m_lstDesListesContour;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonAnnuler;
		private System.Windows.Forms.Button buttonSuivant;
		private System.Windows.Forms.Label labelPiece;
		private System.Windows.Forms.GroupBox groupBoxBtn;
		private System.Windows.Forms.Button btnDeselect;
		private System.Windows.Forms.GroupBox groupBoxAff;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnColorContour;
		private System.Windows.Forms.CheckBox checkBoxContour;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.Button btnValidePt;
		private System.Windows.Forms.Button btnDescription;

		#region Constructeur, destructeur, composant généré, gestion des événements
		public CreationPoints(PanelView laView, Donnees donnees, int idPiece)
			:base(laView, donnees)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			// image avec transparence
			Bitmap img;
			// The pixel at (0,0) is taken as the background colour and made transparent.
			img = buttonAnnuler.Image as System.Drawing.Bitmap;
			if (img != null) { img.MakeTransparent(img.GetPixel(0,0)); }
			img = buttonSuivant.Image as System.Drawing.Bitmap;
			if (img != null) { img.MakeTransparent(img.GetPixel(0,0)); }
			img = btnDeselect.Image as System.Drawing.Bitmap;
			if (img != null) { img.MakeTransparent(img.GetPixel(0,0)); }

			// Only one room is involved in this command, so the second room id is left at -1.
			IdPiece1 = idPiece;
			IdPiece2 = -1;

			m_ptStruct = null;
			m_iSegContr = -1;
			m_d2OrigineElt = null;

			m_lstPointsValides = new List<PtsSeuls>();

			InfosPiece ip = LesDonnees.DonnerInfosPiece(IdPiece1);

			// libellé de la pièce
			this.labelPiece.Text += ip.Nom;

			// préparation liste des pièces et murs intérieurs
			if (ip.ListeMursInt != null)
			{
				// One slot for the room plus one per interior wall, e.g. 2 walls give 3 lists.
				m_lstDesListesContour = new List<VectTalteNex>[ip.ListeMursInt.Count + 1];
				m_lstDesListesContour[0] = MathTalteNex.CreerListeVectTalteNex(ip.ListeEltsContourPiece, true, LesDonnees.Unités);

				int count = 1;
				foreach (MursInt mi in ip.ListeMursInt)
				{
					m_lstDesListesContour[count++] = MathTalteNex.CreerListeVectTalteNex(mi.ListeEltsMurs, false, LesDonnees.Unités);
				}
			}
			else
			{
				m_lstDesListesContour = new List<VectTalteNex>[1];
				m_lstDesListesContour[0] = MathTalteNex.CreerListeVectTalteNex(ip.ListeEltsContourPiece, true, LesDonnees.Unités);
			}

			// affichage
			// couleur contour pièce
			btnColorContour.BackColor = Color.FromArgb(((Profile)Program.IniParam).GetValue("Couleur", "PieceEnCreerPoint",
				Color.Tomato.ToArgb())); // couleur du contour de piéce
			// Restores the display preferences saved on leaving; Tomato and "shown" are the
			// defaults when the profile has no value.
			checkBoxContour.Checked = ((Profile)Program.IniParam).GetValue("Couleur", "AffPieceEnCreerPoint", true);

			// No point exists yet, so MAJTexteContour leaves "Valider" and the point buttons
			// disabled.
			View.AutoriserSurvolPts = true;
			MAJTexteContour();  // choix de l'enabled of button
			Program.FormPrincipale.MajTexteAideTooTips(null, null, GetTexteAideSelection(EnumTypeSelection.PointEtPlus));

			// repositionner les outils dans le panneau (Anchor - en fonction de la taille)
			// pour que ça réponde bien à tous les grossissements, il faut avoir un Width fixe -> puis déplacer les boutons de moitié moins (on donne la même position qu'au même endroit)
			int delta = this.Width - (buttonSuivant.Width + buttonAnnuler.Width);
			// With the designer width of 250 and two 100-wide buttons, delta is 50, so each button
			// gets factor 0.5 and offset -25.
			AddCtrlDynamicWidth(buttonSuivant, 0.5F, -1 * 0.5 * delta);
			AddCtrlDynamicWidth(buttonAnnuler, 0.5F, -1 * 0.5 * delta);
		}

		/// <summary>
		/// Returns false only when validating and the switch back to the TaltenexActions step
		/// succeeds; otherwise true.
		/// </summary>
		public override bool FinDialog(bool bValider)
		{
			// procédure de création des points : on remonte à l'étape avant
			if (bValider && Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexActions))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// In this view, an element not yet selected is accepted only if it is a curve; in any
		/// other view, acceptance depends only on whether the element is already selected.
		/// </summary>
		public override bool AutoriserSelection(PanelView currentView, ElementRef elt, Vect2D click, bool bDejaSelectionne)
		{
			if (currentView != null && currentView == View && !bDejaSelectionne)
			{
				if (elt == null) { return false; } // pas la peine de traiter
				if (m_ptStruct != null && m_d2OrigineElt == elt) { return false; } // cas où l'élément d2CurInPlan est la source d'origine
				// Dashed lines and other non-curve elements of the plan cannot be picked.
				if (!(View.D2EngineFile.GetElementParams(elt) is D2CurveStruct)) { return false; } // cas où ce n'est pas un contour de pièce(tiret ou autre pas OK)
				return true;
			}

			return !bDejaSelectionne;
		}
		
		/// <summary>
		/// Reports an element as selected only while a pending point exists and the element is its
		/// origin element.
		/// </summary>
		public override bool EstSelectionne(PanelView currentView, ElementRef elt)
		{
			if (currentView != null && currentView == View && elt != null)
			{
				if (m_ptStruct != null && m_d2OrigineElt == elt) { return true; } // cas où l'élément d2CurInPlan est la source d'origine
			}
			return false;
		}

		/// <summary>
		/// Replaces the pending point with a new one at the click, after first offering to save the
		/// current one.
		/// </summary>
		public bool ClickPosition(PanelView currentView, ElementRef elt, Vect2D click)
		{
			ForcerValiderCur();

			m_ptStruct = new D2PointStruct();

			InfosPiece ip = LesDonnees.DonnerInfosPiece(IdPiece1);
			if (ip != null)
			{
				int idxEletDecalage = 0;

				for (int index = 0; index < m_lstDesListesContour.Length; index++)
				{
					// Because click is overwritten with the snapped result on each pass, every
					// later list searches from the position already adjusted by the earlier lists.
					Vect2D ptvt = LesDonnees.ConvertirEnMetre(click);

					int idxElt = -1;
					m_iSegContr = MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstDesListesContour[index], ref ptvt, ref idxElt);

					// mettre au format unité du projet
					click = LesDonnees.ConvertirEnUniteProjet(ptvt);

					// A match needs a positive segment and a negative element index. Example: a
					// room contour of 8 vectors, then segment 2 found in the first wall list,
					// gives 2 + 8 = 10.
					if (m_iSegContr > 0 && idxElt < 0)
					{
						m_iSegContr += idxEletDecalage; // comme il peut y avoir plusieurs listes (une par pièce et une par mur)
						break; // on a trouvé
					}

					// Lists with no match add their vector count, so the index stays global across
					// the room and all walls.
					idxEletDecalage += m_lstDesListesContour[index].Count;
				}
			}
			else
			{
				m_iSegContr = -1;
			}

			// Even without a match, the point keeps the click position in project units.
			m_ptStruct.Position = click;

			MAJTexteContour();

			return true;
		}

		/// <summary>
		/// A null element clears the pending point. A click on an element of this view moves the
		/// pending point there.
		/// </summary>
		public override bool ChangementSelection(PanelView currentView, ElementRef elt, bool bAdd, Vect2D? ptClick)
		{
			if (currentView != null && currentView == View)
			{
				if (elt == null)
				{
					m_ptStruct = null;
					MAJTexteContour();
					return true;
				}
				else if(currentView.D2EngineFile != null && ptClick.HasValue)
				{
					return ClickPosition(currentView, elt, ptClick.Value);
				}
			}

			return false;
		}

		/// <summary>
		/// Clicks on empty space also go through ClickPosition, with no element.
		/// </summary>
		public override bool SelectionPoint(PanelView currentView, Vect2D click)
		{
			return (currentView != null && currentView == View) ? ClickPosition(View, null, click) : false;
		}
 
		public override void ElementsAjoutes(PanelView currentView, ref List<D2ElementStruct> collecEltStruct)
		{
			if (currentView != null && currentView == View && collecEltStruct != null)
			{
				// contour de pièce
				if (checkBoxContour.Checked)
				{
					// The contour and the saved points use the colour chosen on btnColorContour.
					LesDonnees.ElementsAjoutes(View, ref collecEltStruct, IdPiece1, btnColorContour.BackColor);
				}

				// liste des points valides
				if (m_lstPointsValides.Count > 0)
				{
					foreach (PtsSeuls ps in m_lstPointsValides)
					{
						collecEltStruct.Add(ps.m_ptStruct);
						View.MAJAttributStructElt(ps.m_ptStruct, btnColorContour.BackColor, false);
					}
				}
			}

			// The pending point is added last and with selection attributes, which sets it apart
			// from the saved points.
			if (m_ptStruct != null) // c'est un D2PointStruct
			{
				currentView.MAJAttributStructEltSelect(m_ptStruct, false);
				collecEltStruct.Add(m_ptStruct);
			}
		}

		/// <summary>
		/// "Valider" needs at least one saved or pending point. Deselect, save and description act
		/// only on a pending point.
		/// </summary>
		protected void MAJTexteContour()
		{
			// impossible d'enregistrer ou valider s'il n'y a pas de points
			if (m_lstPointsValides.Count > 0 || m_ptStruct != null) { buttonSuivant.Enabled = true; }
			else { buttonSuivant.Enabled = false; }
			
			// touches du point actif
			if(m_ptStruct == null) { btnDeselect.Enabled = false; btnValidePt.Enabled = false; btnDescription.Enabled = false; }
			else { btnDeselect.Enabled = true; btnValidePt.Enabled = true; btnDescription.Enabled = true; }
		}

		//
		// nettoyage des ressources utilisées.
		protected override void Dispose( bool disposing )
		{
			// Releases the designer components only on an explicit dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationPoints));
			this.label1 = new System.Windows.Forms.Label();
			this.buttonAnnuler = new System.Windows.Forms.Button();
			this.buttonSuivant = new System.Windows.Forms.Button();
			this.labelPiece = new System.Windows.Forms.Label();
			this.groupBoxBtn = new System.Windows.Forms.GroupBox();
			this.btnDescription = new System.Windows.Forms.Button();
			this.btnValidePt = new System.Windows.Forms.Button();
			this.btnDeselect = new System.Windows.Forms.Button();
			this.groupBoxAff = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnColorContour = new System.Windows.Forms.Button();
			this.checkBoxContour = new System.Windows.Forms.CheckBox();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.groupBoxBtn.SuspendLayout();
			this.groupBoxAff.SuspendLayout();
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
			this.label1.TabIndex = 0;
			this.label1.Text = "Création de points caractéristiques";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonAnnuler
			// 
			this.buttonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("buttonAnnuler.Image")));
			this.buttonAnnuler.Location = new System.Drawing.Point(16, 265);
			this.buttonAnnuler.Name = "buttonAnnuler";
			this.buttonAnnuler.Size = new System.Drawing.Size(100, 37);
			this.buttonAnnuler.TabIndex = 3;
			this.buttonAnnuler.Text = " Annuler";
			this.buttonAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAnnuler.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonAnnuler.UseVisualStyleBackColor = true;
			this.buttonAnnuler.Click += new System.EventHandler(this.buttonAnnuler_Click);
			// 
			// buttonSuivant
			// 
			this.buttonSuivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSuivant.Image = ((System.Drawing.Image)(resources.GetObject("buttonSuivant.Image")));
			this.buttonSuivant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonSuivant.Location = new System.Drawing.Point(132, 265);
			this.buttonSuivant.Name = "buttonSuivant";
			this.buttonSuivant.Size = new System.Drawing.Size(100, 37);
			this.buttonSuivant.TabIndex = 4;
			this.buttonSuivant.Text = " Valider";
			this.buttonSuivant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonSuivant.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonSuivant.UseVisualStyleBackColor = true;
			this.buttonSuivant.Click += new System.EventHandler(this.buttonSuivant_Click);
			// 
			// labelPiece
			// 
			this.labelPiece.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.labelPiece.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPiece.Location = new System.Drawing.Point(6, 30);
			this.labelPiece.Name = "labelPiece";
			this.labelPiece.Size = new System.Drawing.Size(237, 16);
			this.labelPiece.TabIndex = 5;
			this.labelPiece.Text = "Dans : ";
			this.labelPiece.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBoxBtn
			// 
			this.groupBoxBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxBtn.Controls.Add(this.btnDescription);
			this.groupBoxBtn.Controls.Add(this.btnValidePt);
			this.groupBoxBtn.Controls.Add(this.btnDeselect);
			this.groupBoxBtn.Location = new System.Drawing.Point(9, 46);
			this.groupBoxBtn.Name = "groupBoxBtn";
			this.groupBoxBtn.Size = new System.Drawing.Size(229, 134);
			this.groupBoxBtn.TabIndex = 0;
			this.groupBoxBtn.TabStop = false;
			this.groupBoxBtn.Text = "Point courant";
			// 
			// btnDescription
			// 
			this.btnDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btnDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDescription.Location = new System.Drawing.Point(9, 57);
			this.btnDescription.Name = "btnDescription";
			this.btnDescription.Size = new System.Drawing.Size(210, 29);
			this.btnDescription.TabIndex = 1;
			this.btnDescription.Text = "Ajouter une description   >>";
			this.btnDescription.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnDescription.UseVisualStyleBackColor = true;
			this.btnDescription.Click += new System.EventHandler(this.btnDescription_Click);
			// 
			// btnValidePt
			// 
			this.btnValidePt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btnValidePt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValidePt.Location = new System.Drawing.Point(9, 95);
			this.btnValidePt.Name = "btnValidePt";
			this.btnValidePt.Size = new System.Drawing.Size(210, 29);
			this.btnValidePt.TabIndex = 2;
			this.btnValidePt.Text = "Enregistrer ce point";
			this.btnValidePt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValidePt.UseVisualStyleBackColor = true;
			this.btnValidePt.Click += new System.EventHandler(this.btnValidePt_Click);
			// 
			// btnDeselect
			// 
			this.btnDeselect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btnDeselect.Image = ((System.Drawing.Image)(resources.GetObject("btnDeselect.Image")));
			this.btnDeselect.Location = new System.Drawing.Point(9, 19);
			this.btnDeselect.Name = "btnDeselect";
			this.btnDeselect.Size = new System.Drawing.Size(210, 29);
			this.btnDeselect.TabIndex = 0;
			this.btnDeselect.Text = "  Annuler sélection";
			this.btnDeselect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDeselect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnDeselect.UseVisualStyleBackColor = true;
			this.btnDeselect.Click += new System.EventHandler(this.btnDeselect_Click);
			// 
			// groupBoxAff
			// 
			this.groupBoxAff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxAff.Controls.Add(this.label2);
			this.groupBoxAff.Controls.Add(this.btnColorContour);
			this.groupBoxAff.Controls.Add(this.checkBoxContour);
			this.groupBoxAff.Location = new System.Drawing.Point(11, 185);
			this.groupBoxAff.Name = "groupBoxAff";
			this.groupBoxAff.Size = new System.Drawing.Size(229, 70);
			this.groupBoxAff.TabIndex = 2;
			this.groupBoxAff.TabStop = false;
			this.groupBoxAff.Text = "Affichage";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(24, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Couleur :";
			// 
			// btnColorContour
			// 
			this.btnColorContour.BackColor = System.Drawing.Color.Tomato;
			this.btnColorContour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnColorContour.Location = new System.Drawing.Point(79, 37);
			this.btnColorContour.Name = "btnColorContour";
			this.btnColorContour.Size = new System.Drawing.Size(69, 25);
			this.btnColorContour.TabIndex = 0;
			this.btnColorContour.UseVisualStyleBackColor = false;
			this.btnColorContour.Click += new System.EventHandler(this.btnColorContour_Click);
			// 
			// checkBoxContour
			// 
			this.checkBoxContour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxContour.AutoSize = true;
			this.checkBoxContour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxContour.Location = new System.Drawing.Point(14, 17);
			this.checkBoxContour.Name = "checkBoxContour";
			this.checkBoxContour.Size = new System.Drawing.Size(189, 17);
			this.checkBoxContour.TabIndex = 1;
			this.checkBoxContour.Text = "Contour de pièce et murs intérieurs";
			this.checkBoxContour.UseVisualStyleBackColor = true;
			this.checkBoxContour.CheckedChanged += new System.EventHandler(this.checkBoxContour_CheckedChanged);
			// 
			// CreationPoints
			// 
			this.AcceptButton = this.buttonSuivant;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonAnnuler;
			this.ClientSize = new System.Drawing.Size(250, 500);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxAff);
			this.Controls.Add(this.groupBoxBtn);
			this.Controls.Add(this.labelPiece);
			this.Controls.Add(this.buttonSuivant);
			this.Controls.Add(this.buttonAnnuler);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreationPoints";
			this.ShowInTaskbar = false;
			this.Text = "Projet Viz\'All";
			this.groupBoxBtn.ResumeLayout(false);
			this.groupBoxAff.ResumeLayout(false);
			this.groupBoxAff.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		#endregion

		#region GESTION DES BOUTONS
		/// <summary>
		/// Le bouton "Enlever la sélection courante" a été actionné
		/// </summary>
		private void btnDeselect_Click(object sender, System.EventArgs e)
		{
			// on affiche plus le point en cours et donc on peut plus l'enregistrer
			if (View != null && m_ptStruct != null)
			{
				// The pending point is dropped without being saved, and any descriptions already
				// gathered stay in m_descrip.
				m_ptStruct = null;
				View.InitialiserLesSelectionnes();

				MAJTexteContour();
			}
		}

		private void btnDescription_Click(object sender, EventArgs e)
		{
			// Button coordinates are relative to groupBoxBtn, so converting through the group box
			// places the dialog at the top-right corner of btnDescription on screen.
			Point pt = groupBoxBtn.PointToScreen(new Point(btnDescription.Location.X + btnDescription.Width, btnDescription.Location.Y));

			List<UneDescription> newDescriptions = new List<UneDescription>();
			// When the dialog confirms, the existing descriptions are cleared and replaced by
			// newDescriptions, not appended to. Otherwise m_descrip is left as it was.
			if (AffichageBoiteDescriptions(enumTypeDescription.DESCR_SUR_POINT, pt, m_descrip, ref newDescriptions))
			{
				if (m_descrip == null) { m_descrip = new DesDescriptions(enumTypeDescription.DESCR_SUR_POINT); }
				else { m_descrip.Init(); }

				foreach (var desc in newDescriptions)
				{
					m_descrip.Add(desc);
				}
			}
		}

		//
		// ce point est conservé
		private void ForcerValiderCur()
		{
			// Does nothing when there is no pending point. "No" discards it, and "Yes" saves it
			// exactly as the save button would.
			if (m_ptStruct != null)
			{
				if (MessageBox.Show(ResourceLoader.LoadString("IDS_VALIDER_PT_CUR"), this.Text, MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
				{
					// l'utilisateur ne veut plus créer ce point
					m_ptStruct = null;
				}
				else
				{
					btnValidePt_Click(null, null);
				}
			}
		}

		/// <summary>
		/// Le bouton "valider le point courant" a été actionné
		/// </summary>
		private void btnValidePt_Click(Object bidon1, EventArgs bidon2)
		{
			if (m_ptStruct != null)
			{
				// The saved point copies the position and the segment index found for it by the
				// last ClickPosition.
				PtsSeuls pts = new PtsSeuls(m_ptStruct.Position);

				pts.m_iSegContr = this.m_iSegContr;

				if (m_descrip != null)
				{
					pts.m_lesDescriptions = m_descrip;
					m_descrip = null;
				}

				this.m_lstPointsValides.Add(pts);

				m_ptStruct = null; // on peut choisir un point suivant

				View.InitialiserLesSelectionnes();

				MAJTexteContour();
			}
		}

		private void btnColorContour_Click(object sender, EventArgs e)
		{
			Button b = sender as Button;
			// Reads the colour from the button that raised the event; in this form only
			// btnColorContour is wired to this handler.
			this.colorDialog.Color = b.BackColor;
			if (this.colorDialog.ShowDialog(this) == DialogResult.OK)
			{
				b.BackColor = this.colorDialog.Color;
				this.View.InitialiserLesSelectionnes();
			}
		}

		private void checkBoxContour_CheckedChanged(object sender, EventArgs e)
		{
			// The contour display setting is read by ElementsAjoutes, so only the view state is
			// reset here.
			View.InitialiserLesSelectionnes();
		}

		/// <summary>
		/// Le bouton "Annuler" a été actionné
		/// </summary>
		private void buttonAnnuler_Click(Object bidon1, EventArgs bidon2)
		{
			((Profile)Program.IniParam).SetValue("Couleur", "PieceEnCreerPoint", btnColorContour.BackColor.ToArgb());
			((Profile)Program.IniParam).SetValue("Couleur", "AffPieceEnCreerPoint", checkBoxContour.Checked);

			// Preferences are written first, then the command ends and the saved points are
			// dropped without being stored.
			Program.FormPrincipale.FinCommande(true, null);

			m_ptStruct = null;
			m_lstPointsValides = null;
		}

		/// <summary>
		/// Le bouton "Suivant ..." a été actionné
		/// </summary>
		private void buttonSuivant_Click(object sender, EventArgs e)
		{   
			// Proposition d'enregistrer le point courant s'il n'est pas vide
			ForcerValiderCur();

			try
			{
				// ForcerValiderCur may have just added the pending point. If the list is still
				// empty, the cancel path runs instead, which also saves the preferences.
				if (m_lstPointsValides == null || m_lstPointsValides.Count == 0) // aucun point a enregistrer
				{
					this.buttonAnnuler_Click(null, null);
					return;
				}

				// enregistrement des points valides
				((Profile)Program.IniParam).SetValue("Couleur", "PieceEnCreerPoint", btnColorContour.BackColor.ToArgb());
				((Profile)Program.IniParam).SetValue("Couleur", "AffPieceEnCreerPoint", checkBoxContour.Checked);

				// The whole list is handed over for the current room in one call.
				LesDonnees.NouveauPoint(m_lstPointsValides, IdPiece1);

				Program.FormPrincipale.FinCommande(true, null);
				m_ptStruct = null;
				m_lstPointsValides = null;
			}
			catch (Exception ex)
			{
				// If storing fails, FinCommande is not reached and the command panel stays open.
				Program.GererException(ex);
			}
		}
		#endregion GESTION DES BOUTONS
	}
}
