// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI): the image editor RadImageEditor.
// It opens an image file, shows it at a zoom factor, applies the commands of its side panel
// (rotations, flips, colour inversion) with undo and redo, and saves the image. The commands and
// buttons are elements (ImageEditorElement.CommandsElement) shown as tool strip items; their texts
// come from the current ImageEditorLocalizationProvider.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI.Localization;

namespace Telerik.WinControls.UI
{
	public class ImageChangedEventArgs : EventArgs
	{
	}

	public delegate void ImageChangedEventHandler(object sender, ImageChangedEventArgs e);

	/// <summary>The side panel's elements: the file and history buttons, and the stack of commands.</summary>
	public class ImageEditorCommandsElement : LightVisualElement
	{
		public ImageEditorCommandsElement()
		{
			OpenButton = new RadButtonElement();
			SaveButton = new RadButtonElement();
			UndoButton = new RadButtonElement();
			RedoButton = new RadButtonElement();
			CommandsStackElement = new RadElement();
		}

		public RadButtonElement OpenButton { get; }
		public RadButtonElement SaveButton { get; }
		internal RadButtonElement UndoButton { get; }
		internal RadButtonElement RedoButton { get; }

		/// <summary>The commands (menu items) under their group titles (labels).</summary>
		public RadElement CommandsStackElement { get; }
	}

	/// <summary>The editor's element: the image, its zoom, and the sizes of the side panel and zoom bar.</summary>
	public class RadImageEditorElement : LightVisualElement
	{
		internal RadImageEditor m_editeur;
		private SizeF m_zoom = new SizeF(1f, 1f);

		public RadImageEditorElement()
		{
			CommandsElement = new ImageEditorCommandsElement();
		}

		public ImageEditorCommandsElement CommandsElement { get; }

		/// <summary>The image as it is now, with the commands applied.</summary>
		public Bitmap CurrentBitmap { get; internal set; }

		/// <summary>The width of the commands panel, at the left.</summary>
		public int CommandsElementWidth
		{
			get { return 180; }
		}

		/// <summary>The height of the zoom bar, at the bottom.</summary>
		public int ZoomElementHeight
		{
			get { return 30; }
		}

		/// <summary>The horizontal and vertical zoom of the image.</summary>
		public SizeF ZoomFactor
		{
			get { return m_zoom; }
			set
			{
				if (value.Width <= 0 || value.Height <= 0)
					throw new ArgumentOutOfRangeException(nameof(value));
				m_zoom = value;
				m_editeur?.ZoomModifie();
			}
		}
	}

	/// <summary>The image editor control.</summary>
	public class RadImageEditor : UserControl, ISupportInitialize
	{
		private readonly RadImageEditorElement m_element;
		private readonly ToolStrip m_commandes;
		private readonly Panel m_barreZoom;
		private readonly ComboBox m_choixZoom;
		private readonly Panel m_toile;
		private readonly Stack<Bitmap> m_annulations = new Stack<Bitmap>();
		private readonly Stack<Bitmap> m_retablissements = new Stack<Bitmap>();
		private readonly Dictionary<RadItem, string> m_textes = new Dictionary<RadItem, string>();
		private readonly RadItem[] m_boutons;
		private bool m_bMiseAJourZoom;

		public RadImageEditor()
		{
			m_element = new RadImageEditorElement();
			m_element.m_editeur = this;
			ImageEditorCommandsElement commandes = m_element.CommandsElement;

			m_toile = new ToileImage(this);
			m_toile.Dock = DockStyle.Fill;

			m_barreZoom = new Panel();
			m_barreZoom.Dock = DockStyle.Bottom;
			m_barreZoom.Height = m_element.ZoomElementHeight;
			m_choixZoom = new ComboBox();
			m_choixZoom.DropDownStyle = ComboBoxStyle.DropDown;
			m_choixZoom.Location = new Point(4, 4);
			m_choixZoom.Width = 90;
			m_choixZoom.SelectedIndexChanged += ChoixZoom_SelectedIndexChanged;
			m_barreZoom.Controls.Add(m_choixZoom);

			m_commandes = new ToolStrip();
			m_commandes.Dock = DockStyle.Left;
			m_commandes.AutoSize = false;
			m_commandes.Width = m_element.CommandsElementWidth;
			m_commandes.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			m_commandes.GripStyle = ToolStripGripStyle.Hidden;

			// The file and history buttons, then the commands by group.
			AjouterTexte(commandes.OpenButton, "OpenCommandTooltip");
			AjouterTexte(commandes.SaveButton, "SaveCommandTooltip");
			AjouterTexte(commandes.UndoButton, "UndoCommandTooltip");
			AjouterTexte(commandes.RedoButton, "RedoCommandTooltip");
			commandes.OpenButton.Click += (s, e) => OuvrirFichier();
			commandes.SaveButton.Click += (s, e) => EnregistrerFichier();
			commandes.UndoButton.Click += (s, e) => Annuler();
			commandes.RedoButton.Click += (s, e) => Retablir();
			m_boutons = new RadItem[] { commandes.OpenButton, commandes.SaveButton, commandes.UndoButton, commandes.RedoButton };

			AjouterGroupe("CommandsTransform");
			AjouterCommande("CommandsRotate90", b => b.RotateFlip(RotateFlipType.Rotate90FlipNone));
			AjouterCommande("CommandsRotate180", b => b.RotateFlip(RotateFlipType.Rotate180FlipNone));
			AjouterCommande("CommandsRotate270", b => b.RotateFlip(RotateFlipType.Rotate270FlipNone));
			AjouterCommande("CommandsFlipHorizontal", b => b.RotateFlip(RotateFlipType.RotateNoneFlipX));
			AjouterCommande("CommandsFlipVertical", b => b.RotateFlip(RotateFlipType.RotateNoneFlipY));
			AjouterGroupe("CommandsEffects");
			AjouterCommande("CommandsInvertColors", InverserCouleurs);

			foreach (RadItem bouton in m_boutons)
				m_commandes.Items.Add(bouton.CreerVue(false));
			m_commandes.Items.Add(new ToolStripSeparator());
			foreach (RadElement element in commandes.CommandsStackElement.Children)
			{
				RadItem item = element as RadItem;
				if (item != null)
					m_commandes.Items.Add(item.CreerVue(false));
			}

			Controls.Add(m_toile);
			Controls.Add(m_barreZoom);
			Controls.Add(m_commandes);

			Traduire();
			ImageEditorLocalizationProvider.CurrentProviderChanged += Fournisseur_CurrentProviderChanged;
			MettreAJourBoutons();
		}

		public RadImageEditorElement ImageEditorElement
		{
			get { return m_element; }
		}

		/// <summary>Raised after a command, an undo or a redo changed the image.</summary>
		public event ImageChangedEventHandler CurrentImageChanged;

		/// <summary>Raised when OpenImage has loaded the image.</summary>
		public event AsyncCompletedEventHandler ImageLoaded;

		protected virtual void OnCurrentImageChanged(ImageChangedEventArgs e)
		{
			CurrentImageChanged?.Invoke(this, e);
		}

		protected virtual void OnImageLoaded(AsyncCompletedEventArgs e)
		{
			ImageLoaded?.Invoke(this, e);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>Loads an image file; the file is read into memory, so it may be saved over.</summary>
		public void OpenImage(string fileName)
		{
			Bitmap image;
			using (FileStream flux = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (Image lue = Image.FromStream(flux))
				image = new Bitmap(lue);
			ViderHistorique(m_annulations);
			ViderHistorique(m_retablissements);
			Bitmap ancienne = m_element.CurrentBitmap;
			m_element.CurrentBitmap = image;
			ancienne?.Dispose();
			MettreAJourBoutons();
			ZoomModifie();
			OnImageLoaded(new AsyncCompletedEventArgs(null, false, fileName));
		}

		/// <summary>Writes the current image to a file in the given format.</summary>
		public void SaveImage(string fileName, ImageFormat format)
		{
			if (m_element.CurrentBitmap == null)
				throw new InvalidOperationException("No image is open.");
			// Through a stream, as OpenImage reads: the file name goes the way of the other file calls.
			using (FileStream flux = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				m_element.CurrentBitmap.Save(flux, format);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			m_element.Size = Size;
		}

		#region Commands
		private void AjouterTexte(RadItem item, string strId)
		{
			m_textes[item] = strId;
		}

		private void AjouterGroupe(string strId)
		{
			RadLabelElement titre = new RadLabelElement();
			AjouterTexte(titre, strId);
			m_element.CommandsElement.CommandsStackElement.Children.Add(titre);
		}

		private void AjouterCommande(string strId, Action<Bitmap> action)
		{
			RadMenuItem item = new RadMenuItem();
			AjouterTexte(item, strId);
			item.Click += (s, e) => Appliquer(action);
			m_element.CommandsElement.CommandsStackElement.Children.Add(item);
		}

		/// <summary>Applies a command to a copy of the image; the image before it goes to the undo history.</summary>
		private void Appliquer(Action<Bitmap> action)
		{
			Bitmap courante = m_element.CurrentBitmap;
			if (courante == null)
				return;
			Bitmap nouvelle = new Bitmap(courante);
			action(nouvelle);
			m_annulations.Push(courante);
			ViderHistorique(m_retablissements);
			Remplacer(nouvelle);
		}

		private void Annuler()
		{
			if (m_annulations.Count == 0)
				return;
			m_retablissements.Push(m_element.CurrentBitmap);
			Remplacer(m_annulations.Pop());
		}

		private void Retablir()
		{
			if (m_retablissements.Count == 0)
				return;
			m_annulations.Push(m_element.CurrentBitmap);
			Remplacer(m_retablissements.Pop());
		}

		private void Remplacer(Bitmap image)
		{
			m_element.CurrentBitmap = image;
			MettreAJourBoutons();
			ZoomModifie();
			OnCurrentImageChanged(new ImageChangedEventArgs());
		}

		private static void ViderHistorique(Stack<Bitmap> pile)
		{
			while (pile.Count > 0)
				pile.Pop().Dispose();
		}

		private void MettreAJourBoutons()
		{
			ImageEditorCommandsElement commandes = m_element.CommandsElement;
			commandes.SaveButton.Enabled = m_element.CurrentBitmap != null;
			commandes.UndoButton.Enabled = m_annulations.Count > 0;
			commandes.RedoButton.Enabled = m_retablissements.Count > 0;
			foreach (RadElement element in commandes.CommandsStackElement.Children)
				if (element is RadMenuItem)
					element.Enabled = m_element.CurrentBitmap != null;
		}

		private static void InverserCouleurs(Bitmap image)
		{
			Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
			BitmapData donnees = image.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			try
			{
				int[] pixels = new int[donnees.Stride / 4 * image.Height];
				System.Runtime.InteropServices.Marshal.Copy(donnees.Scan0, pixels, 0, pixels.Length);
				for (int i = 0; i < pixels.Length; i++)
					pixels[i] ^= 0x00FFFFFF;
				System.Runtime.InteropServices.Marshal.Copy(pixels, 0, donnees.Scan0, pixels.Length);
			}
			finally
			{
				image.UnlockBits(donnees);
			}
		}

		/// <summary>The Open button: chooses a file and opens it.</summary>
		private void OuvrirFichier()
		{
			using (OpenFileDialog dialogue = new OpenFileDialog())
			{
				dialogue.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.tif;*.tiff|*.*|*.*";
				if (dialogue.ShowDialog(this) == DialogResult.OK)
					OpenImage(dialogue.FileName);
			}
		}

		/// <summary>The Save button: chooses a file and saves in the format of its extension (PNG otherwise).</summary>
		private void EnregistrerFichier()
		{
			using (SaveFileDialog dialogue = new SaveFileDialog())
			{
				dialogue.Filter = "PNG|*.png|JPEG|*.jpg;*.jpeg|BMP|*.bmp|GIF|*.gif|TIFF|*.tif;*.tiff";
				if (dialogue.ShowDialog(this) != DialogResult.OK)
					return;
				ImageFormat format = ImageFormat.Png;
				switch (Path.GetExtension(dialogue.FileName).ToUpperInvariant())
				{
					case ".JPG":
					case ".JPEG":
						format = ImageFormat.Jpeg;
						break;
					case ".BMP":
						format = ImageFormat.Bmp;
						break;
					case ".GIF":
						format = ImageFormat.Gif;
						break;
					case ".TIF":
					case ".TIFF":
						format = ImageFormat.Tiff;
						break;
				}
				SaveImage(dialogue.FileName, format);
			}
		}
		#endregion

		#region Texts and zoom
		private void Fournisseur_CurrentProviderChanged(object sender, EventArgs e)
		{
			Traduire();
		}

		/// <summary>Reads the texts of the commands, buttons and zoom choices from the current provider.</summary>
		private void Traduire()
		{
			ImageEditorLocalizationProvider textes = ImageEditorLocalizationProvider.CurrentProvider;
			foreach (KeyValuePair<RadItem, string> paire in m_textes)
			{
				string strTexte = textes.GetLocalizedString(paire.Value);
				paire.Key.Text = strTexte;
				if (Array.IndexOf(m_boutons, paire.Key) >= 0)
					paire.Key.ToolTipText = strTexte;
			}
			m_bMiseAJourZoom = true;
			try
			{
				int iSelection = m_choixZoom.SelectedIndex;
				m_choixZoom.Items.Clear();
				m_choixZoom.Items.Add(textes.GetLocalizedString("ZoomFactorAuto"));
				foreach (int iPourcent in new[] { 25, 50, 75, 100, 150, 200, 400 })
					m_choixZoom.Items.Add(iPourcent.ToString(CultureInfo.CurrentCulture) + " %");
				if (iSelection >= 0)
					m_choixZoom.SelectedIndex = iSelection;
				else
					AfficherZoom();
			}
			finally
			{
				m_bMiseAJourZoom = false;
			}
		}

		/// <summary>Auto fits the image in the view; a percentage zooms to it.</summary>
		private void ChoixZoom_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bMiseAJourZoom || m_choixZoom.SelectedIndex < 0)
				return;
			Bitmap image = m_element.CurrentBitmap;
			float fZoom;
			if (m_choixZoom.SelectedIndex == 0)
			{
				if (image == null)
					return;
				fZoom = Math.Min(m_toile.ClientSize.Width / (float)image.Width, m_toile.ClientSize.Height / (float)image.Height);
				if (fZoom <= 0)
					return;
			}
			else
			{
				string strPourcent = ((string)m_choixZoom.SelectedItem).TrimEnd(' ', '%');
				fZoom = int.Parse(strPourcent, CultureInfo.CurrentCulture) / 100f;
			}
			m_bMiseAJourZoom = true;
			try
			{
				m_element.ZoomFactor = new SizeF(fZoom, fZoom);
			}
			finally
			{
				m_bMiseAJourZoom = false;
			}
		}

		/// <summary>The image or its zoom changed: the view's scroll size follows and it is painted again.</summary>
		internal void ZoomModifie()
		{
			Bitmap image = m_element.CurrentBitmap;
			SizeF zoom = m_element.ZoomFactor;
			m_toile.AutoScrollMinSize = image == null ? Size.Empty
				: new Size((int)Math.Ceiling(image.Width * zoom.Width), (int)Math.Ceiling(image.Height * zoom.Height));
			m_toile.Invalidate();
			if (!m_bMiseAJourZoom)
			{
				m_bMiseAJourZoom = true;
				try
				{
					AfficherZoom();
				}
				finally
				{
					m_bMiseAJourZoom = false;
				}
			}
		}

		/// <summary>The zoom box shows the zoom in use, as a percentage.</summary>
		private void AfficherZoom()
		{
			m_choixZoom.SelectedIndex = -1;
			m_choixZoom.Text = Math.Round(m_element.ZoomFactor.Width * 100).ToString(CultureInfo.CurrentCulture) + " %";
		}

		/// <summary>Paints the image at its zoom, centred when smaller than the view.</summary>
		internal void Peindre(Graphics g)
		{
			Bitmap image = m_element.CurrentBitmap;
			if (image == null)
				return;
			SizeF zoom = m_element.ZoomFactor;
			float fLargeur = image.Width * zoom.Width;
			float fHauteur = image.Height * zoom.Height;
			float x = Math.Max(0, (m_toile.ClientSize.Width - fLargeur) / 2) + m_toile.AutoScrollPosition.X;
			float y = Math.Max(0, (m_toile.ClientSize.Height - fHauteur) / 2) + m_toile.AutoScrollPosition.Y;
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			g.DrawImage(image, x, y, fLargeur, fHauteur);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ImageEditorLocalizationProvider.CurrentProviderChanged -= Fournisseur_CurrentProviderChanged;
				ViderHistorique(m_annulations);
				ViderHistorique(m_retablissements);
				m_element.CurrentBitmap?.Dispose();
				m_element.CurrentBitmap = null;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>The view of the image, scrolled when the zoomed image is larger.</summary>
	internal class ToileImage : Panel
	{
		private readonly RadImageEditor m_editeur;

		internal ToileImage(RadImageEditor editeur)
		{
			m_editeur = editeur;
			AutoScroll = true;
			DoubleBuffered = true;
			ResizeRedraw = true;
			BackColor = SystemColors.ControlDark;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			m_editeur.Peindre(e.Graphics);
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			Invalidate();
		}
	}
}
