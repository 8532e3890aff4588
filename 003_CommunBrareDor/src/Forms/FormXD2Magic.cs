/*
 * Paints the form background as a gradient built from the theme's three base colours when the
 * shared style is IDE2003 or IDE2005; any other style falls back to the default background
 * painting.
 */
using Crownwood.DotNetMagic.Common;

namespace Commun.BrareDor.Forms;

public class FormXD2Magic : FormXD2
{
    private Crownwood.DotNetMagic.Common.ThemeColorHelper m_Theme;
    
    public FormXD2Magic()
    {
        m_Theme = new Crownwood.DotNetMagic.Common.ThemeColorHelper();
    } // Fin du constructeur FormXD2Magic
    
    protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
    {
        if (M_VisualStyle == Crownwood.DotNetMagic.Common.VisualStyle.IDE2003)
        {
            // The colours are looked up from the current shared style on every paint, so a later
            // style change shows on the next repaint.
            CommandDraw.DrawGradientBackground(
                e.Graphics, this, m_Theme.BaseColor(M_VisualStyle), 
                m_Theme.BaseColor1(M_VisualStyle), m_Theme.BaseColor2(M_VisualStyle), true, 
                e.ClipRectangle);
        }
        else
        if (M_VisualStyle == Crownwood.DotNetMagic.Common.VisualStyle.IDE2005)
        {
            CommandDraw.DrawGradientBackground(
                e.Graphics, this, m_Theme.BaseColor(M_VisualStyle),
                m_Theme.BaseColor1(M_VisualStyle), m_Theme.BaseColor2(M_VisualStyle), true,
                e.ClipRectangle);
        }
        else
        {
            base.OnPaintBackground(e);
        }
    } // Fin de la méthode OnPaintBackground
    
} // Fin de la classe FormXD2Magic
