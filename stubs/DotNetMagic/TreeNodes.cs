// Stand-in for the node model of the Crownwood DotNetMagic TreeControl
// (Crownwood.DotNetMagic.Controls.Node, NodeCollection, the node event arguments and delegates,
// CheckState and the check, select, expand and style enums) as parts 003, 008 and 012 call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Crownwood.DotNetMagic.Controls
{
	/// <summary>State of a node's check box.</summary>
	public enum CheckState
	{
		Unchecked,
		Checked,
		Indeterminate
	}

	/// <summary>Check boxes of a whole tree.</summary>
	public enum CheckStates
	{
		None,
		TwoState,
		ThreeState
	}

	/// <summary>Check box of one node: Inherit takes the tree's CheckStates.</summary>
	public enum NodeCheckStates
	{
		Inherit,
		None,
		TwoState,
		ThreeState,
		ShowCheckBox,
		Manual
	}

	/// <summary>How nodes get selected.</summary>
	public enum SelectMode
	{
		None,
		Single,
		Multi,
		RectMultiple,
		Sticky,
		OnMouseDown
	}

	/// <summary>What a click does to the expansion of a node.</summary>
	public enum ClickExpandAction
	{
		None,
		Toggle,
		ClickAnywhere
	}

	/// <summary>Where the lines and plus/minus boxes are shown.</summary>
	public enum LineBoxVisibility
	{
		Nowhere,
		Everywhere,
		VisibleAtRoot,
		OnlySelected
	}

	/// <summary>Colouring of group (root) nodes.</summary>
	public enum GroupColoring
	{
		None,
		HeadingRows,
		Gradient
	}

	/// <summary>Border of the tree.</summary>
	public enum TreeBorderStyle
	{
		None,
		FixedSingle,
		Fixed3D
	}

	/// <summary>Style flags given to TreeControl.SetTreeControlStyle.</summary>
	[Flags]
	public enum TreeControlStyles
	{
		None = 0,
		ShowLines = 1,
		ShowPlusMinus = 2,
		ShowCheckBoxes = 4,
		MultiSelectOnControl = 8,
		EnhancedLeafColoring = 16
	}

	/// <summary>Space a collection keeps around its nodes.</summary>
	public struct Edges
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public Edges(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}

	public class NodeEventArgs : EventArgs
	{
		private readonly Node m_node;

		public NodeEventArgs(Node node)
		{
			m_node = node;
		}

		public Node Node
		{
			get { return m_node; }
		}
	}

	public class CancelNodeEventArgs : CancelEventArgs
	{
		private readonly Node m_node;

		public CancelNodeEventArgs(Node node)
		{
			m_node = node;
		}

		public Node Node
		{
			get { return m_node; }
		}
	}

	public class LabelEditEventArgs : CancelEventArgs
	{
		private readonly Node m_node;

		public LabelEditEventArgs(Node node, string label)
		{
			m_node = node;
			Label = label;
		}

		public Node Node
		{
			get { return m_node; }
		}

		/// <summary>The label typed, null when the edit was abandoned.</summary>
		public string Label { get; set; }
	}

	public delegate void NodeEventHandler(TreeControl tc, NodeEventArgs e);
	public delegate void CancelNodeEventHandler(TreeControl tc, CancelNodeEventArgs e);
	public delegate void LabelEditEventHandler(TreeControl tc, LabelEditEventArgs e);

	/// <summary>
	/// A node of a TreeControl: text, images, check box, child nodes.
	/// </summary>
	public class Node : ICloneable
	{
		private string m_strText = string.Empty;
		private NodeCollection m_nodes;
		internal NodeCollection m_parentNodes;
		private bool m_bExpanded;
		private CheckState m_checkState = CheckState.Unchecked;
		private NodeCheckStates m_checkStates = NodeCheckStates.Inherit;
		private int m_iImageIndex = -1;
		private int m_iSelectedImageIndex = -1;
		private bool m_bSelectable = true;
		private bool m_bVisible = true;
		private Color m_foreColor = Color.Empty;
		private Color m_backColor = Color.Empty;
		private Font m_font;
		private string m_strTooltip;
		private bool m_bSizeDirty = true;
		internal Size m_sizeCache;
		// Layout results, in content coordinates (without scrolling)
		internal Rectangle m_rectLigne;
		internal Rectangle m_rectBoite;
		internal Rectangle m_rectCoche;
		internal Rectangle m_rectImage;
		internal Rectangle m_rectTexte;
		internal bool m_bAffiche;

		public Node()
		{
			m_nodes = new NodeCollection(this);
		}

		public Node(string text)
			: this()
		{
			m_strText = text ?? string.Empty;
		}

		public Node(string text, int imageIndex)
			: this(text)
		{
			m_iImageIndex = imageIndex;
			m_iSelectedImageIndex = imageIndex;
		}

		public Node(string text, int imageIndex, int selectedImageIndex)
			: this(text)
		{
			m_iImageIndex = imageIndex;
			m_iSelectedImageIndex = selectedImageIndex;
		}

		public string Text
		{
			get { return m_strText; }
			set
			{
				m_strText = value ?? string.Empty;
				SizeDirty();
			}
		}

		public object Tag { get; set; }

		public string Name { get; set; }

		public string Tooltip
		{
			get { return m_strTooltip; }
			set { m_strTooltip = value; }
		}

		/// <summary>Child nodes.</summary>
		public NodeCollection Nodes
		{
			get { return m_nodes; }
		}

		/// <summary>The collection holding this node, null when it is in none.</summary>
		public NodeCollection ParentNodes
		{
			get { return m_parentNodes; }
		}

		/// <summary>Parent node, null for a node at the root of the tree.</summary>
		public Node Parent
		{
			get { return m_parentNodes == null ? null : m_parentNodes.ParentNode; }
		}

		/// <summary>The tree showing this node, null when it is in none.</summary>
		public TreeControl TreeControl
		{
			get
			{
				NodeCollection nc = m_parentNodes;
				while (nc != null)
				{
					if (nc.TreeControl != null)
						return nc.TreeControl;
					nc = nc.ParentNode == null ? null : nc.ParentNode.m_parentNodes;
				}
				return null;
			}
		}

		public int Index
		{
			get { return m_parentNodes == null ? -1 : m_parentNodes.IndexOf(this); }
		}

		public int Level
		{
			get
			{
				int iLevel = 0;
				for (Node n = Parent; n != null; n = n.Parent)
					iLevel++;
				return iLevel;
			}
		}

		public Node NextNode
		{
			get
			{
				int i = Index;
				return (i < 0 || i + 1 >= m_parentNodes.Count) ? null : m_parentNodes[i + 1];
			}
		}

		public Node PrevNode
		{
			get
			{
				int i = Index;
				return i <= 0 ? null : m_parentNodes[i - 1];
			}
		}

		public Node FirstNode
		{
			get { return m_nodes.Count == 0 ? null : m_nodes[0]; }
		}

		public Node LastNode
		{
			get { return m_nodes.Count == 0 ? null : m_nodes[m_nodes.Count - 1]; }
		}

		/// <summary>Number of child nodes, with all their descendants when includeSubTrees.</summary>
		public int GetNodeCount(bool includeSubTrees)
		{
			int iCount = m_nodes.Count;
			if (includeSubTrees)
				foreach (Node n in m_nodes)
					iCount += n.GetNodeCount(true);
			return iCount;
		}

		/// <summary>Number of descendant nodes.</summary>
		public int GetNodeCount()
		{
			return GetNodeCount(true);
		}

		public int ImageIndex
		{
			get { return m_iImageIndex; }
			set { m_iImageIndex = value; SizeDirty(); }
		}

		public int SelectedImageIndex
		{
			get { return m_iSelectedImageIndex; }
			set { m_iSelectedImageIndex = value; SizeDirty(); }
		}

		public Color ForeColor
		{
			get { return m_foreColor; }
			set { m_foreColor = value; Invalidate(); }
		}

		public Color BackColor
		{
			get { return m_backColor; }
			set { m_backColor = value; Invalidate(); }
		}

		public Font NodeFont
		{
			get { return m_font; }
			set { m_font = value; SizeDirty(); }
		}

		/// <summary>False for a node the user can't select.</summary>
		public bool Selectable
		{
			get { return m_bSelectable; }
			set { m_bSelectable = value; }
		}

		public bool Visible
		{
			get { return m_bVisible; }
			set { m_bVisible = value; LayoutDirty(); }
		}

		public bool Expanded
		{
			get { return m_bExpanded; }
			set
			{
				if (value == m_bExpanded)
					return;
				TreeControl tc = TreeControl;
				if (tc != null)
					tc.ChangeExpansion(this, value);
				else
					m_bExpanded = value;
			}
		}

		public bool IsExpanded
		{
			get { return m_bExpanded; }
		}

		internal void SetExpanded(bool value)
		{
			m_bExpanded = value;
			LayoutDirty();
		}

		public void Expand()
		{
			Expanded = true;
		}

		public void Collapse()
		{
			Expanded = false;
		}

		public void ExpandAll()
		{
			Expanded = true;
			foreach (Node n in m_nodes)
				n.ExpandAll();
		}

		public void CollapseAll()
		{
			foreach (Node n in m_nodes)
				n.CollapseAll();
			Expanded = false;
		}

		/// <summary>Check box of this node.</summary>
		public NodeCheckStates CheckStates
		{
			get { return m_checkStates; }
			set { m_checkStates = value; SizeDirty(); }
		}

		public CheckState CheckState
		{
			get { return m_checkState; }
			set
			{
				if (value == m_checkState)
					return;
				TreeControl tc = TreeControl;
				if (tc != null)
					tc.ChangeCheckState(this, value);
				else
					m_checkState = value;
			}
		}

		internal void SetCheckState(CheckState value)
		{
			m_checkState = value;
			Invalidate();
		}

		public bool Checked
		{
			get { return m_checkState == CheckState.Checked; }
			set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
		}

		public bool IsSelected
		{
			get
			{
				TreeControl tc = TreeControl;
				return tc != null && tc.SelectedNodes.Contains(this);
			}
		}

		/// <summary>True until the node's size has been measured again after a change.</summary>
		public bool IsSizeDirty
		{
			get { return m_bSizeDirty; }
			set { m_bSizeDirty = value; }
		}

		public Rectangle Bounds
		{
			get
			{
				TreeControl tc = TreeControl;
				return tc == null ? Rectangle.Empty : tc.ContentToClient(m_rectLigne);
			}
		}

		/// <summary>Selects this node alone.</summary>
		public void Select()
		{
			TreeControl tc = TreeControl;
			if (tc != null)
				tc.SelectedNode = this;
		}

		/// <summary>Starts editing the label.</summary>
		public void BeginEdit()
		{
			TreeControl tc = TreeControl;
			if (tc != null)
				tc.BeginEdit(this);
		}

		public void EnsureDisplayed()
		{
			TreeControl tc = TreeControl;
			if (tc != null)
				tc.EnsureDisplayed(this);
		}

		public void EnsureVisible()
		{
			EnsureDisplayed();
		}

		public void Remove()
		{
			if (m_parentNodes != null)
				m_parentNodes.Remove(this);
		}

		/// <summary>Copy of the node and all its children, in no collection.</summary>
		public virtual object Clone()
		{
			Node n = (Node)MemberwiseClone();
			n.m_nodes = new NodeCollection(n);
			n.m_parentNodes = null;
			n.m_bSizeDirty = true;
			foreach (Node child in m_nodes)
				n.Nodes.Add((Node)child.Clone());
			return n;
		}

		public override string ToString()
		{
			return m_strText;
		}

		internal void SizeDirty()
		{
			m_bSizeDirty = true;
			LayoutDirty();
		}

		internal void LayoutDirty()
		{
			TreeControl tc = TreeControl;
			if (tc != null)
				tc.InvalidateLayout();
		}

		internal void Invalidate()
		{
			TreeControl tc = TreeControl;
			if (tc != null)
				tc.Invalidate();
		}
	}

	/// <summary>
	/// The child nodes of a node, or the root nodes of a tree.
	/// </summary>
	public class NodeCollection : IList, ICloneable, IEnumerable<Node>
	{
		private readonly List<Node> m_liste = new List<Node>();
		private readonly Node m_parentNode;
		private readonly TreeControl m_treeControl;
		internal Rectangle m_rectBounds;

		public NodeCollection()
		{
		}

		internal NodeCollection(Node parentNode)
		{
			m_parentNode = parentNode;
		}

		internal NodeCollection(TreeControl treeControl)
		{
			m_treeControl = treeControl;
		}

		/// <summary>The node owning this collection, null at the root.</summary>
		public Node ParentNode
		{
			get { return m_parentNode; }
		}

		internal TreeControl TreeControl
		{
			get { return m_treeControl; }
		}

		internal TreeControl Tree
		{
			get { return m_treeControl ?? (m_parentNode == null ? null : m_parentNode.TreeControl); }
		}

		/// <summary>Area the collection takes in the tree, its edges included.</summary>
		public Rectangle Bounds
		{
			get
			{
				TreeControl tc = Tree;
				return tc == null ? m_rectBounds : tc.ContentToClient(m_rectBounds);
			}
		}

		public int Count
		{
			get { return m_liste.Count; }
		}

		public Node this[int index]
		{
			get { return m_liste[index]; }
			set
			{
				RemoveAt(index);
				Insert(index, value);
			}
		}

		/// <summary>Adds a node at the end and returns it.</summary>
		public Node Add(Node node)
		{
			Insert(m_liste.Count, node);
			return node;
		}

		public void AddRange(Node[] nodes)
		{
			foreach (Node n in nodes)
				Add(n);
		}

		public void Insert(int index, Node node)
		{
			if (node == null)
				throw new ArgumentNullException("node");
			if (node.m_parentNodes != null)
				node.m_parentNodes.Remove(node);
			m_liste.Insert(index, node);
			node.m_parentNodes = this;
			node.IsSizeDirty = true;
			TreeControl tc = Tree;
			if (tc != null)
				tc.InvalidateLayout();
		}

		public bool Remove(Node node)
		{
			int i = m_liste.IndexOf(node);
			if (i < 0)
				return false;
			RemoveAt(i);
			return true;
		}

		public void RemoveAt(int index)
		{
			Node node = m_liste[index];
			TreeControl tc = Tree;
			m_liste.RemoveAt(index);
			node.m_parentNodes = null;
			if (tc != null)
				tc.NodeRemoved(node);
		}

		public void Clear()
		{
			TreeControl tc = Tree;
			List<Node> anciens = new List<Node>(m_liste);
			m_liste.Clear();
			foreach (Node n in anciens)
			{
				n.m_parentNodes = null;
				if (tc != null)
					tc.NodeRemoved(n);
			}
			if (tc != null)
				tc.InvalidateLayout();
		}

		public int IndexOf(Node node)
		{
			return m_liste.IndexOf(node);
		}

		public bool Contains(Node node)
		{
			return m_liste.Contains(node);
		}

		public Node[] ToArray()
		{
			return m_liste.ToArray();
		}

		public IEnumerator<Node> GetEnumerator()
		{
			return m_liste.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_liste.GetEnumerator();
		}

		/// <summary>A collection in no tree holding copies of the nodes.</summary>
		public object Clone()
		{
			NodeCollection nc = new NodeCollection();
			foreach (Node n in m_liste)
				nc.Add((Node)n.Clone());
			return nc;
		}

		#region IList
		object IList.this[int index]
		{
			get { return this[index]; }
			set { this[index] = (Node)value; }
		}

		bool IList.IsReadOnly
		{
			get { return false; }
		}

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		int IList.Add(object value)
		{
			Add((Node)value);
			return m_liste.Count - 1;
		}

		bool IList.Contains(object value)
		{
			return Contains(value as Node);
		}

		int IList.IndexOf(object value)
		{
			return IndexOf(value as Node);
		}

		void IList.Insert(int index, object value)
		{
			Insert(index, (Node)value);
		}

		void IList.Remove(object value)
		{
			Remove(value as Node);
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}

		void ICollection.CopyTo(Array array, int index)
		{
			((ICollection)m_liste).CopyTo(array, index);
		}
		#endregion
	}
}
