// Stand-in for Crownwood.DotNetMagic.Controls.TabbedGroups, TabGroupBase, TabGroupLeaf,
// TabGroupSequence and their event arguments (Crownwood DotNetMagic): groups of tabbed pages laid
// out side by side or one above the other, as 003 ClientView and the AllViews of 008 and 012 use
// them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Controls
{
	/// <summary>Arrangement of the groups of a sequence.</summary>
	public enum Direction
	{
		/// <summary>Groups side by side.</summary>
		Horizontal,
		/// <summary>Groups one above the other.</summary>
		Vertical
	}

	/// <summary>A page that asks to close; set Cancel to keep it.</summary>
	public class TGCloseRequestEventArgs : CancelEventArgs
	{
		public TGCloseRequestEventArgs(TabGroupLeaf tgl, TabControl tc, TabPage tp)
		{
			Leaf = tgl;
			TabControl = tc;
			TabPage = tp;
		}

		public TabGroupLeaf Leaf { get; private set; }
		public TabControl TabControl { get; private set; }
		public TabPage TabPage { get; private set; }
	}

	/// <summary>The context menu about to show for a page; set Cancel to show none.</summary>
	public class TGContextMenuEventArgs : CancelEventArgs
	{
		public TGContextMenuEventArgs(TabGroupLeaf tgl, TabControl tc, TabPage tp, ContextMenuStrip contextMenuStrip)
		{
			Leaf = tgl;
			TabControl = tc;
			TabPage = tp;
			ContextMenuStrip = contextMenuStrip;
		}

		public TabGroupLeaf Leaf { get; private set; }
		public TabControl TabControl { get; private set; }
		public TabPage TabPage { get; private set; }
		public ContextMenuStrip ContextMenuStrip { get; private set; }
	}

	/// <summary>
	/// A group or a sequence of groups; Space is its share, in percent, of its parent sequence.
	/// </summary>
	public abstract class TabGroupBase
	{
		internal TabGroupSequence m_parent;
		internal Rectangle m_rect;

		protected TabGroupBase(TabbedGroups tabbedGroups, TabGroupSequence parent)
		{
			TabbedGroups = tabbedGroups;
			m_parent = parent;
			Space = 100m;
		}

		public TabbedGroups TabbedGroups { get; private set; }

		public TabGroupSequence Parent
		{
			get { return m_parent; }
		}

		public decimal Space { get; set; }

		public abstract int Count { get; }

		public bool IsLeaf
		{
			get { return this is TabGroupLeaf; }
		}

		public bool IsSequence
		{
			get { return this is TabGroupSequence; }
		}

		public Rectangle Bounds
		{
			get { return m_rect; }
		}
	}

	/// <summary>
	/// A group: one TabControl and its pages.
	/// </summary>
	public class TabGroupLeaf : TabGroupBase
	{
		private TabControl m_tabControl;
		internal TabGroupLeaf m_leafSuivantApresRetrait;

		internal TabGroupLeaf(TabbedGroups tabbedGroups, TabGroupSequence parent)
			: base(tabbedGroups, parent)
		{
			m_tabControl = new TabControl();
			tabbedGroups.InitialiseTabControl(this, m_tabControl);
		}

		/// <summary>The TabControl of the group, null once the group is removed.</summary>
		public TabControl TabControl
		{
			get { return m_tabControl; }
		}

		public Control GroupControl
		{
			get { return m_tabControl; }
		}

		public TabPageCollection TabPages
		{
			get { return m_tabControl == null ? null : m_tabControl.TabPages; }
		}

		public override int Count
		{
			get { return m_tabControl == null ? 0 : m_tabControl.TabPages.Count; }
		}

		internal void Detruit()
		{
			TabControl tc = m_tabControl;
			m_tabControl = null;
			if (tc != null)
			{
				tc.TabPages.Clear();
				if (tc.Parent != null)
					tc.Parent.Controls.Remove(tc);
				tc.Dispose();
			}
		}
	}

	/// <summary>
	/// A sequence of groups and sequences, laid out along its Direction.
	/// </summary>
	public class TabGroupSequence : TabGroupBase
	{
		private readonly List<TabGroupBase> m_enfants = new List<TabGroupBase>();

		internal TabGroupSequence(TabbedGroups tabbedGroups, TabGroupSequence parent, Direction direction)
			: base(tabbedGroups, parent)
		{
			Direction = direction;
		}

		public Direction Direction { get; set; }

		public override int Count
		{
			get { return m_enfants.Count; }
		}

		public TabGroupBase this[int index]
		{
			get { return m_enfants[index]; }
		}

		public int IndexOf(TabGroupBase group)
		{
			return m_enfants.IndexOf(group);
		}

		internal List<TabGroupBase> Enfants
		{
			get { return m_enfants; }
		}

		/// <summary>Adds an empty group at the end of the sequence.</summary>
		public TabGroupLeaf AddNewLeaf()
		{
			return InsertNewLeaf(m_enfants.Count);
		}

		/// <summary>Adds an empty group at index.</summary>
		public TabGroupLeaf InsertNewLeaf(int index)
		{
			TabGroupLeaf leaf = new TabGroupLeaf(TabbedGroups, this);
			Insere(index, leaf);
			return leaf;
		}

		internal void Insere(int index, TabGroupBase group)
		{
			group.m_parent = this;
			// The newcomer takes an equal share; the others shrink in proportion.
			int iNombre = m_enfants.Count + 1;
			decimal dPart = 100m / iNombre;
			foreach (TabGroupBase g in m_enfants)
				g.Space = g.Space * (100m - dPart) / 100m;
			group.Space = dPart;
			m_enfants.Insert(index, group);
			TabbedGroups.Reposition();
		}

		internal void Retire(TabGroupBase group)
		{
			if (!m_enfants.Remove(group))
				return;
			group.m_parent = null;
			decimal dTotal = 0m;
			foreach (TabGroupBase g in m_enfants)
				dTotal += g.Space;
			foreach (TabGroupBase g in m_enfants)
				g.Space = dTotal > 0m ? g.Space * 100m / dTotal : 100m / m_enfants.Count;
		}

		internal void Remplace(TabGroupBase ancien, TabGroupBase nouveau)
		{
			int i = m_enfants.IndexOf(ancien);
			nouveau.Space = ancien.Space;
			nouveau.m_parent = this;
			ancien.m_parent = null;
			m_enfants[i] = nouveau;
		}

		/// <summary>Gives every child of the sequence the same share.</summary>
		public void Rebalance()
		{
			foreach (TabGroupBase g in m_enfants)
			{
				g.Space = 100m / m_enfants.Count;
				TabGroupSequence s = g as TabGroupSequence;
				if (s != null)
					s.Rebalance();
			}
			TabbedGroups.Reposition();
		}

		/// <summary>Lays the groups out again.</summary>
		public void Reposition()
		{
			TabbedGroups.Reposition();
		}
	}

	/// <summary>
	/// Groups of tabbed pages. Pages are moved between groups, and new groups made, from the tab
	/// context menu; the bars between groups can be dragged to resize them.
	/// </summary>
	public class TabbedGroups : UserControl, ISupportInitialize
	{
		private const int LargeurBarre = 5;

		public delegate void TabControlCreatedHandler(TabbedGroups tg, TabControl tc);
		public delegate void PageCloseRequestHandler(TabbedGroups tg, TGCloseRequestEventArgs e);
		public delegate void PageChangeHandler(TabbedGroups tg, TabPage tp);
		public delegate void PageContextMenuHandler(TabbedGroups tg, TGContextMenuEventArgs e);

		public event TabControlCreatedHandler TabControlCreated;
		public event PageCloseRequestHandler PageCloseRequest;
		public event PageChangeHandler PageChanged;
		public event PageContextMenuHandler PageContextMenu;

		private readonly TabGroupSequence m_root;
		private TabGroupLeaf m_activeLeaf;
		private ImageList m_imageList;
		private VisualStyle m_style = VisualStyle.IDE;
		private int m_iInit;
		private TabPage m_pageActive;
		// Bar being dragged: sequence and index of the child before the bar.
		private TabGroupSequence m_seqBarre;
		private int m_iBarre = -1;

		public TabbedGroups()
		{
			CloseMenuText = "&Close";
			CloseAllMenuText = "Close &All";
			MoveNextMenuText = "Move &Next";
			MovePreviousMenuText = "Move &Previous";
			NewHorizontalMenuText = "New &Horizontal Group";
			NewVerticalMenuText = "New &Vertical Group";
			ProminentMenuText = "&Prominent";
			RebalanceMenuText = "&Rebalance";
			FeedbackStyle = DragFeedbackStyle.Outline;
			m_root = new TabGroupSequence(this, null, Direction.Horizontal);
		}

		/// <summary>
		/// Makes the first group when it is first needed, so that handlers attached by the
		/// constructors of subclasses see its TabControl created.
		/// </summary>
		private void CreePremiereFeuille()
		{
			if (m_root.Count == 0 && m_iInit == 0)
				m_root.AddNewLeaf();
		}

		#region Properties
		public TabGroupSequence RootSequence
		{
			get
			{
				CreePremiereFeuille();
				return m_root;
			}
		}

		/// <summary>The group holding the page the user works in.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TabGroupLeaf ActiveLeaf
		{
			get { return m_activeLeaf; }
			set
			{
				if (value == m_activeLeaf || (value != null && value.TabControl == null))
					return;
				m_activeLeaf = value;
				Invalidate();
				SignaleChangementPage();
			}
		}

		public ImageList ImageList
		{
			get { return m_imageList; }
			set
			{
				m_imageList = value;
				for (TabGroupLeaf leaf = FirstLeaf(); leaf != null; leaf = NextLeaf(leaf))
					leaf.TabControl.ImageList = value;
			}
		}

		public VisualStyle Style
		{
			get { return m_style; }
			set
			{
				m_style = value;
				for (TabGroupLeaf leaf = FirstLeaf(); leaf != null; leaf = NextLeaf(leaf))
					leaf.TabControl.Style = value;
			}
		}

		public DragFeedbackStyle FeedbackStyle { get; set; }
		public string CloseMenuText { get; set; }
		public string CloseAllMenuText { get; set; }
		public string MoveNextMenuText { get; set; }
		public string MovePreviousMenuText { get; set; }
		public string NewHorizontalMenuText { get; set; }
		public string NewVerticalMenuText { get; set; }
		public string ProminentMenuText { get; set; }
		public string RebalanceMenuText { get; set; }
		#endregion

		#region ISupportInitialize
		public void BeginInit()
		{
			m_iInit++;
		}

		public void EndInit()
		{
			if (m_iInit > 0)
				m_iInit--;
			if (m_iInit == 0)
				Reposition();
		}
		#endregion

		#region Leaves
		/// <summary>First group, in display order.</summary>
		public TabGroupLeaf FirstLeaf()
		{
			CreePremiereFeuille();
			return PremiereFeuille(m_root);
		}

		/// <summary>Group after leaf in display order, null after the last.</summary>
		public TabGroupLeaf NextLeaf(TabGroupLeaf leaf)
		{
			if (leaf == null)
				return null;
			if (leaf.Parent == null)
				return leaf.m_leafSuivantApresRetrait;
			List<TabGroupLeaf> feuilles = Feuilles();
			int i = feuilles.IndexOf(leaf);
			return (i < 0 || i + 1 >= feuilles.Count) ? null : feuilles[i + 1];
		}

		/// <summary>Group before leaf in display order, null before the first.</summary>
		public TabGroupLeaf PreviousLeaf(TabGroupLeaf leaf)
		{
			List<TabGroupLeaf> feuilles = Feuilles();
			int i = feuilles.IndexOf(leaf);
			return i <= 0 ? null : feuilles[i - 1];
		}

		public TabGroupLeaf LastLeaf()
		{
			List<TabGroupLeaf> feuilles = Feuilles();
			return feuilles.Count == 0 ? null : feuilles[feuilles.Count - 1];
		}

		private static TabGroupLeaf PremiereFeuille(TabGroupSequence seq)
		{
			foreach (TabGroupBase g in seq.Enfants)
			{
				TabGroupLeaf leaf = g as TabGroupLeaf ?? PremiereFeuille((TabGroupSequence)g);
				if (leaf != null)
					return leaf;
			}
			return null;
		}

		private List<TabGroupLeaf> Feuilles()
		{
			List<TabGroupLeaf> liste = new List<TabGroupLeaf>();
			AjouteFeuilles(m_root, liste);
			return liste;
		}

		private static void AjouteFeuilles(TabGroupSequence seq, List<TabGroupLeaf> liste)
		{
			foreach (TabGroupBase g in seq.Enfants)
			{
				if (g is TabGroupLeaf)
					liste.Add((TabGroupLeaf)g);
				else
					AjouteFeuilles((TabGroupSequence)g, liste);
			}
		}

		internal void InitialiseTabControl(TabGroupLeaf leaf, TabControl tc)
		{
			tc.ImageList = m_imageList;
			tc.Style = m_style;
			tc.Font = Font;
			tc.SelectionChanged += (s, e) => TabControl_SelectionChanged(leaf);
			tc.ClosePressed += (s, e) => TabControl_ClosePressed(leaf);
			tc.PageContextMenu += (s, e) => TabControl_PageContextMenu(leaf, e);
			tc.ControlAdded += (s, e) => AbonneActivation(leaf, e.Control);
			tc.Enter += (s, e) => ActiveLeaf = leaf;
			Controls.Add(tc);
			OnTabControlCreated(tc);
		}

		private void AbonneActivation(TabGroupLeaf leaf, Control control)
		{
			// A click in a page makes its group the active one.
			control.Enter += (s, e) => { if (leaf.TabControl != null) ActiveLeaf = leaf; };
		}

		/// <summary>Removes a group left empty, unless it is the only one.</summary>
		private void RetireSiVide(TabGroupLeaf leaf)
		{
			if (leaf.TabControl == null || leaf.Count > 0 || leaf.Parent == null)
				return;
			List<TabGroupLeaf> feuilles = Feuilles();
			if (feuilles.Count <= 1)
				return;
			int i = feuilles.IndexOf(leaf);
			leaf.m_leafSuivantApresRetrait = i + 1 < feuilles.Count ? feuilles[i + 1] : null;
			TabGroupSequence seq = leaf.Parent;
			seq.Retire(leaf);
			leaf.Detruit();
			// A sequence left with one child is replaced by that child; an empty one is removed.
			while (seq != m_root && seq.Count <= 1)
			{
				TabGroupSequence parent = seq.Parent;
				if (seq.Count == 1)
					parent.Remplace(seq, seq[0]);
				else
					parent.Retire(seq);
				seq = parent;
			}
			if (m_activeLeaf == leaf)
				m_activeLeaf = feuilles[i + 1 < feuilles.Count ? i + 1 : i - 1];
			Reposition();
			SignaleChangementPage();
		}
		#endregion

		#region Events
		/// <summary>Raises PageCloseRequest; the caller removes the page unless e.Cancel.</summary>
		public virtual void OnPageCloseRequested(TGCloseRequestEventArgs e)
		{
			if (PageCloseRequest != null)
				PageCloseRequest(this, e);
		}

		/// <summary>Raises PageContextMenu; the menu shows unless e.Cancel.</summary>
		public virtual void OnPageContextMenu(TGContextMenuEventArgs e)
		{
			if (PageContextMenu != null)
				PageContextMenu(this, e);
		}

		/// <summary>Raises TabControlCreated for a new group's TabControl.</summary>
		public virtual void OnTabControlCreated(TabControl tc)
		{
			if (TabControlCreated != null)
				TabControlCreated(this, tc);
		}

		public virtual void OnPageChanged(TabPage tp)
		{
			if (PageChanged != null)
				PageChanged(this, tp);
		}

		private void SignaleChangementPage()
		{
			TabPage page = null;
			if (m_activeLeaf != null && m_activeLeaf.TabControl != null)
				page = m_activeLeaf.TabControl.SelectedTab;
			if (page == m_pageActive)
				return;
			m_pageActive = page;
			OnPageChanged(page);
		}

		private void TabControl_SelectionChanged(TabGroupLeaf leaf)
		{
			if (leaf.TabControl == null)
				return;
			if (leaf.TabControl.SelectedTab != null)
				m_activeLeaf = leaf;
			if (leaf.Count == 0)
				RetireSiVide(leaf);
			if (leaf == m_activeLeaf || leaf.TabControl == null)
				SignaleChangementPage();
			Invalidate();
		}

		private void TabControl_ClosePressed(TabGroupLeaf leaf)
		{
			TabControl tc = leaf.TabControl;
			if (tc == null || tc.SelectedTab == null)
				return;
			DemandeFermeture(leaf, tc.SelectedTab);
		}

		private bool DemandeFermeture(TabGroupLeaf leaf, TabPage page)
		{
			TGCloseRequestEventArgs e = new TGCloseRequestEventArgs(leaf, leaf.TabControl, page);
			OnPageCloseRequested(e);
			if (e.Cancel)
				return false;
			if (leaf.TabControl != null && leaf.TabPages.Contains(page))
				leaf.TabPages.Remove(page);
			return true;
		}
		#endregion

		#region Context menu
		private void TabControl_PageContextMenu(TabGroupLeaf leaf, TabPageMouseEventArgs e)
		{
			ActiveLeaf = leaf;
			TabPage page = e.TabPage;
			TabControl tc = leaf.TabControl;
			bool bPlusieursGroupes = Feuilles().Count > 1;
			ContextMenuStrip menu = new ContextMenuStrip();
			// Order: Close, Close all, Move next, Move previous, -, New horizontal, New vertical, -,
			// Prominent, Rebalance.
			menu.Items.Add(CloseMenuText, null, (s, a) => DemandeFermeture(leaf, page));
			menu.Items.Add(CloseAllMenuText, null, (s, a) => FermeTout());
			ToolStripItem itemSuivant = menu.Items.Add(MoveNextMenuText, null, (s, a) => Deplace(leaf, page, NextLeaf(leaf)));
			ToolStripItem itemPrecedent = menu.Items.Add(MovePreviousMenuText, null, (s, a) => Deplace(leaf, page, PreviousLeaf(leaf)));
			menu.Items.Add(new ToolStripSeparator());
			ToolStripItem itemHorizontal = menu.Items.Add(NewHorizontalMenuText, null, (s, a) => NouveauGroupe(leaf, page, Direction.Vertical));
			ToolStripItem itemVertical = menu.Items.Add(NewVerticalMenuText, null, (s, a) => NouveauGroupe(leaf, page, Direction.Horizontal));
			menu.Items.Add(new ToolStripSeparator());
			ToolStripItem itemPremierPlan = menu.Items.Add(ProminentMenuText, null, (s, a) => PremierPlan(leaf));
			ToolStripItem itemEquilibre = menu.Items.Add(RebalanceMenuText, null, (s, a) => m_root.Rebalance());
			itemSuivant.Enabled = NextLeaf(leaf) != null;
			itemPrecedent.Enabled = PreviousLeaf(leaf) != null;
			itemHorizontal.Enabled = leaf.Count > 1;
			itemVertical.Enabled = leaf.Count > 1;
			itemPremierPlan.Enabled = bPlusieursGroupes;
			itemEquilibre.Enabled = bPlusieursGroupes;
			TGContextMenuEventArgs ce = new TGContextMenuEventArgs(leaf, tc, page, menu);
			OnPageContextMenu(ce);
			if (ce.Cancel)
			{
				menu.Dispose();
				return;
			}
			menu.Closed += (s, a) => BeginInvoke((MethodInvoker)menu.Dispose);
			menu.Show(tc, e.Mouse.Location);
		}

		private void FermeTout()
		{
			for (TabGroupLeaf leaf = FirstLeaf(); leaf != null; leaf = NextLeaf(leaf))
			{
				while (leaf.TabControl != null && leaf.Count > 0)
				{
					if (!DemandeFermeture(leaf, leaf.TabPages[0]))
						return;
				}
			}
		}

		/// <summary>Moves a page into another group.</summary>
		private void Deplace(TabGroupLeaf source, TabPage page, TabGroupLeaf cible)
		{
			if (cible == null || cible == source)
				return;
			TabControl tcSource = source.TabControl;
			cible.TabPages.Add(page);
			page.Selected = true;
			m_activeLeaf = cible;
			if (source.TabControl != null && source.Count == 0)
				RetireSiVide(source);
			Reposition();
			SignaleChangementPage();
			FinDeplacement(tcSource);
		}

		/// <summary>Moves a page into a new group beside its own, along direction.</summary>
		private void NouveauGroupe(TabGroupLeaf leaf, TabPage page, Direction direction)
		{
			TabGroupSequence seq = leaf.Parent;
			TabGroupLeaf nouvelle;
			if (seq.Direction == direction || seq.Count == 1)
			{
				seq.Direction = direction;
				nouvelle = seq.InsertNewLeaf(seq.IndexOf(leaf) + 1);
			}
			else
			{
				TabGroupSequence sousSeq = new TabGroupSequence(this, seq, direction);
				seq.Remplace(leaf, sousSeq);
				sousSeq.Enfants.Add(leaf);
				leaf.m_parent = sousSeq;
				leaf.Space = 100m;
				nouvelle = sousSeq.InsertNewLeaf(1);
			}
			Deplace(leaf, page, nouvelle);
		}

		/// <summary>Gives the group most of the room in each sequence holding it.</summary>
		private void PremierPlan(TabGroupLeaf leaf)
		{
			TabGroupBase g = leaf;
			for (TabGroupSequence seq = leaf.Parent; seq != null; g = seq, seq = seq.Parent)
			{
				if (seq.Count < 2)
					continue;
				foreach (TabGroupBase enfant in seq.Enfants)
					enfant.Space = enfant == g ? 70m : 30m / (seq.Count - 1);
			}
			Reposition();
		}

		private void FinDeplacement(TabControl tc)
		{
			Point pt = PointToClient(Control.MousePosition);
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0);
			for (TabGroupLeaf leaf = FirstLeaf(); leaf != null; leaf = NextLeaf(leaf))
				leaf.TabControl.OnPageDragEnd(e);
		}
		#endregion

		#region Layout
		/// <summary>Lays the groups out over the client area.</summary>
		public void Reposition()
		{
			if (m_iInit > 0)
				return;
			Dispose(m_root, ClientRectangle);
			Invalidate();
		}

		private void Dispose(TabGroupBase group, Rectangle rect)
		{
			group.m_rect = rect;
			TabGroupLeaf leaf = group as TabGroupLeaf;
			if (leaf != null)
			{
				if (leaf.TabControl != null)
					leaf.TabControl.Bounds = rect;
				return;
			}
			TabGroupSequence seq = (TabGroupSequence)group;
			int n = seq.Count;
			if (n == 0)
				return;
			bool bHorizontal = seq.Direction == Direction.Horizontal;
			int iTotal = (bHorizontal ? rect.Width : rect.Height) - LargeurBarre * (n - 1);
			decimal dSomme = 0m;
			foreach (TabGroupBase g in seq.Enfants)
				dSomme += g.Space;
			int iPos = bHorizontal ? rect.Left : rect.Top;
			decimal dCumul = 0m;
			for (int i = 0; i < n; i++)
			{
				TabGroupBase g = seq[i];
				dCumul += g.Space;
				int iFin = (bHorizontal ? rect.Left : rect.Top) + (int)(iTotal * (dSomme > 0 ? dCumul / dSomme : (decimal)(i + 1) / n)) + LargeurBarre * i;
				if (i == n - 1)
					iFin = bHorizontal ? rect.Right : rect.Bottom;
				Rectangle r = bHorizontal
					? Rectangle.FromLTRB(iPos, rect.Top, Math.Max(iPos, iFin), rect.Bottom)
					: Rectangle.FromLTRB(rect.Left, iPos, rect.Right, Math.Max(iPos, iFin));
				Dispose(g, r);
				iPos = iFin + LargeurBarre;
			}
		}

		protected override void OnCreateControl()
		{
			CreePremiereFeuille();
			base.OnCreateControl();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			Reposition();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			for (TabGroupLeaf leaf = FirstLeaf(); leaf != null; leaf = NextLeaf(leaf))
				leaf.TabControl.Font = Font;
		}

		/// <summary>Finds the bar under pt: the sequence and the index of the child before it.</summary>
		private bool TrouveBarre(TabGroupSequence seq, Point pt, out TabGroupSequence seqTrouvee, out int index)
		{
			for (int i = 0; i < seq.Count; i++)
			{
				TabGroupSequence sous = seq[i] as TabGroupSequence;
				if (sous != null && sous.m_rect.Contains(pt) && TrouveBarre(sous, pt, out seqTrouvee, out index))
					return true;
				if (i + 1 < seq.Count)
				{
					Rectangle r1 = seq[i].m_rect;
					Rectangle r2 = seq[i + 1].m_rect;
					Rectangle barre = seq.Direction == Direction.Horizontal
						? Rectangle.FromLTRB(r1.Right, seq.m_rect.Top, r2.Left, seq.m_rect.Bottom)
						: Rectangle.FromLTRB(seq.m_rect.Left, r1.Bottom, seq.m_rect.Right, r2.Top);
					if (barre.Contains(pt))
					{
						seqTrouvee = seq;
						index = i;
						return true;
					}
				}
			}
			seqTrouvee = null;
			index = -1;
			return false;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left && TrouveBarre(m_root, e.Location, out m_seqBarre, out m_iBarre))
				Capture = true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			TabGroupSequence seq;
			int index;
			if (m_seqBarre != null)
			{
				TabGroupBase g1 = m_seqBarre[m_iBarre];
				TabGroupBase g2 = m_seqBarre[m_iBarre + 1];
				bool bHorizontal = m_seqBarre.Direction == Direction.Horizontal;
				int iDebut = bHorizontal ? g1.m_rect.Left : g1.m_rect.Top;
				int iFin = bHorizontal ? g2.m_rect.Right : g2.m_rect.Bottom;
				int iPos = bHorizontal ? e.X : e.Y;
				iPos = Math.Max(iDebut + 20, Math.Min(iFin - 20 - LargeurBarre, iPos));
				decimal dPart = g1.Space + g2.Space;
				int iLongueur = Math.Max(1, iFin - iDebut - LargeurBarre);
				g1.Space = dPart * (iPos - iDebut) / iLongueur;
				g2.Space = dPart - g1.Space;
				Reposition();
			}
			else if (TrouveBarre(m_root, e.Location, out seq, out index))
				Cursor = seq.Direction == Direction.Horizontal ? Cursors.VSplit : Cursors.HSplit;
			else
				Cursor = Cursors.Default;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_seqBarre = null;
			m_iBarre = -1;
			Capture = false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The active group is outlined when there are several.
			if (m_activeLeaf != null && m_activeLeaf.TabControl != null && Feuilles().Count > 1)
			{
				Rectangle r = m_activeLeaf.m_rect;
				r.Inflate(1, 1);
				using (Pen pen = new Pen(SystemColors.Highlight))
					e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
			}
		}
		#endregion
	}
}
