/*
 * A side panel drives an editing command on the piece whose handle it receives, with
 * FormPrincipale.PontTalteNex holding the command state. Three length fields mirror command double
 * slots: tbEpaisseur is slot 1, tbVersA slot 2 and tbVersB slot 3. Leaving a field writes its
 * value back and posts the matching action. virtualModificationCommande pulls the slots, enabled
 * states and prompt text back into the controls. Buttons post wall-change, side-inversion and undo
 * actions, and Valider ends the command and refreshes the project tree images. Hover handlers put
 * a hint in labelAction, and all_MouseLeave restores the command prompt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Commun;
using Commun.Various;
using Commun.XD2Components.Controls;
using VizaLien;
using static VizaLien.VizaPont;

namespace TalteNex.Forms
{
	public class Com_PieceIntegrer : Com_Generic
	{
		/// <summary>
		/// Handle of the piece given at construction. IntPtr.Zero is handled as "no piece" by the
		/// hover hint and by the Valider path.
		/// </summary>
		nint m_dataPiece;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbVersB;
		private System.Windows.Forms.Label label1;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbVersA;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnChangerMur;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbEpaisseur;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label label3;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnInverserCote;
		private System.ComponentModel.Container components = null;

		public Com_PieceIntegrer(nint dataPiece)
		{
			// on sauvegarde le pointeur de la structure sur la piece cliquée
			m_dataPiece = dataPiece;

			InitializeComponent();

			// Affichage des icones pour les boutons undo
			Bitmap bmUndo = btnUndo.Image as Bitmap;
			// The image can be something other than a Bitmap, so the null check skips it.
			// Otherwise its magenta pixels are made transparent.
			if(bmUndo != null)
				bmUndo.MakeTransparent(Color.Magenta);

			Bitmap bmValider = btnValider.Image as Bitmap;
			if(bmValider != null)
				bmValider.MakeTransparent(Color.Magenta);

			Bitmap bmAnnuler = btnAnnulerTout.Image as Bitmap;
			if(bmAnnuler != null)
				bmAnnuler.MakeTransparent(Color.Magenta);

			// Any non-zero ini value turns the on-screen numeric keyboard on. Only tbVersA and
			// tbVersB receive this setting; tbEpaisseur does not.
			bool bClavierNumerique = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0;

			// Each field accepts positive doubles with three decimals.
			tbEpaisseur.SetChiffresApresVirgule(3);
			tbEpaisseur.SetInputType(NumericEdit.NumericEditType.Double);
			tbEpaisseur.SetIntervalValue(NumericEdit.IntervalEditType.Positive);

			tbVersA.SetChiffresApresVirgule(3);
			tbVersA.SetInputType(NumericEdit.NumericEditType.Double);
			tbVersA.SetIntervalValue(NumericEdit.IntervalEditType.Positive);
			tbVersA.SetNumericKeyboard(bClavierNumerique);
			
			tbVersB.SetChiffresApresVirgule(3);
			tbVersB.SetInputType(NumericEdit.NumericEditType.Double);
			tbVersB.SetIntervalValue(NumericEdit.IntervalEditType.Positive);
			tbVersB.SetNumericKeyboard(bClavierNumerique);

			MAJModificationCommande(false);

			// positionner les boutons afin de les colloquer à coté
			int delta = (this.Width - (btnValider.Width + btnAnnulerTout.Width));
			// Both buttons get a factor of 0.5 and an offset of half the spare width. For example,
			// with Width 214: delta = 214 - (96 + 96) = 22, so each button gets an offset of -11.
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * (delta));
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * (delta));

			//infobulle du label d'action
			SetLabelForTooltips(labelAction);
		}

		private void Com_PieceIntegrer_Load(object sender, System.EventArgs e)
		{
			tbVersA.Focus();
		}

		/// <summary>
		/// Reads slots 2, 3 and 1 into the fields as lengths in the current unit. It then enables
		/// or checks each control from the state of its action.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);
			SetNumeric(tbVersA,enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(2));
			SetNumeric(tbVersB,enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(3));
			SetNumeric(tbEpaisseur,enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));

			EnableAndCheck(btnChangerMur, enumAction.FIXATION_MUR);
			EnableAndCheck(btnInverserCote, enumAction.INVERSER_SENS);
			EnableAndCheck(tbEpaisseur, enumAction.PLACE_EDIT1);
			EnableAndCheck(tbVersA, enumAction.PLACE_EDIT2);
			EnableAndCheck(tbVersB, enumAction.PLACE_EDIT3);

			// Kept in m_strAction so all_MouseLeave can put the prompt back after a hover hint
			// replaced it.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;

			return true;
		}

		public override void ReceptionMesure(double dValeur)
		{
			// The result is the 1-based position of the field that took the measure: 1 is tbVersA,
			// 2 is tbVersB, 3 is tbEpaisseur. Any other result does nothing. The matching Leave
			// handler is called directly so the value is committed as if focus had left the field.
			int iResult = AffecterValeur( dValeur, enumTypeUnite.LONGUEUR, tbVersA,tbVersB,tbEpaisseur,null,null,null,null);
			switch(iResult)
			{
			case 1:
				tbVersA_Leave(null, null);
				break;
			case 2:
				tbVersB_Leave(null, null);
				break;
			case 3:
				tbEpaisseur_Leave(null, null);
				break;
			}			
		}

		public override void ConvertirUnite (enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			// Only length unit changes affect these fields; other unit types are ignored.
			if (eType == enumTypeUnite.LONGUEUR)
			{
				Com_Generic.Convertir(tbEpaisseur, eType,	eOldUnite, eUnite);
				Com_Generic.Convertir(tbVersA, eType, eOldUnite,eUnite);
				Com_Generic.Convertir(tbVersB, eType, eOldUnite, eUnite);
			}
		}

		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			labelAction.Text = m_strAction;
		}

		private void btnChangerMur_MouseEnter(object sender, System.EventArgs e)
		{
			string strNomMur = "";
			// With no piece handle, the format receives an empty wall name.
			if (m_dataPiece != IntPtr.Zero)
				strNomMur = FormPrincipale.PontTalteNex.GetTexte(m_dataPiece);
			labelAction.Text = string.Format(ResourceLoader.LoadString("IDS_BTN_CHANGER_MUR"), strNomMur);
		}

		private void btnInverserCote_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_INVERSE_COTE_LIAISON");
		}

		private void tbEpaisseur_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_DISTANCE_LIAISON");
		}

		private void tbVersA_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_DIST_A");
		}

		private void tbVersB_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_DIST_B");
		}

		private void btnChangerMur_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.FIXATION_MUR);
		}

		private void btnInverserCote_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.INVERSER_SENS);
		}

		/// <summary>
		/// The handler ignores its arguments, which is why ReceptionMesure can call it with nulls.
		/// A valid entry is converted from the current unit to the default unit, stored in slot 1,
		/// and PLACE_EDIT1 is posted. An empty or invalid entry is overwritten with the value
		/// already in slot 1.
		/// </summary>
		private void tbEpaisseur_Leave(object bidon1, System.EventArgs bidon2)
		{
			double d;
			if(tbEpaisseur.GetValue(out d))
			{
				d = Unites.UniteCouranteVersDefaut(d, enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, d );
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
				return;
			}	
			// le numeric edit n'a pas de valeur valide, on garde l'ancienne
			SetNumeric(tbEpaisseur, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
		}

		/// <summary>
		/// Same as tbEpaisseur_Leave, but for slot 2 with PLACE_EDIT2.
		/// </summary>
		private void tbVersA_Leave(object bidon1, System.EventArgs bidon2)
		{
			double d;
			if(tbVersA.GetValue(out d))
			{
				d = Unites.UniteCouranteVersDefaut(d, enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(2,d);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT2);
				return;
			}	
			// le numeric edit n'a pas de valeur valide, on garde l'ancienne
			SetNumeric(tbVersA, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(2));
		}

		/// <summary>
		/// Same as tbEpaisseur_Leave, but for slot 3 with PLACE_EDIT3.
		/// </summary>
		private void tbVersB_Leave(object bidon1, System.EventArgs bidon2)
		{
			double d;
			if(tbVersB.GetValue(out d))
			{
				d = Unites.UniteCouranteVersDefaut(d, enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(3,d );
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT3);
				return;
			}	
			// le numeric edit n'a pas de valeur valide, on garde l'ancienne
			SetNumeric(tbVersB, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(3));
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Passes the undo handler and the undo button text to the shared end-or-undo logic.
			FinCommandeOuUndo( new EventHandler(this.btnUndo_Click), btnUndo.Text );
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// A negative result from FinCommande, or a missing piece handle, skips the tree
			// refresh.
			if( FormPrincipale.THIS.FinCommande(true, false) > -1 && m_dataPiece != IntPtr.Zero)
			{
				//recherche du mur associé
				nint[] pMur = FormPrincipale.PontTalteNex.GetListeItems(enumTypeObjet.PIECE, m_dataPiece);
				// Only the first item found for the piece is used. A null list, or a zero handle
				// in that first entry, leaves the tree images unchanged.
				if(pMur != null)
				{
					nint pMurComplet =pMur[0];
					if(	pMurComplet != IntPtr.Zero)
					{
						TreeProjet v_TreeProjet = FormPrincipale.THIS.GetTreeProjet();
						//mise à jour des images
						if(v_TreeProjet != null) v_TreeProjet.MajImagesPieces(pMurComplet);
					}
				}
			}
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_PieceIntegrer));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.btnChangerMur = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnInverserCote = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.label3 = new System.Windows.Forms.Label();
			this.tbEpaisseur = new Commun.XD2Components.Controls.ValidatedNumericEdit();			
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbVersB = new Commun.XD2Components.Controls.ValidatedNumericEdit();			
			this.label1 = new System.Windows.Forms.Label();
			this.tbVersA = new Commun.XD2Components.Controls.ValidatedNumericEdit();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAction
            // 
            this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAction.ForeColor = System.Drawing.Color.White;
            this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAction.Location = new System.Drawing.Point(6, 185);
            this.labelAction.Name = "labelAction";
            this.helpProvider1.SetShowHelp(this.labelAction, false);
            this.labelAction.Size = new System.Drawing.Size(200, 42);
            this.labelAction.TabIndex = 2;
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
            this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUndo.Location = new System.Drawing.Point(6, 233);
            this.btnUndo.Name = "btnUndo";
            this.helpProvider1.SetShowHelp(this.btnUndo, false);
            this.btnUndo.Size = new System.Drawing.Size(200, 32);
            this.btnUndo.TabIndex = 5;
            this.btnUndo.Text = "Annuler dernière action";
            this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnAnnulerTout
            // 
            this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
            this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnnulerTout.Location = new System.Drawing.Point(110, 272);
            this.btnAnnulerTout.Name = "btnAnnulerTout";
            this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
            this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
            this.btnAnnulerTout.TabIndex = 4;
            this.btnAnnulerTout.Text = "   Annuler";
            this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
            // 
            // btnValider
            // 
            this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
            this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnValider.Location = new System.Drawing.Point(6, 272);
            this.btnValider.Name = "btnValider";
            this.helpProvider1.SetShowHelp(this.btnValider, false);
            this.btnValider.Size = new System.Drawing.Size(96, 32);
            this.btnValider.TabIndex = 3;
            this.btnValider.Text = "   Valider";
            this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            // 
            // btnChangerMur
            // 
            this.btnChangerMur.AlwaysDrawBorder = true;
            this.btnChangerMur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangerMur.Location = new System.Drawing.Point(16, 42);
            this.btnChangerMur.Name = "btnChangerMur";
            this.btnChangerMur.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnChangerMur, false);
            this.btnChangerMur.Size = new System.Drawing.Size(169, 27);
            this.btnChangerMur.TabIndex = 3;
            this.btnChangerMur.Text = "Changer de paroi";
            this.btnChangerMur.Click += new System.EventHandler(this.btnChangerMur_Click);
            this.btnChangerMur.MouseEnter += new System.EventHandler(this.btnChangerMur_MouseEnter);
            this.btnChangerMur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btnInverserCote);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.tbEpaisseur);
            this.groupBox3.Controls.Add(this.btnChangerMur);
            this.groupBox3.Location = new System.Drawing.Point(6, 72);
            this.groupBox3.Name = "groupBox3";
            this.helpProvider1.SetShowHelp(this.groupBox3, false);
            this.groupBox3.Size = new System.Drawing.Size(200, 108);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Paroi de liaison";
            // 
            // btnInverserCote
            // 
            this.btnInverserCote.AlwaysDrawBorder = true;
            this.btnInverserCote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInverserCote.Location = new System.Drawing.Point(16, 75);
            this.btnInverserCote.Name = "btnInverserCote";
            this.btnInverserCote.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnInverserCote, false);
            this.btnInverserCote.Size = new System.Drawing.Size(169, 27);
            this.btnInverserCote.TabIndex = 5;
            this.btnInverserCote.Text = "Inverser le côté";
            this.btnInverserCote.Click += new System.EventHandler(this.btnInverserCote_Click);
            this.btnInverserCote.MouseEnter += new System.EventHandler(this.btnInverserCote_MouseEnter);
            this.btnInverserCote.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "Distance :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbEpaisseur
            // 
            this.tbEpaisseur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEpaisseur.Location = new System.Drawing.Point(120, 16);
            this.tbEpaisseur.Name = "tbEpaisseur";
            this.helpProvider1.SetShowHelp(this.tbEpaisseur, false);
            this.tbEpaisseur.Size = new System.Drawing.Size(60, 20);
            this.tbEpaisseur.TabIndex = 2;
            this.tbEpaisseur.Leave += new System.EventHandler(this.tbEpaisseur_Leave);
            this.tbEpaisseur.MouseEnter += new System.EventHandler(this.tbEpaisseur_MouseEnter);
            this.tbEpaisseur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbVersB);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tbVersA);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, false);
            this.groupBox1.Size = new System.Drawing.Size(200, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Position de la pièce";
            // 
            // label2
            // 
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, false);
            this.label2.Size = new System.Drawing.Size(96, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "Distance B =";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbVersB
            // 
            this.tbVersB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVersB.Location = new System.Drawing.Point(120, 42);
            this.tbVersB.Name = "tbVersB";
            this.helpProvider1.SetShowHelp(this.tbVersB, false);
            this.tbVersB.Size = new System.Drawing.Size(60, 20);
            this.tbVersB.TabIndex = 1;
            this.tbVersB.Leave += new System.EventHandler(this.tbVersB_Leave);
            this.tbVersB.MouseEnter += new System.EventHandler(this.tbVersB_MouseEnter);
            this.tbVersB.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, false);
            this.label1.Size = new System.Drawing.Size(96, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "Distance A =";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbVersA
            // 
            this.tbVersA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVersA.Location = new System.Drawing.Point(120, 18);
            this.tbVersA.Name = "tbVersA";
            this.helpProvider1.SetShowHelp(this.tbVersA, false);
            this.tbVersA.Size = new System.Drawing.Size(60, 20);
            this.tbVersA.TabIndex = 0;
            this.tbVersA.Leave += new System.EventHandler(this.tbVersA_Leave);
            this.tbVersA.MouseEnter += new System.EventHandler(this.tbVersA_MouseEnter);
            this.tbVersA.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // Com_PieceIntegrer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(214, 540);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnAnnulerTout);
            this.Controls.Add(this.btnValider);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.helpProvider1.SetHelpKeyword(this, "Web_Integrer.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Com_PieceIntegrer";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Intégrer pièce";
            this.Load += new System.EventHandler(this.Com_PieceIntegrer_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion

	   /// <summary>
	   /// Designer components are released only on an explicit dispose. The base class is disposed
	   /// in both cases.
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
	}
}
