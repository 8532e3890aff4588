// Stand-in for Telerik UI for WinForms (Telerik.WinControls): the element tree
// RadElement -> VisualElement -> LightVisualElement -> RadItem. Elements keep their values in a
// property bag; a change is passed on to the ToolStrip view built from the element (if any), and a
// change of the tree (items added or removed) asks the hosting control to rebuild its views.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telerik.WinControls
{
	/// <summary>Names a value of an element, for ResetValue.</summary>
	public class RadProperty
	{
		public RadProperty(string name)
		{
			Name = name;
		}
		public string Name { get; }
		public override string ToString() => Name;
	}

	/// <summary>Receives the changes of an element tree hosted by a control.</summary>
	internal interface IHoteElements
	{
		void ArbreModifie(RadElement element);
		void ElementModifie(RadElement element, string strPropriete);
	}

	/// <summary>A node of the element tree: children, parent, values and mouse events.</summary>
	public class RadElement : IDisposable, System.ComponentModel.ISupportInitialize
	{
		private readonly Dictionary<string, object> m_valeurs = new Dictionary<string, object>();
		private RadElement m_parent;
		private RadElementCollection m_enfants;
		internal IHoteElements m_hote;

		public RadElement()
		{
		}

		#region Tree
		public RadElement Parent => m_parent;

		public RadElementCollection Children
		{
			get
			{
				if (m_enfants == null)
					m_enfants = new RadElementCollection(this);
				return m_enfants;
			}
		}

		public RadElement GetChildAt(int index) => Children[index];

		internal void DefinirParent(RadElement parent)
		{
			m_parent = parent;
		}

		/// <summary>The control-side receiver of this tree: the one of the nearest ancestor that has one.</summary>
		internal IHoteElements Hote
		{
			get
			{
				for (RadElement e = this; e != null; e = e.m_parent)
					if (e.m_hote != null)
						return e.m_hote;
				return null;
			}
		}

		/// <summary>Called when children or items were added or removed below this element.</summary>
		internal void SignalerArbreModifie()
		{
			Hote?.ArbreModifie(this);
		}
		#endregion

		#region Values
		internal T Lire<T>(string strNom, T defaut = default(T))
		{
			object o;
			if (m_valeurs.TryGetValue(strNom, out o))
				return (T)o;
			return defaut;
		}

		internal bool ALaValeur(string strNom) => m_valeurs.ContainsKey(strNom);

		internal void Ecrire<T>(string strNom, T valeur)
		{
			object o;
			if (m_valeurs.TryGetValue(strNom, out o) && Equals(o, valeur))
				return;
			m_valeurs[strNom] = valeur;
			OnPropertyChanged(strNom);
		}

		/// <summary>Clears the local value, so the default is read again.</summary>
		public void ResetValue(RadProperty property, ValueResetFlags flags)
		{
			if (property == null)
				throw new ArgumentNullException(nameof(property));
			if ((flags & (ValueResetFlags.Local | ValueResetFlags.UserLocal)) != 0 && m_valeurs.Remove(property.Name))
				OnPropertyChanged(property.Name);
		}

		public void ResetValue(RadProperty property)
		{
			ResetValue(property, ValueResetFlags.Local);
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string strNom)
		{
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(strNom));
			Hote?.ElementModifie(this, strNom);
		}
		#endregion

		#region Common values
		public string Name { get => Lire<string>("Name", ""); set => Ecrire("Name", value); }
		public object Tag { get => Lire<object>("Tag"); set => Ecrire("Tag", value); }
		public virtual string Text { get => Lire<string>("Text", ""); set => Ecrire("Text", value ?? ""); }
		public ElementVisibility Visibility { get => Lire("Visibility", ElementVisibility.Visible); set => Ecrire("Visibility", value); }
		public bool Enabled { get => Lire("Enabled", true); set => Ecrire("Enabled", value); }
		public Padding Margin { get => Lire("Margin", Padding.Empty); set => Ecrire("Margin", value); }
		public Padding Padding { get => Lire("Padding", Padding.Empty); set => Ecrire("Padding", value); }
		public Size MinSize { get => Lire("MinSize", Size.Empty); set => Ecrire("MinSize", value); }
		public Size MaxSize { get => Lire("MaxSize", Size.Empty); set => Ecrire("MaxSize", value); }
		public Size Size { get => Lire("Size", Size.Empty); set => Ecrire("Size", value); }
		public bool AutoSize { get => Lire("AutoSize", true); set => Ecrire("AutoSize", value); }
		public RadAutoSizeMode AutoSizeMode { get => Lire("AutoSizeMode", RadAutoSizeMode.Auto); set => Ecrire("AutoSizeMode", value); }
		public bool StretchHorizontally { get => Lire("StretchHorizontally", false); set => Ecrire("StretchHorizontally", value); }
		public bool StretchVertically { get => Lire("StretchVertically", false); set => Ecrire("StretchVertically", value); }
		public bool ShouldPaint { get => Lire("ShouldPaint", true); set => Ecrire("ShouldPaint", value); }
		public ElementShape Shape { get => Lire<ElementShape>("Shape"); set => Ecrire("Shape", value); }
		public bool ApplyShapeToControl { get => Lire("ApplyShapeToControl", false); set => Ecrire("ApplyShapeToControl", value); }
		public bool UseCompatibleTextRendering { get => Lire("UseCompatibleTextRendering", true); set => Ecrire("UseCompatibleTextRendering", value); }
		/// <summary>Location and size of the element within its parent.</summary>
		public Rectangle Bounds
		{
			get => new Rectangle(Lire("Location", Point.Empty), Size);
			set
			{
				Ecrire("Location", value.Location);
				Size = value.Size;
			}
		}
		public Point Location { get => Lire("Location", Point.Empty); set => Ecrire("Location", value); }

		/// <summary>The screen point of a point given relative to the element (through its shown view, if any).</summary>
		public virtual Point PointToScreen(Point point)
		{
			ToolStripItem vue = (this as RadItem)?.m_vue;
			if (vue != null && vue.Owner != null && vue.Owner.IsHandleCreated)
				return vue.Owner.PointToScreen(new Point(vue.Bounds.X + point.X, vue.Bounds.Y + point.Y));
			return point;
		}

		public bool RightToLeft { get => Lire("RightToLeft", false); set => Ecrire("RightToLeft", value); }
		#endregion

		#region Events
		public event EventHandler Click;
		public event EventHandler DoubleClick;
		public event EventHandler MouseEnter;
		public event EventHandler MouseLeave;
		public event MouseEventHandler MouseDown;
		public event MouseEventHandler MouseUp;

		protected internal virtual void OnClick(EventArgs e) => Click?.Invoke(this, e);
		protected internal virtual void OnDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
		protected internal virtual void OnMouseEnter(EventArgs e) => MouseEnter?.Invoke(this, e);
		protected internal virtual void OnMouseLeave(EventArgs e) => MouseLeave?.Invoke(this, e);
		protected internal virtual void OnMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
		protected internal virtual void OnMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
		#endregion

		/// <summary>The designers bracket an element's settings; values apply as they are set.</summary>
		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public override string ToString() => GetType().Name + (Name.Length > 0 ? " " + Name : "");
	}

	/// <summary>An element that paints: colours and font.</summary>
	public class VisualElement : RadElement
	{
		public static readonly RadProperty BackColorProperty = new RadProperty("BackColor");
		public static readonly RadProperty ForeColorProperty = new RadProperty("ForeColor");

		public Color BackColor { get => Lire("BackColor", Color.Empty); set => Ecrire("BackColor", value); }
		public Color ForeColor { get => Lire("ForeColor", Color.Empty); set => Ecrire("ForeColor", value); }
		public Font Font { get => Lire("Font", Control.DefaultFont); set => Ecrire("Font", value); }
		public SmoothingMode SmoothingMode { get => Lire("SmoothingMode", SmoothingMode.Default); set => Ecrire("SmoothingMode", value); }
		public double Opacity { get => Lire("Opacity", 1.0); set => Ecrire("Opacity", value); }
	}

	/// <summary>The children of an element.</summary>
	public class RadElementCollection : System.Collections.ObjectModel.Collection<RadElement>
	{
		private readonly RadElement m_proprietaire;

		public RadElementCollection(RadElement proprietaire)
		{
			m_proprietaire = proprietaire;
		}

		protected override void InsertItem(int index, RadElement item)
		{
			base.InsertItem(index, item);
			item.DefinirParent(m_proprietaire);
			m_proprietaire.SignalerArbreModifie();
		}

		protected override void RemoveItem(int index)
		{
			this[index].DefinirParent(null);
			base.RemoveItem(index);
			m_proprietaire.SignalerArbreModifie();
		}

		protected override void SetItem(int index, RadElement item)
		{
			this[index].DefinirParent(null);
			base.SetItem(index, item);
			item.DefinirParent(m_proprietaire);
			m_proprietaire.SignalerArbreModifie();
		}

		protected override void ClearItems()
		{
			foreach (RadElement e in this)
				e.DefinirParent(null);
			base.ClearItems();
			m_proprietaire.SignalerArbreModifie();
		}
	}

	/// <summary>The shape an element or a control is clipped to.</summary>
	public class ElementShape : System.ComponentModel.Component
	{
		public ElementShape()
		{
		}

		public ElementShape(System.ComponentModel.IContainer container)
		{
			container?.Add(this);
		}

		/// <summary>The outline of the shape within the bounds.</summary>
		public virtual GraphicsPath CreatePath(Rectangle bounds)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle(bounds);
			return path;
		}
	}

	/// <summary>A shape drawn with the shape editor. AsString holds "x,y,w,h" of the drawing area, then
	/// one "x,y,..." segment per point; the outline is those points scaled to the bounds.</summary>
	public class CustomShape : ElementShape
	{
		public CustomShape()
		{
		}

		public CustomShape(System.ComponentModel.IContainer container) : base(container)
		{
		}

		public Rectangle Dimension { get; set; }
		public string AsString { get; set; } = "";

		public override GraphicsPath CreatePath(Rectangle bounds)
		{
			string[] parties = (AsString ?? "").Split(':');
			List<PointF> points = new List<PointF>();
			RectangleF zone = Dimension;
			System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
			for (int i = 0; i < parties.Length; i++)
			{
				string[] v = parties[i].Split(',');
				float x, y;
				if (v.Length < 2 || !float.TryParse(v[0], System.Globalization.NumberStyles.Float, ci, out x)
					|| !float.TryParse(v[1], System.Globalization.NumberStyles.Float, ci, out y))
					continue;
				float w, h;
				if (i == 0 && v.Length >= 4 && float.TryParse(v[2], System.Globalization.NumberStyles.Float, ci, out w)
					&& float.TryParse(v[3], System.Globalization.NumberStyles.Float, ci, out h))
				{
					zone = new RectangleF(x, y, w, h);
					continue;
				}
				points.Add(new PointF(x, y));
			}
			if (points.Count < 3 || zone.Width <= 0 || zone.Height <= 0)
				return base.CreatePath(bounds);
			PointF[] tab = new PointF[points.Count];
			for (int i = 0; i < tab.Length; i++)
				tab[i] = new PointF(bounds.Left + (points[i].X - zone.Left) * bounds.Width / zone.Width,
					bounds.Top + (points[i].Y - zone.Top) * bounds.Height / zone.Height);
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(tab);
			return path;
		}
	}

	/// <summary>The root of the element tree of a control.</summary>
	public class RootRadElement : VisualElement
	{
		internal Control m_controle;

		public RootRadElement()
		{
		}

		internal RootRadElement(Control controle)
		{
			m_controle = controle;
		}

		public Control Control => m_controle;
	}
}

namespace Telerik.WinControls.OldShapeEditor
{
	/// <summary>A shape drawn with the old shape editor.</summary>
	public class CustomShape : Telerik.WinControls.CustomShape
	{
		public CustomShape()
		{
		}

		public CustomShape(System.ComponentModel.IContainer container) : base(container)
		{
		}
	}
}
