/*
 * Extends the font combo with a block of favored ColoredFont entries at the top of Items, ahead of
 * the installed fonts. m_iNbFavoredFonts counts that block, and every favored insert and removal
 * works inside it. ActiveFont compares entries by face name (ignoring case), size and style, not
 * by reference. It scans from index 0, so a favored entry wins over an installed entry that holds
 * the same font.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Commun.XD2Components.Controls
{
    public class FavoredFontComboBox : FontComboBox
    {
        /// <summary>
        /// Size of the favored block at the start of Items; AddFavoredFonts and RemoveFavoredFonts
        /// keep it in step with the entries they insert and remove.
        /// </summary>
        private int m_iNbFavoredFonts;
        private System.ComponentModel.Container components;

        public FavoredFontComboBox()
        {
           InitializeComponent();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Inserts within the favored block at the first index whose name sorts after the new one,
        /// ignoring case, or at the block's last index. Example: with [Arial, Verdana], Tahoma
        /// passes Arial and is inserted at index 1, giving [Arial, Tahoma, Verdana]. It returns
        /// false for null, and also when the entry at the chosen index already holds an equal font.
        /// </summary>
        public bool AddFavoredFonts(ColoredFont favoredFont)
        {
            if (favoredFont != null)
            {
                if (m_iNbFavoredFonts == 0)
                {
                    Items.Insert(0, favoredFont);
                    ++m_iNbFavoredFonts;
                    return true;
                }
                for (int i = 0; i < m_iNbFavoredFonts; ++i)
                {
                    if (i == m_iNbFavoredFonts - 1 || string.Compare(favoredFont.Name, ((ColoredFont)Items[i]).Name, true) < 0)
                    {
                        if (!IsEqual(favoredFont, Items[i] as ColoredFont))
                        {
                            Items.Insert(i, favoredFont);
                            ++m_iNbFavoredFonts;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Removes entries from index 0 until the favored count reaches zero or the list is empty.
        /// </summary>
        public void RemoveFavoredFonts()
        {
            while (m_iNbFavoredFonts > 0 && Items.Count > 0)
            {
                Items.RemoveAt(0);
                --m_iNbFavoredFonts;
            }
        }

        public ColoredFont ActiveFont
        {
            get
            {
                if (SelectedIndex < 0)
                {
                    return null;
                }
                return Items[SelectedIndex] as ColoredFont;
            }
            // Selects the first entry whose font matches. If value is null or nothing matches, the
            // selection is cleared to -1.
            set
            {
                for (int i = 0; i < Items.Count; ++i)
                {
                    if (IsEqual(value, Items[i] as ColoredFont))
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                SelectedIndex = -1;
            }
        }

        private bool IsEqual(ColoredFont font1, ColoredFont font2)
        {
            if (font1 == null || font2 == null)
            {
                return false;
            }
            return IsEqual(font1.Font, font2.Font);
        }

        /// <summary>
        /// Two fonts are equal when the name matches without regard to case and the size and style
        /// are identical; a null on either side is never equal.
        /// </summary>
        private bool IsEqual(Font font1, Font font2)
        {
            if (font1 == null || font2 == null)
            {
                return false;
            }
            if (string.Compare(font1.Name, font2.Name, true) != 0)
            {
                return false;
            }
            if (font1.Size != font2.Size)
            {
                return false;
            }
            if (font1.Style != font2.Style)
            {
                return false;
            }
            return true;
        }
    }
}
