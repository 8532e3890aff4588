using System;
using System.Drawing;
using System.Windows.Forms;

namespace Commun.XD2Components.Controls
{
	/// <summary>
	/// On-screen keypad shown beside a ValidatedNumericEdit or ValidatedNumericComboBox. Each key
	/// hands its code to the callback given to the constructor: "0" to "9", "." (separator), "B"
	/// (backspace), "D" (clear), "V" (validate) and "C" (close). The keys sit inside this control,
	/// so while one has the focus the form's ActiveControl is the keypad itself.
	/// </summary>
	public class NumericKeyboard : UserControl
	{
		private const int m_iTailleTouche = 40;

		/// <summary>
		/// Caption and code of each key, row by row.
		/// </summary>
		private static readonly string[,] m_tabTouches =
		{
			{ "7", "7" }, { "8", "8" }, { "9", "9" }, { "\u2190", "B" },
			{ "4", "4" }, { "5", "5" }, { "6", "6" }, { "Eff", "D" },
			{ "1", "1" }, { "2", "2" }, { "3", "3" }, { "X", "C" },
			{ "0", "0" }, { ".", "." }, { "OK", "V" }
		};

		private Action<string> m_onChanged;

		public NumericKeyboard(Action<string> onChanged)
		{
			m_onChanged = onChanged;
			SuspendLayout();
			BorderStyle = BorderStyle.FixedSingle;
			for (int i = 0; i < m_tabTouches.GetLength(0); i++)
			{
				Button btnTouche = new Button();
				btnTouche.Text = m_tabTouches[i, 0];
				btnTouche.Tag = m_tabTouches[i, 1];
				btnTouche.Location = new Point((i % 4) * m_iTailleTouche, (i / 4) * m_iTailleTouche);
				// The last key (OK) takes the two remaining cells of the bottom row.
				btnTouche.Size = new Size(i == m_tabTouches.GetLength(0) - 1 ? 2 * m_iTailleTouche : m_iTailleTouche, m_iTailleTouche);
				btnTouche.Click += new EventHandler(Touche_Click);
				Controls.Add(btnTouche);
			}
			ClientSize = new Size(4 * m_iTailleTouche, 4 * m_iTailleTouche);
			ResumeLayout(false);
		}

		private void Touche_Click(object sender, EventArgs e)
		{
			if (m_onChanged != null)
				m_onChanged((string)((Button)sender).Tag);
		}
	}
}
