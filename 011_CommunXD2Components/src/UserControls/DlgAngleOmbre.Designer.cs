using System;
using System.Resources;
using System.Windows.Forms;
using Commun.XD2Components.Controls;
// using Commun.XD2Components.Properties; (011 has no Properties resources)


namespace Commun.XD2Components.UserControls
{
    public enum UniteDessin
    {
        degre,
        radian,
        grade
    };

    //---------------------------------------------------------
    /// <summary>
    /// Enum for Type of sun dessin
    /// </summary>
    //---------------------------------------------------------
    public enum TypeDessin
    {
        dessin_Soleil,
        dessin_Nord,
        dessin_Nord_Et_RoseVents
    };
   
}
