/*
 * Lets the user add a new level to a project that already exists on disk. The constructor reads
 * the project file, whose first non-empty line names a sibling folder holding Projet.xml. It loads
 * that XML, records the project type, and finds the highest Numero among all nested elements so
 * new items get an unused number. For types 1 and 2 it fills a tree of sites and buildings.
 * "Suivant" passes the chosen or typed names, the existing numbers and the length unit to
 * LesDonnees.InitialiserLeProjetExistant. Text picked in the drawing view is copied into whichever
 * empty, enabled field last had focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Commun;
using Convertisseur.Composants;
using Convertisseur.Main;
using D2Engine;
using GenericEngine;
using Commun.MyMath;
using System.IO;

namespace Convertisseur.Forms.TalteNex
{
	public class ProjetExistant : CommandeTalteNex
	{
		/// <summary>
		/// Set by controlWithText_Enter. Affecter only writes into this control, so a picked
		/// drawing text lands where the user last clicked.
		/// </summary>
		private Control m_lastControlFocus;
		private readonly string m_strNameRel;
		/// <summary>
		/// Only values 1 to 3 are accepted. Type 3 has no tree, type 2 lists buildings, and type 1
		/// lists sites holding buildings.
		/// </summary>
		private short m_siTypeDuProjet = -1;
		private bool m_bChargementOk = false;
		/// <summary>
		/// Seeded per type in ChargementDuTree, raised to the largest Numero found, then
		/// incremented once. For example, type 2 seeds 3; if the largest Numero is 7 the result is
		/// 8, and if none exceeds 3 the result is 4.
		/// </summary>
		private int m_iProchainNumeroLibre = -1;
		/// <summary>
		/// Separates the kind label from the name in tree node text. treeViewProjet_AfterSelect
		/// cuts at it to get the bare name back.
		/// </summary>
		private readonly string m_strDeuxPoints = " : ";
		private string m_strDescription;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonAnnuler;
		private System.Windows.Forms.Label labelNom;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboNiv;
		private System.Windows.Forms.Button buttonSuivant;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox comboBoxUnite;
		private System.Windows.Forms.TextBox textBoxNom;
		private System.Windows.Forms.TextBox tbBat;
		private System.Windows.Forms.TextBox tbSite;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TreeView treeViewProjet;

		/// <summary>
		/// True only when the XML loaded, the type was 1 to 3, a Projet node existed and the tree
		/// was built.
		/// </summary>
		public bool AnalyseCorrecte { get { return this.m_bChargementOk; } }

		public ProjetExistant(PanelView laView, string strNameRel) : base(laView, (Donnees)null)
		{
			InitializeComponent();

			this.LesDonnees = new Donnees();

			m_strNameRel = strNameRel;

			// Makes each button image transparent wherever it matches the colour of its top-left
			// pixel.
			Bitmap imageAnnuler = buttonAnnuler.Image as Bitmap;
			if (imageAnnuler != null)
				imageAnnuler.MakeTransparent(imageAnnuler.GetPixel(0, 0));
			Bitmap imageSuivant = buttonSuivant.Image as Bitmap;
			if (imageSuivant != null)
				imageSuivant.MakeTransparent(imageSuivant.GetPixel(0, 0));

			Donnees.RemplirParXml(this.comboNiv, false);

			comboBoxUnite.SelectedIndex = 0;

			Program.FormPrincipale.MajTexteAideTooTips(null, null, GetTexteAideSelection(CommandeTalteNex.EnumTypeSelection.QueTexte));

			// At design size (250 wide, two buttons 100 wide) iDiffCote is 50, so each button is
			// registered with factor 0.5 and offset -25.
			int iDiffCote = this.Width - (this.buttonSuivant.Width + this.buttonAnnuler.Width);
			this.AddCtrlDynamicWidth(this.buttonSuivant, 0.5, -(0.5 * iDiffCote));
			this.AddCtrlDynamicWidth(this.buttonAnnuler, 0.5, -(0.5 * iDiffCote));

			this.textBoxNom.Text = Path.GetFileNameWithoutExtension(strNameRel);

			// Runs after the controls are initialised because it hides and moves them. The focus
			// choice follows it because it depends on the type read. Types 1 and 2 focus the tree;
			// type 3 or a failed load focuses comboNiv.
			AnalyserLeProjetOuvert();

			if ((this.m_siTypeDuProjet == 1) || (this.m_siTypeDuProjet == 2))
				this.treeViewProjet.Focus();
			else
				this.comboNiv.Focus();
		}
		protected void AnalyserLeProjetOuvert ()
		{
			// Paths of six characters or fewer are skipped, leaving AnalyseCorrecte false.
			if ((!string.IsNullOrEmpty(this.m_strNameRel)) && (this.m_strNameRel.Length > 6))
			{
				try
				{
					// The file is read as ISO-8859-1. The first non-empty line names a folder next
					// to the file, so "dir\x.ext" with first line "Data" gives
					// "dir\Data\Projet.xml".
					Encoding myEncoding = Encoding.GetEncoding("ISO-8859-1");
					string strNomProjet = null;
					using (TextReader reader = new StreamReader(this.m_strNameRel, myEncoding))
					{
						for (string strLine = reader.ReadLine(); strLine != null; strLine = reader.ReadLine())
						{
							if (strLine.Length > 0)
							{
								strNomProjet = strLine;
								break;
							}
						}
					}

					if (!string.IsNullOrEmpty(strNomProjet))
					{
						// GetDirectoryName yields null for a root path; the throw is caught below
						// like any other load failure.
						string strPath = Path.Combine(Path.Combine(Path.GetDirectoryName(this.m_strNameRel) ?? throw new InvalidOperationException(), strNomProjet), "Projet.xml");
						XmlDocument doc = new XmlDocument();
						doc.Load(strPath);
						XmlElement xmlRoot = doc.DocumentElement;

						XmlAttribute typeProjet = xmlRoot?.Attributes["TypeProjet"];
						// TryParse writes straight into the field, so a rejected value (0 when
						// parsing fails, or an out-of-range number) stays there. Later checks for
						// types 1 and 2 then fail, and AnalyseCorrecte stays false.
						if ((typeProjet != null) && (typeProjet.Value != "") && short.TryParse(typeProjet.Value, out this.m_siTypeDuProjet) && m_siTypeDuProjet > 0 && m_siTypeDuProjet < 4)
						{
							this.m_strDescription = "";
							// The same variable is reused for the Description attribute; an absent
							// or empty one leaves an empty description.
							typeProjet = xmlRoot.Attributes["Description"];
							if ((typeProjet != null) && (typeProjet.Value != ""))
								this.m_strDescription = typeProjet.InnerText;

							XmlNode xmlProjet = xmlRoot.SelectSingleNode("Projet");
							// Canevas children of All_CanevasProjet count toward the maximum
							// number but are never shown in the tree.
							if ((xmlProjet != null) && ChargementDuTree(strNomProjet, xmlProjet))
							{
								XmlNode xmlCanevasProjet = xmlRoot.SelectSingleNode("All_CanevasProjet");
								if (xmlCanevasProjet != null)
									ObtenirListeEtCalculMaxNumero(xmlCanevasProjet, "Canevas");

								// Turns the largest number seen into the next free one.
								this.m_iProchainNumeroLibre++;
								this.m_bChargementOk = true;
							}
						}
					}
				}
				catch (Exception ex) { Program.GererException(ex); }
			}
		}

		/// <summary>
		/// Seeds the counter for the type, then walks the Site/Batiment/Niveau/Piece nesting so
		/// every Numero raises it. Types 1 and 2 fill the tree, and unused controls are hidden with
		/// the ones below moved up. Returns false only for an empty folder name or a null node.
		/// </summary>
		protected bool ChargementDuTree (string strNomRepDonnees, XmlNode xmlNodeProjet)
		{
			if ((!string.IsNullOrEmpty(strNomRepDonnees)) && (xmlNodeProjet != null))
			{
				if (this.m_siTypeDuProjet == 3)
				{
					this.m_iProchainNumeroLibre = 2;

					foreach (XmlNode xmlNodeNiveau in ObtenirListeEtCalculMaxNumero(xmlNodeProjet, "Niveau"))
					{
						ObtenirListeEtCalculMaxNumero(xmlNodeNiveau, "Piece");
					}
					this.treeViewProjet.Visible = false;
					this.tbSite.Enabled = false;
					this.tbSite.Visible = false;
					this.label2.Visible = false;
					this.tbBat.Enabled = false;
					this.tbBat.Visible = false;
					this.label3.Visible = false;
					// Moves comboNiv and everything below up to where the tree was. With designer
					// positions that is 175 - 18 = 157 pixels, and groupBox2 shrinks by the same
					// amount.
					int iTop = comboNiv.Top - treeViewProjet.Top;
					comboNiv.Top -= iTop;
					label4.Top -= iTop;
					groupBox2.Height -= iTop;
					groupBox3.Top -= iTop;
					buttonAnnuler.Top -= iTop;
					buttonSuivant.Top -= iTop;
				}
				else if (this.m_siTypeDuProjet == 2)
				{
					// Buildings sit directly under Projet here, with no Site level.
					this.m_iProchainNumeroLibre = 3;
					TreeNode tnProjet = this.treeViewProjet.Nodes.Add(ResourceLoader.LoadString("IDS_PROJET"));
					tnProjet.Tag = null;

					List<TreeNode> listTreeNode = new List<TreeNode>();
					foreach (XmlNode xmlNodeBatiment in ObtenirListeEtCalculMaxNumero(xmlNodeProjet, "Batiment", tnProjet, ResourceLoader.LoadString("IDS_BATIMENT"), ref listTreeNode))
					{
						foreach (XmlNode xmlNodeNiveau in ObtenirListeEtCalculMaxNumero(xmlNodeBatiment, "Niveau"))
						{
							ObtenirListeEtCalculMaxNumero(xmlNodeNiveau, "Piece");
						}
					}

					this.tbSite.Enabled = false;
					this.tbSite.Visible = false;
					this.label2.Visible = false;

					// Closes the gap left by the hidden site row: 152 - 129 = 23 pixels at design
					// size.
					int iTop = tbBat.Top - tbSite.Top;
					tbBat.Top -= iTop;
					label3.Top -= iTop;
					comboNiv.Top -= iTop;
					label4.Top -= iTop;
					groupBox2.Height -= iTop;
					groupBox3.Top -= iTop;
					buttonAnnuler.Top -= iTop;
					buttonSuivant.Top -= iTop;
					this.treeViewProjet.ExpandAll();
					this.treeViewProjet.SelectedNode = tnProjet;
				}
				else
				{
					this.m_iProchainNumeroLibre = 4;
					TreeNode tnProjet = this.treeViewProjet.Nodes.Add(ResourceLoader.LoadString("IDS_PROJET"));
					tnProjet.Tag = null;

					// The overload appends one tree node per XML child in the same order. That is
					// why listTreeNode[i] is the tree node of the current xmlNodeSite.
					int i = 0;
					List<TreeNode> listTreeNode = new List<TreeNode>();
					XmlNodeList xmlSite = ObtenirListeEtCalculMaxNumero(xmlNodeProjet, "Site", tnProjet, ResourceLoader.LoadString("IDS_SITE"), ref listTreeNode);
					foreach (XmlNode xmlNodeSite in xmlSite)
					{
						TreeNode tnSite = listTreeNode[i];
						i++;
						List<TreeNode> listTreeNodeBat = new List<TreeNode>();
						foreach (XmlNode xmlNodeBatiment in ObtenirListeEtCalculMaxNumero(xmlNodeSite, "Batiment", tnSite, ResourceLoader.LoadString("IDS_BATIMENT"), ref listTreeNodeBat))
						{
							foreach (XmlNode xmlNodeNiveau in ObtenirListeEtCalculMaxNumero(xmlNodeBatiment, "Niveau"))
							{
								ObtenirListeEtCalculMaxNumero(xmlNodeNiveau, "Piece");
							}
						}
					}
					this.treeViewProjet.ExpandAll();
					this.treeViewProjet.SelectedNode = tnProjet;
				}
			
				return true;
			}
			return false;
		}
		/// <summary>
		/// Counts numbers without touching the tree; the list it passes in is discarded.
		/// </summary>
		protected XmlNodeList ObtenirListeEtCalculMaxNumero (XmlNode xmlNode, string strNomChild)
		{
			List<TreeNode> l = new List<TreeNode>();
			return ObtenirListeEtCalculMaxNumero(xmlNode, strNomChild, null, "", ref l);
		}
		/// <summary>
		/// Selects direct children named strNomChild and raises m_iProchainNumeroLibre to their
		/// largest Numero. A missing or non-numeric Numero counts as 0. With a parent node it also
		/// adds a "kind : Nom" child tagged with that number and records it in listTreeNode.
		/// </summary>
		protected XmlNodeList ObtenirListeEtCalculMaxNumero(XmlNode xmlNode, string strNomChild, TreeNode tnTreeParent, string strTypeObjetTree, ref List<TreeNode> listTreeNode)
		{
			if (xmlNode != null)
			{
				XmlNodeList xmlNodeList = xmlNode.SelectNodes(strNomChild);
				foreach (XmlNode xmlNodeChild in xmlNodeList)
				{
					XmlAttribute numero = xmlNodeChild.Attributes["Numero"];
					int iNumero = 0;
					if ((numero != null) && (numero.Value != ""))
						int.TryParse(numero.Value, out iNumero);
					if (this.m_iProchainNumeroLibre < iNumero)
						this.m_iProchainNumeroLibre = iNumero;

					if (tnTreeParent != null)
					{
						string strNom = "";
						numero = xmlNodeChild.Attributes["Nom"];
						if ((numero != null) && (numero.Value != ""))
							strNom = numero.Value.ToString();
						TreeNode tnChild = tnTreeParent.Nodes.Add(string.Format("{0}{1}{2}", strTypeObjetTree, this.m_strDeuxPoints, strNom));
						tnChild.Tag = iNumero;
						listTreeNode.Add(tnChild);
					}
				}
				return xmlNodeList;
			}
			return null;
		}
		/// <summary>
		/// The root node has a null Tag. Selecting it enables the boxes for new names: a building
		/// for type 2, or a site and a building for type 1. Selecting an existing node puts its
		/// name in the boxes and disables them, so the existing item is reused.
		/// </summary>
		private void treeViewProjet_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (this.treeViewProjet.SelectedNode != null)
			{
				if ((this.m_siTypeDuProjet == 1) || (this.m_siTypeDuProjet == 2))
				{
					if (this.treeViewProjet.SelectedNode.Tag != null)
					{
						if (this.m_siTypeDuProjet == 2)
						{
							this.tbBat.Enabled = false;
							string strText = this.treeViewProjet.SelectedNode.Text;

							int iDeb = strText.IndexOf(this.m_strDeuxPoints);
							if (iDeb > -1)
							{
								iDeb += this.m_strDeuxPoints.Length;
								strText = strText.Substring(iDeb, strText.Length - iDeb);
							}

							this.tbBat.Text = strText;
						}
						else
						{
							string strText = this.treeViewProjet.SelectedNode.Text;
							string strSite = ResourceLoader.LoadString("IDS_SITE");
							// Site nodes are told apart from building nodes by comparing the start
							// of their label with the IDS_SITE text, ignoring case.
							if (string.Compare(strText.Substring(0, strSite.Length), strSite, true) == 0)
							{
								this.tbSite.Enabled = false;
								// A selected site keeps the building box enabled and empty, so a
								// new building is created inside that existing site.
								this.tbBat.Enabled = true;
								this.tbBat.Text = "";
								int iDeb = strText.IndexOf(this.m_strDeuxPoints);
								if (iDeb > -1)
								{
									iDeb += this.m_strDeuxPoints.Length;
									strText = strText.Substring(iDeb, strText.Length - iDeb);
								}
								this.tbSite.Text = strText;
							}
							else
							{
								this.tbSite.Enabled = false;
								this.tbBat.Enabled = false;

								int iDeb = strText.IndexOf(this.m_strDeuxPoints);
								if (iDeb > -1)
								{
									iDeb += this.m_strDeuxPoints.Length;
									strText = strText.Substring(iDeb, strText.Length - iDeb);
								}
								this.tbBat.Text = strText;

								// A building node's parent is its site, whose name fills tbSite.
								string strTextParent = this.treeViewProjet.SelectedNode.Parent.Text;
								iDeb = strTextParent.IndexOf(this.m_strDeuxPoints);
								if (iDeb > -1)
								{
									iDeb += this.m_strDeuxPoints.Length;
									strTextParent = strTextParent.Substring(iDeb, strTextParent.Length - iDeb);
								}
								this.tbSite.Text = strTextParent;
							}
						}
					}
					else
					{
						if (this.m_siTypeDuProjet == 2)
						{
							this.tbBat.Enabled = true;
							this.tbBat.Text = "";
						}
						else
						{
							this.tbSite.Enabled = true;
							this.tbSite.Text = "";
							this.tbBat.Enabled = true;
							this.tbBat.Text = "";
						}
					}
				}
			}
		}
		/// <summary>
		/// When validating, returns false if switching to the room-creation step succeeds, and true
		/// in every other case.
		/// </summary>
		public override bool FinDialog(bool bValider)
		{
			if (bValider)
			{
				if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexCreationpiece))
					return false;
			}
			return true;
		}
		/// <summary>
		/// Refuses a pick that is already selected. In this form's own view it accepts only Text or
		/// TrueType elements, and only when one of tbBat, tbSite or comboNiv is focused, empty and
		/// enabled; Affecter with null only tests this. Other views or a null element are accepted.
		/// </summary>
		public override bool AutoriserSelection(PanelView currentView, ElementRef elt, Vect2D click, bool bDejaSelectionne)
		{
			if (bDejaSelectionne)
				return false;

			if ((currentView != null) && (currentView == this.View) && (elt != null))
			{
				D2ElementType eType = currentView.D2EngineFile.GetElementType(elt);
				if ((eType == D2ElementType.Text)
					|| (eType == D2ElementType.TrueType))
				{

					if (!Affecter(null, this.tbBat) && !Affecter(null, this.tbSite) && !Affecter(null, this.comboNiv))
						return false;

					return true;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Copies the picked text into the first of tbBat, tbSite and comboNiv that passes
		/// Affecter, in that order. It returns false in every case.
		/// </summary>
		public override bool ChangementSelection(PanelView currentView, ElementRef elt, bool bAdd, Vect2D? ptClick)
		{
			if ((currentView != null) && (currentView == this.View))
			{
				if ((elt != null) && (currentView.D2EngineFile != null) && (bAdd))
				{
					D2ElementType eType = currentView.D2EngineFile.GetElementType(elt);
					if ((eType == D2ElementType.Text)
							|| (eType == D2ElementType.TrueType))
					{
						string strText = "";
						if (eType == D2ElementType.Text)
							strText = (currentView.D2EngineFile.GetElementParams(elt) as D2TextStruct).Text;
						else
							strText = (currentView.D2EngineFile.GetElementParams(elt) as D2TrueTypeStruct).Text;

						if (!Affecter(strText, this.tbBat))
							if (!Affecter(strText, this.tbSite))
								Affecter(strText, this.comboNiv);
					}
				}
			}
			return false;
		}
		private void controlWithText_Enter(object sender, EventArgs e)
		{
			if (sender is Control)
				m_lastControlFocus = sender as Control;
		}
		/// <summary>
		/// Writes only into the last-focused control, and only when it is empty and enabled. A null
		/// text makes it a pure test that changes nothing.
		/// </summary>
		private bool Affecter (string strText, Control ctrl)
		{
			if ((ctrl == m_lastControlFocus) && (ctrl.Text == "") && ctrl.Enabled)
			{
				if (strText != null)
					ctrl.Text = strText;
				return true;
			}
			return false;
		}

		private void buttonAnnuler_Click(object sender, EventArgs e)
		{
			Program.FormPrincipale.FinCommande(false, null);
		}

		/// <summary>
		/// Checks the level, then the building, then the site, returning at the first empty
		/// required field. iNumBatiment and iNumSite stay -1 when a new name is typed. Existing
		/// numbers come from the selected node's Tag, and for a building node in type 1 the site
		/// number comes from its parent's Tag.
		/// </summary>
		private void buttonSuivant_Click(object sender, EventArgs e)
		{
			if (this.comboNiv.Text == "")
			{
				MessageBox.Show(ResourceLoader.LoadString("IDS_NOM_NIVEAU_VIDE"));
				this.comboNiv.Focus();
				return;
			}
			this.comboNiv.Text = this.comboNiv.Text.Trim();
			int iNumBatiment = -1;
			string strNomBatiment = "";
			if ((this.m_siTypeDuProjet == 1) || (this.m_siTypeDuProjet == 2))
			{
				if (this.tbBat.Enabled)
				{
					if (this.tbBat.Text == "")
					{
						MessageBox.Show(ResourceLoader.LoadString("IDS_NOM_BAT_VIDE"));
						this.tbBat.Focus();
						return;
					}
					strNomBatiment = this.tbBat.Text.Trim();
				}
				else if ((this.treeViewProjet.SelectedNode != null) && (this.treeViewProjet.SelectedNode.Tag != null))
				{
					string strText = this.treeViewProjet.SelectedNode.Text;
					string strSite = ResourceLoader.LoadString("IDS_SITE");
					// With the building box disabled, only a non-site node's tag is taken as the
					// building number.
					if (string.Compare(strText.Substring(0, strSite.Length), strSite, true) != 0)
					{
						iNumBatiment = (int)this.treeViewProjet.SelectedNode.Tag;
					}
				}
			}

			int iNumSite = -1;
			string strNomSite = "";
			if (this.m_siTypeDuProjet == 1)
			{
				if (this.tbSite.Enabled)
				{
					if (this.tbSite.Text == "")
					{
						MessageBox.Show(ResourceLoader.LoadString("IDS_NOM_SITE_VIDE"));
						this.tbSite.Focus();
						return;
					}
					strNomSite = this.tbSite.Text.Trim();
				}
				else if ((this.treeViewProjet.SelectedNode != null) && (this.treeViewProjet.SelectedNode.Tag != null))
				{
					string strText = this.treeViewProjet.SelectedNode.Text;
					string strSite = ResourceLoader.LoadString("IDS_SITE");
					if (string.Compare(strText.Substring(0, strSite.Length), strSite, true) == 0)
					{
						iNumSite = (int)this.treeViewProjet.SelectedNode.Tag;
					}
					else
					{
						iNumSite = (int)this.treeViewProjet.SelectedNode.Parent.Tag;
					}
				}
			}

			try
			{
				// Index order follows the items m, cm, mm, pied, pouce; index 0 and any other
				// index fall to Metre.
				if (this.comboBoxUnite.SelectedIndex == 1)
				{
					LesDonnees.ModifierUnitesLongueur(Main.EnumUnite.Centimetre);
				}
				else if (this.comboBoxUnite.SelectedIndex == 2)
				{
					LesDonnees.ModifierUnitesLongueur(Main.EnumUnite.Millimetre);
				}
				else if (this.comboBoxUnite.SelectedIndex == 3)
				{
					LesDonnees.ModifierUnitesLongueur(Main.EnumUnite.Pied);
				}
				else if (this.comboBoxUnite.SelectedIndex == 4)
				{
					LesDonnees.ModifierUnitesLongueur(Main.EnumUnite.Pouce);
				}
				else
				{
					LesDonnees.ModifierUnitesLongueur(Main.EnumUnite.Metre);
				}

				// Passes the counter and the counter plus one, for example 8 and 9. The command
				// ends with success only if this call returns true; otherwise the form stays open.
				if (LesDonnees.InitialiserLeProjetExistant(this.m_strNameRel, this.m_siTypeDuProjet, this.textBoxNom.Text, this.m_strDescription, iNumSite, strNomSite, iNumBatiment, strNomBatiment, this.m_iProchainNumeroLibre, this.comboNiv.Text, this.m_iProchainNumeroLibre + 1))
					Program.FormPrincipale.FinCommande(true, null);
			}
			catch (Exception ex)
			{
				Program.GererException(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The designer positions set here are the values that the shifts in ChargementDuTree
		/// subtract from.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ProjetExistant));
			this.label1 = new System.Windows.Forms.Label();
			this.buttonAnnuler = new System.Windows.Forms.Button();
			this.labelNom = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.treeViewProjet = new System.Windows.Forms.TreeView();
			this.tbBat = new System.Windows.Forms.TextBox();
			this.tbSite = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboNiv = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.buttonSuivant = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.comboBoxUnite = new System.Windows.Forms.ComboBox();
			this.textBoxNom = new System.Windows.Forms.TextBox();
			this.groupBox2.SuspendLayout();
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
			this.label1.Text = "Nouveau niveau dans le projet";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonAnnuler
			// 
			this.buttonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("buttonAnnuler.Image")));
			this.buttonAnnuler.Location = new System.Drawing.Point(16, 322);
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
			this.labelNom.Location = new System.Drawing.Point(13, 33);
			this.labelNom.Name = "labelNom";
			this.labelNom.Size = new System.Drawing.Size(78, 13);
			this.labelNom.TabIndex = 6;
			this.labelNom.Text = "Nom projet :";
			this.labelNom.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.treeViewProjet);
			this.groupBox2.Controls.Add(this.tbBat);
			this.groupBox2.Controls.Add(this.tbSite);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.comboNiv);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Location = new System.Drawing.Point(9, 56);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(229, 205);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Eléments initiaux";
			// 
			// treeViewProjet
			// 
			this.treeViewProjet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.treeViewProjet.FullRowSelect = true;
			this.treeViewProjet.HideSelection = false;
			this.treeViewProjet.Location = new System.Drawing.Point(11, 18);
			this.treeViewProjet.Name = "treeViewProjet";
			this.treeViewProjet.Size = new System.Drawing.Size(205, 106);
			this.treeViewProjet.TabIndex = 0;
			this.treeViewProjet.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewProjet_AfterSelect);
			// 
			// tbBat
			// 
			this.tbBat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbBat.Location = new System.Drawing.Point(85, 152);
			this.tbBat.Name = "tbBat";
			this.tbBat.Size = new System.Drawing.Size(131, 20);
			this.tbBat.TabIndex = 2;
			this.tbBat.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// tbSite
			// 
			this.tbSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbSite.Location = new System.Drawing.Point(85, 129);
			this.tbSite.Name = "tbSite";
			this.tbSite.Size = new System.Drawing.Size(131, 20);
			this.tbSite.TabIndex = 1;
			this.tbSite.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// label3
			// 
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(6, 155);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Bâtiment :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(6, 132);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Site :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboNiv
			// 
			this.comboNiv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.comboNiv.FormattingEnabled = true;
			this.comboNiv.Location = new System.Drawing.Point(85, 175);
			this.comboNiv.Name = "comboNiv";
			this.comboNiv.Size = new System.Drawing.Size(131, 21);
			this.comboNiv.TabIndex = 3;
			this.comboNiv.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// label4
			// 
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(6, 178);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(76, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Niveau :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// buttonSuivant
			// 
			this.buttonSuivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSuivant.Image = ((System.Drawing.Image)(resources.GetObject("buttonSuivant.Image")));
			this.buttonSuivant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonSuivant.Location = new System.Drawing.Point(132, 322);
			this.buttonSuivant.Name = "buttonSuivant";
			this.buttonSuivant.Size = new System.Drawing.Size(100, 37);
			this.buttonSuivant.TabIndex = 3;
			this.buttonSuivant.Text = " Suivant";
			this.buttonSuivant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonSuivant.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonSuivant.UseVisualStyleBackColor = true;
			this.buttonSuivant.Click += new System.EventHandler(this.buttonSuivant_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.comboBoxUnite);
			this.groupBox3.Location = new System.Drawing.Point(9, 265);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(229, 43);
			this.groupBox3.TabIndex = 2;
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
			// textBoxNom
			// 
			this.textBoxNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNom.Enabled = false;
			this.textBoxNom.Location = new System.Drawing.Point(94, 30);
			this.textBoxNom.Name = "textBoxNom";
			this.textBoxNom.Size = new System.Drawing.Size(131, 20);
			this.textBoxNom.TabIndex = 0;
			this.textBoxNom.Enter += new System.EventHandler(this.controlWithText_Enter);
			// 
			// ProjetExistant
			// 
			this.AcceptButton = this.buttonSuivant;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonAnnuler;
			this.ClientSize = new System.Drawing.Size(250, 500);
			this.ControlBox = false;
			this.Controls.Add(this.textBoxNom);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.buttonSuivant);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.labelNom);
			this.Controls.Add(this.buttonAnnuler);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjetExistant";
			this.ShowInTaskbar = false;
			this.Text = "Projet Viz\'All";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
