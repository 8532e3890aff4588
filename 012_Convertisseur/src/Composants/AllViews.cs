/*
 * Manages the tabbed document area where each opened file gets its own PanelView, found again
 * later by its full path. CreerUneVue brings an existing page for a path to the front or adds a
 * new PanelView tab. FermerVue, GetPanelActive and GetListPanel close, find or list views through
 * the inherited tab-group methods. Three handlers wired in InitializeComponent format each new tab
 * control, call DetruireVue on a view whose tab is being closed, and tell the main form which view
 * is active.
 */
using Commun;
using Commun.BrareDor;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using Convertisseur.Main;

namespace Convertisseur.Composants
{
	/// <summary>
	/// Description résumée de AllViews.
	/// </summary>
	public class AllViews : Commun.BrareDor.ClientView
	{
        private System.ComponentModel.IContainer components;

         public AllViews(): base()
		{
            InitializeComponent();
            LesTextes();
            this.FeedbackStyle = Crownwood.DotNetMagic.Common.DragFeedbackStyle.Transparent;
        }
		
		public AllViews(IContainer container)
		{
			///
			/// Requis pour la prise en charge du Concepteur Windows.Forms
			///
			container.Add(this);
            InitializeComponent();
            LesTextes();
            this.FeedbackStyle = Crownwood.DotNetMagic.Common.DragFeedbackStyle.Transparent;
		}
		
		/// <summary>
		/// Fills the inherited menu text properties from resource strings looked up by identifier.
		/// Both constructors call it after InitializeComponent.
		/// </summary>
		public void LesTextes()
		{
			this.CloseAllMenuText = ResourceLoader.LoadString("IDS_CLOSEALLMENU");
			this.CloseMenuText = ResourceLoader.LoadString("IDS_CLOSEMENU");
			this.MoveNextMenuText = ResourceLoader.LoadString("IDS_MOVENEXTMENU");
			this.MovePreviousMenuText = ResourceLoader.LoadString("IDS_MOVEPREVIOUSMENU");
			this.NewHorizontalMenuText = ResourceLoader.LoadString("IDS_NEWHORZMENU");
			this.NewVerticalMenuText = ResourceLoader.LoadString("IDS_NEWVERTMENU");
			this.ProminentMenuText = ResourceLoader.LoadString("IDS_PROMINENTMENU");
			this.RebalanceMenuText = ResourceLoader.LoadString("IDS_REBALANCEMENU");
		}
		#region Méthodes Publiques
		public PanelView CreerUneVue(string strFile)
		{
			// A page already registered for strFile is reused instead of being opened twice: it is
			// selected and its leaf becomes active. Its control is returned, or null if there is
			// no control or it is not a PanelView.
			Crownwood.DotNetMagic.Controls.TabPage page = GetView(strFile, null);
			if(page!=null) // existe déjà
			{
                page.Selected = true;
                Crownwood.DotNetMagic.Controls.TabGroupLeaf leaf = GetLeaf(page);
                if (leaf != null)
                    ActiveLeaf = leaf;
                if (page.Control != null)
				    return page.Control as PanelView;
			}
			else
            {
				PanelView panelView = new PanelView(strFile);
				if(panelView!=null)
                {
					// The tab shows only the file name, so dossier\plan.dxf is titled plan.dxf.
					// The full path goes in the third argument, the same string that CreerUneVue
					// later passes to GetView.
					page = AddView(System.IO.Path.GetFileName(strFile), panelView, strFile);
                    return panelView;
				}
			}
            return null;
		}
		public void FermerVue(PanelView panel)
		{
			if (panel != null)
			{
				CloseView(panel.Handle);
			}
		}
        public PanelView GetPanelActive()
        {
			Crownwood.DotNetMagic.Controls.TabPage page = GetActiveView();
			if(page != null)
				return page.Control as PanelView;
			return null;
		}
        /// <summary>
        /// Walks the leaves from FirstLeaf through NextLeaf until null and appends each page's
        /// control in that order. The list is never null and is empty when there is no leaf. Its
        /// items are controls, not necessarily PanelView.
        /// </summary>
        public void GetListPanel(out ArrayList lstPanel)
		{
			lstPanel = new ArrayList();
			Crownwood.DotNetMagic.Controls.TabGroupLeaf leaf = FirstLeaf();
			while(leaf!=null)
			{
				for(int i=0; i < leaf.Count; i++)
				{
					lstPanel.Add(leaf.TabPages[i].Control);
				}
				leaf = NextLeaf(leaf);
			}
		}
		public void DessinerToutesVues()
		{
            this.Refresh();
		}
		#endregion
		#region Events
		private void AllViews_PageCloseRequest(Crownwood.DotNetMagic.Controls.TabbedGroups tg, Crownwood.DotNetMagic.Controls.TGCloseRequestEventArgs e)
		{
			if (e.TabPage != null)
			{
				// Runs DetruireVue on the view whose tab the user asked to close. Pages holding
				// something other than a PanelView are passed over.
				PanelView pv = e.TabPage.Control as PanelView;
				if(pv!=null)
				{
					pv.DetruireVue();
				}
			}
		}
		private void AllViews_TabControlCreated(Crownwood.DotNetMagic.Controls.TabbedGroups tg, Crownwood.DotNetMagic.Controls.TabControl tc)
		{
            // Runs for each tab control the group creates: every one gets a 3-pixel margin on all
            // four sides, scroll arrows, a close button and the drop-select button.
            tc.ControlTopOffset = 3;
            tc.ControlBottomOffset = 3;
            tc.ControlLeftOffset = 3;
            tc.ControlRightOffset = 3;
            tc.ShowArrows = true;
            tc.ShowClose = true;
            tc.ShowDropSelect = true;
        }
		private void AllViews_PageChanged(Crownwood.DotNetMagic.Controls.TabbedGroups tg, Crownwood.DotNetMagic.Controls.TabPage tp)
		{
			// The main form receives null when there is no page or the page holds something other
			// than a PanelView.
			if (tp != null)
				Program.FormPrincipale.VueActiveChange(tp.Control as PanelView);
			else
				Program.FormPrincipale.VueActiveChange(null);
		}
		#endregion

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Code généré par le Concepteur de composants
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // AllViews
            // 
            this.Name = "AllViews";
            this.TabControlCreated += new Crownwood.DotNetMagic.Controls.TabbedGroups.TabControlCreatedHandler(this.AllViews_TabControlCreated);
            this.PageCloseRequest += new Crownwood.DotNetMagic.Controls.TabbedGroups.PageCloseRequestHandler(this.AllViews_PageCloseRequest);
            this.PageChanged += new Crownwood.DotNetMagic.Controls.TabbedGroups.PageChangeHandler(this.AllViews_PageChanged);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion
	}
}
