using System.Security.Permissions;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WindowsForms.Controls.ListView;
using VizaLien;
using VizEdit.Controls;
using VizEdit.Graphic;

namespace VizEdit.Forms
{
    public partial class VizEditForm: RadRibbonForm
    {
        /// <summary>
        /// Panels call This with no null check, so it must be set before any view receives input.
        /// </summary>
        public static VizEditForm This = null;
        public static VizEditPont PontVizEdit = new VizEditPont();
    }
}
