namespace VizEdit.Forms
{
	partial class TreeForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.radTreeView = new Telerik.WinControls.UI.RadTreeView();
			this.radContextMenuDonnees = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.radMenuItemDataChange = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.radMenuItemDataSupprimer = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.radMenuItemDataVersHaut = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuItemDataVersBas = new Telerik.WinControls.UI.RadMenuItem();
			this.radContextMenuGroupeDonnees = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.radMenuItemDataGroupRename = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.radMenuItemDataNewFromGroup = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.radMenuItemDataGroupVersBas = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuItemDataGroupVersHaut = new Telerik.WinControls.UI.RadMenuItem();
			this.radContextMenuRootDonnees = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.radMenuItemDataGroupNew = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuItemDataNewFromRoot = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem5 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.radMenuItemDataRootPrevisualiser = new Telerik.WinControls.UI.RadMenuItem();
			this.radContextMenuRootCartouche = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.radMenuItemCartoucheNew = new Telerik.WinControls.UI.RadMenuItem();
			this.radContextMenuCartouche = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.radMenuItemCartoucheOuvrir = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuItemCartoucheRename = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem6 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.radMenuItemCartoucheSupprimer = new Telerik.WinControls.UI.RadMenuItem();
			this.radContextMenuRootExcel = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.radMenuItemExcelNew = new Telerik.WinControls.UI.RadMenuItem();
			this.radContextMenuExcel = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.radMenuItemExcelOuvrir = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuItemExcelRename = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem7 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.radMenuItemExcelSupprimer = new Telerik.WinControls.UI.RadMenuItem();
			this.radContextMenuRootEquipements = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.radMenuItemCategorieEquipNew = new Telerik.WinControls.UI.RadMenuItem();
			this.radContextMenuCategorieEquip = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.radMenuItemDessinEquipNew = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuItemCategorieEquipRename = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem8 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.radMenuItemCategorieEquipSupp = new Telerik.WinControls.UI.RadMenuItem();
			this.radContextMenuEquipement = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.radMenuItemSymboleOuvrir = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuItemSymboleRename = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuItemSymboleChangerCateg = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem9 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.radMenuItemSymboleSupp = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem11 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.radMenuItemSymboleAjouterMode = new Telerik.WinControls.UI.RadMenuItem();
			this.radContextMenuModeImplantationEquip = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.radMenuItemModeImplantationModif = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuItemModeImplantationRename = new Telerik.WinControls.UI.RadMenuItem();
			this.radMenuSeparatorItem10 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
			this.radMenuItemModeImplantationSupp = new Telerik.WinControls.UI.RadMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.radTreeView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// radTreeView
			// 
			this.radTreeView.AllowEdit = true;
			this.radTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radTreeView.Location = new System.Drawing.Point(0, 0);
			this.radTreeView.Name = "radTreeView";
			this.radTreeView.ShowNodeToolTips = true;
			this.radTreeView.Size = new System.Drawing.Size(251, 397);
			this.radTreeView.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.radTreeView.SpacingBetweenNodes = -1;
			this.radTreeView.TabIndex = 1;
			this.radTreeView.TreeIndent = 10;
			this.radTreeView.Editing += new Telerik.WinControls.UI.TreeNodeEditingEventHandler(this.radTreeView_Editing);
			this.radTreeView.EditorInitialized += new Telerik.WinControls.UI.TreeNodeEditorInitializedEventHandler(this.radTreeView_EditorInitialized);
			this.radTreeView.Edited += new Telerik.WinControls.UI.TreeNodeEditedEventHandler(this.radTreeView_Edited);
			this.radTreeView.ValueChanging += new Telerik.WinControls.UI.TreeNodeValueChangingEventHandler(this.radTreeView_ValueChanging);
			this.radTreeView.NodeMouseUp += new Telerik.WinControls.UI.RadTreeView.TreeViewMouseEventHandler(this.radTreeView_NodeMouseUp);
			this.radTreeView.NodeMouseDoubleClick += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.radTreeView_NodeMouseDoubleClick);
			this.radTreeView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.radTreeView_KeyUp);
			// 
			// radContextMenuDonnees
			// 
			this.radContextMenuDonnees.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.radMenuItemDataChange,
			this.radMenuSeparatorItem1,
			this.radMenuItemDataSupprimer,
			this.radMenuSeparatorItem2,
			this.radMenuItemDataVersHaut,
			this.radMenuItemDataVersBas});
			this.radContextMenuDonnees.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radContextMenuDonnees_DropDownOpening);
			// 
			// radMenuItemDataChange
			// 
			this.radMenuItemDataChange.Name = "radMenuItemDataChange";
			this.radMenuItemDataChange.Text = "Modifier";
			this.radMenuItemDataChange.ToolTipText = "Modification de la donnée";
			this.radMenuItemDataChange.Click += new System.EventHandler(this.radMenuItemDataChange_Click);
			// 
			// radMenuSeparatorItem1
			// 
			this.radMenuSeparatorItem1.Name = "radMenuSeparatorItem1";
			this.radMenuSeparatorItem1.Text = "radMenuSeparatorItem1";
			this.radMenuSeparatorItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radMenuItemDataSupprimer
			// 
			this.radMenuItemDataSupprimer.Name = "radMenuItemDataSupprimer";
			this.radMenuItemDataSupprimer.Text = "Supprimer";
			this.radMenuItemDataSupprimer.ToolTipText = "Supprime la donnée";
			this.radMenuItemDataSupprimer.Click += new System.EventHandler(this.radMenuItemDataSupp_Click);
			// 
			// radMenuSeparatorItem2
			// 
			this.radMenuSeparatorItem2.Name = "radMenuSeparatorItem2";
			this.radMenuSeparatorItem2.Text = "radMenuSeparatorItem2";
			this.radMenuSeparatorItem2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radMenuItemDataVersHaut
			// 
			this.radMenuItemDataVersHaut.Name = "radMenuItemDataVersHaut";
			this.radMenuItemDataVersHaut.Text = "Déplacer vers le haut";
			this.radMenuItemDataVersHaut.ToolTipText = "Déplace la donnée vers le haut";
			this.radMenuItemDataVersHaut.Click += new System.EventHandler(this.radMenuItemDataVersHaut_Click);
			// 
			// radMenuItemDataVersBas
			// 
			this.radMenuItemDataVersBas.Name = "radMenuItemDataVersBas";
			this.radMenuItemDataVersBas.Text = "Déplacer vers le bas";
			this.radMenuItemDataVersBas.ToolTipText = "Déplace la donnée vers le bas";
			this.radMenuItemDataVersBas.Click += new System.EventHandler(this.radMenuItemDataVersBas_Click);
			// 
			// radContextMenuGroupeDonnees
			// 
			this.radContextMenuGroupeDonnees.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.radMenuItemDataGroupRename,
			this.radMenuSeparatorItem3,
			this.radMenuItemDataNewFromGroup,
			this.radMenuSeparatorItem4,
			this.radMenuItemDataGroupVersBas,
			this.radMenuItemDataGroupVersHaut});
			this.radContextMenuGroupeDonnees.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radContextMenuGroupeDonnees_DropDownOpening);
			// 
			// radMenuItemDataGroupRename
			// 
			this.radMenuItemDataGroupRename.Name = "radMenuItemDataGroupRename";
			this.radMenuItemDataGroupRename.Text = "Renommer";
			this.radMenuItemDataGroupRename.ToolTipText = "Renomme le groupe";
			this.radMenuItemDataGroupRename.Click += new System.EventHandler(this.radMenuItemDataGroupRename_Click);
			// 
			// radMenuSeparatorItem3
			// 
			this.radMenuSeparatorItem3.Name = "radMenuSeparatorItem3";
			this.radMenuSeparatorItem3.Text = "radMenuSeparatorItem3";
			this.radMenuSeparatorItem3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radMenuItemDataNewFromGroup
			// 
			this.radMenuItemDataNewFromGroup.Name = "radMenuItemDataNewFromGroup";
			this.radMenuItemDataNewFromGroup.Text = "Nouvelle donnée";
			this.radMenuItemDataNewFromGroup.ToolTipText = "Ajout d'une nouvelle donnée";
			this.radMenuItemDataNewFromGroup.Click += new System.EventHandler(this.radMenuItemDataNewFromGroup_Click);
			// 
			// radMenuSeparatorItem4
			// 
			this.radMenuSeparatorItem4.Name = "radMenuSeparatorItem4";
			this.radMenuSeparatorItem4.Text = "radMenuSeparatorItem4";
			this.radMenuSeparatorItem4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radMenuItemDataGroupVersBas
			// 
			this.radMenuItemDataGroupVersBas.Name = "radMenuItemDataGroupVersBas";
			this.radMenuItemDataGroupVersBas.Text = "Déplacer vers le bas";
			this.radMenuItemDataGroupVersBas.ToolTipText = "Déplace le groupe vers le bas";
			this.radMenuItemDataGroupVersBas.Click += new System.EventHandler(this.radMenuItemDataGroupVersBas_Click);
			// 
			// radMenuItemDataGroupVersHaut
			// 
			this.radMenuItemDataGroupVersHaut.Name = "radMenuItemDataGroupVersHaut";
			this.radMenuItemDataGroupVersHaut.Text = "Déplacer vers le haut";
			this.radMenuItemDataGroupVersHaut.ToolTipText = "Déplace le groupe vers le haut";
			this.radMenuItemDataGroupVersHaut.Click += new System.EventHandler(this.radMenuItemDataGroupVersHaut_Click);
			// 
			// radContextMenuRootDonnees
			// 
			this.radContextMenuRootDonnees.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.radMenuItemDataGroupNew,
			this.radMenuItemDataNewFromRoot,
			this.radMenuSeparatorItem5,
			this.radMenuItemDataRootPrevisualiser});
			// 
			// radMenuItemDataGroupNew
			// 
			this.radMenuItemDataGroupNew.Name = "radMenuItemDataGroupNew";
			this.radMenuItemDataGroupNew.Text = "Nouveau groupe de données";
			this.radMenuItemDataGroupNew.ToolTipText = "Ajout d'un nouveau groupe de données";
			this.radMenuItemDataGroupNew.Click += new System.EventHandler(this.radMenuItemDataGroupNew_Click);
			// 
			// radMenuItemDataNewFromRoot
			// 
			this.radMenuItemDataNewFromRoot.Name = "radMenuItemDataNewFromRoot";
			this.radMenuItemDataNewFromRoot.Text = "Nouvelle donnée";
			this.radMenuItemDataNewFromRoot.ToolTipText = "Ajout d'une nouvelle donnée";
			this.radMenuItemDataNewFromRoot.Click += new System.EventHandler(this.radMenuItemDataNewFromRoot_Click);
			// 
			// radMenuSeparatorItem5
			// 
			this.radMenuSeparatorItem5.Name = "radMenuSeparatorItem5";
			this.radMenuSeparatorItem5.Text = "radMenuSeparatorItem5";
			this.radMenuSeparatorItem5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radMenuItemDataRootPrevisualiser
			// 
			this.radMenuItemDataRootPrevisualiser.Name = "radMenuItemDataRootPrevisualiser";
			this.radMenuItemDataRootPrevisualiser.Text = "Prévisualiser";
			this.radMenuItemDataRootPrevisualiser.ToolTipText = "Prévisualise les données";
			this.radMenuItemDataRootPrevisualiser.Click += new System.EventHandler(this.radMenuItemDataRootPrevisualiser_Click);
			// 
			// radContextMenuRootCartouche
			// 
			this.radContextMenuRootCartouche.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.radMenuItemCartoucheNew});
			// 
			// radMenuItemCartoucheNew
			// 
			this.radMenuItemCartoucheNew.Name = "radMenuItemCartoucheNew";
			this.radMenuItemCartoucheNew.Text = "Nouveau cartouche";
			this.radMenuItemCartoucheNew.ToolTipText = "Crée un nouveau cartouche";
			this.radMenuItemCartoucheNew.Click += new System.EventHandler(this.radMenuItemCartoucheNew_Click);
			// 
			// radContextMenuCartouche
			// 
			this.radContextMenuCartouche.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.radMenuItemCartoucheOuvrir,
			this.radMenuItemCartoucheRename,
			this.radMenuSeparatorItem6,
			this.radMenuItemCartoucheSupprimer});
			this.radContextMenuCartouche.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radContextMenuCartouche_DropDownOpening);
			// 
			// radMenuItemCartoucheOuvrir
			// 
			this.radMenuItemCartoucheOuvrir.Name = "radMenuItemCartoucheOuvrir";
			this.radMenuItemCartoucheOuvrir.Text = "Ouvrir";
			this.radMenuItemCartoucheOuvrir.ToolTipText = "Edite ce cartouche";
			this.radMenuItemCartoucheOuvrir.Click += new System.EventHandler(this.radMenuItemCartoucheOuvrir_Click);
			// 
			// radMenuItemCartoucheRename
			// 
			this.radMenuItemCartoucheRename.Name = "radMenuItemCartoucheRename";
			this.radMenuItemCartoucheRename.Text = "Renommer";
			this.radMenuItemCartoucheRename.ToolTipText = "Renomme ce cartouche";
			this.radMenuItemCartoucheRename.Click += new System.EventHandler(this.radMenuItemCartoucheRename_Click);
			// 
			// radMenuSeparatorItem6
			// 
			this.radMenuSeparatorItem6.Name = "radMenuSeparatorItem6";
			this.radMenuSeparatorItem6.Text = "radMenuSeparatorItem6";
			this.radMenuSeparatorItem6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radMenuItemCartoucheSupprimer
			// 
			this.radMenuItemCartoucheSupprimer.Name = "radMenuItemCartoucheSupprimer";
			this.radMenuItemCartoucheSupprimer.Text = "Supprimer";
			this.radMenuItemCartoucheSupprimer.ToolTipText = "Supprime ce cartouche";
			this.radMenuItemCartoucheSupprimer.Click += new System.EventHandler(this.radMenuItemCartoucheSupp_Click);
			// 
			// radContextMenuRootExcel
			// 
			this.radContextMenuRootExcel.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.radMenuItemExcelNew});
			// 
			// radMenuItemExcelNew
			// 
			this.radMenuItemExcelNew.Name = "radMenuItemExcelNew";
			this.radMenuItemExcelNew.Text = "Nouveau modèle";
			this.radMenuItemExcelNew.ToolTipText = "Crée un nouveau modèle Excel";
			this.radMenuItemExcelNew.UseCompatibleTextRendering = false;
			this.radMenuItemExcelNew.Click += new System.EventHandler(this.radMenuItemExcelNew_Click);
			// 
			// radContextMenuExcel
			// 
			this.radContextMenuExcel.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.radMenuItemExcelOuvrir,
			this.radMenuItemExcelRename,
			this.radMenuSeparatorItem7,
			this.radMenuItemExcelSupprimer});
			// 
			// radMenuItemExcelOuvrir
			// 
			this.radMenuItemExcelOuvrir.Name = "radMenuItemExcelOuvrir";
			this.radMenuItemExcelOuvrir.Text = "Ouvrir";
			this.radMenuItemExcelOuvrir.ToolTipText = "Ouvre ce modèle";
			this.radMenuItemExcelOuvrir.UseCompatibleTextRendering = false;
			this.radMenuItemExcelOuvrir.Click += new System.EventHandler(this.radMenuItemExcelOuvrir_Click);
			// 
			// radMenuItemExcelRename
			// 
			this.radMenuItemExcelRename.Name = "radMenuItemExcelRename";
			this.radMenuItemExcelRename.Text = "Renommer";
			this.radMenuItemExcelRename.ToolTipText = "Renomme ce modèle";
			this.radMenuItemExcelRename.UseCompatibleTextRendering = false;
			this.radMenuItemExcelRename.Click += new System.EventHandler(this.radMenuItemExcelRename_Click);
			// 
			// radMenuSeparatorItem7
			// 
			this.radMenuSeparatorItem7.Name = "radMenuSeparatorItem7";
			this.radMenuSeparatorItem7.Text = "radMenuSeparatorItem6";
			this.radMenuSeparatorItem7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radMenuSeparatorItem7.UseCompatibleTextRendering = false;
			// 
			// radMenuItemExcelSupprimer
			// 
			this.radMenuItemExcelSupprimer.Name = "radMenuItemExcelSupprimer";
			this.radMenuItemExcelSupprimer.Text = "Supprimer";
			this.radMenuItemExcelSupprimer.ToolTipText = "Supprime ce modèle";
			this.radMenuItemExcelSupprimer.UseCompatibleTextRendering = false;
			this.radMenuItemExcelSupprimer.Click += new System.EventHandler(this.radMenuItemExcelSupp_Click);
			// 
			// radContextMenuRootEquipements
			// 
			this.radContextMenuRootEquipements.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.radMenuItemCategorieEquipNew});
			// 
			// radMenuItemCategorieEquipNew
			// 
			this.radMenuItemCategorieEquipNew.Name = "radMenuItemCategorieEquipNew";
			this.radMenuItemCategorieEquipNew.Text = "Nouvelle catégorie";
			this.radMenuItemCategorieEquipNew.ToolTipText = "Crée une nouvelle catégorie";
			this.radMenuItemCategorieEquipNew.UseCompatibleTextRendering = false;
			this.radMenuItemCategorieEquipNew.Click += new System.EventHandler(this.radMenuItemCategorieEquipNew_Click);
			// 
			// radContextMenuCategorieEquip
			// 
			this.radContextMenuCategorieEquip.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.radMenuItemDessinEquipNew,
			this.radMenuItemCategorieEquipRename,
			this.radMenuSeparatorItem8,
			this.radMenuItemCategorieEquipSupp});
			// 
			// radMenuItemDessinEquipNew
			// 
			this.radMenuItemDessinEquipNew.Name = "radMenuItemDessinEquipNew";
			this.radMenuItemDessinEquipNew.Text = "Nouveau dessin";
			this.radMenuItemDessinEquipNew.ToolTipText = "Crée un nouveau dessin";
			this.radMenuItemDessinEquipNew.UseCompatibleTextRendering = false;
			this.radMenuItemDessinEquipNew.Click += new System.EventHandler(this.radMenuItemDessinEquipNew_Click);
			// 
			// radMenuItemCategorieEquipRename
			// 
			this.radMenuItemCategorieEquipRename.Name = "radMenuItemCategorieEquipRename";
			this.radMenuItemCategorieEquipRename.Text = "Renommer";
			this.radMenuItemCategorieEquipRename.ToolTipText = "Renomme cette catégorie";
			this.radMenuItemCategorieEquipRename.UseCompatibleTextRendering = false;
			this.radMenuItemCategorieEquipRename.Click += new System.EventHandler(this.radMenuItemCategorieEquipRename_Click);
			// 
			// radMenuSeparatorItem8
			// 
			this.radMenuSeparatorItem8.Name = "radMenuSeparatorItem8";
			this.radMenuSeparatorItem8.Text = "radMenuSeparatorItem6";
			this.radMenuSeparatorItem8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radMenuSeparatorItem8.UseCompatibleTextRendering = false;
			// 
			// radMenuItemCategorieEquipSupp
			// 
			this.radMenuItemCategorieEquipSupp.Name = "radMenuItemCategorieEquipSupp";
			this.radMenuItemCategorieEquipSupp.Text = "Supprimer";
			this.radMenuItemCategorieEquipSupp.ToolTipText = "Supprime cette catégorie";
			this.radMenuItemCategorieEquipSupp.UseCompatibleTextRendering = false;
			this.radMenuItemCategorieEquipSupp.Click += new System.EventHandler(this.radMenuItemCategorieEquipSupp_Click);
			// 
			// radContextMenuEquipement
			// 
			this.radContextMenuEquipement.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.radMenuItemSymboleOuvrir,
			this.radMenuItemSymboleRename,
			this.radMenuItemSymboleChangerCateg,
			this.radMenuSeparatorItem9,
			this.radMenuItemSymboleSupp,
			this.radMenuSeparatorItem11,
			this.radMenuItemSymboleAjouterMode});
			this.radContextMenuEquipement.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radContextMenuEquipement_DropDownOpening);
			// 
			// radMenuItemSymboleOuvrir
			// 
			this.radMenuItemSymboleOuvrir.Name = "radMenuItemSymboleOuvrir";
			this.radMenuItemSymboleOuvrir.Text = "Ouvrir";
			this.radMenuItemSymboleOuvrir.ToolTipText = "Edite ce symbole";
			this.radMenuItemSymboleOuvrir.UseCompatibleTextRendering = false;
			this.radMenuItemSymboleOuvrir.Click += new System.EventHandler(this.radMenuItemSymboleOuvrir_Click);
			// 
			// radMenuItemSymboleRename
			// 
			this.radMenuItemSymboleRename.Name = "radMenuItemSymboleRename";
			this.radMenuItemSymboleRename.Text = "Renommer";
			this.radMenuItemSymboleRename.ToolTipText = "Renomme ce symbole";
			this.radMenuItemSymboleRename.UseCompatibleTextRendering = false;
			this.radMenuItemSymboleRename.Click += new System.EventHandler(this.radMenuItemSymboleRename_Click);
			// 
			// radMenuItemSymboleChangerCateg
			// 
			this.radMenuItemSymboleChangerCateg.Name = "radMenuItemSymboleChangerCateg";
			this.radMenuItemSymboleChangerCateg.Text = "Changer de catégorie";
			this.radMenuItemSymboleChangerCateg.ToolTipText = "Change le symbole de catégorie";
			this.radMenuItemSymboleChangerCateg.Click += new System.EventHandler(this.radMenuItemSymboleChangerCateg_Click);
			// 
			// radMenuSeparatorItem9
			// 
			this.radMenuSeparatorItem9.Name = "radMenuSeparatorItem9";
			this.radMenuSeparatorItem9.Text = "radMenuSeparatorItem6";
			this.radMenuSeparatorItem9.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radMenuSeparatorItem9.UseCompatibleTextRendering = false;
			// 
			// radMenuItemSymboleSupp
			// 
			this.radMenuItemSymboleSupp.Name = "radMenuItemSymboleSupp";
			this.radMenuItemSymboleSupp.Text = "Supprimer";
			this.radMenuItemSymboleSupp.ToolTipText = "Supprime ce symbole";
			this.radMenuItemSymboleSupp.UseCompatibleTextRendering = false;
			this.radMenuItemSymboleSupp.Click += new System.EventHandler(this.radMenuItemSymboleSupp_Click);
			// 
			// radMenuSeparatorItem11
			// 
			this.radMenuSeparatorItem11.Name = "radMenuSeparatorItem11";
			this.radMenuSeparatorItem11.Text = "radMenuSeparatorItem11";
			this.radMenuSeparatorItem11.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radMenuItemSymboleAjouterMode
			// 
			this.radMenuItemSymboleAjouterMode.Name = "radMenuItemSymboleAjouterMode";
			this.radMenuItemSymboleAjouterMode.Text = "Ajouter mode d'implantation";
			this.radMenuItemSymboleAjouterMode.ToolTipText = "Ajoute un mode d'implantation";
			this.radMenuItemSymboleAjouterMode.Click += new System.EventHandler(this.radMenuItemSymboleAjouterMode_Click);
			// 
			// radContextMenuModeImplantationEquip
			// 
			this.radContextMenuModeImplantationEquip.Items.AddRange(new Telerik.WinControls.RadItem[] {
			this.radMenuItemModeImplantationModif,
			this.radMenuItemModeImplantationRename,
			this.radMenuSeparatorItem10,
			this.radMenuItemModeImplantationSupp});
			// 
			// radMenuItemModeImplantationModif
			// 
			this.radMenuItemModeImplantationModif.Name = "radMenuItemModeImplantationModif";
			this.radMenuItemModeImplantationModif.Text = "Modifier";
			this.radMenuItemModeImplantationModif.ToolTipText = "Modifie cet équipement";
			this.radMenuItemModeImplantationModif.UseCompatibleTextRendering = false;
			this.radMenuItemModeImplantationModif.Click += new System.EventHandler(this.radMenuItemModeImplantationModif_Click);
			// 
			// radMenuItemModeImplantationRename
			// 
			this.radMenuItemModeImplantationRename.Name = "radMenuItemModeImplantationRename";
			this.radMenuItemModeImplantationRename.Text = "Renommer";
			this.radMenuItemModeImplantationRename.ToolTipText = "Renomme cet équipement";
			this.radMenuItemModeImplantationRename.UseCompatibleTextRendering = false;
			this.radMenuItemModeImplantationRename.Click += new System.EventHandler(this.radMenuItemModeImplantationRename_Click);
			// 
			// radMenuSeparatorItem10
			// 
			this.radMenuSeparatorItem10.Name = "radMenuSeparatorItem10";
			this.radMenuSeparatorItem10.Text = "radMenuSeparatorItem6";
			this.radMenuSeparatorItem10.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radMenuSeparatorItem10.UseCompatibleTextRendering = false;
			// 
			// radMenuItemModeImplantationSupp
			// 
			this.radMenuItemModeImplantationSupp.Name = "radMenuItemModeImplantationSupp";
			this.radMenuItemModeImplantationSupp.Text = "Supprimer";
			this.radMenuItemModeImplantationSupp.ToolTipText = "Supprime cet équipement";
			this.radMenuItemModeImplantationSupp.UseCompatibleTextRendering = false;
			this.radMenuItemModeImplantationSupp.Click += new System.EventHandler(this.radMenuItemModeImplantationSupp_Click);
			// 
			// TreeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(251, 397);
			this.Controls.Add(this.radTreeView);
			this.Name = "TreeForm";
			// 
			// 
			// 
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "La configuration";
			((System.ComponentModel.ISupportInitialize)(this.radTreeView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Telerik.WinControls.UI.RadTreeView radTreeView;
		private Telerik.WinControls.UI.RadContextMenu radContextMenuDonnees;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemDataChange;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemDataSupprimer;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemDataVersHaut;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemDataVersBas;
		private Telerik.WinControls.UI.RadContextMenu radContextMenuGroupeDonnees;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemDataGroupVersBas;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemDataGroupVersHaut;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemDataGroupRename;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem3;
		private Telerik.WinControls.UI.RadContextMenu radContextMenuRootDonnees;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemDataRootPrevisualiser;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemDataNewFromGroup;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem4;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemDataNewFromRoot;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem5;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemDataGroupNew;
		private Telerik.WinControls.UI.RadContextMenu radContextMenuRootCartouche;
		private Telerik.WinControls.UI.RadContextMenu radContextMenuCartouche;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemCartoucheNew;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemCartoucheOuvrir;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemCartoucheRename;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem6;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemCartoucheSupprimer;
		private Telerik.WinControls.UI.RadContextMenu radContextMenuRootExcel;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemExcelNew;
		private Telerik.WinControls.UI.RadContextMenu radContextMenuExcel;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemExcelOuvrir;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemExcelRename;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem7;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemExcelSupprimer;
		private Telerik.WinControls.UI.RadContextMenu radContextMenuRootEquipements;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemCategorieEquipNew;
		private Telerik.WinControls.UI.RadContextMenu radContextMenuCategorieEquip;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemDessinEquipNew;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemCategorieEquipRename;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem8;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemCategorieEquipSupp;
		private Telerik.WinControls.UI.RadContextMenu radContextMenuEquipement;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemSymboleOuvrir;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemSymboleRename;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemSymboleChangerCateg;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem9;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemSymboleSupp;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemSymboleAjouterMode;
		private Telerik.WinControls.UI.RadContextMenu radContextMenuModeImplantationEquip;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemModeImplantationModif;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemModeImplantationRename;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem10;
		private Telerik.WinControls.UI.RadMenuItem radMenuItemModeImplantationSupp;
		private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem11;
	}
}
