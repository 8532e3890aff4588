using System;
using System.Windows.Forms;

namespace Commun.BrareDor.Controls;

/// <summary>
/// Description résumée de XCheckBox.
/// </summary>
public class XD2CheckBox : CheckBox
{
    /// <summary> 
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.Container components;

    public XD2CheckBox()
    {
        InitializeComponent();
    } // Fin du constructeur XD2CheckBox
    
    // Nettoyage des ressources utilisées.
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
        this.components = new System.ComponentModel.Container();
    }

    #endregion


    #region Update

    /// <summary>
    /// Hides the control's Update method within this class, which is why the repaint is called
    /// through base.
    /// </summary>
    public event EventHandler Update;

    public void PerformUpdate()
    {
        OnUpdate();
    }

    /// <summary>
    /// Invoke the Update() event.
    /// </summary>
    protected virtual void OnUpdate()
    {
        // With no subscribers only the repaint runs.
        if (Update != null)
        {
            Update(this, EventArgs.Empty);
        }
        // Runs after the handlers so changes they make are painted at once.
        base.Update();
    } // Fin de la méthode OnUpdate

    #endregion

} // Fin de la classe XD2CheckBox
