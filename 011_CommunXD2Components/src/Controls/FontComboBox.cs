/*
 * Fills a drop-down list with one 12-point ColoredFont, in black, for each installed font family.
 * LoadFonts runs each time the window handle is created. It disables the control and clears it,
 * then collects the fonts on a background thread. PopulateFontComboComplete is marshalled back to
 * the UI thread to add the items. It then restores the enabled state, selects Arial when nothing
 * is selected and raises Populated. While a load is pending, the Enabled property stores the
 * requested state instead of applying it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Commun.XD2Components.Controls
{
    public class FontComboBox : ComboBox
    {
        /// <summary>
        /// False until the first load completes and again during each later load. While it is
        /// false, Enabled reads and writes origEnable rather than the real control state.
        /// </summary>
        private bool allowEnable;
        bool origEnable = true;
        private List<Font> availableFonts;

        public event EventHandler Populated;

        public FontComboBox()
        {
            this.MaxDropDownItems = 16;
            this.DropDownWidth = 300;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Hides the base property so that a caller cannot re-enable the control while the list is
        /// still filling. The stored value is applied when loading finishes.
        /// </summary>
        public new bool Enabled
        {
            get
            {
                if (!allowEnable)
                {
                    return origEnable;
                }
                else
                {
                    return base.Enabled;
                }
            }
            set
            {
                if (!allowEnable)
                {
                    origEnable = value;
                }
                else
                { base.Enabled = value; }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (DesignMode)
            {
                return;
            }
            LoadFonts();
        }

        /// <summary>
        /// When a previous load has finished, the current real enabled state is saved first, so
        /// that the control's own disabling is not taken for the caller's choice. Items.Clear drops
        /// every entry, including any a subclass added. The delegate's BeginInvoke runs
        /// PopulateFontCombo on a thread-pool thread.
        /// </summary>
        public void LoadFonts()
        {
            if ((Site != null) && Site.DesignMode)
            {
                return;
            }
            if (allowEnable)
            {
                origEnable = base.Enabled;
            }
            base.Enabled = false;
            allowEnable = false;
            this.Items.Clear();
            new MethodInvoker(PopulateFontCombo).BeginInvoke(null, null);
        }

        /// <summary>
        /// Each family gets its first available style out of Regular, Bold and Italic, in that
        /// order. A family that offers none of the three is skipped.
        /// </summary>
        private void PopulateFontCombo()
        {
            availableFonts = new List<Font>();
            System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();

            foreach (FontFamily oneFontFamily in installedFontCollection.Families)
            {
                Font oneFont = null;

                if (oneFontFamily.IsStyleAvailable(FontStyle.Regular))
                {
                    oneFont = new Font(oneFontFamily.Name, 12);
                }
                else if (oneFontFamily.IsStyleAvailable(FontStyle.Bold))
                {
                    oneFont = new Font(oneFontFamily.Name, 12, FontStyle.Bold);
                }
                else if (oneFontFamily.IsStyleAvailable(FontStyle.Italic))
                {
                    oneFont = new Font(oneFontFamily.Name, 12, FontStyle.Italic);
                }
                if (oneFont != null)
                {
                    availableFonts.Add(oneFont);
                }

            }

            MethodInvoker mi = new MethodInvoker(this.PopulateFontComboComplete);
            // Invoke runs the completion on the control's UI thread, because Items may only be
            // touched there; this worker thread waits until it returns.
            this.Invoke(mi);
        }

        private delegate void PopulateFontComboCompleteHandler();


        /// <summary>
        /// The default selection compares names with ==, so only a face named exactly "Arial" in
        /// that case is picked, and only when nothing is selected yet.
        /// </summary>
        private void PopulateFontComboComplete()
        {
            foreach (Font oneFont in availableFonts)
            {
                Items.Add(new ColoredFont(oneFont, Color.Black));
            }
            availableFonts.Clear();
            availableFonts = null;
            base.Enabled = this.origEnable;
            allowEnable = true;
            if (SelectedIndex == -1)
            {
                foreach (ColoredFont oneFont in Items)
                {
                    if (oneFont.Name == "Arial")
                    {
                        SelectedItem = oneFont;
                        break;
                    }
                }
            }
            OnPopulateComplete(new EventArgs());
        }

        protected virtual void OnPopulateComplete(EventArgs e)
        {
            if (this.Populated != null)
            {
                this.Populated(this, e);
            }
        }

        /// <summary>
        /// Called only when DrawMode is an owner-draw mode. An item whose bounds lie inside the
        /// control's client rectangle is drawn in the control's own Font. Any other item is drawn
        /// in its own font.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();
            ColoredFont item = this.Items[e.Index] as ColoredFont;
            if (item != null)
            {
                Color textColor = SystemColors.ControlText;
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    textColor = SystemColors.HighlightText;
                }
                using (Brush textBrush = new SolidBrush(textColor))
                {
                    if (this.ClientRectangle.Contains(e.Bounds))
                    {
                        e.Graphics.DrawString(item.Name, this.Font, textBrush, e.Bounds);
                    }
                    else
                    {
                        e.Graphics.DrawString(item.Name, item.Font, textBrush, e.Bounds);

                    }
                }
            }
            if (this.SelectedIndex == e.Index)
            {
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Sizes each entry to its name measured in the entry's own font, with the fractions
        /// truncated. For example, a measured size of 87.6 by 18.9 gives a width of 87 and a height
        /// of 18.
        /// </summary>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            if (e.Index < 0)
            {
                base.OnMeasureItem(e);
                return;
            }
            ColoredFont item = this.Items[e.Index] as ColoredFont;
            if (item != null)
            {
                SizeF sizef = e.Graphics.MeasureString(item.Name, item.Font);
                e.ItemHeight = (int)sizef.Height;
                e.ItemWidth = (int)sizef.Width;
            }
            else
            {
                base.OnMeasureItem(e);
            }
        }
    }
}
