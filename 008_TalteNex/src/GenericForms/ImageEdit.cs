/*
 * Lets the user edit one image file in place with a RadImageEditor and write the result back to
 * the same path. The constructor installs a French localization provider and hides the open and
 * save commands and three menu entries whose texts match the static Menu fields. Load opens the
 * file when its extension is supported, ImageLoaded fits the zoom, and any CurrentImageChanged
 * enables the save button. That button's enabled state serves as the unsaved-changes flag: saving
 * clears it before closing, and FormClosing asks for confirmation while it is still set.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using Telerik.WinControls.Localization;
using Telerik.WinControls;
using Commun;

namespace TalteNex.GenericForms
{
    /// <summary>
    /// Classe supportant un éditeur d'image.
    /// </summary>
    public class ImageEditor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Full path of the edited file. It is used both to open the image and as the save target,
        /// so saving overwrites the original.
        /// </summary>
        private readonly string MonImage;
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadImageEditor radImageEditor;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;

        /// <summary>
        /// Variable traduction.
        /// </summary>
        public static string MenuInverColor = "Inverser Couleurs";
        /// <summary>
        /// These three texts are both the labels that MyImageEditorLocalizationProvider returns and
        /// the values the constructor compares menu texts against, so changing one of them changes
        /// both sides together.
        /// </summary>
        public static string MenuBlur = "Estomper";
        public static string MenuAnglesRonds = "Coins ronds";

        /// <summary>
        /// Takes the extension with its dot, upper-cased, and checks it against the six listed
        /// formats; for example "photo.jpg" and "Photo.JPG" both give ".JPG".
        /// </summary>
        public static bool IsSupported(string strFile)
        {
            string strExt = Path.GetExtension(strFile)?.ToUpper();
            return FormPrincipale.CompareNoCase(strExt, ".JPEG") ||
                   FormPrincipale.CompareNoCase(strExt, ".JPG") ||
                   FormPrincipale.CompareNoCase(strExt, ".PNG") ||
                   FormPrincipale.CompareNoCase(strExt, ".BMP") ||
                   FormPrincipale.CompareNoCase(strExt, ".TIFF") ||
                   FormPrincipale.CompareNoCase(strExt, ".GIF");
        }

		public ImageEditor(string strImage)
		{
			InitializeComponent();

            // on localise
            LocalizationProvider<ImageEditorLocalizationProvider>.CurrentProvider = new MyImageEditorLocalizationProvider();

            MonImage = strImage;

            // on efface le choix d'ouverture et d'enregistrement
            this.radImageEditor.ImageEditorElement.CommandsElement.OpenButton.Visibility = ElementVisibility.Collapsed;
            // Open and save are hidden because the file is fixed by the constructor argument and
            // saving goes through buttonOK.
            this.radImageEditor.ImageEditorElement.CommandsElement.SaveButton.Visibility = ElementVisibility.Collapsed;

            // la liste des effets proposés
            foreach (Telerik.WinControls.RadElement itemma in this.radImageEditor.ImageEditorElement.CommandsElement.CommandsStackElement.Children)
            {
                // Only menu items among the direct children of the command stack are examined. An
                // item is collapsed when its displayed text equals one of the three static fields,
                // so the match depends on the localized text, not on a command id.
                if (itemma is Telerik.WinControls.UI.RadMenuItem itemsue)
                {
                    if (itemsue.Text == MenuAnglesRonds ||
                        itemsue.Text == MenuInverColor ||
                        itemsue.Text == MenuBlur)
                    {
                        itemsue.Visibility = ElementVisibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// openir l'image.
        /// </summary>
        private void ImageEditor_Load(object sender, EventArgs e)
		{
            // An unsupported extension leaves the editor empty instead of trying to open the file.
            if (IsSupported(MonImage))
            {
                this.radImageEditor.OpenImage(MonImage);
            }

            // Save starts disabled, so closing without editing asks nothing; only
            // CurrentImageChanged turns it back on.
            this.buttonOK.Enabled = false;
        }

        private void radImageEditor_ImageLoaded(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // With a failed load or no bitmap there is nothing to measure, and GetAutoZoomFactor
            // reads the bitmap size, so the default zoom is kept.
            if (e.Error != null || radImageEditor.ImageEditorElement.CurrentBitmap == null)
            {
                return;
            }
            // The fitted factor is reduced to 90% to leave a margin, and the same value on both
            // axes keeps the aspect ratio.
            float afzf = GetAutoZoomFactor() * 0.9f;
            radImageEditor.ImageEditorElement.ZoomFactor = new SizeF(afzf, afzf);
        }

        /// <summary>
        /// Calcul zoom par défaut.
        /// </summary>
        protected virtual float GetAutoZoomFactor()
        {
            // The width left for the image is the element width minus the command panel, and the
            // height is the element height minus the zoom bar. Example: with 635 pixels across and
            // 513 down, a 1270 by 513 bitmap gives 0.5 and 1.0; 0.5 is returned and ImageLoaded
            // applies 0.45.
            float facteurX = (radImageEditor.ImageEditorElement.Size.Width - radImageEditor.ImageEditorElement.CommandsElementWidth) / (float)Convert.ToSingle(radImageEditor.ImageEditorElement.CurrentBitmap.Width);
            float facteurY = (radImageEditor.ImageEditorElement.Size.Height - radImageEditor.ImageEditorElement.ZoomElementHeight) / (float)Convert.ToSingle(radImageEditor.ImageEditorElement.CurrentBitmap.Height);
            // The smaller factor makes the whole image fit in both directions at once.
            return Math.Min(facteurX, facteurY);
        }

        private void radImageEditor_CurrentImageChanged(object sender, ImageChangedEventArgs e)
        {
            // Any reported change marks the image as modified; this Enabled value is the flag that
            // FormClosing reads.
            this.buttonOK.Enabled = true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Jpeg is the result for ".JPG", ".JPEG" and any extension the switch does not
                // list. The switch is case-sensitive, but the extension is already upper-cased, so
                // "logo.png" selects Png.
                ImageFormat fmt = ImageFormat.Jpeg;
                string strExt = Path.GetExtension(MonImage)?.ToUpper();
                switch (strExt)
                {
                    case ".PNG":
                        fmt = ImageFormat.Png;
                        break;
                    case ".BMP":
                        fmt = ImageFormat.Bmp;
                        break;
                    case ".GIF":
                        fmt = ImageFormat.Gif;
                        break;
                    case ".TIFF":
                        fmt = ImageFormat.Tiff;
                        break;
                }

                // Writes over the file at MonImage in the chosen format.
                radImageEditor.SaveImage(MonImage, fmt);
                // Cleared before DialogResult is set, because setting it closes the modal form and
                // raises FormClosing, which would otherwise ask about unsaved changes just after
                // saving. If SaveImage throws, these lines are skipped, the form stays open and
                // the button stays enabled.
                this.buttonOK.Enabled = false;
                DialogResult          = DialogResult.OK;
            }
            catch (System.Exception exc)
            {
                // Errors go to the application-wide handler instead of leaving the click event.
                FormPrincipale.GererException(exc);
            }
            finally
            {
                // Restored in finally, so the wait cursor goes away whether saving succeeds or
                // fails.
                Cursor.Current = Cursors.Default;
            }
        }

        private void ImageEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close, including buttonCancel, whose DialogResult closes the form,
            // and the window's close box. Nothing is asked when no change is pending or right
            // after a save.
            if (this.buttonOK.Enabled)
            {
                // The default button is No, so pressing Enter keeps the editor open. Answering Yes
                // lets the form close and discards the edits.
                if (FormPrincipale.ShowMessage(Commun.ResourceLoader.LoadString("IDS_CONFIRME_QUITTER_SANS_SAUVER"),
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this wires CurrentImageChanged, ImageLoaded, Load and FormClosing to
        /// the handlers above, and the unsaved-changes logic depends on all four.
        /// </summary>
        private void InitializeComponent()
        {
            this.radImageEditor = new Telerik.WinControls.UI.RadImageEditor();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.radImageEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // radImageEditor
            // 
            this.radImageEditor.AllowDrop = true;
            this.radImageEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radImageEditor.Location = new System.Drawing.Point(0, 0);
            this.radImageEditor.Name = "radImageEditor";
            this.radImageEditor.Size = new System.Drawing.Size(835, 543);
            this.radImageEditor.TabIndex = 0;
            this.radImageEditor.Text = "Editeur";
            this.radImageEditor.CurrentImageChanged += new Telerik.WinControls.UI.ImageChangedEventHandler(this.radImageEditor_CurrentImageChanged);
            this.radImageEditor.ImageLoaded += new System.ComponentModel.AsyncCompletedEventHandler(this.radImageEditor_ImageLoaded);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(441, 553);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(114, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Annuler";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonOK.Location = new System.Drawing.Point(281, 553);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(114, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "Enregistrer";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // ImageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 586);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.radImageEditor);
            this.Name = "ImageEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Editeur d'image";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageEditor_FormClosing);
            this.Load += new System.EventHandler(this.ImageEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radImageEditor)).EndInit();
            this.ResumeLayout(false);
        }
	}

    /// <summary>
    /// Supplies French texts for the editor's commands and dialogs by string id. It takes effect
    /// through the static CurrentProvider assignment in the ImageEditor constructor.
    /// </summary>
    public class MyImageEditorLocalizationProvider : ImageEditorLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            // Each listed id returns a fixed French label, and ids not listed fall through to the
            // base provider.
            switch (id)
            {
                case "OpenCommandTooltip":
                    {
                        return "Ouvrir Image";
                    }
                case "SaveCommandTooltip":
                    {
                        return "Sauver Image";
                    }
                case "UndoCommandTooltip":
                    {
                        return "Annuler";
                    }
                case "RedoCommandTooltip":
                    {
                        return "Rétablir";
                    }
                case "ResizeDialogTitle":
                    {
                        return "Redimensionner";
                    }
                case "ResizeDialogImageSize":
                    {
                        return "Taille Image (px)";
                    }
                case "ResizeDialogWidth":
                    {
                        return "Largeur";
                    }
                case "ResizeDialogHeight":
                    {
                        return "Hauteur";
                    }
                case "ResizeDialogRelativeSize":
                    {
                        return "Taille Relative (%)";
                    }
                case "ResizeDialogRelativeWidth":
                    {
                        return "Largeur";
                    }
                case "ResizeDialogRelativeHeight":
                    {
                        return "Hauteur";
                    }
                case "ResizeDialogPreserveAspectRatio":
                    {
                        return "Préserver Ratio";
                    }
                case "ResizeDialogReset":
                    {
                        return "Init.";
                    }
                case "CanvasResizeDialogTitle":
                    {
                        return "Redim. Canevas";
                    }
                case "CanvasResizeDialogCanvasSize":
                    {
                        return "Taille Canevas";
                    }
                case "CanvasResizeDialogWidth":
                    {
                        return "Largeur";
                    }
                case "CanvasResizeDialogHeight":
                    {
                        return "Hauteur";
                    }
                case "CanvasResizeDialogImageAlignment":
                    {
                        return "Alignement Image";
                    }
                case "CanvasResizeDialogBackground":
                    {
                        return "Couleur Fond";
                    }
                case "CanvasResizeDialogReset":
                    {
                        return "Init.";
                    }
                // Returns the shared static field rather than a literal, so this dialog title and
                // the menu filter use one text.
                case "RoundCornersDialogTitle":
                    {
                        return ImageEditor.MenuAnglesRonds;
                    }
                case "RoundCornersDialogRadius":
                    {
                        return "Rayon";
                    }
                case "RoundCornersDialogBackground":
                    {
                        return "Couleur Fond";
                    }
                case "RoundCornersDialogBorderThickness":
                    {
                        return "Epaisseur Bord";
                    }
                case "RoundCornersDialogBorderColor":
                    {
                        return "Couleur Bord";
                    }
                case "RoundCornersDialogReset":
                    {
                        return "Init.";
                    }
                case "CropAccept":
                    {
                        return "Accepter";
                    }
                case "CropCancel":
                    {
                        return "Annuler";
                    }
                case "DrawTextDialogTitle":
                    {
                        return "Dessiner Texte";
                    }
                case "DrawTextDialogText":
                    {
                        return "Texte";
                    }
                case "DrawTextDialogYourTextHere":
                    {
                        return "Votre Texte Ici...";
                    }
                case "DrawTextDialogFontSize":
                    {
                        return "Taille Font";
                    }
                case "DrawTextDialogTextColort":
                    {
                        return "Couleur Texte";
                    }
                case "DrawTextDialogHorizontalPosition":
                    {
                        return "Position Horizontale";
                    }
                case "DrawTextDialogVerticalPosition":
                    {
                        return "Position Verticale";
                    }
                case "DrawTextDialogRotation":
                    {
                        return "Rotation";
                    }
                case "DrawTextDialogReset":
                    {
                        return "Init.";
                    }
                case "DrawDialogTitle":
                    {
                        return "Dessiner";
                    }
                case "DrawDialogBrushSize":
                    {
                        return "Taille Brosse";
                    }
                case "DrawDialogBrushColor":
                    {
                        return "Couleur Brosse";
                    }
                case "DrawShapeDialogTitle":
                    {
                        return "Dessiner Forme";
                    }
                case "DrawShapeDialogShape":
                    {
                        return "Forme";
                    }
                case "DrawShapeDialogShapeFill":
                    {
                        return "Remplir Forme";
                    }
                case "DrawShapeDialogBorderThickness":
                    {
                        return "Epaisseur Bord";
                    }
                case "DrawShapeDialogBorderColor":
                    {
                        return "Couleur Bord";
                    }
                case "ShapeTypeRectangle":
                    {
                        return "Rectangle";
                    }
                case "ShapeTypeSquare":
                    {
                        return "Carré";
                    }
                case "ShapeTypeEllipse":
                    {
                        return "Ellipse";
                    }
                case "ShapeTypeCircle":
                    {
                        return "Cercle";
                    }
                case "ShapeTypeLine":
                    {
                        return "Ligne";
                    }
                case "ShapeTypeFreeflow":
                    {
                        return "Forme Libre";
                    }
                case "HueDialogTitle":
                    {
                        return "Teinte";
                    }
                case "HueDialogHueShift":
                    {
                        return "Changement Teinte";
                    }
                case "HueDialogReset":
                    {
                        return "Init.";
                    }
                case "SaturationDialogTitle":
                    {
                        return "Saturation";
                    }
                case "SaturationDialogSaturation":
                    {
                        return "Saturation";
                    }
                case "SaturationDialogReset":
                    {
                        return "Init.";
                    }
                case "ContrastAndBrightnessDialogTitle":
                    {
                        return "Contraste & Luminosité";
                    }
                case "ContrastAndBrightnessDialogBrightness":
                    {
                        return "Luminosité";
                    }
                case "ContrastAndBrightnessDialogContrast":
                    {
                        return "Contraste";
                    }
                case "ContrastAndBrightnessDialogReset":
                    {
                        return "Init.";
                    }
                case "SharpenDialogTitle":
                    {
                        return "Aiguiser";
                    }
                case "SharpenDialogAmount":
                    {
                        return "Quantité";
                    }
                case "SharpenDialogReset":
                    {
                        return "Init.";
                    }
                case "BlurDialogTitle":
                    {
                        return ImageEditor.MenuBlur;
                    }
                case "BlurDialogAmount":
                    {
                        return "Quantité";
                    }
                case "BlurDialogReset":
                    {
                        return "Init.";
                    }
                case "ZoomFactorAuto":
                    {
                        return "Auto";
                    }
                case "CommandsTransform":
                    {
                        return "Transformer";
                    }
                case "CommandsResize":
                    {
                        return "Redimensionner";
                    }
                case "CommandsCanvasResize":
                    {
                        return "Redim. Canevas";
                    }
                case "CommandsRotate90":
                    {
                        return "Rotation 90";
                    }
                case "CommandsRotate180":
                    {
                        return "Rotation 180";
                    }
                case "CommandsRotate270":
                    {
                        return "Rotation 270";
                    }
                case "CommandsRoundCorners":
                    {
                        // CommandsRoundCorners, CommandsInvertColors and CommandsBlur return the
                        // same static fields that the ImageEditor constructor compares menu texts
                        // against, which lets it find and collapse those three entries.
                        return ImageEditor.MenuAnglesRonds;
                    }
                case "CommandsFlipHorizontal":
                    {
                        return "Retourner Horiz.";
                    }
                case "CommandsFlipVertical":
                    {
                        return "Retourner Vert.";
                    }
                case "CommandsCrop":
                    {
                        return "Recadrer";
                    }
                case "CommandsDrawText":
                    {
                        return "Dessiner Texte";
                    }
                case "CommandsDraw":
                    {
                        return "Dessiner";
                    }
                case "CommandsDrawShape":
                    {
                        return "Dessiner Forme";
                    }
                case "CommandsPan":
                    {
                        return "Translation";
                    }
                case "CommandsAdjust":
                    {
                        return "Adjuster";
                    }
                case "CommandsHue":
                    {
                        return "Teinte";
                    }
                case "CommandsSaturation":
                    {
                        return "Saturation";
                    }
                case "CommandsContrast":
                    {
                        return "Contraste";
                    }
                case "CommandsInvertColors":
                    {
                        return ImageEditor.MenuInverColor;
                    }
                case "CommandsEffects":
                    {
                        return "Effets";
                    }
                case "CommandsSharpen":
                    {
                        return "Aiguiser";
                    }
                case "CommandsBlur":
                    {
                        return ImageEditor.MenuBlur;
                    }
            }

            // Keeps ids that have no case here working with the library's default text.
            return base.GetLocalizedString(id);
        }
    }
}
