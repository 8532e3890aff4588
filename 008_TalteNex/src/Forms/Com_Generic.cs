using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Commun.XD2Components.Controls;
using Commun.XD2Components.Graphic;
using VizaLien;
using Crownwood.DotNetMagic.Common;
using Commun;

namespace TalteNex.Forms
{
	/// <summary>
	/// Base form for the drawing commands. The virtual members have neutral defaults, so a command
	/// overrides only the hooks it needs.
	/// </summary>
	public class Com_Generic : Form
	{
		/// <summary>
		/// One sizing entry per control. In width entries, the margins are measured from the form's
		/// Width when the control is registered. Position entries store -1 in both margins and
		/// never read them.
		/// </summary>
		private struct structAncrageDyn
		{
			public Control m_ctrl;
			public double  m_dVariableA;
			public double m_dVariableB;
			public int m_iDimLeft;
			public int m_iDimRight;
			public Control m_ctrlForTop;
		}

		protected string m_strAction;
		private ArrayList m_arrayAncrageDynWidth;
		private ArrayList m_arrayAncrageDynPos;
		private ToolTip toolTip1;

		private System.ComponentModel.IContainer components;

		public Com_Generic()
		{
			m_arrayAncrageDynWidth = new ArrayList();
			m_arrayAncrageDynPos = new ArrayList();
			m_strAction = "";
			SizeChanged += new System.EventHandler(Com_Generic_SizeChanged);
			MouseWheel+=new MouseEventHandler(Com_Generic_MouseWheel);
			KeyPress+=new KeyPressEventHandler(Com_Generic_KeyPress);
			// KeyPreview lets Com_Generic_KeyPress see keys before the focused child does, so
			// meter input can be caught whatever field has focus.
			KeyPreview = true;
			toolTip1 = new ToolTip();
		}

		/// <summary>
		/// The tooltip appears only while the label text is wider than the label. The width is
		/// checked again on each MouseEnter, so later changes to the text or size are picked up.
		/// </summary>
		protected void SetLabelForTooltips(Label label)
		{
			toolTip1.SetToolTip(label, label.Text);
			label.MouseEnter += delegate (object s, EventArgs e)
			{
				if (TextRenderer.MeasureText(label.Text, label.Font).Width > label.Width)
				{
					toolTip1.SetToolTip(label, label.Text);
				}
				else
				{
					toolTip1.SetToolTip(label, null);
				}
			};
		}

		/// <summary>
		/// Only commands that report EstUneCommandePourAppareil3D get meter keystrokes; the default
		/// is false. A result of 1 swallows the key. A result of 2 transfers a distance. Other
		/// results let the key through.
		/// </summary>
		private void Com_Generic_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(EstUneCommandePourAppareil3D())
			{
				if(FormPrincipale.LeTelemetre3D != null)
				{
					short sRes = FormPrincipale.LeTelemetre3D.AnalyseValeurCommeClavier(e.KeyChar);
					if(sRes == 1)
					{
						// pour ne pas entrer le caractère saisi
						e.Handled = true;
					}
					else if(sRes == 2)
					{
						bool bVirgule = false;
						Control ctrl = this.ActiveControl;
						if(ctrl != null)
						{
							// The exact type is compared, so subclasses of these two controls take
							// the non-numeric branch.
							if(ctrl.GetType() == typeof(ValidatedNumericEdit) ||
								ctrl.GetType() == typeof(ValidatedNumericComboBox))
							{
								bVirgule = true;
							}
						}

						if(bVirgule)
						{
							// pour une chaîne il faut simuler les entrées via le clavier
							// car la séquence (en vue 3D) peut se terminer par 'Tab'
							// ce qui provoque la perte du focus
							double dDistance = FormPrincipale.LeTelemetre3D.DistanceEtTransfertChaine(false);
							// A negative distance sends nothing.
							if(dDistance >= 0)
							{
								// The current culture is used so the decimal separator matches
								// what the field accepts from the keyboard.
								SendKeys.Send(dDistance.ToString(CultureInfo.CurrentCulture));
							}
						}
						else
						{
							// pour ne pas entrer le caractère saisi
							FormPrincipale.LeTelemetre3D.DistanceEtTransfertChaine(true);
							e.Handled = true;
						}
					}
				}
			}		
		}

		/// <summary>
		/// The context-menu image is updated only when the command reports a change. It is shown
		/// exactly when the command supplies a context menu.
		/// </summary>
		public void MAJModificationCommande(bool bClicDansVue)
		{
			if(virtualModificationCommande(bClicDansVue))
			{
				if(ObtenirLeMenuContextuel() == null)
				{
					PanelView2D.AfficherImageMenuContext = false;
				}
				else
				{
					PanelView2D.AfficherImageMenuContext = true;
				}
			}
		}

		protected virtual bool virtualModificationCommande(bool bClicDansVue)
		{
			return false;
		}

		public virtual short FinDialog(bool bValider)
		{
			return 1;
		}

		public virtual void RetourCommandeSuperposee()
		{
		}

		public virtual bool FermerAussiLaVue()
		{
			return false;
		}

		/// <summary>
		/// By default there is no secondary view, and none is required.
		/// </summary>
		public virtual IntPtr ObtenirVueSecondaire(out bool bIndispensable)
		{
			bIndispensable = false;
			return IntPtr.Zero;
		}

		public virtual void VueEnCoursDeFermeture(IntPtr refVue)
		{
		}

		public virtual void MAJTelemetre()
		{
		}

		public virtual void ReceptionMesure(double dValeur)
		{
		}

		public virtual void ReceptionAngle(double dAngle)
		{
		}

		public virtual void ReceptionSurface(double dAngle)
		{
		}

		public virtual bool EstUneCommandePourAppareil3D()
		{
			return false;
		}
		public virtual bool EstUneCommandeAppareil3DPositionneDansUnePiece()
		{
			return true;
		}
		public virtual void ActivationAppareil3D()
		{
		}
		public virtual IntPtr PositionAppareil3DDoitEtreDansLaPiece()
		{
			return IntPtr.Zero;
		}

		public virtual bool EnableMesureAppareil3D()
		{
			return true;
		}
		public virtual bool EnableDeplaceAppareil3D()
		{
			return true;
		}

		public virtual void ReceptionLeica3D(InfosLeica3D infosLeica3D)
		{
		}

		public virtual void SimulationReceptionLeica3D()
		{
		}

		public virtual void ConvertirUnite(VizaPont.enumTypeUnite eType, VizaPont.enumUnite eOldUnite, VizaPont.enumUnite eUnite)
		{
		}

		public virtual void ChangerTailleMenus(int iTexte, Size sizeIconeMenu)
		{
		}

		public virtual void AfterAnnuler()
		{
		}

		public virtual ContextMenuStrip ObtenirLeMenuContextuel()
		{
			return null;
		}

		/// <summary>
		/// Width = A × form width + B. For example, A = 0.5, B = -20 and Width 800 give 380.
		/// Entries with A ≤ 0 or a null control are dropped without notice. Register once the
		/// control is at its design place, because the left and right margins are captured here.
		/// </summary>
		public void AddCtrlDynamicWidth(Control ctrl, double dVariableA, double dVariableB)
		{
			AddCtrlDynamicWidth(ctrl, dVariableA, dVariableB, null);
		}
		public void AddCtrlDynamicWidth(Control ctrl, double dVariableA, double dVariableB, Control ctrlForTop)
		{
			if(ctrl != null)
			{
				if(dVariableA > 0)
				{
					structAncrageDyn s;

					s.m_ctrl = ctrl;
					s.m_dVariableA = dVariableA;
					s.m_dVariableB = dVariableB;
					s.m_iDimLeft = ctrl.Left;
					// This is the right margin, kept for right-anchored controls.
					s.m_iDimRight = this.Width - ctrl.Right;
					s.m_ctrlForTop = ctrlForTop;

					m_arrayAncrageDynWidth.Add(s);
				}
			}
		}

		public void AddCtrlDynamicPos(Control ctrl, double dVariableA, double dVariableB)
		{
			AddCtrlDynamicPos(ctrl, dVariableA, dVariableB, null);
		}
		/// <summary>
		/// Left = A × form width + B. For example, A = 0.25, B = 10 and Width 800 give Left 210.
		/// The same A &gt; 0 rule applies.
		/// </summary>
		public void AddCtrlDynamicPos(Control ctrl, double dVariableA, double dVariableB, Control ctrlForTop)
		{
			if(ctrl != null)
			{
				if(dVariableA > 0)
				{
					structAncrageDyn s;

					s.m_ctrl = ctrl;
					s.m_dVariableA = dVariableA;
					s.m_dVariableB = dVariableB;
					s.m_iDimLeft = -1;
					s.m_iDimRight = -1;
					s.m_ctrlForTop = ctrlForTop;

					m_arrayAncrageDynPos.Add(s);
				}
			}
		}

		/// <summary>
		/// Builds a menu image: the named bitmap, optionally mirrored left-to-right, with the arrow
		/// bitmap drawn to its right. The result has the height of the first bitmap, so a taller
		/// arrow is cut off.
		/// </summary>
		protected Image AddDropDownImage(string bitmapName, bool bVerticalSymetry=false)
		{

			Bitmap bitmapToolBar = ResourceHelper.LoadBitmap(this.GetType(), 
				"TalteNex.Resource_Files.Bitmaps." + bitmapName ,	new Point(0,0));

			if(bVerticalSymetry)
			{
				Image img = (Image)bitmapToolBar.Clone();
				img.RotateFlip(RotateFlipType.RotateNoneFlipX);
				bitmapToolBar = new Bitmap(img);
			}

			Bitmap bitmapFlecheRight = ResourceHelper.LoadBitmap(this.GetType(), 
				"TalteNex.Resource_Files.Bitmaps.ArrowBottom.bmp" ,	new Point(0,0));

			
			Bitmap bitmapFinal = new Bitmap(
				bitmapToolBar.Width+bitmapFlecheRight.Width,
				bitmapToolBar.Height);
			Graphics g = Graphics.FromImage(bitmapFinal);
			g.DrawImage(bitmapToolBar, new Point(0,0));
			g.DrawImage(bitmapFlecheRight, new Point(bitmapToolBar.Width,0));

			return bitmapFinal;
		}

		/// <summary>
		/// Has the EventHandler shape so it can be hooked to a menu Click. The command is ended
		/// first, then the AfterAnnuler hook runs.
		/// </summary>
		protected void AnnulerToutEtSortir(System.Object bidon1, System.EventArgs bidon2)
		{
			FormPrincipale.THIS.FinCommande(false, false);
			AfterAnnuler();
		}

		/// <summary>
		/// Returns true when the command was ended here. It returns false when the undo/cancel menu
		/// was shown instead. That menu appears only if a handler is given and the bridge returns
		/// more than 1 for Undo. Otherwise everything is cancelled at once.
		/// </summary>
		protected bool FinCommandeOuUndo(System.EventHandler ev, string strTexteAnnuler)
		{
			if(ev != null && FormPrincipale.PontTalteNex.ActionAutorisee(VizaPont.enumAction.UNDO_ACTION) > 1)
			{
				AfficherMenu_Undo_Annuler(ev, strTexteAnnuler);
			}
			else
			{
				AnnulerToutEtSortir(null, null);
				return true;
			}

			return false;
		}

		protected void AfficherMenu_Undo_Annuler(System.EventHandler ev, string strTexteAnnuler)
		{
			ContextMenuStrip contextMenuOnSelection = new ContextMenuStrip();

			// The menu font size comes from the Interface/TailleTexte setting, with 8 when the
			// setting is missing.
			int iSizeText = FormPrincipale.M_iniParam.GetValue("Interface"
				, "TailleTexte", (int)8);
			contextMenuOnSelection.Font = new Font(contextMenuOnSelection.Font.Name, iSizeText);


			ToolStripMenuItem toolMenu1 = new ToolStripMenuItem(strTexteAnnuler);
			// A null handler leaves the undo item visible but disabled.
			if(ev == null)
			{
				toolMenu1.Enabled = false;
			}
			else
			{
				toolMenu1.Click += ev;;
			}
			contextMenuOnSelection.Items.Add(toolMenu1);

			contextMenuOnSelection.Items.Add(new ToolStripSeparator());

			// annuler et quitter
			ToolStripMenuItem toolMenu0 = new ToolStripMenuItem(ResourceLoader.LoadString("IDS_ANNULER_ET_QUITTER"));
			toolMenu0.Click += new System.EventHandler(AnnulerToutEtSortir);
			contextMenuOnSelection.Items.Add(toolMenu0);


			// The menu opens 60 pixels left of the cursor.
			contextMenuOnSelection.Show(Cursor.Position.X-60, Cursor.Position.Y);
		}

		/// <summary>
		/// Met à jour les boutons valider et annuler
		/// </summary>
		/// <param name="btnValider"></param>
		/// <param name="btnAnnuler"></param>
		protected void MAJBoutonsCommuns(Button btnValider, Button btnAnnuler, Button btnUndo)
		{
			if(btnUndo != null)
			{
				EnableAndCheck(btnUndo, VizaPont.enumAction.UNDO_ACTION);
			}

			if(btnValider != null)
			{
				EnableAndCheck(btnValider, VizaPont.enumAction.VALIDE_COMMANDE);
			}

			if(btnAnnuler != null)
			{
				// Outside the command view, the cancel button is always enabled and unchecked.
				// Only in the command view does it follow the bridge.
				if(FormPrincipale.THIS.clientView.GetRefVueActive() != FormPrincipale.PontTalteNex.GetVueCommande())
				{
					if(UpdateItem.EnableIsImplemented(btnAnnuler))
						UpdateItem.Enable(btnAnnuler, true);
					if(UpdateItem.CheckIsImplemented(btnAnnuler))
						UpdateItem.Check(btnAnnuler, false);
				}
				else
				{
					EnableAndCheck(btnAnnuler, VizaPont.enumAction.ANNULE_COMMANDE);
				}
			}
			
		}

		/// <summary>
		/// Maps the bridge code: -1 gives disabled and checked, 0 gives disabled, 1 gives enabled.
		/// 2 gives enabled and checked, except Undo, which stays unchecked. Any other code gives
		/// disabled and unchecked.
		/// </summary>
		protected void GetEnableAndCheck(VizaPont.enumAction eAction, out bool bEnable, out bool bCheck)
		{
			switch(FormPrincipale.PontTalteNex.ActionAutorisee(eAction))
			{
				case -1:
					bEnable = false;
					bCheck = true;
					break;
				case 0:
					bEnable = false;
					bCheck = false;
					break;
				case 1:
					bEnable = true;
					bCheck = false;
					break;
				case 2:	
					bEnable = true;
					if(eAction == VizaPont.enumAction.UNDO_ACTION)
						bCheck = false;
					else
						bCheck = true;
					break;
				default:
					bEnable = false;
					bCheck = false;
					break;
			}

		}

		protected void EnableAndCheck(System.Object sender, VizaPont.enumAction eAction)
		{
			if(sender != null)
			{
				bool bEnable = false, bCheck = false;
				GetEnableAndCheck(eAction, out bEnable, out bCheck);
				EnableAndCheck(sender, bEnable, bCheck);
			}
		}

		protected void EnableAndCheck(System.Object sender, bool bEnable, bool bCheck)
		{
			if(sender != null)
			{
				if(UpdateItem.EnableIsImplemented(sender)) UpdateItem.Enable(sender, bEnable);
				if(UpdateItem.CheckIsImplemented(sender)) UpdateItem.Check(sender, bCheck);
			}
		}

		protected int RemplirMenuContextuel(ref ContextMenuStrip contextMenuOnSelection, string strTexte, string strTooltipsTexte,
			onclick_delegate leclick, VizaPont.enumAction eAction)
		{
			bool bEnable = false, bCheck = false;

			GetEnableAndCheck(eAction, out bEnable, out bCheck);

			return RemplirMenuContextuel(ref contextMenuOnSelection, strTexte, 
				strTooltipsTexte, leclick, bEnable, bCheck);
		}
		/// <summary>
		/// Returns 1 for an enabled item and 0 otherwise, so callers can add the results to count
		/// the usable entries.
		/// </summary>
		protected int RemplirMenuContextuel(ref ContextMenuStrip contextMenuOnSelection, string strTexte, string strTooltipsTexte,
			onclick_delegate leclick, bool bEnable, bool bCheck)
		{
			ToolStripMenuItem toolMenu = new ToolStripMenuItem(strTexte);
			toolMenu.ToolTipText = strTooltipsTexte;
			toolMenu.Click+=new System.EventHandler(leclick);
			toolMenu.Enabled = bEnable;
			toolMenu.Checked = bCheck;
			toolMenu.MouseEnter += new EventHandler(menuContextuel_Selected);
			toolMenu.MouseLeave += new EventHandler(menuContextuel_Deselected);
			contextMenuOnSelection.Items.Add(toolMenu);

			return (bEnable ? 1 : 0);
		}

		private void menuContextuel_Selected(object sender, EventArgs e)
		{
			ToolStripDropDownItem toolMenu = sender as ToolStripDropDownItem;
			if(toolMenu != null)
			{
				FormPrincipale.THIS.SetTextStatusBar(toolMenu.ToolTipText);
			}
		}

		private void menuContextuel_Deselected(object sender, EventArgs e)
		{
			FormPrincipale.THIS.SetTextStatusBar("");
		}

		/// <summary>
		/// eUnite is only compared with eOldUnite. The target unit comes from SetNumeric, which
		/// converts from the default unit to the current one.
		/// </summary>
		public static void Convertir(NumericEdit tbNumeric, VizaPont.enumTypeUnite eType, VizaPont.enumUnite eOldUnite, VizaPont.enumUnite eUnite)
		{
			if(tbNumeric != null)
			{
				if(eOldUnite != eUnite)
				{
					if(eType == VizaPont.enumTypeUnite.LONGUEUR || eType == VizaPont.enumTypeUnite.ANGLE)
					{
						double dValeur;

						if(tbNumeric.GetValue(out dValeur))
						{
							// Brings the value back to meters. For example, 250 cm gives 2.5, and
							// 12 inch gives about 0.3048. Old units not listed pass through
							// unchanged.
							if(eType == VizaPont.enumTypeUnite.LONGUEUR)
							{
								if(eOldUnite == VizaPont.enumUnite.MILLIMETRE)
									dValeur /= (double)1000;
								else if(eOldUnite == VizaPont.enumUnite.CENTIMETRE)
									dValeur /= (double)100;
								else if(eOldUnite == VizaPont.enumUnite.POUCE)
									dValeur /= (double)39.3700787;
								else if(eOldUnite == VizaPont.enumUnite.PIED)
									dValeur /= (double)3.28083990E+0; // soit 1/3.048E-1
							}
							else
							{
								// For angles, only radians and grades are rescaled to degrees.
								// Any other old unit passes through unchanged.
								if(eOldUnite == VizaPont.enumUnite.RADIAN)
									dValeur *= (double)(57.2957795131);
								else if(eOldUnite == VizaPont.enumUnite.GRADE)
									dValeur *= (double)(0.9);
							}

							SetNumeric(tbNumeric, eType, dValeur);
						}
					}
				}
			}
		}

		protected void Convertir(ValidatedNumericComboBox cbNumeric, VizaPont.enumTypeUnite eType, VizaPont.enumUnite eOldUnite, VizaPont.enumUnite eUnite)
		{
			if(cbNumeric != null)
			{
				if(eOldUnite != eUnite)
				{
					if(eType == VizaPont.enumTypeUnite.LONGUEUR || eType == VizaPont.enumTypeUnite.ANGLE)
					{
						double dValeur;

						if(cbNumeric.GetValue(out dValeur))
						{
							if(eType == VizaPont.enumTypeUnite.LONGUEUR)
							{
								if(eOldUnite == VizaPont.enumUnite.MILLIMETRE)
									dValeur /= (double)1000;
								else if(eOldUnite == VizaPont.enumUnite.CENTIMETRE)
									dValeur /= (double)100;
								else if(eOldUnite == VizaPont.enumUnite.POUCE)
									dValeur /= (double)39.3700787;
								else if(eOldUnite == VizaPont.enumUnite.PIED)
									dValeur /= (double)3.28083990E+0; // soit 1/3.048E-1
							}
							else
							{
								if(eOldUnite == VizaPont.enumUnite.RADIAN)
									dValeur *= (double)(57.2957795131);
								else if(eOldUnite == VizaPont.enumUnite.GRADE)
									dValeur *= (double)(0.9);
							}

							SetNumeric(cbNumeric, eType, dValeur);
						}
					}
				}
			}
		}


		/// <summary>
		/// Affecte la valeur passée en param au premier controle qui a le focus parmi la liste.
		/// Si le controle qui a le focus est n'est pas dans la liste alors chercher le controle de type "tbNumeric1"
		/// qui a le tabIndex le plus petit, puis le suivant de ce controle s'il n'est pas dans la liste, 
		/// sinon le suivant de ce suivant,.... jusqu'a en trouver un qui n'est pas dans la liste.
		/// </summary>
		/// <param name="dValeur">valeur a affecter au controle racine</param>
		/// <param name="eType"></param>
		/// <param name="tbNumeric1"></param>
		/// <param name="tbNumeric2"></param>
		/// <param name="tbNumeric3"></param>
		/// <param name="tbNumeric4"></param>
		/// <param name="tbNumeric5"></param>
		/// <returns>
		///		0 si tout ce passe bien
		///		1 si le controleNumeric1 a le focus et qu'on peut pas lui donner la valeur
		///		2 si le controleNumeric2 a le focus et qu'on peut pas lui donner la valeur
		///		3 si le controleNumeric3 a le focus et qu'on peut pas lui donner la valeur
		///		4 si le controleNumeric4 a le focus et qu'on peut pas lui donner la valeur
		///		5 si le controleNumeric5 a le focus et qu'on peut pas lui donner la valeur
		///		6 si le controleNumeric6 a le focus et qu'on peut pas lui donner la valeur
		///		7 si le controleNumeric7 a le focus et qu'on peut pas lui donner la valeur
		/// </returns>
		protected int AffecterValeur(double dValeur, VizaPont.enumTypeUnite eType, NumericEdit tbNumeric1, NumericEdit tbNumeric2 = null, NumericEdit tbNumeric3 = null, NumericEdit tbNumeric4 = null, NumericEdit tbNumeric5 = null, NumericEdit tbNumeric6 = null, NumericEdit tbNumeric7 = null)
		{
			// Returns the position (1 to 7) of the field that was filled when focus could not then
			// be moved on. Otherwise it returns 0, including when no listed field was found.
			// Trailing fields may be null. Field 2 must be non-null before fields 3 to 7 are
			// looked at.
			if(tbNumeric1 != null)
			{
				if(tbNumeric2 == null)
				{
					// A single field is filled only if it can take focus, whatever currently has
					// focus.
					if(tbNumeric1.CanFocus && !AffectationEdit(dValeur, eType, tbNumeric1, tbNumeric2, tbNumeric3, tbNumeric4, tbNumeric5, tbNumeric6, tbNumeric7))
						return 1;
				}
				else if(tbNumeric1.Focused)
				{
					if(!AffectationEdit(dValeur, eType, tbNumeric1, tbNumeric2, tbNumeric3, tbNumeric4, tbNumeric5, tbNumeric6, tbNumeric7))
						return 1;
				}
				else if(tbNumeric2.Focused)
				{
					// The arguments shift left, so the filled field always comes first and only
					// the fields after it are candidates for the next focus.
					if(!AffectationEdit(dValeur, eType, tbNumeric2, tbNumeric3, tbNumeric4, tbNumeric5, tbNumeric6, tbNumeric7, null))
						return 2;
				}
				else if(tbNumeric3 != null && tbNumeric3.Focused)
				{
					if(!AffectationEdit(dValeur, eType, tbNumeric3, tbNumeric4, tbNumeric5, tbNumeric6, tbNumeric7, null, null))
						return 3;
				}
				else if(tbNumeric4 != null && tbNumeric4.Focused)
				{
					if(!AffectationEdit(dValeur, eType, tbNumeric4, tbNumeric5, tbNumeric6, tbNumeric7, null, null, null))
						return 4;
				}
				else if(tbNumeric5 != null && tbNumeric5.Focused)
				{
					if(!AffectationEdit(dValeur, eType, tbNumeric5, tbNumeric6, tbNumeric7, null, null, null, null))
						return 5;
				}
				else if(tbNumeric6 != null && tbNumeric6.Focused)
				{
					if(!AffectationEdit(dValeur, eType, tbNumeric6, tbNumeric7, null, null, null, null, null))
						return 6;
				}
				else if(tbNumeric7 != null && tbNumeric7.Focused)
				{
					if(!AffectationEdit(dValeur, eType, tbNumeric7, null, null, null, null, null, null))
						return 7;
				}
				else
				{
					// When nothing has focus, the walk starts from the top-level control with the
					// lowest TabIndex. On ties, the first one in Controls wins. With no controls,
					// nothing is filled.
					Control ctrLSelect = this.ActiveControl;
					if(ctrLSelect == null)
					{
						int iTabIndex = -1;
						for(int i =0; i < this.Controls.Count; i++)
						{
							if(i==0 || this.Controls[i].TabIndex < iTabIndex)
							{
								iTabIndex = this.Controls[i].TabIndex;
								ctrLSelect = this.Controls[i];
							}
						}
					}
					
					// Walks forward in tab order, and stops on reaching the start control or the
					// end of the order.
					Control ctrl = RechercherNextControl(ctrLSelect, true);
					while(ctrl != null)
					{
						if(ctrl == ctrLSelect)
							break;

						// FAIRE ATTENTION AU TYPE POUR EVITER L'EMPLOI DU CAST QUI PEUT FAIRE SAUTER L'APPL
						if(ctrl.GetType() != tbNumeric1.GetType())
						{
							ctrl = RechercherNextControl(ctrl, true);
							continue;
						}

						// The first listed field met that can take focus is filled. Listed fields
						// that cannot take focus are passed over.
						if(ctrl == tbNumeric1)
						{
							if(tbNumeric1.CanFocus)
							{
								if(!AffectationEdit(dValeur, eType, tbNumeric1, tbNumeric2, tbNumeric3, tbNumeric4, tbNumeric5, tbNumeric6, tbNumeric7))
									return 1;
								return 0;
							}
						}
						else if(ctrl == tbNumeric2)
						{
							if(tbNumeric2.CanFocus)
							{
								if(!AffectationEdit(dValeur, eType, tbNumeric2, tbNumeric3, tbNumeric4, tbNumeric5, tbNumeric6, tbNumeric7, null))
									return 2;
								return 0;
							}
						}
						else if(tbNumeric3 != null && ctrl == tbNumeric3)
						{
							if(tbNumeric3.CanFocus)
							{
								if(!AffectationEdit(dValeur, eType, tbNumeric3, tbNumeric4, tbNumeric5, tbNumeric6, tbNumeric7, null, null))
									return 3;
								return 0;
							}
						}
						else if(tbNumeric4 != null && ctrl == tbNumeric4)
						{
							if(tbNumeric4.CanFocus)
							{
								if(!AffectationEdit(dValeur, eType, tbNumeric4, tbNumeric5, tbNumeric6, tbNumeric7, null, null, null))
									return 4;
								return 0;
							}
						}
						else if(tbNumeric5 != null && ctrl == tbNumeric5)
						{
							if(tbNumeric5.CanFocus)
							{
								if(!AffectationEdit(dValeur, eType, tbNumeric5, tbNumeric6, tbNumeric7, null, null, null, null))
									return 5;
								return 0;
							}
						}
						else if(tbNumeric6 != null && ctrl == tbNumeric6)
						{
							if(tbNumeric6.CanFocus)
							{
								if(!AffectationEdit(dValeur, eType, tbNumeric6, tbNumeric7, null, null, null, null, null))
									return 6;
								return 0;
							}
						}
						else if(tbNumeric7 != null && ctrl == tbNumeric7)
						{
							if(tbNumeric7.CanFocus)
							{
								if(!AffectationEdit(dValeur, eType, tbNumeric7, null, null, null, null, null, null))
									return 7;
								return 0;
							}
						}

						ctrl = RechercherNextControl(ctrl, true);
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Affecte la valeur passée en param au premier controle qui a le focus parmi la liste.
		/// Si le controle qui a le focus est n'est pas dans la liste alors chercher le controle de type "tbNumeric1"
		/// qui a le tabIndex le plus petit, puis le suivant de ce controle s'il n'est pas dans la liste, 
		/// sinon le suivant de ce suivant,.... jusqu'a en trouver un qui n'est pas dans la liste.
		/// </summary>
		/// <param name="dValeur">valeur a affecter au controle racine</param>
		/// <param name="eType"></param>
		/// <param name="cbNumeric1"></param>
		/// <param name="cbNumeric2"></param>
		/// <param name="cbNumeric3"></param>
		/// <param name="cbNumeric4"></param>
		/// <param name="cbNumeric5"></param>
		/// <returns>
		///		0 si tout ce passe bien
		///		1 si le controleNumeric1 a le focus et qu'on peut pas lui donner la valeur
		///		2 si le controleNumeric2 a le focus et qu'on peut pas lui donner la valeur
		///		3 si le controleNumeric3 a le focus et qu'on peut pas lui donner la valeur
		///		4 si le controleNumeric4 a le focus et qu'on peut pas lui donner la valeur
		///		5 si le controleNumeric5 a le focus et qu'on peut pas lui donner la valeur
		///		6 si le controleNumeric6 a le focus et qu'on peut pas lui donner la valeur
		///		7 si le controleNumeric7 a le focus et qu'on peut pas lui donner la valeur
		/// </returns>
		protected int AffecterValeur(double dValeur, VizaPont.enumTypeUnite eType, ValidatedNumericComboBox cbNumeric1, ValidatedNumericComboBox cbNumeric2 = null, ValidatedNumericComboBox cbNumeric3 = null, ValidatedNumericComboBox cbNumeric4 = null, ValidatedNumericComboBox cbNumeric5 = null, ValidatedNumericComboBox cbNumeric6 = null, ValidatedNumericComboBox cbNumeric7 = null)
		{
			if(cbNumeric1 != null)
			{
				if(cbNumeric2 == null)
				{
					if(cbNumeric1.CanFocus && !AffectationCombo(dValeur, eType, cbNumeric1, cbNumeric2, cbNumeric3, cbNumeric4, cbNumeric5, cbNumeric6, cbNumeric7))
						return 1;
				}
				else if(cbNumeric1.Focused)
				{
					if(!AffectationCombo(dValeur, eType, cbNumeric1, cbNumeric2, cbNumeric3, cbNumeric4, cbNumeric5, cbNumeric6, cbNumeric7))
						return 1;
				}
				else if(cbNumeric2.Focused)
				{
					if(!AffectationCombo(dValeur, eType, cbNumeric2, cbNumeric3, cbNumeric4, cbNumeric5, cbNumeric6, cbNumeric7, null))
						return 2;
				}
				else if(cbNumeric3 != null && cbNumeric3.Focused)
				{
					if(!AffectationCombo(dValeur, eType, cbNumeric3, cbNumeric4, cbNumeric5, cbNumeric6, cbNumeric7, null, null))
						return 3;
				}
				else if(cbNumeric4 != null && cbNumeric4.Focused)
				{
					if(!AffectationCombo(dValeur, eType, cbNumeric4, cbNumeric5, cbNumeric6, cbNumeric7, null, null, null))
						return 4;
				}
				else if(cbNumeric5 != null && cbNumeric5.Focused)
				{
					if(!AffectationCombo(dValeur, eType, cbNumeric5, cbNumeric6, cbNumeric7, null, null, null, null))
						return 5;
				}
				else if(cbNumeric6 != null && cbNumeric6.Focused)
				{
					if(!AffectationCombo(dValeur, eType, cbNumeric6, cbNumeric7, null, null, null, null, null))
						return 6;
				}
				else if(cbNumeric7 != null && cbNumeric7.Focused)
				{
					if(!AffectationCombo(dValeur, eType, cbNumeric7, null, null, null, null, null, null))
						return 7;
				}
				else
				{
					Control ctrLSelect = ActiveControl;
					if(ctrLSelect == null)
					{
						int iTabIndex = -1;
						for(int i =0; i < this.Controls.Count; i++)
						{
							if(i==0 || this.Controls[i].TabIndex < iTabIndex)
							{
								iTabIndex = this.Controls[i].TabIndex;
								ctrLSelect = this.Controls[i];
							}
						}
					}

					Control ctrl = RechercherNextControl(ctrLSelect, true);
					while(ctrl != null)
					{
						if(ctrl == ctrLSelect)
							break;

						// SURTOUT NE PAS UTILISER LES TYPE POUR EVITER LE CAST QUI PEUT PROVOQUEUR UN TRI SUR LE TABINDEX ET DONC
						// QUE LE CURSEUR SE DEPLACE SUR LE CHAMP QUI PRECEDE  LE CHAMP ACTUEL + BUG + PLANTAGE PROGRAMME
						if(ctrl.GetType() != cbNumeric1.GetType())
						{
							ctrl = RechercherNextControl(ctrl, true);
							continue;
						}

						if(ctrl == cbNumeric1)
						{
							if(cbNumeric1.CanFocus)
							{
								if(!AffectationCombo(dValeur, eType, cbNumeric1, cbNumeric2, cbNumeric3, cbNumeric4, cbNumeric5, cbNumeric6, cbNumeric7))
									return 1;
								return 0;
							}
						}
						else if(ctrl == cbNumeric2)
						{
							if(cbNumeric2.CanFocus)
							{
								if(!AffectationCombo(dValeur, eType, cbNumeric2, cbNumeric3, cbNumeric4, cbNumeric5, cbNumeric6, cbNumeric7, null))
									return 2;
								return 0;
							}
						}
						else if(cbNumeric3 != null && ctrl == cbNumeric3)
						{
							if(cbNumeric3.CanFocus)
							{
								if(!AffectationCombo(dValeur, eType, cbNumeric3, cbNumeric4, cbNumeric5, cbNumeric6, cbNumeric7, null, null))
									return 3;
								return 0;
							}
						}
						else if(cbNumeric4 != null && ctrl == cbNumeric4)
						{
							if(cbNumeric4.CanFocus)
							{
								if(!AffectationCombo(dValeur, eType, cbNumeric4, cbNumeric5, cbNumeric6, cbNumeric7, null, null, null))
									return 4;
								return 0;
							}
						}
						else if(cbNumeric5 != null && ctrl == cbNumeric5)
						{
							if(cbNumeric5.CanFocus)
							{
								if(!AffectationCombo(dValeur, eType, cbNumeric5, cbNumeric6, cbNumeric7, null, null, null, null))
									return 5;
								return 0;
							}
						}
						else if(cbNumeric6 != null && ctrl == cbNumeric6)
						{
							if(cbNumeric6.CanFocus)
							{
								if(!AffectationCombo(dValeur, eType, cbNumeric6, cbNumeric7, null, null, null, null, null))
									return 6;
								return 0;
							}
						}
						else if(cbNumeric7 != null && ctrl == cbNumeric7)
						{
							if(cbNumeric7.CanFocus)
							{
								if(!AffectationCombo(dValeur, eType, cbNumeric7, null, null, null, null, null, null))
									return 7;
								return 0;
							}
						}

						ctrl = RechercherNextControl(ctrl, true);
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Forward: a control with children leads to its child with the lowest TabIndex. Otherwise
		/// it leads to the next control in the form's tab order. At the end of a nested container,
		/// the walk resumes after that container, one level up only. Backward: the previous
		/// control, with the same one-level fallback. A null start gives null.
		/// </summary>
		private Control RechercherNextControl(Control controlInit, bool bVersBas)
		{
			if(controlInit != null)	
			{
				if(!bVersBas)
				{
					Control ctrlParent = this.GetNextControl(controlInit, false);
					if(ctrlParent == null && controlInit.Parent != null && controlInit.Parent != this)
					{
						return this.GetNextControl(controlInit.Parent, false);
					}
					return ctrlParent;
				}
				else
				{
					if(controlInit.Controls.Count > 0)
					{
						Control ctrlSelect = null;
						int iTabIndex = -1;
						for(int i =0; i < controlInit.Controls.Count; i++)
						{
							if(i==0 || controlInit.Controls[i].TabIndex < iTabIndex)
							{
								iTabIndex = controlInit.Controls[i].TabIndex;
								ctrlSelect = controlInit.Controls[i];
							}
						}
						return ctrlSelect;
					}
					else
					{
						Control ctrlSuivant = this.GetNextControl(controlInit, true);
						if(ctrlSuivant == null && controlInit.Parent != null && controlInit.Parent != this)
						{
							Control ctrlApres = this.GetNextControl(controlInit.Parent, true);
							while(ctrlApres != null && controlInit.Parent.Contains(ctrlApres))
							{
								ctrlApres = this.GetNextControl(ctrlApres, true);
							}
							return ctrlApres;
						}
						return ctrlSuivant;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Fills the first field and then moves focus to the first following field that can take
		/// it. If there is none, it tries any focusable control, first forward and then backward in
		/// tab order. Returns whether focus landed somewhere, and returns true when the first field
		/// is null.
		/// </summary>
		protected bool AffectationEdit(double dValeur, VizaPont.enumTypeUnite eType, NumericEdit tbNumeric1, NumericEdit tbNumeric2, NumericEdit tbNumeric3, NumericEdit tbNumeric4, NumericEdit tbNumeric5, NumericEdit tbNumeric6, NumericEdit tbNumeric7)
		{
			if(tbNumeric1 != null)
			{
				SetNumeric(tbNumeric1, eType, dValeur);
				// Focusing the filled field first makes the next move start from it, so its Leave
				// and Validating events run when focus moves away.
				tbNumeric1.Focus();
				if(tbNumeric2 != null && tbNumeric2.CanFocus)
					return tbNumeric2.Focus();
				else if(tbNumeric3 != null && tbNumeric3.CanFocus)
					return tbNumeric3.Focus();
				else if(tbNumeric4 != null && tbNumeric4.CanFocus)
					return tbNumeric4.Focus();
				else if(tbNumeric5 != null && tbNumeric5.CanFocus)
					return tbNumeric5.Focus();
				else if(tbNumeric6 != null && tbNumeric6.CanFocus)
					return tbNumeric6.Focus();
				else if(tbNumeric7 != null && tbNumeric7.CanFocus)
					return tbNumeric7.Focus();
				else
				{
					Control ctrl = RechercherNextControl(tbNumeric1, true);
					bool bFocus = false;
					while(ctrl != null && (ctrl != tbNumeric1) && !bFocus)
					{
						// SURTOUT NE PAS UTILISER LES TYPE POUR EVITER LE CAST QUI PEUT PROVOQUEUR UN TRI SUR LE TABINDEX ET DONC
						// QUE LE CURSEUR SE DEPLACE SUR LE CHAMP QUI PRECEDE  LE CHAMP ACTUEL + BUG + PLANTAGE PROGRAMME
						if(ctrl.CanFocus)
						{
							bFocus = ctrl.Focus();
						}

						ctrl = RechercherNextControl(ctrl, true);
					}
					if(bFocus)
						return true;

					ctrl = RechercherNextControl(tbNumeric1, false);
					bFocus = false;
					while(ctrl != null && (ctrl != tbNumeric1) && !bFocus)
					{
						// SURTOUT NE PAS UTILISER LES TYPE POUR EVITER LE CAST QUI PEUT PROVOQUEUR UN TRI SUR LE TABINDEX ET DONC
						// QUE LE CURSEUR SE DEPLACE SUR LE CHAMP QUI PRECEDE  LE CHAMP ACTUEL + BUG + PLANTAGE PROGRAMME
						if(ctrl.CanFocus)
						{
							bFocus = ctrl.Focus();
						}

						ctrl = RechercherNextControl(ctrl, false);
					}
					return bFocus;
				}
			}

			return true;
		}

		protected bool AffectationCombo(double dValeur, VizaPont.enumTypeUnite eType, ValidatedNumericComboBox cbNumeric1, ValidatedNumericComboBox cbNumeric2, ValidatedNumericComboBox cbNumeric3, ValidatedNumericComboBox cbNumeric4, ValidatedNumericComboBox cbNumeric5, ValidatedNumericComboBox cbNumeric6, ValidatedNumericComboBox cbNumeric7)
		{
			// SURTOUT NE PAS UTILISER LES TYPE POUR EVITER LE CAST QUI PEUT PROVOQUEUR UN TRI SUR LE TABINDEX ET DONC
			// QUE LE CURSEUR SE DEPLACE SUR LE CHAMP QUI PRECEDE  LE CHAMP ACTUEL + BUG + PLANTAGE PROGRAMME

			if(cbNumeric1 != null)
			{
				SetNumeric(cbNumeric1, eType, dValeur);
				cbNumeric1.Focus();
				if(cbNumeric2 != null && cbNumeric2.CanFocus)
					return cbNumeric2.Focus();
				else if(cbNumeric3 != null && cbNumeric3.CanFocus)
					return cbNumeric3.Focus();
				else if(cbNumeric4 != null && cbNumeric4.CanFocus)
					return cbNumeric4.Focus();
				else if(cbNumeric5 != null && cbNumeric5.CanFocus)
					return cbNumeric5.Focus();
				else if(cbNumeric6 != null && cbNumeric6.CanFocus)
					return cbNumeric6.Focus();
				else if(cbNumeric7 != null && cbNumeric7.CanFocus)
					return cbNumeric7.Focus();
				else
				{
					Control ctrl = RechercherNextControl(cbNumeric1, true);
					bool bFocus = false;
					while(ctrl != null && (ctrl != cbNumeric1) && !bFocus)
					{
						// SURTOUT NE PAS UTILISER LES TYPE POUR EVITER LE CAST QUI PEUT PROVOQUEUR UN TRI SUR LE TABINDEX ET DONC
						// QUE LE CURSEUR SE DEPLACE SUR LE CHAMP QUI PRECEDE  LE CHAMP ACTUEL + BUG + PLANTAGE PROGRAMME
						if(ctrl.CanFocus)
						{
							bFocus = ctrl.Focus();
						}

						ctrl = RechercherNextControl(ctrl, true);
					}
					if(bFocus)
						return true;

					ctrl = RechercherNextControl(cbNumeric1, false);
					bFocus = false;
					while(ctrl != null && (ctrl != cbNumeric1) && !bFocus)
					{
						// SURTOUT NE PAS UTILISER LES TYPE POUR EVITER LE CAST QUI PEUT PROVOQUEUR UN TRI SUR LE TABINDEX ET DONC
						// QUE LE CURSEUR SE DEPLACE SUR LE CHAMP QUI PRECEDE  LE CHAMP ACTUEL + BUG + PLANTAGE PROGRAMME
						if(ctrl.CanFocus)
						{
							bFocus = ctrl.Focus();
						}

						ctrl = RechercherNextControl(ctrl, false);
					}
					return bFocus;
				}
			}

			return true;
		}

		/// <summary>
		/// The value is given in the default unit. It is converted to the current unit and rounded
		/// to that unit's number of decimals.
		/// </summary>
		public static void SetNumeric(NumericEdit tbNumeric, VizaPont.enumTypeUnite eType, double dValeurDefaut)
		{
			if(tbNumeric != null)
			{
				NumericEdit.IntervalEditType eInterval = tbNumeric.GetIntervalValue();
				// Depending on the interval set on the field, a zero or negative value
				// (Positive) or a negative value (PositiveOrNull) empties the field
				// instead of being shown.
				if((eInterval == NumericEdit.IntervalEditType.Positive && dValeurDefaut <= 0) || 
					(eInterval == NumericEdit.IntervalEditType.PositiveOrNull && dValeurDefaut < 0))
				{
					tbNumeric.Text = "";
					return;
				}

				double dValeur = 	Unites.UniteDefautVersCourante(dValeurDefaut, eType);	
				short sChiffresApresVirgule = Unites.GetNombreChiffreApresVirgule(eType, true);

				int iMultiplicateur = 1;
				for(int i = 0; i < sChiffresApresVirgule;i++)
				{
					iMultiplicateur = iMultiplicateur * 10;
				}
				// Rounds half away from zero. For example, with 2 decimals, 1.235 gives 123.5, so
				// 1.24, and -1.235 gives -1.24. Only the round-up case rewrites the value. With a
				// fractional part below one half, the value is passed on unchanged.
				long lIntPartieDuDouble = (long)(Math.Abs(dValeur) * iMultiplicateur);
				if((Math.Abs(dValeur) * iMultiplicateur- lIntPartieDuDouble) >= 0.5)
				{
					if(dValeur > 0)
						dValeur = (double)(lIntPartieDuDouble + 1)/(double)iMultiplicateur;
					else
						dValeur = (double)(-(lIntPartieDuDouble + 1))/(double)iMultiplicateur;
				}

				tbNumeric.SetChiffresApresVirgule(sChiffresApresVirgule);
				// The format uses the current culture.
				tbNumeric.Text = String.Format("{0}",dValeur);
			}
		}

		public static void SetNumeric(ValidatedNumericComboBox cbNumeric, VizaPont.enumTypeUnite eType, double dValeurDefaut)
		{
			if(cbNumeric != null)
			{
				NumericComboBox.IntervalEditType eInterval = cbNumeric.GetIntervalValue();
				if((eInterval == NumericComboBox.IntervalEditType.Positive && dValeurDefaut <= 0) || 
					(eInterval == NumericComboBox.IntervalEditType.PositiveOrNull && dValeurDefaut < 0))
				{
					cbNumeric.Text = "";
					return;
				}

				double dValeur = 	Unites.UniteDefautVersCourante(dValeurDefaut, eType);	
				short sChiffresApresVirgule = Unites.GetNombreChiffreApresVirgule(eType, true);

				int iMultiplicateur = 1;
				for(int i = 0; i < sChiffresApresVirgule;i++)
				{
					iMultiplicateur = iMultiplicateur * 10;
				}
				long lIntPartieDuDouble = (long)(Math.Abs(dValeur) * iMultiplicateur);
				if((Math.Abs(dValeur) * iMultiplicateur- lIntPartieDuDouble) >= 0.5)
				{
					if(dValeur > 0)
						dValeur = (double)(lIntPartieDuDouble + 1)/(double)iMultiplicateur;
					else
						dValeur = (double)(-(lIntPartieDuDouble + 1))/(double)iMultiplicateur;
				}

				cbNumeric.SetChiffresApresVirgule(sChiffresApresVirgule);
				cbNumeric.Text = String.Format("{0}", dValeur);
			}
		}

		/// <summary>
		/// Same as SetNumeric, but without unit conversion and with a fixed 3 decimals. For
		/// example, 2.0005 gives 2000.5, which shows as 2.001.
		/// </summary>
		public static void SetValeur(NumericEdit tbNumeric, double dValeurDefaut)
		{
			if(tbNumeric != null)
			{
				NumericEdit.IntervalEditType eInterval = tbNumeric.GetIntervalValue();
				if((eInterval == NumericEdit.IntervalEditType.Positive && dValeurDefaut <= 0) || 
					(eInterval == NumericEdit.IntervalEditType.PositiveOrNull && dValeurDefaut < 0))
				{
					tbNumeric.Text = "";
					return;
				}

				double dValeur = 	dValeurDefaut;	
				short sChiffresApresVirgule = 3;

				int iMultiplicateur = 1;
				for(int i = 0; i < sChiffresApresVirgule;i++)
				{
					iMultiplicateur = iMultiplicateur * 10;
				}
				long lIntPartieDuDouble = (long)(Math.Abs(dValeur) * iMultiplicateur);
				if((Math.Abs(dValeur) * iMultiplicateur- lIntPartieDuDouble) >= 0.5)
				{
					if(dValeur > 0)
						dValeur = (double)(lIntPartieDuDouble + 1)/(double)iMultiplicateur;
					else
						dValeur = (double)(-(lIntPartieDuDouble + 1))/(double)iMultiplicateur;
				}

				tbNumeric.SetChiffresApresVirgule(sChiffresApresVirgule);
				tbNumeric.Text = String.Format("{0}",dValeur);
			}
		}

		/// <summary>
		/// The wheel is forwarded to the active view only when the cursor is inside it. e.Location
		/// is in form client coordinates, so it goes through screen coordinates into the view's
		/// coordinates.
		/// </summary>
		private void Com_Generic_MouseWheel(object sender, MouseEventArgs e)
		{
			PanelView panelActive = FormPrincipale.THIS.clientView.GetPanelActive();
			if(panelActive != null)
			{
				Rectangle rect = panelActive.RectangleToScreen(panelActive.DisplayRectangle);
				Point pointMouse = PointToScreen(e.Location);
				if(rect.Contains(pointMouse))
				{
					panelActive.Action_MouseWheel(e.Delta, panelActive.PointToClient(pointMouse));
				}
			}		
		}

		/// <summary>
		/// Uses the outer Width, the same measure used when the margins were recorded.
		/// </summary>
		protected void Com_Generic_SizeChanged(object bidon1, System.EventArgs bidon2)
		{
			int iWidth = this.Width;
			foreach(structAncrageDyn s in m_arrayAncrageDynWidth)
			{	                		
				s.m_ctrl.Width = (int)(s.m_dVariableA * iWidth + s.m_dVariableB);
				if ((s.m_ctrl.Anchor & AnchorStyles.Right) == AnchorStyles.Right)
				{
					// Right-anchored controls keep their recorded right margin. For example, Width
					// 800, right margin 20 and new width 380 give Left 400. Other controls keep
					// their recorded left margin.
					s.m_ctrl.Left = iWidth - s.m_iDimRight - s.m_ctrl.Width;
				}
				else
				{
					s.m_ctrl.Left = s.m_iDimLeft;
				}
				if (s.m_ctrlForTop != null)
				{
					// The control is kept on the same row as the reference control.
					s.m_ctrl.Top = s.m_ctrlForTop.Top;
				}
			}

			foreach(structAncrageDyn s in m_arrayAncrageDynPos)
			{	                		
				s.m_ctrl.Left = (int)(s.m_dVariableA * iWidth + s.m_dVariableB);
				if (s.m_ctrlForTop != null)
				{
					s.m_ctrl.Top = s.m_ctrlForTop.Top;
				}
			}
		}

		#region Code généré par le Concepteur Windows Form

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
			this.Text = "Com_Generic";
		}
		#endregion
	}
}
