// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI): the property grid, on the
// WinForms PropertyGrid. It shows a RadPropertyStore through the store's type descriptor, gives
// its rows as PropertyGridItem, raises ItemFormatting for each item (the colours set show as a
// swatch beside the value), and passes double-clicks in the grid on as its own DoubleClick.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	/// <summary>The element a row's formatting colours are set on.</summary>
	public class PropertyGridItemElement : LightVisualElement
	{
	}

	/// <summary>A row of the property grid that stands for a store item.</summary>
	public class PropertyGridItem : GridItem
	{
		private readonly GridItem m_base;
		private readonly PropertyStoreItem m_item;

		internal PropertyGridItem(PropertyStoreItem item, GridItem gridItem)
		{
			m_item = item;
			m_base = gridItem;
		}

		internal GridItem Base
		{
			get { return m_base; }
		}

		/// <summary>The item's name.</summary>
		public string Name
		{
			get { return m_item.PropertyName; }
		}

		public string Category
		{
			get { return m_item.Category; }
		}

		public string Description
		{
			get { return m_item.Description; }
		}

		public override string Label
		{
			get { return m_item.PropertyName; }
		}

		public override object Value
		{
			get { return m_item.Value; }
		}

		public override GridItemType GridItemType
		{
			get { return GridItemType.Property; }
		}

		public override GridItemCollection GridItems
		{
			get { return m_base != null ? m_base.GridItems : GridItemCollection.Empty; }
		}

		public override GridItem Parent
		{
			get { return m_base?.Parent; }
		}

		public override PropertyDescriptor PropertyDescriptor
		{
			get { return m_base?.PropertyDescriptor; }
		}

		public override bool Select()
		{
			return m_base != null && m_base.Select();
		}
	}

	public class RadPropertyGridEventArgs : EventArgs
	{
		public RadPropertyGridEventArgs(PropertyGridItem item)
		{
			Item = item;
		}

		public PropertyGridItem Item { get; }
	}

	public delegate void RadPropertyGridEventHandler(object sender, RadPropertyGridEventArgs e);

	public class PropertyGridItemFormattingEventArgs : EventArgs
	{
		public PropertyGridItemFormattingEventArgs(PropertyGridItem item, PropertyGridItemElement visualElement)
		{
			Item = item;
			VisualElement = visualElement;
		}

		public PropertyGridItem Item { get; }
		public PropertyGridItemElement VisualElement { get; }
	}

	public delegate void PropertyGridItemFormattingEventHandler(object sender, PropertyGridItemFormattingEventArgs e);

	/// <summary>The property grid.</summary>
	public class RadPropertyGrid : PropertyGrid, ISupportInitialize
	{
		private SortOrder m_ordre = SortOrder.None;
		private bool m_bRafraichir;

		public RadPropertyGrid()
		{
			foreach (Control enfant in Controls)
				SuivreDoubleClic(enfant);
			ControlAdded += (s, e) => SuivreDoubleClic(e.Control);
		}

		/// <summary>Whether the grid offers its own context menu; this grid has none to offer.</summary>
		public bool AllowDefaultContextMenu { get; set; }

		/// <summary>The order of the items in their category: None keeps the order they were added in.</summary>
		public SortOrder SortOrder
		{
			get { return m_ordre; }
			set
			{
				m_ordre = value;
				RadPropertyStore store = SelectedObject as RadPropertyStore;
				if (store != null)
				{
					store.m_ordre = value;
					Rafraichir();
				}
			}
		}

		/// <summary>The selected row; a store item's row is a PropertyGridItem, a category row is the grid's own.</summary>
		public new GridItem SelectedGridItem
		{
			get
			{
				GridItem gridItem = base.SelectedGridItem;
				return (GridItem)Envelopper(gridItem) ?? gridItem;
			}
			set
			{
				PropertyGridItem item = value as PropertyGridItem;
				base.SelectedGridItem = item != null ? item.Base : value;
			}
		}

		public new event RadPropertyGridEventHandler SelectedGridItemChanged;
		public event PropertyGridItemFormattingEventHandler ItemFormatting;

		protected virtual void OnItemFormatting(PropertyGridItemFormattingEventArgs e)
		{
			ItemFormatting?.Invoke(this, e);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		private static PropertyGridItem Envelopper(GridItem gridItem)
		{
			if (gridItem == null)
				return null;
			DescripteurElement descripteur = gridItem.PropertyDescriptor as DescripteurElement;
			return descripteur == null ? null : new PropertyGridItem(descripteur.m_item, gridItem);
		}

		/// <summary>The grid's inner controls take the double-click; it is raised as the grid's own.</summary>
		private void SuivreDoubleClic(Control controle)
		{
			controle.DoubleClick += (s, e) => OnDoubleClick(e);
			foreach (Control enfant in controle.Controls)
				SuivreDoubleClic(enfant);
			controle.ControlAdded += (s, e) => SuivreDoubleClic(e.Control);
		}

		protected override void OnSelectedGridItemChanged(SelectedGridItemChangedEventArgs e)
		{
			base.OnSelectedGridItemChanged(e);
			SelectedGridItemChanged?.Invoke(this, new RadPropertyGridEventArgs(Envelopper(e.NewSelection)));
		}

		protected override void OnSelectedObjectsChanged(EventArgs e)
		{
			RadPropertyStore store = m_bRafraichir ? null : SelectedObject as RadPropertyStore;
			if (store != null)
			{
				store.m_ordre = m_ordre;
				foreach (PropertyStoreItem item in store)
					Formater(item);
			}
			base.OnSelectedObjectsChanged(e);
			if (store != null)
				Rafraichir();
		}

		protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
		{
			base.OnPropertyValueChanged(e);
			DescripteurElement descripteur = e.ChangedItem?.PropertyDescriptor as DescripteurElement;
			if (descripteur != null && SelectedObject is RadPropertyStore)
			{
				Formater(descripteur.m_item);
				Rafraichir();
			}
		}

		/// <summary>Builds the rows again, so they show the formatting colours (Mono's Refresh selects the objects again).</summary>
		private void Rafraichir()
		{
			if (m_bRafraichir)
				return;
			m_bRafraichir = true;
			try
			{
				Refresh();
			}
			finally
			{
				m_bRafraichir = false;
			}
		}

		private void Formater(PropertyStoreItem item)
		{
			OnItemFormatting(new PropertyGridItemFormattingEventArgs(new PropertyGridItem(item, null), item.Element));
		}
	}
}
