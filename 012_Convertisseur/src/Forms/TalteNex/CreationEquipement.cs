/*
 * Builds a docked command panel that turns drawing elements picked in a view into a new equipment
 * symbol, added to an XML catalogue and a text symbol file. Initialiser must run first: it records
 * the configuration directory and fills the category list from the existing catalogue. The
 * selection callbacks filter what the user picks into m_ListeElements. The first accepted element
 * sets the default origin, and the origin toggle lets a click on the view replace it. Text
 * elements clicked while the name or category field is focused and empty fill that field instead
 * of being selected. The save button validates the fields, rejects duplicate names, then appends
 * the XML entry and the symbol's drawing commands, with coordinates taken relative to the origin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Controls;
using D2Engine;
using GenericEngine;
using Commun.MyMath;
using Commun.Various.AppSettings.Profile;

namespace Convertisseur.Forms.TalteNex
{
	/// <summary>
	/// The overrides below answer callbacks declared by CommandeTalteNex; each first checks that
	/// currentView is View, so calls concerning any other view are refused or ignored.
	/// </summary>
	public class CreationEquipement : CommandeTalteNex
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonAnnuler;
		private System.Windows.Forms.Label labelNom;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonValider;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxNom;
		/// <summary>
		/// Set by controlWithText_Enter to whichever of textBoxNom or comboBoxCategories last
		/// received focus; Affecter will only fill the control that matches it.
		/// </summary>
		private System.Windows.Forms.Control m_lastControlFocus;
		private System.Windows.Forms.GroupBox groupBox3;
		
		private System.Windows.Forms.ComboBox comboBoxUnite;		
		/// <summary>
		/// Elements kept in selection order, which is the order they are written to SYMBOLES.TXT.
		/// Only ChangementSelection changes it, and buttonValider is enabled only while it is
		/// non-empty.
		/// </summary>
		private readonly System.Collections.Generic.List <ElementRef> m_ListeElements;
		/// <summary>
		/// Reference point subtracted from every written coordinate; it stays (0,0) until the first
		/// element is accepted or the user clicks a new origin.
		/// </summary>
		private Commun.MyMath.Vect2D m_vectOrigine;
		/// <summary>
		/// True while waiting for the user to click the origin; the selection callbacks refuse
		/// every change during that time.
		/// </summary>
		private bool m_bOnOrigine;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle buttonWithStyleOrigine;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle buttonWithStyleSlectAll;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle buttonWithStyleNoSelect;
		private System.Windows.Forms.ComboBox comboBoxCategories;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Configuration directory recorded by Initialiser; an empty value makes
		/// buttonTerminer_Click refuse to save.
		/// </summary>
		private string m_strRepConfigUser = "";

		public CreationEquipement(
			Convertisseur.Composants.PanelView laView)
			: base(laView, null)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Form
			//
			InitializeComponent();

			// The top-left pixel's colour is taken as the image background, and every pixel of
			// that colour becomes transparent; an image that is not a Bitmap is left unchanged.
			System.Drawing.Bitmap bitmapAnnuler = this.buttonAnnuler.Image as System.Drawing.Bitmap;
			if (bitmapAnnuler != null)
			{
				bitmapAnnuler.MakeTransparent(bitmapAnnuler.GetPixel(0, 0));
			}

			System.Drawing.Bitmap bitmapOk = this.buttonValider.Image as System.Drawing.Bitmap;
			if (bitmapOk != null)
			{
				bitmapOk.MakeTransparent(bitmapOk.GetPixel(0, 0));
			}

			// Index 0 is "m", and SauverDansTxt's final else branch also falls back to metres.
			comboBoxUnite.SelectedIndex = 0;

			m_vectOrigine = new Vect2D(0, 0);
			m_bOnOrigine = false;

			// Point hovering stays off until origin mode is switched on.
			View.AutoriserSurvolPts = false;

			Convertisseur.Main.Program.FormPrincipale.MajTexteAideTooTips(null, null, this.GetTexteAideSelection(CommandeTalteNex.EnumTypeSelection.QueElt));

			// iDeltaWidth is the width not covered by the two buttons: a 250-pixel panel with two
			// 100-pixel buttons gives 50, so each button is registered with factor 0.5 and offset
			// -25.
			int iDeltaWidth = this.Width - (this.buttonValider.Width + this.buttonAnnuler.Width);
			AddCtrlDynamicWidth(this.buttonValider, 0.5, -0.5 * iDeltaWidth);
			AddCtrlDynamicWidth(this.buttonAnnuler, 0.5, -0.5 * iDeltaWidth);

			m_ListeElements = new System.Collections.Generic.List <ElementRef>();

			// Stays disabled until ChangementSelection accepts a first element.
			buttonValider.Enabled = false;
		}

		/// <summary>
		/// Returns true only when Config\Equipements.xml and Config\SYMBOLES.TXT both exist under
		/// the directory and the XML has a root element. On any other outcome it shows an error and
		/// clears m_strRepConfigUser, so a later save is refused.
		/// </summary>
		public bool Initialiser()
		{
			m_strRepConfigUser = Donnees.RepertoireConfigTalteNex();

			if ((m_strRepConfigUser != null) && (m_strRepConfigUser.Length > 0))
			{
				string strDirChemin = m_strRepConfigUser + "\\Config\\Equipements.xml";
				string strFileSymbol = m_strRepConfigUser + "\\Config\\SYMBOLES.TXT";
				if (System.IO.File.Exists(strDirChemin) && System.IO.File.Exists(strFileSymbol))
				{
					System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
					xmlDocument.Load(strDirChemin);
					if (xmlDocument.DocumentElement != null)
					{
						// Only EQUIPEMENT nodes sitting directly under an EQUIPEMENTS_TALTENEX
						// root are read here. The duplicate check in buttonTerminer_Click searches
						// for EQUIPEMENT at any depth.
						System.Xml.XmlNodeList listEquip = xmlDocument.DocumentElement.SelectNodes("/EQUIPEMENTS_TALTENEX/EQUIPEMENT");

						if (listEquip != null)
						{
							foreach (System.Xml.XmlNode node in listEquip)
							{
								string strSymbol = node.Attributes["SYMBOLE"].Value;
								string strCategory = null;

								// The category is the text before the first slash: "Portes / P1"
								// gives "Portes". A value with no slash, "/P1" (empty category)
								// and "Portes/" (slash is the last character) all fall back to the
								// IDS_DIVERS resource string.
								int iSlash = strSymbol.IndexOf("/");
								if ((iSlash > -1) && (iSlash < (strSymbol.Length - 1)))
								{
									strCategory = strSymbol.Substring(0, iSlash);
									strCategory = strCategory.Trim();
									strSymbol = strSymbol.Substring(iSlash + 1, strSymbol.Length - iSlash - 1);
									strSymbol = strSymbol.Trim();
								}
								if ((strCategory == null) || (strCategory.Length == 0))
								{
									strCategory = Commun.ResourceLoader.LoadString("IDS_DIVERS");
								}
								// Each category is added once; the combo box is Sorted, so it is
								// shown in alphabetical order.
								if (!comboBoxCategories.Items.Contains(strCategory))
								{
									comboBoxCategories.Items.Add(strCategory);
								}
							}
						}

						// This succeeds even when the catalogue holds no EQUIPEMENT node; the list
						// is then empty and the user types a new category.
						return true;
					}
				}
			}

			MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_ERROR_CONFIG_FILE"));
			m_strRepConfigUser = "";
			return false;
		}

		/// <summary>
		/// These buttons only act on View's selection; m_ListeElements itself changes only in
		/// ChangementSelection.
		/// </summary>
		private void buttonWithStyleSlectAll_Click(object sender, System.EventArgs e)
		{
			View.SelectionerTout();
		}

		private void buttonWithStyleNoSelect_Click(object sender, System.EventArgs e)
		{
			View.DeselectionerTout();
		}

		/// <summary>
		/// The button is a toggle, so its pressed state follows m_bOnOrigine. SelectionPoint also
		/// leaves origin mode and resets the button after one click.
		/// </summary>
		private void buttonWithStyleOrigine_Click(object sender, System.EventArgs e)
		{
			if (m_bOnOrigine)
			{
				m_bOnOrigine = false;
				View.AutoriserSurvolPts = false;
			}
			else
			{
				m_bOnOrigine = true;
				View.AutoriserSurvolPts = true;
			}
		}

		/// <summary>
		/// While waiting for the origin, every click is requested, so SelectionPoint receives a
		/// point even where no element lies.
		/// </summary>
		public override bool ToujoursObtenirLeClick(Convertisseur.Composants.PanelView currentView)
		{
			return m_bOnOrigine;
		}

		/// <summary>
		/// In origin mode the click becomes the new origin, the toggle is released and the view is
		/// repainted so Dessiner shows the moved marker. It returns false in every case.
		/// </summary>
		public override bool SelectionPoint(Convertisseur.Composants.PanelView currentView, Commun.MyMath.Vect2D click)
		{
			if (m_bOnOrigine)
			{
				m_vectOrigine = click;
				m_bOnOrigine = false;
				View.AutoriserSurvolPts = false;
				buttonWithStyleOrigine.ResetPushed();
                currentView.Invalidate();
			}
			return false;
		}

		/// <summary>
		/// Linear search by Equals; returns the index of the first equal entry, or -1 for a null or
		/// absent element.
		/// </summary>
		protected int RechercheSiSelectionne(GenericEngine.ElementRef elt)
		{
			if (elt != null)
			{
				foreach (var e in m_ListeElements)
				{
					if (e.Equals(elt))
					{
						return m_ListeElements.IndexOf(e);
					}
				}
			}
			return -1;
		}

		public override bool EstSelectionne(Convertisseur.Composants.PanelView currentView, GenericEngine.ElementRef elt)
		{
			if ((currentView != null) && (currentView == View) && (elt != null))
			{
				return (RechercheSiSelectionne(elt) > -1);
			}

			return false;
		}

		/// <summary>
		/// An element is accepted when its type passes the structural overload and none of its
		/// ancestors, walked up to the root through GetElementParent, is already in
		/// m_ListeElements. This keeps a child from being written a second time inside a group that
		/// is already selected.
		/// </summary>
		protected bool ElementAccepte(Convertisseur.Composants.PanelView currentView, GenericEngine.ElementRef elt)
		{
			bool bEltAccepte = false;
			if ((elt != null) && (currentView != null))
			{
				D2ElementStruct eltStruct = currentView.D2EngineFile.GetElementParams(elt);
				bEltAccepte = this.ElementAccepte(eltStruct);
				
				if (bEltAccepte)
				{
					GenericEngine.ElementRef parent = currentView.D2EngineFile.GetElementParent(elt);

					while (parent != null)
					{
						//l'element parent est deja selectionne
						if (RechercheSiSelectionne(parent) > -1)
						{
							return false;
						}
						parent = currentView.D2EngineFile.GetElementParent(parent);
					}
				}
			}

			return bEltAccepte;
		}

		/// <summary>
		/// Lines, polygons, circles (partial or not) and texts are accepted, and ellipses only when
		/// complete. A CompCurve or Set is accepted when at least one child passes, checked
		/// recursively, so an empty group is refused. Every other type is refused.
		/// </summary>
		protected bool ElementAccepte(D2Engine.D2ElementStruct eltStruct)
		{
			bool bEltAccepte = false;

			switch (eltStruct.Type)
			{
				case D2Engine.D2ElementType.Line:
				case D2Engine.D2ElementType.Polygon:
				case D2Engine.D2ElementType.Circle:
				case D2Engine.D2ElementType.Text:
				case D2Engine.D2ElementType.TrueType:
					{
						bEltAccepte = true;
						break;
					}
					
				case D2Engine.D2ElementType.Ellipse:
					{
						D2EllipseStruct ell = eltStruct as D2EllipseStruct;
						if (!ell.IsPartial)
						{
							bEltAccepte = true;
						}
						break;
					}
				case D2Engine.D2ElementType.CompCurve:
					{
						D2CompCurveStruct comp = eltStruct as D2CompCurveStruct;

						if (comp != null)
						{
							//si un des elements est valide alors le groupe est accepte
							foreach (D2Engine.D2ElementStruct elt in comp.Curves)
							{
								bEltAccepte = this.ElementAccepte(elt);
								if (bEltAccepte)
								{
									break;
								}
							}									
						}
						break;
					}
					
				case D2Engine.D2ElementType.Set:
					{
						D2SetStruct set = eltStruct as D2SetStruct;

						if (set != null)
						{
							//si un des elements est valide alors le groupe est accepte
							foreach (D2Engine.D2ElementStruct elt in set.Elements)
							{
								bEltAccepte = this.ElementAccepte(elt);
								if (bEltAccepte)
								{
									break;
								}
							}		
						}
						break;
					}
				
				default:
					{
						return false;
					}
			}

			return bEltAccepte;
		}

		/// <summary>
		/// Refuses everything while choosing the origin. A text element is allowed when it can fill
		/// an empty focused field, and an already selected element is allowed so that it can be
		/// deselected. Anything else goes through ElementAccepte. For another view or a null
		/// element, only elements not yet selected are allowed.
		/// </summary>
		public override bool AutoriserSelection(Convertisseur.Composants.PanelView currentView, GenericEngine.ElementRef elt, Commun.MyMath.Vect2D click, bool bDejaSelectionne)
		{
			if (m_bOnOrigine)
			{
				return false;
			}

			if ((currentView != null) && (currentView == View) && (elt != null))
			{
				D2Engine.D2ElementType typeElt = currentView.D2EngineFile.GetElementType(elt);

				if ((typeElt == D2Engine.D2ElementType.Text) || (typeElt == D2Engine.D2ElementType.TrueType))
				{
					// With a null text, Affecter only tests whether the field could take text and
					// writes nothing.
					if (this.Affecter(null, this.textBoxNom) || 
						this.Affecter(null, this.comboBoxCategories))
					{
						return true;
					}
				}
				if (bDejaSelectionne)
				{
					return true;
				}
				return ElementAccepte(currentView, elt);
			}

			return !bDejaSelectionne;
		}

		public override bool DecompositionPolygones(Convertisseur.Composants.PanelView currentView)
		{
			return false;
		}
		
		public override bool ChangementSelection(Convertisseur.Composants.PanelView currentView, GenericEngine.ElementRef elt, bool bAdd, System.Nullable<Commun.MyMath.Vect2D> ptClick)
		{
			if (m_bOnOrigine)
			{
				return false;
			}

			if ((currentView != null) && (currentView == View) && (currentView.D2EngineFile != null))
			{    
                // A null element means the whole selection was cleared, so the list is emptied and
                // saving is disabled.
                if (elt == null)
                {
                    if (m_ListeElements.Count > 0)
                    {
                        m_ListeElements.RemoveRange(0, m_ListeElements.Count);
                    }
					buttonValider.Enabled = false;
					return true;
                }

				// Removing an element that is not in the list falls through and returns false.
				if (!bAdd)
				{
					int iChercheElt = RechercheSiSelectionne(elt);

					if (iChercheElt > -1)
					{
						m_ListeElements.RemoveAt(iChercheElt);
						buttonValider.Enabled = (m_ListeElements.Count > 0);
						return true;
					}
				}
				else
				{

					D2Engine.D2ElementType typeElt = currentView.D2EngineFile.GetElementType(elt);

					if ((typeElt == D2Engine.D2ElementType.Text) || (typeElt == D2Engine.D2ElementType.TrueType))
					{
						string strText = "";
						if (typeElt == D2Engine.D2ElementType.Text)
						{
							D2TextStruct text = currentView.D2EngineFile.GetElementParams(elt) as D2TextStruct;
							strText = text.Text;
						}
						else
						{
							D2TrueTypeStruct text = currentView.D2EngineFile.GetElementParams(elt) as D2TrueTypeStruct;
							strText = text.Text;
						}

						// The name field is tried first; the category field gets the text only if
						// the name field cannot take it. For example, with an empty focused Nom,
						// clicking a text "P1" sets Nom to "P1". Returning false keeps that text
						// element out of the list.
						if (this.Affecter(strText, this.textBoxNom) || 
							this.Affecter(strText, this.comboBoxCategories))
						{

							//la chaine affectée au champ restera figée
							return false;
						}
					}
					
					if (ElementAccepte(currentView, elt))
					{
						m_ListeElements.Add(elt);
						// Only the first accepted element sets the origin. An origin picked while
						// the list was empty is replaced here, and removing elements later never
						// recomputes it.
						if (m_ListeElements.Count == 1)
						{
							CalculerOrigine(currentView.D2EngineFile.GetElementParams(elt));
						}
						buttonValider.Enabled = true;
                        View.InitialiserLesSelectionnes();
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Marks the origin with a 10 by 10 square in the profile's Couleur/Selection colour (red
		/// by default), drawn only while at least one element is selected.
		/// </summary>
		public override void Dessiner(Convertisseur.Composants.PanelView currentView)
		{
			if ((currentView != null) && (currentView == View) && (m_ListeElements.Count > 0))
			{
				Brush brStatus = new SolidBrush(Color.FromArgb(((Profile)Convertisseur.Main.Program.IniParam).GetValue("Couleur", "Selection", Color.Red.ToArgb())));
				using (brStatus)
				{
					// The origin is converted from drawing coordinates to client pixels before the
					// square is placed around it.
					System.Drawing.Point pt = currentView.ConvertUserToClient(m_vectOrigine);
					Commun.GLDrawing.ToolBox.CreateGraphics(currentView.ClientRectangle).FillRectangle(brStatus, new System.Drawing.Rectangle(pt.X-5, pt.Y-6, 10, 10));
				}
			}
		}

		private void controlWithText_Enter(object sender, System.EventArgs e)
		{
			if (sender is System.Windows.Forms.Control)
			{
				m_lastControlFocus = sender as System.Windows.Forms.Control;
			}
		}

		/// <summary>
		/// Succeeds only when ctrl is the last focused field, is empty and is enabled. A null
		/// strText tests without writing. Once a field has been filled it is no longer empty, so
		/// later text clicks fall through to normal selection.
		/// </summary>
		private bool Affecter(string strText, System.Windows.Forms.Control ctrl)
		{
			if ((ctrl == m_lastControlFocus) && (ctrl.Text == "") && (ctrl.Enabled))
			{
				if (strText != null)
				{
					ctrl.Text = strText;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// This appends one EQUIPEMENT element with fixed defaults and rewrites the whole file.
		/// SYMBOLE uses the "category/name" form that Initialiser parses. The method returns false
		/// when the EQUIPEMENTS_TALTENEX root is missing.
		/// </summary>
		private bool SauverDansXml(string strFileXml)
		{
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			xmlDocument.Load(strFileXml);
			if (xmlDocument.DocumentElement != null)
			{
				// Looked up from the document node, this name matches only when the root element
				// itself is EQUIPEMENTS_TALTENEX.
				System.Xml.XmlNode root = xmlDocument.SelectSingleNode("EQUIPEMENTS_TALTENEX");
				if (root != null)
				{
					System.Xml.XmlNode newnode = xmlDocument.CreateNode(System.Xml.XmlNodeType.Element, "EQUIPEMENT", "");
					if (newnode != null)
					{
						System.Xml.XmlAttribute attr = xmlDocument.CreateAttribute("NOM");
						if (attr != null)
						{
							attr.Value = this.textBoxNom.Text;
							newnode.Attributes.Append(attr);

							attr = xmlDocument.CreateAttribute("SYMBOLE");
							if (attr != null)
							{
								// Initialiser splits this value at its first slash.
								// buttonTerminer_Click has already removed every slash from both
								// fields, so "Portes" and "P1" come back unchanged.
								attr.Value = this.comboBoxCategories.Text +  "/" + this.textBoxNom.Text;
								newnode.Attributes.Append(attr);

								attr = xmlDocument.CreateAttribute("EchelleX");
								if (attr != null)
								{
									attr.Value = "1.000";
									newnode.Attributes.Append(attr);
								}

								attr = xmlDocument.CreateAttribute("EchelleY");
								if (attr != null)
								{
									attr.Value = "1.000";
									newnode.Attributes.Append(attr);
								}

								attr = xmlDocument.CreateAttribute("AutoriserRedimX");
								if (attr != null)
								{
									attr.Value = "1";
									newnode.Attributes.Append(attr);
								}

								attr = xmlDocument.CreateAttribute("AutoriserRedimY");
								if (attr != null)
								{
									attr.Value = "1";
									newnode.Attributes.Append(attr);
								}

								attr = xmlDocument.CreateAttribute("TypeDim");
								if (attr != null)
								{
									attr.Value = "0";
									newnode.Attributes.Append(attr);
								}

								attr = xmlDocument.CreateAttribute("PositionAuto");
								if (attr != null)
								{
									attr.Value = "1";
									newnode.Attributes.Append(attr);
								}

								attr = xmlDocument.CreateAttribute("IMPLANTATION");
								if (attr != null)
								{
									attr.Value = "1";
									newnode.Attributes.Append(attr);
								}

								System.Xml.XmlNode nodeMiao = xmlDocument.CreateNode(System.Xml.XmlNodeType.Element, "MIAO", "");
								if (nodeMiao != null)
								{
									attr = xmlDocument.CreateAttribute("CodeMIAO");
									if (attr != null)
									{
										attr.Value = " ";
										nodeMiao.Attributes.Append(attr);
									}

									attr = xmlDocument.CreateAttribute("Rotation");
									if (attr != null)
									{
										attr.Value = "0.000";
										nodeMiao.Attributes.Append(attr);
									}

									attr = xmlDocument.CreateAttribute("TranslationX");
									if (attr != null)
									{
										attr.Value = "0.000";
										nodeMiao.Attributes.Append(attr);
									}

									attr = xmlDocument.CreateAttribute("TranslationY");
									if (attr != null)
									{
										attr.Value = "0.000";
										nodeMiao.Attributes.Append(attr);
									}

									newnode.AppendChild(nodeMiao);
								}

								root.AppendChild(newnode);

								// The whole file is rewritten here, before SymBOLES.TXT is
								// touched; if the text write fails afterwards, the XML already
								// holds the new entry.
								xmlDocument.Save(strFileXml);
								return true;
							}
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Returns false only when nothing is selected; otherwise it appends the symbol block and
		/// returns true.
		/// </summary>
		private bool SauverDansTxt(string strFileTxt)
		{
			if (m_ListeElements.Count > 0)
			{          
				Convertisseur.Main.Unites unites = new Convertisseur.Main.Unites();
				// Indices follow the comboBoxUnite items: 1 cm, 2 mm, 3 pied, 4 pouce, and any
				// other value gives metres. The chosen unit is passed with every coordinate and
				// size to MathTalteNex.ConvertirEnMetre.
				if (comboBoxUnite.SelectedIndex == 1)
				{
					unites.SetUniteCourante(Convertisseur.Main.EnumTypeUnite.Longueur, Convertisseur.Main.EnumUnite.Centimetre);
				}
				else if (comboBoxUnite.SelectedIndex == 2)
				{
					unites.SetUniteCourante(Convertisseur.Main.EnumTypeUnite.Longueur, Convertisseur.Main.EnumUnite.Millimetre);
				}
				else if (comboBoxUnite.SelectedIndex == 3)
				{
					unites.SetUniteCourante(Convertisseur.Main.EnumTypeUnite.Longueur, Convertisseur.Main.EnumUnite.Pied);
				}
				else if (comboBoxUnite.SelectedIndex == 4)
				{
					unites.SetUniteCourante(Convertisseur.Main.EnumTypeUnite.Longueur, Convertisseur.Main.EnumUnite.Pouce);
				}
				else
				{
					unites.SetUniteCourante(Convertisseur.Main.EnumTypeUnite.Longueur, Convertisseur.Main.EnumUnite.Metre);
				}

				Encoding myEncoding = Encoding.GetEncoding("ISO-8859-1");

				// The file is opened in append mode with ISO-8859-1. A blank line is written
				// first, then a header such as "#Portes/P1#", then the elements in selection
				// order. Lines end with "\r\n", as the file's own entries do, on any platform.
				using (System.IO.StreamWriter sw = new System.IO.StreamWriter(strFileTxt, true, myEncoding))
				{
					sw.NewLine = "\r\n";
					sw.WriteLine("");
					string strLine = string.Format("#{0}/{1}#", this.comboBoxCategories.Text, this.textBoxNom.Text);
					sw.WriteLine(strLine);

					foreach (GenericEngine.ElementRef elt in m_ListeElements)
					{
						// Elements whose parameters cannot be read are skipped without writing
						// anything.
						D2Engine.D2ElementStruct eltStruct = View.D2EngineFile.GetElementParams(elt);
						if (eltStruct != null)
						{
							EcrireTexteElement(eltStruct, unites, sw);
						}
					}
				}

				return true;
			}

			return false;
		}


		/// <summary>
		/// Writes PLUME(r,g,b,width,style). A Custom dash is written as Solid, and widths below 1
		/// are raised to 1 before being truncated. For example, red, width 0.4, Dash gives
		/// "PLUME(255,0,0,1,1)", because the style is the DashStyle enum's integer value.
		/// </summary>
		private void EcrirePlume(System.Drawing.Color color, double dEp, System.Drawing.Drawing2D.DashStyle style, System.IO.StreamWriter sw)
		{
			if (sw != null)
			{
				if (style == DashStyle.Custom)
					style = DashStyle.Solid;

				if (dEp < 1)
				{
					dEp = 1; // pour éviter d'avoir une épaisseur trop faible
				}

				string strLine = string.Format("PLUME({0},{1},{2},{3},{4})", color.R, color.G, color.B, (int)dEp, (int)style);
				sw.WriteLine(strLine);
			}
		}

		/// <summary>
		/// Picks the first defining point: a text's position, a line's start, a polygon's first
		/// point, or a circle's or ellipse's centre. A group uses its first child that succeeds,
		/// searched depth first. It returns false, and leaves m_vectOrigine unchanged, for an empty
		/// polygon, a group with no usable child, or any other type.
		/// </summary>
		private bool CalculerOrigine(D2Engine.D2ElementStruct ptStruct)
		{
			bool bCalculOk = false;

			if (ptStruct != null)
			{
				switch (ptStruct.Type)
				{
					case D2Engine.D2ElementType.Text:
						{
							D2TextStruct text = ptStruct as D2TextStruct;
							m_vectOrigine = text.Position;
							bCalculOk = true;
							break;
						}
					case D2Engine.D2ElementType.TrueType:
						{
							D2TrueTypeStruct text = ptStruct as D2TrueTypeStruct;
							m_vectOrigine = text.Position;
							bCalculOk = true;
							break;
						}
					case D2Engine.D2ElementType.Line:
						{
							D2LineStruct ligne = ptStruct as D2LineStruct;
							m_vectOrigine = ligne.Begin;
							bCalculOk = true;
							break;
						}
					case D2Engine.D2ElementType.Polygon:
						{
							D2PolygonStruct poly = ptStruct as D2PolygonStruct;

							if (poly.Points.Count > 0)
							{
								m_vectOrigine = poly.Points[0];
								bCalculOk = true;
							}

							break;
						}
					case D2Engine.D2ElementType.Circle:
						{
							D2CircleStruct cercle = ptStruct as D2CircleStruct;
							m_vectOrigine = cercle.Center;
							bCalculOk = true;
							break;
						}
					case D2Engine.D2ElementType.Ellipse:
						{
							D2EllipseStruct ellipse = ptStruct as D2EllipseStruct;
							m_vectOrigine = ellipse.Center;
							bCalculOk = true;
							break;
						}
					case D2Engine.D2ElementType.CompCurve:
						{
							D2CompCurveStruct complexe = ptStruct as D2CompCurveStruct;

							foreach (D2Engine.D2ElementStruct elt in complexe.Curves)
							{
								if (CalculerOrigine(elt))
								{
									bCalculOk = true;
									break;
								}
							}
							break;
						}
					case D2Engine.D2ElementType.Set:
						{
							D2SetStruct set = ptStruct as D2SetStruct;

							foreach (D2Engine.D2ElementStruct elt in set.Elements)
							{
								if (CalculerOrigine(elt))
								{
									bCalculOk = true;
									break;
								}
							}
							break;
						}
				}
			}

			return bCalculOk;
		}

		/// <summary>
		/// The origin is subtracted before conversion. With origin (10,5), the point (12,8) becomes
		/// (2,3), and MathTalteNex.ConvertirEnMetre then applies the selected unit.
		/// </summary>
		private Vect2D Convertir(Convertisseur.Main.Unites unites, Vect2D a)
		{
			Vect2D vect = a - m_vectOrigine;
			return MathTalteNex.ConvertirEnMetre(unites, vect);
		}

		/// <summary>
		/// A height of zero or less is replaced by 1. Two points are placed along the text
		/// orientation, spanning 10 heights: left alignment runs from Pos forward, right alignment
		/// runs back to Pos, and centred text spans ±5 heights. DEPLACE goes to the left point, and
		/// ECRIT carries the right point and the alignment code.
		/// </summary>
		private void EcrireD2Texte(Convertisseur.Main.Unites unites, System.IO.StreamWriter sw, string strChaine, string strFontName, Vect2D Pos, double dOrientation, double dHauteur, int iAligne,bool bItalic, bool bGras, System.Drawing.Color color)
		{
			if (dHauteur <= 0)
			{
				dHauteur = 1;
			}

			Vect2D posGauche = new Vect2D();
			Vect2D posDroite = new Vect2D();

			if (iAligne == 1)
			{
				//Align à gauche
				posGauche = Pos;
				posDroite = MathTalteNex.Decalage(Pos, dOrientation, 10 * dHauteur);		
			}
			else if (iAligne == 2)
			{
				//Align à droite
				posDroite = Pos;
				posGauche = MathTalteNex.Decalage(Pos, dOrientation, -10 * dHauteur);
			}
			else
			{
				//centre
				posGauche = MathTalteNex.Decalage(Pos, dOrientation, -5 * dHauteur);
				posDroite = MathTalteNex.Decalage(Pos, dOrientation, 5 * dHauteur);
			}

			posGauche = this.Convertir(unites, posGauche);
			posDroite = this.Convertir(unites, posDroite);

			string strLine = string.Format("DEPLACE(0,{0},{1})", Donnees.NombreDansFichier(posGauche.X), Donnees.NombreDansFichier(posGauche.Y));
			sw.WriteLine(strLine);

			// The height is formatted with the invariant culture, so its decimal separator is a
			// dot whatever the machine's culture.
			strLine = string.Format(System.Globalization.NumberFormatInfo.InvariantInfo, "POLICE({0},{1},0)", MathTalteNex.ConvertirEnMetre(unites, dHauteur), (bItalic) ? 1 : 0);
			sw.WriteLine(strLine);

			strLine = string.Format("FONTE({0})", strFontName);
			sw.WriteLine(strLine);

			strLine = string.Format("COULEUR_TEXTE({0},{1},{2})", color.R, color.G, color.B);
			sw.WriteLine(strLine);

			strLine = string.Format("ECRIT({0},0,{1},{2},{3})", strChaine, Donnees.NombreDansFichier(posDroite.X), Donnees.NombreDansFichier(posDroite.Y), iAligne);
			sw.WriteLine(strLine);
		}

		private void EcrireTexteElement(D2Engine.D2ElementStruct ptStruct, Convertisseur.Main.Unites unites, System.IO.StreamWriter sw)
		{
			if ((ptStruct != null) && (sw != null))
			{
				switch (ptStruct.Type)
				{
					case D2Engine.D2ElementType.Text:
						{
							D2TextStruct text = ptStruct as D2TextStruct;
							int iAlignement = 0;
							// Left anchors give code 1, right anchors give 2, and any other anchor
							// gives 0, which EcrireD2Texte treats as centred.
							if (text.AnchorHPosition == D2TextHAlignment.Left)
							{
								iAlignement = 1;
							}
							else if (text.AnchorHPosition == D2TextHAlignment.Right)
							{
								iAlignement = 2;
							}

							EcrireD2Texte(unites, sw, text.Text, "Arial", text.Position, text.Orientation, text.Height, iAlignement, text.Italic, false, text.PenColor);							
							
							break;
						}
					case D2Engine.D2ElementType.TrueType:
						{
							D2TrueTypeStruct text = ptStruct as D2TrueTypeStruct;
							int iAlignement = 0;
							if (text.AnchorHPosition == D2TextHAlignment.Left)
							{
								iAlignement = 1;
							}
							else if (text.AnchorHPosition == D2TextHAlignment.Right)
							{
								iAlignement = 2;
							}

							// Styles are compared for equality, so a Bold | Italic style passes
							// false for both flags.
							EcrireD2Texte(unites, sw, text.Text, text.FontName, text.Position, text.Orientation, text.Height, iAlignement, text.Style == System.Drawing.FontStyle.Italic, text.Style == System.Drawing.FontStyle.Bold, text.Color);

							break;
						}
					case D2Engine.D2ElementType.Line:
						{
							D2LineStruct ligne = ptStruct as D2LineStruct;

							Vect2D pt = this.Convertir(unites, ligne.Begin);
							string strLine = string.Format("DEPLACE(0,{0},{1})", Donnees.NombreDansFichier(pt.X), Donnees.NombreDansFichier(pt.Y));
							sw.WriteLine(strLine);

							EcrirePlume(ligne.PenColor, ligne.PenWidth, ligne.PenStyle, sw);

							pt = this.Convertir(unites, ligne.End);
							strLine = string.Format("LIGNE(0,{0},{1})", Donnees.NombreDansFichier(pt.X), Donnees.NombreDansFichier(pt.Y));
							sw.WriteLine(strLine);							

							break;
						}
					case D2Engine.D2ElementType.Polygon:
						{
							D2PolygonStruct poly = ptStruct as D2PolygonStruct;
							Vect2DCollection points = poly.Points;
							// A polygon is written as separate segments, each with DEPLACE, PLUME
							// and LIGNE: three points A, B, C give A→B and B→C. A polygon with
							// fewer than two points writes nothing.
							if (points.Count > 1)
							{
								for (int i = 1; i < points.Count; i++)
								{
									Vect2D pt = this.Convertir(unites, points[i - 1]);
									string strLine = string.Format("DEPLACE(0,{0},{1})", Donnees.NombreDansFichier(pt.X), Donnees.NombreDansFichier(pt.Y));
									sw.WriteLine(strLine);

									EcrirePlume(poly.PenColor, poly.PenWidth, poly.PenStyle, sw);

									pt = this.Convertir(unites,points[i]);
									strLine = string.Format("LIGNE(0,{0},{1})", Donnees.NombreDansFichier(pt.X), Donnees.NombreDansFichier(pt.Y));
									sw.WriteLine(strLine);
								}
							}
														
							break;
						}
					case D2Engine.D2ElementType.Circle:
						{
							D2CircleStruct cercle = ptStruct as D2CircleStruct;
							// A partial circle is written as an ARC from parameter 0 to parameter
							// 1, passing through the point at parameter 0.5. A full circle is
							// written as its centre followed by CERCLE with the converted radius.
							if (cercle.IsPartial)
							{
								Vect2D pt = this.Convertir(unites, cercle.ParameterPoint(0));
								string strLine = string.Format("DEPLACE(0,{0},{1})", Donnees.NombreDansFichier(pt.X), Donnees.NombreDansFichier(pt.Y));
								sw.WriteLine(strLine);

								EcrirePlume(cercle.PenColor, cercle.PenWidth, cercle.PenStyle, sw);

								pt = this.Convertir(unites, cercle.ParameterPoint(1));
								Vect2D ptMilieu = this.Convertir(unites, cercle.ParameterPoint(0.5));
								strLine = string.Format("ARC(0,{0},{1},{2},{3},0)", Donnees.NombreDansFichier(pt.X), Donnees.NombreDansFichier(pt.Y), Donnees.NombreDansFichier(ptMilieu.X), Donnees.NombreDansFichier(ptMilieu.Y));
								sw.WriteLine(strLine);
							}
							else
							{
								Vect2D center = this.Convertir(unites, cercle.Center);
								string strLine = string.Format("DEPLACE(0,{0},{1})", Donnees.NombreDansFichier(center.X), Donnees.NombreDansFichier(center.Y));
								sw.WriteLine(strLine);

								EcrirePlume(cercle.PenColor, cercle.PenWidth, cercle.PenStyle, sw);

								double r = MathTalteNex.ConvertirEnMetre(unites, cercle.Radius);
								strLine = string.Format("CERCLE({0},0)", Donnees.NombreDansFichier(r));
								sw.WriteLine(strLine);
							}							
							
							break;
						}
					case D2Engine.D2ElementType.Ellipse:
						{
							D2EllipseStruct ellipse = ptStruct as D2EllipseStruct;
							// Partial ellipses write nothing. ElementAccepte refuses them on their
							// own, but one inside an accepted group reaches this point and is
							// silently dropped.
							if (!ellipse.IsPartial)
							{
								Vect2D center = this.Convertir(unites, ellipse.Center);
								string strLine = string.Format("DEPLACE(0,{0},{1})", Donnees.NombreDansFichier(center.X), Donnees.NombreDansFichier(center.Y));
								sw.WriteLine(strLine);

								EcrirePlume(ellipse.PenColor, ellipse.PenWidth, ellipse.PenStyle, sw);

								double dU = MathTalteNex.ConvertirEnMetre(unites, ellipse.URadius);
								double dV = MathTalteNex.ConvertirEnMetre(unites, ellipse.VRadius);

								strLine = string.Format("ELLIPSE({0},{1},0)", Donnees.NombreDansFichier(dU), Donnees.NombreDansFichier(dV));
								sw.WriteLine(strLine);	
							}

							break;
						}
					case D2Engine.D2ElementType.CompCurve:
						{
							D2CompCurveStruct complexe = ptStruct as D2CompCurveStruct;

							// Group members are written recursively in their stored order, with no
							// header of their own.
							foreach (D2Engine.D2ElementStruct elt in complexe.Curves)
							{
								EcrireTexteElement(elt, unites, sw);
							}
							break;
						}

					case D2Engine.D2ElementType.Set:
						{
							D2SetStruct set = ptStruct as D2SetStruct;

							foreach (D2Engine.D2ElementStruct elt in set.Elements)
							{
								EcrireTexteElement(elt, unites, sw);
							}
							break;
						}
				}
			}
		}

		/// <summary>
		/// Ends the command with false, discarding the selection without writing any file.
		/// </summary>
		private void buttonAnnuler_Click(object sender, System.EventArgs e)
		{
			Convertisseur.Main.Program.FormPrincipale.FinCommande(false, null);
			return;
		}

		private void buttonTerminer_Click(object sender, System.EventArgs e)
		{
			// An empty directory means Initialiser failed or never ran, so nothing is written.
			if ((m_strRepConfigUser == null) || (m_strRepConfigUser.Length < 1))
			{
				MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_ERROR_CONFIG_FILE"));
				return;
			}

			if (m_ListeElements.Count < 1)
			{
				return;
			}

			// The name is trimmed and has '/', '\' and '.' removed, so " P.1/a " becomes "P1a".
			// Removing slashes keeps the SYMBOLE split unambiguous; an empty result stops the save
			// and refocuses the field.
			this.textBoxNom.Text = this.textBoxNom.Text.Trim();
			this.textBoxNom.Text = this.textBoxNom.Text.Replace("/", "");
			this.textBoxNom.Text = this.textBoxNom.Text.Replace("\\", "");
			this.textBoxNom.Text = this.textBoxNom.Text.Replace(".", "");
			if (this.textBoxNom.Text == "")
			{
				MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_NOM_EQUIP_VIDE"));
				this.textBoxNom.Focus();
				return;
			}

			// The category is cleaned the same way, and an empty result stops the save.
			this.comboBoxCategories.Text = this.comboBoxCategories.Text.Trim();
			this.comboBoxCategories.Text = this.comboBoxCategories.Text.Replace("/", "");
			this.comboBoxCategories.Text = this.comboBoxCategories.Text.Replace("\\", "");
			this.comboBoxCategories.Text = this.comboBoxCategories.Text.Replace(".", "");
			if (this.comboBoxCategories.Text == "")
			{
				MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_NOM_CATEGORIE_VIDE"));
				this.comboBoxCategories.Focus();
				return;
			}

			string strDirChemin = m_strRepConfigUser + "\\Config\\Equipements.xml";

			try
            {
				System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
				xmlDocument.Load(strDirChemin);

				if (xmlDocument.DocumentElement != null)
				{
					// Names are compared exactly and case-sensitively against EQUIPEMENT nodes at
					// any depth. Only NOM is checked, so the same name under another category is
					// still rejected.
					System.Xml.XmlNodeList listEquip = xmlDocument.SelectNodes("//EQUIPEMENT");
					if (listEquip != null)
					{
						foreach (System.Xml.XmlNode node in listEquip)
						{
							System.Xml.XmlAttribute attrNom = node.Attributes["NOM"];
							if ((attrNom != null) && (attrNom.Value == this.textBoxNom.Text))
							{
								MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_EQUIP_EXISTE_DEJA"));
								return;
							}
						}
					}
				}

				// The XML entry is written first and the text file second; the command ends with
				// success only when both writes report success.
				if (this.SauverDansXml(strDirChemin))
				{
					string strFileTxt = m_strRepConfigUser + "\\Config\\SYMBOLES.TXT";
					if (this.SauverDansTxt(strFileTxt))
					{
						Convertisseur.Main.Program.FormPrincipale.FinCommande(true, null);
					}
					else
					{
						MessageBox.Show(string.Format(Commun.ResourceLoader.LoadString("IDS_ERROR_WRITE_IN_FILE"), @"Symboles.txt"));
					}
				}
				else
				{
					MessageBox.Show(string.Format(Commun.ResourceLoader.LoadString("IDS_ERROR_WRITE_IN_FILE"), "Equipements.xml"));
				}
            }
            catch (System.Exception ex)
            {
				// Any exception from loading, checking or saving is handed to GererException.
				// Anything already written before the failure stays in place.
				Convertisseur.Main.Program.GererException(ex);
            }
		}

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
		/// The order of comboBoxUnite items must match the index mapping in SauverDansTxt, and
		/// buttonValider's Click event is wired to buttonTerminer_Click.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationEquipement));
			this.label1 = new System.Windows.Forms.Label();
			this.buttonAnnuler = new System.Windows.Forms.Button();
			this.labelNom = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonWithStyleNoSelect = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.buttonWithStyleSlectAll = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.buttonWithStyleOrigine = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.buttonValider = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxNom = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.comboBoxUnite = new System.Windows.Forms.ComboBox();
			this.comboBoxCategories = new System.Windows.Forms.ComboBox();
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
			this.label1.TabIndex = 5;
			this.label1.Text = "Nouveau équipement";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonAnnuler
			// 
			this.buttonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("buttonAnnuler.Image")));
			this.buttonAnnuler.Location = new System.Drawing.Point(16, 265);
			this.buttonAnnuler.Name = "buttonAnnuler";
			this.buttonAnnuler.Size = new System.Drawing.Size(100, 37);
			this.buttonAnnuler.TabIndex = 4;
			this.buttonAnnuler.Text = " Annuler";
			this.buttonAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAnnuler.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonAnnuler.UseVisualStyleBackColor = true;
			this.buttonAnnuler.Click += new System.EventHandler(this.buttonAnnuler_Click);
			// 
			// labelNom
			// 
			this.labelNom.Location = new System.Drawing.Point(17, 33);
			this.labelNom.Name = "labelNom";
			this.labelNom.Size = new System.Drawing.Size(78, 13);
			this.labelNom.TabIndex = 6;
			this.labelNom.Text = "Nom :";
			this.labelNom.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.buttonWithStyleNoSelect);
			this.groupBox1.Controls.Add(this.buttonWithStyleSlectAll);
			this.groupBox1.Controls.Add(this.buttonWithStyleOrigine);
			this.groupBox1.Location = new System.Drawing.Point(9, 80);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(229, 115);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Dessin";
			// 
			// buttonWithStyleNoSelect
			// 
			this.buttonWithStyleNoSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonWithStyleNoSelect.Location = new System.Drawing.Point(11, 51);
			this.buttonWithStyleNoSelect.Name = "buttonWithStyleNoSelect";
			this.buttonWithStyleNoSelect.Selectable = false;
			this.buttonWithStyleNoSelect.Size = new System.Drawing.Size(207, 23);
			this.buttonWithStyleNoSelect.TabIndex = 2;
			this.buttonWithStyleNoSelect.Text = "Désélectionner tout";
			this.buttonWithStyleNoSelect.Click += new System.EventHandler(this.buttonWithStyleNoSelect_Click);
			// 
			// buttonWithStyleSlectAll
			// 
			this.buttonWithStyleSlectAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonWithStyleSlectAll.Location = new System.Drawing.Point(11, 21);
			this.buttonWithStyleSlectAll.Name = "buttonWithStyleSlectAll";
			this.buttonWithStyleSlectAll.Selectable = false;
			this.buttonWithStyleSlectAll.Size = new System.Drawing.Size(207, 23);
			this.buttonWithStyleSlectAll.TabIndex = 1;
			this.buttonWithStyleSlectAll.Text = "Sélectionner tout";
			this.buttonWithStyleSlectAll.Click += new System.EventHandler(this.buttonWithStyleSlectAll_Click);
			// 
			// buttonWithStyleOrigine
			// 
			this.buttonWithStyleOrigine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonWithStyleOrigine.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Toggle;
			this.buttonWithStyleOrigine.Location = new System.Drawing.Point(11, 82);
			this.buttonWithStyleOrigine.Name = "buttonWithStyleOrigine";
			this.buttonWithStyleOrigine.Selectable = false;
			this.buttonWithStyleOrigine.Size = new System.Drawing.Size(207, 23);
			this.buttonWithStyleOrigine.TabIndex = 0;
			this.buttonWithStyleOrigine.Text = "Modifier l\'origine";
			this.buttonWithStyleOrigine.Click += new System.EventHandler(this.buttonWithStyleOrigine_Click);
			// 
			// buttonValider
			// 
			this.buttonValider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonValider.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonValider.Image = ((System.Drawing.Image)(resources.GetObject("buttonValider.Image")));
			this.buttonValider.Location = new System.Drawing.Point(132, 265);
			this.buttonValider.Name = "buttonValider";
			this.buttonValider.Size = new System.Drawing.Size(100, 37);
			this.buttonValider.TabIndex = 3;
			this.buttonValider.Text = " Enregistrer";
			this.buttonValider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonValider.UseVisualStyleBackColor = true;
			this.buttonValider.Click += new System.EventHandler(this.buttonTerminer_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(17, 55);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(78, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "Catégorie :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxNom
			// 
			this.textBoxNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNom.Location = new System.Drawing.Point(101, 30);
			this.textBoxNom.Name = "textBoxNom";
			this.textBoxNom.Size = new System.Drawing.Size(137, 20);
			this.textBoxNom.TabIndex = 0;
			this.textBoxNom.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.comboBoxUnite);
			this.groupBox3.Location = new System.Drawing.Point(11, 199);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(229, 46);
			this.groupBox3.TabIndex = 8;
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
			// comboBoxCategories
			// 
			this.comboBoxCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxCategories.FormattingEnabled = true;
			this.comboBoxCategories.Location = new System.Drawing.Point(101, 52);
			this.comboBoxCategories.Name = "comboBoxCategories";
			this.comboBoxCategories.Size = new System.Drawing.Size(137, 21);
			this.comboBoxCategories.Sorted = true;
			this.comboBoxCategories.TabIndex = 9;
			this.comboBoxCategories.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// CreationEquipement
			// 
			this.AcceptButton = this.buttonValider;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonAnnuler;
			this.ClientSize = new System.Drawing.Size(250, 500);
			this.ControlBox = false;
			this.Controls.Add(this.comboBoxCategories);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.textBoxNom);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.buttonValider);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelNom);
			this.Controls.Add(this.buttonAnnuler);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreationEquipement";
			this.ShowInTaskbar = false;
			this.Text = "Equipement Viz\'All";
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
