using System;
using System.Drawing;
using System.Windows.Forms;

namespace Commun.XD2Components.Controls
{
	/// <summary>
	/// Combo box whose drop-down list is a tree. The box shows the path of the selected node,
	/// levels joined by BranchSeparator. With AbsoluteChildrenSelectableOnly only leaves can be
	/// selected; with ExpandOnClick a click on a branch opens or closes it. Picking a node closes
	/// the drop-down. Selections go through TreeView, so its AfterSelect reports them, those made
	/// from code before the form is shown included.
	/// </summary>
	public class ComboBoxTree : UserControl
	{
		private TextBox m_textBox;
		private Button m_btnDeroule;
		private TreeView m_treeView;
		private ToolStripControlHost m_hoteArbre;
		private ToolStripDropDown m_dropDown;
		private bool m_bAbsoluteChildrenSelectableOnly = false;
		private bool m_bExpandOnClick = false;
		private bool m_bComboBoxList = true;
		private int m_iDropDownHeight = 150;

		public ComboBoxTree()
		{
			SuspendLayout();
			m_treeView = new TreeView();
			m_treeView.BorderStyle = BorderStyle.None;
			m_treeView.HideSelection = false;
			m_treeView.PathSeparator = "\\";
			m_treeView.BeforeSelect += new TreeViewCancelEventHandler(TreeView_BeforeSelect);
			m_treeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
			m_treeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(TreeView_NodeMouseClick);
			// A TreeView raises its selection events only once its handle exists.
			IntPtr hArbre = m_treeView.Handle;

			m_hoteArbre = new ToolStripControlHost(m_treeView);
			m_hoteArbre.Margin = Padding.Empty;
			m_hoteArbre.Padding = Padding.Empty;
			m_hoteArbre.AutoSize = false;
			m_dropDown = new ToolStripDropDown();
			m_dropDown.Padding = Padding.Empty;
			m_dropDown.Items.Add(m_hoteArbre);

			m_btnDeroule = new Button();
			m_btnDeroule.Dock = DockStyle.Right;
			m_btnDeroule.Width = 18;
			m_btnDeroule.Text = "\u25BC";
			m_btnDeroule.Font = new Font(FontFamily.GenericSansSerif, 6f);
			m_btnDeroule.TabStop = false;
			m_btnDeroule.Click += new EventHandler(Deroule_Click);

			m_textBox = new TextBox();
			m_textBox.Dock = DockStyle.Fill;
			m_textBox.ReadOnly = m_bComboBoxList;
			m_textBox.BackColor = SystemColors.Window;
			m_textBox.Click += new EventHandler(TextBox_Click);

			Controls.Add(m_textBox);
			Controls.Add(m_btnDeroule);
			Height = m_textBox.PreferredHeight;
			ResumeLayout(false);
		}

		#region Properties

		public TreeView TreeView
		{
			get { return m_treeView; }
		}

		public TreeNodeCollection Nodes
		{
			get { return m_treeView.Nodes; }
		}

		public TreeNode SelectedNode
		{
			get { return m_treeView.SelectedNode; }
			set
			{
				m_treeView.SelectedNode = value;
				MAJTexte();
			}
		}

		public bool AbsoluteChildrenSelectableOnly
		{
			get { return m_bAbsoluteChildrenSelectableOnly; }
			set { m_bAbsoluteChildrenSelectableOnly = value; }
		}

		public string BranchSeparator
		{
			get { return m_treeView.PathSeparator; }
			set { m_treeView.PathSeparator = value; MAJTexte(); }
		}

		/// <summary>
		/// True: the box only shows the selection, nothing can be typed in it.
		/// </summary>
		public bool ComboBoxList
		{
			get { return m_bComboBoxList; }
			set { m_bComboBoxList = value; m_textBox.ReadOnly = value; }
		}

		public int DropDownHeight
		{
			get { return m_iDropDownHeight; }
			set { m_iDropDownHeight = value; }
		}

		public bool ExpandOnClick
		{
			get { return m_bExpandOnClick; }
			set { m_bExpandOnClick = value; }
		}

		public ImageList Imagelist
		{
			get { return m_treeView.ImageList; }
			set { m_treeView.ImageList = value; }
		}

		#endregion

		/// <summary>
		/// False while the control is still being set up (its form not yet shown), so that
		/// selections made from code then can be told from the user's.
		/// </summary>
		public bool InitializeTerminate()
		{
			return Created;
		}

		private void MAJTexte()
		{
			m_textBox.Text = m_treeView.SelectedNode != null ? m_treeView.SelectedNode.FullPath : "";
		}

		private void Deroule_Click(object sender, EventArgs e)
		{
			if (m_dropDown.Visible)
				m_dropDown.Close();
			else
			{
				m_hoteArbre.Size = new Size(Width, m_iDropDownHeight);
				m_dropDown.Show(this, new Point(0, Height));
				m_treeView.Focus();
			}
		}

		private void TextBox_Click(object sender, EventArgs e)
		{
			if (m_bComboBoxList)
				Deroule_Click(sender, e);
		}

		private void TreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (m_bAbsoluteChildrenSelectableOnly && e.Node != null && e.Node.Nodes.Count > 0)
				e.Cancel = true;
		}

		private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			MAJTexte();
			if (e.Action != TreeViewAction.Unknown && m_dropDown.Visible)
				m_dropDown.Close();
		}

		private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// A click on the +/- sign toggles the branch by itself.
			if (m_bExpandOnClick && e.Node.Nodes.Count > 0 && e.Node.Bounds.Contains(e.Location))
				e.Node.Toggle();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_dropDown != null)
			{
				m_dropDown.Dispose();
				m_dropDown = null;
			}
			base.Dispose(disposing);
		}
	}
}
