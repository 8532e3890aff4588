/*
 * Repaints ToolStrip button backgrounds: a ToolStripButton that is pressed or checked gets a
 * vertical two-color gradient with a coral outline, and every other item gets the professional
 * renderer's default painting.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Commun.XD2Components.Graphic
{
    public class RendererToolStripButton : ToolStripProfessionalRenderer
    {
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton button = e.Item as ToolStripButton;
            if (button != null)
            {
                // Pressed is tested first, so a pressed button keeps its gradient even when it is
                // also checked; the Selected branch covers a checked button under the mouse.
                if (button.Pressed || button.Checked)
                {
                    Color color1, color2;
                    Pen contourPen = Pens.Coral;
                    if (button.Pressed)
                    {
                        color1 = Color.FromArgb(254, 128, 62);
                        color2 = Color.FromArgb(255, 200, 138);
                    }
                    else if (button.Selected)
                    {
                        color1 = Color.FromArgb(255, 255, 222);
                        color2 = Color.FromArgb(255, 203, 136);
                    }
                    else
                    {
                        color1 = Color.FromArgb(254, 128, 62);
                        color2 = Color.FromArgb(255, 223, 154);
                    }
                    // One pixel is removed from each size because DrawRectangle paints one pixel
                    // past it; for a 23x22 item the outline covers pixels 0..22 by 0..21, inside
                    // the item.
                    Rectangle rectangle = new Rectangle(0, 0,
                                                        e.Item.Size.Width - 1, e.Item.Size.Height - 1);
                    Graphics graphics = e.Graphics;

                    using (Brush brush
                                = new LinearGradientBrush(rectangle,
                                                          color1,
                                                          color2,
                                                          LinearGradientMode.Vertical))
                    {
                        graphics.FillRectangle(brush, rectangle);
                    }

                    e.Graphics.DrawRectangle(contourPen, rectangle);
                    // Returning here skips the base background painting for this button.
                    return;
                }
            }
            base.OnRenderButtonBackground(e);
        }
    }
}
