namespace TalteNex
{
	public partial class FormPrincipale : Telerik.WinControls.UI.RadRibbonForm
	{
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrincipale));
			this.radToggleButtonElementDebugSegMur.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radToggleButtonElementDebugSegMur.ToolTipText = "Affiche le mur associé à la paroi sélectionnée";
			this.radToggleButtonElementDebugSegMur.Click += new System.EventHandler(this.radToggleButtonElementDebugSegMur_Click);
			// 
			// radRibbonBarGroupDebugSimulation3D
			// 
			this.radRibbonBarGroupDebugSimulation3D.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementDebugSaisie3D,
            this.radToggleButtonElementDebugClick3D});
			this.radRibbonBarGroupDebugSimulation3D.Name = "radRibbonBarGroupDebugSimulation3D";
			this.radRibbonBarGroupDebugSimulation3D.Text = "Simulation 3D";
			// 
			// radButtonElementDebugSaisie3D
			// 
			this.radButtonElementDebugSaisie3D.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementDebugSaisie3D.Image")));
			this.radButtonElementDebugSaisie3D.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButtonElementDebugSaisie3D.Name = "radButtonElementDebugSaisie3D";
			this.radButtonElementDebugSaisie3D.Text = "Saisie 3D";
			this.radButtonElementDebugSaisie3D.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radButtonElementDebugSaisie3D.ToolTipText = "Pour simuler l\'envoi d\'une valeur 3D du télémètre";
			this.radButtonElementDebugSaisie3D.Click += new System.EventHandler(this.radButtonElementDebugSaisie3D_Click);
			// 
			// radToggleButtonElementDebugClick3D
			// 
			this.radToggleButtonElementDebugClick3D.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDebugClick3D.Image")));
			this.radToggleButtonElementDebugClick3D.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radToggleButtonElementDebugClick3D.Name = "radToggleButtonElementDebugClick3D";
			this.radToggleButtonElementDebugClick3D.ReadOnly = false;
			this.radToggleButtonElementDebugClick3D.Text = "Clique 3D";
			this.radToggleButtonElementDebugClick3D.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radToggleButtonElementDebugClick3D.Click += new System.EventHandler(this.radToggleButtonElementDebugClick3D_Click);
			// 
			// radQuickTBElementOuvrir
			// 
			this.radQuickTBElementOuvrir.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.radQuickTBElementOuvrir.Image = ((System.Drawing.Image)(resources.GetObject("radQuickTBElementOuvrir.Image")));
			this.radQuickTBElementOuvrir.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radQuickTBElementOuvrir.Name = "radQuickTBElementOuvrir";
			this.radQuickTBElementOuvrir.StretchHorizontally = false;
			this.radQuickTBElementOuvrir.StretchVertically = false;
			this.radQuickTBElementOuvrir.Text = "Ouvrir";
			this.radQuickTBElementOuvrir.ToolTipText = "Ouvre un projet existant";
			this.radQuickTBElementOuvrir.Click += new System.EventHandler(this.menuOuvrir_Click);
			// 
			// radQuickTBElementEnregistrer
			// 
			this.radQuickTBElementEnregistrer.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.radQuickTBElementEnregistrer.Image = ((System.Drawing.Image)(resources.GetObject("radQuickTBElementEnregistrer.Image")));
			this.radQuickTBElementEnregistrer.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radQuickTBElementEnregistrer.Name = "radQuickTBElementEnregistrer";
			this.radQuickTBElementEnregistrer.StretchHorizontally = false;
			this.radQuickTBElementEnregistrer.StretchVertically = false;
			this.radQuickTBElementEnregistrer.Text = "Enregistrer";
			this.radQuickTBElementEnregistrer.ToolTipText = "Enregistre le projet actif";
			this.radQuickTBElementEnregistrer.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// radToggleQuickTBElementBluetooth
			// 
			this.radToggleQuickTBElementBluetooth.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.radToggleQuickTBElementBluetooth.Image = ((System.Drawing.Image)(resources.GetObject("radToggleQuickTBElementBluetooth.Image")));
			this.radToggleQuickTBElementBluetooth.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radToggleQuickTBElementBluetooth.Name = "radToggleQuickTBElementBluetooth";
			this.radToggleQuickTBElementBluetooth.ReadOnly = false;
			this.radToggleQuickTBElementBluetooth.StretchHorizontally = false;
			this.radToggleQuickTBElementBluetooth.StretchVertically = false;
			this.radToggleQuickTBElementBluetooth.Text = "Bluetooth";
			this.radToggleQuickTBElementBluetooth.ToolTipText = "Connexion bluetooth avec un télémètre";
			this.radToggleQuickTBElementBluetooth.Click += new System.EventHandler(this.menuBluetooth_Click);
			// 
			// radToggleQuickTBElementDisto3D
			// 
			this.radToggleQuickTBElementDisto3D.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.radToggleQuickTBElementDisto3D.Image = ((System.Drawing.Image)(resources.GetObject("radToggleQuickTBElementDisto3D.Image")));
			this.radToggleQuickTBElementDisto3D.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radToggleQuickTBElementDisto3D.Name = "radToggleQuickTBElementDisto3D";
			this.radToggleQuickTBElementDisto3D.ReadOnly = false;
			this.radToggleQuickTBElementDisto3D.StretchHorizontally = false;
			this.radToggleQuickTBElementDisto3D.StretchVertically = false;
			this.radToggleQuickTBElementDisto3D.Text = "Disto3D";
			this.radToggleQuickTBElementDisto3D.ToolTipText = "Connexion avec le 3D Disto";
			this.radToggleQuickTBElementDisto3D.Click += new System.EventHandler(this.menuConnexionDisto3D_Click);
			// 
			// radToggleQuickTBElementDeplacerAppareil3D
			// 
			this.radToggleQuickTBElementDeplacerAppareil3D.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.radToggleQuickTBElementDeplacerAppareil3D.Image = ((System.Drawing.Image)(resources.GetObject("radToggleQuickTBElementDeplacerAppareil3D.Image")));
			this.radToggleQuickTBElementDeplacerAppareil3D.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radToggleQuickTBElementDeplacerAppareil3D.Name = "radToggleQuickTBElementDeplacerAppareil3D";
			this.radToggleQuickTBElementDeplacerAppareil3D.ReadOnly = false;
			this.radToggleQuickTBElementDeplacerAppareil3D.StretchHorizontally = false;
			this.radToggleQuickTBElementDeplacerAppareil3D.StretchVertically = false;
			this.radToggleQuickTBElementDeplacerAppareil3D.Text = "Déplacer";
			this.radToggleQuickTBElementDeplacerAppareil3D.ToolTipText = "Repositionnement ou vérification de la position de l\'appareil Leica 3D";
			this.radToggleQuickTBElementDeplacerAppareil3D.Click += new System.EventHandler(this.toolStripButtonDeplaceEtControle_Click);
			// 
			// radQuickTBElementLaserDisto3D
			// 
			this.radQuickTBElementLaserDisto3D.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.radQuickTBElementLaserDisto3D.Image = ((System.Drawing.Image)(resources.GetObject("radQuickTBElementLaserDisto3D.Image")));
			this.radQuickTBElementLaserDisto3D.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radQuickTBElementLaserDisto3D.Name = "radQuickTBElementLaserDisto3D";
			this.radQuickTBElementLaserDisto3D.StretchHorizontally = false;
			this.radQuickTBElementLaserDisto3D.StretchVertically = false;
			this.radQuickTBElementLaserDisto3D.Text = "Laser";
			this.radQuickTBElementLaserDisto3D.ToolTipText = "Allume ou éteint le laser du 3D Disto";
			this.radQuickTBElementLaserDisto3D.Click += new System.EventHandler(this.laserToolStripMenuItem_Click);
			// 
			// radQuickTBElementMesurerDisto3D
			// 
			this.radQuickTBElementMesurerDisto3D.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.radQuickTBElementMesurerDisto3D.Image = ((System.Drawing.Image)(resources.GetObject("radQuickTBElementMesurerDisto3D.Image")));
			this.radQuickTBElementMesurerDisto3D.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radQuickTBElementMesurerDisto3D.Name = "radQuickTBElementMesurerDisto3D";
			this.radQuickTBElementMesurerDisto3D.StretchHorizontally = false;
			this.radQuickTBElementMesurerDisto3D.StretchVertically = false;
			this.radQuickTBElementMesurerDisto3D.Text = "Mesurer";
			this.radQuickTBElementMesurerDisto3D.ToolTipText = "Lance une mesure avec le 3D Disto";
			this.radQuickTBElementMesurerDisto3D.Click += new System.EventHandler(this.toolStripBtnMesurerLeica3D_Click);
			// 
			// radMenuItemNew
			// 
			this.radMenuItemNew.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemNew.Image")));
			this.radMenuItemNew.Name = "radMenuItemNew";
			this.radMenuItemNew.Text = "Nouveau";
			this.radMenuItemNew.ToolTipText = "Crée un nouveau projet";
			this.radMenuItemNew.Click += new System.EventHandler(this.menuNouveau_Click);
			// 
			// radMenuItemOuvrir
			// 
			this.radMenuItemOuvrir.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemOuvrir.Image")));
			this.radMenuItemOuvrir.Name = "radMenuItemOuvrir";
			this.radMenuItemOuvrir.Text = "Ouvrir";
			this.radMenuItemOuvrir.ToolTipText = "Ouvre un projet existant";
			this.radMenuItemOuvrir.Click += new System.EventHandler(this.menuOuvrir_Click);
			// 
			// radMenuItemImportZIP
			// 
			this.radMenuItemImportZIP.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemImportZIP.Image")));
			this.radMenuItemImportZIP.Name = "radMenuItemImportZIP";
			this.radMenuItemImportZIP.Text = "Import Zip";
			this.radMenuItemImportZIP.ToolTipText = "Importe un projet au format ZIP";
			this.radMenuItemImportZIP.Click += new System.EventHandler(this.menuImportZip_Click);
			// 
			// radMenuSeparatorItem1
			// 
			this.radMenuSeparatorItem1.Name = "radMenuSeparatorItem1";
			this.radMenuSeparatorItem1.Text = "";
			this.radMenuSeparatorItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radMenuItemEnregistrer
			// 
			this.radMenuItemEnregistrer.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemEnregistrer.Image")));
			this.radMenuItemEnregistrer.Name = "radMenuItemEnregistrer";
			this.radMenuItemEnregistrer.Text = "Enregistrer";
			this.radMenuItemEnregistrer.ToolTipText = "Enregistre le projet actif";
			this.radMenuItemEnregistrer.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// radMenuItemEnregistrerSous
			// 
			this.radMenuItemEnregistrerSous.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemEnregistrerSous.Image")));
			this.radMenuItemEnregistrerSous.Name = "radMenuItemEnregistrerSous";
			this.radMenuItemEnregistrerSous.Text = "Enregistrer sous";
			this.radMenuItemEnregistrerSous.ToolTipText = "Enregistre le projet actif sous un autre nom";
			this.radMenuItemEnregistrerSous.Click += new System.EventHandler(this.menuSaveAs_Click);
			// 
			// radMenuItemProjet
			// 
			this.radMenuItemProjet.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemProjetCompleter,
            this.radMenuItemProjetRenommer,
            this.radMenuItemProjetSupprimer});
			this.radMenuItemProjet.MinSize = new System.Drawing.Size(0, 42);
			this.radMenuItemProjet.Name = "radMenuItemProjet";
			this.radMenuItemProjet.Text = "Projet";
			this.radMenuItemProjet.ToolTipText = "Actions supplémentaires sur un projet";
			// 
			// radMenuItemProjetCompleter
			// 
			this.radMenuItemProjetCompleter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.radMenuItemProjetCompleter.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemProjetCompleter.Image")));
			this.radMenuItemProjetCompleter.MinSize = new System.Drawing.Size(0, 0);
			this.radMenuItemProjetCompleter.Name = "radMenuItemProjetCompleter";
			this.radMenuItemProjetCompleter.Shape = null;
			this.radMenuItemProjetCompleter.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.radMenuItemProjetCompleter.Text = "  Compléter le projet ouvert";
			this.radMenuItemProjetCompleter.ToolTipText = "Complète le projet courant par un projet local";
			this.radMenuItemProjetCompleter.Click += new System.EventHandler(this.menuCompleterLocal_Click);
			// 
			// radMenuItemProjetRenommer
			// 
			this.radMenuItemProjetRenommer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.radMenuItemProjetRenommer.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemProjetRenommer.Image")));
			this.radMenuItemProjetRenommer.MinSize = new System.Drawing.Size(0, 0);
			this.radMenuItemProjetRenommer.Name = "radMenuItemProjetRenommer";
			this.radMenuItemProjetRenommer.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.radMenuItemProjetRenommer.Text = "  Renommer un projet";
			this.radMenuItemProjetRenommer.ToolTipText = "Renomme un projet dans la liste des projets";
			this.radMenuItemProjetRenommer.Click += new System.EventHandler(this.menuRenommerProj_Click);
			// 
			// radMenuItemProjetSupprimer
			// 
			this.radMenuItemProjetSupprimer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.radMenuItemProjetSupprimer.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemProjetSupprimer.Image")));
			this.radMenuItemProjetSupprimer.MinSize = new System.Drawing.Size(0, 0);
			this.radMenuItemProjetSupprimer.Name = "radMenuItemProjetSupprimer";
			this.radMenuItemProjetSupprimer.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			this.radMenuItemProjetSupprimer.Text = "  Supprimer un projet";
			this.radMenuItemProjetSupprimer.ToolTipText = "Supprime un projet dans la liste des projets";
			this.radMenuItemProjetSupprimer.Click += new System.EventHandler(this.menuSupprimerProj_Click);
			// 
			// radMenuSeparatorItem2
			// 
			this.radMenuSeparatorItem2.Name = "radMenuSeparatorItem2";
			this.radMenuSeparatorItem2.Text = "";
			this.radMenuSeparatorItem2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radMenuItemVizEdit
			// 
			this.radMenuItemVizEdit.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemVizEdit.Image")));
			this.radMenuItemVizEdit.Name = "radMenuItemVizEdit";
			this.radMenuItemVizEdit.Text = "Viz\'Edit";
			this.radMenuItemVizEdit.ToolTipText = "Exécute Viz\'Edit, le logiciel de configuration";
			this.radMenuItemVizEdit.Click += new System.EventHandler(this.menuVizEdit_Click);
			// 
			// radMenuSeparatorItemAvantFermer
			// 
			this.radMenuSeparatorItemAvantFermer.Name = "radMenuSeparatorItemAvantFermer";
			this.radMenuSeparatorItemAvantFermer.Text = "";
			this.radMenuSeparatorItemAvantFermer.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radMenuItemFermerProjet
			// 
			this.radMenuItemFermerProjet.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemFermerProjet.Image")));
			this.radMenuItemFermerProjet.Name = "radMenuItemFermerProjet";
			this.radMenuItemFermerProjet.Text = "Fermer";
			this.radMenuItemFermerProjet.ToolTipText = "Ferme le projet courant";
			this.radMenuItemFermerProjet.Click += new System.EventHandler(this.menuFermer_Click);
			// 
			// toolStripAffichage
			// 
			this.toolStripAffichage.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripAffichage.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolStripAffichage.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripAffichage.ImageScalingSize = new System.Drawing.Size(17, 17);
			this.toolStripAffichage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnZoomAll,
            this.toolStripDropDownZoom,
            this.toolStripBtnVue3D,
            this.toolStripSeparator3,
            this.toolStripBtnParois,
            this.toolStripBtnMurs,
            this.toolStripBtnDalles,
            this.toolStripBtnPlaf,
            this.toolStripBtnOuv,
            this.toolStripBtnPoutres,
            this.toolStripBtnObjets3D,
            this.toolStripBtnEpais,
            this.toolStripBtnNoms,
            this.toolStripBtnPoints,
            this.toolStripBtnDistance,
            this.toolStripBtnAngle,
            this.toolStripBtnCotes,
            this.toolStripBtnEtq,
            this.toolStripBtnEquip,
            this.toolStripSeparator40,
            this.toolStripBtnVueObjet2,
            this.toolStripSeparator2,
            this.toolStripBtnSelMult});
			this.toolStripAffichage.Location = new System.Drawing.Point(1468, 0);
			this.toolStripAffichage.Name = "toolStripAffichage";
			this.toolStripAffichage.Size = new System.Drawing.Size(24, 754);
			this.toolStripAffichage.TabIndex = 2;
			this.toolStripAffichage.Text = "Barre d\'affichage";
			this.toolStripAffichage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripAffichage_MouseUp);
			// 
			// toolStripBtnZoomAll
			// 
			this.toolStripBtnZoomAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnZoomAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnZoomAll.Image")));
			this.toolStripBtnZoomAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnZoomAll.Name = "toolStripBtnZoomAll";
			this.toolStripBtnZoomAll.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnZoomAll.Text = "Vue d\'ensemble";
			this.toolStripBtnZoomAll.ToolTipText = "Vue d\'ensemble de la vue courante";
			this.toolStripBtnZoomAll.Click += new System.EventHandler(this.menuZoomTout_Click);
			// 
			// toolStripDropDownZoom
			// 
			this.toolStripDropDownZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripDropDownZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnTrans,
            this.toolStripBtnZoom,
            this.toolStripBtnZoomRect,
            this.toolStripBtnZoomRotation});
			this.toolStripDropDownZoom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownZoom.Image")));
			this.toolStripDropDownZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownZoom.Name = "toolStripDropDownZoom";
			this.toolStripDropDownZoom.ShowDropDownArrow = false;
			this.toolStripDropDownZoom.Size = new System.Drawing.Size(21, 21);
			this.toolStripDropDownZoom.Text = "Mode mouvement dynanique";
			this.toolStripDropDownZoom.DropDownOpening += new System.EventHandler(this.toolStripDropDownZoom_DropDownOpening);
			// 
			// toolStripBtnTrans
			// 
			this.toolStripBtnTrans.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnTrans.Image")));
			this.toolStripBtnTrans.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnTrans.Name = "toolStripBtnTrans";
			this.toolStripBtnTrans.Size = new System.Drawing.Size(186, 22);
			this.toolStripBtnTrans.Text = "Translation";
			this.toolStripBtnTrans.ToolTipText = "Le mode de mouvement dynamique devient la translation";
			this.toolStripBtnTrans.Click += new System.EventHandler(this.menuTranslation_Click);
			// 
			// toolStripBtnZoom
			// 
			this.toolStripBtnZoom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnZoom.Image")));
			this.toolStripBtnZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnZoom.Name = "toolStripBtnZoom";
			this.toolStripBtnZoom.Size = new System.Drawing.Size(186, 22);
			this.toolStripBtnZoom.Text = "Zoom Avant / Arrière";
			this.toolStripBtnZoom.ToolTipText = "Le mode de mouvement dynamique devient le zoom";
			this.toolStripBtnZoom.Click += new System.EventHandler(this.menuZoom_Click);
			// 
			// toolStripBtnZoomRect
			// 
			this.toolStripBtnZoomRect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnZoomRect.Image")));
			this.toolStripBtnZoomRect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnZoomRect.Name = "toolStripBtnZoomRect";
			this.toolStripBtnZoomRect.Size = new System.Drawing.Size(186, 22);
			this.toolStripBtnZoomRect.Text = "Zoom rectangle";
			this.toolStripBtnZoomRect.ToolTipText = "Le mode de mouvement dynamique devient le zoom sur un rectangle";
			this.toolStripBtnZoomRect.Click += new System.EventHandler(this.menuZoomRectangle_Click);
			// 
			// toolStripBtnZoomRotation
			// 
			this.toolStripBtnZoomRotation.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnZoomRotation.Image")));
			this.toolStripBtnZoomRotation.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnZoomRotation.Name = "toolStripBtnZoomRotation";
			this.toolStripBtnZoomRotation.Size = new System.Drawing.Size(186, 22);
			this.toolStripBtnZoomRotation.Text = "Rotation";
			this.toolStripBtnZoomRotation.ToolTipText = "Le mode de mouvement dynamique devient la rotation";
			this.toolStripBtnZoomRotation.Click += new System.EventHandler(this.toolStripBtnZoomRotation_Click);
			// 
			// toolStripBtnVue3D
			// 
			this.toolStripBtnVue3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnVue3D.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnVueFacade,
            this.toolStripBtnVueIso,
            this.toolStripBtnVueDessus,
            this.toolStripSeparator29,
            this.toolStripBtnBloquerRot});
			this.toolStripBtnVue3D.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnVue3D.Image")));
			this.toolStripBtnVue3D.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnVue3D.Name = "toolStripBtnVue3D";
			this.toolStripBtnVue3D.ShowDropDownArrow = false;
			this.toolStripBtnVue3D.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnVue3D.Text = "Vue 3D";
			this.toolStripBtnVue3D.DropDownOpening += new System.EventHandler(this.toolStripBtnVue3D_DropDownOpening);
			// 
			// toolStripBtnVueFacade
			// 
			this.toolStripBtnVueFacade.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnVueFacade.Image")));
			this.toolStripBtnVueFacade.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnVueFacade.Name = "toolStripBtnVueFacade";
			this.toolStripBtnVueFacade.Size = new System.Drawing.Size(170, 22);
			this.toolStripBtnVueFacade.Text = "Vue façade";
			this.toolStripBtnVueFacade.ToolTipText = "Vue façade";
			this.toolStripBtnVueFacade.Click += new System.EventHandler(this.menuVueFacade_Click);
			// 
			// toolStripBtnVueIso
			// 
			this.toolStripBtnVueIso.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnVueIso.Image")));
			this.toolStripBtnVueIso.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnVueIso.Name = "toolStripBtnVueIso";
			this.toolStripBtnVueIso.Size = new System.Drawing.Size(170, 22);
			this.toolStripBtnVueIso.Text = "Vue isométrique";
			this.toolStripBtnVueIso.ToolTipText = "Vue isométrique";
			this.toolStripBtnVueIso.Click += new System.EventHandler(this.menuVueIso_Click);
			// 
			// toolStripBtnVueDessus
			// 
			this.toolStripBtnVueDessus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnVueDessus.Image")));
			this.toolStripBtnVueDessus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnVueDessus.Name = "toolStripBtnVueDessus";
			this.toolStripBtnVueDessus.Size = new System.Drawing.Size(170, 22);
			this.toolStripBtnVueDessus.Text = "Vue de dessus";
			this.toolStripBtnVueDessus.ToolTipText = "Vue de dessus";
			this.toolStripBtnVueDessus.Click += new System.EventHandler(this.menuVueDessus_Click);
			// 
			// toolStripSeparator29
			// 
			this.toolStripSeparator29.Name = "toolStripSeparator29";
			this.toolStripSeparator29.Size = new System.Drawing.Size(167, 6);
			// 
			// toolStripBtnBloquerRot
			// 
			this.toolStripBtnBloquerRot.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnBloquerRot.Image")));
			this.toolStripBtnBloquerRot.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnBloquerRot.Name = "toolStripBtnBloquerRot";
			this.toolStripBtnBloquerRot.Size = new System.Drawing.Size(170, 22);
			this.toolStripBtnBloquerRot.Text = "Bloquer rotation X";
			this.toolStripBtnBloquerRot.ToolTipText = "Bloque la rotation selon X";
			this.toolStripBtnBloquerRot.Click += new System.EventHandler(this.menuBloquerRot_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(21, 6);
			// 
			// toolStripBtnParois
			// 
			this.toolStripBtnParois.CheckOnClick = true;
			this.toolStripBtnParois.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnParois.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnParois.Image")));
			this.toolStripBtnParois.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnParois.Name = "toolStripBtnParois";
			this.toolStripBtnParois.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnParois.Text = "Parois";
			this.toolStripBtnParois.ToolTipText = "Affiche ou cache les parois";
			this.toolStripBtnParois.Click += new System.EventHandler(this.menuVoirParoi_Click);
			// 
			// toolStripBtnMurs
			// 
			this.toolStripBtnMurs.CheckOnClick = true;
			this.toolStripBtnMurs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnMurs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnMurs.Image")));
			this.toolStripBtnMurs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnMurs.Name = "toolStripBtnMurs";
			this.toolStripBtnMurs.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnMurs.Text = "Murs";
			this.toolStripBtnMurs.ToolTipText = "Affiche ou cache les murs";
			this.toolStripBtnMurs.Click += new System.EventHandler(this.menuVoirMur_Click);
			// 
			// toolStripBtnDalles
			// 
			this.toolStripBtnDalles.CheckOnClick = true;
			this.toolStripBtnDalles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnDalles.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnDalles.Image")));
			this.toolStripBtnDalles.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnDalles.Name = "toolStripBtnDalles";
			this.toolStripBtnDalles.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnDalles.Text = "Dalles";
			this.toolStripBtnDalles.ToolTipText = "Affiche ou cache les dalles";
			this.toolStripBtnDalles.Click += new System.EventHandler(this.menuVoirDalle_Click);
			// 
			// toolStripBtnPlaf
			// 
			this.toolStripBtnPlaf.CheckOnClick = true;
			this.toolStripBtnPlaf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnPlaf.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPlaf.Image")));
			this.toolStripBtnPlaf.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnPlaf.Name = "toolStripBtnPlaf";
			this.toolStripBtnPlaf.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnPlaf.Text = "Plafond";
			this.toolStripBtnPlaf.ToolTipText = "Affiche ou cache les pans du plafond";
			this.toolStripBtnPlaf.Click += new System.EventHandler(this.menuVoirPlafond_Click);
			// 
			// toolStripBtnOuv
			// 
			this.toolStripBtnOuv.CheckOnClick = true;
			this.toolStripBtnOuv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnOuv.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnOuv.Image")));
			this.toolStripBtnOuv.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnOuv.Name = "toolStripBtnOuv";
			this.toolStripBtnOuv.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnOuv.Text = "Ouvertures";
			this.toolStripBtnOuv.ToolTipText = "Affiche ou cache les ouvertures";
			this.toolStripBtnOuv.Click += new System.EventHandler(this.menuVoirOuverture_Click);
			// 
			// toolStripBtnPoutres
			// 
			this.toolStripBtnPoutres.CheckOnClick = true;
			this.toolStripBtnPoutres.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnPoutres.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPoutres.Image")));
			this.toolStripBtnPoutres.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnPoutres.Name = "toolStripBtnPoutres";
			this.toolStripBtnPoutres.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnPoutres.Text = "Poutres";
			this.toolStripBtnPoutres.ToolTipText = "Affiche ou cache les poutres";
			this.toolStripBtnPoutres.Click += new System.EventHandler(this.menuVoirPoutres_Click);
			// 
			// toolStripBtnObjets3D
			// 
			this.toolStripBtnObjets3D.CheckOnClick = true;
			this.toolStripBtnObjets3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnObjets3D.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnObjets3D.Image")));
			this.toolStripBtnObjets3D.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnObjets3D.Name = "toolStripBtnObjets3D";
			this.toolStripBtnObjets3D.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnObjets3D.Text = "Objets 3D";
			this.toolStripBtnObjets3D.ToolTipText = "Affiche ou cache les objets 3D";
			this.toolStripBtnObjets3D.Click += new System.EventHandler(this.menuVoirObjets3D_Click);
			// 
			// toolStripBtnEpais
			// 
			this.toolStripBtnEpais.CheckOnClick = true;
			this.toolStripBtnEpais.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnEpais.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnEpais.Image")));
			this.toolStripBtnEpais.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnEpais.Name = "toolStripBtnEpais";
			this.toolStripBtnEpais.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnEpais.Text = "Epaisseur murs";
			this.toolStripBtnEpais.ToolTipText = "Affiche ou cache l\'épaisseur mesurée des murs aux ouvertures";
			this.toolStripBtnEpais.Click += new System.EventHandler(this.menuVoirEpaisseur_Click);
			// 
			// toolStripBtnNoms
			// 
			this.toolStripBtnNoms.CheckOnClick = true;
			this.toolStripBtnNoms.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnNoms.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnNoms.Image")));
			this.toolStripBtnNoms.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnNoms.Name = "toolStripBtnNoms";
			this.toolStripBtnNoms.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnNoms.Text = "Noms pièces";
			this.toolStripBtnNoms.ToolTipText = "Affiche ou cache les noms des pièces";
			this.toolStripBtnNoms.Click += new System.EventHandler(this.menuVoirNom_Click);
			// 
			// toolStripBtnPoints
			// 
			this.toolStripBtnPoints.CheckOnClick = true;
			this.toolStripBtnPoints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnPoints.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPoints.Image")));
			this.toolStripBtnPoints.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnPoints.Name = "toolStripBtnPoints";
			this.toolStripBtnPoints.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnPoints.Text = "Points";
			this.toolStripBtnPoints.ToolTipText = "Affiche ou cache les points";
			this.toolStripBtnPoints.Click += new System.EventHandler(this.menuVoirPoint_Click);
			// 
			// toolStripBtnDistance
			// 
			this.toolStripBtnDistance.CheckOnClick = true;
			this.toolStripBtnDistance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnDistance.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnDistance.Image")));
			this.toolStripBtnDistance.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnDistance.Name = "toolStripBtnDistance";
			this.toolStripBtnDistance.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnDistance.Text = "Distances";
			this.toolStripBtnDistance.ToolTipText = "Affiche ou cache les contraintes de distance";
			this.toolStripBtnDistance.Click += new System.EventHandler(this.menuVoirDistance_Click);
			// 
			// toolStripBtnAngle
			// 
			this.toolStripBtnAngle.CheckOnClick = true;
			this.toolStripBtnAngle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnAngle.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnAngle.Image")));
			this.toolStripBtnAngle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnAngle.Name = "toolStripBtnAngle";
			this.toolStripBtnAngle.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnAngle.Text = "Angles";
			this.toolStripBtnAngle.ToolTipText = "Affiche ou cache les contraintes d\'angle et de parallèlisme";
			this.toolStripBtnAngle.Click += new System.EventHandler(this.menuVoirAngle_Click);
			// 
			// toolStripBtnCotes
			// 
			this.toolStripBtnCotes.CheckOnClick = true;
			this.toolStripBtnCotes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnCotes.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnCotes.Image")));
			this.toolStripBtnCotes.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnCotes.Name = "toolStripBtnCotes";
			this.toolStripBtnCotes.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnCotes.Text = "Cotes";
			this.toolStripBtnCotes.ToolTipText = "Affiche ou cache les cotes d\'une pièce ou d\'un niveau entier";
			this.toolStripBtnCotes.Click += new System.EventHandler(this.menuVoirCote_Click);
			// 
			// toolStripBtnEtq
			// 
			this.toolStripBtnEtq.CheckOnClick = true;
			this.toolStripBtnEtq.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnEtq.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnEtq.Image")));
			this.toolStripBtnEtq.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnEtq.Name = "toolStripBtnEtq";
			this.toolStripBtnEtq.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnEtq.Text = "Etiquettes";
			this.toolStripBtnEtq.ToolTipText = "Affiche ou cache les étiquettes";
			this.toolStripBtnEtq.Click += new System.EventHandler(this.menuVoirEtiquette_Click);
			// 
			// toolStripBtnEquip
			// 
			this.toolStripBtnEquip.CheckOnClick = true;
			this.toolStripBtnEquip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnEquip.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnEquip.Image")));
			this.toolStripBtnEquip.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnEquip.Name = "toolStripBtnEquip";
			this.toolStripBtnEquip.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnEquip.Text = "Equipements";
			this.toolStripBtnEquip.ToolTipText = "Affiche ou cache les symboles des équipements";
			this.toolStripBtnEquip.Click += new System.EventHandler(this.menuVoirEquipement_Click);
			// 
			// toolStripSeparator40
			// 
			this.toolStripSeparator40.Name = "toolStripSeparator40";
			this.toolStripSeparator40.Size = new System.Drawing.Size(21, 6);
			// 
			// toolStripBtnVueObjet2
			// 
			this.toolStripBtnVueObjet2.AutoToolTip = false;
			this.toolStripBtnVueObjet2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnVueObjet2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnLimiteHab,
            this.toolStripBtnZones,
            this.toolStripBtnRevetements,
            this.toolStripBtnRepere,
            this.toolStripMenuItem1,
            this.toolStripBtnSeuilPorte,
            this.toolStripBtnDimMenuiseries,
            this.toolStripSeparator1,
            this.toolStripBtnNivInf,
            this.toolStripBtnNivSup});
			this.toolStripBtnVueObjet2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnVueObjet2.Image")));
			this.toolStripBtnVueObjet2.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.toolStripBtnVueObjet2.Name = "toolStripBtnVueObjet2";
			this.toolStripBtnVueObjet2.ShowDropDownArrow = false;
			this.toolStripBtnVueObjet2.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnVueObjet2.Text = "Objets dans les vues";
			this.toolStripBtnVueObjet2.ToolTipText = "Affichage des objets dans les vues";
			this.toolStripBtnVueObjet2.DropDownOpening += new System.EventHandler(this.toolStripBtnVueObjet2_DropDownOpening);
			// 
			// toolStripBtnLimiteHab
			// 
			this.toolStripBtnLimiteHab.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnLimiteHab.Image")));
			this.toolStripBtnLimiteHab.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnLimiteHab.Name = "toolStripBtnLimiteHab";
			this.toolStripBtnLimiteHab.Size = new System.Drawing.Size(202, 22);
			this.toolStripBtnLimiteHab.Text = "Limite habitable";
			this.toolStripBtnLimiteHab.ToolTipText = "Affiche ou cache la limite habitable";
			this.toolStripBtnLimiteHab.Click += new System.EventHandler(this.toolStripBtnLimiteHab_Click);
			// 
			// toolStripBtnZones
			// 
			this.toolStripBtnZones.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnZones.Image")));
			this.toolStripBtnZones.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnZones.Name = "toolStripBtnZones";
			this.toolStripBtnZones.Size = new System.Drawing.Size(202, 22);
			this.toolStripBtnZones.Text = "Zones";
			this.toolStripBtnZones.ToolTipText = "Affiche ou cache les zones de pièces";
			this.toolStripBtnZones.Click += new System.EventHandler(this.menuVoirZones_Click);
			// 
			// toolStripBtnRevetements
			// 
			this.toolStripBtnRevetements.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnRevetements.Image")));
			this.toolStripBtnRevetements.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnRevetements.Name = "toolStripBtnRevetements";
			this.toolStripBtnRevetements.Size = new System.Drawing.Size(202, 22);
			this.toolStripBtnRevetements.Text = "Revêtements";
			this.toolStripBtnRevetements.ToolTipText = "Affiche ou cache les revêtements de pièces associés aux descriptions";
			this.toolStripBtnRevetements.Click += new System.EventHandler(this.menuVoirRevetements_Click);
			// 
			// toolStripBtnRepere
			// 
			this.toolStripBtnRepere.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnRepere.Image")));
			this.toolStripBtnRepere.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnRepere.Name = "toolStripBtnRepere";
			this.toolStripBtnRepere.Size = new System.Drawing.Size(202, 22);
			this.toolStripBtnRepere.Text = "Repère";
			this.toolStripBtnRepere.ToolTipText = "Affiche ou cache le repère";
			this.toolStripBtnRepere.Click += new System.EventHandler(this.menuVoirRepere_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(199, 6);
			// 
			// toolStripBtnSeuilPorte
			// 
			this.toolStripBtnSeuilPorte.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnSeuilPorte.Image")));
			this.toolStripBtnSeuilPorte.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnSeuilPorte.Name = "toolStripBtnSeuilPorte";
			this.toolStripBtnSeuilPorte.Size = new System.Drawing.Size(202, 22);
			this.toolStripBtnSeuilPorte.Text = "Seuils des portes";
			this.toolStripBtnSeuilPorte.ToolTipText = "Affiche ou cache les seuils des portes";
			this.toolStripBtnSeuilPorte.Click += new System.EventHandler(this.menuVoirSeuilPortesOuv_Click);
			// 
			// toolStripBtnDimMenuiseries
			// 
			this.toolStripBtnDimMenuiseries.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnDimMenuiseries.Image")));
			this.toolStripBtnDimMenuiseries.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnDimMenuiseries.Name = "toolStripBtnDimMenuiseries";
			this.toolStripBtnDimMenuiseries.Size = new System.Drawing.Size(202, 22);
			this.toolStripBtnDimMenuiseries.Text = "Dimensions Menuiseries";
			this.toolStripBtnDimMenuiseries.ToolTipText = "Affiche ou cache les dimensions des menuiseries";
			this.toolStripBtnDimMenuiseries.Click += new System.EventHandler(this.menuVoirDimMenuiserieOuv_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(199, 6);
			// 
			// toolStripBtnNivInf
			// 
			this.toolStripBtnNivInf.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnNivInf.Image")));
			this.toolStripBtnNivInf.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnNivInf.Name = "toolStripBtnNivInf";
			this.toolStripBtnNivInf.Size = new System.Drawing.Size(202, 22);
			this.toolStripBtnNivInf.Text = "Niveau inférieur";
			this.toolStripBtnNivInf.ToolTipText = "Affiche ou cache le niveau inférieur dans les vues d\'un niveau";
			this.toolStripBtnNivInf.Click += new System.EventHandler(this.menuVoirNivInf_Click);
			// 
			// toolStripBtnNivSup
			// 
			this.toolStripBtnNivSup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnNivSup.Image")));
			this.toolStripBtnNivSup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnNivSup.Name = "toolStripBtnNivSup";
			this.toolStripBtnNivSup.Size = new System.Drawing.Size(202, 22);
			this.toolStripBtnNivSup.Text = "Niveau supérieur";
			this.toolStripBtnNivSup.ToolTipText = "Affiche ou cache le niveau supérieur dans les vues d\'un niveau";
			this.toolStripBtnNivSup.Click += new System.EventHandler(this.menuVoirNivSup_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(21, 6);
			// 
			// toolStripBtnSelMult
			// 
			this.toolStripBtnSelMult.CheckOnClick = true;
			this.toolStripBtnSelMult.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnSelMult.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnSelMult.Image")));
			this.toolStripBtnSelMult.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnSelMult.Name = "toolStripBtnSelMult";
			this.toolStripBtnSelMult.Size = new System.Drawing.Size(21, 21);
			this.toolStripBtnSelMult.Text = "Sélection multiple";
			this.toolStripBtnSelMult.ToolTipText = "Active ou désactive la sélection multiple dans les vues";
			this.toolStripBtnSelMult.Click += new System.EventHandler(this.menuSelMultiple_Click);
			// 
			// contextMenuSurToolbarAffichage
			// 
			this.contextMenuSurToolbarAffichage.ImageScalingSize = new System.Drawing.Size(17, 17);
			this.contextMenuSurToolbarAffichage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enhautToolStripMenuItem,
            this.enbasToolStripMenuItem,
            this.agaucheToolStripMenuItem,
            this.adroiteToolStripMenuItem});
			this.contextMenuSurToolbarAffichage.Name = "contextMenuSurToolbarAffichage";
			this.contextMenuSurToolbarAffichage.Size = new System.Drawing.Size(125, 92);
			this.contextMenuSurToolbarAffichage.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuSurToolbarAffichage_Opening);
			this.contextMenuSurToolbarAffichage.MouseEnter += new System.EventHandler(this.menuMain_Selected);
			this.contextMenuSurToolbarAffichage.MouseLeave += new System.EventHandler(this.menuMain_Deselected);
			// 
			// enhautToolStripMenuItem
			// 
			this.enhautToolStripMenuItem.Name = "enhautToolStripMenuItem";
			this.enhautToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.enhautToolStripMenuItem.Text = "En &haut";
			this.enhautToolStripMenuItem.ToolTipText = "Ancre cette barre d\'outils en haut";
			this.enhautToolStripMenuItem.Click += new System.EventHandler(this.menuBarreVisuEnHaut_Click);
			// 
			// enbasToolStripMenuItem
			// 
			this.enbasToolStripMenuItem.Name = "enbasToolStripMenuItem";
			this.enbasToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.enbasToolStripMenuItem.Text = "En &bas";
			this.enbasToolStripMenuItem.ToolTipText = "Ancre cette barre d\'outils en bas";
			this.enbasToolStripMenuItem.Click += new System.EventHandler(this.menuBarreVisuEnBas_Click);
			// 
			// agaucheToolStripMenuItem
			// 
			this.agaucheToolStripMenuItem.Name = "agaucheToolStripMenuItem";
			this.agaucheToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.agaucheToolStripMenuItem.Text = "A &gauche";
			this.agaucheToolStripMenuItem.ToolTipText = "Ancre cette barre d\'outils à gauche";
			this.agaucheToolStripMenuItem.Click += new System.EventHandler(this.menuBarreVisuAGauche_Click);
			// 
			// adroiteToolStripMenuItem
			// 
			this.adroiteToolStripMenuItem.Name = "adroiteToolStripMenuItem";
			this.adroiteToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.adroiteToolStripMenuItem.Text = "A &droite";
			this.adroiteToolStripMenuItem.ToolTipText = "Ancre cette barre d\'outils à droite";
			this.adroiteToolStripMenuItem.Click += new System.EventHandler(this.menuBarreVisuADroite_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.BackColor = System.Drawing.SystemColors.Control;
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelMenu,
            this.statusLabelProtection});
			this.statusStrip.Location = new System.Drawing.Point(0, 732);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(1468, 22);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 5;
			// 
			// statusLabelMenu
			// 
			this.statusLabelMenu.BackColor = System.Drawing.SystemColors.Control;
			this.statusLabelMenu.ForeColor = System.Drawing.SystemColors.ControlText;
			this.statusLabelMenu.Name = "statusLabelMenu";
			this.statusLabelMenu.Size = new System.Drawing.Size(1303, 17);
			this.statusLabelMenu.Spring = true;
			this.statusLabelMenu.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// statusLabelProtection
			// 
			this.statusLabelProtection.AutoSize = false;
			this.statusLabelProtection.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
			this.statusLabelProtection.ForeColor = System.Drawing.SystemColors.ControlText;
			this.statusLabelProtection.Name = "statusLabelProtection";
			this.statusLabelProtection.Size = new System.Drawing.Size(150, 17);
			// 
			// toolStripSeparator38
			// 
			this.toolStripSeparator38.Name = "toolStripSeparator38";
			this.toolStripSeparator38.Size = new System.Drawing.Size(152, 6);
			// 
			// customShape1
			// 
			this.customShape1.Dimension = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.customShape2.AsString = "20,20,200,100:20,20,False,0,0,0,0,0:220,20,False,0,0,0,0,0:220,120,False,0,0,0,0" +
    ",0:20,120,False,0,0,0,0,0:";
			this.radRibbonBarButtonGroup1.Name = "radRibbonBarButtonGroup1";
			this.radRibbonBarButtonGroup1.Text = "radRibbonBarButtonGroup1";
			this.radButtonElement1.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement1.Image")));
			this.radButtonElement1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButtonElement1.Name = "radButtonElement1";
			this.radButtonElement1.Text = "Etq Points";
			this.radButtonElement1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radButtonElement1.ToolTipText = "Affiche le numéro de touts les points dans des étiquettes";
			this.radButtonElement1.UseCompatibleTextRendering = false;
			this.radButtonElement2.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement2.Image")));
			this.radButtonElement2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButtonElement2.Name = "radButtonElement2";
			this.radButtonElement2.Text = "Etq Points";
			this.radButtonElement2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radButtonElement2.ToolTipText = "Affiche le numéro de touts les points dans des étiquettes";
			this.radButtonElement2.UseCompatibleTextRendering = false;
			// 
			// FormPrincipale
			// 
			this.AllowAero = false;
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ClientSize = new System.Drawing.Size(1492, 754);
			this.Controls.Add(this.radRibbonBar);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.toolStripAffichage);
			this.ForeColor = System.Drawing.Color.Coral;
			this.helpProvider1.SetHelpKeyword(this, "Web_Bienvenue.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "FormPrincipale";
			this.helpProvider1.SetShowHelp(this, true);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Viz\'All";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormPrincipale_Closing);
			this.Load += new System.EventHandler(this.FormPrincipale_Load);
			this.Click += new System.EventHandler(this.menuVueDessus_Click);
			((System.ComponentModel.ISupportInitialize)(this.radRibbonBar)).EndInit();
			this.toolStripAffichage.ResumeLayout(false);
			this.toolStripAffichage.PerformLayout();
			this.contextMenuSurToolbarAffichage.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
