/*
 * Colour helpers. They convert between Color and a packed uint with red in the low byte, pick a
 * colour that stands apart from a list of used colours, and show a Telerik colour dialog.
 * MakeDifferent tries a fixed palette first, then up to 100 random colours, then returns any
 * random colour. DialogChooseColor configures the form with IntitializeRadColorDialog and can
 * preset a colour with PutDefaultColorInRadColorDialog before showing it. Both helpers reach into
 * the selector's inner controls by index or by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using VizEdit.Localization;

namespace VizEdit.Graphic
{
    public class Couleur
    {
        /// <summary>
        /// Order matters: MakeDifferent returns the first entry that passes its test, and Red for
        /// an empty list. A new array is built on every call.
        /// </summary>
        private static Color[] GetAllColors()
        {
            return new Color[] {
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
                 Color.Thistle,
                 Color.LightGray,
                 Color.Gray,
                 Color.Black};
        }

        /// <summary>
        /// retourne la transformée d'une couleur en uint (win32)
        /// </summary>
        /// <param name="colorRgb"></param>
        /// <returns></returns>
        public static uint Transforme(Color colorRgb)
        {
            // BitConverter reads the bytes in machine byte order. On little-endian, R=0x12,
            // G=0x34, B=0x56 gives 0x00563412. Alpha is dropped.
            return (BitConverter.ToUInt32(
                new byte[] { colorRgb.R, colorRgb.G, colorRgb.B, 0 } // aRGB
                , 0));
        }

        /// <summary>
        /// transforme un win32uint en couleur avec R=255 Alpha 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static Color Transforme(uint i)
        {
            // This is the inverse of the other overload: byte 3 is ignored and alpha is forced to
            // 255. A round trip therefore returns the same RGB, fully opaque.
            byte[] colorInByte = BitConverter.GetBytes(i);
            return System.Drawing.Color.FromArgb(255, colorInByte[0], colorInByte[1], colorInByte[2]); // aRGB          
        }

        public static Color MakeDifferent(
        List<Color> listColor)
        {
            Color[] tall = GetAllColors();

            // With nothing to avoid, the first palette colour (Red) is returned.
            if (listColor == null || listColor.Count == 0)
                return (tall[0]);

            // A candidate is rejected only when all three channels lie within 19 of one existing
            // colour. For example, (250,10,5) rejects Red (255,0,0). Orange (255,165,0) passes,
            // because its green differs by 165.
            int distance = 20;

            // stratégie 1 : on prend parmi une liste pre définie 
            foreach (Color nc in tall)
            {
                bool bGood = true;
                foreach (Color c in listColor)
                {
                    if (Math.Abs(c.R - nc.R) < distance && Math.Abs(c.G - nc.G) < distance && Math.Abs(c.B - nc.B) < distance)
                    {
                        bGood = false;
                        break;
                    }
                }
                if (bGood)
                    return nc;
            }

            // The seed is the current tick count truncated to int. The same generator feeds both
            // the random trials and the final unchecked colour.
            Random rand = new Random((int)(DateTime.Now.Ticks));
            //stratégie 2 : on genère des couleurs aleatoires
            //boucle 100
            for (int i = 0; i < 100; i++)
            {
                // The three-argument FromArgb gives alpha 255.
                Color nc = System.Drawing.Color.FromArgb(rand.Next(256), rand.Next(256), rand.Next(256));

                bool bGood = true;
                foreach (Color c in listColor)
                {
                    if (Math.Abs(c.R - nc.R) < distance && Math.Abs(c.G - nc.G) < distance && Math.Abs(c.B - nc.B) < distance)
                    {
                        bGood = false;
                        break;
                    }
                }
                if (bGood)
                    return nc;
            }

            // stratgéie 3 : fallback : on sort une couleur random
            return System.Drawing.Color.FromArgb(rand.Next(256), rand.Next(256), rand.Next(256));
        }

        /// <summary>
        /// ouvre la boite de dialogue de telerik pour choisir une couleur
        /// </summary>
        /// <param name="colorInit"></param>
        /// <returns></returns>
        public static Color? DialogChooseColor(bool bWithAlpha, Color? colorInit = null)
        {
            // Returns null when the user cancels, or when ColorDialogForm is not a
            // RadColorDialogForm; in that case the dialog is never shown.
            RadColorDialog colorDialog = new RadColorDialog();

            RadColorDialogForm form = colorDialog.ColorDialogForm as RadColorDialogForm;

            if (form != null)
            {
                IntitializeRadColorDialog(form, bWithAlpha);
                if (colorInit != null)
                {
                    // Applied after initialisation, so the preset colour is in place when the form
                    // opens.
                    PutDefaultColorInRadColorDialog(form, (Color)colorInit);
                }

                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    return colorDialog.SelectedColor;
                }
            }
            return null;
        }

        /// <summary>
        /// Initialize la form RadColorDialogForm  
        /// </summary>
        /// <param name="form"></param>
        public static void IntitializeRadColorDialog(RadColorDialogForm form, bool bWithAlpha)
        {

            // Sets the static provider, so the labels change for every colour dialog created
            // afterwards, not just this one.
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

            // gestion de la transparence
            if (!bWithAlpha)
            {
                // Without alpha, the alpha spinner and its label on the professional page are
                // hidden. The page is found as Pages[3] and the controls by name. Each `as` result
                // is checked for null before use.
                RadColorSelector colorSelector = form.RadColorSelector as RadColorSelector;

                if (colorSelector != null)
                {
                    Telerik.WinControls.UI.RadColorPicker.ProfessionalColors professionalColors =
                        (colorSelector.ControlsHolderPageView.Pages[3] as Telerik.WinControls.UI.RadPageViewPage).Controls["professionalColorsControl"]
                        as Telerik.WinControls.UI.RadColorPicker.ProfessionalColors;
                    if (professionalColors != null)
                    {
                        Telerik.WinControls.UI.RadSpinEditor numAlpha =
                            professionalColors.Controls["tableLayoutPanel1"].Controls["numAlpha"] as Telerik.WinControls.UI.RadSpinEditor;

                        if (numAlpha != null)
                        {
                            // The value is forced to 255 before hiding the spinner, so colours
                            // picked in this mode stay opaque.
                            numAlpha.Value = 255;
                            numAlpha.Visible = false;
                        }
                        Telerik.WinControls.UI.RadLabel labelAlpha =
                       professionalColors.Controls["tableLayoutPanel1"].Controls["label1"] as Telerik.WinControls.UI.RadLabel;
                        if (labelAlpha != null)
                        {
                            labelAlpha.Visible = false;
                        }
                    }
                }
            }



            // The form always opens on the Basic tab, whatever tabs are enabled above.
            form.ActiveMode = ColorPickerActiveMode.Basic;
        }

        /// <summary>
        /// met une couleur par défaut dans la select radform 
        /// </summary>
        /// <param name="form"></param>
        /// <param name="colorInit"></param>
        public static void PutDefaultColorInRadColorDialog(RadColorDialogForm form, Color colorInit)
        {
            // Setting both means the new-colour and old-colour previews start out equal.
            form.SelectedColor = colorInit;
            form.OldColor = colorInit;

            RadColorSelector colorSelector = form.RadColorSelector as RadColorSelector;

            if (colorSelector != null)
            {
                // Child control 8 of the selector is treated as a preview panel and painted with
                // the initial colour. Any other control type is skipped.
                System.Windows.Forms.Panel panel = colorSelector.Controls[8] as Panel;
                if (panel != null)
                {
                    panel.BackColor = colorInit;
                }
            }
        }
    }
}
