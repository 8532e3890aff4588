/*
 * Holds the static main-form reference and the single bridge object shared by every view.
 */
using Telerik.WinControls.UI;
using VizaLien;

namespace VizEdit.Forms
{
    public partial class VizEditForm: RadRibbonForm
    {
        public static VizEditForm This = null;
        public static VizEditPont PontVizEdit = new VizEditPont();
    }
}
