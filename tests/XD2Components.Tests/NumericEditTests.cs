/*
 * Tests the numeric input controls: range checks on assignment and on reading, the current
 * culture's decimal separator, the decimal-places limit, the confirmation image beside a validated
 * field, and the on-screen keypad. Tests that need Enter behaviour invoke the protected OnEnter by
 * reflection instead of relying on real focus. The culture test restores the thread culture in a
 * finally block so that later tests on the same thread keep their culture.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Commun.XD2Components.Controls;
using Xunit;

namespace XD2Components.Tests
{
	public class NumericEditTests
	{
		[Fact]
		public void Entier_RefuseUneValeurHorsIntervalle()
		{
			NumericEdit edit = new NumericEdit();
			edit.SetInputType(NumericEdit.NumericEditType.Integer);
			edit.SetIntervalValue(NumericEdit.IntervalEditType.Positive);
			edit.Text = "12";
			// Positive integers exclude zero: the assignment is dropped.
			edit.Text = "0";
			Assert.Equal("12", edit.Text);
			Assert.True(edit.GetValue(out int iValeur));
			Assert.Equal(12, iValeur);
			// Read as the other type, the value is refused.
			Assert.False(edit.GetValue(out double dValeur));
			// A refused read still sets its out value, here -1.
			Assert.Equal(-1.0, dValeur);
		}

		[Fact]
		public void ReelPositif_ZeroAccepteEnSaisieMaisRefuseALaLecture()
		{
			NumericEdit edit = new NumericEdit();
			edit.SetInputType(NumericEdit.NumericEditType.Double);
			edit.SetIntervalValue(NumericEdit.IntervalEditType.Positive);
			edit.Text = "0";
			Assert.Equal("0", edit.Text);
			// The Positive range excludes zero, so the "0" text is kept but reading it fails and
			// the field reports itself incorrect.
			Assert.False(edit.GetValue(out double dValeur));
			Assert.False(edit.IsCorrect());
		}

		[Fact]
		public void Reel_CultureFrancaise_VirguleEtDecimalesCoupees()
		{
			CultureInfo ancienne = Thread.CurrentThread.CurrentCulture;
			try
			{
				// fr-FR uses a comma as its decimal separator, so "3.14159" typed with a point is
				// shown as "3,14" once the two-decimal limit is applied.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
				NumericEdit edit = new NumericEdit();
				edit.SetInputType(NumericEdit.NumericEditType.Double);
				edit.SetChiffresApresVirgule(2);
				edit.Text = "3.14159";
				Assert.Equal("3,14", edit.Text);
				Assert.True(edit.GetValue(out double dValeur));
				Assert.Equal(3.14, dValeur, 6);
				// A leading separator gets a zero prepended, giving "0,5".
				edit.Text = ".5";
				Assert.Equal("0,5", edit.Text);

				NumericComboBox combo = new NumericComboBox();
				combo.SetInputType(NumericComboBox.NumericEditType.Double);
				combo.SetIntervalValue(NumericComboBox.IntervalEditType.PositiveOrNull);
				combo.Text = "2.75";
				Assert.True(combo.GetValue(out dValeur));
				Assert.Equal(2.75, dValeur, 6);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = ancienne;
			}
		}

		/// <summary>
		/// OnEnter is protected on Control, so reflection is used to raise Enter without the
		/// control needing focus.
		/// </summary>
		private static void Entrer(Control ctrl)
		{
			typeof(Control).GetMethod("OnEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(ctrl, new object[] { System.EventArgs.Empty });
		}

		[Fact]
		public void ChampValide_ImageDeConfirmationAcoteDuChamp()
		{
			using (Form form = new Form())
			{
				ValidatedNumericEdit edit = new ValidatedNumericEdit();
				form.Controls.Add(edit);
				Entrer(edit);
				PictureBox image = form.Controls.OfType<PictureBox>().Single();
				Assert.NotNull(image.Image);
				// The image's left edge is placed exactly at the field's right edge.
				Assert.Equal(edit.Right, image.Left);
			}
		}

		[Fact]
		public void ClavierNumerique_SaisitDansLeChampPuisSeFerme()
		{
			using (Form form = new Form())
			{
				ValidatedNumericEdit edit = new ValidatedNumericEdit();
				edit.SetInputType(NumericEdit.NumericEditType.Double);
				edit.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);
				edit.SetNumericKeyboard(true);
				form.Controls.Add(edit);
				form.Show();
				edit.Focus();
				edit.Text = "";
				// Entering the box puts the keypad on the form.
				Entrer(edit);
				NumericKeyboard clavier = form.Controls.OfType<NumericKeyboard>().Single();

				// Key trace: "1", then ".", a second "." that adds nothing, "5", then "B", which
				// removes the "5", and "2", leaving 1.2.
				foreach (string strTouche in new[] { "1", ".", ".", "5", "B", "2" })
					clavier.Controls.OfType<Button>().First(b => (string)b.Tag == strTouche).PerformClick();
				// The comma is replaced so that the invariant-culture parse works whatever
				// separator the current culture produced.
				Assert.Equal(1.2, double.Parse(edit.Text.Replace(',', '.'), CultureInfo.InvariantCulture), 6);

				// The "C" key closes the keypad, which removes it from the form.
				clavier.Controls.OfType<Button>().First(b => (string)b.Tag == "C").PerformClick();
				Assert.Empty(form.Controls.OfType<NumericKeyboard>());
			}
		}
	}
}
