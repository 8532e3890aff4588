/*
 * A toolbar button that can hide its caption and restore it later. ShowText false stores the
 * current Text and clears it; ShowText true puts the stored text back when Text is empty.
 */
using System.Windows.Forms;
using Commun.BrareDor.XmlControls;


namespace Commun.BrareDor.XmlControls
{
	public sealed class XmlButtonCommand : ToolStripButton
	{
		private string m_Title;
		private string m_UserText;
		
		
		public XmlButtonCommand() : base()
		{
			this.Text = string.Empty;
			m_Title = string.Empty;
			m_UserText = string.Empty;
		}


		public string Title
		{
			get {	return m_Title;	}
			set 
			{
				// Title seeds the stored text only while that is empty, so Title "Open" followed
				// by ShowText true shows "Open".
				m_Title = value;
				if (m_UserText == string.Empty) 
					m_UserText = value;
			}
		}
		
		public bool ShowText
		{
			get {	return (this.Text != string.Empty);	}
			set 
			{
				if (value)
				{
					if (this.Text != string.Empty)
						m_UserText = this.Text;
					else
						this.Text = m_UserText;
				}
				else
				{
					m_UserText = this.Text;
					this.Text = string.Empty;
				}
			}
		}
	}
}
