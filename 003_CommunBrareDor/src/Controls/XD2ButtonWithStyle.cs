using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;

namespace Commun.BrareDor.Controls;

/// <summary>
/// Description résumée de XD2ButtonWithStyle.
/// </summary>
public class XD2ButtonWithStyle : ButtonWithStyle
{
    /// <summary> 
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.Container components;

    public XD2ButtonWithStyle()
    {
        // Requis pour la prise en charge du Concepteur Windows Forms
        this.InitializeComponent();
    }

    #region Code généré par le Concepteur de composants

    /// <summary> 
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }

    #endregion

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


    #region Update

    /// <summary>
    /// Inside this class Update names this event, so the control's repaint method has to be called
    /// as base.Update().
    /// </summary>
    public event System.EventHandler Update;

    /// <summary>
    /// Lets other code raise the Update event and the repaint together from outside the control.
    /// </summary>
    public void PerformUpdate()
    {
        OnUpdate();
    }

    /// <summary>
    /// Invoke the Update() event.
    /// </summary>
    protected virtual void OnUpdate()
    {
        // With no subscribers the event is skipped, but the repaint below still runs.
        if (Update != null)
        {
            Update(this, System.EventArgs.Empty);
        }
        // Runs after the handlers so any area they invalidate is repainted at once.
        base.Update();
    } // Fin de la méthode OnUpdate

    #endregion


    /// <summary>
    /// Récupère ou change les propriétés du bouton de fonctionné comme un bouton radio ou un case à cocher
    /// </summary>
    public bool CheckOnClick
    {
        get
        {
            // True only for the CheckOnClick style.
            return this.ButtonStyle == ButtonStyle.CheckOnClick;
        }
        set
        {
            if (value)
            {
                this.ButtonStyle = ButtonStyle.CheckOnClick;
            }
            else
            {
                // Clearing always sets Normal, replacing any other style the button had.
                this.ButtonStyle = ButtonStyle.Normal;
            }
        }
    } // Fin de la propriété CheckOnClick
    
} // Fin de la classe XD2ButtonWithStyle
