// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI): RadTreeView and RadTreeNode on
// System.Windows.Forms.TreeView. Renaming a node goes through Telerik's events: Editing (may be
// cancelled), EditorInitialized (sets the editor's starting text), ValueChanging (may refuse the
// new text) and Edited, with a text box laid over the node. Sibling order follows the tree
// element's Comparer when SortOrder is set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	/// <summary>A node of a RadTreeView.</summary>
	public class RadTreeNode : TreeNode
	{
		private Image m_image;
		private RadTreeNodeCollection m_noeuds;

		public RadTreeNode()
		{
		}

		public RadTreeNode(string text) : base(text)
		{
		}

		public new RadTreeNodeCollection Nodes
		{
			get
			{
				if (m_noeuds == null)
					m_noeuds = new RadTreeNodeCollection(base.Nodes, this);
				return m_noeuds;
			}
		}

		public new RadTreeNode Parent => base.Parent as RadTreeNode;
		public new RadTreeNode NextNode => base.NextNode as RadTreeNode;
		public new RadTreeNode PrevNode => base.PrevNode as RadTreeNode;
		public new RadTreeNode FirstNode => base.FirstNode as RadTreeNode;
		public new RadTreeView TreeView => base.TreeView as RadTreeView;

		/// <summary>The node's image, shown through the tree's image list.</summary>
		public Image Image
		{
			get => m_image;
			set
			{
				m_image = value;
				TreeView?.AppliquerImage(this);
			}
		}

		public bool Expanded
		{
			get => IsExpanded;
			set
			{
				if (value)
					Expand();
				else
					Collapse();
			}
		}

		public new bool IsSelected
		{
			get => base.IsSelected;
			set
			{
				if (value && base.TreeView != null)
					base.TreeView.SelectedNode = this;
			}
		}

		public object Value { get => Text; set => Text = value?.ToString() ?? ""; }

		/// <summary>Starts renaming the node; false when the tree does not allow it or the code cancels.</summary>
		public new bool BeginEdit()
		{
			RadTreeView tree = TreeView;
			return tree != null && tree.DebuterEdition(this);
		}
	}

	/// <summary>The children of a tree view or a node, as RadTreeNode.</summary>
	public class RadTreeNodeCollection : IList<RadTreeNode>
	{
		private readonly TreeNodeCollection m_noeuds;
		private readonly RadTreeNode m_parent;
		private readonly RadTreeView m_arbre;

		internal RadTreeNodeCollection(TreeNodeCollection noeuds, RadTreeNode parent)
		{
			m_noeuds = noeuds;
			m_parent = parent;
		}

		internal RadTreeNodeCollection(TreeNodeCollection noeuds, RadTreeView arbre)
		{
			m_noeuds = noeuds;
			m_arbre = arbre;
		}

		private RadTreeView Arbre => m_arbre ?? m_parent?.TreeView;

		public int Count => m_noeuds.Count;
		public bool IsReadOnly => false;

		public RadTreeNode this[int index]
		{
			get => (RadTreeNode)m_noeuds[index];
			set
			{
				m_noeuds.RemoveAt(index);
				Insert(index, value);
			}
		}

		public RadTreeNode this[string name]
		{
			get
			{
				foreach (TreeNode n in m_noeuds)
					if (n.Name == name)
						return (RadTreeNode)n;
				return null;
			}
		}

		public RadTreeNode Add(string text)
		{
			RadTreeNode node = new RadTreeNode(text);
			Add(node);
			return node;
		}

		public void Add(RadTreeNode item)
		{
			m_noeuds.Add(item);
			Arrivee(item);
		}

		public void Insert(int index, RadTreeNode item)
		{
			m_noeuds.Insert(index, item);
			Arrivee(item);
		}

		/// <summary>A node just added: its images are resolved and its siblings sorted.</summary>
		private void Arrivee(RadTreeNode item)
		{
			RadTreeView arbre = Arbre;
			if (arbre != null)
			{
				arbre.AppliquerImagesDe(item);
				arbre.Placer(item);
			}
		}

		public bool Remove(RadTreeNode item)
		{
			if (!m_noeuds.Contains(item))
				return false;
			m_noeuds.Remove(item);
			return true;
		}

		public void RemoveAt(int index) => m_noeuds.RemoveAt(index);
		public void Clear() => m_noeuds.Clear();
		public bool Contains(RadTreeNode item) => m_noeuds.Contains(item);
		public int IndexOf(RadTreeNode item) => m_noeuds.IndexOf(item);

		public void CopyTo(RadTreeNode[] array, int arrayIndex)
		{
			foreach (TreeNode n in m_noeuds)
				array[arrayIndex++] = (RadTreeNode)n;
		}

		public IEnumerator<RadTreeNode> GetEnumerator()
		{
			foreach (TreeNode n in m_noeuds)
				yield return (RadTreeNode)n;
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>The element of a tree view: the comparer of its sort.</summary>
	public class RadTreeViewElement : VisualElement
	{
		internal RadTreeView m_arbre;
		private IComparer<RadTreeNode> m_comparateur;

		public IComparer<RadTreeNode> Comparer
		{
			get => m_comparateur;
			set
			{
				m_comparateur = value;
				m_arbre?.Trier();
			}
		}
	}

	/// <summary>The editor of a node's text.</summary>
	public class TreeViewTextBoxEditor
	{
		internal TextBox m_box;

		public object Value
		{
			get => m_box.Text;
			set => m_box.Text = value?.ToString() ?? "";
		}
	}

	public class RadTreeViewEventArgs : EventArgs
	{
		public RadTreeViewEventArgs(RadTreeNode node)
		{
			Node = node;
		}
		public RadTreeNode Node { get; }
	}

	public class RadTreeViewMouseEventArgs : RadTreeViewEventArgs
	{
		public RadTreeViewMouseEventArgs(RadTreeNode node, MouseEventArgs originalEventArgs) : base(node)
		{
			OriginalEventArgs = originalEventArgs;
		}
		public MouseEventArgs OriginalEventArgs { get; }
	}

	public class TreeNodeEditingEventArgs : CancelEventArgs
	{
		public TreeNodeEditingEventArgs(RadTreeNode node)
		{
			Node = node;
		}
		public RadTreeNode Node { get; }
	}

	public class TreeNodeEditorInitializedEventArgs : EventArgs
	{
		public TreeNodeEditorInitializedEventArgs(RadTreeNode node, TreeViewTextBoxEditor editor)
		{
			Node = node;
			Editor = editor;
		}
		public RadTreeNode Node { get; }
		public TreeViewTextBoxEditor Editor { get; }
	}

	public class TreeNodeValueChangingEventArgs : CancelEventArgs
	{
		public TreeNodeValueChangingEventArgs(RadTreeNode node, object newValue)
		{
			Node = node;
			NewValue = newValue;
		}
		public RadTreeNode Node { get; }
		public object NewValue { get; set; }
	}

	public class TreeNodeEditedEventArgs : EventArgs
	{
		public TreeNodeEditedEventArgs(RadTreeNode node)
		{
			Node = node;
		}
		public RadTreeNode Node { get; }
	}

	public delegate void TreeNodeEditingEventHandler(object sender, TreeNodeEditingEventArgs e);
	public delegate void TreeNodeEditorInitializedEventHandler(object sender, TreeNodeEditorInitializedEventArgs e);
	public delegate void TreeNodeValueChangingEventHandler(object sender, TreeNodeValueChangingEventArgs e);
	public delegate void TreeNodeEditedEventHandler(object sender, TreeNodeEditedEventArgs e);

	/// <summary>A tree view of RadTreeNode.</summary>
	public class RadTreeView : TreeView, ISupportInitialize
	{
		public delegate void TreeViewEventHandler(object sender, RadTreeViewEventArgs e);
		public delegate void TreeViewMouseEventHandler(object sender, RadTreeViewMouseEventArgs e);

		private const string CleVide = "\u0001vide";
		private readonly ImageList m_images = new ImageList();
		private readonly Dictionary<Image, string> m_clesImages = new Dictionary<Image, string>();
		private readonly RadTreeNodeCollection m_noeuds;
		private SortOrder m_tri = SortOrder.None;
		private TextBox m_editeur;
		private RadTreeNode m_noeudEdite;

		public RadTreeView()
		{
			RootElement = new RootRadElement(this);
			TreeViewElement = new RadTreeViewElement { m_arbre = this };
			m_noeuds = new RadTreeNodeCollection(base.Nodes, this);
			m_images.ColorDepth = ColorDepth.Depth32Bit;
			m_images.ImageSize = new Size(16, 16);
			m_images.Images.Add(CleVide, new Bitmap(16, 16));
			ImageList = m_images;
			ImageKey = CleVide;
			SelectedImageKey = CleVide;
			HideSelection = false;
		}

		public RootRadElement RootElement { get; }
		public RadTreeViewElement TreeViewElement { get; }
		public new RadTreeNodeCollection Nodes => m_noeuds;
		public bool AllowEdit { get; set; }
		/// <summary>
		/// SpacingBetweenNodes is only stored in this stub and adds no gap between rows, unlike
		/// Telerik's tree, which spaces its nodes by it.
		/// </summary>
		public int SpacingBetweenNodes { get; set; }
		public int TreeIndent { get => Indent; set => Indent = Math.Max(0, value); }

		public new RadTreeNode SelectedNode
		{
			get => base.SelectedNode as RadTreeNode;
			set => base.SelectedNode = value;
		}

		public SortOrder SortOrder
		{
			get => m_tri;
			set
			{
				m_tri = value;
				Trier();
			}
		}

		public event TreeNodeEditingEventHandler Editing;
		public event TreeNodeEditorInitializedEventHandler EditorInitialized;
		public event TreeNodeValueChangingEventHandler ValueChanging;
		public event TreeNodeEditedEventHandler Edited;
		public event TreeViewMouseEventHandler NodeMouseUp;
		public new event TreeViewEventHandler NodeMouseDoubleClick;

		public void BeginInit() { }
		/// <summary>
		/// Both calls are empty here, while Telerik's tree holds back part of its setup between
		/// BeginInit and EndInit.
		/// </summary>
		public void EndInit() { }

		#region Images
		internal void AppliquerImage(RadTreeNode node)
		{
			string strCle = CleVide;
			if (node.Image != null)
			{
				if (!m_clesImages.TryGetValue(node.Image, out strCle))
				{
					strCle = "img" + m_clesImages.Count;
					m_clesImages[node.Image] = strCle;
					m_images.Images.Add(strCle, node.Image);
				}
			}
			node.ImageKey = strCle;
			node.SelectedImageKey = strCle;
		}

		internal void AppliquerImagesDe(RadTreeNode node)
		{
			AppliquerImage(node);
			foreach (RadTreeNode enfant in node.Nodes)
				AppliquerImagesDe(enfant);
		}
		#endregion

		#region Sort
		private int Comparer(RadTreeNode x, RadTreeNode y)
		{
			IComparer<RadTreeNode> comparateur = TreeViewElement.Comparer;
			int i = comparateur != null ? comparateur.Compare(x, y) : string.Compare(x.Text, y.Text, StringComparison.CurrentCulture);
			return m_tri == SortOrder.Descending ? -i : i;
		}

		/// <summary>Moves a node just added or renamed to its place among its siblings (a stable order).</summary>
		internal void Placer(RadTreeNode node)
		{
			if (m_tri == SortOrder.None)
				return;
			TreeNodeCollection freres = node.Parent != null ? ((TreeNode)node.Parent).Nodes : base.Nodes;
			int iActuel = freres.IndexOf(node);
			// A node already in order with both neighbours stays where it was put (among equals too).
			if ((iActuel == 0 || Comparer((RadTreeNode)freres[iActuel - 1], node) <= 0) &&
				(iActuel == freres.Count - 1 || Comparer(node, (RadTreeNode)freres[iActuel + 1]) <= 0))
				return;
			int iPlace = 0;
			for (int i = 0; i < freres.Count; i++)
			{
				if (i == iActuel)
					continue;
				if (Comparer((RadTreeNode)freres[i], node) <= 0)
					iPlace = i < iActuel ? i + 1 : i;
				else if (i < iActuel)
					break;
			}
			if (iPlace != iActuel)
			{
				bool bSelection = base.SelectedNode == node;
				freres.RemoveAt(iActuel);
				freres.Insert(iPlace, node);
				if (bSelection)
					base.SelectedNode = node;
			}
		}

		/// <summary>Sorts every list of siblings again (stable insertion sort).</summary>
		internal void Trier()
		{
			if (m_tri == SortOrder.None)
				return;
			BeginUpdate();
			try
			{
				TrierListe(base.Nodes);
			}
			finally
			{
				EndUpdate();
			}
		}

		private void TrierListe(TreeNodeCollection liste)
		{
			List<RadTreeNode> noeuds = new List<RadTreeNode>();
			foreach (TreeNode n in liste)
				noeuds.Add((RadTreeNode)n);
			for (int i = 1; i < noeuds.Count; i++)
			{
				RadTreeNode n = noeuds[i];
				int j = i - 1;
				while (j >= 0 && Comparer(noeuds[j], n) > 0)
				{
					noeuds[j + 1] = noeuds[j];
					j--;
				}
				noeuds[j + 1] = n;
			}
			bool bChange = false;
			for (int i = 0; i < noeuds.Count; i++)
				if (liste[i] != noeuds[i])
					bChange = true;
			if (bChange)
			{
				TreeNode selection = base.SelectedNode;
				liste.Clear();
				foreach (RadTreeNode n in noeuds)
					liste.Add(n);
				if (selection != null && selection.TreeView == this)
					base.SelectedNode = selection;
			}
			foreach (RadTreeNode n in noeuds)
				TrierListe(((TreeNode)n).Nodes);
		}
		#endregion

		#region Editing
		/// <summary>Editing (may cancel), then a text box over the node, initialized by EditorInitialized.</summary>
		internal bool DebuterEdition(RadTreeNode node)
		{
			if (!AllowEdit || node == null || node.TreeView != this)
				return false;
			if (m_noeudEdite != null)
				TerminerEdition(true);
			TreeNodeEditingEventArgs args = new TreeNodeEditingEventArgs(node);
			Editing?.Invoke(this, args);
			if (args.Cancel)
				return false;
			node.EnsureVisible();
			m_noeudEdite = node;
			m_editeur = new TextBox();
			m_editeur.Text = node.Text;
			Rectangle r = node.Bounds;
			m_editeur.Bounds = new Rectangle(r.Left, r.Top, Math.Max(r.Width + 40, 120), r.Height + 2);
			TreeViewTextBoxEditor editeur = new TreeViewTextBoxEditor { m_box = m_editeur };
			EditorInitialized?.Invoke(this, new TreeNodeEditorInitializedEventArgs(node, editeur));
			m_editeur.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Enter)
				{
					e.SuppressKeyPress = true;
					TerminerEdition(true);
				}
				else if (e.KeyCode == Keys.Escape)
				{
					e.SuppressKeyPress = true;
					TerminerEdition(false);
				}
			};
			m_editeur.LostFocus += (s, e) => BeginInvoke(new MethodInvoker(() => TerminerEdition(true)));
			Controls.Add(m_editeur);
			m_editeur.SelectAll();
			m_editeur.Focus();
			return true;
		}

		/// <summary>Ends the renaming: ValueChanging may refuse the new text; Edited follows.</summary>
		internal void TerminerEdition(bool bValider)
		{
			RadTreeNode node = m_noeudEdite;
			TextBox editeur = m_editeur;
			if (node == null)
				return;
			m_noeudEdite = null;
			m_editeur = null;
			string strNouveau = editeur.Text;
			if (bValider && strNouveau != node.Text)
			{
				TreeNodeValueChangingEventArgs args = new TreeNodeValueChangingEventArgs(node, strNouveau);
				ValueChanging?.Invoke(this, args);
				if (!args.Cancel)
				{
					node.Text = args.NewValue?.ToString() ?? "";
					Placer(node);
				}
			}
			Controls.Remove(editeur);
			editeur.Dispose();
			Focus();
			Edited?.Invoke(this, new TreeNodeEditedEventArgs(node));
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.F2 && SelectedNode != null)
				SelectedNode.BeginEdit();
		}
		#endregion

		#region Mouse
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// A right click selects the node under the mouse, as Telerik's tree does.
			RadTreeNode node = GetNodeAt(e.Location) as RadTreeNode;
			if (node != null && e.Button == MouseButtons.Right)
				base.SelectedNode = node;
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			RadTreeNode node = GetNodeAt(e.Location) as RadTreeNode;
			if (node != null)
				NodeMouseUp?.Invoke(this, new RadTreeViewMouseEventArgs(node, e));
		}

		protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseDoubleClick(e);
			if (e.Node is RadTreeNode node)
				NodeMouseDoubleClick?.Invoke(this, new RadTreeViewEventArgs(node));
		}

		#endregion
	}
}
