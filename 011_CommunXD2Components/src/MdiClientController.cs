using System;
using System.Drawing;
using System.Windows.Forms;

namespace Commun.XD2Components
{
	/// <summary>
	/// Dresses the MDI client area of its parent form: a background colour and an image, centred
	/// at its own size or stretched over the whole area. The parent form must be an MDI
	/// container; the settings apply as soon as its MdiClient exists, whatever the order they are
	/// given in.
	/// </summary>
	public class MdiClientController
	{
		private Form m_parentForm = null;
		private MdiClient m_mdiClient = null;
		private Image m_image = null;
		private Color m_backColor = SystemColors.AppWorkspace;
		private bool m_bStretchImage = false;

		public MdiClientController()
		{
		}

		public Form ParentForm
		{
			get { return m_parentForm; }
			set
			{
				if (m_parentForm != null)
					m_parentForm.ControlAdded -= new ControlEventHandler(ParentForm_ControlAdded);
				m_parentForm = value;
				m_mdiClient = null;
				if (m_parentForm != null)
				{
					// The MdiClient is created when IsMdiContainer is set, possibly later.
					m_parentForm.ControlAdded += new ControlEventHandler(ParentForm_ControlAdded);
					foreach (Control ctrl in m_parentForm.Controls)
					{
						if (ctrl is MdiClient)
							SetMdiClient((MdiClient)ctrl);
					}
				}
			}
		}

		/// <summary>
		/// The client area of the parent form, null until the form is an MDI container.
		/// </summary>
		public MdiClient MdiClient
		{
			get { return m_mdiClient; }
		}

		public Image Image
		{
			get { return m_image; }
			set { m_image = value; AppliquerFond(); }
		}

		public Color BackColor
		{
			get { return m_backColor; }
			set { m_backColor = value; AppliquerFond(); }
		}

		public bool StretchImage
		{
			get { return m_bStretchImage; }
			set { m_bStretchImage = value; AppliquerFond(); }
		}

		private void ParentForm_ControlAdded(object sender, ControlEventArgs e)
		{
			if (e.Control is MdiClient)
				SetMdiClient((MdiClient)e.Control);
		}

		private void SetMdiClient(MdiClient mdiClient)
		{
			m_mdiClient = mdiClient;
			AppliquerFond();
		}

		private void AppliquerFond()
		{
			if (m_mdiClient == null)
				return;
			m_mdiClient.BackColor = m_backColor;
			m_mdiClient.BackgroundImage = m_image;
			m_mdiClient.BackgroundImageLayout = m_bStretchImage ? ImageLayout.Stretch : ImageLayout.Center;
			m_mdiClient.Invalidate();
		}
	}
}
