/*
 * Hosts one 2D drawing view inside a WinForms panel. When the handle is created, it asks
 * FormPrincipale.PontTalteNex (the engine below) for a view that matches the panel's object type
 * and keeps that view's handle in m_RefVue. Paint, resize, key, mouse and wheel events are then
 * forwarded to the engine, and the panel repaints when the engine reports a change. A right
 * release the engine does not consume opens one of several context menus, picked from the
 * selection type by ObtenirMenuContextuelCourant; a click on a small icon drawn near the last left
 * click opens the same menu. Each menu's Opening handler shows, hides or enables items from the
 * panel type, the selection and the running command, and most item clicks delegate to
 * FormPrincipale.THIS or the engine. The icon image, its on/off flag and its screen point are
 * static, so every PanelView2D shares them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using VizaLien;
using Commun;
using Commun.XD2Components.Graphic;
using Telerik.WinControls.UI;
using TalteNex.GenericForms;

namespace TalteNex
{
	/// <summary>
	/// Classe heritée de PanelView
	/// </summary>
	public class PanelView2D : TalteNex.PanelView
	{
        /// <summary>
        /// Menu icon bitmap, loaded by the first panel whose handle is created and then shared by
        /// every PanelView2D. It is drawn in PanelView2D_Paint at the rectangle returned by
        /// RectDessinImageMenuContextuel.
        /// </summary>
        private static System.Drawing.Image M_imageMenuContext = null;
        /// <summary>
        /// Whether the menu icon is to be drawn. Because it is static, setting it in one panel
        /// changes what every other 2D panel paints. MouseUp turns it on after a plain left click
        /// that has a menu available; Resize, DoubleClick and several MouseUp paths turn it off.
        /// </summary>
        public static bool AfficherImageMenuContext { get; set; } = false;
        /// <summary>
        /// Screen position of the cursor at the left release that turned the icon on. It stays in
        /// screen coordinates and is converted with PointToClient at each paint, so the icon
        /// follows that screen point even if the panel moves.
        /// </summary>
        private static System.Drawing.Point M_ptSelectionMenuContext = new System.Drawing.Point(0,0);

        /// <summary>
        /// One context menu per kind of selected object. ObtenirMenuContextuelCourant picks which
        /// one to show, and each menu's Opening handler adjusts its items just before display.
        /// </summary>
        private ContextMenuStrip contextMenu_Etq;
        private ContextMenuStrip contextMenu_Cote;
        private ContextMenuStrip contextMenu_Equip;
        private ContextMenuStrip contextMenu_Point;
        private ContextMenuStrip contextMenu_Parallele;
        private ContextMenuStrip contextMenu_Angle;
        private ContextMenuStrip contextMenu_Mesure;
        private ContextMenuStrip contextMenu_Ouv;
        private ContextMenuStrip contextMenu_Segment;
        private ContextMenuStrip contextMenu_Piece;
        private ContextMenuStrip contextMenu_Niveau;
        private ContextMenuStrip contextMenu_Murs;
        private ContextMenuStrip contextMenu_Objets3D;
        private ContextMenuStrip contextMenu_Poutres;

        private ToolStripMenuItem configEtqtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem selectObjettoolStripMenuItem;
        private ToolStripMenuItem suppEtqtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2_filtre12;

        private ToolStripMenuItem modifCotetoolStripMenuItem;
        private ToolStripMenuItem deplaceCotetoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem suppCotetoolStripMenuItem;

        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem modifEquiptoolStripMenuItem;
        private ToolStripMenuItem suppEquiptoolStripMenuItem;

        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem infoPointtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem infoMurtoolStripMenuItem;
        private ToolStripMenuItem infoPiecetoolStripMenuItem;
        private ToolStripMenuItem infoOuvtoolStripMenuItem;
        private ToolStripMenuItem descPointtoolStripMenuItem;
        private ToolStripMenuItem descOuvtoolStripMenuItem;
        private ToolStripMenuItem descMurtoolStripMenuItem;
        private ToolStripMenuItem descPiecetoolStripMenuItem;

        private ToolStripMenuItem hauteurpointtoolStripMenuItem;
        /// <summary>
        /// Separators with filtre in their name are shown or hidden by the Opening handlers
        /// together with the items next to them.
        /// </summary>
        private ToolStripSeparator toolStripSeparator9_filtre1;
        private ToolStripMenuItem creerEtqPointtoolStripMenuItem;
        private ToolStripMenuItem creerEtqPiecetoolStripMenuItem;
        private ToolStripMenuItem creerEtqOuvtoolStripMenuItem;
        private ToolStripMenuItem creerEtqMurtoolStripMenuItem;
        private ToolStripMenuItem suppParraletoolStripMenuItem;
        private ToolStripMenuItem suppAngletoolStripMenuItem;
        private ToolStripMenuItem modifMesuretoolStripMenuItem;
        private ToolStripMenuItem suppMesuretoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem modifOuvtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10_filtre1;
        private ToolStripMenuItem suppOuvtoolStripMenuItem;
        private ToolStripMenuItem deplaceOuvtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10_filtre12;
        private ToolStripMenuItem mesurerMurtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12_filtre13;
        private ToolStripMenuItem alignerMurtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11_filtre12;
        private ToolStripMenuItem plafondPiecetoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11_filtre1;
        private ToolStripMenuItem decalerPiecetoolStripMenuItem;
        private ToolStripMenuItem alignerPiecetoolStripMenuItem;
        private ToolStripMenuItem rotationPiecetoolStripMenuItem;
        private ToolStripMenuItem positionNiveautoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13_filtre12;
        private ToolStripMenuItem contourAutotoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem contourManutoolStripMenuItem;
        private ToolStripMenuItem contourCopietoolStripMenuItem;
        private ToolStripMenuItem modifcontourtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15_filtre12;
        private ToolStripMenuItem suppContourtoolStripMenuItem;
        private ToolStripMenuItem infoNiveautoolStripMenuItem;
        private ToolStripMenuItem descNiveautoolStripMenuItem;
        private ToolStripMenuItem textetoolStripMenuItemMesure;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem toolStripMenuItemTexteDebut;
        private ToolStripMenuItem toolStripMenuItemTexteMilieu;
        private ToolStripMenuItem toolStripMenuItemTexteFin;
        private ToolStripMenuItem textetoolStripMenuItemParal;
        private ToolStripMenuItem toolStripMenuItemTexteDebut2;
        private ToolStripMenuItem toolStripMenuItemTexteMilieu2;
        private ToolStripMenuItem toolStripMenuItemTexteFin2;
        private ToolStripMenuItem postoolStripMenuItemParal;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem toolStripMenuItemPosPres;
        private ToolStripMenuItem toolStripMenuItemPosLoin;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem toolStripMenuItemChangeCote;
        private ToolStripMenuItem contourExterieurStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem initPosTextetoolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemOuvrirPiece;
        private ToolStripSeparator toolStripSeparator17;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem contourImportDXFtoolStripMenuItem;
        private ToolStripMenuItem modifierMurstoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12_filtre12;
        private ToolStripMenuItem suppObjet3DtoolStripMenuItem;
        private ToolStripMenuItem suppPoutretoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem couleurPointtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem couleurOuvtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem couleurSegmenttoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem couleurMurtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorEquip;
        private ToolStripMenuItem couleurEquipementtoolStripMenuItem;
        /// <summary>
        /// Inline multi-line box for typing a new label's text. It starts hidden,
        /// LancerCreationEtiquetteParTexte places and shows it, and CreateNewTextEtq reads it back.
        /// </summary>
        private RadTextBox radTextBoxEtq;
        /// <summary>
        /// Button shown under radTextBoxEtq that passes the typed text to the full label dialog
        /// instead of creating the label directly.
        /// </summary>
        private RadButton radButtonEtqAvancee;
        private ToolStripMenuItem optionsAffEtiquettetoolStripMenuItem;
        private ToolStripMenuItem dupliquerOuvtoolStripMenuItem;
        private ToolStripMenuItem creerEtqObjets3DtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorObjets3D_11;
        private ToolStripMenuItem NumeroterAutotoolStripMenuItem;
        private ContextMenuStrip contextMenu_Legende;
        private ToolStripMenuItem couleurEtPoliceLegendetoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem suppLegendetoolStripMenuItem;
        private ToolStripMenuItem editerImagetoolStripMenuItem;
        private ToolStripMenuItem imagePointtoolStripMenuItem;
        private ToolStripMenuItem imageOuvtoolStripMenuItem;
        private ToolStripMenuItem imageMurtoolStripMenuItem;
        private ToolStripMenuItem imagePiecetoolStripMenuItem;
        private ToolStripMenuItem initLientoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem imageDepuisEtiquettetoolStripMenuItem;
        private ToolStripMenuItem ouvrirParoiElevationtoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator19;
        private ContextMenuStrip contextMenu_Facade;
        private ToolStripMenuItem toolStripMenuItemEtqFacade;
        private ToolStripMenuItem toolStripMenuItemEtqImageFacade;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem toolStripMenuItemFichierLieFacade;
        private ToolStripMenuItem toolStripMenuItemDescripFacade;

        /// <summary>
        /// Win32 SendMessage, used only to pass the Delete key to the open command dialog in
        /// ProcessCmdKey.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, SetLastError=true)]
        private static extern bool SendMessage(IntPtr hwnd, uint uiMsgID, int wParam, int lParam);

        /// <summary>
        /// Double-click marker used by the next left release. It is cleared at the end of every
        /// MouseUp and whenever a menu is shown from the icon.
        /// </summary>
        private bool m_bFireDoubleClick = false;
        /// <summary>
        /// True once a left drag has moved the camera, meaning MouvementSouris returned 1. While it
        /// is set, the menu icon is not painted, and the next left release does not turn the icon
        /// on.
        /// </summary>
        private bool m_bFireMouseMove = false;     

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelView2D));
            this.contextMenu_Etq = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.configEtqtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsAffEtiquettetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.initLientoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.imageDepuisEtiquettetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editerImagetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectObjettoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2_filtre12 = new System.Windows.Forms.ToolStripSeparator();
            this.suppEtqtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Cote = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifCotetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deplaceCotetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.suppCotetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Equip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifEquiptoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suppEquiptoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorEquip = new System.Windows.Forms.ToolStripSeparator();
            this.couleurEquipementtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Point = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hauteurpointtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9_filtre1 = new System.Windows.Forms.ToolStripSeparator();
            this.creerEtqPointtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagePointtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.infoPointtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descPointtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.couleurPointtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Parallele = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textetoolStripMenuItemParal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTexteDebut2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTexteMilieu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTexteFin2 = new System.Windows.Forms.ToolStripMenuItem();
            this.postoolStripMenuItemParal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPosPres = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPosLoin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemChangeCote = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.suppParraletoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Angle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.suppAngletoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Mesure = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textetoolStripMenuItemMesure = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTexteDebut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTexteMilieu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTexteFin = new System.Windows.Forms.ToolStripMenuItem();
            this.modifMesuretoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.suppMesuretoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Ouv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deplaceOuvtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10_filtre12 = new System.Windows.Forms.ToolStripSeparator();
            this.creerEtqOuvtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageOuvtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.modifOuvtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dupliquerOuvtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suppOuvtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10_filtre1 = new System.Windows.Forms.ToolStripSeparator();
            this.infoOuvtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descOuvtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.couleurOuvtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Segment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ouvrirParoiElevationtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.alignerMurtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11_filtre12 = new System.Windows.Forms.ToolStripSeparator();
            this.mesurerMurtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12_filtre13 = new System.Windows.Forms.ToolStripSeparator();
            this.creerEtqMurtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageMurtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NumeroterAutotoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.infoMurtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descMurtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.couleurSegmenttoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Piece = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOuvrirPiece = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.decalerPiecetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alignerPiecetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotationPiecetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12_filtre12 = new System.Windows.Forms.ToolStripSeparator();
            this.plafondPiecetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11_filtre1 = new System.Windows.Forms.ToolStripSeparator();
            this.creerEtqPiecetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagePiecetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.initPosTextetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.infoPiecetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descPiecetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Niveau = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.positionNiveautoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13_filtre12 = new System.Windows.Forms.ToolStripSeparator();
            this.contourExterieurStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contourAutotoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contourManutoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contourCopietoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contourImportDXFtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.modifcontourtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.suppContourtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15_filtre12 = new System.Windows.Forms.ToolStripSeparator();
            this.infoNiveautoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descNiveautoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Murs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifierMurstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.couleurMurtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Objets3D = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.creerEtqObjets3DtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorObjets3D_11 = new System.Windows.Forms.ToolStripSeparator();
            this.suppObjet3DtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Poutres = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.suppPoutretoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radTextBoxEtq = new Telerik.WinControls.UI.RadTextBox();
            this.radButtonEtqAvancee = new Telerik.WinControls.UI.RadButton();
            this.contextMenu_Legende = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.couleurEtPoliceLegendetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.suppLegendetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Facade = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemEtqFacade = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEtqImageFacade = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemFichierLieFacade = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDescripFacade = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_Etq.SuspendLayout();
            this.contextMenu_Cote.SuspendLayout();
            this.contextMenu_Equip.SuspendLayout();
            this.contextMenu_Point.SuspendLayout();
            this.contextMenu_Parallele.SuspendLayout();
            this.contextMenu_Angle.SuspendLayout();
            this.contextMenu_Mesure.SuspendLayout();
            this.contextMenu_Ouv.SuspendLayout();
            this.contextMenu_Segment.SuspendLayout();
            this.contextMenu_Piece.SuspendLayout();
            this.contextMenu_Niveau.SuspendLayout();
            this.contextMenu_Murs.SuspendLayout();
            this.contextMenu_Objets3D.SuspendLayout();
            this.contextMenu_Poutres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxEtq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonEtqAvancee)).BeginInit();
            this.contextMenu_Legende.SuspendLayout();
            this.contextMenu_Facade.SuspendLayout();
            this.SuspendLayout();
            this.contextMenu_Etq.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Etq.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configEtqtoolStripMenuItem,
            this.optionsAffEtiquettetoolStripMenuItem,
            this.initLientoolStripMenuItem,
            this.toolStripSeparator18,
            this.imageDepuisEtiquettetoolStripMenuItem,
            this.editerImagetoolStripMenuItem,
            this.toolStripSeparator1,
            this.selectObjettoolStripMenuItem,
            this.toolStripSeparator2_filtre12,
            this.suppEtqtoolStripMenuItem});
            this.contextMenu_Etq.Name = "contextMenu_Etq";
            this.contextMenu_Etq.Size = new System.Drawing.Size(195, 190);
            this.contextMenu_Etq.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Etq_Opening);
            this.configEtqtoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("configEtqtoolStripMenuItem.Image")));
            this.configEtqtoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.configEtqtoolStripMenuItem.Name = "configEtqtoolStripMenuItem";
            this.configEtqtoolStripMenuItem.Size = new System.Drawing.Size(194, 24);
            this.configEtqtoolStripMenuItem.Text = "&Configurer...";
            this.configEtqtoolStripMenuItem.ToolTipText = "Configuration d\'une étiquette";
            this.configEtqtoolStripMenuItem.Click += new System.EventHandler(this.menuConfigurerEtq_Click);
            this.optionsAffEtiquettetoolStripMenuItem.Name = "optionsAffEtiquettetoolStripMenuItem";
            this.optionsAffEtiquettetoolStripMenuItem.Size = new System.Drawing.Size(194, 24);
            this.optionsAffEtiquettetoolStripMenuItem.Text = "Options d\'&affichage...";
            this.optionsAffEtiquettetoolStripMenuItem.ToolTipText = "Change les couleurs, la police, les traits de l\'étiquette sélectionnée";
            this.optionsAffEtiquettetoolStripMenuItem.Click += new System.EventHandler(this.optionsAffEtiquettetoolStripMenuItem_Click);
            this.initLientoolStripMenuItem.Name = "initLientoolStripMenuItem";
            this.initLientoolStripMenuItem.Size = new System.Drawing.Size(194, 24);
            this.initLientoolStripMenuItem.Text = "&Init. position lien";
            this.initLientoolStripMenuItem.ToolTipText = "Positionner le lien au centre de l\'objet";
            this.initLientoolStripMenuItem.Click += new System.EventHandler(this.initLientoolStripMenuItem_Click);
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(191, 6);
            this.imageDepuisEtiquettetoolStripMenuItem.Name = "imageDepuisEtiquettetoolStripMenuItem";
            this.imageDepuisEtiquettetoolStripMenuItem.Size = new System.Drawing.Size(194, 24);
            this.imageDepuisEtiquettetoolStripMenuItem.Text = "Insérer nouvelle image";
            this.imageDepuisEtiquettetoolStripMenuItem.ToolTipText = "Insertion d\'une nouvelle image (fichier lié à l\'objet)";
            this.imageDepuisEtiquettetoolStripMenuItem.Click += new System.EventHandler(this.imageDepuisEtiquettetoolStripMenuItem_Click);
            this.editerImagetoolStripMenuItem.Name = "editerImagetoolStripMenuItem";
            this.editerImagetoolStripMenuItem.Size = new System.Drawing.Size(194, 24);
            this.editerImagetoolStripMenuItem.Text = "&Editer l\'image";
            this.editerImagetoolStripMenuItem.ToolTipText = "Edite l\'image de l\'étiquette";
            this.editerImagetoolStripMenuItem.Click += new System.EventHandler(this.editerImagetoolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
            this.selectObjettoolStripMenuItem.Name = "selectObjettoolStripMenuItem";
            this.selectObjettoolStripMenuItem.Size = new System.Drawing.Size(194, 24);
            this.selectObjettoolStripMenuItem.Text = "Sélectionner &objet";
            this.selectObjettoolStripMenuItem.ToolTipText = "Sélectionne l\'objet propriétaire de l\'étiquette";
            this.selectObjettoolStripMenuItem.Click += new System.EventHandler(this.menuObjSelectEtq_Click);
            this.toolStripSeparator2_filtre12.Name = "toolStripSeparator2_filtre12";
            this.toolStripSeparator2_filtre12.Size = new System.Drawing.Size(191, 6);
            this.suppEtqtoolStripMenuItem.Name = "suppEtqtoolStripMenuItem";
            this.suppEtqtoolStripMenuItem.Size = new System.Drawing.Size(194, 24);
            this.suppEtqtoolStripMenuItem.Text = "&Supprimer";
            this.suppEtqtoolStripMenuItem.ToolTipText = "Supprime l\'étiquette séléectionnée";
            this.suppEtqtoolStripMenuItem.Click += new System.EventHandler(this.menuSupEtq_Click);
            this.contextMenu_Cote.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Cote.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifCotetoolStripMenuItem,
            this.deplaceCotetoolStripMenuItem,
            this.toolStripSeparator2,
            this.suppCotetoolStripMenuItem});
            this.contextMenu_Cote.Name = "contextMenu_Cote";
            this.contextMenu_Cote.Size = new System.Drawing.Size(141, 76);
            this.contextMenu_Cote.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Cote_Opening);
            this.modifCotetoolStripMenuItem.Name = "modifCotetoolStripMenuItem";
            this.modifCotetoolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.modifCotetoolStripMenuItem.Text = "&Configurer...";
            this.modifCotetoolStripMenuItem.ToolTipText = "Configuration de la cote sélectionnée";
            this.modifCotetoolStripMenuItem.Click += new System.EventHandler(this.menuModifCote_Click);
            this.deplaceCotetoolStripMenuItem.Name = "deplaceCotetoolStripMenuItem";
            this.deplaceCotetoolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.deplaceCotetoolStripMenuItem.Text = "&Déplacer...";
            this.deplaceCotetoolStripMenuItem.ToolTipText = "Déplace la cote sélectionnée";
            this.deplaceCotetoolStripMenuItem.Click += new System.EventHandler(this.menuDeplaceCote_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(137, 6);
            this.suppCotetoolStripMenuItem.Name = "suppCotetoolStripMenuItem";
            this.suppCotetoolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.suppCotetoolStripMenuItem.Text = "&Supprimer";
            this.suppCotetoolStripMenuItem.ToolTipText = "Supprime la cote sélectionnée";
            this.suppCotetoolStripMenuItem.Click += new System.EventHandler(this.menuSupCote_Click);
            this.contextMenu_Equip.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Equip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifEquiptoolStripMenuItem,
            this.suppEquiptoolStripMenuItem,
            this.toolStripSeparatorEquip,
            this.couleurEquipementtoolStripMenuItem});
            this.contextMenu_Equip.Name = "contextMenu_Equip";
            this.contextMenu_Equip.Size = new System.Drawing.Size(172, 76);
            this.contextMenu_Equip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Equip_Opening);
            this.modifEquiptoolStripMenuItem.Name = "modifEquiptoolStripMenuItem";
            this.modifEquiptoolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.modifEquiptoolStripMenuItem.Text = "&Modifier...";
            this.modifEquiptoolStripMenuItem.ToolTipText = "Modifie les dimensions de l\'équipement sélectionné";
            this.modifEquiptoolStripMenuItem.Click += new System.EventHandler(this.menuDessinEquipements_Click);
            this.suppEquiptoolStripMenuItem.Name = "suppEquiptoolStripMenuItem";
            this.suppEquiptoolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.suppEquiptoolStripMenuItem.Text = "&Supprimer...";
            this.suppEquiptoolStripMenuItem.ToolTipText = "Supprime l\'équipement sélectionné";
            this.suppEquiptoolStripMenuItem.Click += new System.EventHandler(this.menuSuppEquipSelection_Click);
            this.toolStripSeparatorEquip.Name = "toolStripSeparatorEquip";
            this.toolStripSeparatorEquip.Size = new System.Drawing.Size(168, 6);
            this.couleurEquipementtoolStripMenuItem.Name = "couleurEquipementtoolStripMenuItem";
            this.couleurEquipementtoolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.couleurEquipementtoolStripMenuItem.Text = "&Changer couleur...";
            this.couleurEquipementtoolStripMenuItem.ToolTipText = "Change la couleur du ou des équipements sélectionnés";
            this.couleurEquipementtoolStripMenuItem.Click += new System.EventHandler(this.couleurEquipementtoolStripMenuItem_Click);
            this.contextMenu_Point.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Point.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hauteurpointtoolStripMenuItem,
            this.toolStripSeparator9_filtre1,
            this.creerEtqPointtoolStripMenuItem,
            this.imagePointtoolStripMenuItem,
            this.toolStripSeparator7,
            this.infoPointtoolStripMenuItem,
            this.descPointtoolStripMenuItem,
            this.toolStripSeparator3,
            this.couleurPointtoolStripMenuItem});
            this.contextMenu_Point.Name = "contextMenu_Point";
            this.contextMenu_Point.Size = new System.Drawing.Size(209, 166);
            this.contextMenu_Point.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Point_Opening);
            this.hauteurpointtoolStripMenuItem.Name = "hauteurpointtoolStripMenuItem";
            this.hauteurpointtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.hauteurpointtoolStripMenuItem.Text = "&Hauteur point seul...";
            this.hauteurpointtoolStripMenuItem.ToolTipText = "Affecte la hauteur d\'un point seul";
            this.hauteurpointtoolStripMenuItem.Click += new System.EventHandler(this.menuHauteurPoint_Click);
            this.toolStripSeparator9_filtre1.Name = "toolStripSeparator9_filtre1";
            this.toolStripSeparator9_filtre1.Size = new System.Drawing.Size(205, 6);
            this.creerEtqPointtoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("creerEtqPointtoolStripMenuItem.Image")));
            this.creerEtqPointtoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.creerEtqPointtoolStripMenuItem.Name = "creerEtqPointtoolStripMenuItem";
            this.creerEtqPointtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.creerEtqPointtoolStripMenuItem.Text = "&Nouvelle étiquette";
            this.creerEtqPointtoolStripMenuItem.ToolTipText = "Création d\'une nouvelle étiquette";
            this.creerEtqPointtoolStripMenuItem.Click += new System.EventHandler(this.menuCreerEtq_Click);
            this.imagePointtoolStripMenuItem.Name = "imagePointtoolStripMenuItem";
            this.imagePointtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.imagePointtoolStripMenuItem.Text = "Nouvelle &image étiquette";
            this.imagePointtoolStripMenuItem.ToolTipText = "Création d\'une nouvelle étiquette avec une image (fichier lié)";
            this.imagePointtoolStripMenuItem.Click += new System.EventHandler(this.imagePointtoolStripMenuItem_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(205, 6);
            this.infoPointtoolStripMenuItem.Name = "infoPointtoolStripMenuItem";
            this.infoPointtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.infoPointtoolStripMenuItem.Text = "&Fichiers liés...";
            this.infoPointtoolStripMenuItem.ToolTipText = "Modifie les fichiers portées sur le ou les objets sélectionnés";
            this.infoPointtoolStripMenuItem.Click += new System.EventHandler(this.menuLesFichiersLies_Click);
            this.descPointtoolStripMenuItem.Name = "descPointtoolStripMenuItem";
            this.descPointtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.descPointtoolStripMenuItem.Text = "&Descriptions...";
            this.descPointtoolStripMenuItem.ToolTipText = "Modifie les descriptions portées sur le ou les objets sélectionnés";
            this.descPointtoolStripMenuItem.Click += new System.EventHandler(this.menuLesDescriptions_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(205, 6);
            this.couleurPointtoolStripMenuItem.Name = "couleurPointtoolStripMenuItem";
            this.couleurPointtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.couleurPointtoolStripMenuItem.Text = "&Changer couleur...";
            this.couleurPointtoolStripMenuItem.ToolTipText = "Change la couleur du ou des points sélectionnés";
            this.couleurPointtoolStripMenuItem.Click += new System.EventHandler(this.couleurPointtoolStripMenuItem_Click);
            this.contextMenu_Parallele.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Parallele.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.textetoolStripMenuItemParal,
            this.postoolStripMenuItemParal,
            this.toolStripSeparator13,
            this.suppParraletoolStripMenuItem});
            this.contextMenu_Parallele.Name = "contextMenu_Parallele";
            this.contextMenu_Parallele.Size = new System.Drawing.Size(139, 76);
            this.contextMenu_Parallele.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Parallele_Opening);
            this.textetoolStripMenuItemParal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTexteDebut2,
            this.toolStripMenuItemTexteMilieu2,
            this.toolStripMenuItemTexteFin2});
            this.textetoolStripMenuItemParal.Name = "textetoolStripMenuItemParal";
            this.textetoolStripMenuItemParal.Size = new System.Drawing.Size(138, 22);
            this.textetoolStripMenuItemParal.Text = "&Texte";
            this.textetoolStripMenuItemParal.ToolTipText = "Change la position du texte";
            this.toolStripMenuItemTexteDebut2.Name = "toolStripMenuItemTexteDebut2";
            this.toolStripMenuItemTexteDebut2.Size = new System.Drawing.Size(125, 22);
            this.toolStripMenuItemTexteDebut2.Text = "Au &début";
            this.toolStripMenuItemTexteDebut2.Click += new System.EventHandler(this.toolStripMenuItemTexteDebut_Click);
            this.toolStripMenuItemTexteMilieu2.Name = "toolStripMenuItemTexteMilieu2";
            this.toolStripMenuItemTexteMilieu2.Size = new System.Drawing.Size(125, 22);
            this.toolStripMenuItemTexteMilieu2.Text = "Au &milieu";
            this.toolStripMenuItemTexteMilieu2.Click += new System.EventHandler(this.toolStripMenuItemTexteMilieu_Click);
            this.toolStripMenuItemTexteFin2.Name = "toolStripMenuItemTexteFin2";
            this.toolStripMenuItemTexteFin2.Size = new System.Drawing.Size(125, 22);
            this.toolStripMenuItemTexteFin2.Text = "A la &fin";
            this.toolStripMenuItemTexteFin2.Click += new System.EventHandler(this.toolStripMenuItemTexteFin_Click);
            this.postoolStripMenuItemParal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPosPres,
            this.toolStripMenuItemPosLoin,
            this.toolStripSeparator14,
            this.toolStripMenuItemChangeCote});
            this.postoolStripMenuItemParal.Name = "postoolStripMenuItemParal";
            this.postoolStripMenuItemParal.Size = new System.Drawing.Size(138, 22);
            this.postoolStripMenuItemParal.Text = "&Position";
            this.postoolStripMenuItemParal.ToolTipText = "Change la position de la contrainte";
            this.toolStripMenuItemPosPres.Name = "toolStripMenuItemPosPres";
            this.toolStripMenuItemPosPres.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItemPosPres.Text = "&Près";
            this.toolStripMenuItemPosPres.Click += new System.EventHandler(this.toolStripMenuItemPosPres_Click);
            this.toolStripMenuItemPosLoin.Name = "toolStripMenuItemPosLoin";
            this.toolStripMenuItemPosLoin.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItemPosLoin.Text = "&Loin";
            this.toolStripMenuItemPosLoin.Click += new System.EventHandler(this.toolStripMenuItemPosLoin_Click);
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(158, 6);
            this.toolStripMenuItemChangeCote.Name = "toolStripMenuItemChangeCote";
            this.toolStripMenuItemChangeCote.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItemChangeCote.Text = "&Changer de côté";
            this.toolStripMenuItemChangeCote.Click += new System.EventHandler(this.toolStripMenuItemChangeCote_Click);
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(135, 6);
            this.suppParraletoolStripMenuItem.Name = "suppParraletoolStripMenuItem";
            this.suppParraletoolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.suppParraletoolStripMenuItem.Text = "&Supprimer...";
            this.suppParraletoolStripMenuItem.ToolTipText = "Supprime la contrainte de parallélisme sélectionnée";
            this.suppParraletoolStripMenuItem.Click += new System.EventHandler(this.menuSuppParallele_Click);
            this.contextMenu_Angle.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Angle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.suppAngletoolStripMenuItem});
            this.contextMenu_Angle.Name = "contextMenu_Angle";
            this.contextMenu_Angle.Size = new System.Drawing.Size(139, 26);
            this.contextMenu_Angle.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Angle_Opening);
            this.suppAngletoolStripMenuItem.Name = "suppAngletoolStripMenuItem";
            this.suppAngletoolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.suppAngletoolStripMenuItem.Text = "&Supprimer...";
            this.suppAngletoolStripMenuItem.ToolTipText = "Supprime la contrainte d\'angle sélectionnée";
            this.suppAngletoolStripMenuItem.Click += new System.EventHandler(this.menuSuppAngle_Click);
            this.contextMenu_Mesure.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Mesure.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.textetoolStripMenuItemMesure,
            this.modifMesuretoolStripMenuItem,
            this.toolStripSeparator12,
            this.suppMesuretoolStripMenuItem});
            this.contextMenu_Mesure.Name = "contextMenu_Mesure";
            this.contextMenu_Mesure.Size = new System.Drawing.Size(139, 76);
            this.contextMenu_Mesure.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Mesure_Opening);
            this.textetoolStripMenuItemMesure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTexteDebut,
            this.toolStripMenuItemTexteMilieu,
            this.toolStripMenuItemTexteFin});
            this.textetoolStripMenuItemMesure.Name = "textetoolStripMenuItemMesure";
            this.textetoolStripMenuItemMesure.Size = new System.Drawing.Size(138, 22);
            this.textetoolStripMenuItemMesure.Text = "&Texte";
            this.textetoolStripMenuItemMesure.ToolTipText = "Change la position du texte";
            this.textetoolStripMenuItemMesure.DropDownOpening += new System.EventHandler(this.textetoolStripMenuItem_DropDownOpening);
            this.toolStripMenuItemTexteDebut.Name = "toolStripMenuItemTexteDebut";
            this.toolStripMenuItemTexteDebut.Size = new System.Drawing.Size(125, 22);
            this.toolStripMenuItemTexteDebut.Text = "Au &début";
            this.toolStripMenuItemTexteDebut.Click += new System.EventHandler(this.toolStripMenuItemTexteDebut_Click);
            this.toolStripMenuItemTexteMilieu.Name = "toolStripMenuItemTexteMilieu";
            this.toolStripMenuItemTexteMilieu.Size = new System.Drawing.Size(125, 22);
            this.toolStripMenuItemTexteMilieu.Text = "Au &milieu";
            this.toolStripMenuItemTexteMilieu.Click += new System.EventHandler(this.toolStripMenuItemTexteMilieu_Click);
            this.toolStripMenuItemTexteFin.Name = "toolStripMenuItemTexteFin";
            this.toolStripMenuItemTexteFin.Size = new System.Drawing.Size(125, 22);
            this.toolStripMenuItemTexteFin.Text = "A la &fin";
            this.toolStripMenuItemTexteFin.Click += new System.EventHandler(this.toolStripMenuItemTexteFin_Click);
            this.modifMesuretoolStripMenuItem.Name = "modifMesuretoolStripMenuItem";
            this.modifMesuretoolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.modifMesuretoolStripMenuItem.Text = "&Modifier...";
            this.modifMesuretoolStripMenuItem.ToolTipText = "Modifie la mesure de distance sélectionnée";
            this.modifMesuretoolStripMenuItem.Click += new System.EventHandler(this.menuMesureDistance_Click);
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(135, 6);
            this.suppMesuretoolStripMenuItem.Name = "suppMesuretoolStripMenuItem";
            this.suppMesuretoolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.suppMesuretoolStripMenuItem.Text = "&Supprimer...";
            this.suppMesuretoolStripMenuItem.ToolTipText = "Supprime la mesure de distance sélectionnée";
            this.suppMesuretoolStripMenuItem.Click += new System.EventHandler(this.menuSuppDistance_Click);
            this.contextMenu_Ouv.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Ouv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deplaceOuvtoolStripMenuItem,
            this.toolStripSeparator10_filtre12,
            this.creerEtqOuvtoolStripMenuItem,
            this.imageOuvtoolStripMenuItem,
            this.toolStripSeparator9,
            this.modifOuvtoolStripMenuItem,
            this.dupliquerOuvtoolStripMenuItem,
            this.suppOuvtoolStripMenuItem,
            this.toolStripSeparator10_filtre1,
            this.infoOuvtoolStripMenuItem,
            this.descOuvtoolStripMenuItem,
            this.toolStripSeparator5,
            this.couleurOuvtoolStripMenuItem});
            this.contextMenu_Ouv.Name = "contextMenu_Ouv";
            this.contextMenu_Ouv.Size = new System.Drawing.Size(209, 244);
            this.contextMenu_Ouv.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Ouv_Opening);
            this.deplaceOuvtoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deplaceOuvtoolStripMenuItem.Name = "deplaceOuvtoolStripMenuItem";
            this.deplaceOuvtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.deplaceOuvtoolStripMenuItem.Text = "&Modifier...";
            this.deplaceOuvtoolStripMenuItem.ToolTipText = "Modifie l\'ouverture sélectionnée";
            this.deplaceOuvtoolStripMenuItem.Click += new System.EventHandler(this.menuDeplacerOuv_Click);
            this.toolStripSeparator10_filtre12.Name = "toolStripSeparator10_filtre12";
            this.toolStripSeparator10_filtre12.Size = new System.Drawing.Size(205, 6);
            this.creerEtqOuvtoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("creerEtqOuvtoolStripMenuItem.Image")));
            this.creerEtqOuvtoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.creerEtqOuvtoolStripMenuItem.Name = "creerEtqOuvtoolStripMenuItem";
            this.creerEtqOuvtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.creerEtqOuvtoolStripMenuItem.Text = "&Nouvelle étiquette";
            this.creerEtqOuvtoolStripMenuItem.ToolTipText = "Création d\'une nouvelle étiquette";
            this.creerEtqOuvtoolStripMenuItem.Click += new System.EventHandler(this.menuCreerEtq_Click);
            this.imageOuvtoolStripMenuItem.Name = "imageOuvtoolStripMenuItem";
            this.imageOuvtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.imageOuvtoolStripMenuItem.Text = "Nouvelle &image étiquette";
            this.imageOuvtoolStripMenuItem.ToolTipText = "Création d\'une nouvelle étiquette avec une image (fichier lié)";
            this.imageOuvtoolStripMenuItem.Click += new System.EventHandler(this.imageOuvtoolStripMenuItem_Click);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(205, 6);
            this.modifOuvtoolStripMenuItem.Name = "modifOuvtoolStripMenuItem";
            this.modifOuvtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.modifOuvtoolStripMenuItem.Text = "M&odifier...";
            this.modifOuvtoolStripMenuItem.ToolTipText = "Modifie l\'ouverture sélectionnée";
            this.modifOuvtoolStripMenuItem.Click += new System.EventHandler(this.menuModifOuv_Click);
            this.dupliquerOuvtoolStripMenuItem.Name = "dupliquerOuvtoolStripMenuItem";
            this.dupliquerOuvtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.dupliquerOuvtoolStripMenuItem.Text = "D&upliquer...";
            this.dupliquerOuvtoolStripMenuItem.ToolTipText = "Duplique l\'ouverture sélectionnée";
            this.dupliquerOuvtoolStripMenuItem.Click += new System.EventHandler(this.menuDupliquerOuv_Click);
            this.suppOuvtoolStripMenuItem.Name = "suppOuvtoolStripMenuItem";
            this.suppOuvtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.suppOuvtoolStripMenuItem.Text = "&Supprimer...";
            this.suppOuvtoolStripMenuItem.ToolTipText = "Supprime le ou les ouvertures sélectionnées";
            this.suppOuvtoolStripMenuItem.Click += new System.EventHandler(this.menuSuppOuvSelection_Click);
            this.toolStripSeparator10_filtre1.Name = "toolStripSeparator10_filtre1";
            this.toolStripSeparator10_filtre1.Size = new System.Drawing.Size(205, 6);
            this.infoOuvtoolStripMenuItem.Name = "infoOuvtoolStripMenuItem";
            this.infoOuvtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.infoOuvtoolStripMenuItem.Text = "&Fichiers liés...";
            this.infoOuvtoolStripMenuItem.ToolTipText = "Modifie les fichiers portées sur le ou les objets sélectionnés";
            this.infoOuvtoolStripMenuItem.Click += new System.EventHandler(this.menuLesFichiersLies_Click);
            this.descOuvtoolStripMenuItem.Name = "descOuvtoolStripMenuItem";
            this.descOuvtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.descOuvtoolStripMenuItem.Text = "&Descriptions...";
            this.descOuvtoolStripMenuItem.ToolTipText = "Modifie les descriptions portées sur le ou les objets sélectionnés";
            this.descOuvtoolStripMenuItem.Click += new System.EventHandler(this.menuLesDescriptions_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(205, 6);
            this.couleurOuvtoolStripMenuItem.Name = "couleurOuvtoolStripMenuItem";
            this.couleurOuvtoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.couleurOuvtoolStripMenuItem.Text = "&Changer couleur...";
            this.couleurOuvtoolStripMenuItem.ToolTipText = "Change la couleur du ou des ouvertures sélectionnées";
            this.couleurOuvtoolStripMenuItem.Click += new System.EventHandler(this.couleurOuvtoolStripMenuItem_Click);
            this.contextMenu_Segment.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Segment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ouvrirParoiElevationtoolStripMenuItem,
            this.toolStripSeparator19,
            this.alignerMurtoolStripMenuItem,
            this.toolStripSeparator11_filtre12,
            this.mesurerMurtoolStripMenuItem,
            this.toolStripSeparator12_filtre13,
            this.creerEtqMurtoolStripMenuItem,
            this.imageMurtoolStripMenuItem,
            this.NumeroterAutotoolStripMenuItem,
            this.toolStripSeparator8,
            this.infoMurtoolStripMenuItem,
            this.descMurtoolStripMenuItem,
            this.toolStripSeparator4,
            this.couleurSegmenttoolStripMenuItem});
            this.contextMenu_Segment.Name = "contextMenu_Segment";
            this.contextMenu_Segment.Size = new System.Drawing.Size(222, 250);
            this.contextMenu_Segment.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Segment_Opening);
            this.ouvrirParoiElevationtoolStripMenuItem.Name = "ouvrirParoiElevationtoolStripMenuItem";
            this.ouvrirParoiElevationtoolStripMenuItem.Size = new System.Drawing.Size(221, 24);
            this.ouvrirParoiElevationtoolStripMenuItem.Text = "&Ouvrir la vue de la paroi";
            this.ouvrirParoiElevationtoolStripMenuItem.ToolTipText = "Ouvrir la vue de la paroi en élévation";
            this.ouvrirParoiElevationtoolStripMenuItem.Click += new System.EventHandler(this.ouvrirParoiElevationtoolStripMenuItem_Click);
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(218, 6);
            this.alignerMurtoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.alignerMurtoolStripMenuItem.Name = "alignerMurtoolStripMenuItem";
            this.alignerMurtoolStripMenuItem.Size = new System.Drawing.Size(221, 24);
            this.alignerMurtoolStripMenuItem.Text = "&Aligner...";
            this.alignerMurtoolStripMenuItem.ToolTipText = "Alignement de la pièce sur un mur";
            this.alignerMurtoolStripMenuItem.Click += new System.EventHandler(this.menuAlignerPiece_Click);
            this.toolStripSeparator11_filtre12.Name = "toolStripSeparator11_filtre12";
            this.toolStripSeparator11_filtre12.Size = new System.Drawing.Size(218, 6);
            this.mesurerMurtoolStripMenuItem.Name = "mesurerMurtoolStripMenuItem";
            this.mesurerMurtoolStripMenuItem.Size = new System.Drawing.Size(221, 24);
            this.mesurerMurtoolStripMenuItem.Text = "&Mesurer...";
            this.mesurerMurtoolStripMenuItem.ToolTipText = "Affecte une mesure de distance sur le mur sélectionné";
            this.mesurerMurtoolStripMenuItem.Click += new System.EventHandler(this.menuMesureDistance_Click);
            this.toolStripSeparator12_filtre13.Name = "toolStripSeparator12_filtre13";
            this.toolStripSeparator12_filtre13.Size = new System.Drawing.Size(218, 6);
            this.creerEtqMurtoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("creerEtqMurtoolStripMenuItem.Image")));
            this.creerEtqMurtoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.creerEtqMurtoolStripMenuItem.Name = "creerEtqMurtoolStripMenuItem";
            this.creerEtqMurtoolStripMenuItem.Size = new System.Drawing.Size(221, 24);
            this.creerEtqMurtoolStripMenuItem.Text = "&Nouvelle étiquette";
            this.creerEtqMurtoolStripMenuItem.ToolTipText = "Création d\'une nouvelle étiquette";
            this.creerEtqMurtoolStripMenuItem.Click += new System.EventHandler(this.menuCreerEtq_Click);
            this.imageMurtoolStripMenuItem.Name = "imageMurtoolStripMenuItem";
            this.imageMurtoolStripMenuItem.Size = new System.Drawing.Size(221, 24);
            this.imageMurtoolStripMenuItem.Text = "Nouvelle &image étiquette";
            this.imageMurtoolStripMenuItem.ToolTipText = "Création d\'une nouvelle étiquette avec une image (fichier lié)";
            this.imageMurtoolStripMenuItem.Click += new System.EventHandler(this.imageMurtoolStripMenuItem_Click);
            this.NumeroterAutotoolStripMenuItem.Name = "NumeroterAutotoolStripMenuItem";
            this.NumeroterAutotoolStripMenuItem.Size = new System.Drawing.Size(221, 24);
            this.NumeroterAutotoolStripMenuItem.Text = "N&umérotation automatique";
            this.NumeroterAutotoolStripMenuItem.ToolTipText = "Numéroter automatique chaque paroi de la pièce";
            this.NumeroterAutotoolStripMenuItem.Click += new System.EventHandler(this.NumeroterAutotoolStripMenuItem_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(218, 6);
            this.infoMurtoolStripMenuItem.Name = "infoMurtoolStripMenuItem";
            this.infoMurtoolStripMenuItem.Size = new System.Drawing.Size(221, 24);
            this.infoMurtoolStripMenuItem.Text = "&Fichiers liés...";
            this.infoMurtoolStripMenuItem.ToolTipText = "Modifie les fichiers portées sur le ou les objets sélectionnés";
            this.infoMurtoolStripMenuItem.Click += new System.EventHandler(this.menuLesFichiersLies_Click);
            this.descMurtoolStripMenuItem.Name = "descMurtoolStripMenuItem";
            this.descMurtoolStripMenuItem.Size = new System.Drawing.Size(221, 24);
            this.descMurtoolStripMenuItem.Text = "&Descriptions...";
            this.descMurtoolStripMenuItem.ToolTipText = "Modifie les descriptions portées sur le ou les objets sélectionnés";
            this.descMurtoolStripMenuItem.Click += new System.EventHandler(this.menuLesDescriptions_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(218, 6);
            this.couleurSegmenttoolStripMenuItem.Name = "couleurSegmenttoolStripMenuItem";
            this.couleurSegmenttoolStripMenuItem.Size = new System.Drawing.Size(221, 24);
            this.couleurSegmenttoolStripMenuItem.Text = "&Changer couleur...";
            this.couleurSegmenttoolStripMenuItem.ToolTipText = "Change la couleur du ou des parois sélectionnées";
            this.couleurSegmenttoolStripMenuItem.Click += new System.EventHandler(this.couleurSegmenttoolStripMenuItem_Click);
            this.contextMenu_Piece.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Piece.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOuvrirPiece,
            this.toolStripSeparator17,
            this.decalerPiecetoolStripMenuItem,
            this.alignerPiecetoolStripMenuItem,
            this.rotationPiecetoolStripMenuItem,
            this.toolStripSeparator12_filtre12,
            this.plafondPiecetoolStripMenuItem,
            this.toolStripSeparator11_filtre1,
            this.creerEtqPiecetoolStripMenuItem,
            this.imagePiecetoolStripMenuItem,
            this.initPosTextetoolStripMenuItem,
            this.toolStripSeparator6,
            this.infoPiecetoolStripMenuItem,
            this.descPiecetoolStripMenuItem});
            this.contextMenu_Piece.Name = "contextMenu_Piece";
            this.contextMenu_Piece.Size = new System.Drawing.Size(209, 268);
            this.contextMenu_Piece.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Piece_Opening);
            this.toolStripMenuItemOuvrirPiece.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemOuvrirPiece.Image")));
            this.toolStripMenuItemOuvrirPiece.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemOuvrirPiece.Name = "toolStripMenuItemOuvrirPiece";
            this.toolStripMenuItemOuvrirPiece.Size = new System.Drawing.Size(208, 24);
            this.toolStripMenuItemOuvrirPiece.Text = "&Visualiser seule";
            this.toolStripMenuItemOuvrirPiece.ToolTipText = "Affiche la pièce dans une nouvelle fenêtre";
            this.toolStripMenuItemOuvrirPiece.Click += new System.EventHandler(this.toolStripMenuItemOuvrirPiece_Click);
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(205, 6);
            this.decalerPiecetoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.decalerPiecetoolStripMenuItem.Name = "decalerPiecetoolStripMenuItem";
            this.decalerPiecetoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.decalerPiecetoolStripMenuItem.Text = "Déca&ler...";
            this.decalerPiecetoolStripMenuItem.ToolTipText = "Translation de la ou des pièces sélectionnées";
            this.decalerPiecetoolStripMenuItem.Click += new System.EventHandler(this.menuDecalerPiece_Click);
            this.alignerPiecetoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.alignerPiecetoolStripMenuItem.Name = "alignerPiecetoolStripMenuItem";
            this.alignerPiecetoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.alignerPiecetoolStripMenuItem.Text = "&Aligner...";
            this.alignerPiecetoolStripMenuItem.ToolTipText = "Alignement sur un mur de la ou des pièces sélectionnées";
            this.alignerPiecetoolStripMenuItem.Click += new System.EventHandler(this.menuAlignerPiece_Click);
            this.rotationPiecetoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.rotationPiecetoolStripMenuItem.Name = "rotationPiecetoolStripMenuItem";
            this.rotationPiecetoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.rotationPiecetoolStripMenuItem.Text = "&Rotation...";
            this.rotationPiecetoolStripMenuItem.ToolTipText = "Rotation de la ou des pièces sélectionnées";
            this.rotationPiecetoolStripMenuItem.Click += new System.EventHandler(this.menuRotationPiece_Click);
            this.toolStripSeparator12_filtre12.Name = "toolStripSeparator12_filtre12";
            this.toolStripSeparator12_filtre12.Size = new System.Drawing.Size(205, 6);
            this.plafondPiecetoolStripMenuItem.Name = "plafondPiecetoolStripMenuItem";
            this.plafondPiecetoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.plafondPiecetoolStripMenuItem.Text = "&Plafond...";
            this.plafondPiecetoolStripMenuItem.ToolTipText = "Modifie la hauteur et la forme du plafond de la pièce en cours";
            this.plafondPiecetoolStripMenuItem.Click += new System.EventHandler(this.menuHauteurPlafond_Click);
            this.toolStripSeparator11_filtre1.Name = "toolStripSeparator11_filtre1";
            this.toolStripSeparator11_filtre1.Size = new System.Drawing.Size(205, 6);
            this.creerEtqPiecetoolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("creerEtqPiecetoolStripMenuItem.Image")));
            this.creerEtqPiecetoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.creerEtqPiecetoolStripMenuItem.Name = "creerEtqPiecetoolStripMenuItem";
            this.creerEtqPiecetoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.creerEtqPiecetoolStripMenuItem.Text = "&Nouvelle étiquette";
            this.creerEtqPiecetoolStripMenuItem.ToolTipText = "Création d\'une nouvelle étiquette";
            this.creerEtqPiecetoolStripMenuItem.Click += new System.EventHandler(this.menuCreerEtq_Click);
            this.imagePiecetoolStripMenuItem.Name = "imagePiecetoolStripMenuItem";
            this.imagePiecetoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.imagePiecetoolStripMenuItem.Text = "Nouvelle &image étiquette";
            this.imagePiecetoolStripMenuItem.ToolTipText = "Création d\'une nouvelle étiquette avec une image (fichier lié)";
            this.imagePiecetoolStripMenuItem.Click += new System.EventHandler(this.imagePiecetoolStripMenuItem_Click);
            this.initPosTextetoolStripMenuItem.Name = "initPosTextetoolStripMenuItem";
            this.initPosTextetoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.initPosTextetoolStripMenuItem.Text = "Centrer le &texte";
            this.initPosTextetoolStripMenuItem.ToolTipText = "Centre la position du texte de la pièce";
            this.initPosTextetoolStripMenuItem.Click += new System.EventHandler(this.initPosTextetoolStripMenuItem_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(205, 6);
            this.infoPiecetoolStripMenuItem.Name = "infoPiecetoolStripMenuItem";
            this.infoPiecetoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.infoPiecetoolStripMenuItem.Text = "&Fichiers liés...";
            this.infoPiecetoolStripMenuItem.ToolTipText = "Modifie les fichiers portées sur la pièce";
            this.infoPiecetoolStripMenuItem.Click += new System.EventHandler(this.menuLesFichiersLies_Click);
            this.descPiecetoolStripMenuItem.Name = "descPiecetoolStripMenuItem";
            this.descPiecetoolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.descPiecetoolStripMenuItem.Text = "&Descriptions...";
            this.descPiecetoolStripMenuItem.ToolTipText = "Modifie les descriptions portées sur la pièce";
            this.descPiecetoolStripMenuItem.Click += new System.EventHandler(this.menuLesDescriptions_Click);
            this.contextMenu_Niveau.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Niveau.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.positionNiveautoolStripMenuItem,
            this.toolStripSeparator13_filtre12,
            this.contourExterieurStripMenuItem,
            this.toolStripSeparator15_filtre12,
            this.infoNiveautoolStripMenuItem,
            this.descNiveautoolStripMenuItem});
            this.contextMenu_Niveau.Name = "contextMenu_Niveau";
            this.contextMenu_Niveau.Size = new System.Drawing.Size(194, 104);
            this.contextMenu_Niveau.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Niveau_Opening);
            this.positionNiveautoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.positionNiveautoolStripMenuItem.Name = "positionNiveautoolStripMenuItem";
            this.positionNiveautoolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.positionNiveautoolStripMenuItem.Text = "&Positionner le niveau...";
            this.positionNiveautoolStripMenuItem.ToolTipText = "Positionne le niveau courant en modifiant l\'orientation et la position du repère";
            this.positionNiveautoolStripMenuItem.Click += new System.EventHandler(this.menuPositionnerNiveau_Click);
            this.toolStripSeparator13_filtre12.Name = "toolStripSeparator13_filtre12";
            this.toolStripSeparator13_filtre12.Size = new System.Drawing.Size(190, 6);
            this.contourExterieurStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contourAutotoolStripMenuItem,
            this.contourManutoolStripMenuItem,
            this.contourCopietoolStripMenuItem,
            this.contourImportDXFtoolStripMenuItem,
            this.toolStripSeparator15,
            this.modifcontourtoolStripMenuItem,
            this.toolStripSeparator16,
            this.suppContourtoolStripMenuItem});
            this.contourExterieurStripMenuItem.Name = "contourExterieurStripMenuItem";
            this.contourExterieurStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.contourExterieurStripMenuItem.Text = "&Contour extérieur";
            this.contourExterieurStripMenuItem.DropDownOpening += new System.EventHandler(this.contourExterieurStripMenuItem_DropDownOpening);
            this.contourAutotoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.contourAutotoolStripMenuItem.Name = "contourAutotoolStripMenuItem";
            this.contourAutotoolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.contourAutotoolStripMenuItem.Text = "Création &automatique...";
            this.contourAutotoolStripMenuItem.ToolTipText = "Création automatique du contour extérieur";
            this.contourAutotoolStripMenuItem.Click += new System.EventHandler(this.menuCreerContourAuto_Click);
            this.contourManutoolStripMenuItem.Name = "contourManutoolStripMenuItem";
            this.contourManutoolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.contourManutoolStripMenuItem.Text = "Création &manuelle...";
            this.contourManutoolStripMenuItem.ToolTipText = "Création manuelle du contour extérieur";
            this.contourManutoolStripMenuItem.Click += new System.EventHandler(this.menuCreerContourManu_Click);
            this.contourCopietoolStripMenuItem.Name = "contourCopietoolStripMenuItem";
            this.contourCopietoolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.contourCopietoolStripMenuItem.Text = "&Copie depuis un niveau...";
            this.contourCopietoolStripMenuItem.ToolTipText = "Copie du contour extérieur d\'un autre niveau";
            this.contourCopietoolStripMenuItem.Click += new System.EventHandler(this.menuCopieContour_Click);
            this.contourImportDXFtoolStripMenuItem.Name = "contourImportDXFtoolStripMenuItem";
            this.contourImportDXFtoolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.contourImportDXFtoolStripMenuItem.Text = "&Import dxf-dwg du contour";
            this.contourImportDXFtoolStripMenuItem.ToolTipText = "Import en dxf-dwg d\'un contour extérieur";
            this.contourImportDXFtoolStripMenuItem.Click += new System.EventHandler(this.contourImportDXFtoolStripMenuItem_Click);
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(216, 6);
            this.modifcontourtoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.modifcontourtoolStripMenuItem.Name = "modifcontourtoolStripMenuItem";
            this.modifcontourtoolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.modifcontourtoolStripMenuItem.Text = "M&odifier...";
            this.modifcontourtoolStripMenuItem.ToolTipText = "Modification du contour extérieur du niveau";
            this.modifcontourtoolStripMenuItem.Click += new System.EventHandler(this.menuModifContour_Click);
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(216, 6);
            this.suppContourtoolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.suppContourtoolStripMenuItem.Name = "suppContourtoolStripMenuItem";
            this.suppContourtoolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.suppContourtoolStripMenuItem.Text = "&Supprimer...";
            this.suppContourtoolStripMenuItem.ToolTipText = "Suppression du contour extérieur du niveau";
            this.suppContourtoolStripMenuItem.Click += new System.EventHandler(this.menuSuppContour_Click);
            this.toolStripSeparator15_filtre12.Name = "toolStripSeparator15_filtre12";
            this.toolStripSeparator15_filtre12.Size = new System.Drawing.Size(190, 6);
            this.infoNiveautoolStripMenuItem.Name = "infoNiveautoolStripMenuItem";
            this.infoNiveautoolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.infoNiveautoolStripMenuItem.Text = "&Fichiers liés...";
            this.infoNiveautoolStripMenuItem.ToolTipText = "Modifie les fichiers portées sur le ou les objets sélectionnés";
            this.infoNiveautoolStripMenuItem.Click += new System.EventHandler(this.menuLesFichiersLies_Click);
            this.descNiveautoolStripMenuItem.Name = "descNiveautoolStripMenuItem";
            this.descNiveautoolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.descNiveautoolStripMenuItem.Text = "&Descriptions...";
            this.descNiveautoolStripMenuItem.ToolTipText = "Modifie les descriptions portées sur le ou les objets sélectionnés";
            this.descNiveautoolStripMenuItem.Click += new System.EventHandler(this.menuLesDescriptions_Click);
            this.contextMenu_Murs.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Murs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifierMurstoolStripMenuItem,
            this.toolStripSeparator10,
            this.couleurMurtoolStripMenuItem});
            this.contextMenu_Murs.Name = "contextMenu_Murs";
            this.contextMenu_Murs.Size = new System.Drawing.Size(172, 54);
            this.contextMenu_Murs.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Murs_Opening);
            this.modifierMurstoolStripMenuItem.Name = "modifierMurstoolStripMenuItem";
            this.modifierMurstoolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.modifierMurstoolStripMenuItem.Text = "&Modifier...";
            this.modifierMurstoolStripMenuItem.ToolTipText = "Commande de modification du mur sélectionné";
            this.modifierMurstoolStripMenuItem.Click += new System.EventHandler(this.modifierMurstoolStripMenuItem_Click);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(168, 6);
            this.couleurMurtoolStripMenuItem.Name = "couleurMurtoolStripMenuItem";
            this.couleurMurtoolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.couleurMurtoolStripMenuItem.Text = "&Changer couleur...";
            this.couleurMurtoolStripMenuItem.ToolTipText = "Change la couleur du ou des murs/poteaux sélectionnés";
            this.couleurMurtoolStripMenuItem.Click += new System.EventHandler(this.couleurMurtoolStripMenuItem_Click);
            this.contextMenu_Objets3D.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Objets3D.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.creerEtqObjets3DtoolStripMenuItem,
            this.toolStripSeparatorObjets3D_11,
            this.suppObjet3DtoolStripMenuItem});
            this.contextMenu_Objets3D.Name = "contextMenu_Objets3D";
            this.contextMenu_Objets3D.Size = new System.Drawing.Size(172, 54);
            this.contextMenu_Objets3D.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Objets3D_Opening);
            this.creerEtqObjets3DtoolStripMenuItem.Name = "creerEtqObjets3DtoolStripMenuItem";
            this.creerEtqObjets3DtoolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.creerEtqObjets3DtoolStripMenuItem.Text = "&Nouvelle étiquette";
            this.creerEtqObjets3DtoolStripMenuItem.ToolTipText = "Création d\'une nouvelle étiquette";
            this.creerEtqObjets3DtoolStripMenuItem.Click += new System.EventHandler(this.menuCreerEtq_Click);
            this.toolStripSeparatorObjets3D_11.Name = "toolStripSeparatorObjets3D_11";
            this.toolStripSeparatorObjets3D_11.Size = new System.Drawing.Size(168, 6);
            this.suppObjet3DtoolStripMenuItem.Name = "suppObjet3DtoolStripMenuItem";
            this.suppObjet3DtoolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.suppObjet3DtoolStripMenuItem.Text = "&Supprimer...";
            this.suppObjet3DtoolStripMenuItem.ToolTipText = "Supprime l\'objet 3D sélectionné";
            this.suppObjet3DtoolStripMenuItem.Click += new System.EventHandler(this.menuSuppObjet3D_Click);
            this.contextMenu_Poutres.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Poutres.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.suppPoutretoolStripMenuItem});
            this.contextMenu_Poutres.Name = "contextMenu_Poutres";
            this.contextMenu_Poutres.Size = new System.Drawing.Size(139, 26);
            this.contextMenu_Poutres.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Poutres_Opening);
            this.suppPoutretoolStripMenuItem.Name = "suppPoutretoolStripMenuItem";
            this.suppPoutretoolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.suppPoutretoolStripMenuItem.Text = "&Supprimer...";
            this.suppPoutretoolStripMenuItem.ToolTipText = "Supprime la poutre sélectionnée";
            this.suppPoutretoolStripMenuItem.Click += new System.EventHandler(this.menuSuppPoutre_Click);
            this.radTextBoxEtq.AcceptsReturn = true;
            this.radTextBoxEtq.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radTextBoxEtq.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.radTextBoxEtq.Location = new System.Drawing.Point(0, 0);
            this.radTextBoxEtq.Multiline = true;
            this.radTextBoxEtq.Name = "radTextBoxEtq";
            this.radTextBoxEtq.RootElement.StretchVertically = true;
            this.radTextBoxEtq.Size = new System.Drawing.Size(150, 60);
            this.radTextBoxEtq.TabIndex = 0;
            this.radTextBoxEtq.Leave += new System.EventHandler(this.radTextBoxEtq_Leave);
            this.radTextBoxEtq.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.radTextBoxEtq_PreviewKeyDown);
            this.radButtonEtqAvancee.Location = new System.Drawing.Point(0, 0);
            this.radButtonEtqAvancee.Name = "radButtonEtqAvancee";
            this.radButtonEtqAvancee.Size = new System.Drawing.Size(110, 24);
            this.radButtonEtqAvancee.TabIndex = 0;
            this.radButtonEtqAvancee.Text = "Plus de paramètres";
            this.radButtonEtqAvancee.Click += new System.EventHandler(this.radButtonEtqAvancee_Click);
            this.contextMenu_Legende.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Legende.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.couleurEtPoliceLegendetoolStripMenuItem,
            this.toolStripSeparator11,
            this.suppLegendetoolStripMenuItem});
            this.contextMenu_Legende.Name = "contextMenu_Etq";
            this.contextMenu_Legende.Size = new System.Drawing.Size(216, 54);
            this.couleurEtPoliceLegendetoolStripMenuItem.Name = "couleurEtPoliceLegendetoolStripMenuItem";
            this.couleurEtPoliceLegendetoolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.couleurEtPoliceLegendetoolStripMenuItem.Text = "&Changer couleurs et police";
            this.couleurEtPoliceLegendetoolStripMenuItem.ToolTipText = "Change les couleurs et la police de la légende";
            this.couleurEtPoliceLegendetoolStripMenuItem.Click += new System.EventHandler(this.couleurEtPoliceLegendetoolStripMenuItem_Click);
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(212, 6);
            this.suppLegendetoolStripMenuItem.Name = "suppLegendetoolStripMenuItem";
            this.suppLegendetoolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.suppLegendetoolStripMenuItem.Text = "&Supprimer";
            this.suppLegendetoolStripMenuItem.ToolTipText = "Supprime la légende";
            this.suppLegendetoolStripMenuItem.Click += new System.EventHandler(this.menuSupLegende_Click);
            this.contextMenu_Facade.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenu_Facade.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEtqFacade,
            this.toolStripMenuItemEtqImageFacade,
            this.toolStripSeparator23,
            this.toolStripMenuItemFichierLieFacade,
            this.toolStripMenuItemDescripFacade});
            this.contextMenu_Facade.Name = "contextMenu_Piece";
            this.contextMenu_Facade.Size = new System.Drawing.Size(209, 106);
            this.contextMenu_Facade.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Facade_Opening);
            this.toolStripMenuItemEtqFacade.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemEtqFacade.Image")));
            this.toolStripMenuItemEtqFacade.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemEtqFacade.Name = "toolStripMenuItemEtqFacade";
            this.toolStripMenuItemEtqFacade.Size = new System.Drawing.Size(208, 24);
            this.toolStripMenuItemEtqFacade.Text = "&Nouvelle étiquette";
            this.toolStripMenuItemEtqFacade.ToolTipText = "Création d\'une nouvelle étiquette";
            this.toolStripMenuItemEtqFacade.Click += new System.EventHandler(this.menuCreerEtq_Click);
            this.toolStripMenuItemEtqImageFacade.Name = "toolStripMenuItemEtqImageFacade";
            this.toolStripMenuItemEtqImageFacade.Size = new System.Drawing.Size(208, 24);
            this.toolStripMenuItemEtqImageFacade.Text = "Nouvelle &image étiquette";
            this.toolStripMenuItemEtqImageFacade.ToolTipText = "Création d\'une nouvelle étiquette avec une image (fichier lié)";
            this.toolStripMenuItemEtqImageFacade.Click += new System.EventHandler(this.imagePiecetoolStripMenuItem_Click);
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(205, 6);
            this.toolStripMenuItemFichierLieFacade.Name = "toolStripMenuItemFichierLieFacade";
            this.toolStripMenuItemFichierLieFacade.Size = new System.Drawing.Size(208, 24);
            this.toolStripMenuItemFichierLieFacade.Text = "&Fichiers liés...";
            this.toolStripMenuItemFichierLieFacade.ToolTipText = "Modifie les fichiers portées sur la façade";
            this.toolStripMenuItemFichierLieFacade.Click += new System.EventHandler(this.menuLesFichiersLies_Click);
            this.toolStripMenuItemDescripFacade.Name = "toolStripMenuItemDescripFacade";
            this.toolStripMenuItemDescripFacade.Size = new System.Drawing.Size(208, 24);
            this.toolStripMenuItemDescripFacade.Text = "&Descriptions...";
            this.toolStripMenuItemDescripFacade.ToolTipText = "Modifie les descriptions portées sur la façade";
            this.toolStripMenuItemDescripFacade.Click += new System.EventHandler(this.menuLesDescriptions_Click);
            this.BackColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(284, 261);
            this.HandleCreated += new System.EventHandler(this.PanelView2D_HandleCreated);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelView2D_Paint);
            this.DoubleClick += new System.EventHandler(this.PanelView2D_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelView2D_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanelView2D_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanelView2D_MouseUp);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.PanelView2D_MouseWheel);
            this.Resize += new System.EventHandler(this.PanelView2D_Resize);
            this.contextMenu_Etq.ResumeLayout(false);
            this.contextMenu_Cote.ResumeLayout(false);
            this.contextMenu_Equip.ResumeLayout(false);
            this.contextMenu_Point.ResumeLayout(false);
            this.contextMenu_Parallele.ResumeLayout(false);
            this.contextMenu_Angle.ResumeLayout(false);
            this.contextMenu_Mesure.ResumeLayout(false);
            this.contextMenu_Ouv.ResumeLayout(false);
            this.contextMenu_Segment.ResumeLayout(false);
            this.contextMenu_Piece.ResumeLayout(false);
            this.contextMenu_Niveau.ResumeLayout(false);
            this.contextMenu_Murs.ResumeLayout(false);
            this.contextMenu_Objets3D.ResumeLayout(false);
            this.contextMenu_Poutres.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxEtq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonEtqAvancee)).EndInit();
            this.contextMenu_Legende.ResumeLayout(false);
            this.contextMenu_Facade.ResumeLayout(false);
            this.ResumeLayout(false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Runs only on explicit disposal. components owns every ContextMenuStrip created with
			// it in InitializeComponent, so disposing it releases those menus; the base call then
			// handles the panel and its child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="data">donnée associée [out]</param>
        /// <param name="siTypeData">type de la donnée [out]</param>
        public PanelView2D(nint data, short siTypeData)
			: base(data, siTypeData)
		{
            // The menus and the label box must exist before InitMenusContextuels below walks their
            // items.
            InitializeComponent();

            // The label text box and its button become child controls but stay hidden until
            // LancerCreationEtiquetteParTexte places and shows them.
            this.Controls.Add(radTextBoxEtq);
            radTextBoxEtq.Visible = false;
            this.Controls.Add(radButtonEtqAvancee);
            radButtonEtqAvancee.Visible = false;
    
            // Status-bar hints and menu sizing are set once per panel, after all items exist.
            InitMenusContextuels();
		}

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="dataParoi">Données paroi [out]</param>
        /// <param name="dataPiece">Données pièce [out]</param>
        public PanelView2D(nint dataParoi, nint dataPiece) : base(dataParoi, dataPiece)
        {
            // Unlike the data constructor, this one does not add radTextBoxEtq and
            // radButtonEtqAvancee to Controls; only the menus are set up.
            InitializeComponent();

            InitMenusContextuels();
        }

        /// <summary>
        /// Hooks the status-bar hint handlers onto every item of the twelve menus below, recursing
        /// into submenus, then scales menu fonts and icons from the Interface/TailleTexte setting.
        /// contextMenu_Murs, contextMenu_Objets3D, contextMenu_Poutres and contextMenu_Legende are
        /// not in these loops, so their items show no status-bar hint.
        /// </summary>
        private void InitMenusContextuels()
        {
            // Affectation de l'évènement d'entrée ou sortie de la souris pour tous les items des menus contextuels (bleu qui apparait si souris en dessous) 
            for (int i = 0; i < contextMenu_Angle.Items.Count; i++)
            {
                // Separators are skipped; only ToolStripMenuItem entries get the hint handlers.
                if (contextMenu_Angle.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu(contextMenu_Angle.Items[i] as ToolStripMenuItem);
                }
            }

            for (int i = 0; i < contextMenu_Cote.Items.Count; i++)
            {
                if (contextMenu_Cote.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu(contextMenu_Cote.Items[i] as ToolStripMenuItem);
                }
            }

            for (int i = 0; i < contextMenu_Equip.Items.Count; i++)
            {
                if (contextMenu_Equip.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu(contextMenu_Equip.Items[i] as ToolStripMenuItem);
                }
            }

            for (int i = 0; i < contextMenu_Etq.Items.Count; i++)
            {
                if (contextMenu_Etq.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu(contextMenu_Etq.Items[i] as ToolStripMenuItem);
                }
            }

            for (int i = 0; i < contextMenu_Mesure.Items.Count; i++)
            {
                if (contextMenu_Mesure.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu(contextMenu_Mesure.Items[i] as ToolStripMenuItem);
                }
            }

            for (int i = 0; i < contextMenu_Segment.Items.Count; i++)
            {
                if (contextMenu_Segment.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu(contextMenu_Segment.Items[i] as ToolStripMenuItem);
                }
            }

            for (int i = 0; i < contextMenu_Ouv.Items.Count; i++)
            {
                if (contextMenu_Ouv.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu(contextMenu_Ouv.Items[i] as ToolStripMenuItem);
                }
            }

            for (int i = 0; i < contextMenu_Parallele.Items.Count; i++)
            {
                if (contextMenu_Parallele.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu(contextMenu_Parallele.Items[i] as ToolStripMenuItem);
                }
            }

            for (int i = 0; i < contextMenu_Piece.Items.Count; i++)
            {
                if (contextMenu_Piece.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu(contextMenu_Piece.Items[i] as ToolStripMenuItem);
                }
            }

            for (int i = 0; i < contextMenu_Point.Items.Count; i++)
            {
                if (contextMenu_Point.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu(contextMenu_Point.Items[i] as ToolStripMenuItem);
                }
            }

            for (int i = 0; i < contextMenu_Niveau.Items.Count; i++)
            {
                if (contextMenu_Niveau.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu(contextMenu_Niveau.Items[i] as ToolStripMenuItem);
                }
            }

            for (int i = 0; i < contextMenu_Facade.Items.Count; i++)
            {
                if (contextMenu_Facade.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu(contextMenu_Facade.Items[i] as ToolStripMenuItem);
                }
            }

            // Taille des icones des menus contextuels
            int iTexte = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
            // The icon side is twice the text size plus one. The default TailleTexte of 8 gives 17
            // by 17, the size InitializeComponent already sets; a size of 10 gives 21 by 21.
            Size sizeIcone = new Size(2 * iTexte+1, 2 * iTexte+1);
            ChangerTailleMenus(iTexte, sizeIcone);
        }

        /// <summary>
        /// The icon is painted only when the shared flag is on and this panel is not in a camera
        /// drag. It therefore vanishes while panning and comes back after the release, because the
        /// flag itself is not changed by the drag.
        /// </summary>
        private bool ImageMenuContextuelEstDessinee()
        {
            return (!m_bFireMouseMove && AfficherImageMenuContext);
        }

        /// <summary>
        /// Computes where the icon sits: a square of TailleBarreIcone + 4 pixels, 5 pixels right of
        /// the stored cursor point and just above it. The square moves left of the cursor when it
        /// would pass the right edge, and is clamped to y = 1 at the top. MouseUp reuses this
        /// rectangle, enlarged, as the click target.
        /// </summary>
        private Rectangle RectDessinImageMenuContextuel()
        {
            int iTailleIconeImage = FormPrincipale.M_iniParam.GetValue("Interface", "TailleBarreIcone", 32);
            // The default bar size of 32 gives a 36-pixel square.
            iTailleIconeImage = iTailleIconeImage + 4;

            // Dessine l'icone du menu contextuel en haut à droite du curseur
            Point p = this.PointToClient(M_ptSelectionMenuContext);
            // Example with a 36-pixel icon and the cursor at client (100, 50): X becomes 105 and Y
            // becomes 50 - 41 = 9, giving the rectangle (105, 9, 36, 36).
            p.X = p.X + 5;
            p.Y = p.Y - (iTailleIconeImage + 5); // Taille icone + 5 pixel d'écart
            // With a panel 120 pixels wide, 105 + 36 = 141 passes the edge, so X becomes 105 - 46
            // = 59 and the icon sits left of the cursor.
            if (p.X + iTailleIconeImage > this.Width)
                p.X = p.X - (10 + iTailleIconeImage); // Taille icone + 10 pixel d'écart
            // A cursor at y = 20 would give -21; it is clamped to 1 so the icon stays inside the
            // top edge.
            if (p.Y < 1) p.Y = 1;

            return new Rectangle(p.X, p.Y, iTailleIconeImage , iTailleIconeImage);

        }

        /// <summary>
        /// Public, so menu sizes can change after construction. Each call gives thirteen menus a
        /// new Font of the same family at iTexte points and sets their icon scaling size.
        /// contextMenu_Objets3D, contextMenu_Poutres and contextMenu_Legende keep their designer
        /// font and 17 by 17 icons.
        /// </summary>
        public void ChangerTailleMenus(int iTexte, Size sizeIconeMenu)
        {
            contextMenu_Etq.Font = new Font(contextMenu_Etq.Font.Name, (float)iTexte);
            contextMenu_Cote.Font = new Font(contextMenu_Cote.Font.Name, (float)iTexte);
            contextMenu_Equip.Font = new Font(contextMenu_Equip.Font.Name, (float)iTexte);
            contextMenu_Point.Font = new Font(contextMenu_Point.Font.Name, (float)iTexte);
            contextMenu_Parallele.Font = new Font(contextMenu_Parallele.Font.Name, (float)iTexte);
            contextMenu_Angle.Font = new Font(contextMenu_Angle.Font.Name, (float)iTexte);
            contextMenu_Mesure.Font = new Font(contextMenu_Mesure.Font.Name, (float)iTexte);
            contextMenu_Ouv.Font = new Font(contextMenu_Ouv.Font.Name, (float)iTexte);
            contextMenu_Segment.Font = new Font(contextMenu_Segment.Font.Name, (float)iTexte);
            contextMenu_Piece.Font = new Font(contextMenu_Piece.Font.Name, (float)iTexte);
            contextMenu_Niveau.Font = new Font(contextMenu_Niveau.Font.Name, (float)iTexte);
            contextMenu_Murs.Font = new Font(contextMenu_Murs.Font.Name, (float)iTexte);
            contextMenu_Facade.Font = new Font(contextMenu_Facade.Font.Name, (float)iTexte);

            contextMenu_Etq.ImageScalingSize = sizeIconeMenu;
            contextMenu_Cote.ImageScalingSize = sizeIconeMenu;
            contextMenu_Equip.ImageScalingSize = sizeIconeMenu;
            contextMenu_Point.ImageScalingSize = sizeIconeMenu;
            contextMenu_Parallele.ImageScalingSize = sizeIconeMenu;
            contextMenu_Angle.ImageScalingSize = sizeIconeMenu;
            contextMenu_Mesure.ImageScalingSize = sizeIconeMenu;
            contextMenu_Ouv.ImageScalingSize = sizeIconeMenu;
            contextMenu_Segment.ImageScalingSize = sizeIconeMenu;
            contextMenu_Piece.ImageScalingSize = sizeIconeMenu;
            contextMenu_Niveau.ImageScalingSize = sizeIconeMenu;
            contextMenu_Murs.ImageScalingSize = sizeIconeMenu;
            contextMenu_Facade.ImageScalingSize = sizeIconeMenu;
        }

        /// <summary>
        /// Affecte les évènements d'entrée et sortie pour les items de menu popup et les éléments "enfant" (type déroulant)
        /// </summary>
        /// <param name="t"></param>
        private void AffecterSelectedSurItemMenu(System.Windows.Forms.ToolStripMenuItem t)
        {
            // A null item is ignored, which covers the as-casts in the callers.
            if (t != null)
            {
                t.MouseEnter += new EventHandler(menuPopup_Selected);
                t.MouseLeave += new EventHandler(menuPopup_Deselected);
                // Submenu items get the same handlers through recursion at any depth, for example
                // the Texte and Position entries of contextMenu_Parallele and the contour entries
                // of contextMenu_Niveau.
                if (t.HasDropDownItems)
                {
                    for (int i = 0; i < t.DropDownItems.Count; i++)
                    {
                        if (t.DropDownItems[i] is ToolStripMenuItem)
                        {
                            AffecterSelectedSurItemMenu(t.DropDownItems[i] as ToolStripMenuItem);
                        }
                    }
                }
            }
        }
            
        /// <summary>
        /// Pour savoir si la vue est une vue 2D
        /// </summary>
        /// <returns></returns>
        public override bool EstUneVue2D()
        {
            return true;
        }

		/// <summary>
		/// Détruit la vue associée avec tout le panel
		/// </summary>
		public override void DetruireVue()
		{
			// A zero m_RefVue means no engine view exists or it was already destroyed, so repeated
			// calls do nothing.
			if (!this.m_RefVue.Equals(IntPtr.Zero))
			{
				FormPrincipale.PontTalteNex.DetruireVue(this.m_RefVue);
				// (suite a DetruireVue)
				this.m_RefVue = IntPtr.Zero;
				// m_RefVue is cleared before the handle is destroyed. The paint, resize, mouse and
				// key handlers all test for zero, so they stop calling into the released engine
				// view.
				this.DestroyHandle();
			}
		}

		/// <summary>
		/// Transmet les touches clavier à la vue
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only key-down messages are examined, including system key-downs such as Alt
			// combinations. Every other message, and every key the branches below do not claim,
			// goes on to the base class.
			if ((msg.Msg == ((int)TalteNex.Constants.WindowsMessage.WM_KEYDOWN))
                || (msg.Msg == ((int)TalteNex.Constants.WindowsMessage.WM_SYSKEYDOWN)) ) // Alt + 1 
			{
				if (!this.m_RefVue.Equals(IntPtr.Zero))
                {
                    // Arrows and Tab are always consumed once an engine view exists, even when the
                    // engine reports no change, so WinForms never uses them for focus movement in
                    // this panel. Shift+Tab carries a modifier bit, so it does not equal Keys.Tab
                    // and reaches the last branch instead.
                    if ((keyData == System.Windows.Forms.Keys.Left) || (keyData == System.Windows.Forms.Keys.Up) || (keyData == System.Windows.Forms.Keys.Right)
                        || (keyData == System.Windows.Forms.Keys.Down) || (keyData == System.Windows.Forms.Keys.Tab))
                    {
                        if (FormPrincipale.PontTalteNex.ToucheClavier(this.m_RefVue, (int)keyData))
                        {
                            // Update View if something was selected
                            this.Invalidate();
                        }
                        // Returning true here keeps the base class from also handling the key.
                        return true;    // indicate that you handled this keystroke
                    }
                    else if (keyData == System.Windows.Forms.Keys.Delete)
                    {
                        // Delete is not given to the engine. If a command dialog is open, a Delete
                        // key-down is sent to it instead, and the keystroke then also reaches the
                        // base class.
                        TalteNex.Forms.Com_Generic boiteCommande = FormPrincipale.THIS.BoiteDeCommande();
                        if (boiteCommande != null)
                        {
                            // 256 is the Win32 WM_KEYDOWN message and 46 is the value of
                            // Keys.Delete, so the dialog receives the same key-down it would get
                            // from the keyboard.
                            SendMessage(boiteCommande.Handle, 256, 46, 0);
                        }
                    }
                    else if ((keyData != System.Windows.Forms.Keys.D6) || (FormPrincipale.LeTelemetre3D == null) || (!FormPrincipale.LeTelemetre3D.EnCoursDeReception3D()))
                    {
                        // Every other key goes to the engine, except a plain 6 while the 3D
                        // telemeter is receiving. keyData includes modifiers, so Alt+6 does not
                        // equal Keys.D6 and is still forwarded. Unlike the arrow branch, these
                        // keys are not marked handled and also reach the base class.
                        if (FormPrincipale.PontTalteNex.ToucheClavier(this.m_RefVue, (int)keyData))
                        {
                            // Update View if something was selected
                            this.Invalidate();
                        }
                    }
                }
            }

			// call base class to handle the rest of the keystrokes
			return base.ProcessCmdKey(ref msg, keyData);
		}

        // Called as soon as the window handle has been gotten
        private void PanelView2D_HandleCreated(object sender, EventArgs e)
        {
            // The icon bitmap is loaded from embedded resources only once, by whichever panel is
            // created first.
            if (M_imageMenuContext == null)
            {
                M_imageMenuContext = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap(this.GetType(), "TalteNex.Resource_Files.Bitmaps.Menu.bmp");
            }

            // The engine view type follows the panel's object type: a FACADE view, a CANEVAS view,
            // a wall elevation view built from the parent object and the segment, or otherwise a
            // data view. Each call passes this panel's window handle. A zero result leaves the
            // panel blank, because every later handler checks m_RefVue.
            if (m_enumObj == VizaPont.enumTypeObjet.FACADE)
            {
                m_RefVue = FormPrincipale.PontTalteNex.NouvelleFacadeVue(this.Handle, m_refObj, true);
            }
            else if (m_enumObj == VizaPont.enumTypeObjet.CANEVAS)
            {
                m_RefVue = FormPrincipale.PontTalteNex.NouvelleCanevasVue(this.Handle, m_refObj);
            }
            else if (m_enumObj == VizaPont.enumTypeObjet.SEGMENT)
            {
                m_RefVue = FormPrincipale.PontTalteNex.NouvelleParoiElevationVue(this.Handle, m_refParentObj, m_refObj);
            }
            else
            {
                // Data associated to new view
                m_RefVue = FormPrincipale.PontTalteNex.NouvelleDataVue(this.Handle, m_refObj, true);
            }

            // Creation of view gave a successful result
            if (!this.m_RefVue.Equals(IntPtr.Zero))
            {
                // Size the view to the size of the panel area 
                FormPrincipale.PontTalteNex.Dimensionner(this.m_RefVue, this.Width, this.Height, false);

                // Set this view active
                FormPrincipale.PontTalteNex.ActiverVue(this.m_RefVue);

                // Auto zoom to the view
                FormPrincipale.PontTalteNex.ZoomTout(this.m_RefVue);
            }

            // Invalidate to force the repaint of the view
            this.Invalidate();
        }

        /// <summary>
        /// Only calls the base background painting; the engine drawing and the icon come afterwards
        /// in PanelView2D_Paint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs args)
        {
	        base.OnPaintBackground (args);
        }

		// Dessine la vue sur le panel
        private void PanelView2D_Paint(object sender, PaintEventArgs e)
        {
			// if a VizaView has been created for this view
			if (!this.m_RefVue.Equals(IntPtr.Zero))
			{
				// Draw the view
                FormPrincipale.PontTalteNex.Dessiner(this.m_RefVue);

                // The icon is drawn with the panel's Graphics after the engine has drawn, so it
                // lies on top of the view.
                if (ImageMenuContextuelEstDessinee())
                {
                    Rectangle rect = RectDessinImageMenuContextuel();
                    e.Graphics.DrawImage(M_imageMenuContext, rect);
                }
			}
		}

		// Called when the window resizes
		private void PanelView2D_Resize(object sender, EventArgs e)
		{
			// Need to resize the Vue
			if (!this.m_RefVue.Equals(IntPtr.Zero))
			{
                // A resize hides the menu icon in every 2D panel, since the flag is shared.
                AfficherImageMenuContext = false;

				// Resize is wired on the panel itself, so sender is this panel and its new client
				// size is what the engine receives.
				Control control = (Control) sender;
                FormPrincipale.PontTalteNex.Dimensionner(this.m_RefVue, control.Size.Width, control.Size.Height, true);

				// Invalidate to force the repaint of the view
				this.Invalidate();
			}
		}

		// Called if the mouse down event occur
        private void PanelView2D_MouseDown(object sender, MouseEventArgs e)
        {
            // A click while the inline label box is open first commits that label. If a label was
            // created, the click stops here and is not passed to the engine. An empty box is just
            // closed and the click carries on.
            if (CreateNewTextEtq()) return;

			if (!this.m_RefVue.Equals(IntPtr.Zero))
			{
				// The bool passed to ToucheSouris is true for the left button and false for the
				// right. Middle and other buttons are ignored.
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					// Left button pressed
                    if (FormPrincipale.PontTalteNex.ToucheSouris(this.m_RefVue, true, VizaPont.enumMouseButton.DOWN, e.X, e.Y))
					{
						// Update View if something was selected
						this.Invalidate();
					}
				}
				else if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					// Right button pressed
                    if (FormPrincipale.PontTalteNex.ToucheSouris(this.m_RefVue, false, VizaPont.enumMouseButton.DOWN, e.X, e.Y))
					{
						// Update View if something was selected
						this.Invalidate();
					}
				}
			}
		}

        // Called when the mouse moves
        private void PanelView2D_MouseMove(object sender, MouseEventArgs e)
        {
			if (!this.m_RefVue.Equals(IntPtr.Zero))
			{
                // MouvementSouris reports what the move did: 1 for a camera move and 2 for moving
                // objects. Other values change nothing here.
                int iMoveMouse = FormPrincipale.PontTalteNex.MouvementSouris(this.m_RefVue, e.X, e.Y);
                // During camera moves the whole view repaints and the cursor reflects the engine's
                // mouse mode. The custom cursors are loaded once from embedded resources and then
                // cached.
                if (iMoveMouse == 1) //Camera deplacement
                {
                    // Auto dessin complet de la vue
                    this.Invalidate();

                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        short s = FormPrincipale.PontTalteNex.GetModeSouris();
                        // Mode values follow the inline notes: 0 (pan) and 3 (rotation) share the
                        // pan cursor, 1 is zoom, and 2 is zoom rectangle.
                        if ((s == 0) || (s == 3))     // 0 pan, 3 rotation (display toolbar)
                        {
                            if (m_CursorPan == null)
                                m_CursorPan = new Cursor(this.GetType(), @"Resource_Files.Curseurs.Pan.cur");

                            this.Cursor = m_CursorPan;
                        }
                        
                        if (s == 1)                   // 1 zoom
                        {
                            if (m_CursorZoom == null)
                                m_CursorZoom = new Cursor(this.GetType(), @"Resource_Files.Curseurs.Zoom.cur");

                            this.Cursor = m_CursorZoom;
                        }
                        else if (s == 2)         // 2 zoom rectangle
                        {
                            if (m_CursorZoomRect == null)
                                m_CursorZoomRect = new Cursor(this.GetType(), @"Resource_Files.Curseurs.ZoomRect.cur");

                            this.Cursor = m_CursorZoomRect;
                        }
                    }
                    // Marks the drag, so the icon is not painted during it and the next left
                    // release does not turn the icon on.
                    m_bFireMouseMove = true;
                }
                else if (iMoveMouse == 2) //Objets deplacement
                {
                    // Object moves only change the cursor here.
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        if (m_CursorPan == null)
                            m_CursorPan = new Cursor(this.GetType(), @"Resource_Files.Curseurs.Pan.cur");

                        this.Cursor = m_CursorPan;
                    }                 
                }
			}
		}

        // Called if the mouse button is released
        private void PanelView2D_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.m_RefVue.Equals(IntPtr.Zero))
            {
                // Left and right releases take separate paths; every path that reaches the end
                // resets the cursor and both flags.
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // WinForms raises DoubleClick before the second button release.
                    // PanelView2D_DoubleClick has therefore already set this flag when that
                    // release arrives. The release then goes to the engine as UP_DOUBLE_CLICK
                    // instead of UP, and no menu icon is shown.
                    if (m_bFireDoubleClick)
                    {
                        AfficherImageMenuContext = false;
                        m_bFireDoubleClick = false;
                        if (FormPrincipale.PontTalteNex.ToucheSouris(this.m_RefVue, true, VizaPont.enumMouseButton.UP_DOUBLE_CLICK, e.X, e.Y))
                        {
                            // Update View if something was selected
                            this.Invalidate();
                        }
                    }
                    else
                    {
                        // Left button pressed
                        if (ImageMenuContextuelEstDessinee())
                        {
                            // Hit test for the menu icon: the drawing rectangle grown by 5 pixels
                            // on each side. A 36-pixel icon at (105, 9) therefore accepts clicks
                            // in (100, 4, 46, 46).
                            Rectangle rectImageMenu = RectDessinImageMenuContextuel();
                            rectImageMenu.Inflate(5, 5);

                            // The test uses the current cursor position, converted to client
                            // coordinates, rather than e.X and e.Y.
                            Point pCurseur = this.PointToClient(Cursor.Position); // position curseur
                            if (rectImageMenu.Contains(pCurseur))
                            {
                                // With false, an empty selection yields no menu; this is the same
                                // rule used when the icon was turned on.
                                ContextMenuStrip menuCourant = ObtenirMenuContextuelCourant(false);

                                if (menuCourant != null)
                                {
                                    // The engine is told of a right-button release at the click
                                    // point before the menu opens. Because of the early return
                                    // below, it never receives a UP for this click.
                                    FormPrincipale.PontTalteNex.ToucheSouris(this.m_RefVue, true, VizaPont.enumMouseButton.ANNULE_UP, e.X, e.Y); // Insertion du point

                                    // The menu opens at the cursor's screen position.
                                    menuCourant.Show(Cursor.Position);

                                    m_bFireDoubleClick = false;
                                    m_bFireMouseMove = false;

                                    // Update view from drag
                                    this.Invalidate();
                                    this.Cursor = Cursors.Default;
                                    // Returning here skips both the normal UP sent to the engine
                                    // below and the reset at the end of the method, which is why
                                    // both flags are cleared just above.
                                    return;
                                }
                                else
                                {
                                   // No menu applies any more, so the icon is turned off and the
                                   // release is handled as a normal click.
                                   AfficherImageMenuContext = false;
                                }
                            }
                        }
                        
                        // Normal left release: the engine gets UP at the click point and may
                        // change the selection.
                        if (FormPrincipale.PontTalteNex.ToucheSouris(this.m_RefVue, true, VizaPont.enumMouseButton.UP, e.X, e.Y))
                        {
                            // Update View if something was selected
                            this.Invalidate();
                        }
                        // After a camera drag the icon state is left as it was; only a release
                        // without a drag recomputes it.
                        if (m_bFireMouseMove)
                        {
                            m_bFireMouseMove = false;
                        }
                        else
                        {
                            // The icon is on unless the Interface/IconeMenuDansVue setting is 0.
                            // The menu is asked for with false, so an empty selection (NOTHING)
                            // gives no menu and hides the icon.
                            if (FormPrincipale.M_iniParam.GetValue("Interface", "IconeMenuDansVue", 1) != 0)
                            {
                                // The UP above has just updated the selection, so this asks for
                                // the menu of the new selection. The stored screen point then
                                // positions the icon.
                                if (ObtenirMenuContextuelCourant(false) != null)
                                {
                                    AfficherImageMenuContext = true;
                                    M_ptSelectionMenuContext = Cursor.Position; // position curseur ecran
                                }
                                else
                                {
                                    AfficherImageMenuContext = false;
                                }
                            }
                        }
                    }
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // A right release cancels any pending double-click and drag marker before the
                    // engine sees it.
                    m_bFireDoubleClick = false;
                    m_bFireMouseMove = false;

                    // Right button pressed
                    if (FormPrincipale.PontTalteNex.ToucheSouris(this.m_RefVue, false, VizaPont.enumMouseButton.UP, e.X, e.Y))
                    {
                        // Update View if something was selected
                        this.Invalidate();
                    }
                    else //Menu contextuel
                    {
                        // The engine did not consume the right release, so a context menu opens.
                        // Passing true lets an empty selection fall back to the menu for the
                        // panel's own type.
                        ContextMenuStrip menuCourant = ObtenirMenuContextuelCourant(true);

                        if (menuCourant != null)
                        {
                            menuCourant.Show(Cursor.Position);
                        }
                    }
                }
            }
            // Common exit: default cursor and cleared flags after every path except the icon-menu
            // return above.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            m_bFireDoubleClick = false;
            m_bFireMouseMove = false;
        }

        //Retourne le menu contextuel en fonction des différents filtres
        public ContextMenuStrip ObtenirMenuContextuelCourant(bool bAccepterDataVue)
        {
            // Affiche le menu contextuel 
            if ((!m_refObj.Equals(IntPtr.Zero)) && (m_enumObj != VizaPont.enumTypeObjet.BATIMENT) && (m_enumObj != VizaPont.enumTypeObjet.SEGMENT))
            {
                // A panel without an object gets no menu at all, and so do BATIMENT and SEGMENT
                // panels; SEGMENT panels are the wall elevation views. When a command dialog is
                // open, that dialog's own menu is returned instead of any selection menu.
                TalteNex.Forms.Com_Generic boiteCommande = FormPrincipale.THIS.BoiteDeCommande();
                if (boiteCommande != null)
                {
                    return boiteCommande.ObtenirLeMenuContextuel();
                }
                // An empty selection (NOTHING) falls back to the view's own type only with
                // bAccepterDataVue. Right-click asks with true; the left-click icon asks with
                // false.
                VizaPont.enumTypeObjet typeObjet = FormPrincipale.PontTalteNex.GetTypeSelection(m_RefVue, true);

                // Si rien n'est sélectionné, on prend le type de la vue
                if ((bAccepterDataVue) && (typeObjet == VizaPont.enumTypeObjet.NOTHING))
                    typeObjet = m_enumObj;

                // Maps the selection's type to a menu. PROJET, SITE, ALL, SOL_VUE3D, BATIMENT and
                // CANEVAS return null, and any type without a case falls to default and returns
                // null at the end. Example: right-clicking empty space in a PIECE panel gives
                // NOTHING, which becomes PIECE through the fallback and yields contextMenu_Piece.
                // The icon path asks with false, so NOTHING stays NOTHING and yields null.
                switch (typeObjet)
                {
                    case VizaPont.enumTypeObjet.PROJET:
                        return null; // Ne devrait pas arriver dans le cas d'une vue 2D
                    case VizaPont.enumTypeObjet.SITE:
                        return null; // Ne devrait pas arriver dans le cas d'une vue 2D
                    case VizaPont.enumTypeObjet.ALL:
                        return null; // Ne devrait pas arriver dans le cas d'une vue 2D
                    case VizaPont.enumTypeObjet.SOL_VUE3D:
                        return null; // Ne devrait pas arriver dans le cas d'une vue 2D
                    case VizaPont.enumTypeObjet.BATIMENT:
                        return null; // Ne devrait pas arriver dans le cas d'une vue 2D
                    case VizaPont.enumTypeObjet.NIVEAU:
                        return contextMenu_Niveau;
                    case VizaPont.enumTypeObjet.PIECE:
                        return contextMenu_Piece;
                    case VizaPont.enumTypeObjet.POINT:
                        // Points and segments get no menu in a CANEVAS panel; in other panels they
                        // get their own menus.
                        if (this.m_enumObj == VizaPont.enumTypeObjet.CANEVAS)
                        {
                            // Exemple le contour extérieur du niveau ne doit pas avoir de menu contextuel
                            return null;
                        }
                        return contextMenu_Point;
                    case VizaPont.enumTypeObjet.MUR:
                        return contextMenu_Murs;
                    case VizaPont.enumTypeObjet.OUVERTURE:
                        return contextMenu_Ouv;
                    case VizaPont.enumTypeObjet.SEGMENT:
                        if (this.m_enumObj == VizaPont.enumTypeObjet.CANEVAS)
                        {
                            // Exemple le contour extérieur du niveau ne doit pas avoir de menu contextuel
                            return null;
                        }
                        return contextMenu_Segment;
                    case VizaPont.enumTypeObjet.ETIQUETTE:
                        return contextMenu_Etq;
                    case VizaPont.enumTypeObjet.LEGENDE:
                        return contextMenu_Legende;
                    case VizaPont.enumTypeObjet.COTE:
                        return contextMenu_Cote;
                    case VizaPont.enumTypeObjet.OUVERTURE_FACADE:
                        return contextMenu_Ouv;
                    case VizaPont.enumTypeObjet.ANGLE:
                        // Angle constraints, and beams further down, have menus only inside a
                        // PIECE panel; otherwise break leads to the final null.
                        if (m_enumObj == VizaPont.enumTypeObjet.PIECE)
                        {
                            return contextMenu_Angle;
                        }
                        break;
                    case VizaPont.enumTypeObjet.SEG_CONFONDUS:
                        return contextMenu_Parallele;
                    case VizaPont.enumTypeObjet.PARALLELE:
                        return contextMenu_Parallele;
                    case VizaPont.enumTypeObjet.LIAISON_PAROI:
                        // A wall link made by extension uses the parallelism menu. Any other wall
                        // link uses the distance menu, whose Opening handler then hides modify and
                        // delete for this type.
                        if (FormPrincipale.PontTalteNex.SelectionEstUneLiaisonParProlongement(m_RefVue))
                        {
                            return contextMenu_Parallele;
                        }
                        else
                        {
                            return contextMenu_Mesure;
                        }
                    case VizaPont.enumTypeObjet.MESURE:
                        return contextMenu_Mesure;
                    case VizaPont.enumTypeObjet.EQUIPEMENT:
                        return contextMenu_Equip;
                    case VizaPont.enumTypeObjet.FACADE:
                        return contextMenu_Facade;
                    case VizaPont.enumTypeObjet.CANEVAS:
                        return null;
                    case VizaPont.enumTypeObjet.OBJET_3D:
                        return contextMenu_Objets3D;
                    case VizaPont.enumTypeObjet.POUTRE:
                        if (m_enumObj == VizaPont.enumTypeObjet.PIECE)
                        {
                            // Au niveau pièce, l'utilisateur a sélectionné une poutre
                            return contextMenu_Poutres;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Reached by excluded panels, by types without a menu, and by the break cases.
            return null;
        }

        // Called when the form is double clicked
        private void PanelView2D_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick arrives before the second release, so setting the flag here makes
            // PanelView2D_MouseUp send UP_DOUBLE_CLICK. The icon is hidden in every panel.
            m_bFireDoubleClick = true;
            AfficherImageMenuContext = false;

            // Si on est au niveau d'une data item, on permet de passer au niveau de la pièce en cours !
            if ((EstVueDataItem()) && (EstTypeObjet(VizaPont.enumTypeObjet.PIECE)))
            {
                // Only a data-item PIECE panel whose engine view has linked pieces opens the piece
                // under the cursor. The position comes from Cursor.Position because DoubleClick
                // carries no coordinates.
                if (FormPrincipale.PontTalteNex.EstUneVueAvecPiecesLiees(m_RefVue))
                {
                    Point p = this.PointToClient(Cursor.Position);
                    // ... et on crée la vue
                    IntPtr dataNew = FormPrincipale.PontTalteNex.GetDataPieceSousPosition(this.m_RefVue, p.X, p.Y);

                    // The object under the cursor must exist and be a PIECE; anything else is
                    // ignored.
                    if ((dataNew != IntPtr.Zero) && (FormPrincipale.PontTalteNex.GetTypeDataItem(dataNew) == VizaPont.enumTypeObjet.PIECE))  //Si c'est une pièce : ok
                    {
                        FormPrincipale.THIS.clientView.CreerUneVueParData(dataNew, true, (int)TalteNex.Forms.TreeProjet.DonneImageItem(dataNew));
                        // After the new piece panel is created, this panel is zoomed to fit and
                        // focus goes to the client view.
                        FormPrincipale.PontTalteNex.ZoomTout(this.m_RefVue);
                        FormPrincipale.THIS.clientView.Focus();
                    }
                }
            }
            else
            {
                // Any other panel reuses the Visualiser seule handler, which opens a new panel
                // only when exactly one PIECE is selected.
                toolStripMenuItemOuvrirPiece_Click(null, null);
            }
        }

        // Called when the mouse wheel is spun
        private void PanelView2D_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel is routed through the public Action_MouseWheel, which takes a delta and a
            // client point.
            Action_MouseWheel(e.Delta, e.Location);
        }

        /// <summary>
        /// Public override, so wheel input can also be given to this view from other code. It
        /// repaints only when RouletteSouris reports a change, and does nothing without an engine
        /// view.
        /// </summary>
        public override void Action_MouseWheel(int iDelta, Point p)
        {
			// if a VizaView has been created for this view
			if ((!this.m_RefVue.Equals(IntPtr.Zero)) && (FormPrincipale.PontTalteNex.RouletteSouris(this.m_RefVue, iDelta, p.X, p.Y)))
			{
				// Invalidate to force the repaint of the view if zomming is done
				this.Invalidate();
			}		
		}

        /// <summary>
        /// On mouse enter, the item's tooltip text goes to the main window's status bar;
        /// menuPopup_Deselected clears it on leave.
        /// </summary>
        private void menuPopup_Selected(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item != null)
            {
                FormPrincipale.THIS.SetTextStatusBar(item.ToolTipText);
            }
        }

        private void menuPopup_Deselected(object sender, EventArgs e)
        {
            FormPrincipale.THIS.SetTextStatusBar("");
        }
		/// <summary>
		/// Ouvre la pièce en parametre dans une nouvelle fenêtre 
		/// </summary>
		private void  toolStripMenuItemOuvrirPiece_Click (object bidon1, System.EventArgs bidon2)
		{

			// Opens a panel only when the selection type is PIECE and exactly one object is
			// selected; a multiple selection opens nothing.
			if (FormPrincipale.PontTalteNex.GetTypeSelection(m_RefVue, true) == VizaPont.enumTypeObjet.PIECE)
			{
				    nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(m_RefVue);
				    if ((pTabSelect != null) && (pTabSelect.Length == 1))
                    {
                        nint dataPiece = FormPrincipale.PontTalteNex.GetObjetSelection(pTabSelect[0]);
					    if (dataPiece != IntPtr.Zero) 
					    {
                            FormPrincipale.THIS.clientView.CreerUneVueParData(dataPiece, true, (int)TalteNex.Forms.TreeProjet.DonneImageItem(dataPiece));
						    FormPrincipale.THIS.clientView.Focus();
					    }
				    }
			}
		}

		/// <summary>
		/// Affecte le numero de chaque paroi en 'A' 'B' ..
		/// </summary>
		private void NumeroterAutotoolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
            // Auto-numbering is handled by the main window with the same sender and arguments.
            FormPrincipale.THIS.NumeroterAuto_Click(sender, e);
        }

		/// <summary>
		/// Affecte une image à la pièce sélectionnée
		/// </summary>
		private void imagePiecetoolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			// With nothing selected, the label goes on the panel's own object: as a PIECE in a
			// data-item panel, or as a FACADE in a façade panel. With one selected PIECE, it goes
			// on that piece. Any other selection type does nothing. The façade menu's image item
			// is wired to this handler too.
			VizaPont.enumTypeObjet type = FormPrincipale.PontTalteNex.GetTypeSelection(m_RefVue, true);

            //On cherche si il y a déjà des sélections et des étiquettes
            if(type == VizaPont.enumTypeObjet.NOTHING)
			{
				if (EstVueDataItem())
				{		
					// Création d'un tableau data sans item
					IntPtr dataNew = InsererImageLiee(m_refObj,VizaPont.enumTypeObjet.PIECE);
					// A zero handle means the file dialog was cancelled or the copy failed, and
					// nothing else changes.
					if (dataNew != IntPtr.Zero)
					{
						// Opération sur deux tableaux
						FormPrincipale.PontTalteNex.SetImageNewEtiquette(m_refObj, VizaPont.enumTypeObjet.PIECE, m_refObj, dataNew);

						// Mise à jour des sélections
						FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE);
						
						// Mise a jour de l'arbre du projet
                        FormPrincipale.THIS.GetTreeProjet()?.MajTreeCtrl(1);
                        // Every image handler ends in the same order: all views updated, the
                        // project tree refreshed if it exists, then the property panel reset.
                        FormPrincipale.THIS.ResetProprietes();
					}
				}
                else if (EstVueFacade())
                {
                    // Création d'un tableau data avec une étiquette, puis ajout d'un item a ce tableau
                    IntPtr dataNewFacade = InsererImageLiee(m_refObj, VizaPont.enumTypeObjet.FACADE);
                    if (dataNewFacade != IntPtr.Zero)
                    {
                        // Opération sur deux tableaux
                        FormPrincipale.PontTalteNex.SetImageNewEtiquetteFacade(m_refObj, VizaPont.enumTypeObjet.FACADE, m_refObj, dataNewFacade);

                        // Mise à jour des sélections
                        FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE);

                        // Mise a jour de l'arbre du projet
                        FormPrincipale.THIS.GetTreeProjet()?.MajTreeCtrl(1);
                        FormPrincipale.THIS.ResetProprietes();
                    }
                }
			}
            else if(type == VizaPont.enumTypeObjet.PIECE)
			{
				nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(m_RefVue);
				if ((pTabSelect!=null) && (pTabSelect.Length == 1))
				{
					// Dans cette version il n'y a que 1 sélection valide avec étiquette
                    nint data = FormPrincipale.PontTalteNex.GetDataSelection(pTabSelect[0]);
                    nint objet = FormPrincipale.PontTalteNex.GetObjetSelection(pTabSelect[0]);

					// Both the selected object and its data must be non-zero. Here the selection's
					// data, not the panel's object, is passed as the third argument.
					if ((objet != IntPtr.Zero) && (data != IntPtr.Zero))
					{
						// Opération sur deux tableaux
						IntPtr dataNew = InsererImageLiee(objet, VizaPont.enumTypeObjet.PIECE);
						if (dataNew != IntPtr.Zero)
						{
							FormPrincipale.PontTalteNex.SetImageNewEtiquette(objet, VizaPont.enumTypeObjet.PIECE, data, dataNew);
 
							// Mise à jour des sélections
							FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE);
					
							// Mise a jour de l'arbre du projet
                            FormPrincipale.THIS.GetTreeProjet()?.MajTreeCtrl(1);
                            FormPrincipale.THIS.ResetProprietes();
						}
					}
				}
			}
		}

		/// <summary>
		/// Affecte une image au point sélectionné
		/// </summary>
		private void imagePointtoolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			// Single selection only. The selection's data decides the path. With data, the image
			// label is attached through SetImageNewEtiquette. Without data, the selection's façade
			// is tried and SetImageNewEtiquetteFacade is used. If neither exists, nothing happens.
			nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(m_RefVue);
			if ((pTabSelect!=null) && (pTabSelect.Length == 1))
			{
                // Dans cette version il n'y a que 1 sélection valide avec étiquette
                nint objet = FormPrincipale.PontTalteNex.GetObjetSelection(pTabSelect[0]);
                if (objet != IntPtr.Zero)
				{
                    nint data = FormPrincipale.PontTalteNex.GetDataSelection(pTabSelect[0]);
                    if (data != IntPtr.Zero)
                    {
                        IntPtr dataNew = InsererImageLiee(objet, VizaPont.enumTypeObjet.POINT);
                        if (dataNew != IntPtr.Zero)
                        {
                            FormPrincipale.PontTalteNex.SetImageNewEtiquette(objet, VizaPont.enumTypeObjet.POINT, data, dataNew);

                            // Mise à jour des sélections
                            FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE);

                            // Mise a jour de l'arbre du projet
                            FormPrincipale.THIS.GetTreeProjet()?.MajTreeCtrl(1);
                            FormPrincipale.THIS.ResetProprietes();
                        }
                    }
                    else
                    {
                        // Fallback for a selection that belongs to a façade rather than to a data
                        // array.
                        data = FormPrincipale.PontTalteNex.GetFacadeSelection(pTabSelect[0]);
                        if (data != IntPtr.Zero)
                        {
                            IntPtr dataNew = InsererImageLiee(objet, VizaPont.enumTypeObjet.POINT);
                            if (dataNew != IntPtr.Zero)
                            {
                                FormPrincipale.PontTalteNex.SetImageNewEtiquetteFacade(objet, VizaPont.enumTypeObjet.POINT, data, dataNew);

                                // Mise à jour des sélections
                                FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE);

                                // Mise a jour de l'arbre du projet
                                FormPrincipale.THIS.GetTreeProjet()?.MajTreeCtrl(1);
                                FormPrincipale.THIS.ResetProprietes();
                            }
                        }
                    }
				}
			}			
		}
		/// <summary>
		/// Affecte une image au mur sélectionné
		/// </summary>
		private void imageMurtoolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			// Same two-path logic as the point handler, registering the file as SEGMENT in both
			// paths.
			nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(m_RefVue);
			if ((pTabSelect!=null) && (pTabSelect.Length == 1))
			{
				// Dans cette version il n'y a que 1 sélection valide avec étiquette
                nint objet = FormPrincipale.PontTalteNex.GetObjetSelection(pTabSelect[0]);
                if (objet != IntPtr.Zero)
                {
                    nint data = FormPrincipale.PontTalteNex.GetDataSelection(pTabSelect[0]);
                    if (data != IntPtr.Zero)
                    {
                        IntPtr dataNew = InsererImageLiee(objet, VizaPont.enumTypeObjet.SEGMENT);
                        if (dataNew != IntPtr.Zero)
                        {
                            FormPrincipale.PontTalteNex.SetImageNewEtiquette(objet, VizaPont.enumTypeObjet.SEGMENT, data, dataNew);

                            // Mise à jour des sélections
                            FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE);

                            // Mise a jour de l'arbre du projet
                            FormPrincipale.THIS.GetTreeProjet()?.MajTreeCtrl(1);
                            FormPrincipale.THIS.ResetProprietes();
                        }
                    }
                    else
                    {
                        data = FormPrincipale.PontTalteNex.GetFacadeSelection(pTabSelect[0]);
                        if (data != IntPtr.Zero)
                        {
                            IntPtr dataNew = InsererImageLiee(objet, VizaPont.enumTypeObjet.SEGMENT);
                            if (dataNew != IntPtr.Zero)
                            {
                                FormPrincipale.PontTalteNex.SetImageNewEtiquetteFacade(objet, VizaPont.enumTypeObjet.SEGMENT, data, dataNew);

                                // Mise à jour des sélections
                                FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE);

                                // Mise a jour de l'arbre du projet
                                FormPrincipale.THIS.GetTreeProjet()?.MajTreeCtrl(1);
                                FormPrincipale.THIS.ResetProprietes();
                            }
                        }
                    }
                }
            }			
		}

		/// <summary>
		/// Affecte une image à l'ouverture sélectionnée
		/// </summary>
		private void imageOuvtoolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			// Same two-path logic as the point handler; the data path registers the file as
			// OUVERTURE.
			nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(m_RefVue);
			if ((pTabSelect!=null) && (pTabSelect.Length == 1))
			{
				// Dans cette version il n'y a que 1 sélection valide avec étiquette
                nint objet = FormPrincipale.PontTalteNex.GetObjetSelection(pTabSelect[0]);
                if (objet != IntPtr.Zero)
				{
                    nint data = FormPrincipale.PontTalteNex.GetDataSelection(pTabSelect[0]);
                    if (data != IntPtr.Zero)
                    {
                        IntPtr dataNew = InsererImageLiee(objet, VizaPont.enumTypeObjet.OUVERTURE);
                        if (dataNew != IntPtr.Zero)
                        {
                            FormPrincipale.PontTalteNex.SetImageNewEtiquette(objet, VizaPont.enumTypeObjet.OUVERTURE, data, dataNew);

                            // Mise à jour des sélections
                            FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE);

                            // Mise a jour de l'arbre du projet
                            FormPrincipale.THIS.GetTreeProjet()?.MajTreeCtrl(1);
                            FormPrincipale.THIS.ResetProprietes();
                        }
                    }
                    else
                    {
                        data = FormPrincipale.PontTalteNex.GetFacadeSelection(pTabSelect[0]);
                        if (data != IntPtr.Zero)
                        {
                            // The façade path registers the file as OUVERTURE_FACADE, while the data
                            // path above uses OUVERTURE.
                            IntPtr dataNew = InsererImageLiee(objet, VizaPont.enumTypeObjet.OUVERTURE_FACADE);
                            if (dataNew != IntPtr.Zero)
                            {
                                FormPrincipale.PontTalteNex.SetImageNewEtiquetteFacade(objet, VizaPont.enumTypeObjet.OUVERTURE_FACADE, data, dataNew);

                                // Mise à jour des sélections
                                FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE);

                                // Mise a jour de l'arbre du projet
                                FormPrincipale.THIS.GetTreeProjet()?.MajTreeCtrl(1);
                                FormPrincipale.THIS.ResetProprietes();
                            }
                        }
                    }
                }
            }			
		}

        /// <summary>
        /// Public helper that turns an image upright in place from its 0x0112 property. It returns
        /// true only when a rotation or flip was applied. Images without that property, or with a
        /// value the checks below do not match, are left unchanged and return false.
        /// </summary>
        public static bool ExifRotate(ref System.Drawing.Image img)
        {
            if (!img.PropertyIdList.Contains(0x0112))
                return false;

            // The first two bytes of the property value are read as an unsigned 16-bit number in
            // the machine's byte order.
            int rotateValue = BitConverter.ToUInt16(img.GetPropertyItem(0x0112).Value, 0);
            System.Drawing.RotateFlipType flipType = RotateFlipType.RotateNoneFlipNone;

            // Rotation part: 3 and 4 give 180, 5 and 6 give 90, 7 and 8 give 270. Values 1 and 2,
            // and any other value, give no rotation.
            if ((rotateValue == 3) || (rotateValue == 4))
                flipType = RotateFlipType.Rotate180FlipNone;
            else if ((rotateValue == 5) || (rotateValue == 6))
                flipType = RotateFlipType.Rotate90FlipNone;
            else if ((rotateValue == 7) || (rotateValue == 8))
                flipType = RotateFlipType.Rotate270FlipNone;

            // Values 2, 4, 5 and 7 add a horizontal flip. RotateFlipType values combine bitwise,
            // so 5 gives Rotate90FlipNone | RotateNoneFlipX = Rotate90FlipX, and 2 gives
            // RotateNoneFlipX alone.
            if ((rotateValue == 2) || (rotateValue == 4) || (rotateValue == 5) || (rotateValue == 7))
                flipType |= RotateFlipType.RotateNoneFlipX;

            // Value 6, for example, leads to Rotate90FlipNone and a rotated image. Value 1 leaves
            // flipType at RotateNoneFlipNone and returns false.
            if (flipType != RotateFlipType.RotateNoneFlipNone)
            {
                img.RotateFlip(flipType);
                return true;
            }

            return false;
        }

		/// <summary>
		/// Redimensionne une image à partir d'un fichier 
		/// </summary>
		private bool ResizeImage(string strFile, string strNouveauFichier, int iNewWidth, int iNewHeight)
		{
			// Any failure, such as an unreadable file or a failed save, is caught and reported
			// only as false.
			try
			{
                System.Drawing.Image img = System.Drawing.Image.FromFile(strFile);
                // Orientation is fixed first, so the requested width and height apply to the
                // upright image.
                ExifRotate(ref img);
				// The copy is stretched to exactly iNewWidth by iNewHeight without keeping the
				// aspect ratio, so a 4000 by 3000 photo asked for 800 by 800 comes out distorted.
				// It is saved in the source image's RawFormat.
				System.Drawing.Bitmap image = new System.Drawing.Bitmap(img, iNewWidth, iNewHeight);
				// Avec les bon type de fichier.
				image.Save(strNouveauFichier, img.RawFormat);

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Associe un fichier image à l'objet 
		/// </summary>
		private nint InsererImageLiee(nint objet, VizaPont.enumTypeObjet enumType)
		{
			// A zero object returns zero without showing the dialog. Otherwise the user picks one
			// image file. It is copied into the Fichier folder of the data directory unless it
			// already lives at that exact path, then registered with the engine against the object
			// and enumType. The result is the new linked-file handle, or zero on cancel or error.
			if (objet != IntPtr.Zero)
			{
				// Affichage de la boîte de dialogue standard windows
				using (OpenFileDialog openDlg = new OpenFileDialog())
				{
					// The filter string comes from the IDS_FILTRE_IMAGE resource.
					openDlg.Filter = ResourceLoader.LoadString("IDS_FILTRE_IMAGE");
					openDlg.FilterIndex = 0;
					openDlg.RestoreDirectory = true;
					openDlg.Multiselect = false;
		
					if (openDlg.ShowDialog() == DialogResult.OK)
					{
						try
						{
							// Le dossier, du projet FICHIER,
							string strDossierFichier = Path.Combine(FormPrincipale.PontTalteNex.RepertoireDonnees(), @"Fichier\");

							// The Fichier folder is created on first use.
							if (!Directory.Exists(strDossierFichier))
							{
								Directory.CreateDirectory(strDossierFichier);
							}

							// Le nom du nouveau fichier
							string strNomFichier = Path.GetFileNameWithoutExtension(openDlg.FileName);
							string strExtension = Path.GetExtension(openDlg.FileName);
							string strNouveauFichier = Path.Combine(strDossierFichier, strNomFichier + strExtension);

							// Testons si le fichier est dèjà dans ce dossier
							if (!FormPrincipale.CompareNoCase(strNouveauFichier, openDlg.FileName))
							{
								// When the chosen file is not already the target path, as judged
								// by FormPrincipale.CompareNoCase, a free name is found by adding
								// _1, _2 and so on. If photo.jpg and photo_1.jpg exist, the copy
								// becomes photo_2.jpg. The loop finds an unused name first, so the
								// overwrite flag of File.Copy never replaces an existing file.
								int i = 1;
								// C'est un nouveau fichier
								while(File.Exists(strNouveauFichier))
								{
									strNouveauFichier = Path.Combine(strDossierFichier, strNomFichier + "_" + i.ToString() + strExtension);
									i++;
								}

								File.Copy(openDlg.FileName, strNouveauFichier, true);
							}
							
							// Mise à jour de la BD
							nint dataFichier = FormPrincipale.PontTalteNex.AjouterFichiersLies(strNouveauFichier, strNomFichier, objet, (int) enumType);
							// The name given to the engine is the original base name, without
							// extension and without any _n suffix; the path is the file actually
							// copied.
							return dataFichier;
						}
						catch(Exception ex)
						{
							// Exceptions from folder creation, copying or registration go to
							// FormPrincipale.GererException, and the method then returns zero.
							FormPrincipale.GererException(ex);
						}
						
					}
				}
			}
			return IntPtr.Zero;
		}

		/// <summary>
		/// Affiche le formulaire de gestion des descriptions pour l'objet
		/// </summary>
		private void menuLesDescriptions_Click(System.Object sender, System.EventArgs e)
		{
			// On délégue le travail
            FormPrincipale.THIS.menuLesDescriptions_Click(sender, e);
		}

		/// <summary>
		/// Affiche le formulaire de gestion des fichiers liés pour l'objet
		/// </summary>
		private void menuLesFichiersLies_Click(System.Object sender, System.EventArgs e)
		{
			// On délégue le travail			
			FormPrincipale.THIS.menuLesFichiersLies_Click(sender, e);
		}

        /// <summary>
        /// Positionnement Rep. Niveau
        /// </summary>
        private void menuPositionnerNiveau_Click(object sender, EventArgs e)
        {
            // On délégue le travail
            FormPrincipale.THIS.menuPositionnerNiveau_Click(sender, e);
        }

		/// <summary>
		/// Ouvre la boite de dialogue de dessin/Placement d'une fenêtre sur le mur
		/// </summary>
		private void menuDeplacerOuv_Click(object sender, EventArgs e)
		{
			// On délégue le travail
			FormPrincipale.THIS.menuDeplacerOuv_Click(sender, e);
		}

         /// <summary>
        /// Ouvre la boite de dialogue de décalage d'une pièce
        /// </summary>
        private void menuDecalerPiece_Click(object sender, EventArgs e)
        {
			// On délégue le travail
			FormPrincipale.THIS.menuDecalerPiece_Click(sender, e);
		}


		/// <summary>
		/// Opens the elevation view of the selected wall through the main window's button handler.
		/// </summary>
		private void ouvrirParoiElevationtoolStripMenuItem_Click(object sender, EventArgs e)
		{
			// On délégue le travail
			FormPrincipale.THIS.radButtonElementParoiElevation_Click(sender, e);
		}

		/// <summary>
		/// Ouvre la boite de dialogue d'alignement d'une pièce
		/// </summary>
		private void menuAlignerPiece_Click(object sender, EventArgs e)
		{
			// On délégue le travail
			FormPrincipale.THIS.menuAlignerPiece_Click(sender, e);
		}		
		
        /// <summary>
		/// Ouvre la boite de dialogue de rotation d'une pièce
		/// </summary>
		private void menuRotationPiece_Click(object sender, EventArgs e)
        {
            // On délégue le travail
            FormPrincipale.THIS.menuRotationPiece_Click(sender, e);
        }


		/// <summary>
		/// Recentre le texte de la piéce en cours,
		/// </summary>
		private void initPosTextetoolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Si il y a une piece, on lance la commande.
			FormPrincipale.PontTalteNex.CentrerTextePiecesSelectionnees(m_RefVue);
        }

        /// <summary>
        /// Création d'une nouvelle étiquette --> afficher la zone de saisie pour entrer le texte.
        /// s'il y a zone de saisie à afficher -> true
        /// </summary>
        private bool CreateNewTextEtq()
        {
            // Acts only while the box is visible. The text is taken, the box and button are
            // cleared and hidden, and non-empty text creates a label through CreerEtq. Returns
            // true only when a label was created, so MouseDown swallows the click only in that
            // case.
            if (radTextBoxEtq.Visible)
            {
                string texteEtq = radTextBoxEtq.Text;
                radTextBoxEtq.Text = "";
                radTextBoxEtq.Visible = false;
                radButtonEtqAvancee.Visible = false;

                // Empty text just closes the box without creating anything.
                if (!String.IsNullOrEmpty(texteEtq))
                {
                    FormPrincipale.PontTalteNex.CreerEtq(this.m_RefVue, texteEtq);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Escape throws away the typed text and hides both controls without creating a label.
        /// </summary>
        private void radTextBoxEtq_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((e.KeyCode == Keys.Escape) && (radTextBoxEtq.Visible))
            {
                radTextBoxEtq.Text = "";
                radTextBoxEtq.Visible = false;
                radButtonEtqAvancee.Visible = false;
            }
        }

        /// <summary>
        /// Création d'une nouvelle étiquette
        /// </summary>
        private void radTextBoxEtq_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits the label, unless focus moved to the advanced button, whose
            // click then takes the text itself.
            if (!radButtonEtqAvancee.Focused)
            {
                CreateNewTextEtq();
            }
        }

        /// <summary>
        /// Hands the typed text, possibly empty, to the full label dialog for the view itself
        /// (NOTHING). The dialog is placed at the origin returned by PositionerOrigineClientView.
        /// </summary>
        private void radButtonEtqAvancee_Click(object sender, EventArgs e)
        {            
            // The text is read before the box is cleared and hidden, so it can still go to the
            // dialog; an empty string is passed as is.
            string texteEtq = radTextBoxEtq.Text;
            radTextBoxEtq.Text = "";
            radTextBoxEtq.Visible = false;
            radButtonEtqAvancee.Visible = false;

            Point p = FormPrincipale.THIS.PositionerOrigineClientView(null); 
            FormPrincipale.PontTalteNex.CreerOuConfigEtq(this.m_RefVue, VizaPont.enumTypeObjet.NOTHING, p.X, p.Y, texteEtq);
        }
        /// <summary>
        /// Création d'une nouvelle étiquette par texte : on affiche la zone de saisie
        /// </summary>
        public void LancerCreationEtiquetteParTexte(Point position)
        {
            // The button is made as wide as the text box (150 pixels at designer size), so the two
            // stack as one block.
            radButtonEtqAvancee.Size = new Size(radTextBoxEtq.Size.Width, radButtonEtqAvancee.Height);

            // Keeps the box inside the panel. Example with the default 284 by 261 panel, a 150 by
            // 60 box and a 24-pixel button: a request at (250, 240) gives px = 284 - 150 = 134 and
            // py = 261 - 60 - 24 = 177, and the button goes at y = 237.
            int px = position.X;            
            // Vérifie que le TextBox ne sorte pas du cadre de la fenêtre
            if(px < 1) px = 1;
            else if (px + radTextBoxEtq.Width > this.Width)
                px = this.Width - radTextBoxEtq.Width;

            int py = position.Y;
            // Vérifie que le TextBox ne sorte pas du cadre de la fenêtre
            if(py < 1) py = 1;
            else if (py + radTextBoxEtq.Height + radButtonEtqAvancee.Height> this.Height)
                py = this.Height - radTextBoxEtq.Height - radButtonEtqAvancee.Height;

            // initialisation du controle
            radTextBoxEtq.Text = "";
            radTextBoxEtq.Left = px;
            radTextBoxEtq.Top  = py;
            radButtonEtqAvancee.Left = px;
            radButtonEtqAvancee.Top  = py + radTextBoxEtq.Size.Height;
            radTextBoxEtq.Visible = true;
            radButtonEtqAvancee.Visible = true;

            // Focus goes to the box so typing starts at once; leaving it later triggers
            // radTextBoxEtq_Leave.
            radTextBoxEtq.Focus();
        }

		/// <summary>
		/// Affecte une image à l'étiquette selectionnée
		/// </summary>
		private void imageDepuisEtiquettetoolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Single selection only. The owner object and its type come from the selected label,
			// and the new file is attached to that label with SetImageSelectEtiquette. The same
			// path serves both the insert and the replace wording set in contextMenu_Etq_Opening.
			nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(m_RefVue);
			if ((pTabSelect!=null) && (pTabSelect.Length == 1))
			{
				// Dans cette version il n'y a que 1 sélection valide avec étiquette
                VizaPont.enumTypeObjet enumType = VizaPont.enumTypeObjet.FACADE;
                // enumType starts as FACADE and is passed by ref. The engine can overwrite
                // it with the owner's type, which is then used to register the file.
                nint objet = FormPrincipale.PontTalteNex.GetObjetSelectionEtiquette(pTabSelect[0], ref enumType);
				// enumType is whatever the engine left in it, FACADE if it did not change it; that
				// value registers the file.
				if (objet != IntPtr.Zero)
				{
					// Opération sur deux tableaux
					IntPtr dataNew = InsererImageLiee(objet, enumType);
					if (dataNew != IntPtr.Zero)
					{
						FormPrincipale.PontTalteNex.SetImageSelectEtiquette(m_RefVue, dataNew);
 
						// Mise à jour des sélections
						FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE);
					
						// Mise a jour de l'arbre du projet
                        FormPrincipale.THIS.GetTreeProjet()?.MajTreeCtrl(1);
                        FormPrincipale.THIS.ResetProprietes();
					}
				}
			}			
		}

		private void editerImagetoolStripMenuItem_Click(object sender, EventArgs e)
		{
			VizaPont.enumTypeObjet type = FormPrincipale.PontTalteNex.GetTypeSelection(this.m_RefVue, true);
			nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(m_RefVue);
			if ((pTabSelect!=null) && (pTabSelect.Length == 1))
			{
				// The editor opens on the selected label's image path, and only with exactly one
				// selection.
				ImageEditor imgEditor = new ImageEditor(FormPrincipale.PontTalteNex.GetImageSelectEtiquette(this.m_RefVue));
				if (imgEditor.ShowDialog() == DialogResult.OK)
				{
                    // Fichier image modifié
                    FormPrincipale.PontTalteNex.UpdateImageAllEtiquettes();
					// After OK, every label image is refreshed, not just this one, and all views
					// repaint.
					FormPrincipale.THIS.clientView.DessinerToutesVues ();
				}
			}			
		}
		/// <summary>
		/// Initialise la position du lien par rapport au centre du texte
		/// </summary>
		private void initLientoolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The engine resets the link of the selected label, then all views repaint.
			FormPrincipale.PontTalteNex.InitPositionLienSelectEtiquette(this.m_RefVue);
			FormPrincipale.THIS.clientView.DessinerToutesVues ();
		}

        /// <summary>
        /// With nothing selected, only data-item and façade panels open the inline box, 50 pixels
        /// left of and 30 above the cursor. With several selected objects, the full dialog opens at
        /// the client view's origin with empty text. Otherwise the inline box is used.
        /// </summary>
        private void menuCreerEtq_Click(object sender, EventArgs e)
        {
            VizaPont.enumTypeObjet type = FormPrincipale.PontTalteNex.GetTypeSelection(this.m_RefVue, true);

            if (type == VizaPont.enumTypeObjet.NOTHING)
            {
                // Etiquettes pour le niveau en cours : extérieur + facades
                if ((EstVueDataItem()) || (EstVueFacade()))
                {
                    Point position = this.PointToClient(Cursor.Position); 
                    LancerCreationEtiquetteParTexte(new Point(position.X - 50, position.Y - 30));
                }
            }
            else
            {
                // Cas normal
                nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(this.m_RefVue);
                if (pTabSelect != null)
                {
                    // A non-null but empty selection array also takes the single-selection path
                    // below and opens the inline box.
                    if (pTabSelect.Length > 1)
                    {
                        // Je n'ai pas trouvé le moyen de savoir ou est positionné le formulaire pour le cas multiple --> je le repositionne !
                        Point p = FormPrincipale.THIS.PositionerOrigineClientView(null);

                        FormPrincipale.PontTalteNex.CreerOuConfigEtq(this.m_RefVue, VizaPont.enumTypeObjet.NOTHING, p.X, p.Y, "");
                    }
                    else
                    {
                        Point position = this.PointToClient(Cursor.Position);
                        LancerCreationEtiquetteParTexte(new Point(position.X - 50, position.Y - 30));
                    }
                }
            }
        }

        /// <summary>
        /// Enables a label-creation item. Nothing is enabled while a command runs or in a CANEVAS
        /// panel. With nothing selected, the engine decides for the panel's own object. Otherwise
        /// the count must fit bJustOneSelect: exactly one for image items, at least one for text
        /// items. Every selected object must also exist and accept a new label of the selection
        /// type.
        /// </summary>
        public void menuCreerEtq_Update(object sender, bool bJustOneSelect)
        {
            bool isActif = false;
            if ((FormPrincipale.THIS.Commande == VizaPont.enumCommande.AUCUNE) && (!EstVueCanevas()) )
            {
                VizaPont.enumTypeObjet type = FormPrincipale.PontTalteNex.GetTypeSelection(this.m_RefVue, true);
                if (type == VizaPont.enumTypeObjet.NOTHING)
                {
                    if (EstVueDataItem()) // Etiquettes pour le niveau en cours --> un test suffit
                    {
                        isActif = FormPrincipale.PontTalteNex.PeutOnCreerNouvelleEtiquette(m_refObj, VizaPont.enumTypeObjet.PIECE);
                    }
                    else if (EstVueFacade())
                    {
                        isActif = FormPrincipale.PontTalteNex.PeutOnCreerNouvelleEtiquette(m_refObj, VizaPont.enumTypeObjet.FACADE);
                    }
                }
                else
                {
                    // Cas normal
                    nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(this.m_RefVue);
                    if (pTabSelect != null)
                    {
                        if (((bJustOneSelect) && (pTabSelect.Length == 1)) || ((!bJustOneSelect) && (pTabSelect.Length > 0)))
                        {
                            isActif = true;
                            for (int i = 0; i < pTabSelect.Length; i++)
                            {
                                nint objet = FormPrincipale.PontTalteNex.GetObjetSelection(pTabSelect[i]);
                                // One refusing object is enough to disable the item; the loop
                                // stops at the first failure.
                                if ((objet == IntPtr.Zero) || (!FormPrincipale.PontTalteNex.PeutOnCreerNouvelleEtiquette(objet, type)))
                                {
                                    isActif = false;
                                    break;
                                }
                            }
                        }
                    }
                }               
            }
            UpdateItem.Enable(sender, isActif);
        }
        
        /// <summary>
        /// Lance l'affichage de la boite de dialogue de gestion des étiquettes
        /// </summary>
        private void menuConfigurerEtq_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.ConfigurerUneEtiquette(this.m_RefVue);
        }

        /// <summary>
        /// Sélectionne l'objet (ex point, mur, objet 3D...) propriétaire de l'étiquette en cours
        /// </summary>
        private void menuObjSelectEtq_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SelectionnerObjetEtq(this.m_RefVue);
        }

        /// <summary>
        /// Suppression de l'étiquette sélectionnée
        /// </summary>
        private void menuSupEtq_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SupprimerEtq(this.m_RefVue, VizaPont.enumTypeObjet.ALL);
        }

        /// <summary>
        /// Suppression de la légende
        /// </summary>
        private void menuSupLegende_Click(object sender, EventArgs e)
        {
            // Uses the client area's active view rather than m_RefVue; a zero active view does
            // nothing.
            IntPtr vue = FormPrincipale.THIS.clientView.GetRefVueActive();
            if (vue != IntPtr.Zero)
            {
                FormPrincipale.PontTalteNex.InverserLegendeZones(vue); //Revient au null en inversant à nouveau
                FormPrincipale.PontTalteNex.MAJVue(vue, false);
            }
        }

        /// <summary>
        /// The cotation items forward to the main window; modify goes to menuNewModifCote_Click.
        /// </summary>
        private void menuModifCote_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuNewModifCote_Click(sender, e);
        }

        private void menuDeplaceCote_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuDeplaceCote_Click(sender, e);
        }

        private void menuSupCote_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuSupCote_Click(sender, e);
        }

        /// <summary>
        /// Création automatique du contour extérieur à partir des parois du niveau actif
        /// </summary>
        private void menuCreerContourAuto_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuCreerContourAuto_Click(sender, e);
        }

        /// <summary>
        /// Création manuelle du contour extérieur du niveau actif
        /// </summary>
        private void menuCreerContourManu_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuCreerContourManu_Click(sender, e);
        }

        /// <summary>
        /// Copie du contour extérieur d'un niveau sur le niveau actif
        /// </summary>
        private void menuCopieContour_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuCopieContour_Click(sender, e);
        }

        ///Import dxf du contour extérieur
        private void contourImportDXFtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.importdxfdwgContourExttoolStripMenu_Click(sender, e);
        }

        /// <summary>
        /// Modification du contour extérieur du niveau actif
        /// </summary>
        private void menuModifContour_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuModifContour_Click(sender, e);
        }

        /// <summary>
        /// Suppression du contour extérieur du niveau actif
        /// </summary>
        private void menuSuppContour_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuSuppContour_Click(sender, e);
        }

        /// <summary>
        /// Lance l'affichage de la boite de dialogue pour affecter une mesure de distance
        /// </summary>
        private void menuMesureDistance_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuMesureDistance_Click(sender, e);
        }

        /// <summary>
        /// Supprime le ou les objets selectionnés dans la vue active
        /// </summary>
        private void menuSuppDistance_Click(object sender, EventArgs e)
        {
            // Distance, angle and parallelism deletions all call the same engine routine on the
            // current selection without asking first. 3D objects, beams, equipment and openings
            // ask for confirmation.
            FormPrincipale.PontTalteNex.SupprimerObjetsSelectionnes(m_RefVue);
        }

        /// <summary>
        /// Supprime le ou les objets selectionnés dans la vue active
        /// </summary>
        private void menuSuppAngle_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SupprimerObjetsSelectionnes(m_RefVue);
        }

        /// <summary>
        /// Supprime le ou les objets 3D selectionnés dans la vue active
        /// </summary>
        private void menuSuppObjet3D_Click(object sender, EventArgs e)
        {
            // The confirmation's default button is No (Button2), so pressing Enter cancels.
            DialogResult dlgResult = FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_CONFIRME_SUPP_OBJET"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dlgResult == DialogResult.Yes)
            {
                FormPrincipale.PontTalteNex.SupprimerObjetsSelectionnes(this.m_RefVue);
            }
        }

        /// <summary>
        /// Supprime la ou les poutres selectionnées dans la vue active
        /// </summary>
        private void menuSuppPoutre_Click(object sender, EventArgs e)
        {
            DialogResult dlgResult = FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_CONFIRME_SUPP_OBJET"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dlgResult == DialogResult.Yes)
            {
                FormPrincipale.PontTalteNex.SupprimerObjetsSelectionnes(this.m_RefVue);
            }
        }

        /// <summary>
        /// Supprime le ou les objets selectionnés dans la vue active
        /// </summary>
        private void menuSuppParallele_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SupprimerObjetsSelectionnes(m_RefVue);
        }

        private void menuHauteurPoint_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuHauteurPoint_Click(sender, e);
        }

        /// <summary>
        /// Enables the height item only in a PIECE panel with no command running, and then only
        /// when the engine finds the selection to be an identifiable point.
        /// </summary>
        private void menuHauteurPoint_Update(object sender)
        {           
            if ((FormPrincipale.THIS.Commande == VizaPont.enumCommande.AUCUNE) && (this.m_enumObj == VizaPont.enumTypeObjet.PIECE)) 
            {
                // Pour les points seuls d'une pièce. Ex la porte d'entrée en point simple.
                // Actif que pour la commande AUCUNE pour l'instant.
                UpdateItem.Enable(sender, FormPrincipale.PontTalteNex.SelectionEstUnPointIdentifiable(m_RefVue));
            }
            else
            {
                UpdateItem.Enable(sender, false);
            }
        }

        public void menuHauteurPlafond_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuHauteurPlafond_Click(sender, e);
        }

        /// <summary>
        /// Défini la position du texte de la mesure et du parallelisme : Début
        /// </summary>
        public void toolStripMenuItemTexteDebut_Click(object sender, EventArgs e)
        {
            // Sets the position on the selected measure or constraint and repaints. The Mesure and
            // Parallele Texte submenus both use these three handlers.
            FormPrincipale.PontTalteNex.SetPosTexteObjetSelectionne(m_RefVue, VizaPont.enumPositionTexte.SUR_DEBUT);
            this.Invalidate();
        }

        /// <summary>
        /// Défini la position du texte de la mesure et du parallelisme : Milieu
        /// </summary>
        public void toolStripMenuItemTexteMilieu_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetPosTexteObjetSelectionne(m_RefVue, VizaPont.enumPositionTexte.AU_MILIEU);
            this.Invalidate();
        }
 
        /// <summary>
        /// Défini la position du texte de la mesure et du parallelisme : Fin
        /// </summary>
        public void toolStripMenuItemTexteFin_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetPosTexteObjetSelectionne(m_RefVue, VizaPont.enumPositionTexte.SUR_FIN);
            this.Invalidate();
        }

        /// <summary>
        /// Défini la position de la cote du parallelisme : Pres
        /// </summary>
        private void toolStripMenuItemPosPres_Click(object sender, EventArgs e)
        {
            // Near keeps the side and shortens: LONG_NOR becomes COURT_NOR and LONG_INV becomes
            // COURT_INV. A short value is already near, so the handler returns without repainting.
            VizaPont.enumTexteTrait position = FormPrincipale.PontTalteNex.GetEspacemObjetSelectionne(m_RefVue);
            switch(position)
            {
                case VizaPont.enumTexteTrait.LONG_NOR:
                    FormPrincipale.PontTalteNex.SetEspacemObjetSelectionne(m_RefVue, VizaPont.enumTexteTrait.COURT_NOR);
                    this.Invalidate();
                    break;
                case VizaPont.enumTexteTrait.LONG_INV:
                    FormPrincipale.PontTalteNex.SetEspacemObjetSelectionne(m_RefVue, VizaPont.enumTexteTrait.COURT_INV);
                    this.Invalidate();
                    break;
                default:
                    //Rien à changer puisque on est déjà à la bonne position !
                    return;
            }      
        }

        /// <summary>
        /// Défini la position de la cote du parallelisme : Loin
        /// </summary>
        private void toolStripMenuItemPosLoin_Click(object sender, EventArgs e)
        {
            // Far does the reverse: COURT_INV becomes LONG_INV and COURT_NOR becomes LONG_NOR.
            // Long values are left alone.
            VizaPont.enumTexteTrait position = FormPrincipale.PontTalteNex.GetEspacemObjetSelectionne(m_RefVue);
            switch(position)
            {
                case VizaPont.enumTexteTrait.COURT_INV:
                    FormPrincipale.PontTalteNex.SetEspacemObjetSelectionne(m_RefVue, VizaPont.enumTexteTrait.LONG_INV);
                    this.Invalidate();
                    break;
                case VizaPont.enumTexteTrait.COURT_NOR:
                    FormPrincipale.PontTalteNex.SetEspacemObjetSelectionne(m_RefVue, VizaPont.enumTexteTrait.LONG_NOR);
                    this.Invalidate();
                    break;
                default:
                    //Rien à changer puisque on est déjà à la bonne position !
                    return;
            }   
        }

        /// <summary>
        /// Défini la position de la cote du parallelisme : de l'autre côté
        /// </summary>
        private void toolStripMenuItemChangeCote_Click(object sender, EventArgs e)
        {
            // Changing side keeps the length: NOR and INV swap for both LONG and COURT values. Any
            // other value is ignored.
            VizaPont.enumTexteTrait position = FormPrincipale.PontTalteNex.GetEspacemObjetSelectionne(m_RefVue);
            switch(position)
            {
                case VizaPont.enumTexteTrait.LONG_NOR:
                    FormPrincipale.PontTalteNex.SetEspacemObjetSelectionne(m_RefVue, VizaPont.enumTexteTrait.LONG_INV);
                    this.Invalidate();
                    break;
                case VizaPont.enumTexteTrait.LONG_INV:
                    FormPrincipale.PontTalteNex.SetEspacemObjetSelectionne(m_RefVue, VizaPont.enumTexteTrait.LONG_NOR);
                    this.Invalidate();
                    break;
                case VizaPont.enumTexteTrait.COURT_NOR:
                    FormPrincipale.PontTalteNex.SetEspacemObjetSelectionne(m_RefVue, VizaPont.enumTexteTrait.COURT_INV);
                    this.Invalidate();
                    break;
                case VizaPont.enumTexteTrait.COURT_INV:
                    FormPrincipale.PontTalteNex.SetEspacemObjetSelectionne(m_RefVue, VizaPont.enumTexteTrait.COURT_NOR);
                    this.Invalidate();
                    break;
            }          
        }

        /// <summary>
        /// Dessin des équipements (VAF, lave vaisselle...)
        /// </summary>
        private void menuDessinEquipements_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuDessinEquipements_Click(sender, e);
        }

        private void menuSuppEquipSelection_Click(object sender, EventArgs e)
        {
            if (m_RefVue != IntPtr.Zero)
            {
                DialogResult dlgResult = FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_CONFIRME_SUPP_OBJET"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlgResult == DialogResult.Yes)
				{
                    // The project tree is refreshed with arguments 1 and then 2, only when the
                    // engine reports that something was deleted.
                    if (FormPrincipale.PontTalteNex.SupprimerObjetsSelectionnes(m_RefVue))
                    {
                        TalteNex.Forms.TreeProjet tree = FormPrincipale.THIS.GetTreeProjet();
                        if (tree != null)
                        {
                            tree.MajTreeCtrl(1);
                            tree.MajTreeCtrl(2);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Affiche le dialogue de modification d'une ouverture simple
        /// </summary>
        private void menuModifOuv_Click(object sender, EventArgs e)
        {
            // Only in the full version and with exactly one OUVERTURE selected. Openings with a
            // COMPLEXE_DROITE or COMPLEXE_INCLINEE reveal open the complex-openings dialog; all
            // others open the simple one.
            if ((FormPrincipale.PontTalteNex.EstVersionComplete()) && (FormPrincipale.PontTalteNex.GetTypeSelection(m_RefVue, true) == VizaPont.enumTypeObjet.OUVERTURE))
            {
                nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(m_RefVue);
                if ((pTabSelect != null) && (pTabSelect.Length == 1))
                {
                    nint dataOuv = FormPrincipale.PontTalteNex.GetObjetSelection(pTabSelect[0]);
                    if (dataOuv != IntPtr.Zero)
                    {
                        //  Récupérer le type de l'embrasure
                        VizaPont.enumTypeEmbrasure ouvType = FormPrincipale.PontTalteNex.OuvertureTypeEmbrasure(dataOuv);
                        if ((ouvType == VizaPont.enumTypeEmbrasure.COMPLEXE_DROITE) || (ouvType == VizaPont.enumTypeEmbrasure.COMPLEXE_INCLINEE))
                        {
                            // Ouverture complèxe
                            FormPrincipale.THIS.menuDessinOuverturesComplexes_Click(sender, e);
                        }
                        else
                        {
                            // Ouverture simple
                            FormPrincipale.THIS.menuDessinOuverturesSimples_Click(sender, e);
                        }
                    }
                }
            }
        }
		/// <summary>
		/// Affiche le dialogue de dupliquer d'une ouverture simple
		/// </summary>
		private void menuDupliquerOuv_Click(object sender, EventArgs e)
		{
			// Same checks and dialog choice as menuModifOuv_Click. Afterwards a left UP at client
			// (0, 0) is sent to the engine, and the panel repaints if the engine reports a change.
			if ((FormPrincipale.PontTalteNex.EstVersionComplete()) && (FormPrincipale.PontTalteNex.GetTypeSelection(m_RefVue, true) == VizaPont.enumTypeObjet.OUVERTURE))
			{
				nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(m_RefVue);
				if ((pTabSelect!=null) && (pTabSelect.Length == 1))
				{
					nint dataOuv = FormPrincipale.PontTalteNex.GetObjetSelection(pTabSelect[0]);
					if (dataOuv != IntPtr.Zero)
					{
						//  Récupérer le type de l'embrasure
						VizaPont.enumTypeEmbrasure ouvType = FormPrincipale.PontTalteNex.OuvertureTypeEmbrasure(dataOuv);
                        if ((ouvType == VizaPont.enumTypeEmbrasure.COMPLEXE_DROITE) || (ouvType == VizaPont.enumTypeEmbrasure.COMPLEXE_INCLINEE))
                        {
                            // Ouverture complèxe
                            FormPrincipale.THIS.menuDessinOuverturesComplexes_Click(sender, e);
                        }
                        else
                        {
                            // Ouverture simple
                            FormPrincipale.THIS.menuDessinOuverturesSimples_Click(sender, e);
                        }

                        // Déplacer pour préserver la nouvelle ouverture
						if (FormPrincipale.PontTalteNex.ToucheSouris(this.m_RefVue, true, VizaPont.enumMouseButton.UP, 0, 0))
						{
							// Update View if something was selected
							this.Invalidate();
						}
					}
				}
			}
		}

        /// <summary>
        /// Supprime le ou les ouvertures sélectionnées dans la vue 2D active
        /// </summary>
        private void menuSuppOuvSelection_Click(object sender, EventArgs e)
        {
            // Needs the full version and an engine view. Deletion is confirmed first, and on
            // success the tree is refreshed as for equipment.
            if ((FormPrincipale.PontTalteNex.EstVersionComplete()) && (m_RefVue != IntPtr.Zero))
            {
                DialogResult dlgResult = FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_CONFIRME_SUPP_OBJET"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlgResult == DialogResult.Yes)
				{
                    if (FormPrincipale.PontTalteNex.SupprimerObjetsSelectionnes(m_RefVue))
                    {
                        TalteNex.Forms.TreeProjet tree = FormPrincipale.THIS.GetTreeProjet();
                        if (tree != null)
                        {
                            tree.MajTreeCtrl(1);
                            tree.MajTreeCtrl(2);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Lance la boite de dialogue pour modifier la géométrie des murs en 3D
        /// </summary>
        private void modifierMurstoolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.modifierMursToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Delete is offered only in a PIECE panel; elsewhere the menu opens with its only item
        /// hidden.
        /// </summary>
        private void contextMenu_Poutres_Opening(object sender, CancelEventArgs e)
        {
            if (m_enumObj == VizaPont.enumTypeObjet.PIECE)
            {
                // Si une piéce est active, et c'est le cas ici, alors n'importe quelle sélection est dans cette pièce.
                // Donc on peut supprimer.
                suppPoutretoolStripMenuItem.Visible = true;
            }
            else
            {
                //Cas par défaut
                suppPoutretoolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Delete and its separator are shown only in a PIECE panel. The label item is enabled for
        /// any non-empty selection in which every object accepts a label.
        /// </summary>
        private void contextMenu_Objets3D_Opening(object sender, CancelEventArgs e)
        {
            if (m_enumObj == VizaPont.enumTypeObjet.PIECE)
            {
                // Si une piéce est active, et c'est le cas ici, alors n'importe quelle sélection est dans cette pièce.
                // Donc on peut supprimer.
                suppObjet3DtoolStripMenuItem.Visible = true;
                toolStripSeparatorObjets3D_11.Visible = true;
            }
            else
            {
                //Cas par défaut
                suppObjet3DtoolStripMenuItem.Visible = false;
                toolStripSeparatorObjets3D_11.Visible = false;
            }
            menuCreerEtq_Update(creerEtqObjets3DtoolStripMenuItem, false);
        }

        /// <summary>
        /// Everything is disabled while a command runs, without an engine view, or in a CANEVAS
        /// panel. Otherwise configure, select-owner and the image items need exactly one selection,
        /// while init-link and delete stay enabled for any selection.
        /// </summary>
        void contextMenu_Etq_Opening(object sender, CancelEventArgs e)
        {
            //Si on est pas en moment de faire une commande, on peut supprimer.
            if((FormPrincipale.THIS.Commande == VizaPont.enumCommande.AUCUNE) && (!m_RefVue.Equals(IntPtr.Zero)) && (!EstVueCanevas()) )
            {
                nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(m_RefVue);
				if ((pTabSelect == null) || (pTabSelect.Length != 1) )
				{
					// pas de sélection avec étiquette
					UpdateItem.Enable(configEtqtoolStripMenuItem, false);
					UpdateItem.Enable(imageDepuisEtiquettetoolStripMenuItem, false);
					UpdateItem.Enable(editerImagetoolStripMenuItem, false);
                    UpdateItem.Enable(selectObjettoolStripMenuItem, false);
				}
				else
				{
                    // The image item's wording depends on the selected label's image path. A
                    // non-empty path means replace and enables Editer l'image; an empty one means
                    // insert and disables it.
                    UpdateItem.Enable(configEtqtoolStripMenuItem, true);
                    UpdateItem.Enable(selectObjettoolStripMenuItem, true);
					// Il faut mettre le bon texte
					if (FormPrincipale.PontTalteNex.GetImageSelectEtiquette(m_RefVue) != "")
					{
						// Image en cours
						imageDepuisEtiquettetoolStripMenuItem.Text = ResourceLoader.LoadString("IDS_REMPLACER_IMAGE");
						imageDepuisEtiquettetoolStripMenuItem.ToolTipText = ResourceLoader.LoadString("IDS_REMPLACEMENT_IMAGE");
						UpdateItem.Enable(editerImagetoolStripMenuItem, true);
					}
					else
					{
						// Image absente
						imageDepuisEtiquettetoolStripMenuItem.Text = ResourceLoader.LoadString("IDS_INSERER_IMAGE");
						imageDepuisEtiquettetoolStripMenuItem.ToolTipText = ResourceLoader.LoadString("IDS_INSERTION_IMAGE");
						UpdateItem.Enable(editerImagetoolStripMenuItem, false);
					}
					UpdateItem.Enable(imageDepuisEtiquettetoolStripMenuItem, true);
				}

                UpdateItem.Enable(initLientoolStripMenuItem, true);
                UpdateItem.Enable(suppEtqtoolStripMenuItem, true);
            }
            else
            {
                UpdateItem.Enable(configEtqtoolStripMenuItem, false);
                UpdateItem.Enable(suppEtqtoolStripMenuItem, false);
                UpdateItem.Enable(imageDepuisEtiquettetoolStripMenuItem, false);
                UpdateItem.Enable(editerImagetoolStripMenuItem, false);
                UpdateItem.Enable(initLientoolStripMenuItem, false);
                UpdateItem.Enable(selectObjettoolStripMenuItem, false);
            }
        }


        /// <summary>
        /// Each cotation item's state is set by the main window's matching update method.
        /// </summary>
        private void contextMenu_Cote_Opening(object sender, CancelEventArgs e)
        {
            FormPrincipale.THIS.menuModifCote_Update(modifCotetoolStripMenuItem);
            FormPrincipale.THIS.menuDeplaceCote_Update(deplaceCotetoolStripMenuItem);
            FormPrincipale.THIS.menuSupCote_Update(suppCotetoolStripMenuItem);
        }

        /// <summary>
        /// Equipment items apply only in a PIECE panel. There, any count other than exactly one
        /// hides Modifier and returns without touching Supprimer or the colour item. With exactly
        /// one, the main window decides Modifier's state.
        /// </summary>
        private void contextMenu_Equip_Opening(object sender, CancelEventArgs e)
        {
            if (m_enumObj == VizaPont.enumTypeObjet.PIECE)
            {
                // nouvelle gestion de la sélection de l'équip. On ne peut sélectionner qu'un (1) seul objet en meme temps
                nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(m_RefVue);
                if ((pTabSelect == null) || (pTabSelect.Length != 1))
                {
                    modifEquiptoolStripMenuItem.Visible = false;
                    return;
                }

                FormPrincipale.THIS.menuDessinEquipements_Update(modifEquiptoolStripMenuItem);
            }
            else
            {
                // Cas par défaut
                modifEquiptoolStripMenuItem.Visible = false;
                // Outside a PIECE panel all three equipment entries are hidden.
                suppEquiptoolStripMenuItem.Visible = false;
                toolStripSeparatorEquip.Visible = false;
            }
        }

        /// <summary>
        /// The height item and its separator appear only in the full version and in a PIECE panel;
        /// descriptions are updated in both versions.
        /// </summary>
        private void contextMenu_Point_Opening(object sender, CancelEventArgs e)
        {
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                FormPrincipale.THIS.menuLesDescriptions_Update(descPointtoolStripMenuItem);

                // Hauteur d'un point
                if (this.m_enumObj == VizaPont.enumTypeObjet.PIECE)
                {
                    menuHauteurPoint_Update(hauteurpointtoolStripMenuItem);
                    toolStripSeparator9_filtre1.Visible = true;
                }
                else
                {
                    hauteurpointtoolStripMenuItem.Visible = false;
                    toolStripSeparator9_filtre1.Visible = false;
                }
            }
            else
            {
                hauteurpointtoolStripMenuItem.Visible = false;
                toolStripSeparator9_filtre1.Visible = false;
                FormPrincipale.THIS.menuLesDescriptions_Update(descPointtoolStripMenuItem);
            }

            // The text label item needs at least one selection; the image label item needs exactly
            // one.
            menuCreerEtq_Update(creerEtqPointtoolStripMenuItem, false);
            menuCreerEtq_Update(imagePointtoolStripMenuItem, true);

            FormPrincipale.THIS.menuLesFichiersLies_Update(infoPointtoolStripMenuItem);
        }

        /// <summary>
        /// Check marks mirror the engine's text position for the selection. Any value other than
        /// SUR_DEBUT or AU_MILIEU checks A la fin.
        /// </summary>
        private void contextMenu_Parallele_Opening(object sender, CancelEventArgs e)
        {
            VizaPont.enumPositionTexte position = FormPrincipale.PontTalteNex.GetPosTexteObjetSelectionne(m_RefVue);
            switch(position)
            {
                case VizaPont.enumPositionTexte.SUR_DEBUT:
                    this.toolStripMenuItemTexteDebut2.Checked = true;
                    this.toolStripMenuItemTexteMilieu2.Checked = false;
                    this.toolStripMenuItemTexteFin2.Checked = false;
                    break;
                case VizaPont.enumPositionTexte.AU_MILIEU:
                    this.toolStripMenuItemTexteDebut2.Checked = false;
                    this.toolStripMenuItemTexteMilieu2.Checked = true;
                    this.toolStripMenuItemTexteFin2.Checked = false;
                    break;
                default:
                    this.toolStripMenuItemTexteDebut2.Checked = false;
                    this.toolStripMenuItemTexteMilieu2.Checked = false;
                    this.toolStripMenuItemTexteFin2.Checked = true;
                    break;
            }


            // The Position submenu appears only for PARALLELE and LIAISON_PAROI selections, so a
            // SEG_CONFONDUS selection opens without it. Far is checked for both LONG values; Near
            // is checked otherwise.
            VizaPont.enumTypeObjet type = FormPrincipale.PontTalteNex.GetTypeSelection(m_RefVue, true);
            if((type == VizaPont.enumTypeObjet.PARALLELE) || (type == VizaPont.enumTypeObjet.LIAISON_PAROI))
            {
                this.postoolStripMenuItemParal.Visible = true;
                VizaPont.enumTexteTrait position2 = FormPrincipale.PontTalteNex.GetEspacemObjetSelectionne(m_RefVue);
                if((position2 == VizaPont.enumTexteTrait.LONG_NOR) || (position2 == VizaPont.enumTexteTrait.LONG_INV)) //Trait loin
                {
                    this.toolStripMenuItemPosPres.Checked = false;
                    this.toolStripMenuItemPosLoin.Checked = true;
                }
                else
                {
                    this.toolStripMenuItemPosPres.Checked = true;
                    this.toolStripMenuItemPosLoin.Checked = false;
                }
            }
            else
                this.postoolStripMenuItemParal.Visible = false;

            // Suppression du parallelisme 
            if (type == VizaPont.enumTypeObjet.LIAISON_PAROI)
            {
                // Wall links cannot be deleted from this menu. Other selections can be deleted
                // only in a PIECE panel.
                suppParraletoolStripMenuItem.Visible = false;
            }
            else
            {
                if (m_enumObj == VizaPont.enumTypeObjet.PIECE)
                {
                    // Si une piéce est active, et c'est le cas ici, alors n'importe quelle sélection est dans cette pièce.
                    // Donc on peut supprimer.
                    suppParraletoolStripMenuItem.Visible = true;
                }
                else
                {
                    //Cas par défaut
                    suppParraletoolStripMenuItem.Visible = false;
                }
            }      
        }

        /// <summary>
        /// Same PIECE-only rule as beams; elsewhere the single delete item is hidden.
        /// </summary>
        private void contextMenu_Angle_Opening(object sender, CancelEventArgs e)
        {
            // Suppression de l'angle
            if (m_enumObj == VizaPont.enumTypeObjet.PIECE)
            {
                // Si une piéce est active, et c'est le cas ici, alors n'importe quelle sélection est dans cette pièce.
                // Donc on peut supprimer.
                suppAngletoolStripMenuItem.Visible = true;
            }
            else
            {
                //Cas par défaut
                suppAngletoolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// ObtenirMenuContextuelCourant can send a LIAISON_PAROI selection to this menu. Modify and
        /// delete are hidden for it, and only the Texte submenu stays.
        /// </summary>
        private void contextMenu_Mesure_Opening(object sender, CancelEventArgs e)
        {
            //Filtre pour les mesures des liens parallèles : modif et suppr non autorisées
            if (FormPrincipale.PontTalteNex.GetTypeSelection(m_RefVue,true) == VizaPont.enumTypeObjet.LIAISON_PAROI)
            {
                modifMesuretoolStripMenuItem.Visible = false;
                suppMesuretoolStripMenuItem.Visible = false;
                return;
            }    

            // In a PIECE panel, the main window decides Modifier and delete is always offered.
            if (m_enumObj == VizaPont.enumTypeObjet.PIECE)
            {
                FormPrincipale.THIS.menuMesureDistance_Update(modifMesuretoolStripMenuItem);
                //Suppression de la mesure de distance
                // Si une piéce est active, et c'est le cas ici, alors n'importe quelle sélection est dans cette pièce.
                // Donc on peut supprimer.
                suppMesuretoolStripMenuItem.Visible = true;
            }
            else
            {
                //Cas par défaut
                modifMesuretoolStripMenuItem.Visible = false;
                suppMesuretoolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Same check-mark logic as contextMenu_Parallele_Opening, applied to the Mesure submenu
        /// each time it drops down.
        /// </summary>
        private void textetoolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            VizaPont.enumPositionTexte position = FormPrincipale.PontTalteNex.GetPosTexteObjetSelectionne(m_RefVue);
            switch(position)
            {
                case VizaPont.enumPositionTexte.SUR_DEBUT:
                    this.toolStripMenuItemTexteDebut.Checked = true;
                    this.toolStripMenuItemTexteMilieu.Checked = false;
                    this.toolStripMenuItemTexteFin.Checked = false;
                    break;
                case VizaPont.enumPositionTexte.AU_MILIEU:
                    this.toolStripMenuItemTexteDebut.Checked = false;
                    this.toolStripMenuItemTexteMilieu.Checked = true;
                    this.toolStripMenuItemTexteFin.Checked = false;
                    break;
                default:
                    this.toolStripMenuItemTexteDebut.Checked = false;
                    this.toolStripMenuItemTexteMilieu.Checked = false;
                    this.toolStripMenuItemTexteFin.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Move is hidden in PIECE and FACADE panels. Label items are always visible and enabled
        /// through menuCreerEtq_Update.
        /// </summary>
        private void contextMenu_Ouv_Opening(object sender, CancelEventArgs e)
        {
            if ((this.m_enumObj == VizaPont.enumTypeObjet.PIECE) || (this.m_enumObj == VizaPont.enumTypeObjet.FACADE))
            {
                // Pas de déplacement en mode mobile ou facade
                deplaceOuvtoolStripMenuItem.Visible = false;
                toolStripSeparator10_filtre12.Visible = false;
            }
            else
            {
                FormPrincipale.THIS.menuDeplacerOuv_Update(deplaceOuvtoolStripMenuItem);
                toolStripSeparator10_filtre12.Visible = true;
            }
            creerEtqOuvtoolStripMenuItem.Visible = true;
            imageOuvtoolStripMenuItem.Visible = true;
            toolStripSeparator9.Visible = true;
            menuCreerEtq_Update(creerEtqOuvtoolStripMenuItem, false);
            menuCreerEtq_Update(imageOuvtoolStripMenuItem, true);

            // In the full version, a PIECE panel shows modify and duplicate only for exactly one
            // selection. A FACADE panel never shows them but allows delete. Other panels show
            // neither, and no delete. Outside the full version, modify, duplicate and delete are
            // hidden.
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                if (this.m_enumObj == VizaPont.enumTypeObjet.PIECE)
                {
                    // nouvelle gestion de la modif de sélection d'ouv. On ne peut modif qu'un (1) seul objet
                    nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(this.m_RefVue);
                    if ((pTabSelect != null) && (pTabSelect.Length == 1))
                    {
                        modifOuvtoolStripMenuItem.Visible = true;
                        dupliquerOuvtoolStripMenuItem.Visible = true;
                    }
                    else
                    {
                        modifOuvtoolStripMenuItem.Visible = false;
                        dupliquerOuvtoolStripMenuItem.Visible = false;
                    }

                    suppOuvtoolStripMenuItem.Visible = true;
                    toolStripSeparator10_filtre1.Visible = true;
                    FormPrincipale.THIS.menuLesDescriptions_Update(descOuvtoolStripMenuItem);
                    toolStripSeparator5.Visible = true;
                    couleurOuvtoolStripMenuItem.Visible = true;
                }
                else if (this.m_enumObj == VizaPont.enumTypeObjet.FACADE)
                {
                    modifOuvtoolStripMenuItem.Visible = false;
                    dupliquerOuvtoolStripMenuItem.Visible = false;
                    suppOuvtoolStripMenuItem.Visible = true;
                    toolStripSeparator10_filtre1.Visible = true;
                    FormPrincipale.THIS.menuLesDescriptions_Update(descOuvtoolStripMenuItem);
                    toolStripSeparator5.Visible = true;
                    couleurOuvtoolStripMenuItem.Visible = true;
                }
                else
                {
                    //Cas par défaut
                    modifOuvtoolStripMenuItem.Visible = false;
                    dupliquerOuvtoolStripMenuItem.Visible = false;
                    suppOuvtoolStripMenuItem.Visible = false;
                    toolStripSeparator10_filtre1.Visible = false;
                    FormPrincipale.THIS.menuLesDescriptions_Update(descOuvtoolStripMenuItem);
                    toolStripSeparator5.Visible = true;
                    couleurOuvtoolStripMenuItem.Visible = true;
                }
            }
            else
            {
                //Cas par défaut
                modifOuvtoolStripMenuItem.Visible = false;
                dupliquerOuvtoolStripMenuItem.Visible = false;
                suppOuvtoolStripMenuItem.Visible = false;
                toolStripSeparator10_filtre1.Visible = false;
                FormPrincipale.THIS.menuLesDescriptions_Update(descOuvtoolStripMenuItem);
            }
            FormPrincipale.THIS.menuLesFichiersLies_Update(infoOuvtoolStripMenuItem);
        }

        /// <summary>
        /// Sets the label, numbering, alignment, description, distance and linked-file items.
        /// Alignment is hidden in PIECE and FACADE panels.
        /// </summary>
        private void contextMenu_Segment_Opening(object sender, CancelEventArgs e)
        {
            menuCreerEtq_Update(creerEtqMurtoolStripMenuItem, false);
            menuCreerEtq_Update(imageMurtoolStripMenuItem, true);

            FormPrincipale.THIS.menuEtqNumeroterAuto_Update(NumeroterAutotoolStripMenuItem);

            if ((this.m_enumObj == VizaPont.enumTypeObjet.PIECE) || (this.m_enumObj == VizaPont.enumTypeObjet.FACADE))
            {
                // Pas alignement en mode mobile ou facade
                alignerMurtoolStripMenuItem.Visible = false;
                toolStripSeparator11_filtre12.Visible = false;
            }
            else
            {
                FormPrincipale.THIS.menuAlignerPiece_Update(alignerMurtoolStripMenuItem);
                toolStripSeparator11_filtre12.Visible = true;
            }
            FormPrincipale.THIS.menuLesDescriptions_Update(descMurtoolStripMenuItem);

            if (this.m_enumObj == VizaPont.enumTypeObjet.PIECE)
            {
                FormPrincipale.THIS.menuMesureDistance_Update(mesurerMurtoolStripMenuItem);
                toolStripSeparator12_filtre13.Visible = true;
            }

            FormPrincipale.THIS.menuLesFichiersLies_Update(infoMurtoolStripMenuItem);

            //Par défaut non visible mais override dans le cas gestion 3D
            mesurerMurtoolStripMenuItem.Visible = false;
            toolStripSeparator12_filtre13.Visible = false;

            //Option débugage Ouverture Vue de la paroi à afficher que si la paroi est une droite
            bool bAfficher = false;
            // The elevation item checks the client area's active view, not m_RefVue. It appears
            // only when that view has exactly one SEGMENT selected and the engine says the
            // selection has no circle.
            nint vueAct = FormPrincipale.THIS.clientView.GetRefVueActive();
            if ((vueAct != IntPtr.Zero) && (FormPrincipale.PontTalteNex.GetTypeSelection(vueAct, true) == VizaPont.enumTypeObjet.SEGMENT))
            {
                nint[] pTabSelect = FormPrincipale.PontTalteNex.GetLesSelections(vueAct);
                if ((pTabSelect != null) && (pTabSelect.Length == 1))
                {
                    bAfficher = !FormPrincipale.PontTalteNex.SelectionAUnCercle(vueAct);
                }
            }
            ouvrirParoiElevationtoolStripMenuItem.Visible = bAfficher;
            toolStripSeparator19.Visible = bAfficher;
        }

        /// <summary>
        /// Both label items require exactly one selection; the linked-file and description items
        /// are always shown.
        /// </summary>
        private void contextMenu_Facade_Opening(object sender, CancelEventArgs e)
        {                    
            menuCreerEtq_Update(toolStripMenuItemEtqFacade, true);
            menuCreerEtq_Update(toolStripMenuItemEtqImageFacade, true);

            toolStripMenuItemFichierLieFacade.Visible = true;
            toolStripMenuItemDescripFacade.Visible = true;
        }

        /// <summary>
        /// In a PIECE panel, open-alone, align, shift and rotate are hidden. In other panels
        /// open-alone is shown but disabled when the active client view is 3D, and align, shift and
        /// rotate take their state from the main window.
        /// </summary>
        private void contextMenu_Piece_Opening(object sender, CancelEventArgs e)
        {
            if (this.m_enumObj == VizaPont.enumTypeObjet.PIECE)
            {
                // Pas d'ouverture de pièce en mode mobile
                this.toolStripMenuItemOuvrirPiece.Visible = false;
                this.toolStripSeparator17.Visible = false;
                // Pas alignement ou décalage ou rotation en mode mobile !
                this.alignerPiecetoolStripMenuItem.Visible = false;
                this.decalerPiecetoolStripMenuItem.Visible = false;
                this.rotationPiecetoolStripMenuItem.Visible = false;
                this.toolStripSeparator12_filtre12.Visible = false;
            }
            else
            {
                this.toolStripMenuItemOuvrirPiece.Visible = true;
                this.toolStripSeparator17.Visible = true;
                if (!FormPrincipale.THIS.clientView.VueActiveEst3D())
                {
                    this.toolStripMenuItemOuvrirPiece.Enabled = true;
                }
                else
                {
                    this.toolStripMenuItemOuvrirPiece.Enabled = false;
                }

                FormPrincipale.THIS.menuAlignerPiece_Update(this.alignerPiecetoolStripMenuItem);
                FormPrincipale.THIS.menuDecalerPiece_Update(this.decalerPiecetoolStripMenuItem);
                FormPrincipale.THIS.menuRotationPiece_Update(this.rotationPiecetoolStripMenuItem);
                this.toolStripSeparator12_filtre12.Visible = true;
            }

            FormPrincipale.THIS.menuLesDescriptions_Update(this.descPiecetoolStripMenuItem);

            menuCreerEtq_Update(this.creerEtqPiecetoolStripMenuItem, false);
            menuCreerEtq_Update(this.imagePiecetoolStripMenuItem, true);

            // The ceiling item appears only in a PIECE panel. It is enabled when no command runs,
            // an engine view exists and the panel is neither CANEVAS nor FACADE; in other panels
            // it is hidden.
            if ((m_enumObj == VizaPont.enumTypeObjet.PIECE))
            {
                // Si la commande AUCUNE est active, et c'est le cas ici, alors on peut modifer le plafond.
                if ((FormPrincipale.THIS.Commande == VizaPont.enumCommande.AUCUNE) && (!m_RefVue.Equals(IntPtr.Zero)) && (!EstVueCanevas()) && (!EstVueFacade()))
                {
                    UpdateItem.Enable(plafondPiecetoolStripMenuItem, true);
                }
                else
                {
                    UpdateItem.Enable(plafondPiecetoolStripMenuItem, false);
                }
                this.toolStripSeparator11_filtre1.Visible = true;
            }
            else
            {
                //Cas par défaut
                plafondPiecetoolStripMenuItem.Visible = false;
                this.toolStripSeparator11_filtre1.Visible = false;
            }
            FormPrincipale.THIS.menuLesFichiersLies_Update(this.infoPiecetoolStripMenuItem);
        }

        /// <summary>
        /// The contour submenu and both separators are always visible; positioning, descriptions
        /// and linked files take their state from the main window.
        /// </summary>
        private void contextMenu_Niveau_Opening(object sender, CancelEventArgs e)
        {
            FormPrincipale.THIS.menuPositionnerNiveau_Update(positionNiveautoolStripMenuItem);
            toolStripSeparator13_filtre12.Visible = true;
            contourExterieurStripMenuItem.Visible = true;
            toolStripSeparator15_filtre12.Visible = true;
            FormPrincipale.THIS.menuLesDescriptions_Update(descNiveautoolStripMenuItem);
            FormPrincipale.THIS.menuLesFichiersLies_Update(infoNiveautoolStripMenuItem);
        }

        /// <summary>
        /// The contour items are updated when this submenu drops down, not when the level menu
        /// opens.
        /// </summary>
        private void contourExterieurStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            FormPrincipale.THIS.menuCreerContourAuto_Update(contourAutotoolStripMenuItem);
            FormPrincipale.THIS.menuCreerContourManu_Update(contourManutoolStripMenuItem);
            FormPrincipale.THIS.menuCopieContour_Update(contourCopietoolStripMenuItem);
            // The DXF import item takes its state from menuCopieContour_Update, the same check
            // used for the copy item.
            FormPrincipale.THIS.menuCopieContour_Update(contourImportDXFtoolStripMenuItem);
            FormPrincipale.THIS.menuModifContour_Update(modifcontourtoolStripMenuItem);
            FormPrincipale.THIS.menuSuppContour_Update(suppContourtoolStripMenuItem);
        }

        private void contextMenu_Murs_Opening(object sender, CancelEventArgs e)
        {
            FormPrincipale.THIS.modifierMursOssature_Update(modifierMurstoolStripMenuItem);
        }

        /// <summary>
        /// The colour items for points, segments, openings, walls and equipment, plus the label
        /// display options and the legend colour item, all forward to couleurObjetSelect_Click with
        /// their own sender.
        /// </summary>
        private void couleurPointtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.couleurObjetSelect_Click(sender, e);
        }
        private void couleurSegmenttoolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.couleurObjetSelect_Click(sender, e);
        }
        private void couleurOuvtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.couleurObjetSelect_Click(sender, e);
        }
        private void couleurMurtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.couleurObjetSelect_Click(sender, e);
        }
        private void couleurEquipementtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.couleurObjetSelect_Click(sender, e);
        }
        private void optionsAffEtiquettetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.couleurObjetSelect_Click(sender, e);
        }
        private void couleurEtPoliceLegendetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPrincipale.THIS.couleurObjetSelect_Click(sender, e);
        }
    }
}
