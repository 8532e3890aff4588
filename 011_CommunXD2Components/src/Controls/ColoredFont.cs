/*
 * Pairs a Font with a Color as one combo-box entry. The color can change later, but the font is
 * fixed when the entry is built. Name reports the font's face name.
 */
using System.Drawing;

namespace Commun.XD2Components.Controls
{
    public class ColoredFont
    {
        private Font m_font;
        private Color m_color;

        public ColoredFont(Font font, Color color)
        {
            m_font = font;
            m_color = color;
        }

        public Color Color
        {
            get
            {
                return m_color;
            }
            set
            {
                m_color = value;
            }
        }

        public Font Font
        {
            get
            {
                return m_font;
            }
        }

        public string Name
        {
            get
            {
                return m_font.Name;
            }
        }
    }
}
