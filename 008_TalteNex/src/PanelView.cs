using System;
using System.Drawing;
using System.Windows.Forms;
using VizaLien;

namespace TalteNex
{
    /// <summary>
    /// Base of the panels that host one engine view (PanelView2D, PanelView3D). It keeps what the
    /// view shows (an item, a zone, the rooms without zone, a canevas, a facade or a wall in
    /// elevation) and the engine reference of the view, zero until the handle is created or after
    /// DetruireVue.
    /// </summary>
    public class PanelView : UserControl
    {
        /// <summary>
        /// Kind of view, given by the siTypeData argument of the constructor (5 for a wall elevation).
        /// </summary>
        protected const short VUE_DATA_ITEM = 0;
        protected const short VUE_ZONE = 1;
        protected const short VUE_SANS_ZONE = 2;
        protected const short VUE_CANEVAS = 3;
        protected const short VUE_FACADE = 4;
        protected const short VUE_PAROI_ELEVATION = 5;

        protected IntPtr m_RefVue = IntPtr.Zero;
        protected IntPtr m_refObj = IntPtr.Zero;
        protected IntPtr m_refParentObj = IntPtr.Zero;
        protected VizaPont.enumTypeObjet m_enumObj = VizaPont.enumTypeObjet.NOTHING;
        protected short m_siTypeVue = VUE_DATA_ITEM;

        protected Cursor m_CursorPan = null;
        protected Cursor m_CursorZoom = null;
        protected Cursor m_CursorZoomRect = null;

        /// <summary>
        /// A temporary panel (second room shown during a command) is left out of the searches by tag.
        /// </summary>
        public bool PanelTemporaire { get; set; } = false;

        /// <summary>
        /// siTypeData: 0 item, 1 zone, 2 rooms without zone of an item, 3 canevas, 4 facade.
        /// </summary>
        public PanelView(IntPtr data, short siTypeData)
        {
            m_refObj = data;
            m_siTypeVue = siTypeData;
            switch (siTypeData)
            {
                case VUE_ZONE:
                    m_enumObj = VizaPont.enumTypeObjet.ZONE;
                    break;
                case VUE_CANEVAS:
                    m_enumObj = VizaPont.enumTypeObjet.CANEVAS;
                    break;
                case VUE_FACADE:
                    m_enumObj = VizaPont.enumTypeObjet.FACADE;
                    break;
                default:
                    m_enumObj = FormPrincipale.PontTalteNex.GetTypeDataItem(data);
                    break;
            }
            InitialiserPanel();
        }

        /// <summary>
        /// Wall seen in elevation: the wall (segment) and the room or level that holds it.
        /// </summary>
        public PanelView(IntPtr dataParoi, IntPtr dataPiece)
        {
            m_refObj = dataParoi;
            m_refParentObj = dataPiece;
            m_siTypeVue = VUE_PAROI_ELEVATION;
            m_enumObj = VizaPont.enumTypeObjet.SEGMENT;
            InitialiserPanel();
        }

        private void InitialiserPanel()
        {
            Dock = DockStyle.Fill;
            BorderStyle = BorderStyle.None;
        }

        public IntPtr RefVue
        {
            get { return m_RefVue; }
        }

        /// <summary>
        /// The item of an item or no-zone view. Setting it points the existing engine view at the new item.
        /// </summary>
        public IntPtr DataItem
        {
            get { return (EstVueDataItem() || EstVueSansZone()) ? m_refObj : IntPtr.Zero; }
            set
            {
                m_refObj = value;
                if (m_siTypeVue == VUE_DATA_ITEM)
                    m_enumObj = FormPrincipale.PontTalteNex.GetTypeDataItem(value);
                if (m_RefVue != IntPtr.Zero)
                {
                    if (m_siTypeVue == VUE_SANS_ZONE)
                        FormPrincipale.PontTalteNex.ChangerSansZoneVue(m_RefVue, value);
                    else
                        FormPrincipale.PontTalteNex.ChangerDataVue(m_RefVue, value);
                    FormPrincipale.PontTalteNex.ZoomTout(m_RefVue);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The zone of a zone view. Setting it points the existing engine view at the new zone.
        /// </summary>
        public IntPtr Zone
        {
            get { return EstVueZone() ? m_refObj : IntPtr.Zero; }
            set
            {
                m_refObj = value;
                if (m_RefVue != IntPtr.Zero)
                {
                    FormPrincipale.PontTalteNex.ChangerZoneVue(m_RefVue, value);
                    Invalidate();
                }
            }
        }

        public IntPtr Canevas
        {
            get { return EstVueCanevas() ? m_refObj : IntPtr.Zero; }
        }

        public IntPtr Facade
        {
            get { return EstVueFacade() ? m_refObj : IntPtr.Zero; }
        }

        /// <summary>
        /// Room or level of a wall elevation view.
        /// </summary>
        public IntPtr ParentObj
        {
            get { return m_refParentObj; }
        }

        /// <summary>
        /// Wall (segment) of a wall elevation view.
        /// </summary>
        public IntPtr SegmentElevation
        {
            get { return EstVueParoiElevation() ? m_refObj : IntPtr.Zero; }
        }

        public bool EstVueDataItem() { return m_siTypeVue == VUE_DATA_ITEM; }
        public bool EstVueZone() { return m_siTypeVue == VUE_ZONE; }
        public bool EstVueSansZone() { return m_siTypeVue == VUE_SANS_ZONE; }
        public bool EstVueCanevas() { return m_siTypeVue == VUE_CANEVAS; }
        public bool EstVueFacade() { return m_siTypeVue == VUE_FACADE; }
        public bool EstVueParoiElevation() { return m_siTypeVue == VUE_PAROI_ELEVATION; }

        public bool EstTypeObjet(VizaPont.enumTypeObjet enumTypeObj)
        {
            return m_enumObj == enumTypeObj;
        }

        public virtual bool EstUneVue2D()
        {
            return false;
        }

        /// <summary>
        /// Releases the engine view; a second call does nothing.
        /// </summary>
        public virtual void DetruireVue()
        {
            if (m_RefVue != IntPtr.Zero)
            {
                FormPrincipale.PontTalteNex.DetruireVue(m_RefVue);
                m_RefVue = IntPtr.Zero;
                DestroyHandle();
            }
        }

        /// <summary>
        /// Wheel turned over the panel or forwarded from another window; p in client coordinates.
        /// </summary>
        public virtual void Action_MouseWheel(int iDelta, Point p)
        {
            if (m_RefVue != IntPtr.Zero && FormPrincipale.PontTalteNex.RouletteSouris(m_RefVue, iDelta, p.X, p.Y))
            {
                Invalidate();
            }
        }
    }
}
