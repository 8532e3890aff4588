// Stand-in for Crownwood.DotNetMagic.Docking (Crownwood DotNetMagic): DockingManager, Content,
// WindowContent, Zone and State, as 008 FormPrincipale and 012 Principale dock their panes with
// them: panes docked left or right of the views, grouped as tabs, hidden and shown again, their
// layout saved to and loaded from an XML file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using TabControl = Crownwood.DotNetMagic.Controls.TabControl;
using TabPage = Crownwood.DotNetMagic.Controls.TabPage;

namespace Crownwood.DotNetMagic.Docking
{
	/// <summary>Where a content is docked.</summary>
	public enum State
	{
		Floating,
		DockTop,
		DockBottom,
		DockLeft,
		DockRight
	}

	/// <summary>
	/// A pane managed by a DockingManager: a control with a title.
	/// </summary>
	public class Content
	{
		private Control m_control;
		private string m_strFullTitle;
		internal WindowContent m_windowContent;
		internal TabPage m_page;
		internal bool m_bVisible;

		public Content(DockingManager manager, Control control, string title)
		{
			DockingManager = manager;
			m_control = control;
			Title = title ?? string.Empty;
			m_strFullTitle = Title;
			DisplaySize = new Size(150, 150);
			AutoHideSize = DisplaySize;
			FloatingSize = DisplaySize;
			DisplayLocation = Point.Empty;
			ImageIndex = -1;
			CloseButton = true;
		}

		public DockingManager DockingManager { get; private set; }

		/// <summary>Name of the content, its key in the saved layout.</summary>
		public string Title { get; set; }

		/// <summary>Title shown on the pane.</summary>
		public string FullTitle
		{
			get { return m_strFullTitle; }
			set
			{
				m_strFullTitle = value ?? string.Empty;
				if (m_page != null)
					m_page.Title = m_strFullTitle;
				if (m_windowContent != null)
					m_windowContent.Invalidate();
			}
		}

		/// <summary>The control shown; replacing it while shown swaps it in place.</summary>
		public Control Control
		{
			get { return m_control; }
			set
			{
				m_control = value;
				if (m_page != null)
					m_page.Control = value;
			}
		}

		public Icon Icon { get; set; }
		public ImageList ImageList { get; set; }
		public int ImageIndex { get; set; }
		public bool CloseButton { get; set; }
		public Size DisplaySize { get; set; }
		public Size AutoHideSize { get; set; }
		public Size FloatingSize { get; set; }
		public Point DisplayLocation { get; set; }
		public object Tag { get; set; }

		/// <summary>True while the content is shown.</summary>
		public bool Visible
		{
			get { return m_bVisible; }
		}

		/// <summary>No pane is auto-hidden here.</summary>
		public bool IsAutoHidden
		{
			get { return false; }
		}

		public bool Docked
		{
			get { return m_bVisible && m_windowContent != null; }
		}

		/// <summary>The window showing the content, or the one that showed it last.</summary>
		public WindowContent ParentWindowContent
		{
			get { return m_windowContent; }
		}

		/// <summary>Side the content is docked on.</summary>
		public State State
		{
			get { return m_windowContent == null ? State.DockLeft : m_windowContent.State; }
		}

		/// <summary>Brings the content to the front of its window; a hidden content is shown again.</summary>
		public void BringToFront()
		{
			if (!m_bVisible)
				DockingManager.ShowContent(this);
			else if (m_page != null && m_page.TabControl != null)
				m_page.TabControl.SelectedTab = m_page;
		}

		public override string ToString()
		{
			return Title;
		}
	}

	/// <summary>
	/// The contents of a DockingManager.
	/// </summary>
	public class ContentCollection : IEnumerable<Content>
	{
		private readonly List<Content> m_liste = new List<Content>();
		private readonly DockingManager m_manager;

		internal ContentCollection(DockingManager manager)
		{
			m_manager = manager;
		}

		public int Count
		{
			get { return m_liste.Count; }
		}

		public Content this[int index]
		{
			get { return m_liste[index]; }
		}

		public Content this[string title]
		{
			get { return m_liste.Find(c => c.Title == title); }
		}

		/// <summary>A new content for control, not shown until docked.</summary>
		public Content Add(Control control, string title)
		{
			Content c = new Content(m_manager, control, title);
			m_liste.Add(c);
			return c;
		}

		public Content Add(Control control, string title, ImageList imageList, int imageIndex)
		{
			Content c = Add(control, title);
			c.ImageList = imageList;
			c.ImageIndex = imageIndex;
			return c;
		}

		public Content Add(Content content)
		{
			if (!m_liste.Contains(content))
				m_liste.Add(content);
			return content;
		}

		public void Remove(Content content)
		{
			if (content.Visible)
				m_manager.HideContent(content);
			m_liste.Remove(content);
		}

		public bool Contains(Content content)
		{
			return m_liste.Contains(content);
		}

		public int IndexOf(Content content)
		{
			return m_liste.IndexOf(content);
		}

		public IEnumerator<Content> GetEnumerator()
		{
			return m_liste.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_liste.GetEnumerator();
		}
	}

	/// <summary>
	/// A side of the container holding windows of contents, one above the other, with a bar to
	/// resize it.
	/// </summary>
	public class Zone : Panel
	{
		internal readonly List<WindowContent> m_windows = new List<WindowContent>();
		internal Splitter m_splitter;

		internal Zone(State state)
		{
			State = state;
			Dock = state == State.DockRight ? DockStyle.Right : state == State.DockTop ? DockStyle.Top : state == State.DockBottom ? DockStyle.Bottom : DockStyle.Left;
			m_splitter = new Splitter();
			m_splitter.Dock = Dock;
			m_splitter.MinSize = 40;
		}

		public State State { get; private set; }

		internal void Arrange()
		{
			List<WindowContent> visibles = m_windows.FindAll(w => w.Visible);
			int n = visibles.Count;
			int y = 0;
			for (int i = 0; i < n; i++)
			{
				int iFin = (i == n - 1) ? ClientSize.Height : ClientSize.Height * (i + 1) / n;
				visibles[i].Bounds = new Rectangle(0, y, ClientSize.Width, iFin - y);
				y = iFin;
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			Arrange();
		}
	}

	/// <summary>
	/// A docked window showing one or more contents as tabs, under a caption with a close
	/// button that hides the content in front.
	/// </summary>
	public class WindowContent : Panel
	{
		private const int HauteurTitre = 20;
		private readonly TabControl m_tabControl;
		private readonly List<Content> m_contents = new List<Content>();
		private Rectangle m_rectClose;

		internal WindowContent(DockingManager manager, State state)
		{
			DockingManager = manager;
			State = state;
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			m_tabControl = new TabControl();
			m_tabControl.PositionTop = false;
			m_tabControl.ShowClose = false;
			m_tabControl.HideTabsMode = true;
			m_tabControl.Style = manager.Style;
			if (manager.TabControlFont != null)
				m_tabControl.Font = manager.TabControlFont;
			m_tabControl.Bounds = new Rectangle(0, HauteurTitre, Width, Math.Max(0, Height - HauteurTitre));
			m_tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_tabControl.SelectionChanged += (s, e) => Invalidate();
			Controls.Add(m_tabControl);
			manager.OnTabControlCreated(m_tabControl);
		}

		public DockingManager DockingManager { get; private set; }

		public State State { get; internal set; }

		/// <summary>The zone (side) holding the window.</summary>
		public Zone ParentZone { get; internal set; }

		/// <summary>Contents of the window, shown or not.</summary>
		public IList<Content> Contents
		{
			get { return m_contents.AsReadOnly(); }
		}

		internal TabControl TabControl
		{
			get { return m_tabControl; }
		}

		internal void Ajoute(Content c)
		{
			if (!m_contents.Contains(c))
				m_contents.Add(c);
			c.m_windowContent = this;
			if (c.m_page == null)
			{
				c.m_page = new TabPage(c.FullTitle, c.Control);
				if (c.Icon != null)
					c.m_page.Icon = c.Icon;
				else if (c.ImageList != null)
				{
					c.m_page.ImageList = c.ImageList;
					c.m_page.ImageIndex = c.ImageIndex;
				}
			}
			if (!m_tabControl.TabPages.Contains(c.m_page))
				m_tabControl.TabPages.Add(c.m_page);
			c.m_page.Selected = true;
			Invalidate();
		}

		internal void Retire(Content c)
		{
			if (c.m_page != null && m_tabControl.TabPages.Contains(c.m_page))
			{
				m_tabControl.TabPages.Remove(c.m_page);
				// The control leaves the page so it can be shown elsewhere.
				c.m_page.Control = null;
				c.m_page = null;
			}
			Invalidate();
		}

		internal int NombreVisibles
		{
			get { return m_tabControl.TabPages.Count; }
		}

		internal Content ContentActif
		{
			get
			{
				TabPage page = m_tabControl.SelectedTab;
				return page == null ? null : m_contents.Find(c => c.m_page == page);
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			m_tabControl.Bounds = new Rectangle(0, HauteurTitre, ClientSize.Width, Math.Max(0, ClientSize.Height - HauteurTitre));
			m_rectClose = new Rectangle(ClientSize.Width - HauteurTitre, 2, HauteurTitre - 4, HauteurTitre - 4);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rectTitre = new Rectangle(0, 0, ClientSize.Width, HauteurTitre);
			bool bActif = ContainsFocus;
			using (SolidBrush brush = new SolidBrush(bActif ? SystemColors.ActiveCaption : SystemColors.InactiveCaption))
				g.FillRectangle(brush, rectTitre);
			Content c = ContentActif;
			if (c != null)
			{
				TextRenderer.DrawText(g, c.FullTitle, Font, Rectangle.FromLTRB(4, 0, m_rectClose.Left - 2, HauteurTitre),
					bActif ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText,
					TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
				if (c.CloseButton)
				{
					using (Pen pen = new Pen(bActif ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText, 2))
					{
						Rectangle r = Rectangle.Inflate(m_rectClose, -4, -4);
						g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
						g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top);
					}
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Content c = ContentActif;
			if (e.Button == MouseButtons.Left && c != null && c.CloseButton && m_rectClose.Contains(e.Location))
				DockingManager.MasquerContenu(c, true);
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			Invalidate();
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			Invalidate();
		}
	}

	/// <summary>
	/// Docks contents on the sides of a container control, between its OuterControl (docked
	/// outside them) and its InnerControl (filling the rest).
	/// </summary>
	public class DockingManager
	{
		public delegate void ContentHandler(Content c, EventArgs cea);
		public delegate void ContentHidingHandler(Content c, CancelEventArgs cea);
		public delegate void TabControlCreatedHandler(TabControl tabControl);

		public event ContentHandler ContentShown;
		public event ContentHandler ContentHidden;
		public event ContentHidingHandler ContentHiding;
		public event TabControlCreatedHandler TabControlCreated;

		private readonly ScrollableControl m_container;
		private readonly ContentCollection m_contents;
		private readonly Dictionary<State, Zone> m_zones = new Dictionary<State, Zone>();
		private Control m_innerControl;
		private Control m_outerControl;
		private Font m_tabControlFont;

		public DockingManager(ScrollableControl container, VisualStyle vs)
		{
			if (container == null)
				throw new ArgumentNullException("container");
			m_container = container;
			Style = vs;
			m_contents = new ContentCollection(this);
			FeedbackStyle = DragFeedbackStyle.Outline;
		}

		public ScrollableControl Container
		{
			get { return m_container; }
		}

		public VisualStyle Style { get; set; }

		public ContentCollection Contents
		{
			get { return m_contents; }
		}

		public DragFeedbackStyle FeedbackStyle { get; set; }

		public bool StubsShowAll { get; set; }

		/// <summary>Font of the tabs of the docked windows.</summary>
		public Font TabControlFont
		{
			get { return m_tabControlFont; }
			set
			{
				m_tabControlFont = value;
				foreach (Zone zone in m_zones.Values)
					foreach (WindowContent wc in zone.m_windows)
						wc.TabControl.Font = value;
			}
		}

		/// <summary>Control that fills what the docked windows leave.</summary>
		public Control InnerControl
		{
			get { return m_innerControl; }
			set { m_innerControl = value; OrdonneZones(); }
		}

		/// <summary>Control docked outside the docked windows.</summary>
		public Control OuterControl
		{
			get { return m_outerControl; }
			set { m_outerControl = value; OrdonneZones(); }
		}

		internal void OnTabControlCreated(TabControl tc)
		{
			if (TabControlCreated != null)
				TabControlCreated(tc);
		}

		protected virtual void OnContentShown(Content c)
		{
			if (ContentShown != null)
				ContentShown(c, EventArgs.Empty);
		}

		protected virtual void OnContentHidden(Content c)
		{
			if (ContentHidden != null)
				ContentHidden(c, EventArgs.Empty);
		}

		protected virtual void OnContentHiding(Content c, CancelEventArgs cea)
		{
			if (ContentHiding != null)
				ContentHiding(c, cea);
		}

		#region Zones
		private Zone DonneZone(State state)
		{
			Zone zone;
			if (m_zones.TryGetValue(state, out zone))
				return zone;
			zone = new Zone(state);
			int iTaille = 150;
			foreach (Content c in m_contents)
				if (c.m_windowContent == null)
				{
					iTaille = (state == State.DockLeft || state == State.DockRight) ? c.DisplaySize.Width : c.DisplaySize.Height;
					break;
				}
			if (state == State.DockLeft || state == State.DockRight)
				zone.Width = iTaille;
			else
				zone.Height = iTaille;
			m_zones[state] = zone;
			m_container.SuspendLayout();
			m_container.Controls.Add(zone);
			m_container.Controls.Add(zone.m_splitter);
			OrdonneZones();
			m_container.ResumeLayout(true);
			return zone;
		}

		/// <summary>
		/// Puts the zones in the z-order that docks them inside OuterControl and outside
		/// InnerControl (WinForms docks the last child first), each bar just inside its zone.
		/// </summary>
		private void OrdonneZones()
		{
			if (m_zones.Count == 0)
				return;
			Control.ControlCollection controls = m_container.Controls;
			List<Control> zones = new List<Control>();
			foreach (Zone zone in m_zones.Values)
			{
				zones.Add(zone.m_splitter);
				zones.Add(zone);
			}
			List<Control> ordre = new List<Control>();
			foreach (Control c in controls)
				if (!zones.Contains(c) && c != m_innerControl)
					ordre.Add(c);
			int iOuter = (m_outerControl != null && ordre.Contains(m_outerControl)) ? ordre.IndexOf(m_outerControl) : ordre.Count;
			ordre.InsertRange(iOuter, zones);
			if (m_innerControl != null && controls.Contains(m_innerControl))
				ordre.Insert(0, m_innerControl);
			m_container.SuspendLayout();
			for (int i = 0; i < ordre.Count; i++)
				controls.SetChildIndex(ordre[i], i);
			m_container.ResumeLayout(true);
		}

		private void MajVisibiliteZone(Zone zone)
		{
			bool bVisible = zone.m_windows.Exists(w => w.NombreVisibles > 0);
			foreach (WindowContent wc in zone.m_windows)
				wc.Visible = wc.NombreVisibles > 0;
			zone.Visible = bVisible;
			zone.m_splitter.Visible = bVisible;
			zone.Arrange();
		}
		#endregion

		#region Showing and hiding
		/// <summary>Docks a content in a new window on the given side.</summary>
		public WindowContent AddContentWithState(Content c, State newState)
		{
			if (c == null)
				return null;
			if (newState == State.Floating)
				newState = State.DockRight;
			m_contents.Add(c);
			RetireDeSaFenetre(c);
			Zone zone = DonneZone(newState);
			WindowContent wc = new WindowContent(this, newState);
			wc.ParentZone = zone;
			zone.m_windows.Add(wc);
			zone.Controls.Add(wc);
			wc.Ajoute(c);
			c.m_bVisible = true;
			MajVisibiliteZone(zone);
			return wc;
		}

		/// <summary>Adds a content as another tab of a docked window.</summary>
		public WindowContent AddContentToWindowContent(Content c, WindowContent wc)
		{
			if (c == null || wc == null)
				return null;
			m_contents.Add(c);
			if (c.m_windowContent != wc)
				RetireDeSaFenetre(c);
			wc.Ajoute(c);
			c.m_bVisible = true;
			MajVisibiliteZone(wc.ParentZone);
			return wc;
		}

		private void RetireDeSaFenetre(Content c)
		{
			WindowContent ancien = c.m_windowContent;
			if (ancien == null)
				return;
			ancien.Retire(c);
			c.m_windowContent = null;
			MajVisibiliteZone(ancien.ParentZone);
		}

		/// <summary>Shows a hidden content where it was last docked.</summary>
		public bool ShowContent(Content c)
		{
			if (c == null)
				return false;
			if (c.Visible)
			{
				c.BringToFront();
				return true;
			}
			WindowContent wc = c.m_windowContent;
			if (wc != null && !wc.IsDisposed)
			{
				wc.Ajoute(c);
				c.m_bVisible = true;
				MajVisibiliteZone(wc.ParentZone);
			}
			else
				AddContentWithState(c, State.DockLeft);
			OnContentShown(c);
			return true;
		}

		/// <summary>Hides a content from the code: no ContentHiding or ContentHidden is raised.</summary>
		public bool HideContent(Content c)
		{
			return MasquerContenu(c, false);
		}

		/// <summary>
		/// Hides a content. When the user closes it, ContentHiding may cancel, and ContentHidden
		/// follows.
		/// </summary>
		internal bool MasquerContenu(Content c, bool bParUtilisateur)
		{
			if (c == null || !c.Visible)
				return false;
			CancelEventArgs cea = new CancelEventArgs();
			if (bParUtilisateur)
				OnContentHiding(c, cea);
			if (cea.Cancel)
				return false;
			WindowContent wc = c.m_windowContent;
			c.m_bVisible = false;
			if (wc != null)
			{
				// The window is kept so the content shows there again.
				wc.Retire(c);
				MajVisibiliteZone(wc.ParentZone);
			}
			if (bParUtilisateur)
				OnContentHidden(c);
			return true;
		}

		public void ShowAllContents()
		{
			foreach (Content c in new List<Content>(m_contents))
				ShowContent(c);
		}

		public void HideAllContents()
		{
			foreach (Content c in new List<Content>(m_contents))
				HideContent(c);
		}

		public void ToggleContentVisibility(Content c)
		{
			if (c.Visible)
				HideContent(c);
			else
				ShowContent(c);
		}
		#endregion

		#region Layout file
		/// <summary>
		/// Writes the layout (side, size, visibility of each content) as an XML document whose
		/// root element holds one Content element per content.
		/// </summary>
		public void SaveConfigToFile(string filename)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
			XmlElement racine = doc.CreateElement("DockingConfig");
			doc.AppendChild(racine);
			foreach (Content c in m_contents)
			{
				XmlElement element = doc.CreateElement("Content");
				element.SetAttribute("Title", c.Title);
				element.SetAttribute("Visible", c.Visible ? "true" : "false");
				WindowContent wc = c.m_windowContent;
				if (wc != null)
				{
					element.SetAttribute("State", wc.State.ToString());
					element.SetAttribute("Window", wc.ParentZone.m_windows.IndexOf(wc).ToString(CultureInfo.InvariantCulture));
					bool bLateral = wc.State == State.DockLeft || wc.State == State.DockRight;
					element.SetAttribute("Size", (bLateral ? wc.ParentZone.Width : wc.ParentZone.Height).ToString(CultureInfo.InvariantCulture));
				}
				racine.AppendChild(element);
			}
			doc.Save(filename);
		}

		/// <summary>
		/// Applies a layout written by SaveConfigToFile. Elements other than Content under the
		/// root (such as the settings sections other code adds to the same file) are ignored.
		/// </summary>
		public void LoadConfigFromFile(string filename)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(filename);
			if (doc.DocumentElement == null)
				return;
			// Contents are placed per side and window number first, then shown or hidden.
			List<KeyValuePair<Content, XmlElement>> lus = new List<KeyValuePair<Content, XmlElement>>();
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element == null || element.Name != "Content")
					continue;
				Content c = m_contents[element.GetAttribute("Title")];
				if (c != null)
					lus.Add(new KeyValuePair<Content, XmlElement>(c, element));
			}
			Dictionary<string, WindowContent> fenetres = new Dictionary<string, WindowContent>();
			foreach (KeyValuePair<Content, XmlElement> paire in lus)
			{
				Content c = paire.Key;
				XmlElement element = paire.Value;
				State state;
				if (!Enum.TryParse(element.GetAttribute("State"), out state) || state == State.Floating)
					continue;
				string strCle = state + "/" + element.GetAttribute("Window");
				bool bVisible = c.Visible;
				WindowContent wc;
				if (fenetres.TryGetValue(strCle, out wc))
				{
					if (c.m_windowContent != wc)
						AddContentToWindowContent(c, wc);
				}
				else
				{
					if (c.m_windowContent == null || c.m_windowContent.State != state)
						wc = AddContentWithState(c, state);
					else
						wc = c.m_windowContent;
					fenetres[strCle] = wc;
				}
				if (!bVisible && c.Visible)
				{
					// Placed only; its visibility is applied below.
					c.m_bVisible = false;
					wc.Retire(c);
					MajVisibiliteZone(wc.ParentZone);
				}
				int iTaille;
				if (int.TryParse(element.GetAttribute("Size"), NumberStyles.Integer, CultureInfo.InvariantCulture, out iTaille) && iTaille > 0)
				{
					if (state == State.DockLeft || state == State.DockRight)
						wc.ParentZone.Width = iTaille;
					else
						wc.ParentZone.Height = iTaille;
				}
			}
			foreach (KeyValuePair<Content, XmlElement> paire in lus)
			{
				if (paire.Value.GetAttribute("Visible") == "true")
					ShowContent(paire.Key);
				else
					HideContent(paire.Key);
			}
		}
		#endregion
	}
}
