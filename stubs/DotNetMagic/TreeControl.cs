// Stand-in for Crownwood.DotNetMagic.Controls.TreeControl, DefaultNodeVC and DefaultCollectionVC
// (Crownwood DotNetMagic): a drawn tree with three-state check boxes, multi-selection, label
// editing and replaceable node and collection painters, as parts 003, 008 and 012 call it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Controls
{
	/// <summary>
	/// Measures and paints one node's text. Subclass it to draw nodes differently.
	/// </summary>
	public class DefaultNodeVC
	{
		/// <summary>
		/// Size of the node's text area. The tree keeps the size this returns, so a node that is
		/// not dirty gets back the size kept for it.
		/// </summary>
		public virtual Size MeasureSize(TreeControl tc, Node n, Graphics g)
		{
			if (!n.IsSizeDirty)
				return n.m_sizeCache;
			Font font = tc.GetNodeFont(n);
			Size size = TextRenderer.MeasureText(g, n.Text.Length == 0 ? " " : n.Text, font, Size.Empty, TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
			n.IsSizeDirty = false;
			return new Size(size.Width + 4, size.Height + 2);
		}

		/// <summary>
		/// Paints the text of a node in rect; a selected or hot node is highlighted from hotLeft
		/// to the right of rect.
		/// </summary>
		public virtual void DrawText(TreeControl tc, Node n, Graphics g, Rectangle rect, int hotLeft)
		{
			Color colorFond = Color.Empty;
			Color colorTexte = n.ForeColor.IsEmpty ? tc.ForeColor : n.ForeColor;
			if (n.IsSelected)
			{
				if (tc.ContainsFocus)
				{
					colorFond = SystemColors.Highlight;
					colorTexte = SystemColors.HighlightText;
				}
				else
					colorFond = tc.SelectedNoFocusBackColor;
			}
			else if (tc.HotNode == n)
			{
				if (!tc.HotBackColor.IsEmpty)
					colorFond = tc.HotBackColor;
				if (!tc.HotForeColor.IsEmpty)
					colorTexte = tc.HotForeColor;
			}
			else if (!n.BackColor.IsEmpty)
				colorFond = n.BackColor;
			if (!colorFond.IsEmpty)
			{
				Rectangle rectFond = Rectangle.FromLTRB(Math.Min(hotLeft, rect.Left), rect.Top, rect.Right, rect.Bottom);
				using (SolidBrush brush = new SolidBrush(colorFond))
					g.FillRectangle(brush, rectFond);
			}
			Font font = tc.GetNodeFont(n);
			TextRenderer.DrawText(g, n.Text, font, rect, n.Selectable || n.IsSelected ? colorTexte : SystemColors.GrayText,
				TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			if (tc.FocusNode == n && tc.ContainsFocus && n.IsSelected)
				ControlPaint.DrawFocusRectangle(g, Rectangle.FromLTRB(Math.Min(hotLeft, rect.Left), rect.Top, rect.Right, rect.Bottom));
		}
	}

	/// <summary>
	/// Measures and paints what surrounds a collection of nodes. Subclass it to frame groups.
	/// </summary>
	public class DefaultCollectionVC
	{
		/// <summary>Space kept around the nodes of the collection.</summary>
		public virtual Edges MeasureEdges(TreeControl tc, NodeCollection nc, Graphics g)
		{
			return new Edges(0, 0, 0, 0);
		}

		/// <summary>Lets the painter change the area the nodes are drawn in.</summary>
		public virtual void AdjustBeforeDrawing(TreeControl tc, NodeCollection nc, ref Rectangle ncBounds)
		{
		}

		/// <summary>Called before (preDraw) and after the nodes of the collection are drawn.</summary>
		public virtual void Draw(TreeControl tc, NodeCollection nc, Graphics g, Rectangle clipRectangle, bool preDraw)
		{
		}
	}

	/// <summary>
	/// Tree of Node objects drawn by the control itself.
	/// </summary>
	public class TreeControl : ScrollableControl
	{
		private const int TailleBoite = 16;
		private const int TailleCoche = 16;

		private readonly NodeCollection m_nodes;
		private readonly List<Node> m_selection = new List<Node>();
		private readonly ReadOnlyCollection<Node> m_selectionLecture;
		private readonly ToolTip m_toolTip = new ToolTip();
		private DefaultNodeVC m_nodeVC = new DefaultNodeVC();
		private DefaultCollectionVC m_collectionVC = new DefaultCollectionVC();
		private ImageList m_imageList;
		private TreeControlStyles m_styles = TreeControlStyles.ShowLines | TreeControlStyles.ShowPlusMinus;
		private CheckStates m_checkStates = CheckStates.None;
		private SelectMode m_selectMode = SelectMode.Single;
		private LineBoxVisibility m_boxVisibility = LineBoxVisibility.Everywhere;
		private LineBoxVisibility m_lineVisibility = LineBoxVisibility.Everywhere;
		private TreeBorderStyle m_borderStyle = TreeBorderStyle.Fixed3D;
		private VisualStyle m_style = VisualStyle.IDE;
		private int m_iIndent = 19;
		private int m_iItemHeight = 16;
		private bool m_bLayoutDirty = true;
		private Point m_ptScrollLayout;
		private Node m_focusNode;
		private Node m_hotNode;
		private Node m_nodeAncre;
		private Node m_nodeTooltip;
		private TextBox m_textEdition;
		private Node m_nodeEdition;
		private bool m_bUpdate;

		public event CancelNodeEventHandler BeforeSelect;
		public event NodeEventHandler AfterSelect;
		public event CancelNodeEventHandler BeforeDeselect;
		public event NodeEventHandler AfterDeselect;
		public event CancelNodeEventHandler BeforeExpand;
		public event NodeEventHandler AfterExpand;
		public event CancelNodeEventHandler BeforeCollapse;
		public event NodeEventHandler AfterCollapse;
		public event CancelNodeEventHandler BeforeCheck;
		public event NodeEventHandler AfterCheck;
		public event LabelEditEventHandler BeforeLabelEdit;
		public event LabelEditEventHandler AfterLabelEdit;
		public event CancelNodeEventHandler ShowContextMenuNode;
		public event NodeEventHandler NodeDoubleClick;

		public TreeControl()
		{
			m_nodes = new NodeCollection(this);
			m_selectionLecture = new ReadOnlyCollection<Node>(m_selection);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			AutoScroll = true;
			TabStop = true;
			HotBackColor = Color.Empty;
			HotForeColor = Color.Empty;
			SelectedNoFocusBackColor = SystemColors.Control;
			GroupSelectedNoFocusBackColor = SystemColors.Control;
			NodesSelectable = true;
			GroupNodesSelectable = true;
			CanUserExpandCollapse = true;
			ClickExpand = ClickExpandAction.None;
			DoubleClickExpand = ClickExpandAction.ClickAnywhere;
			GroupClickExpand = ClickExpandAction.ClickAnywhere;
			GroupDoubleClickExpand = ClickExpandAction.None;
			Padding = new Padding(2);
		}

		#region Properties
		/// <summary>Root nodes.</summary>
		public NodeCollection Nodes
		{
			get { return m_nodes; }
		}

		/// <summary>Painter of each node's text.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DefaultNodeVC NodeVC
		{
			get { return m_nodeVC; }
			set
			{
				m_nodeVC = value ?? new DefaultNodeVC();
				MarqueTaillesSales(m_nodes);
				InvalidateLayout();
			}
		}

		/// <summary>Painter of the node collections.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DefaultCollectionVC CollectionVC
		{
			get { return m_collectionVC; }
			set
			{
				m_collectionVC = value ?? new DefaultCollectionVC();
				InvalidateLayout();
			}
		}

		public ImageList ImageList
		{
			get { return m_imageList; }
			set { m_imageList = value; InvalidateLayout(); }
		}

		public int ImageIndex { get; set; } = -1;

		public int SelectedImageIndex { get; set; } = -1;

		public VisualStyle Style
		{
			get { return m_style; }
			set { m_style = value; Invalidate(); }
		}

		public new TreeBorderStyle BorderStyle
		{
			get { return m_borderStyle; }
			set { m_borderStyle = value; InvalidateLayout(); }
		}

		public int Indent
		{
			get { return m_iIndent; }
			set { m_iIndent = Math.Max(0, value); InvalidateLayout(); }
		}

		public int ItemHeight
		{
			get { return m_iItemHeight; }
			set { m_iItemHeight = Math.Max(1, value); InvalidateLayout(); }
		}

		/// <summary>Check boxes of the nodes left at NodeCheckStates.Inherit.</summary>
		public CheckStates CheckStates
		{
			get { return m_checkStates; }
			set { m_checkStates = value; MarqueTaillesSales(m_nodes); InvalidateLayout(); }
		}

		public bool CheckBoxes
		{
			get { return m_checkStates != CheckStates.None; }
			set { CheckStates = value ? CheckStates.TwoState : CheckStates.None; }
		}

		public SelectMode SelectMode
		{
			get { return m_selectMode; }
			set
			{
				m_selectMode = value;
				if (!EstMultiSelection && m_selection.Count > 1)
					SelectedNode = SelectedNode;
			}
		}

		public LineBoxVisibility BoxVisibility
		{
			get { return m_boxVisibility; }
			set { m_boxVisibility = value; InvalidateLayout(); }
		}

		public LineBoxVisibility LineVisibility
		{
			get { return m_lineVisibility; }
			set { m_lineVisibility = value; Invalidate(); }
		}

		public GroupColoring GroupColoring { get; set; } = GroupColoring.None;
		public ClickExpandAction ClickExpand { get; set; }
		public ClickExpandAction DoubleClickExpand { get; set; }
		public ClickExpandAction GroupClickExpand { get; set; }
		public ClickExpandAction GroupDoubleClickExpand { get; set; }
		public bool AutoCollapse { get; set; }
		public bool GroupAutoCollapse { get; set; }
		public bool ExpandOnDragHover { get; set; }
		public bool GroupExpandOnDragHover { get; set; }
		public bool NodesSelectable { get; set; }
		public bool GroupNodesSelectable { get; set; }
		public bool GroupArrows { get; set; }
		public bool CanUserExpandCollapse { get; set; }
		public bool LabelEdit { get; set; }
		/// <summary>A click on the label of the selected node starts editing it.</summary>
		public bool AutoEdit { get; set; }
		public bool FullRowSelect { get; set; }
		public bool HideSelection { get; set; }
		public bool UseSelectedFontStyle { get; set; }
		public Color HotBackColor { get; set; }
		public Color HotForeColor { get; set; }
		public Color SelectedNoFocusBackColor { get; set; }
		public Color GroupSelectedNoFocusBackColor { get; set; }

		/// <summary>Menu shown on a right click over a node.</summary>
		public ContextMenuStrip ContextMenuNode { get; set; }

		/// <summary>Node with the keyboard focus.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Node FocusNode
		{
			get { return m_focusNode; }
			set { m_focusNode = value; Invalidate(); }
		}

		/// <summary>Node under the mouse.</summary>
		[Browsable(false)]
		public Node HotNode
		{
			get { return m_hotNode; }
		}

		/// <summary>Selected nodes, in the order they were selected.</summary>
		[Browsable(false)]
		public ReadOnlyCollection<Node> SelectedNodes
		{
			get { return m_selectionLecture; }
		}

		/// <summary>The last node selected; setting it selects that node alone.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Node SelectedNode
		{
			get { return m_selection.Count == 0 ? null : m_selection[m_selection.Count - 1]; }
			set
			{
				if (value == null)
				{
					DeselectAll();
					return;
				}
				if (m_selection.Count == 1 && m_selection[0] == value)
					return;
				SelectNode(value, false);
			}
		}

		private bool EstMultiSelection
		{
			get { return m_selectMode == SelectMode.Multi || m_selectMode == SelectMode.RectMultiple; }
		}
		#endregion

		/// <summary>Sets the style flags of the tree.</summary>
		public void SetTreeControlStyle(TreeControlStyles styles)
		{
			m_styles = styles;
			if ((styles & TreeControlStyles.ShowCheckBoxes) != 0 && m_checkStates == CheckStates.None)
				m_checkStates = CheckStates.TwoState;
			MarqueTaillesSales(m_nodes);
			InvalidateLayout();
		}

		public void BeginUpdate()
		{
			m_bUpdate = true;
		}

		public void EndUpdate()
		{
			m_bUpdate = false;
			InvalidateLayout();
		}

		public void ExpandAll()
		{
			foreach (Node n in m_nodes)
				n.ExpandAll();
		}

		public void CollapseAll()
		{
			foreach (Node n in m_nodes)
				n.CollapseAll();
		}

		public void DeselectAll()
		{
			foreach (Node n in new List<Node>(m_selection))
				DeselectNode(n);
		}

		public void SelectAll()
		{
			if (!EstMultiSelection)
				return;
			foreach (Node n in NoeudsAffiches())
				if (!m_selection.Contains(n))
					AjouteSelection(n);
		}

		public Node GetNodeAt(int x, int y)
		{
			return GetNodeAt(new Point(x, y));
		}

		public Node GetNodeAt(Point pt)
		{
			EnsureLayout();
			foreach (Node n in NoeudsAffiches())
				if (n.m_rectLigne.Contains(pt))
					return n;
			return null;
		}

		/// <summary>Expands the parents of the node and scrolls it into view.</summary>
		public void EnsureDisplayed(Node node)
		{
			for (Node p = node.Parent; p != null; p = p.Parent)
				if (!p.Expanded)
					p.Expanded = true;
			EnsureLayout();
			Rectangle rect = node.m_rectLigne;
			Rectangle client = ZoneNoeuds;
			Point pos = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
			if (rect.Top < client.Top)
				pos.Y -= client.Top - rect.Top;
			else if (rect.Bottom > client.Bottom)
				pos.Y += rect.Bottom - client.Bottom;
			AutoScrollPosition = pos;
			Invalidate();
		}

		#region Label editing
		/// <summary>Starts editing the label of a node.</summary>
		public void BeginEdit(Node node)
		{
			if (node == null || node.TreeControl != this)
				return;
			EndEdit(false);
			LabelEditEventArgs e = new LabelEditEventArgs(node, node.Text);
			OnBeforeLabelEdit(e);
			if (e.Cancel)
				return;
			EnsureDisplayed(node);
			EnsureLayout();
			m_nodeEdition = node;
			m_textEdition = new TextBox();
			m_textEdition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			m_textEdition.Font = GetNodeFont(node);
			// The handler may offer another text to edit than the one shown (a raw name).
			m_textEdition.Text = e.Label ?? node.Text;
			Rectangle rect = node.m_rectTexte;
			m_textEdition.Bounds = new Rectangle(rect.X, rect.Y, Math.Max(rect.Width + 40, 80), rect.Height);
			m_textEdition.KeyDown += TextEdition_KeyDown;
			m_textEdition.LostFocus += TextEdition_LostFocus;
			Controls.Add(m_textEdition);
			m_textEdition.Focus();
			m_textEdition.SelectAll();
		}

		/// <summary>Ends the label edit: the typed label is kept unless cancel.</summary>
		public void EndEdit(bool cancel)
		{
			if (m_textEdition == null)
				return;
			TextBox text = m_textEdition;
			Node node = m_nodeEdition;
			m_textEdition = null;
			m_nodeEdition = null;
			text.LostFocus -= TextEdition_LostFocus;
			Controls.Remove(text);
			text.Dispose();
			if (!cancel && node != null)
			{
				LabelEditEventArgs e = new LabelEditEventArgs(node, text.Text);
				OnAfterLabelEdit(e);
				if (!e.Cancel && e.Label != null)
					node.Text = e.Label;
			}
			if (CanFocus)
				Focus();
			Invalidate();
		}

		private void TextEdition_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = e.SuppressKeyPress = true;
				EndEdit(false);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				e.Handled = e.SuppressKeyPress = true;
				EndEdit(true);
			}
		}

		private void TextEdition_LostFocus(object sender, EventArgs e)
		{
			EndEdit(false);
		}
		#endregion

		#region Events
		protected virtual void OnBeforeSelect(CancelNodeEventArgs e) { if (BeforeSelect != null) BeforeSelect(this, e); }
		protected virtual void OnAfterSelect(NodeEventArgs e) { if (AfterSelect != null) AfterSelect(this, e); }
		protected virtual void OnBeforeDeselect(CancelNodeEventArgs e) { if (BeforeDeselect != null) BeforeDeselect(this, e); }
		protected virtual void OnAfterDeselect(NodeEventArgs e) { if (AfterDeselect != null) AfterDeselect(this, e); }
		protected virtual void OnBeforeExpand(CancelNodeEventArgs e) { if (BeforeExpand != null) BeforeExpand(this, e); }
		protected virtual void OnAfterExpand(NodeEventArgs e) { if (AfterExpand != null) AfterExpand(this, e); }
		protected virtual void OnBeforeCollapse(CancelNodeEventArgs e) { if (BeforeCollapse != null) BeforeCollapse(this, e); }
		protected virtual void OnAfterCollapse(NodeEventArgs e) { if (AfterCollapse != null) AfterCollapse(this, e); }
		protected virtual void OnBeforeCheck(CancelNodeEventArgs e) { if (BeforeCheck != null) BeforeCheck(this, e); }
		protected virtual void OnAfterCheck(NodeEventArgs e) { if (AfterCheck != null) AfterCheck(this, e); }
		protected virtual void OnBeforeLabelEdit(LabelEditEventArgs e) { if (BeforeLabelEdit != null) BeforeLabelEdit(this, e); }
		protected virtual void OnAfterLabelEdit(LabelEditEventArgs e) { if (AfterLabelEdit != null) AfterLabelEdit(this, e); }
		protected virtual void OnShowContextMenuNode(CancelNodeEventArgs e) { if (ShowContextMenuNode != null) ShowContextMenuNode(this, e); }
		protected virtual void OnNodeDoubleClick(NodeEventArgs e) { if (NodeDoubleClick != null) NodeDoubleClick(this, e); }
		#endregion

		#region Changes asked by the nodes
		internal void ChangeExpansion(Node node, bool bExpand)
		{
			CancelNodeEventArgs e = new CancelNodeEventArgs(node);
			if (bExpand)
				OnBeforeExpand(e);
			else
				OnBeforeCollapse(e);
			if (e.Cancel)
				return;
			node.SetExpanded(bExpand);
			if (!bExpand)
			{
				// Selected nodes that disappear are deselected.
				foreach (Node n in new List<Node>(m_selection))
					if (EstDescendant(n, node))
						DeselectNode(n);
			}
			else if (EstGroupe(node) && GroupAutoCollapse || !EstGroupe(node) && AutoCollapse)
			{
				if (node.ParentNodes != null)
					foreach (Node frere in node.ParentNodes)
						if (frere != node && frere.Expanded)
							frere.Expanded = false;
			}
			if (bExpand)
				OnAfterExpand(new NodeEventArgs(node));
			else
				OnAfterCollapse(new NodeEventArgs(node));
		}

		internal void ChangeCheckState(Node node, CheckState state)
		{
			CancelNodeEventArgs e = new CancelNodeEventArgs(node);
			OnBeforeCheck(e);
			if (e.Cancel)
				return;
			node.SetCheckState(state);
			OnAfterCheck(new NodeEventArgs(node));
		}

		internal void NodeRemoved(Node node)
		{
			if (m_nodeEdition != null && (m_nodeEdition == node || EstDescendant(m_nodeEdition, node)))
				EndEdit(true);
			foreach (Node n in new List<Node>(m_selection))
				if (n == node || EstDescendant(n, node))
					m_selection.Remove(n);
			if (m_focusNode != null && (m_focusNode == node || EstDescendant(m_focusNode, node)))
				m_focusNode = null;
			if (m_hotNode == node)
				m_hotNode = null;
			if (m_nodeAncre == node)
				m_nodeAncre = null;
			InvalidateLayout();
		}

		internal void InvalidateLayout()
		{
			m_bLayoutDirty = true;
			if (!m_bUpdate)
				Invalidate();
		}

		internal Rectangle ContentToClient(Rectangle rect)
		{
			EnsureLayout();
			return rect;
		}

		internal Font GetNodeFont(Node n)
		{
			Font font = n.NodeFont ?? Font;
			if (UseSelectedFontStyle && n.IsSelected && !font.Bold)
				return new Font(font, FontStyle.Bold);
			return font;
		}
		#endregion

		#region Selection
		private bool PeutSelectionner(Node n)
		{
			if (!n.Selectable || m_selectMode == SelectMode.None)
				return false;
			return EstGroupe(n) ? GroupNodesSelectable : NodesSelectable;
		}

		/// <summary>Selects a node; with bAjoute the other selected nodes stay selected.</summary>
		private void SelectNode(Node node, bool bAjoute)
		{
			if (!bAjoute)
			{
				foreach (Node n in new List<Node>(m_selection))
					if (n != node)
						DeselectNode(n);
			}
			m_focusNode = node;
			if (!m_selection.Contains(node))
				AjouteSelection(node);
			Invalidate();
		}

		private bool AjouteSelection(Node node)
		{
			CancelNodeEventArgs e = new CancelNodeEventArgs(node);
			OnBeforeSelect(e);
			if (e.Cancel)
				return false;
			m_selection.Add(node);
			if (UseSelectedFontStyle)
				node.SizeDirty();
			Invalidate();
			OnAfterSelect(new NodeEventArgs(node));
			return true;
		}

		private void DeselectNode(Node node)
		{
			if (!m_selection.Contains(node))
				return;
			CancelNodeEventArgs e = new CancelNodeEventArgs(node);
			OnBeforeDeselect(e);
			if (e.Cancel)
				return;
			m_selection.Remove(node);
			if (UseSelectedFontStyle)
				node.SizeDirty();
			Invalidate();
			OnAfterDeselect(new NodeEventArgs(node));
		}

		private void SelectionClic(Node node, Keys modifiers)
		{
			if (!PeutSelectionner(node))
				return;
			bool bCtrl = (modifiers & Keys.Control) != 0;
			bool bShift = (modifiers & Keys.Shift) != 0;
			if (EstMultiSelection && bShift && m_nodeAncre != null && m_nodeAncre.TreeControl == this)
			{
				List<Node> affiches = NoeudsAffiches();
				int i1 = affiches.IndexOf(m_nodeAncre);
				int i2 = affiches.IndexOf(node);
				if (i1 >= 0 && i2 >= 0)
				{
					if (!bCtrl)
						foreach (Node n in new List<Node>(m_selection))
							DeselectNode(n);
					for (int i = Math.Min(i1, i2); i <= Math.Max(i1, i2); i++)
						if (PeutSelectionner(affiches[i]) && !m_selection.Contains(affiches[i]))
							AjouteSelection(affiches[i]);
					m_focusNode = node;
					Invalidate();
					return;
				}
			}
			if (EstMultiSelection && bCtrl)
			{
				if (m_selection.Contains(node))
					DeselectNode(node);
				else
					AjouteSelection(node);
				m_focusNode = node;
				m_nodeAncre = node;
				Invalidate();
				return;
			}
			m_nodeAncre = node;
			SelectNode(node, false);
		}
		#endregion

		#region Layout
		private bool EstGroupe(Node n)
		{
			return GroupColoring != GroupColoring.None && n.Parent == null;
		}

		private static bool EstDescendant(Node n, Node ancetre)
		{
			for (Node p = n.Parent; p != null; p = p.Parent)
				if (p == ancetre)
					return true;
			return false;
		}

		private static void MarqueTaillesSales(NodeCollection nc)
		{
			foreach (Node n in nc)
			{
				n.IsSizeDirty = true;
				MarqueTaillesSales(n.Nodes);
			}
		}

		internal NodeCheckStates CocheDuNoeud(Node n)
		{
			NodeCheckStates etat = n.CheckStates;
			if (etat == NodeCheckStates.Inherit)
			{
				switch (m_checkStates)
				{
					case CheckStates.TwoState: return NodeCheckStates.TwoState;
					case CheckStates.ThreeState: return NodeCheckStates.ThreeState;
					default: return NodeCheckStates.None;
				}
			}
			return etat;
		}

		private bool AfficheBoites(int iNiveau)
		{
			if ((m_styles & TreeControlStyles.ShowPlusMinus) == 0 || m_boxVisibility == LineBoxVisibility.Nowhere)
				return false;
			return true;
		}

		/// <summary>Client area the nodes are laid out in (inside the border).</summary>
		private Rectangle ZoneNoeuds
		{
			get
			{
				int iBord = m_borderStyle == TreeBorderStyle.None ? 0 : (m_borderStyle == TreeBorderStyle.Fixed3D ? 2 : 1);
				Rectangle rect = ClientRectangle;
				rect.Inflate(-iBord, -iBord);
				return rect;
			}
		}

		/// <summary>The nodes shown, in display order.</summary>
		private List<Node> NoeudsAffiches()
		{
			List<Node> liste = new List<Node>();
			AjouteAffiches(m_nodes, liste);
			return liste;
		}

		private static void AjouteAffiches(NodeCollection nc, List<Node> liste)
		{
			foreach (Node n in nc)
			{
				if (!n.Visible)
					continue;
				liste.Add(n);
				if (n.Expanded)
					AjouteAffiches(n.Nodes, liste);
			}
		}

		private void EnsureLayout()
		{
			if (!m_bLayoutDirty && m_ptScrollLayout == AutoScrollPosition)
				return;
			if (!IsHandleCreated)
			{
				using (Bitmap bmp = new Bitmap(1, 1))
				using (Graphics g = Graphics.FromImage(bmp))
					CalculeDisposition(g);
			}
			else
			{
				using (Graphics g = CreateGraphics())
					CalculeDisposition(g);
			}
		}

		private void CalculeDisposition(Graphics g)
		{
			Rectangle zone = ZoneNoeuds;
			Point ptScroll = AutoScrollPosition;
			int y = zone.Top + Padding.Top + ptScroll.Y;
			int iDroite = 0;
			DisposeCollection(g, m_nodes, zone.Left + Padding.Left + ptScroll.X, 0, ref y, ref iDroite);
			Size sizeContenu = new Size(iDroite - ptScroll.X - zone.Left + Padding.Right, y - ptScroll.Y - zone.Top + Padding.Bottom);
			// Row bounds span the visible width.
			int iLargeur = Math.Max(zone.Right, iDroite);
			foreach (Node n in NoeudsAffiches())
				n.m_rectLigne.Width = iLargeur - n.m_rectLigne.X;
			m_bLayoutDirty = false;
			m_ptScrollLayout = ptScroll;
			if (AutoScrollMinSize != sizeContenu)
			{
				AutoScrollMinSize = sizeContenu;
				if (m_ptScrollLayout != AutoScrollPosition)
					m_bLayoutDirty = true;
			}
		}

		private void DisposeCollection(Graphics g, NodeCollection nc, int iGauche, int iNiveau, ref int y, ref int iDroite)
		{
			Edges edges = m_collectionVC.MeasureEdges(this, nc, g);
			int iHaut = y;
			y += edges.Top;
			int x0 = iGauche + edges.Left;
			bool bBoites = AfficheBoites(iNiveau);
			int iLargeurImage = m_imageList == null ? 0 : m_imageList.ImageSize.Width;
			int iHauteurImage = m_imageList == null ? 0 : m_imageList.ImageSize.Height;
			foreach (Node n in nc)
			{
				if (!n.Visible)
				{
					n.m_bAffiche = false;
					continue;
				}
				n.m_bAffiche = true;
				Size size = m_nodeVC.MeasureSize(this, n, g);
				n.m_sizeCache = size;
				int h = Math.Max(Math.Max(size.Height, iHauteurImage), m_iItemHeight);
				int x = x0;
				n.m_rectBoite = Rectangle.Empty;
				n.m_rectCoche = Rectangle.Empty;
				n.m_rectImage = Rectangle.Empty;
				if (bBoites)
				{
					n.m_rectBoite = new Rectangle(x, y, TailleBoite, h);
					x += TailleBoite;
				}
				if (CocheDuNoeud(n) != NodeCheckStates.None)
				{
					n.m_rectCoche = new Rectangle(x, y, TailleCoche, h);
					x += TailleCoche;
				}
				if (iLargeurImage > 0 && IndexImage(n) >= 0)
				{
					n.m_rectImage = new Rectangle(x + 1, y + (h - iHauteurImage) / 2, iLargeurImage, iHauteurImage);
					x += iLargeurImage + 3;
				}
				n.m_rectTexte = new Rectangle(x, y, size.Width, h);
				n.m_rectLigne = new Rectangle(iGauche, y, n.m_rectTexte.Right - iGauche, h);
				y += h;
				iDroite = Math.Max(iDroite, n.m_rectTexte.Right + edges.Right);
				if (n.Expanded && n.Nodes.Count > 0)
					DisposeCollection(g, n.Nodes, x0 + m_iIndent, iNiveau + 1, ref y, ref iDroite);
			}
			y += edges.Bottom;
			Rectangle zone = ZoneNoeuds;
			nc.m_rectBounds = new Rectangle(iGauche, iHaut, Math.Max(zone.Right, iDroite) - iGauche, y - iHaut);
		}

		private int IndexImage(Node n)
		{
			int i;
			if (n.IsSelected && n.SelectedImageIndex >= 0)
				i = n.SelectedImageIndex;
			else if (n.ImageIndex >= 0)
				i = n.ImageIndex;
			else
				i = n.IsSelected && SelectedImageIndex >= 0 ? SelectedImageIndex : ImageIndex;
			return (m_imageList != null && i < m_imageList.Images.Count) ? i : -1;
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			EnsureLayout();
			if (m_bLayoutDirty)
				EnsureLayout();
			Graphics g = e.Graphics;
			using (SolidBrush brush = new SolidBrush(Enabled ? BackColor : SystemColors.Control))
				g.FillRectangle(brush, ClientRectangle);
			Rectangle zone = ZoneNoeuds;
			g.SetClip(zone);
			DessineCollection(g, m_nodes, Rectangle.Intersect(e.ClipRectangle, zone));
			g.ResetClip();
			if (m_borderStyle == TreeBorderStyle.FixedSingle)
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			else if (m_borderStyle == TreeBorderStyle.Fixed3D)
				ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
			base.OnPaint(e);
		}

		private void DessineCollection(Graphics g, NodeCollection nc, Rectangle clip)
		{
			Rectangle ncBounds = nc.m_rectBounds;
			m_collectionVC.AdjustBeforeDrawing(this, nc, ref ncBounds);
			m_collectionVC.Draw(this, nc, g, clip, true);
			bool bLignes = (m_styles & TreeControlStyles.ShowLines) != 0 && m_lineVisibility != LineBoxVisibility.Nowhere;
			Node precedent = null;
			foreach (Node n in nc)
			{
				if (!n.m_bAffiche)
					continue;
				if (bLignes && !n.m_rectBoite.IsEmpty)
					DessineLignes(g, n, precedent);
				if (n.m_rectLigne.IntersectsWith(clip) || n.Expanded)
					DessineNoeud(g, n, ncBounds);
				if (n.Expanded && n.Nodes.Count > 0)
					DessineCollection(g, n.Nodes, clip);
				precedent = n;
			}
			m_collectionVC.Draw(this, nc, g, clip, false);
		}

		private void DessineLignes(Graphics g, Node n, Node precedent)
		{
			using (Pen pen = new Pen(SystemColors.ControlDark))
			{
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				Rectangle r = n.m_rectBoite;
				int xm = r.Left + r.Width / 2;
				int ym = r.Top + r.Height / 2;
				int yHaut = precedent != null ? precedent.m_rectBoite.Top + precedent.m_rectBoite.Height / 2 : (n.Parent != null ? r.Top : ym);
				g.DrawLine(pen, xm, yHaut, xm, ym);
				g.DrawLine(pen, xm, ym, r.Right, ym);
			}
		}

		private void DessineNoeud(Graphics g, Node n, Rectangle ncBounds)
		{
			if (EstGroupe(n) && GroupColoring == GroupColoring.HeadingRows)
			{
				Rectangle rectEntete = Rectangle.FromLTRB(ncBounds.Left, n.m_rectLigne.Top, Math.Max(ncBounds.Right, n.m_rectLigne.Right), n.m_rectLigne.Bottom);
				using (SolidBrush brush = new SolidBrush(SystemColors.Control))
					g.FillRectangle(brush, rectEntete);
			}
			// Plus/minus box
			if (!n.m_rectBoite.IsEmpty && n.Nodes.Count > 0
				&& (m_boxVisibility != LineBoxVisibility.OnlySelected || n.IsSelected || n.Expanded))
			{
				Rectangle r = n.m_rectBoite;
				Rectangle boite = new Rectangle(r.Left + (r.Width - 9) / 2, r.Top + (r.Height - 9) / 2, 8, 8);
				g.FillRectangle(SystemBrushes.Window, boite);
				g.DrawRectangle(SystemPens.ControlDark, boite);
				int ym = boite.Top + 4;
				int xm = boite.Left + 4;
				g.DrawLine(SystemPens.ControlText, boite.Left + 2, ym, boite.Right - 2, ym);
				if (!n.Expanded)
					g.DrawLine(SystemPens.ControlText, xm, boite.Top + 2, xm, boite.Bottom - 2);
			}
			// Check box
			if (!n.m_rectCoche.IsEmpty)
			{
				Rectangle r = n.m_rectCoche;
				Rectangle coche = new Rectangle(r.Left + (r.Width - 13) / 2, r.Top + (r.Height - 13) / 2, 13, 13);
				ButtonState etat = n.CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal;
				if (!Enabled)
					etat |= ButtonState.Inactive;
				ControlPaint.DrawCheckBox(g, coche, etat | ButtonState.Flat);
				// The third state is a filled square.
				if (n.CheckState == CheckState.Indeterminate)
					g.FillRectangle(SystemBrushes.ControlDark, Rectangle.Inflate(coche, -3, -3));
			}
			// Image
			int iImage = IndexImage(n);
			if (!n.m_rectImage.IsEmpty && iImage >= 0)
				m_imageList.Draw(g, n.m_rectImage.Location, iImage);
			// Text
			int iHotLeft = FullRowSelect ? ncBounds.Left : n.m_rectTexte.Left;
			m_nodeVC.DrawText(this, n, g, n.m_rectTexte, iHotLeft);
		}
		#endregion

		#region Mouse and keyboard
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (m_textEdition != null)
				EndEdit(false);
			if (CanFocus && !Focused)
				Focus();
			Node node = GetNodeAt(e.Location);
			if (node != null)
			{
				if (e.Button == MouseButtons.Left)
				{
					if (!node.m_rectBoite.IsEmpty && node.m_rectBoite.Contains(e.Location) && node.Nodes.Count > 0)
					{
						if (CanUserExpandCollapse)
							node.Expanded = !node.Expanded;
					}
					else if (!node.m_rectCoche.IsEmpty && node.m_rectCoche.Contains(e.Location))
						BasculeCoche(node);
					else
					{
						bool bDejaSeul = m_selection.Count == 1 && m_selection[0] == node;
						SelectionClic(node, ModifierKeys);
						ClickExpandAction action = EstGroupe(node) ? GroupClickExpand : ClickExpand;
						if (CanUserExpandCollapse && node.Nodes.Count > 0 && action != ClickExpandAction.None
							&& (action == ClickExpandAction.ClickAnywhere || node.m_rectTexte.Contains(e.Location)))
							node.Expanded = !node.Expanded;
						else if (bDejaSeul && LabelEdit && AutoEdit && node.m_rectTexte.Contains(e.Location))
							BeginEdit(node);
					}
				}
				else if (e.Button == MouseButtons.Right)
				{
					if (!node.IsSelected)
						SelectionClic(node, Keys.None);
					m_focusNode = node;
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Right)
			{
				Node node = GetNodeAt(e.Location);
				if (node != null && ContextMenuNode != null)
				{
					CancelNodeEventArgs ce = new CancelNodeEventArgs(node);
					OnShowContextMenuNode(ce);
					if (!ce.Cancel)
						ContextMenuNode.Show(this, e.Location);
				}
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			Node node = GetNodeAt(e.Location);
			if (node != null && e.Button == MouseButtons.Left && (node.m_rectBoite.IsEmpty || !node.m_rectBoite.Contains(e.Location))
				&& (node.m_rectCoche.IsEmpty || !node.m_rectCoche.Contains(e.Location)))
			{
				ClickExpandAction action = EstGroupe(node) ? GroupDoubleClickExpand : DoubleClickExpand;
				if (CanUserExpandCollapse && node.Nodes.Count > 0 && action != ClickExpandAction.None
					&& (action == ClickExpandAction.ClickAnywhere || node.m_rectTexte.Contains(e.Location)))
					node.Expanded = !node.Expanded;
				OnNodeDoubleClick(new NodeEventArgs(node));
			}
			base.OnMouseDoubleClick(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Node node = GetNodeAt(e.Location);
			if (node != m_hotNode)
			{
				m_hotNode = node;
				if (!HotBackColor.IsEmpty || !HotForeColor.IsEmpty)
					Invalidate();
			}
			if (node != m_nodeTooltip)
			{
				m_nodeTooltip = node;
				m_toolTip.SetToolTip(this, node == null ? null : node.Tooltip);
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (m_hotNode != null)
			{
				m_hotNode = null;
				Invalidate();
			}
		}

		private void BasculeCoche(Node node)
		{
			NodeCheckStates coche = CocheDuNoeud(node);
			CheckState suivant;
			if (coche == NodeCheckStates.ThreeState)
				suivant = node.CheckState == CheckState.Unchecked ? CheckState.Checked
					: (node.CheckState == CheckState.Checked ? CheckState.Indeterminate : CheckState.Unchecked);
			else
				suivant = node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
			ChangeCheckState(node, suivant);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.Home:
				case Keys.End:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			Node courant = m_focusNode ?? SelectedNode;
			List<Node> affiches = NoeudsAffiches();
			int i = courant == null ? -1 : affiches.IndexOf(courant);
			Node cible = null;
			switch (e.KeyCode)
			{
				case Keys.Up:
					for (int j = i - 1; j >= 0 && cible == null; j--)
						if (PeutSelectionner(affiches[j]))
							cible = affiches[j];
					break;
				case Keys.Down:
					for (int j = i + 1; j < affiches.Count && cible == null; j++)
						if (PeutSelectionner(affiches[j]))
							cible = affiches[j];
					break;
				case Keys.Home:
					cible = affiches.Find(PeutSelectionner);
					break;
				case Keys.End:
					cible = affiches.FindLast(PeutSelectionner);
					break;
				case Keys.Left:
					if (courant != null && courant.Expanded && CanUserExpandCollapse)
						courant.Expanded = false;
					else if (courant != null && courant.Parent != null && PeutSelectionner(courant.Parent))
						cible = courant.Parent;
					break;
				case Keys.Right:
					if (courant != null && !courant.Expanded && courant.Nodes.Count > 0 && CanUserExpandCollapse)
						courant.Expanded = true;
					break;
				case Keys.Space:
					if (courant != null && CocheDuNoeud(courant) != NodeCheckStates.None)
						BasculeCoche(courant);
					break;
				case Keys.F2:
					if (courant != null && LabelEdit)
						BeginEdit(courant);
					break;
			}
			if (cible != null)
			{
				SelectionClic(cible, e.Modifiers);
				EnsureDisplayed(cible);
				e.Handled = true;
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			MarqueTaillesSales(m_nodes);
			InvalidateLayout();
			base.OnFontChanged(e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			m_bLayoutDirty = true;
			base.OnSizeChanged(e);
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			m_bLayoutDirty = true;
			base.OnScroll(se);
			Invalidate();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			m_bLayoutDirty = true;
			Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_toolTip.Dispose();
			base.Dispose(disposing);
		}
		#endregion
	}
}
