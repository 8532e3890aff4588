/*
 * Provides a docked panel for creating, copying and deleting columns in one room, and keeps its
 * controls in step with a shared drawing command reached through FormPrincipale.PontTalteNex.
 * Every user edit is written into numbered command slots: integer slot 1 holds the shape, double
 * slots 1 and 2 the dimensions, slot 3 the copy distance and slots 10 to 12 a measured 3D point,
 * with -1.0 meaning "not set". After each write, MAJModificationCommande(false) runs
 * virtualModificationCommande, which reads the command back to enable controls, choose the shape
 * image and show the action text. A reentrancy flag stops control events raised during that
 * refresh from writing to the command again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Commun;
using static VizaLien.VizaPont;
using Commun.Various.AppSettings;
using Commun.XD2Components.Controls;

namespace TalteNex.Forms
{
	/// <summary>
	/// Onglet de dessin des poteaux : création, copie et suppression.
	/// </summary>
	public class Com_DessinPoteaux : TalteNex.Forms.Com_Generic
	{
		#region attributs privés

		/// <summary>
		/// Donnée de la pièce associée.
		/// </summary>
		private System.IntPtr m_dataPiece;

		/// <summary>
		/// -> true quand les modifications de la commande sont en cours ( pour éviter les re-entrances liées aux événements changed/mouse..) !
		/// </summary>
		private bool  m_bInMAJModificationCommande;

		/// <summary>
		/// -> Indique que dans la pièce associé au point en entrée on a trouvé la position de l'appareil 3D.
		/// </summary>
		private bool m_bPositionAppareil3DTestee;

		#endregion
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.GroupBox groupBoxType;
		private System.Windows.Forms.RadioButton radioCreation;
		private System.Windows.Forms.GroupBox groupBoxMode;
		private System.Windows.Forms.RadioButton radioSupp;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbValeur1;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbValeur2;
		private System.Windows.Forms.Label labelVal1;
		private System.Windows.Forms.Label labelVal2;
		private System.Windows.Forms.Label labelForme;
		private System.Windows.Forms.RadioButton radioCirconference;
		private System.Windows.Forms.RadioButton radioDiametre;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnForme;
		private System.Windows.Forms.ContextMenuStrip contextMenuForme;
		private System.Windows.Forms.ToolStripMenuItem carréToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rectangulaireToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem circulaireToolStripMenuItem;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton radioCopie;

		/// <summary>
		/// The room pointer is kept so the 3D position check and the tree image refresh after
		/// validation can name this room.
		/// </summary>
		public Com_DessinPoteaux(System.IntPtr dataPiece)
		{
			InitializeComponent();
			m_dataPiece=dataPiece;
			// Cleared after InitializeComponent, so the first refresh in this constructor is not
			// skipped as reentrant.
			m_bInMAJModificationCommande=false;


			// Rend transparent la couleur de fond des images de boutons
			Bitmap bitmap;

			// Designer images use magenta as their background, so making that colour transparent
			// lets the button colour show through.
			bitmap = btnUndo.Image as Bitmap;
			if (bitmap != null)
				bitmap.MakeTransparent(Color.Magenta);

			bitmap = btnValider.Image as Bitmap;
			if (bitmap != null)
				bitmap.MakeTransparent(Color.Magenta);

			bitmap = btnAnnulerTout.Image as Bitmap;
			if (bitmap != null)
				bitmap.MakeTransparent(Color.Magenta);

			bitmap = btnForme.Image as Bitmap;
			if (bitmap != null)
				bitmap.MakeTransparent(Color.Magenta);

			// An ini value of 0 (the default) keeps the on-screen numeric keypad hidden, and any
			// other value shows it.
			bool afficherClavierNumerique=false;
			if(FormPrincipale.M_iniParam.GetValue("Interface","AfficherClavierNumerique",0)!=0)
				afficherClavierNumerique=true;

			// Both fields accept positive doubles with three decimals. They start empty because an
			// empty field is how the Leave handlers store -1.0 ("not set").
			tbValeur1.SetChiffresApresVirgule(3);
			tbValeur1.SetInputType(NumericEdit.NumericEditType.Double);
			tbValeur1.SetIntervalValue(NumericEdit.IntervalEditType.Positive);
			tbValeur1.SetNumericKeyboard(afficherClavierNumerique);
			tbValeur1.Text="";

			tbValeur2.SetChiffresApresVirgule(3);
			tbValeur2.SetInputType(NumericEdit.NumericEditType.Double);
			tbValeur2.SetIntervalValue(NumericEdit.IntervalEditType.Positive);
			tbValeur2.SetNumericKeyboard(afficherClavierNumerique);
			tbValeur2.Text="";

			// Mise à jour des boutons non spécifiques
			MAJModificationCommande(false);

			// A negative shape code is folded back into the 0..2 range with -forme-1, so -1 gives
			// 0 (square), -2 gives 1 (rectangle) and -3 gives 2. Any other value falls to the
			// circular branch.
			int forme=FormPrincipale.PontTalteNex.GetIntCommande(1);
			if(forme<0) 
				forme=-forme-1;

			// Calling the menu handlers directly lays out the fields for the shape, resets both
			// dimension slots to -1.0, rewrites integer slot 1 with the folded value and refreshes
			// the panel.
			if(forme==0)
				carréToolStripMenuItem_Click(null,null);
			else if(forme==1)
				rectangulaireToolStripMenuItem_Click(null,null);
			else
				circulaireToolStripMenuItem_Click(null,null);

			int taille=FormPrincipale.M_iniParam.GetValue("Interface","TailleTexte",8);
			// With the default text size of 8, menu icons become 17 by 17 pixels.
			Size sizeIconeMenu=new Size(2*taille+1,2*taille+1);
			ChangerTailleMenus(taille,sizeIconeMenu);

			// Redimensionnement des boutons Valider et Annuler
			int delta=this.Width-(this.btnValider.Width+this.btnAnnulerTout.Width);
			AddCtrlDynamicWidth(btnValider,0.5, -0.5*delta);
			AddCtrlDynamicWidth(btnAnnulerTout,0.5, -0.5*delta);

			SetLabelForTooltips(this.labelAction);
		}

		/// <summary>
		/// Fin du dialogue : bascule sur la commande d'entrée de mesure si elle est demandée.
		/// </summary>
		/// <param name="bValider">true si le dialogue est validé</param>
		/// <returns>0 si la commande d'entrée de mesure a été lancée, 1 sinon</returns>
		public override short FinDialog(bool bValider)
		{
			// Permet de basculer automatiquement sur la commande d'entrée de mesure si l'utilisateur la validée dans les outils.
			if(bValider && !FormPrincipale.THIS.CommandeSuperposeeEncours() && 
				FormPrincipale.PontTalteNex.EntreeMesureCommandeEnCours() &&	
				FormPrincipale.M_iniParam.GetValue("General","EntreeAutoMesure",1) !=0)
			{
				// Returning 0 tells the caller that another command has been started in place of
				// this one. It happens only on validation, when no superimposed command is
				// running, a measurement entry is pending and the ini switch is on (the default is
				// 1).
				FormPrincipale.THIS.DebutCommande(enumCommande.COMPLETER_MESURES,System.IntPtr.Zero,0);
				return 0;				
			}
			else
				return 1;			
		}

		/// <summary>
		/// Fonction permettant soit de se repositionner sur l'affichage au retour d'une commande, soit de changer certains éléments 
		/// Utilise par exemple pour affecter à nouveau la largeur ou les nombres de dimension
		/// </summary>
		public override void RetourCommandeSuperposee()
		{
			// The size handler is rerun with null arguments so layout that depends on width is
			// reapplied after the overlaid command returns.
			Com_Generic_SizeChanged(null,null);
		}

		/// <summary>
		/// Permet de savoir si on peut fermer l'onglet en même temps que la vue
		/// </summary>
		public override bool FermerAussiLaVue()
		{
			// The tab closes together with the view only while a superimposed command is running.
			return(FormPrincipale.THIS.CommandeSuperposeeEncours());
		}

		/// <summary>
		/// Permet de modifier la taille des menus
		/// </summary>
		/// <param name="iTexte">nouvelle taille du texte</param>
		/// <param name="sizeIconeMenu">Nouvelle taille des petites icones du menu</param>
		public override void ChangerTailleMenus(int iTexte,System.Drawing.Size sizeIconeMenu)
		{
			// A new Font is built from the current family name because the size of an existing
			// Font cannot be changed.
			contextMenuForme.Font=new System.Drawing.Font(contextMenuForme.Font.Name,iTexte);
			contextMenuForme.ImageScalingSize = sizeIconeMenu;
		}


		#region fonctions de gestion de l'affichage
		///<summary>
		///Mise à jour selon le mode (de la commande precedente ou du choix dans l'onglet
		///si le click est fait dans la vue alors bClicDansVue = true)
		///</summary> 
		///<returns>-> false si le contenu de la dlg n'a pas changé sinon ->true</returns>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// Any refresh triggered by control events raised inside this method returns false at
			// once instead of writing back to the command.
			if (m_bInMAJModificationCommande)
				return false;
			m_bInMAJModificationCommande=true;

			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

			// Mise à jour des radios 
			EnableAndCheck(radioCreation, enumAction.MODE_CREATION);
			EnableAndCheck(radioSupp, enumAction.MODE_SUPP);
			EnableAndCheck(radioCopie, enumAction.MODE_INSER);

			// Mise a jour de l'image de la forme des poteaux
			this.MiseAJourImageForme();


			// Mise à jour des valeurs si on est en mode création
			if (radioCreation.Checked)
			{
				// Creation mode needs the shape and both dimension inputs. The ones not used by
				// the current shape stay hidden through PutFormeControle even though they are
				// enabled here.
				labelForme.Enabled = true;
				btnForme.Enabled = true;
				labelVal1.Enabled = true;
				this.tbValeur1.Enabled = true;
				labelVal2.Enabled = true;
				this.tbValeur2.Enabled = true;
				radioCirconference.Enabled = true;
				radioDiametre.Enabled = true;
			}
			else if (radioSupp.Checked)
			{
				// Deletion only needs a click in the view, so every characteristic input is
				// disabled.
				labelForme.Enabled = false;
				btnForme.Enabled = false;
				labelVal1.Enabled = false;
				this.tbValeur1.Enabled = false;
				labelVal2.Enabled = false;
				this.tbValeur2.Enabled = false;
				radioCirconference.Enabled = false;
				radioDiametre.Enabled = false;
			}
			else
			{
				labelForme.Enabled = false;
				btnForme.Enabled = false;
				// In copy mode tbValeur1 holds the copy distance. It can be typed only when no 3D
				// device is active and connected.
				if(FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
				{
					labelVal1.Enabled = false;
					this.tbValeur1.Enabled = false;
				}
				else
				{
					labelVal1.Enabled = true;
					this.tbValeur1.Enabled = true;
				}
				labelVal2.Enabled = false;
				this.tbValeur2.Enabled = false;
				radioCirconference.Enabled = false;
				radioDiametre.Enabled = false;
			}

			// Mise à jour du texte d'action
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;

			// The flag is reset only on this path, so an exception above would leave later
			// refreshes skipped.
			m_bInMAJModificationCommande=false;
			return true;
		}

		/// <summary>
		/// Mise a jour de l'image de la forme des poteaux
		/// </summary>
		protected void MiseAJourImageForme()
		{
			// Copy mode has no shape choice, so the shape button and its label are hidden.
			if (radioCopie.Checked)
			{
				btnForme.Visible=false;
				labelForme.Visible=false;
			}
			else
			{
				btnForme.Visible=true;
				labelForme.Visible=true;

				// Same folding of negative shape codes as in the constructor. Here, unlike the
				// constructor, a value above 2 leaves the current image unchanged.
				int forme=FormPrincipale.PontTalteNex.GetIntCommande(1);
				if(forme<0) 
					forme=-forme-1;

				if(forme==0)
				{
					// With a connected 3D device, the image shows which points remain to be
					// measured. A positive slot 1 means the side is already known, so a different
					// variant is shown than when both points must be measured.
					if(FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
					{
						if(FormPrincipale.PontTalteNex.GetDoubleCommande(1)>0)
							btnForme.Image=AddDropDownImage("PotCarrePtEtDim.bmp",false);
						else
							btnForme.Image=AddDropDownImage("PotCarre2Pts.bmp",false);
					}
					else
						btnForme.Image=AddDropDownImage("PotCarre.bmp",false);
				}
				else if(forme==1)
				{
					if(FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
					{
						// For a rectangle, the variant depends on which of slots 1 and 2 already
						// hold a positive dimension: both, only the first, only the second, or
						// none.
						if(FormPrincipale.PontTalteNex.GetDoubleCommande(1)>0 && FormPrincipale.PontTalteNex.GetDoubleCommande(2)>0)
							btnForme.Image=AddDropDownImage("PotRect2Dim.bmp",false);
						else if(FormPrincipale.PontTalteNex.GetDoubleCommande(1)>0)
							btnForme.Image=AddDropDownImage("PotRectDimA.bmp",false);
						else if(FormPrincipale.PontTalteNex.GetDoubleCommande(2)>0)
							btnForme.Image=AddDropDownImage("PotRectDimB.bmp",false);
						else
							btnForme.Image=AddDropDownImage("PotRect3Pts.bmp",false);
					}
					else
						btnForme.Image=AddDropDownImage("PotRect.bmp",false);
				}
				else if(forme==2)
				{
					if(FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0))
					{
						// For a circle, a positive slot 1 (the stored diameter) selects a
						// different variant than when no diameter is known.
						if(FormPrincipale.PontTalteNex.GetDoubleCommande(1)>0)
							btnForme.Image=AddDropDownImage("PotCirc2Pts.bmp",false);
						else
							btnForme.Image=AddDropDownImage("PotCirc3Pts.bmp",false);
					}
					else
						btnForme.Image=AddDropDownImage("PotCirc.bmp",false);
				}
			}
		}


		#endregion

		#region fonctions virtuelles officielles
		///<summary>
		///Recopie la valeur au bon edit box si il a le focus
		///</summary> 
		///<param name="dValeur">double </param>
		public override void ReceptionMesure(double dValeur)
		{
			// AffecterValeur reports which field received the measurement, 1 or 2. The matching
			// Leave handler is then run so the value is validated and pushed into the command as
			// if the user had left the field.
			switch(base.AffecterValeur(dValeur,enumTypeUnite.LONGUEUR,tbValeur1,tbValeur2,null, null, null, null, null))
			{
				case 1:tbValeur1_Leave(null,null);break;
				case 2:tbValeur2_Leave(null,null);break;
			}
		}
		///<summary>
		///converti les valeurs des éditbox affichées de old vers new et change le flag d'unité courante
		///</summary> 
		///<param name="eType">enumTypeUnite</param>
		///<param name="eOldUnite">old</param>
		///<param name="eUnite">new</param>
		public override void ConvertirUnite(enumTypeUnite eType,enumUnite eOldUnite,enumUnite eUnite)
		{
			// Only length fields exist on this panel, so conversions of other unit types are
			// ignored.
			if(eType==enumTypeUnite.LONGUEUR)
			{
				// Conversion des champs
				Convertir(tbValeur1,eType,eOldUnite,eUnite);
				Convertir(tbValeur2,eType,eOldUnite,eUnite);
			}
		}

		#endregion

		#region fonctions callback des évènements des controles

		///<summary>
		///Affiche l'aide en ligne
		///</summary> 
		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			// Restores the command's action text after any hover hint was shown.
			labelAction.Text=m_strAction;
		}

		private void btnForme_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text=ResourceLoader.LoadString("IDS_COMBO_FORME_POT");		
		}
		private void tbValeur1_MouseEnter(object sender, System.EventArgs e)
		{
			// The hint follows what tbValeur1 currently holds: the distance in copy mode,
			// otherwise the first side, the diameter or circumference, or the square side,
			// according to the folded shape code.
			if (radioCopie.Checked)
				labelAction.Text=ResourceLoader.LoadString("IDS_EDIT_DIST_ENTRE_POT");	
			else
			{
				int forme=FormPrincipale.PontTalteNex.GetIntCommande(1);
				if(forme<0) 
					forme=-forme-1;

				if(forme==1)
					labelAction.Text=ResourceLoader.LoadString("IDS_EDIT_DIM_1_RECT");	
				else if(forme==2)
				{
					if (radioDiametre.Checked)
						labelAction.Text=ResourceLoader.LoadString("IDS_EDIT_DIM_DIAMETRE");	
					else
						labelAction.Text=ResourceLoader.LoadString("IDS_EDIT_DIM_CIRCONF");	
				}
				else
					labelAction.Text=ResourceLoader.LoadString("IDS_EDIT_DIM_CARRE");
			}
		}

		private void tbValeur2_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text=ResourceLoader.LoadString("IDS_EDIT_DIM_2_RECT");	
		}

		private void radioDiametre_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text=ResourceLoader.LoadString("IDS_RADIO_DIM_DIAMETRE");	
		}

		private void radioCirconference_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text=ResourceLoader.LoadString("IDS_RADIO_DIM_CIRCONF");	
		}

		///<summary>
		///Met à jour le paramètre de commande associé (radio devient checked)
		///</summary> 
		private void radio_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires for both the radio being unchecked and the one being checked.
			// Only the newly checked radio does any work.
			RadioButton rb=(sender as System.Windows.Forms.RadioButton);
			if(rb.Checked)
			{
				if (rb == radioCopie)
				{
					// Entering copy mode clears the field and slot 3 (the distance) and hides the
					// dimension inputs before switching the command action.
					labelVal1.Text=ResourceLoader.LoadString("IDS_DISTANCE");
					labelVal1.Visible=true;
					//Suppression des données des autres modes
					tbValeur1.Text="";	
					FormPrincipale.PontTalteNex.SetDoubleCommande(3, -1.0);
					tbValeur1.Visible=true;
					labelVal2.Visible=false;
					tbValeur2.Visible=false;
					radioDiametre.Visible=false;
					radioCirconference.Visible=false;
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_INSER);
				}
				else
				{
					// Leaving copy mode clears any typed distance and the first dimension. Shape
					// handling below then resets both dimensions again and restores the field
					// layout.
					tbValeur1.Text="";
					FormPrincipale.PontTalteNex.SetDoubleCommande(1, -1.0);

					int forme=FormPrincipale.PontTalteNex.GetIntCommande(1);
					if(forme<0) 
						forme=-forme-1;

					if(forme==0)
						carréToolStripMenuItem_Click(null,null);
					else if(forme==1)
						rectangulaireToolStripMenuItem_Click(null,null);
					else
						circulaireToolStripMenuItem_Click(null,null);

					// The action is set last, after the shape slots have been rewritten, so the
					// command sees consistent parameters when the mode changes.
					if (rb == radioCreation)
						FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODE_CREATION);
					else
						FormPrincipale.PontTalteNex.SetActionCommande( enumAction.MODE_SUPP);
				}
			}

		}

		private void btnForme_Click(object sender, System.EventArgs e)
		{
			// Affichage du menu en dessous de la flèche du bouton
			Point pt = new Point(0, btnForme.Height);
			contextMenuForme.Show(this.btnForme, pt);
		}

		private void carréToolStripMenuItem_Click(object bidon1, System.EventArgs bidon2)
		{
			// Each shape handler lays out the fields first (which empties them), clears both
			// dimension slots, then stores the shape code before refreshing. A shape change
			// therefore never keeps dimensions from the previous shape.
			PutFormeControle(0);
			FormPrincipale.PontTalteNex.SetDoubleCommande(1, -1.0);
			FormPrincipale.PontTalteNex.SetDoubleCommande(2, -1.0);
			FormPrincipale.PontTalteNex.SetIntCommande(1, 0);
			MAJModificationCommande(false);
		}

		private void rectangulaireToolStripMenuItem_Click(object bidon1, System.EventArgs bidon2)
		{
			PutFormeControle(1);
			FormPrincipale.PontTalteNex.SetDoubleCommande(1, -1.0);
			FormPrincipale.PontTalteNex.SetDoubleCommande(2, -1.0);
			FormPrincipale.PontTalteNex.SetIntCommande(1, 1);
			MAJModificationCommande(false);
		}

		private void circulaireToolStripMenuItem_Click(object bidon1, System.EventArgs bidon2)
		{
			PutFormeControle(2);
			FormPrincipale.PontTalteNex.SetDoubleCommande(1, -1.0);
			FormPrincipale.PontTalteNex.SetDoubleCommande(2, -1.0);
			FormPrincipale.PontTalteNex.SetIntCommande(1, 2);
			MAJModificationCommande(false);
		}

		private void PutFormeControle(int iForme)
		{
			// Square uses one side, rectangle two sides, and circle one value with a diameter or
			// circumference choice instead of a label. Other codes leave the layout untouched.
			switch(iForme)
			{
				case 0:
					labelVal1.Text=ResourceLoader.LoadString("IDS_DIM_COTE");
					labelVal1.Visible=true;
					tbValeur1.Visible=true;
					tbValeur1.Text="";
					labelVal2.Visible=false;
					tbValeur2.Visible=false;
					tbValeur2.Text="";
					radioDiametre.Visible=false;
					radioCirconference.Visible=false;
					break;
				case 1:
					labelVal1.Text=ResourceLoader.LoadString("IDS_DIM_1_COTE");
					labelVal1.Visible=true;
					tbValeur1.Visible=true;
					tbValeur1.Text="";
					labelVal2.Text=ResourceLoader.LoadString("IDS_DIM_2_COTE");
					labelVal2.Visible=true;
					tbValeur2.Visible=true;
					tbValeur2.Text="";
					radioDiametre.Visible=false;
					radioCirconference.Visible=false;
					break;
				case 2:
					// For a circle the label is hidden because the diameter and circumference
					// radios say what tbValeur1 means.
					labelVal1.Visible=false;
					tbValeur1.Visible=true;
					tbValeur1.Text="";
					labelVal2.Visible=false;
					tbValeur2.Visible=false;
					tbValeur2.Text="";
					radioDiametre.Visible=true;
					radioCirconference.Visible=true;
					break;
			}
		}

		///<summary>
		///Met à jour le paramètre de commande associé radio diamètre
		///</summary> 
		private void radioDiametre_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching between diameter and circumference recomputes slot 1 from the text still
			// in tbValeur1. Because each toggle raises CheckedChanged on both radios, this
			// recomputation runs twice.
			tbValeur1_Leave(null,null);
		}

		///<summary>
		///Met à jour le paramètre de commande associé radio ciconférence
		///</summary> 
		private void radioCirconference_CheckedChanged(object sender, System.EventArgs e)
		{
			tbValeur1_Leave(null,null);
		}

		///<summary>
		///Met à jour le paramètre de commande associé
		///</summary> 
		private void tbValeur1_Leave(object bidon1, System.EventArgs bidon2)
		{
			double dix;
			// A missing, unparsable, zero or negative entry takes the else branch, which empties
			// the field and marks slot 1 unset.
			if( tbValeur1.GetValue(out dix) && dix>0.0)
			{
				// On passe en unités standards
				dix = Unites.UniteCouranteVersDefaut(dix,enumTypeUnite.LONGUEUR);
				if(radioCopie.Checked)
					FormPrincipale.PontTalteNex.SetDoubleCommande(3, dix);
				else
				{
					int forme=FormPrincipale.PontTalteNex.GetIntCommande(1);
					if(forme<0) 
						forme=-forme-1;

					// A circumference is stored as a diameter by dividing by π: typing 31.416
					// stores about 10.0 in slot 1.
					if(forme==2 && this.radioCirconference.Checked)
						FormPrincipale.PontTalteNex.SetDoubleCommande(1, dix/Math.PI);
					else
						FormPrincipale.PontTalteNex.SetDoubleCommande(1, dix);

					// The command may refuse the value and keep slot 1 negative. The field is then
					// emptied so it matches the command.
					if(FormPrincipale.PontTalteNex.GetDoubleCommande(1)<0)
						tbValeur1.Text="";// si valeur <0 alors on vide le champ
				}

			}
			else
			{
				tbValeur1.Text="";
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, -1.0);	
			}

			// Refreshes in both branches so the shape image reflects which dimensions are now
			// known.
			MAJModificationCommande(false);
		}

		///<summary>
		///Met à jour le paramètre de commande associé
		///</summary> 
		private void tbValeur2_Leave(object bidon1, System.EventArgs bidon2)
		{
			double dix;
			// Same rule as tbValeur1: only a strictly positive value, converted to the default
			// unit, reaches slot 2. Anything else empties the field and stores -1.0.
			if( tbValeur2.GetValue(out dix) && dix>0.0)
			{
				// On passe en unités standards
				dix = Unites.UniteCouranteVersDefaut(dix,enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(2, dix);
			}
			else
			{
				tbValeur2.Text="";
				FormPrincipale.PontTalteNex.SetDoubleCommande(2, -1.0);	
			}

			MAJModificationCommande(false);
		}
		#endregion

		#region realisation des fonctions virtuelles protected d'un Com_Generic		

		///<summary>
		///Cette fonction retourne le menu contextuel a afficher au click d'un bouton droit;
		///Chaque entrée est un objet MenuItem avec attaché
		///une action a executer quant on la selectionne (enumAction correspondante)
		///</summary> 
		public override ContextMenuStrip ObtenirLeMenuContextuel()
		{
			// The menu is rebuilt on each request, using the current ini text size (default 8).
			ContextMenuStrip ctxMenuIci = new ContextMenuStrip();

			int taille=FormPrincipale.M_iniParam.GetValue("Interface","TailleTexte",8);
			ctxMenuIci.Font=new System.Drawing.Font(ctxMenuIci.Font.Name,taille);

			// Remplissage du menu contextuel: avec l'action utilisateur.
			int nbr=RemplirMenuContextuel(ref ctxMenuIci,ResourceLoader.LoadString("IDS_SUPPRIMER"),
				ResourceLoader.LoadString("IDS_BTN_SUPPRIMER_CONT"),
				new onclick_delegate(btnSupprimer_Click),enumAction.SUPPRIMER);

			// When RemplirMenuContextuel added no entry, null is returned so no empty menu is
			// shown.
			if(nbr>0) 
				return ctxMenuIci;
			else 
				return null;
		}

		/// <summary>
		/// Permet de traiter les touches du clavier
		/// </summary>
		private void Com_DessinPoteaux_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			bool b1,b2;
			switch(e.KeyCode)
			{
				case	Keys.Delete:
					// Delete triggers deletion only when the command reports the SUPPRIMER action
					// as enabled (b1). The checked state (b2) is ignored.
					GetEnableAndCheck(enumAction.SUPPRIMER,out b1,out b2);
					if(b1) 
						btnSupprimer_Click(sender,e);
					break;
			}
		}		

		private	void radioButtonPresSelection_CheckedChanged(object sender, System.EventArgs e)
		{
			// Ignored while the panel is refreshing, so programmatic check changes do not resend
			// an action.
			if(m_bInMAJModificationCommande)
				return;
			else if((sender as System.Windows.Forms.RadioButton).Checked)
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUR_1);
		}

		private void radioButtonLoinSelection_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bInMAJModificationCommande)
				return;
			else if((sender as System.Windows.Forms.RadioButton).Checked)
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUR_2);
		}


		private	void btnSupprimer_Click(object sender, System.EventArgs e)
		{
			// Deletion is requested from the command only, and the command then decides what to
			// remove.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUPPRIMER);
		}
		#endregion // realisation des fonctions virtuelles protected d'un Com_Generic	

		#region fonctions gérant l'appareil 3D LEICA
		/// <summary>
		/// Permet de savoir si cette commande accepte les appareils 3D.
		/// </summary>
		/// <returns>true si les appareils 3D sont acceptés, False sinon.</returns>
		public override bool EstUneCommandePourAppareil3D()
		{
			return true;
		}

		/// <summary>
		/// Permet de savoir si le bouton de mesure d'un appareil 3D doit être activé.
		/// </summary>
		/// <returns>true si le bouton de mesure doit être activé, False sinon.</returns>
		public override bool EnableMesureAppareil3D()
		{
			// The measure button is active only while the command reports a positive authorisation
			// for VALEUR_3D.
			if (FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALEUR_3D) > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Permet de savoir si le bouton de déplacement d'un appareil 3D doit être activé.
		/// </summary>
		/// <returns>true si le bouton de déplacement doit être activé, False sinon.</returns>
		public override bool EnableDeplaceAppareil3D()
		{
			return true;
		}

		/// <summary>
		/// Permet de faire toutes les choses nécessaires lors de l'activation d'un appareil 3D.
		/// Cette méthode est appelé que l'appareil 3D soit connecté ou pas.
		/// </summary>
		public override void ActivationAppareil3D()
		{
			// After the command switches to its 3D mode, the shape image and action text are
			// refreshed directly, because both depend on whether a device is active.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ACTIVE_3D);
			this.MiseAJourImageForme();
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
		}

		/// <summary>
		/// Permet de traiter la réception d'un point de mesure de l'appareil 3D.
		/// </summary>
		/// <param name="infosLeica3D">Données du point de mesure, null si il y a eut une erreur.</param>
		public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
		{
			// A null argument means the measurement failed. The measurement request flag is reset
			// and nothing is sent to the command.
			if (infosLeica3D == null)
			{
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
			}
			else if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
			{
				// Passage de Leica en centimètres dans TalteNex
				double xDest;
				double yDest;
				double zDest;
				// Device coordinates are converted into the application's coordinate system before
				// being written to double slots 10, 11 and 12.
				InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible,
					out xDest, out yDest, out zDest);

				FormPrincipale.PontTalteNex.SetDoubleCommande(10, xDest);
				FormPrincipale.PontTalteNex.SetDoubleCommande(11, yDest);
				FormPrincipale.PontTalteNex.SetDoubleCommande(12, zDest);
				// Déclenchement de la mesure
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
			}
			else
			{
				FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
			}

			// Une fois utilisé on retire l'ordre de mesure
			InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
		}

		/// <summary>
		/// Permet de savoir si en entrée de mesure, il faut vérifier que la position de l'appareil
		/// se trouve dans une pièce donnée.
		/// </summary>
		/// <returns>IntPtr.Zero si on ne souhaite pas de vérifications, pointeur sur la pièce dans le cas
		/// contraire.</returns>
		public override System.IntPtr PositionAppareil3DDoitEtreDansLaPiece()
		{
			// The room pointer is returned only on the first call, so the device position is
			// checked against this room once. Later calls return Zero, meaning no check.
			if (!m_bPositionAppareil3DTestee)
			{
				m_bPositionAppareil3DTestee = true;
				return m_dataPiece;
			}
			return System.IntPtr.Zero;
		}
		#endregion

		#region gestion des boutons de bas de page: Undo Validé annulé
		///<summary>
		///undo
		///</summary> 
		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			// After the command undoes its last step, the creation fields are rebuilt from the
			// command's restored state.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
			if(radioCreation.Checked)
			{
				// PutFormeControle empties both fields, so the restored dimensions must be written
				// after it. Here the raw shape code is passed without the negative folding used
				// elsewhere.
				PutFormeControle(FormPrincipale.PontTalteNex.GetIntCommande(1));
				this.MAJModificationCommande(false);
				Com_Generic.SetNumeric(this.tbValeur1,enumTypeUnite.LONGUEUR,
					FormPrincipale.PontTalteNex.GetDoubleCommande(1));
				Com_Generic.SetNumeric(this.tbValeur2,enumTypeUnite.LONGUEUR,
					FormPrincipale.PontTalteNex.GetDoubleCommande(2));
				// Slot 1 always holds a diameter, so diameter mode is selected to match the value
				// just shown. If this changes the check state, the CheckedChanged handlers resend
				// the field through tbValeur1_Leave.
				this.radioDiametre.Checked = true;
			}
		}

		///<summary>
		///annuler tout
		///</summary> 
		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Cancelling all is delegated to FinCommandeOuUndo with the undo handler and its
			// caption, which performs the cancellation.
			FinCommandeOuUndo(new System.EventHandler(btnUndo_Click),btnUndo.Text);
		}

		///<summary>
		///ValidationBouton
		///</summary> 
		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// The room's tree images are refreshed only when ending the command returns a value
			// above -1. The null-conditional skips this when no project tree is available.
			if(FormPrincipale.THIS.FinCommande(true, false) > -1)
				// On met a jour l'image de la treeview
				FormPrincipale.THIS.GetTreeProjet()?.MajImagesPieces(m_dataPiece);
		}
		#endregion

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_DessinPoteaux));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.btnForme = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.radioCirconference = new System.Windows.Forms.RadioButton();
			this.radioDiametre = new System.Windows.Forms.RadioButton();
			this.labelForme = new System.Windows.Forms.Label();
			this.labelVal2 = new System.Windows.Forms.Label();
			this.labelVal1 = new System.Windows.Forms.Label();
			this.tbValeur2 = new ValidatedNumericEdit();
			this.tbValeur1 = new ValidatedNumericEdit();
			this.groupBoxMode = new System.Windows.Forms.GroupBox();
			this.radioCopie = new System.Windows.Forms.RadioButton();
			this.radioSupp = new System.Windows.Forms.RadioButton();
			this.radioCreation = new System.Windows.Forms.RadioButton();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.contextMenuForme = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.carréToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rectangulaireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.circulaireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBoxType.SuspendLayout();
			this.groupBoxMode.SuspendLayout();
			this.contextMenuForme.SuspendLayout();
			this.SuspendLayout();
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
			this.labelAction.Location = new System.Drawing.Point(6, 198);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 3;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 246);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 6;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 285);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 5;
			this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// btnValider
			// 
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 285);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 4;
			this.btnValider.Text = "   Valider";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// groupBoxType
			// 
			this.groupBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxType.Controls.Add(this.btnForme);
			this.groupBoxType.Controls.Add(this.radioCirconference);
			this.groupBoxType.Controls.Add(this.radioDiametre);
			this.groupBoxType.Controls.Add(this.labelForme);
			this.groupBoxType.Controls.Add(this.labelVal2);
			this.groupBoxType.Controls.Add(this.labelVal1);
			this.groupBoxType.Controls.Add(this.tbValeur2);
			this.groupBoxType.Controls.Add(this.tbValeur1);
			this.groupBoxType.Location = new System.Drawing.Point(6, 80);
			this.groupBoxType.Name = "groupBoxType";
			this.helpProvider1.SetShowHelp(this.groupBoxType, false);
			this.groupBoxType.Size = new System.Drawing.Size(200, 110);
			this.groupBoxType.TabIndex = 1;
			this.groupBoxType.TabStop = false;
			this.groupBoxType.Text = "Caractéristiques";
			// 
			// btnForme
			// 
			this.btnForme.Image = ((System.Drawing.Image)(resources.GetObject("btnForme.Image")));
			this.btnForme.Location = new System.Drawing.Point(120, 13);
			this.btnForme.Name = "btnForme";
			this.btnForme.Selectable = false;
			this.btnForme.Size = new System.Drawing.Size(42, 32);
			this.btnForme.TabIndex = 0;
			this.btnForme.Click += new System.EventHandler(this.btnForme_Click);
			this.btnForme.MouseEnter += new System.EventHandler(this.btnForme_MouseEnter);
			this.btnForme.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// radioCirconference
			// 
			this.radioCirconference.Checked = true;
			this.radioCirconference.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioCirconference.Location = new System.Drawing.Point(18, 69);
			this.radioCirconference.Name = "radioCirconference";
			this.helpProvider1.SetShowHelp(this.radioCirconference, false);
			this.radioCirconference.Size = new System.Drawing.Size(96, 18);
			this.radioCirconference.TabIndex = 2;
			this.radioCirconference.TabStop = true;
			this.radioCirconference.Text = "Circonférence";
			this.radioCirconference.CheckedChanged += new System.EventHandler(this.radioCirconference_CheckedChanged);
			this.radioCirconference.MouseEnter += new System.EventHandler(this.radioCirconference_MouseEnter);
			this.radioCirconference.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// radioDiametre
			// 
			this.radioDiametre.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioDiametre.Location = new System.Drawing.Point(18, 51);
			this.radioDiametre.Name = "radioDiametre";
			this.helpProvider1.SetShowHelp(this.radioDiametre, false);
			this.radioDiametre.Size = new System.Drawing.Size(96, 18);
			this.radioDiametre.TabIndex = 1;
			this.radioDiametre.Text = "Diamètre";
			this.radioDiametre.CheckedChanged += new System.EventHandler(this.radioDiametre_CheckedChanged);
			this.radioDiametre.MouseEnter += new System.EventHandler(this.radioDiametre_MouseEnter);
			this.radioDiametre.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// labelForme
			// 
			this.labelForme.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelForme.Location = new System.Drawing.Point(18, 20);
			this.labelForme.Name = "labelForme";
			this.helpProvider1.SetShowHelp(this.labelForme, false);
			this.labelForme.Size = new System.Drawing.Size(94, 15);
			this.labelForme.TabIndex = 5;
			this.labelForme.Text = "Forme :";
			this.labelForme.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelVal2
			// 
			this.labelVal2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelVal2.Location = new System.Drawing.Point(6, 84);
			this.labelVal2.Name = "labelVal2";
			this.helpProvider1.SetShowHelp(this.labelVal2, false);
			this.labelVal2.Size = new System.Drawing.Size(106, 15);
			this.labelVal2.TabIndex = 7;
			this.labelVal2.Text = "Dimension b :";
			this.labelVal2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelVal1
			// 
			this.labelVal1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelVal1.Location = new System.Drawing.Point(6, 60);
			this.labelVal1.Name = "labelVal1";
			this.helpProvider1.SetShowHelp(this.labelVal1, false);
			this.labelVal1.Size = new System.Drawing.Size(106, 15);
			this.labelVal1.TabIndex = 6;
			this.labelVal1.Text = "Dimension a :";
			this.labelVal1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbValeur2
			// 
			this.tbValeur2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbValeur2.Location = new System.Drawing.Point(120, 81);
			this.tbValeur2.Name = "tbValeur2";
			this.helpProvider1.SetShowHelp(this.tbValeur2, false);
			this.tbValeur2.Size = new System.Drawing.Size(60, 20);
			this.tbValeur2.TabIndex = 4;
			this.tbValeur2.Leave += new System.EventHandler(this.tbValeur2_Leave);
			this.tbValeur2.MouseEnter += new System.EventHandler(this.tbValeur2_MouseEnter);
			this.tbValeur2.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// tbValeur1
			// 
			this.tbValeur1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbValeur1.Location = new System.Drawing.Point(120, 57);
			this.tbValeur1.Name = "tbValeur1";
			this.helpProvider1.SetShowHelp(this.tbValeur1, false);
			this.tbValeur1.Size = new System.Drawing.Size(60, 20);
			this.tbValeur1.TabIndex = 3;
			this.tbValeur1.Leave += new System.EventHandler(this.tbValeur1_Leave);
			this.tbValeur1.MouseEnter += new System.EventHandler(this.tbValeur1_MouseEnter);
			this.tbValeur1.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBoxMode
			// 
			this.groupBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxMode.Controls.Add(this.radioCopie);
			this.groupBoxMode.Controls.Add(this.radioSupp);
			this.groupBoxMode.Controls.Add(this.radioCreation);
			this.groupBoxMode.Location = new System.Drawing.Point(6, 0);
			this.groupBoxMode.Name = "groupBoxMode";
			this.helpProvider1.SetShowHelp(this.groupBoxMode, false);
			this.groupBoxMode.Size = new System.Drawing.Size(200, 77);
			this.groupBoxMode.TabIndex = 0;
			this.groupBoxMode.TabStop = false;
			this.groupBoxMode.Text = "Mode";
			// 
			// radioCopie
			// 
			this.radioCopie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.radioCopie.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioCopie.Location = new System.Drawing.Point(18, 36);
			this.radioCopie.Name = "radioCopie";
			this.helpProvider1.SetShowHelp(this.radioCopie, false);
			this.radioCopie.Size = new System.Drawing.Size(174, 18);
			this.radioCopie.TabIndex = 1;
			this.radioCopie.Text = "Copier un poteau";
			this.radioCopie.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// radioSupp
			// 
			this.radioSupp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.radioSupp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioSupp.Location = new System.Drawing.Point(18, 54);
			this.radioSupp.Name = "radioSupp";
			this.helpProvider1.SetShowHelp(this.radioSupp, false);
			this.radioSupp.Size = new System.Drawing.Size(174, 18);
			this.radioSupp.TabIndex = 2;
			this.radioSupp.Text = "Supprimer un contour";
			this.radioSupp.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// radioCreation
			// 
			this.radioCreation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.radioCreation.Checked = true;
			this.radioCreation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioCreation.Location = new System.Drawing.Point(18, 18);
			this.radioCreation.Name = "radioCreation";
			this.helpProvider1.SetShowHelp(this.radioCreation, false);
			this.radioCreation.Size = new System.Drawing.Size(174, 18);
			this.radioCreation.TabIndex = 0;
			this.radioCreation.TabStop = true;
			this.radioCreation.Text = "Créer un nouveau poteau";
			this.radioCreation.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// contextMenuForme
			// 
			this.contextMenuForme.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.carréToolStripMenuItem,
            this.rectangulaireToolStripMenuItem,
            this.circulaireToolStripMenuItem});
			this.contextMenuForme.Name = "contextMenuForme";
			this.contextMenuForme.Size = new System.Drawing.Size(147, 70);
			// 
			// carréToolStripMenuItem
			// 
			this.carréToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("carréToolStripMenuItem.Image")));
			this.carréToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.carréToolStripMenuItem.Name = "carréToolStripMenuItem";
			this.carréToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.carréToolStripMenuItem.Text = "Carré";
			this.carréToolStripMenuItem.Click += new System.EventHandler(this.carréToolStripMenuItem_Click);
			// 
			// rectangulaireToolStripMenuItem
			// 
			this.rectangulaireToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("rectangulaireToolStripMenuItem.Image")));
			this.rectangulaireToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.rectangulaireToolStripMenuItem.Name = "rectangulaireToolStripMenuItem";
			this.rectangulaireToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.rectangulaireToolStripMenuItem.Text = "Rectangulaire";
			this.rectangulaireToolStripMenuItem.Click += new System.EventHandler(this.rectangulaireToolStripMenuItem_Click);
			// 
			// circulaireToolStripMenuItem
			// 
			this.circulaireToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("circulaireToolStripMenuItem.Image")));
			this.circulaireToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.circulaireToolStripMenuItem.Name = "circulaireToolStripMenuItem";
			this.circulaireToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.circulaireToolStripMenuItem.Text = "Circulaire";
			this.circulaireToolStripMenuItem.Click += new System.EventHandler(this.circulaireToolStripMenuItem_Click);
			// 
			// Com_DessinPoteaux
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxMode);
			this.Controls.Add(this.groupBoxType);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_Poteaux.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_DessinPoteaux";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Les poteaux";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_DessinPoteaux_KeyDown);
			this.groupBoxType.ResumeLayout(false);
			this.groupBoxType.PerformLayout();
			this.groupBoxMode.ResumeLayout(false);
			this.contextMenuForme.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disposes the designer container, which holds contextMenuForme, then lets the base class
		/// release the rest.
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
