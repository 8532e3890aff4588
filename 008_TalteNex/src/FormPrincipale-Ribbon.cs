/*
 * Builds the ribbon's tabs, groups and buttons, and wires their clicks to the form's handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Telerik.WinControls;
using Telerik.WinControls.UI;


using VizaExt;


namespace TalteNex
{

    public partial class FormPrincipale : RadRibbonForm
    {

        /// <summary>
        /// Button images are loaded from the form's resources, keyed by element name.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrincipale));

            // 
            // radButtonElementMesurerDisto3D
            // 
            this.radButtonElementMesurerDisto3D.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementMesurerDisto3D.ToolTipText = "Lance une mesure avec le 3D Disto";
            this.radButtonElementMesurerDisto3D.Click += new System.EventHandler(this.toolStripBtnMesurerLeica3D_Click);
            // 
            // ribbonTabObjets
            // 
            this.ribbonTabObjets.IsSelected = true;
            this.ribbonTabObjets.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroupBatiment,
            this.radRibbonBarGroupOuvertures,
            this.radRibbonBarGroupObjetAutre,
            this.radRibbonBarGroupDessinContrainte});
            this.ribbonTabObjets.KeyTip = "O";
            this.ribbonTabObjets.Name = "ribbonTabObjets";
            this.ribbonTabObjets.Text = "Objets";
            this.ribbonTabObjets.UseMnemonic = false;
            // 
            // radRibbonBarGroupBatiment
            // 
            this.radRibbonBarGroupBatiment.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementDessinMur,
            this.radToggleButtonElementDessinPlafond,
            this.radRibbonBarButtonGroupDessinObjBat,
            this.radToggleButtonElementDessinPoteauGrand});
            this.radRibbonBarGroupBatiment.Name = "radRibbonBarGroupBatiment";
            this.radRibbonBarGroupBatiment.Text = "Bâtiment";
            // 
            // radToggleButtonElementDessinMur
            // 
            this.radToggleButtonElementDessinMur.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinMur.Image")));
            this.radToggleButtonElementDessinMur.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDessinMur.Name = "radToggleButtonElementDessinMur";
            this.radToggleButtonElementDessinMur.ReadOnly = false;
            this.radToggleButtonElementDessinMur.Text = "Parois";
            this.radToggleButtonElementDessinMur.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementDessinMur.ToolTipText = "Création, modification ou suppression des parois de la pièce courante";
            this.radToggleButtonElementDessinMur.Click += new System.EventHandler(this.menuDessinMurs_Click);
            // 
            // radToggleButtonElementDessinPlafond
            // 

            this.radToggleButtonElementDessinPlafond.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinPlafond.Image")));
            this.radToggleButtonElementDessinPlafond.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDessinPlafond.Name = "radToggleButtonElementDessinPlafond";
            this.radToggleButtonElementDessinPlafond.ReadOnly = false;
            this.radToggleButtonElementDessinPlafond.Text = "Plafond";
            this.radToggleButtonElementDessinPlafond.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementDessinPlafond.ToolTipText = "Définie la hauteur et la forme du plafond de la pièce en cours";
            this.radToggleButtonElementDessinPlafond.Click += new System.EventHandler(this.menuHauteurPlafond_Click);
            // 
            // radRibbonBarButtonGroupDessinObjBat
            // 
            this.radRibbonBarButtonGroupDessinObjBat.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementDessinPoteau,
            this.radToggleButtonElementDessinPoutres,
            this.radToggleButtonElementDessinObjets3D});
            this.radRibbonBarButtonGroupDessinObjBat.Name = "radRibbonBarButtonGroupDessinObjBat";
            this.radRibbonBarButtonGroupDessinObjBat.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupDessinObjBat.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupDessinObjBat.ShowBackColor = false;
            this.radRibbonBarButtonGroupDessinObjBat.ShowBorder = false;
            this.radRibbonBarButtonGroupDessinObjBat.Text = "";
            // 
            // radToggleButtonElementDessinPoteau
            // 
            this.radToggleButtonElementDessinPoteau.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinPoteau.Image")));
            this.radToggleButtonElementDessinPoteau.Name = "radToggleButtonElementDessinPoteau";
            this.radToggleButtonElementDessinPoteau.ReadOnly = false;
            this.radToggleButtonElementDessinPoteau.Text = " Poteaux";
            this.radToggleButtonElementDessinPoteau.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementDessinPoteau.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementDessinPoteau.ToolTipText = "Création ou suppression des poteaux de la pièce courante";
            this.radToggleButtonElementDessinPoteau.Click += new System.EventHandler(this.menuDessinPoteaux_Click);
            // 
            // radToggleButtonElementDessinPoutres
            // 
            this.radToggleButtonElementDessinPoutres.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinPoutres.Image")));
            this.radToggleButtonElementDessinPoutres.Name = "radToggleButtonElementDessinPoutres";
            this.radToggleButtonElementDessinPoutres.ReadOnly = false;
            this.radToggleButtonElementDessinPoutres.Text = " Poutres";
            this.radToggleButtonElementDessinPoutres.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementDessinPoutres.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementDessinPoutres.ToolTipText = "Création de poutres dans la pièce courante";
            this.radToggleButtonElementDessinPoutres.Click += new System.EventHandler(this.poutresToolStripMenuItem_Click);
            // 
            // radToggleButtonElementDessinObjets3D
            // 
            this.radToggleButtonElementDessinObjets3D.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinObjets3D.Image")));
            this.radToggleButtonElementDessinObjets3D.Name = "radToggleButtonElementDessinObjets3D";
            this.radToggleButtonElementDessinObjets3D.ReadOnly = false;
            this.radToggleButtonElementDessinObjets3D.Text = " Autres objets";
            this.radToggleButtonElementDessinObjets3D.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementDessinObjets3D.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementDessinObjets3D.ToolTipText = "Création d\'objets 3D dans la pièce courante";
            this.radToggleButtonElementDessinObjets3D.Click += new System.EventHandler(this.objets3DToolStripMenuItem_Click);
            // 
            // radToggleButtonElementDessinPoteauGrand
            // 
            this.radToggleButtonElementDessinPoteauGrand.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinPoteauGrand.Image")));
            this.radToggleButtonElementDessinPoteauGrand.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDessinPoteauGrand.Name = "radToggleButtonElementDessinPoteauGrand";
            this.radToggleButtonElementDessinPoteauGrand.ReadOnly = false;
            this.radToggleButtonElementDessinPoteauGrand.Text = "Poteaux";
            this.radToggleButtonElementDessinPoteauGrand.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementDessinPoteauGrand.ToolTipText = "Création ou suppression des poteaux de la pièce courante";
            this.radToggleButtonElementDessinPoteauGrand.Click += new System.EventHandler(this.menuDessinPoteaux_Click);
            // 
            // radRibbonBarGroupOuvertures
            // 
            this.radRibbonBarGroupOuvertures.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementDessinOuverture,
            this.radRibbonBarButtonGroupOuverture});
            this.radRibbonBarGroupOuvertures.Name = "radRibbonBarGroupOuvertures";
            this.radRibbonBarGroupOuvertures.Text = "Ouvertures";
            // 
            // radToggleButtonElementDessinOuverture
            // 
            this.radToggleButtonElementDessinOuverture.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinOuverture.Image")));
            this.radToggleButtonElementDessinOuverture.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDessinOuverture.Name = "radToggleButtonElementDessinOuverture";
            this.radToggleButtonElementDessinOuverture.ReadOnly = false;
            this.radToggleButtonElementDessinOuverture.Text = "Ouvertures";
            this.radToggleButtonElementDessinOuverture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementDessinOuverture.ToolTipText = "Création, modification ou suppression d\'ouvertures simples";
            this.radToggleButtonElementDessinOuverture.Click += new System.EventHandler(this.menuDessinOuverturesSimples_Click);
            // 
            // radRibbonBarButtonGroupOuverture
            // 
            this.radRibbonBarButtonGroupOuverture.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementDessinOuvEmbrasure,
            this.radToggleButtonElementDessinOuvAutresPieces});
            this.radRibbonBarButtonGroupOuverture.Name = "radRibbonBarButtonGroupOuverture";
            this.radRibbonBarButtonGroupOuverture.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupOuverture.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupOuverture.ShowBackColor = false;
            this.radRibbonBarButtonGroupOuverture.ShowBorder = false;
            this.radRibbonBarButtonGroupOuverture.Text = "";
            // 
            // radToggleButtonElementDessinOuvEmbrasure
            // 
            this.radToggleButtonElementDessinOuvEmbrasure.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinOuvEmbrasure.Image")));
            this.radToggleButtonElementDessinOuvEmbrasure.Name = "radToggleButtonElementDessinOuvEmbrasure";
            this.radToggleButtonElementDessinOuvEmbrasure.ReadOnly = false;
            this.radToggleButtonElementDessinOuvEmbrasure.Text = "Ouvertures à embrasures";
            this.radToggleButtonElementDessinOuvEmbrasure.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementDessinOuvEmbrasure.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementDessinOuvEmbrasure.ToolTipText = "Création, modification ou suppression d\'ouvertures à embrasures complexes ";
            this.radToggleButtonElementDessinOuvEmbrasure.Click += new System.EventHandler(this.menuDessinOuverturesComplexes_Click);
            // 
            // radToggleButtonElementDessinOuvAutresPieces
            // 
            this.radToggleButtonElementDessinOuvAutresPieces.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinOuvAutresPieces.Image")));
            this.radToggleButtonElementDessinOuvAutresPieces.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radToggleButtonElementDessinOuvAutresPieces.Name = "radToggleButtonElementDessinOuvAutresPieces";
            this.radToggleButtonElementDessinOuvAutresPieces.Padding = new System.Windows.Forms.Padding(0);
            this.radToggleButtonElementDessinOuvAutresPieces.ReadOnly = false;
            this.radToggleButtonElementDessinOuvAutresPieces.Text = "Ouvertures d\'autres pièces";
            this.radToggleButtonElementDessinOuvAutresPieces.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementDessinOuvAutresPieces.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementDessinOuvAutresPieces.ToolTipText = "Insère des ouvertures saisies dans des pièces du même niveau";
            this.radToggleButtonElementDessinOuvAutresPieces.Click += new System.EventHandler(this.menuChoixOuvertures_Click);
            // 
            // radRibbonBarGroupObjetAutre
            // 
            this.radRibbonBarGroupObjetAutre.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementDessinPoints,
            this.radToggleButtonElementDessinEquipements});
            this.radRibbonBarGroupObjetAutre.Name = "radRibbonBarGroupObjetAutre";
            this.radRibbonBarGroupObjetAutre.Text = "Autres";
            // 
            // radToggleButtonElementDessinPoints
            // 
            this.radToggleButtonElementDessinPoints.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinPoints.Image")));
            this.radToggleButtonElementDessinPoints.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDessinPoints.Name = "radToggleButtonElementDessinPoints";
            this.radToggleButtonElementDessinPoints.ReadOnly = false;
            this.radToggleButtonElementDessinPoints.Text = "Points";
            this.radToggleButtonElementDessinPoints.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementDessinPoints.ToolTipText = "Création, modification ou suppression des points de la pièce courante";
            this.radToggleButtonElementDessinPoints.Click += new System.EventHandler(this.menuDessinPoints_Click);
            // 
            // radToggleButtonElementDessinEquipements
            // 
            this.radToggleButtonElementDessinEquipements.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinEquipements.Image")));
            this.radToggleButtonElementDessinEquipements.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDessinEquipements.Name = "radToggleButtonElementDessinEquipements";
            this.radToggleButtonElementDessinEquipements.ReadOnly = false;
            this.radToggleButtonElementDessinEquipements.Text = "Equipements";
            this.radToggleButtonElementDessinEquipements.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementDessinEquipements.ToolTipText = "Ajout ou suppression d\'équipements dans la pièce courante";
            this.radToggleButtonElementDessinEquipements.Click += new System.EventHandler(this.menuDessinEquipements_Click);
            // 
            // radRibbonBarGroupDessinContrainte
            // 
            this.radRibbonBarGroupDessinContrainte.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroupDessinContraintes});
            this.radRibbonBarGroupDessinContrainte.Name = "radRibbonBarGroupDessinContrainte";
            this.radRibbonBarGroupDessinContrainte.Text = "Contraintes";
            // 
            // radRibbonBarButtonGroupDessinContraintes
            // 
            this.radRibbonBarButtonGroupDessinContraintes.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementDessinAnglesDroits,
            this.radToggleButtonElementDessinParallélismes,
            this.radToggleButtonElementDessinLiaisons});
            this.radRibbonBarButtonGroupDessinContraintes.Name = "radRibbonBarButtonGroupDessinContraintes";
            this.radRibbonBarButtonGroupDessinContraintes.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupDessinContraintes.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupDessinContraintes.ShowBackColor = false;
            this.radRibbonBarButtonGroupDessinContraintes.ShowBorder = false;
            this.radRibbonBarButtonGroupDessinContraintes.Text = "";
            // 
            // radToggleButtonElementDessinAnglesDroits
            // 
            this.radToggleButtonElementDessinAnglesDroits.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinAnglesDroits.Image")));
            this.radToggleButtonElementDessinAnglesDroits.Name = "radToggleButtonElementDessinAnglesDroits";
            this.radToggleButtonElementDessinAnglesDroits.ReadOnly = false;
            this.radToggleButtonElementDessinAnglesDroits.Text = " Angles droits";
            this.radToggleButtonElementDessinAnglesDroits.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementDessinAnglesDroits.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementDessinAnglesDroits.ToolTipText = "Ajout ou suppression des angles droits dans la pièce courante";
            this.radToggleButtonElementDessinAnglesDroits.Click += new System.EventHandler(this.menuDessinAngles_Click);
            // 
            // radToggleButtonElementDessinParallélismes
            // 
            this.radToggleButtonElementDessinParallélismes.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinParallélismes.Image")));
            this.radToggleButtonElementDessinParallélismes.Name = "radToggleButtonElementDessinParallélismes";
            this.radToggleButtonElementDessinParallélismes.ReadOnly = false;
            this.radToggleButtonElementDessinParallélismes.Text = " Parallélismes";
            this.radToggleButtonElementDessinParallélismes.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementDessinParallélismes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementDessinParallélismes.ToolTipText = "Ajout ou suppression des parallélismes dans la pièce courante";
            this.radToggleButtonElementDessinParallélismes.Click += new System.EventHandler(this.menuDessinParalleles_Click);
            // 
            // radToggleButtonElementDessinLiaisons
            // 
            this.radToggleButtonElementDessinLiaisons.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDessinLiaisons.Image")));
            this.radToggleButtonElementDessinLiaisons.Name = "radToggleButtonElementDessinLiaisons";
            this.radToggleButtonElementDessinLiaisons.ReadOnly = false;
            this.radToggleButtonElementDessinLiaisons.Text = " Liaisons pièces";
            this.radToggleButtonElementDessinLiaisons.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementDessinLiaisons.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementDessinLiaisons.ToolTipText = "Ajout de liaisons par parois mitoyennes ou prolongement";
            this.radToggleButtonElementDessinLiaisons.Click += new System.EventHandler(this.liaisonsEntrePiècesToolStripMenuItem_Click);
            // 
            // ribbonTabBatiment
            // 
            this.ribbonTabBatiment.IsSelected = false;
            this.ribbonTabBatiment.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroupBatNiveau,
            this.radRibbonBarGroupOuvertureNiveau,
            this.radRibbonBarGroupPieceDansNiveau,
            this.radRibbonBarGroupContourExt,
            this.radRibbonBarGroupOssature});
            this.ribbonTabBatiment.KeyTip = "B";
            this.ribbonTabBatiment.Name = "ribbonTabBatiment";
            this.ribbonTabBatiment.Text = "Bâtiment";
            this.ribbonTabBatiment.UseMnemonic = false;
            // 
            // radRibbonBarGroupBatNiveau
            // 
            this.radRibbonBarGroupBatNiveau.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementNiveauOrganiser,
            this.radButtonElementNiveauAltitude,
            this.radRibbonBarButtonGroupBatNiveau});
            this.radRibbonBarGroupBatNiveau.Name = "radRibbonBarGroupBatNiveau";
            this.radRibbonBarGroupBatNiveau.Text = "Niveau";
            // 
            // radButtonElementNiveauOrganiser
            // 
            this.radButtonElementNiveauOrganiser.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementNiveauOrganiser.Image")));
            this.radButtonElementNiveauOrganiser.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementNiveauOrganiser.Name = "radButtonElementNiveauOrganiser";
            this.radButtonElementNiveauOrganiser.Text = "Réorganiser";
            this.radButtonElementNiveauOrganiser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementNiveauOrganiser.ToolTipText = "Modifie le numéro d\'empilement des niveaux";
            this.radButtonElementNiveauOrganiser.Click += new System.EventHandler(this.menuReorganiserNiv_Click);
            // 
            // radButtonElementNiveauAltitude
            // 
            this.radButtonElementNiveauAltitude.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementNiveauAltitude.Image")));
            this.radButtonElementNiveauAltitude.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementNiveauAltitude.Name = "radButtonElementNiveauAltitude";
            this.radButtonElementNiveauAltitude.Text = "Altitude";
            this.radButtonElementNiveauAltitude.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementNiveauAltitude.ToolTipText = "Modifie l\'altitude des niveaux";
            this.radButtonElementNiveauAltitude.Click += new System.EventHandler(this.menuAltitudeNiv_Click);
            // 
            // radRibbonBarButtonGroupBatNiveau
            // 
            this.radRibbonBarButtonGroupBatNiveau.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementRegrouperSurface,
            this.radToggleButtonElementPositionNiveau,
            this.radToggleButtonElementRecalculPosPieces});
            this.radRibbonBarButtonGroupBatNiveau.Name = "radRibbonBarButtonGroupBatNiveau";
            this.radRibbonBarButtonGroupBatNiveau.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupBatNiveau.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupBatNiveau.ShowBackColor = false;
            this.radRibbonBarButtonGroupBatNiveau.ShowBorder = false;
            this.radRibbonBarButtonGroupBatNiveau.Text = "";
            // 
            // radToggleButtonElementRegrouperSurface
            // 
            this.radToggleButtonElementRegrouperSurface.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementRegrouperSurface.Image")));
            this.radToggleButtonElementRegrouperSurface.Name = "radToggleButtonElementRegrouperSurface";
            this.radToggleButtonElementRegrouperSurface.ReadOnly = false;
            this.radToggleButtonElementRegrouperSurface.Text = "Regrouper des surfaces";
            this.radToggleButtonElementRegrouperSurface.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementRegrouperSurface.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementRegrouperSurface.ToolTipText = "Rassemble les dimensions de plusieurs pièces";
            this.radToggleButtonElementRegrouperSurface.Click += new System.EventHandler(this.regrouperDesSurfacesToolStripMenuItem_Click);
            // 
            // radToggleButtonElementPositionNiveau
            // 
            this.radToggleButtonElementPositionNiveau.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementPositionNiveau.Image")));
            this.radToggleButtonElementPositionNiveau.Name = "radToggleButtonElementPositionNiveau";
            this.radToggleButtonElementPositionNiveau.ReadOnly = false;
            this.radToggleButtonElementPositionNiveau.Text = "Repositionner le niveau";
            this.radToggleButtonElementPositionNiveau.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementPositionNiveau.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementPositionNiveau.ToolTipText = "Repositionne le niveau courant en modifiant l\'orientation et la position du repère" +
    "";
            this.radToggleButtonElementPositionNiveau.Click += new System.EventHandler(this.menuPositionnerNiveau_Click);
            // 
            // radToggleButtonElementRecalculPosPieces
            // 
            this.radToggleButtonElementRecalculPosPieces.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementRecalculPosPieces.Image")));
            this.radToggleButtonElementRecalculPosPieces.Name = "radToggleButtonElementRecalculPosPieces";
            this.radToggleButtonElementRecalculPosPieces.ReadOnly = false;
            this.radToggleButtonElementRecalculPosPieces.Text = "Recalculer position pièces";
            this.radToggleButtonElementRecalculPosPieces.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementRecalculPosPieces.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementRecalculPosPieces.ToolTipText = "Recalcul la positionne les pièces les unes par rapport aux autres";
            this.radToggleButtonElementRecalculPosPieces.Click += new System.EventHandler(this.positionDesPiècesToolStripMenuItem_Click);
            // 
            // radRibbonBarGroupOuvertureNiveau
            // 
            this.radRibbonBarGroupOuvertureNiveau.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementDeplaceOuvDansNiveau});
            this.radRibbonBarGroupOuvertureNiveau.Name = "radRibbonBarGroupOuvertureNiveau";
            this.radRibbonBarGroupOuvertureNiveau.Text = "Ouverture";
            // 
            // radToggleButtonElementDeplaceOuvDansNiveau
            // 
            this.radToggleButtonElementDeplaceOuvDansNiveau.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDeplaceOuvDansNiveau.Image")));
            this.radToggleButtonElementDeplaceOuvDansNiveau.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDeplaceOuvDansNiveau.Name = "radToggleButtonElementDeplaceOuvDansNiveau";
            this.radToggleButtonElementDeplaceOuvDansNiveau.ReadOnly = false;
            this.radToggleButtonElementDeplaceOuvDansNiveau.Text = "Déplacer";
            this.radToggleButtonElementDeplaceOuvDansNiveau.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementDeplaceOuvDansNiveau.ToolTipText = "Déplace une ouverture dans le niveau";
            this.radToggleButtonElementDeplaceOuvDansNiveau.Click += new System.EventHandler(this.menuDeplacerOuv_Click);
            // 
            // radRibbonBarGroupPieceDansNiveau
            // 
            this.radRibbonBarGroupPieceDansNiveau.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementIntegrerPieceDansNiveau,
            this.radRibbonBarButtonGroupPieceSelect});
            this.radRibbonBarGroupPieceDansNiveau.Name = "radRibbonBarGroupPieceDansNiveau";
            this.radRibbonBarGroupPieceDansNiveau.Text = "Pièce sélectionnée";
            // 
            // radToggleButtonElementIntegrerPieceDansNiveau
            // 
            this.radToggleButtonElementIntegrerPieceDansNiveau.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementIntegrerPieceDansNiveau.Image")));
            this.radToggleButtonElementIntegrerPieceDansNiveau.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementIntegrerPieceDansNiveau.Name = "radToggleButtonElementIntegrerPieceDansNiveau";
            this.radToggleButtonElementIntegrerPieceDansNiveau.ReadOnly = false;
            this.radToggleButtonElementIntegrerPieceDansNiveau.Text = "Intégrer";
            this.radToggleButtonElementIntegrerPieceDansNiveau.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementIntegrerPieceDansNiveau.ToolTipText = "Intègre la pièce sélectionnée dans le niveau";
            this.radToggleButtonElementIntegrerPieceDansNiveau.Click += new System.EventHandler(this.menuIntegrerPiece_Click);
            // 
            // radRibbonBarButtonGroupPieceSelect
            // 
            this.radRibbonBarButtonGroupPieceSelect.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementDecalerPiece,
            this.radToggleButtonElementAlignerPiece,
            this.radToggleButtonElementRotationPiece});
            this.radRibbonBarButtonGroupPieceSelect.Name = "radRibbonBarButtonGroupPieceSelect";
            this.radRibbonBarButtonGroupPieceSelect.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupPieceSelect.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupPieceSelect.ShowBackColor = false;
            this.radRibbonBarButtonGroupPieceSelect.ShowBorder = false;
            this.radRibbonBarButtonGroupPieceSelect.Text = "";
            // 
            // radToggleButtonElementDecalerPiece
            // 
            this.radToggleButtonElementDecalerPiece.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDecalerPiece.Image")));
            this.radToggleButtonElementDecalerPiece.Name = "radToggleButtonElementDecalerPiece";
            this.radToggleButtonElementDecalerPiece.ReadOnly = false;
            this.radToggleButtonElementDecalerPiece.Text = "Décaler";
            this.radToggleButtonElementDecalerPiece.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementDecalerPiece.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementDecalerPiece.ToolTipText = "Translation de la ou des pièces sélectionnées";
            this.radToggleButtonElementDecalerPiece.Click += new System.EventHandler(this.menuDecalerPiece_Click);
            // 
            // radToggleButtonElementAlignerPiece
            // 
            this.radToggleButtonElementAlignerPiece.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementAlignerPiece.Image")));
            this.radToggleButtonElementAlignerPiece.Name = "radToggleButtonElementAlignerPiece";
            this.radToggleButtonElementAlignerPiece.ReadOnly = false;
            this.radToggleButtonElementAlignerPiece.Text = "Aligner";
            this.radToggleButtonElementAlignerPiece.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementAlignerPiece.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementAlignerPiece.ToolTipText = "Alignement sur un mur de la ou des pièces sélectionnées";
            this.radToggleButtonElementAlignerPiece.Click += new System.EventHandler(this.menuAlignerPiece_Click);
            // 
            // radToggleButtonElementRotationPiece
            // 
            this.radToggleButtonElementRotationPiece.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementRotationPiece.Image")));
            this.radToggleButtonElementRotationPiece.Name = "radToggleButtonElementRotationPiece";
            this.radToggleButtonElementRotationPiece.ReadOnly = false;
            this.radToggleButtonElementRotationPiece.Text = "Tourner";
            this.radToggleButtonElementRotationPiece.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementRotationPiece.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementRotationPiece.ToolTipText = "Rotation de la ou des pièces sélectionnées";
            this.radToggleButtonElementRotationPiece.Click += new System.EventHandler(this.menuRotationPiece_Click);
            // 
            // radRibbonBarGroupContourExt
            // 
            this.radRibbonBarGroupContourExt.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownButtonElementCreerContourExterieur,
            this.radRibbonBarButtonGroupContourExt});
            this.radRibbonBarGroupContourExt.Name = "radRibbonBarGroupContourExt";
            this.radRibbonBarGroupContourExt.Text = "Contour extérieur";
            // 
            // radDropDownButtonElementCreerContourExterieur
            // 
            this.radDropDownButtonElementCreerContourExterieur.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementCreerContourExterieur.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementCreerContourExterieur.ExpandArrowButton = false;
            this.radDropDownButtonElementCreerContourExterieur.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElementCreerContourExterieur.Image")));
            this.radDropDownButtonElementCreerContourExterieur.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radDropDownButtonElementCreerContourExterieur.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemCreerContExtAuto,
            this.radMenuItemCreerContExtManuelle,
            this.radMenuItemCreerContExtCopie,
            this.radMenuItemCreerContExtImport});
            this.radDropDownButtonElementCreerContourExterieur.Name = "radDropDownButtonElementCreerContourExterieur";
            this.radDropDownButtonElementCreerContourExterieur.Text = "Création";
            this.radDropDownButtonElementCreerContourExterieur.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radDropDownButtonElementCreerContourExterieur.ToolTipText = "Création du contour extérieur";
            this.radDropDownButtonElementCreerContourExterieur.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radDropDownButtonElementCreerContourExterieur_DropDownOpening);
            // 
            // radMenuItemCreerContExtAuto
            // 
            this.radMenuItemCreerContExtAuto.CheckOnClick = true;
            this.radMenuItemCreerContExtAuto.Name = "radMenuItemCreerContExtAuto";
            this.radMenuItemCreerContExtAuto.Text = "Création automatique";
            this.radMenuItemCreerContExtAuto.ToolTipText = "Création automatique du contour extérieur";
            this.radMenuItemCreerContExtAuto.Click += new System.EventHandler(this.menuCreerContourAuto_Click);
            // 
            // radMenuItemCreerContExtManuelle
            // 
            this.radMenuItemCreerContExtManuelle.Name = "radMenuItemCreerContExtManuelle";
            this.radMenuItemCreerContExtManuelle.Text = "Création manuelle";
            this.radMenuItemCreerContExtManuelle.ToolTipText = "Création manuelle du contour extérieur";
            this.radMenuItemCreerContExtManuelle.Click += new System.EventHandler(this.menuCreerContourManu_Click);
            // 
            // radMenuItemCreerContExtCopie
            // 
            this.radMenuItemCreerContExtCopie.Name = "radMenuItemCreerContExtCopie";
            this.radMenuItemCreerContExtCopie.Text = "Copie depuis un niveau";
            this.radMenuItemCreerContExtCopie.ToolTipText = "Création par copie du contour extérieur d\'un autre niveau";
            this.radMenuItemCreerContExtCopie.Click += new System.EventHandler(this.menuCopieContour_Click);
            // 
            // radMenuItemCreerContExtImport
            // 
            this.radMenuItemCreerContExtImport.Name = "radMenuItemCreerContExtImport";
            this.radMenuItemCreerContExtImport.Text = "Import dxf-dwg";
            this.radMenuItemCreerContExtImport.ToolTipText = "Import en dxf-dwg d\'un contour extérieur";
            this.radMenuItemCreerContExtImport.Click += new System.EventHandler(this.importdxfdwgContourExttoolStripMenu_Click);
            // 
            // radRibbonBarButtonGroupContourExt
            // 
            this.radRibbonBarButtonGroupContourExt.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementModifierContExt,
            this.radButtonElementSuppContExt});
            this.radRibbonBarButtonGroupContourExt.Name = "radRibbonBarButtonGroupContourExt";
            this.radRibbonBarButtonGroupContourExt.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupContourExt.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupContourExt.ShowBackColor = false;
            this.radRibbonBarButtonGroupContourExt.ShowBorder = false;
            this.radRibbonBarButtonGroupContourExt.Text = "";
            // 
            // radToggleButtonElementModifierContExt
            // 
            this.radToggleButtonElementModifierContExt.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementModifierContExt.Image")));
            this.radToggleButtonElementModifierContExt.Name = "radToggleButtonElementModifierContExt";
            this.radToggleButtonElementModifierContExt.ReadOnly = false;
            this.radToggleButtonElementModifierContExt.Text = "Modifier";
            this.radToggleButtonElementModifierContExt.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementModifierContExt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementModifierContExt.ToolTipText = "Modification du contour extérieur du niveau";
            this.radToggleButtonElementModifierContExt.Click += new System.EventHandler(this.menuModifContour_Click);
            // 
            // radButtonElementSuppContExt
            // 
            this.radButtonElementSuppContExt.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementSuppContExt.Image")));
            this.radButtonElementSuppContExt.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radButtonElementSuppContExt.Name = "radButtonElementSuppContExt";
            this.radButtonElementSuppContExt.ShowBorder = false;
            this.radButtonElementSuppContExt.Text = "Supprimer";
            this.radButtonElementSuppContExt.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonElementSuppContExt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElementSuppContExt.ToolTipText = "Suppression du contour extérieur du niveau";
            this.radButtonElementSuppContExt.Click += new System.EventHandler(this.menuSuppContour_Click);
            // 
            // radRibbonBarGroupOssature
            // 
            this.radRibbonBarGroupOssature.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementCreerOssature,
            this.radRibbonBarButtonGroupOssature,
            this.radDropDownButtonElementMonterOssature});
            this.radRibbonBarGroupOssature.Name = "radRibbonBarGroupOssature";
            this.radRibbonBarGroupOssature.Text = "Ossature";
            // 
            // radButtonElementCreerOssature
            // 
            this.radButtonElementCreerOssature.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementCreerOssature.Image")));
            this.radButtonElementCreerOssature.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementCreerOssature.Name = "radButtonElementCreerOssature";
            this.radButtonElementCreerOssature.Text = "Création";
            this.radButtonElementCreerOssature.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementCreerOssature.ToolTipText = "Création automatique des murs du niveau";
            this.radButtonElementCreerOssature.Click += new System.EventHandler(this.créerMursToolStripMenuItem_Click);
            // 
            // radRibbonBarButtonGroupOssature
            // 
            this.radRibbonBarButtonGroupOssature.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementModifierOssature,
            this.radButtonElementSuppOssature});
            this.radRibbonBarButtonGroupOssature.Name = "radRibbonBarButtonGroupOssature";
            this.radRibbonBarButtonGroupOssature.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupOssature.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupOssature.ShowBackColor = false;
            this.radRibbonBarButtonGroupOssature.ShowBorder = false;
            this.radRibbonBarButtonGroupOssature.Text = "";
            // 
            // radToggleButtonElementModifierOssature
            // 
            this.radToggleButtonElementModifierOssature.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementModifierOssature.Image")));
            this.radToggleButtonElementModifierOssature.Name = "radToggleButtonElementModifierOssature";
            this.radToggleButtonElementModifierOssature.ReadOnly = false;
            this.radToggleButtonElementModifierOssature.Text = "Modifier";
            this.radToggleButtonElementModifierOssature.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementModifierOssature.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementModifierOssature.ToolTipText = "Modification des murs du niveau";
            this.radToggleButtonElementModifierOssature.Click += new System.EventHandler(this.modifierMursToolStripMenuItem_Click);
            // 
            // radButtonElementSuppOssature
            // 
            this.radButtonElementSuppOssature.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementSuppOssature.Image")));
            this.radButtonElementSuppOssature.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radButtonElementSuppOssature.Name = "radButtonElementSuppOssature";
            this.radButtonElementSuppOssature.ShowBorder = false;
            this.radButtonElementSuppOssature.Text = "Suppimer";
            this.radButtonElementSuppOssature.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonElementSuppOssature.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElementSuppOssature.ToolTipText = "Suppression de tous les murs du niveau";
            this.radButtonElementSuppOssature.Click += new System.EventHandler(this.supprimerMursToolStripMenuItem_Click);
            // 
            // radDropDownButtonElementMonterOssature
            // 
            this.radDropDownButtonElementMonterOssature.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementMonterOssature.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementMonterOssature.ExpandArrowButton = false;
            this.radDropDownButtonElementMonterOssature.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElementMonterOssature.Image")));
            this.radDropDownButtonElementMonterOssature.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radDropDownButtonElementMonterOssature.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemMonterOssatureDalle,
            this.radMenuItemMonterOssaturePlafond});
            this.radDropDownButtonElementMonterOssature.Name = "radDropDownButtonElementMonterOssature";
            this.radDropDownButtonElementMonterOssature.Text = "Monter";
            this.radDropDownButtonElementMonterOssature.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radDropDownButtonElementMonterOssature.ToolTipText = "Monter les murs et poteaux du niveau jusqu\'à...";
            // 
            // radMenuItemMonterOssatureDalle
            // 
            this.radMenuItemMonterOssatureDalle.Name = "radMenuItemMonterOssatureDalle";
            this.radMenuItemMonterOssatureDalle.Text = "Jusqu\'à la dalle supérieure";
            this.radMenuItemMonterOssatureDalle.ToolTipText = "Monter tous les murs et poteaux jusqu\'à la dalle supérieure";
            this.radMenuItemMonterOssatureDalle.Click += new System.EventHandler(this.monterJusquàLadalleSupérieureToolStripMenuItem_Click);
            // 
            // radMenuItemMonterOssaturePlafond
            // 
            this.radMenuItemMonterOssaturePlafond.Name = "radMenuItemMonterOssaturePlafond";
            this.radMenuItemMonterOssaturePlafond.Text = "Jusqu\'au plafond";
            this.radMenuItemMonterOssaturePlafond.ToolTipText = "Monter tous les murs et poteaux jusqu\'au plafond";
            this.radMenuItemMonterOssaturePlafond.Click += new System.EventHandler(this.monterJusquauplafondToolStripMenuItem_Click);
            // 
            // ribbonTabInformation
            // 
            this.ribbonTabInformation.IsSelected = false;
            this.ribbonTabInformation.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroupQualitatif,
            this.radRibbonBarGroupEtiquettes});
            this.ribbonTabInformation.KeyTip = "I";
            this.ribbonTabInformation.Name = "ribbonTabInformation";
            this.ribbonTabInformation.Text = "Informations";
            this.ribbonTabInformation.UseMnemonic = false;
            // 
            // radRibbonBarGroupQualitatif
            // 
            this.radRibbonBarGroupQualitatif.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementFichiersLies,
            this.radButtonElementDescriptions,
            this.radButtonElementZones,
            this.radToggleButtonElementLegendeZones});
            this.radRibbonBarGroupQualitatif.Name = "radRibbonBarGroupQualitatif";
            this.radRibbonBarGroupQualitatif.Text = "Qualitatives";
            // 
            // radButtonElementFichiersLies
            // 
            this.radButtonElementFichiersLies.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementFichiersLies.Image")));
            this.radButtonElementFichiersLies.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementFichiersLies.Name = "radButtonElementFichiersLies";
            this.radButtonElementFichiersLies.Text = "Fichiers liés";
            this.radButtonElementFichiersLies.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementFichiersLies.ToolTipText = "Modifie les fichiers liés à ou aux objets sélectionnés";
            this.radButtonElementFichiersLies.Click += new System.EventHandler(this.menuLesFichiersLies_Click);
            // 
            // radButtonElementDescriptions
            // 
            this.radButtonElementDescriptions.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementDescriptions.Image")));
            this.radButtonElementDescriptions.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementDescriptions.Name = "radButtonElementDescriptions";
            this.radButtonElementDescriptions.Text = "Descriptions";
            this.radButtonElementDescriptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementDescriptions.ToolTipText = "Modifie les descriptions portées sur le ou les objets sélectionnés";
            this.radButtonElementDescriptions.Click += new System.EventHandler(this.menuLesDescriptions_Click);
            // 
            // radButtonElementZones
            // 
            this.radButtonElementZones.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementZones.Image")));
            this.radButtonElementZones.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementZones.Name = "radButtonElementZones";
            this.radButtonElementZones.Text = "Zones";
            this.radButtonElementZones.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementZones.ToolTipText = "Gestion des zones dans le projet courant";
            this.radButtonElementZones.Click += new System.EventHandler(this.zonesToolStripMenuItem_Click);
            // 
            // radToggleButtonElementLegendeZones
            // 
            this.radToggleButtonElementLegendeZones.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementLegendeZones.Image")));
            this.radToggleButtonElementLegendeZones.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementLegendeZones.Name = "radToggleButtonElementLegendeZones";
            this.radToggleButtonElementLegendeZones.ReadOnly = false;
            this.radToggleButtonElementLegendeZones.Text = "Legende";
            this.radToggleButtonElementLegendeZones.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementLegendeZones.ToolTipText = "Affiche la légende des zones dans cette vue";
            this.radToggleButtonElementLegendeZones.Click += new System.EventHandler(this.radToggleButtonElementLegendeZones_Click);
            // 
            // radRibbonBarGroupEtiquettes
            // 
            this.radRibbonBarGroupEtiquettes.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementCreerOuConfigEtiquette,
            this.radRibbonBarButtonGroupConfigAll,
            this.radButtonElementEtqSelectionneObjet,
            this.radDropDownButtonElementEtqSupp});
            this.radRibbonBarGroupEtiquettes.Name = "radRibbonBarGroupEtiquettes";
            this.radRibbonBarGroupEtiquettes.Text = "Etiquettes";
            // 
            // radButtonElementCreerOuConfigEtiquette
            // 
            this.radButtonElementCreerOuConfigEtiquette.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementCreerOuConfigEtiquette.Image")));
            this.radButtonElementCreerOuConfigEtiquette.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementCreerOuConfigEtiquette.MinSize = new System.Drawing.Size(60, 0);
            this.radButtonElementCreerOuConfigEtiquette.Name = "radButtonElementCreerOuConfigEtiquette";
            this.radButtonElementCreerOuConfigEtiquette.Text = "Nouvelle";
            this.radButtonElementCreerOuConfigEtiquette.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementCreerOuConfigEtiquette.ToolTipText = "Création d\'une nouvelle étiquette";
            this.radButtonElementCreerOuConfigEtiquette.Click += new System.EventHandler(this.menuCreerOuConfigEtq_Click);
            // 
            // radRibbonBarButtonGroupConfigAll
            // 
            this.radRibbonBarButtonGroupConfigAll.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownButtonElementEtqCreerToutes,
            this.radDropDownButtonElementEtqSuivantDescrip,
            this.radButtonElementNumeroterAuto});
            this.radRibbonBarButtonGroupConfigAll.Name = "radRibbonBarButtonGroupConfigAll";
            this.radRibbonBarButtonGroupConfigAll.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupConfigAll.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupConfigAll.ShowBackColor = false;
            this.radRibbonBarButtonGroupConfigAll.ShowBorder = false;
            this.radRibbonBarButtonGroupConfigAll.Text = "";
            // 
            // radDropDownButtonElementEtqCreerToutes
            // 
            this.radDropDownButtonElementEtqCreerToutes.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementEtqCreerToutes.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementEtqCreerToutes.ExpandArrowButton = false;
            this.radDropDownButtonElementEtqCreerToutes.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElementEtqCreerToutes.Image")));
            this.radDropDownButtonElementEtqCreerToutes.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemEtqSurPoints,
            this.radMenuItemEtqSurParois,
            this.radMenuItemEtqSurOuvertures,
            this.radMenuItemEtqSurPieces,
            this.radMenuItemEtqSurObjets3D});
            this.radDropDownButtonElementEtqCreerToutes.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.radDropDownButtonElementEtqCreerToutes.Name = "radDropDownButtonElementEtqCreerToutes";
            this.radDropDownButtonElementEtqCreerToutes.Text = "Créer / Configurer toutes";
            this.radDropDownButtonElementEtqCreerToutes.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radDropDownButtonElementEtqCreerToutes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radDropDownButtonElementEtqCreerToutes.ToolTipText = "Création et configuration d\'étiquettes sur des types d\'objets";
            this.radDropDownButtonElementEtqCreerToutes.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radDropDownButtonElementEtqCreerToutes_DropDownOpening);
            // 
            // radMenuItemEtqSurPoints
            // 
            this.radMenuItemEtqSurPoints.Name = "radMenuItemEtqSurPoints";
            this.radMenuItemEtqSurPoints.Text = "Sur les points";
            this.radMenuItemEtqSurPoints.ToolTipText = "Création et configuration de toutes les étiquettes sur les points";
            this.radMenuItemEtqSurPoints.Click += new System.EventHandler(this.menuCreerEtqPts_Click);
            // 
            // radMenuItemEtqSurParois
            // 
            this.radMenuItemEtqSurParois.Name = "radMenuItemEtqSurParois";
            this.radMenuItemEtqSurParois.Text = "Sur les parois";
            this.radMenuItemEtqSurParois.ToolTipText = "Création et configuration de toutes les étiquettes sur les parois";
            this.radMenuItemEtqSurParois.Click += new System.EventHandler(this.menuCreerEtqSeg_Click);
            // 
            // radMenuItemEtqSurOuvertures
            // 
            this.radMenuItemEtqSurOuvertures.Name = "radMenuItemEtqSurOuvertures";
            this.radMenuItemEtqSurOuvertures.Text = "Sur les ouvertures";
            this.radMenuItemEtqSurOuvertures.ToolTipText = "Création et configuration de toutes les étiquettes sur les ouvertures";
            this.radMenuItemEtqSurOuvertures.Click += new System.EventHandler(this.menuCreerEtqOuv_Click);
            // 
            // radMenuItemEtqSurPieces
            // 
            this.radMenuItemEtqSurPieces.Name = "radMenuItemEtqSurPieces";
            this.radMenuItemEtqSurPieces.Text = "Sur les pièces";
            this.radMenuItemEtqSurPieces.ToolTipText = "Création et configuration de toutes les étiquettes sur les pièces";
            this.radMenuItemEtqSurPieces.Click += new System.EventHandler(this.menuCreerEtqPiece_Click);
        }
    }
}
