/*
 * Runs a side-panel command where the user picks drawing elements in a view and names a canvas
 * built from them. The path-based constructor sets up a standalone canvas and offers a length
 * unit. It takes the next number from the highest Numero found in the related Projet.xml. The
 * constructor that receives Donnees hides the unit choice. The view's selection callbacks feed
 * m_listeElements through the ElementAccepte filters, and a clicked text can first fill the empty
 * name box. Valider cleans the name, applies the unit, adds the canvas and ends the command.
 * FinDialog then writes the files or moves to the actions step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using Convertisseur.Composants;
using Convertisseur.Main;
using Commun;
using Commun.MyMath;
using System.Windows.Forms;
using D2Engine;
using GenericEngine;

namespace Convertisseur.Forms.TalteNex
{
	/// <summary>
	/// Description résumée de CreationCanevas.
	/// </summary>
	public class CreationCanevas : CommandeTalteNex
	{
		/// <summary>
		/// Elements picked for the canvas, in click order. An element is never added while one of
		/// its ancestors is already in the list. Suivant is enabled after each add and disabled
		/// when the list becomes empty.
		/// </summary>
		private List<ElementRef> m_listeElements;
		/// <summary>
		/// Set to true only by the path-based constructor. It decides unit handling, the Cancel
		/// result and what FinDialog does on validation.
		/// </summary>
		private readonly bool m_bCanevasSeul;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonAnnuler;
		private System.Windows.Forms.Button buttonSuivant;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBoxNom;
		private System.Windows.Forms.Label labelNom;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox comboBoxUnite;

		public CreationCanevas(PanelView laView, string strFichierRel)
			: base(laView, null)
		{
			m_bCanevasSeul = true;
			LesDonnees = new Donnees();
			// If the file cannot be read or parsed, this yields 0, so numbering starts at 1.
			int nNumeroMax = RecherchePlusGrandNumero(strFichierRel);
			LesDonnees.InitialiserLeProjetPourCanevasSeul(strFichierRel, nNumeroMax + 1);
			InternalConstruct();
			// Index 0 is "m", which buttonSuivant_Click maps to EnumUnite.Metre.
			comboBoxUnite.SelectedIndex = 0;
		}

		public CreationCanevas(PanelView laView, Donnees donnees)
			: base(laView, donnees)
		{
			InternalConstruct();
			// The unit only applies to a standalone canvas, so its group is hidden and both
			// buttons move up into its place.
			groupBox3.Visible = false;
			buttonAnnuler.Top = groupBox3.Top;
			buttonSuivant.Top = groupBox3.Top;
		}

		protected void InternalConstruct()
		{
			//
			// Requis pour la prise en charge du concepteur Windows Forms
			//
			InitializeComponent();
			Bitmap bmpAnn = buttonAnnuler.Image as Bitmap;
			if(bmpAnn != null)
			{
				// The top-left pixel's colour is treated as the background and made transparent.
				bmpAnn.MakeTransparent(bmpAnn.GetPixel(0,0));
			}
			Bitmap bmpSuiv = buttonSuivant.Image as Bitmap;
			if(bmpSuiv != null)
			{
				bmpSuiv.MakeTransparent(bmpSuiv.GetPixel(0,0));
			}
			m_listeElements = new List<ElementRef>();

			// On prend en charge le Resize
			Program.FormPrincipale.MajTexteAideTooTips(null, null,GetTexteAideSelection(EnumTypeSelection.QueElt));
			// This is the form width left over by the two buttons. With width 250 and two
			// 100-pixel buttons, it is 50, so each button is registered with ratio 0.5 and offset
			// -25.
			int laditdif = Width - (buttonSuivant.Width + buttonAnnuler.Width);
			AddCtrlDynamicWidth(buttonSuivant, 0.5, -0.5 * laditdif);
			AddCtrlDynamicWidth(buttonAnnuler, 0.5, -0.5 * laditdif);
			// Stays disabled until a first element is accepted in ChangementSelection.
			buttonSuivant.Enabled = false;
		}

		// Recherche le numero max en cours dans le projet au cas ou.
		// Prend en compte les Canevas Projet et Projet.
		// On ouvre le fichier Projet.xml du projet en cours, on le parse, on cherche les attributs Numero par recurrence
		// et on recherche leur Numero max.  Puis on rajoute 1 au Numero
		protected int RecherchePlusGrandNumero(string strFichierRel)
		{
			// Null paths and paths of six characters or fewer return 0 without being read.
			if (strFichierRel != null && strFichierRel.Length > 6)
			{
				try
				{
					Encoding e = Encoding.GetEncoding("ISO-8859-1");
					string nomdossier = null;
					// The first non-empty line of the file is taken as a folder name relative to
					// the file's own directory.
					using (TextReader fichErr = new StreamReader(strFichierRel, e))
					{
						string strLigneLue = fichErr.ReadLine();
						while (strLigneLue != null)
						{
							if (strLigneLue.Length > 0)
							{
								nomdossier = strLigneLue;
								break;
							}
							strLigneLue = fichErr.ReadLine();
						}
					}
					if (!string.IsNullOrEmpty(nomdossier))
					{
						string strPath = Path.Combine(Path.Combine(Path.GetDirectoryName(strFichierRel) ?? throw new InvalidOperationException(), nomdossier), "Projet.xml");
						XmlDocument docProjet = new XmlDocument();
						// With no resolver, external DTDs and entities are not fetched while
						// loading.
						docProjet.XmlResolver = null;
						docProjet.Load(strPath);
						XmlElement eltRacineProjet = docProjet.DocumentElement;
						if (eltRacineProjet != null)
						{
							int maxNum = 0;
							// Both the Projet and All_CanevasProjet subtrees are scanned, and the
							// larger maximum wins.
							XmlNode nodeProjet = eltRacineProjet.SelectSingleNode("Projet");
							if (nodeProjet != null)
							{
								maxNum = CalculMaxNumeroEtFils(nodeProjet);
							}
							XmlNode nodeCanevas = eltRacineProjet.SelectSingleNode("All_CanevasProjet");
							if (nodeCanevas != null)
							{
								int typnum = 0;
								typnum = CalculMaxNumeroEtFils(nodeCanevas);
								if (typnum > maxNum)
								{
									maxNum = typnum;
								}
							}
							return maxNum;
						}
					}
				}
				catch (Exception exc)
				{
					// Any read or parse error is reported, and the method falls through to return
					// 0.
					Program.GererException(exc);
				}
			}
			return 0;
		}

		/// <summary>
		/// Recursively returns the largest Numero on this node or any descendant. An empty, missing
		/// or non-numeric value counts as 0. Example: Numero="3" with child "7" and grandchild "x"
		/// gives 7.
		/// </summary>
		protected int CalculMaxNumeroEtFils(XmlNode xmlNode)
		{
			int undefnum = 0;
			try
			{
				if (xmlNode != null)
				{
					// Non-element nodes such as text can have null Attributes, which the
					// null-conditional turns into no attribute.
					XmlAttribute pattNum = xmlNode.Attributes?["Numero"];
					if (pattNum != null && pattNum.Value != "")
					{
						int.TryParse(pattNum.Value, out undefnum);
					}

					foreach (XmlNode node in xmlNode.ChildNodes)
					{
						int ltypnum = CalculMaxNumeroEtFils(node);
						if (ltypnum > undefnum)
						{
							undefnum = ltypnum;
						}
					}
				}
			}
			catch (Exception exc)
			{
				Program.GererException(exc);
			}
			return undefnum;
		}

		public override bool FinDialog(bool bValider)
		{
			// Deselection happens first, even when validation later fails or the dialog is
			// cancelled.
			View.DeselectionerTout();
			if (bValider)
			{
				if(m_bCanevasSeul)
				{
					// A write failure returns false, so the caller keeps the dialog open.
					if(!LesDonnees.TerminerEtEcrireLesFichiers(View.FileName))
					{
						return false;
					}
				}
				else
				{
					// Actions des formats du canevas
					if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexActions))
					{
						// When ChangerEtape returns true, FinDialog reports false.
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Linear search using Equals. It returns the list index, or -1 for null or absent
		/// elements.
		/// </summary>
		protected int RechercheSiSelectionne(ElementRef elt)
		{
			if (elt != null)
			{
				foreach (ElementRef test in m_listeElements)
				{
					if (test.Equals(elt))
					{
						return m_listeElements.IndexOf(test);
					}
				}
			}
			return -1;
		}

		public override bool EstSelectionne(PanelView currentView, ElementRef elt)
		{
			if (currentView != null && currentView == View &&
			    elt != null)
			{
				int ind = RechercheSiSelectionne(elt);
				if (ind > -1)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The element's type must pass the structural filter, and no ancestor up the
		/// GetElementParent chain may already be selected. That check stops a child and its parent
		/// both being listed.
		/// </summary>
		protected bool ElementAccepte(PanelView currentView, ElementRef elt)
		{
			bool bReponse = false;
			if(elt != null && currentView != null)
			{
				D2ElementStruct eltStruct = currentView.D2EngineFile.GetElementParams(elt);
				bReponse = ElementAccepte(eltStruct);
				if(bReponse)
				{
					ElementRef eltParent = currentView.D2EngineFile.GetElementParent(elt);
					while (eltParent != null)
					{
						int nVal = RechercheSiSelectionne(eltParent);
						if(nVal > -1)
						{
							return false;
						}
						eltParent = currentView.D2EngineFile.GetElementParent(eltParent);
					}
				}
			}
			return bReponse;
		}

		/// <summary>
		/// Lines, polygons, texts and TrueType texts are accepted outright, and circles only when
		/// partial. Compound curves and sets pass if at least one member passes, checked
		/// recursively. Every other type is rejected.
		/// </summary>
		protected bool ElementAccepte(D2ElementStruct eltStruct)
		{
			bool bReponse = false;
			switch(eltStruct.Type)
			{
				case D2ElementType.Line:
				case D2ElementType.Polygon:
				case D2ElementType.Text:
				case D2ElementType.TrueType:
					bReponse = true;
					break;
				case D2ElementType.Circle:
					D2CircleStruct cct = eltStruct as D2CircleStruct;
					if (cct != null)
					{
						if(cct.IsPartial)
						{
							bReponse = true;
						}
					}
					break;
				case D2ElementType.CompCurve:
					D2CompCurveStruct ccrv = eltStruct as D2CompCurveStruct;
					if (ccrv != null)
					{
						foreach(D2CurveStruct curv in ccrv.Curves)
						{
							if(ElementAccepte(curv))
							{
								bReponse = true;
								break;
							}
						}
					}
					break;
				case D2ElementType.Set:
					D2SetStruct eSet = eltStruct as D2SetStruct;
					if(eSet != null)
					{
						foreach (D2ElementStruct set in eSet.Elements)
						{
							if (ElementAccepte(set))
							{
								bReponse = true;
								break;
							}
						}
					}
					break;
				default:
					return false;
			}
			return bReponse;
		}

		public override bool AutoriserSelection(PanelView currentView, ElementRef elt, Vect2D click, bool bDejaSelectionne)
		{
			if (currentView != null && currentView == View &&
			    elt != null)
			{
				D2ElementType eltType = currentView.D2EngineFile.GetElementType(elt);
				// While the name box is empty and enabled, a text element is allowed so its text
				// can fill the name. Affecter with null only tests and changes nothing.
				if (eltType == D2ElementType.Text || eltType == D2ElementType.TrueType)
				{
					if(Affecter(null, textBoxNom))
					{
						return true;
					}
				}
				if (bDejaSelectionne)
				{
					// Already-selected elements are always allowed so they can be deselected.
					return true;
				}

				return ElementAccepte(currentView, elt);
			}
			// For another view or a null element, only selecting something not yet selected is
			// allowed.
			return !bDejaSelectionne;
		}

		public override bool ChangementSelection(PanelView currentView, ElementRef elt, bool bAdd, Vect2D? ptClick)
		{
			if (currentView != null && currentView == View && currentView.D2EngineFile != null)
			{
				// A null element means deselect all, so the list is emptied.
				if (elt == null)
				{
					// Deselection de tout
					if (m_listeElements.Count > 0)
					{
						m_listeElements.RemoveRange(0, m_listeElements.Count);
					}
					buttonSuivant.Enabled = false;
					return true;
				}
				if (currentView.D2EngineFile != null)
				{
					// Removal of an element that is not in the list falls through and returns
					// false.
					if (!bAdd)
					{
						// Deselection de element
						int nVal = RechercheSiSelectionne(elt);
						if (nVal > -1)
						{
							m_listeElements.RemoveAt(nVal);
							buttonSuivant.Enabled = m_listeElements.Count > 0;
							return true;
						}
					}
					else
					{
						// Ajout d'un element
						D2ElementType eltType = currentView.D2EngineFile.GetElementType(elt);
						// A text element first tries to fill the empty name box. When that
						// succeeds, false is returned and the text is not added as geometry.
						if(eltType == D2ElementType.Text || eltType == D2ElementType.TrueType)
						{
							string strText = "";
							if(eltType == D2ElementType.Text)
							{
								D2TextStruct txtS = currentView.D2EngineFile.GetElementParams(elt) as D2TextStruct;
								if(txtS != null)
								{
									strText = txtS.Text;
								}
							}
							else
							{
								D2TrueTypeStruct ttS = currentView.D2EngineFile.GetElementParams(elt) as D2TrueTypeStruct;
								if(ttS != null)
								{
									strText = ttS.Text;
								}
							}
							if(Affecter(strText, textBoxNom))
							{
								return false;
							}
						}
						if (ElementAccepte(currentView, elt))
						{
							m_listeElements.Add(elt);
							buttonSuivant.Enabled = true;
							// The view's selection state is reinitialised after each successful
							// add.
							View.InitialiserLesSelectionnes();
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Puts strText into ctrl only when its text is empty and it is enabled. It returns true in
		/// that case, even when strText is null and nothing is written.
		/// </summary>
		private bool Affecter(string strText, Control ctrl)
		{
			if (ctrl.Text == "" && ctrl.Enabled)
			{
				if(strText != null)
				{
					ctrl.Text = strText;
				}
				return true;
			}
			return false;
		}

		private void buttonAnnuler_Click(object sender, EventArgs e)
		{
			// Cancel ends the command with false for a standalone canvas and true otherwise.
			if (m_bCanevasSeul)
			{
				Program.FormPrincipale.FinCommande(false, null);
			}
			else
			{
				Program.FormPrincipale.FinCommande(true, null);
			}
		}

		private void buttonSuivant_Click(object sender, EventArgs e)
		{
			if(m_listeElements.Count < 1)
			{
				return;
			}
			// Surrounding whitespace, slashes, backslashes and dots are removed and written back
			// to the box. For example, " a/b.c " becomes "abc".
			textBoxNom.Text = textBoxNom.Text.Trim();
			textBoxNom.Text = textBoxNom.Text.Replace("/", "");
			textBoxNom.Text = textBoxNom.Text.Replace("\\", "");
			textBoxNom.Text = textBoxNom.Text.Replace(".", "");
			if(textBoxNom.Text == "")
			{
				MessageBox.Show(ResourceLoader.LoadString("IDS_NOM_CANEVAS_VIDE"));
				textBoxNom.Focus();
				return;
			}
			if(m_bCanevasSeul)
			{
				// Index 1 maps to cm, 2 to mm, 3 to pied and 4 to pouce. Any other index,
				// including 0 and -1, maps to metres.
				if (comboBoxUnite.SelectedIndex == 1)
				{
					LesDonnees.ModifierUnitesLongueur(EnumUnite.Centimetre);
				}
				else if (comboBoxUnite.SelectedIndex == 2)
				{
					LesDonnees.ModifierUnitesLongueur(EnumUnite.Millimetre);
				}
				else if (comboBoxUnite.SelectedIndex == 3)
				{
					LesDonnees.ModifierUnitesLongueur(EnumUnite.Pied);
				}
				else if (comboBoxUnite.SelectedIndex == 4)
				{
					LesDonnees.ModifierUnitesLongueur(EnumUnite.Pouce);
				}
				else
				{
					LesDonnees.ModifierUnitesLongueur(EnumUnite.Metre);
				}
				
			}
			// If adding the canvas throws, the error is reported, FinCommande is skipped and the
			// panel stays open.
			try
			{
				LesDonnees.AjouterUnCanevas(View, textBoxNom.Text, m_listeElements);
				Program.FormPrincipale.FinCommande(true, null);
			}
			catch (Exception exc)
			{
				Program.GererException(exc);
			}
		}
		
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Releases the designer's component container before the base disposal.
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationCanevas));
			this.label1 = new System.Windows.Forms.Label();
			this.buttonAnnuler = new System.Windows.Forms.Button();
			this.buttonSuivant = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxNom = new System.Windows.Forms.TextBox();
			this.labelNom = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.comboBoxUnite = new System.Windows.Forms.ComboBox();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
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
			this.label1.TabIndex = 4;
			this.label1.Text = "Création d\'un canevas";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonAnnuler
			// 
			this.buttonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("buttonAnnuler.Image")));
			this.buttonAnnuler.Location = new System.Drawing.Point(16, 148);
			this.buttonAnnuler.Name = "buttonAnnuler";
			this.buttonAnnuler.Size = new System.Drawing.Size(100, 37);
			this.buttonAnnuler.TabIndex = 2;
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
			this.buttonSuivant.Location = new System.Drawing.Point(132, 148);
			this.buttonSuivant.Name = "buttonSuivant";
			this.buttonSuivant.Size = new System.Drawing.Size(100, 37);
			this.buttonSuivant.TabIndex = 3;
			this.buttonSuivant.Text = " Valider";
			this.buttonSuivant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonSuivant.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonSuivant.UseVisualStyleBackColor = true;
			this.buttonSuivant.Click += new System.EventHandler(this.buttonSuivant_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.textBoxNom);
			this.groupBox1.Controls.Add(this.labelNom);
			this.groupBox1.Location = new System.Drawing.Point(9, 30);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(229, 49);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Canevas";
			// 
			// textBoxNom
			// 
			this.textBoxNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNom.Location = new System.Drawing.Point(88, 17);
			this.textBoxNom.Name = "textBoxNom";
			this.textBoxNom.Size = new System.Drawing.Size(131, 20);
			this.textBoxNom.TabIndex = 0;
			// 
			// labelNom
			// 
			this.labelNom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelNom.Location = new System.Drawing.Point(6, 20);
			this.labelNom.Name = "labelNom";
			this.labelNom.Size = new System.Drawing.Size(76, 13);
			this.labelNom.TabIndex = 1;
			this.labelNom.Text = "Nom :";
			this.labelNom.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.comboBoxUnite);
			this.groupBox3.Location = new System.Drawing.Point(11, 84);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(229, 43);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Unité";
			// 
			// comboBoxUnite
			// 
			this.comboBoxUnite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxUnite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUnite.FormattingEnabled = true;
			this.comboBoxUnite.Items.AddRange(new object[] {
            "m",
            "cm",
            "mm",
            "pied",
            "pouce"});
			this.comboBoxUnite.Location = new System.Drawing.Point(85, 15);
			this.comboBoxUnite.Name = "comboBoxUnite";
			this.comboBoxUnite.Size = new System.Drawing.Size(131, 21);
			this.comboBoxUnite.TabIndex = 0;
			// 
			// CreationCanevas
			// 
			this.AcceptButton = this.buttonSuivant;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonAnnuler;
			this.ClientSize = new System.Drawing.Size(250, 500);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonSuivant);
			this.Controls.Add(this.buttonAnnuler);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreationCanevas";
			this.ShowInTaskbar = false;
			this.Text = "Projet Viz\'All";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
