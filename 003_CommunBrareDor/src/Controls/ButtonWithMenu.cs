/*
 * Combines a main styled button with a narrow arrow button to its right; clicking the arrow drops
 * the control's ContextMenuStrip just under the main button. Text and ButtonStyle read and write
 * the main button, so the UserControl itself holds neither value. The layout anchors the main
 * button on all four sides but the arrow only top, bottom and right, so resizing stretches the
 * main button while the arrow keeps its width.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Resources;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;

namespace Commun.BrareDor.Controls;

/// <summary>
/// Description résumée de ButtonWithMenu.
/// </summary>
public class ButtonWithMenu : UserControl
{
    /// <summary> 
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ButtonWithStyle buttonWithFleche;
    public ButtonWithStyle buttonWithStyle;
    
    [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
    private static extern bool SendMessage(
        IntPtr hwnd, uint uiMsgID, int wParam, int lParam);
    
    public ButtonWithMenu()
    {
        InitializeComponent();
        // The arrow image comes from the resources; its top-left pixel colour is taken as the
        // background and made transparent in that bitmap itself.
        if (buttonWithFleche.Image != null)
        {
            var bmap = buttonWithFleche.Image as System.Drawing.Bitmap;
            bmap.MakeTransparent(bmap.GetPixel(0, 0));
        }
    } // Fin du constructeur ButtonWithMenu

    public override string Text
    {
        get => buttonWithStyle.Text;
        set => buttonWithStyle.Text = value;
    }

    public ButtonStyle ButtonStyle
    {
        get => buttonWithStyle.ButtonStyle;
        set => buttonWithStyle.ButtonStyle = value;
    }

    private void buttonWithFleche_Click(object sender, EventArgs e)
    {
        if (ContextMenuStrip != null)
        {
            // The menu opens at the main button's bottom-left corner: with the designer height of
            // 23 it appears at (0, 23) relative to that button. When no menu is assigned, the
            // click does nothing.
            ContextMenuStrip.Show(
                buttonWithStyle, new System.Drawing.Point(0, buttonWithStyle.Height));
        }
    } // Fin de la méthode buttonWithFleche_Click
    
    #region Code généré par le Concepteur de composants 

    /// <summary> 
    /// Nettoyage des ressources utilisées.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    } // Fin de la méthode Dispose


    #region Code généré par le Concepteur de composants

    /// <summary> 
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources  = new System.ComponentModel.ComponentResourceManager(typeof(ButtonWithMenu));
        this.buttonWithStyle  = new ButtonWithStyle();
        this.buttonWithFleche = new ButtonWithStyle();
        this.SuspendLayout();
        // 
        // buttonWithStyle
        // 
        this.buttonWithStyle.AlwaysDrawBorder = true;
        this.buttonWithStyle.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        this.buttonWithStyle.Location = new System.Drawing.Point(0, 0);
        this.buttonWithStyle.Name     = "buttonWithStyle";
        this.buttonWithStyle.Size     = new System.Drawing.Size(92, 23);
        this.buttonWithStyle.TabIndex = 1;
        // 
        // buttonWithFleche
        // 
        this.buttonWithFleche.AlwaysDrawBorder = true;
        this.buttonWithFleche.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        this.buttonWithFleche.Image =  (Image) resources.GetObject("buttonWithFleche.Image");
        this.buttonWithFleche.Location = new System.Drawing.Point(92, 0);
        this.buttonWithFleche.Name     = "buttonWithFleche";
        this.buttonWithFleche.Size     = new System.Drawing.Size(13, 23);
        this.buttonWithFleche.TabIndex = 2;
        this.buttonWithFleche.TabStop  = false;
        this.buttonWithFleche.Click   += buttonWithFleche_Click;
        // 
        // ButtonWithMenu
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.buttonWithFleche);
        this.Controls.Add(this.buttonWithStyle);
        this.Name = "ButtonWithMenu";
        this.Size = new System.Drawing.Size(105, 24);
        this.ResumeLayout(false);
    } // Fin de la méthode InitializeComponent

    #endregion
    #endregion
} // Fin de la classe ButtonWithMenu
