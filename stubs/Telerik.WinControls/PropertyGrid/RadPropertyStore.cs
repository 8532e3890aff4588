// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI): a property store, a list of
// named values built in code and shown by the property grid. The store describes itself to
// TypeDescriptor (ICustomTypeDescriptor), one property per item, so a WinForms PropertyGrid shows
// the items by category and writes edits back into them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	/// <summary>One value of a property store: its type, name, value, help text and category.</summary>
	public class PropertyStoreItem : INotifyPropertyChanged
	{
		private object m_valeur;
		/// <summary>The element the grid's formatting colours are set on, made on first use.</summary>
		private PropertyGridItemElement m_element;

		public PropertyStoreItem(Type propertyType, string propertyName, object value, string description, string category)
			: this(propertyType, propertyName, value, description, category, false)
		{
		}

		public PropertyStoreItem(Type propertyType, string propertyName, object value, string description, string category, bool readOnly)
		{
			PropertyType = propertyType;
			PropertyName = propertyName;
			m_valeur = value;
			Description = description;
			Category = category;
			ReadOnly = readOnly;
		}

		public Type PropertyType { get; }
		public string PropertyName { get; }
		public string Description { get; }
		public string Category { get; }
		public bool ReadOnly { get; }

		/// <summary>The value; a new value raises PropertyChanged.</summary>
		public object Value
		{
			get { return m_valeur; }
			set
			{
				if (Equals(m_valeur, value))
					return;
				m_valeur = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		internal PropertyGridItemElement Element
		{
			get
			{
				if (m_element == null)
					m_element = new PropertyGridItemElement();
				return m_element;
			}
		}

		internal bool AUnElement
		{
			get { return m_element != null; }
		}
	}

	/// <summary>A list of items that a property grid shows as properties.</summary>
	public class RadPropertyStore : ICustomTypeDescriptor, IEnumerable<PropertyStoreItem>
	{
		private readonly List<PropertyStoreItem> m_items = new List<PropertyStoreItem>();
		/// <summary>The order the grid asks for: None keeps the order of Add.</summary>
		internal SortOrder m_ordre = SortOrder.None;

		public void Add(PropertyStoreItem item)
		{
			if (item == null)
				throw new ArgumentNullException(nameof(item));
			m_items.Add(item);
		}

		public IEnumerator<PropertyStoreItem> GetEnumerator()
		{
			return m_items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_items.GetEnumerator();
		}

		#region ICustomTypeDescriptor
		public PropertyDescriptorCollection GetProperties()
		{
			List<PropertyStoreItem> lstItems = new List<PropertyStoreItem>(m_items);
			if (m_ordre != SortOrder.None)
			{
				int iSens = m_ordre == SortOrder.Descending ? -1 : 1;
				// A stable sort, so equal names keep their order.
				List<PropertyStoreItem> lstTries = new List<PropertyStoreItem>();
				foreach (PropertyStoreItem item in lstItems)
				{
					int i = lstTries.Count;
					while (i > 0 && iSens * string.Compare(lstTries[i - 1].PropertyName, item.PropertyName, StringComparison.CurrentCulture) > 0)
						i--;
					lstTries.Insert(i, item);
				}
				lstItems = lstTries;
			}
			PropertyDescriptor[] descripteurs = new PropertyDescriptor[lstItems.Count];
			for (int i = 0; i < lstItems.Count; i++)
				descripteurs[i] = new DescripteurElement(lstItems[i]);
			return new PropertyDescriptorCollection(descripteurs, true);
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return GetProperties();
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}

		public AttributeCollection GetAttributes()
		{
			return AttributeCollection.Empty;
		}

		public string GetClassName()
		{
			return GetType().FullName;
		}

		public string GetComponentName()
		{
			return null;
		}

		public TypeConverter GetConverter()
		{
			return new TypeConverter();
		}

		public EventDescriptor GetDefaultEvent()
		{
			return null;
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return null;
		}

		public object GetEditor(Type editorBaseType)
		{
			return null;
		}

		public EventDescriptorCollection GetEvents()
		{
			return EventDescriptorCollection.Empty;
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return EventDescriptorCollection.Empty;
		}
		#endregion
	}

	/// <summary>The property that stands for one store item: reads and writes the item's value.</summary>
	internal class DescripteurElement : PropertyDescriptor
	{
		internal readonly PropertyStoreItem m_item;

		internal DescripteurElement(PropertyStoreItem item)
			: base(item.PropertyName, new Attribute[] {
				new CategoryAttribute(item.Category ?? ""),
				new DescriptionAttribute(item.Description ?? ""),
				new ReadOnlyAttribute(item.ReadOnly) })
		{
			m_item = item;
		}

		public override Type ComponentType
		{
			get { return typeof(RadPropertyStore); }
		}

		public override Type PropertyType
		{
			get { return m_item.PropertyType ?? typeof(object); }
		}

		public override bool IsReadOnly
		{
			get { return m_item.ReadOnly; }
		}

		public override object GetValue(object component)
		{
			return m_item.Value;
		}

		public override void SetValue(object component, object value)
		{
			m_item.Value = value;
			OnValueChanged(component, EventArgs.Empty);
		}

		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override void ResetValue(object component)
		{
		}

		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}

		/// <summary>An item the grid's formatting coloured gets a swatch of its colours beside the value.</summary>
		public override object GetEditor(Type editorBaseType)
		{
			if (editorBaseType == typeof(UITypeEditor) && m_item.AUnElement)
			{
				PropertyGridItemElement element = m_item.Element;
				if (element.BackColor != Color.Empty || element.ForeColor != Color.Empty)
					return new EditeurCouleurs(element, base.GetEditor(editorBaseType) as UITypeEditor);
			}
			return base.GetEditor(editorBaseType);
		}
	}

	/// <summary>Paints the formatting colours of an item (fill: back colour, frame: fore colour) and edits as the type's own editor does.</summary>
	internal class EditeurCouleurs : UITypeEditor
	{
		private readonly PropertyGridItemElement m_element;
		private readonly UITypeEditor m_editeur;

		internal EditeurCouleurs(PropertyGridItemElement element, UITypeEditor editeur)
		{
			m_element = element;
			m_editeur = editeur;
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			Rectangle rect = e.Bounds;
			if (m_element.BackColor != Color.Empty)
			{
				using (Brush pinceau = new SolidBrush(m_element.BackColor))
					e.Graphics.FillRectangle(pinceau, rect);
			}
			if (m_element.ForeColor != Color.Empty)
			{
				using (Pen stylo = new Pen(m_element.ForeColor, 2))
					e.Graphics.DrawRectangle(stylo, rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);
			}
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return m_editeur != null ? m_editeur.GetEditStyle(context) : UITypeEditorEditStyle.None;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			return m_editeur != null ? m_editeur.EditValue(context, provider, value) : value;
		}
	}
}
