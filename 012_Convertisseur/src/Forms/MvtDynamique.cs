/*
 * Lists the dynamic movement modes; Aucun is -1, so Translation, Zoom and ZoomRectangle are 0, 1
 * and 2.
 */
using Convertisseur.Forms.TalteNex;
using Convertisseur.Main;

namespace Convertisseur.Forms
{
    public enum MvtDynamique { Aucun = -1, Translation, Zoom, ZoomRectangle };    
}
