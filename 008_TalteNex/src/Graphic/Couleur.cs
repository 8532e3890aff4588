using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.RadColorPicker;

namespace TalteNex.Graphic
{
    /// <summary>
    /// Classe de tous les outils de gestion des couleurs
    /// </summary>
    public class Couleur
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public Couleur()
        {
        }

        /// <summary>
        /// Donne la liste des couleurs
        /// </summary>
        /// <returns>Tableau des couleurs</returns>
        private static Color[] GetAllColors()
        {
            // The order matters. MakeDifferent returns the first entry that is far enough from
            // every colour in use, so earlier entries are preferred and Red is the first choice.
            return new Color[]{
                        Color.Red,
                        Color.Blue,
                        Color.Green,
                        Color.Olive,
                        Color.Brown,
                        Color.Orange,
                        Color.DodgerBlue,
                        Color.Chartreuse,
                        Color.Yellow,
                        Color.Fuchsia,
                        Color.Pink,
                        Color.Cyan,
                        Color.DarkSeaGreen,
                        Color.Khaki,
                        Color.Thistle ,
                        Color.LightGray,
                        Color.Gray,
                        Color.Black};
        }

        /// <summary>
        /// Donne une valeur int à partir de couleurs RVB
        /// </summary>
        /// <param name="colorRgb">Type de couleur RVB</param>
        /// <returns>Valeur de la couleur en uint</returns>
        static public uint Transforme(Color colorRgb)
        {
            // R goes in the lowest byte, then G, then B, with the top byte zero, following
            // BitConverter's machine byte order. Alpha is dropped. Example on a little-endian
            // machine: pure red gives 0x000000FF = 255.
            return BitConverter.ToUInt32(new byte[]{ colorRgb.R, colorRgb.G, colorRgb.B, 0 },0);
        }

        /// <summary>
        /// Donne le type de couleur RGB correspondant à la valeur int donnée
        /// </summary>
        /// <param name="i">uint correspondant à la valeur de la couleur</param>
        /// <returns>Type de couleur RGB</returns>
        static public Color Transforme(uint i)
        {
            byte[] iByte = BitConverter.GetBytes(i);
            // This is the inverse of the packing above. The highest byte is ignored and alpha is
            // forced to 255, so 255 gives opaque red.
            return Color.FromArgb(255, iByte[0], iByte[1], iByte[2]);
        }

        /// <summary>
        /// Donne la première couleur non présente dans la liste à partir de la liste complète des couleurs, ou une couleur aléatoire si cela n'est pas possible
        /// </summary>
        /// <param name="listColor">Liste des couleurs</param>
        /// <returns>Couleur trouvée</returns>
        static public Color MakeDifferent(List<Color> listColor)
        {
            Color[] aColors = GetAllColors();

            // A null or empty list returns the first palette colour without any comparison.
            if (listColor == null || listColor.Count == 0) { return aColors[0]; }
	        // Two colours count as too close only when all three channels differ by less than 20.
	        // Example: (200,0,0) against Red differs by 55 in R, so it counts as different.
	        int iDifference = 20;

            // Si liste couleur complète
            foreach (Color itemColor in aColors)
            {
                bool bDifferent = true;
                foreach (Color itemListColor in listColor)
                {
                    if (Math.Abs(itemListColor.R - itemColor.R) < iDifference && 
                        Math.Abs(itemListColor.G - itemColor.G) < iDifference && 
                        Math.Abs(itemListColor.B - itemColor.B) < iDifference)
                    {
                        bDifferent = false;
                        break;
                    }
                }
                if (bDifferent) return itemColor;
            }

            // Si pas trouvé, couleur aléatoire
            Random rnd = new Random((int)DateTime.Now.Ticks);
            int iCount = 0;
            while (iCount < 100)
            {
                Color color = Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256));
                bool bDifferent = true;
                foreach (Color itemListColor in listColor)
                {
                    if (Math.Abs(itemListColor.R - color.R) < iDifference && 
                        Math.Abs(itemListColor.G - color.G) < iDifference && 
                        Math.Abs(itemListColor.B - color.B) < iDifference)
                    {
                        bDifferent = false;
                        break;
                    }
                }
                if (bDifferent) return color;
                iCount++;
            }

            return Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256)); 
        }

        /// <summary>
        /// Ouvre la boîte de dialogue des couleurs
        /// </summary>
        /// <param name="bWithAlpha">Indique si on désire la couleur alpha (gère la transparence)</param>
        /// <param name="colorInit">Couleur initiale</param>
        /// <returns>Couleur sélectionnée</returns>
        static public System.Nullable<System.Drawing.Color> DialogChooseColor(bool bWithAlpha, System.Nullable<System.Drawing.Color> colorInit = null)
        {
            RadColorDialog colorDialog = new RadColorDialog();

            // The dialog is set up and shown only when its form is a RadColorDialogForm. Otherwise
            // null is returned, the same as a cancel.
            if (colorDialog.ColorDialogForm is RadColorDialogForm)
            {
                IntitializeRadColorDialog(colorDialog.ColorDialogForm as RadColorDialogForm, bWithAlpha);
                if(colorInit != null)
                {
                    PutDefaultColorInRadColorDialog(colorDialog.ColorDialogForm as RadColorDialogForm, colorInit.Value);
                }

                // Null means the user cancelled. A selected colour is returned only on OK.
                if (colorDialog.ShowDialog() == DialogResult.OK) 
                {
                    return colorDialog.SelectedColor;
                }
            }

            return null;
        }

        /// <summary>
        /// Initialisation de la boîte RadColorDialog
        /// </summary>
        /// <param name="form">Boîte RadColorDialog</param>
        /// <param name="bWithAlpha">Indique si on désire la couleur alpha (gère la transparence)</param>
        static public void IntitializeRadColorDialog(RadColorDialogForm form, bool bWithAlpha)
        {
	        // This replaces the provider for the whole process, so every Telerik colour dialog
	        // created afterwards shows these French captions.
	        LocalizationProvider<ColorDialogLocalizationProvider>.CurrentProvider = new CustomColorDialogLocalizationProvider();

	        form.ShowBasicColors = true;
	        form.ShowSystemColors = false;
	        form.ShowWebColors = true;
	        form.ShowProfessionalColors = true;
	        form.ShowHEXColorValue = false;
	        form.ShowCustomColors = false;
	
	        form.AllowColorSaving = false;
	        form.AllowEditHEXValue = false;
	        form.AllowColorPickFromScreen = false;
	        form.ShowIcon = false;

	        if ( bWithAlpha == false)
	        {
		        if (form.RadColorSelector is RadColorSelector)
		        {
                    RadColorSelector colorSelector = form.RadColorSelector as RadColorSelector;
                    // The lookup depends on the page index 3 and on the control names inside
                    // Telerik's professional colours page. An `as` that does not match leaves the
                    // alpha controls visible.
                    Telerik.WinControls.UI.RadColorPicker.ProfessionalColors proColor = colorSelector.ControlsHolderPageView.Pages[3].Controls["professionalColorsControl"] as Telerik.WinControls.UI.RadColorPicker.ProfessionalColors;
                    if (proColor != null)
                    {
                        RadSpinEditor numAlpha = proColor.Controls["tableLayoutPanel1"].Controls["numAlpha"] as RadSpinEditor;
                        // Alpha is set to 255 before hiding it, so the chosen colour stays opaque.
                        if (numAlpha != null) { numAlpha.Value = 255; numAlpha.Visible = false; }
                        RadLabel labelAlpha = proColor.Controls["tableLayoutPanel1"].Controls["label1"] as RadLabel;
                        if (labelAlpha != null) { labelAlpha.Visible = false; }
                    }
                }
	        }

	        form.ActiveMode = ColorPickerActiveMode.Basic;
        }

        /// <summary>
        /// Placement de la couleur par défaut dans la boîte RadColorDialog
        /// </summary>
        /// <param name="form">Boîte RadColorDialog</param>
        /// <param name="colorInit">Couleur initiale</param>
        static public void PutDefaultColorInRadColorDialog(RadColorDialogForm form, Color colorInit)
        {
            form.SelectedColor = colorInit;
            // Setting OldColor as well makes both the new and old swatches start on the initial
            // colour.
            form.OldColor = colorInit;

            if (form.RadColorSelector is RadColorSelector)
            {
                RadColorSelector colorSelector = form.RadColorSelector as RadColorSelector;
                
                // The child at index 8 of the selector is painted with the initial colour only
                // when it is a Panel.
                Panel pan = colorSelector.Controls[8] as Panel;
                if (pan != null)
                {
                    pan.BackColor = colorInit;
                }
            }
        }
    }

    /// <summary>
    /// Classe perso des titres de RadColorDialogForm
    /// </summary>
    public class CustomColorDialogLocalizationProvider : ColorDialogLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "ColorDialogProfessionalTab":
                    return "Professionnel";
                case "ColorDialogWebTab":
                    return "Web";
                case "ColorDialogSystemTab":
                    return "Système";
                case "ColorDialogBasicTab":
                    return "Basique";
                case "ColorDialogAddCustomColorButton":
                    return "Couleur personnalisée";
                case "ColorDialogOKButton":
                    return "Appliquer";
                case "ColorDialogCancelButton":
                    return "Annuler";
                case "ColorDialogNewColorLabel":
                    return "Nouvelle";
                case "ColorDialogCurrentColorLabel":
                    // The empty caption blanks the label of the current colour swatch.
                    return "";
                case "ColorDialogCaption":
                    return "Choix d'une couleur";
                default:
                    // Identifiers not listed here keep Telerik's default text.
                    return base.GetLocalizedString(id);
            }
        }
    }
}
