/*
 * Lists contour states numbered 0 to 3 in declaration order, with VIDE as the zero default.
 */
using System.Windows.Forms;
using Convertisseur.Main;

namespace Convertisseur.Forms.TalteNex
{
    public enum enumContour { VIDE=0, INCOMPLET, OUVERT, FERME }   

}
