/*
 * Restricts a ComboBox's editable text to an integer or a decimal number within a chosen sign
 * interval. Each entry route runs the candidate string through IsValid: typed characters in
 * OnKeyPress, pastes in ProcessCmdKey, assignments to Text and leaving the control. IsValid maps
 * listed symbols to digits or the decimal separator, parses the result and cuts surplus decimals.
 * Its result of 0, 1 or 2 decides whether the input is refused, let through untouched or replaced
 * by the corrected string. GetValue and IsCorrect read the current text back under the final
 * rules, in which a Positive double may not be zero.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Commun.XD2Components.Controls
{
	public class NumericComboBox : ComboBox
	{
		public enum NumericEditType
		{
			Double,
			Integer
		}

		public enum IntervalEditType
		{
			All,
			PositiveOrNull,
			Positive
		}

		/// <summary>
		/// Both settings are read on each IsValid call, so changing them does not re-check text
		/// already shown.
		/// </summary>
		private NumericEditType m_enumType = NumericEditType.Integer;
		private IntervalEditType m_enumInterv = IntervalEditType.All;
		/// <summary>
		/// Number of digits kept after the decimal separator in Double mode; extra digits are cut,
		/// not rounded.
		/// </summary>
		private short m_siNbChiffresApresVirgule = 3;

		public event EventHandler ReturnPressed;

		public NumericComboBox()
		{
			// An empty ContextMenu takes the place of the built-in edit menu, leaving no
			// right-click Paste outside ProcessCmdKey.
			this.ContextMenu = new ContextMenu();
		}

		public void SetInputType(NumericEditType eType)
		{
			m_enumType = eType;
		}

		public void SetIntervalValue (IntervalEditType eType)
		{
			m_enumInterv = eType;
		}

		public IntervalEditType GetIntervalValue()
		{
			return(m_enumInterv);
		}

		public void SetChiffresApresVirgule (short siNb)
		{
			// A negative count is ignored and the old one kept; zero is accepted and leaves
			// nothing after the separator.
			if (siNb>=0)
			{
				m_siNbChiffresApresVirgule = siNb;
			}
		}

		[Description("La valeur initiale"), Category("Behavior")]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				int iNbCaracDevantStart =0;
				// A value IsValid refuses, null included, is dropped silently and the old text
				// stays; an accepted value is stored normalised, e.g. '.5' in Double mode becomes
				// '0.5' when the separator is '.'.
				if (IsValid(ref value, ref iNbCaracDevantStart, false) > 0)
					base.Text = value;
			}
		}

		
		/// <summary>
		/// Returns 0 when the text is refused, 1 when the symbol substitution changed nothing and 2
		/// when it did or when decimals were cut; on 1 or 2 strValue holds the normalised text.
		/// iNbCaracDevantStart reports how many characters the leading-zero steps put ahead of the
		/// caret. bDefinitif only matters for a Positive double equal to zero.
		/// </summary>
		protected short IsValid(ref string strValue, ref int iNbCaracDevantStart, bool bDefinitif)
		{
			int iStart = base.SelectionStart;
			iNbCaracDevantStart = 0;

			if (strValue == null)
				return 0;
			
			// Empty text is valid as it is, so the field can be cleared.
			if (strValue.Equals(String.Empty))
				return 1;

			string strTempNew = strValue;
				
			//Choper le séparateur decimal...
			String strSeparateurDecimal = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			
			//Test
			string strTempOld = strTempNew; //pour Comparaison de strings...

			//o = 0
			strTempNew = strTempNew.Replace("o","0");
			strTempNew = strTempNew.Replace("O","0");

			// The table depends on the current input language; in the other branch '-' becomes
			// '6', so the minus checks below can only match text from the 'en' branch.
			if(System.Windows.Forms.InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName == "en")
			{
				strTempNew = strTempNew.Replace("!","1");
				strTempNew = strTempNew.Replace("@","2");
				strTempNew = strTempNew.Replace("\"","2");
				strTempNew = strTempNew.Replace("#","3");
				strTempNew = strTempNew.Replace("£","3");
				strTempNew = strTempNew.Replace("$","4");
				strTempNew = strTempNew.Replace("%","5");
				strTempNew = strTempNew.Replace("^","6");
				strTempNew = strTempNew.Replace("&","7");
				strTempNew = strTempNew.Replace("*","8");
				strTempNew = strTempNew.Replace("(","9");
				strTempNew = strTempNew.Replace(")","0");
				strTempNew = strTempNew.Replace("<",strSeparateurDecimal);
				strTempNew = strTempNew.Replace(">",strSeparateurDecimal);
			}
			else
			{
				strTempNew = strTempNew.Replace("&","1");
				strTempNew = strTempNew.Replace("é","2");
				strTempNew = strTempNew.Replace("\"","3");
				strTempNew = strTempNew.Replace("'","4");
				strTempNew = strTempNew.Replace("(","5");
				strTempNew = strTempNew.Replace("-","6");
				strTempNew = strTempNew.Replace("è","7");
				strTempNew = strTempNew.Replace("_","8");
				strTempNew = strTempNew.Replace("ç","9");
				strTempNew = strTempNew.Replace("à","0");
				strTempNew = strTempNew.Replace("?",strSeparateurDecimal);
				strTempNew = strTempNew.Replace(";",strSeparateurDecimal);
			}

			// The 1/2 flag is fixed here, before '.' and ',' are unified and zeros prepended, so
			// those later changes alone still give 1 and callers keep their own text.
			short siIsEquals = 2;
			if (String.Compare(strTempOld, strTempNew) == 0)
			{
				siIsEquals=1;
			}

			//remplacer . et , par le décimal...
			strTempNew = strTempNew.Replace(".",strSeparateurDecimal);
			strTempNew = strTempNew.Replace(",",strSeparateurDecimal);

		    // A lone '-' becomes '-0' only so it parses; a caller getting 1 keeps the '-' as
		    // typed.
		    if ((strTempNew.Equals("-")) && (m_enumInterv == IntervalEditType.All))
			{
				strTempNew = strTempNew + "0";
			}
			else
				if ((strTempNew.Length > 0) && (strTempNew.Substring(0,1).Equals(strSeparateurDecimal)) && (m_enumType == NumericEditType.Double))
				{
					strTempNew = "0" + strTempNew; //qui empêche les pb de d'initialialisation avec . :-)
					// One character now sits before the original text, so the caret has to move
					// one step right.
					iNbCaracDevantStart =1;
				}
			else
				if ((strTempNew.Length > 1) && (strTempNew.Substring(0,2).Equals("-" + strSeparateurDecimal)) && (m_enumType == NumericEditType.Double) && (m_enumInterv == IntervalEditType.All))
				{
					strTempNew = "-0" + strTempNew.Substring(1, strTempNew.Length-1); //qui empêche les pb de d'initialialisation avec . :-)
					if (iStart == 0)
						iNbCaracDevantStart =1;
					else
						iNbCaracDevantStart =2;
					
				}
			// TryParse does not throw; the catch turns the exception from an unknown type in the
			// default branch into a refusal.
			try
			{
				switch (m_enumType)
				{
					case NumericComboBox.NumericEditType.Double:

						double dValue;
						if (! Double.TryParse(strTempNew, out dValue))
							return 0;

						// Under Positive a double of 0 is refused only when bDefinitif is set, so
						// '0' or '0.' can stay while typing; integers refuse 0 in every case.
						if (((m_enumInterv == IntervalEditType.PositiveOrNull) && (dValue < 0.0)) ||
							((m_enumInterv == IntervalEditType.Positive) && ((dValue < 0.0) || ((dValue ==0.0) && (bDefinitif)))))
							return 0;
						break;
					case NumericComboBox.NumericEditType.Integer:
						int iValue;
						
						if (! Int32.TryParse(strTempNew, out iValue))
							return 0;

						if  (((m_enumInterv == IntervalEditType.PositiveOrNull) && (iValue< 0)) ||
							((m_enumInterv == IntervalEditType.Positive) && (iValue <=0)))
							return 0;
						break;
					default:
						throw new ApplicationException();
				}
			}
			catch
			{
				return 0;
			}
			//enfin valide!!
			strValue = strTempNew;

			if (m_enumType == NumericEditType.Double)
			{
				int iPosSep = strValue.IndexOf(strSeparateurDecimal);
				// With 3 digits and '.' as separator, '1.23456' has the separator at 1 and length
				// 7 > 5, so it is cut to '1.234' and 2 is returned.
				if ((iPosSep>=0) && (strValue.Length > (iPosSep + m_siNbChiffresApresVirgule+1)))
				{
					strValue = strValue.Substring(0, iPosSep + m_siNbChiffresApresVirgule + 1);
					return 2;
				}
			}
			return siIsEquals; //valeurs copiée tt de suite sinon verif supplémentaire
		}
		
		
		/// <summary>
		/// Applies the interval rules again to the value GetValue parsed; throws
		/// ApplicationException only for an unknown edit type.
		/// </summary>
		public bool IsCorrect()
		{

			bool bRet = false;
			switch (m_enumType)
			{
				case NumericComboBox.NumericEditType.Double:

					double dValue;
					bRet = GetValue(out dValue);

					if (bRet)
					{
						if ((m_enumInterv == IntervalEditType.Positive) && (dValue <= 0.0))
							bRet = false;

						if ((m_enumInterv == IntervalEditType.PositiveOrNull) && (dValue < 0.0))
							bRet = false;
					}

					break;
				case NumericComboBox.NumericEditType.Integer:
					int iValue;
					bRet = GetValue(out iValue);

					if (bRet)
					{
						if ((m_enumInterv == IntervalEditType.Positive) && (iValue <= 0))
							bRet = false;

						if ((m_enumInterv == IntervalEditType.PositiveOrNull) && (iValue < 0))
							bRet = false;
					}
					break;
				default:
					throw new ApplicationException();
			}
			return (bRet);
		}

		
		/// <summary>
		/// Succeeds only in Double mode with non-empty text that passes the final rules; the number
		/// comes from the normalised string, while Text itself is left alone. On failure dValue is
		/// -1.0, so only the return value tells it apart from a real -1.
		/// </summary>
		public bool GetValue(out double dValue)
		{
			string strValue = Text;
			int iTemp =0;

			if ((!strValue.Equals("")) && ((m_enumType == NumericEditType.Double)) && (IsValid(ref strValue, ref iTemp, true)>0))
			{
				Double.TryParse(strValue, out dValue);
				return (true);
			}
			dValue = -1.0;
			return (false);
		}

		/// <summary>
		/// Same as the double overload, but only in Integer mode, with -1 as the failure value.
		/// </summary>
		public bool GetValue(out int iValue)
		{
			string strValue = Text;
			int iTemp =0;

			if ((!strValue.Equals("")) && ((m_enumType==NumericEditType.Integer)) && (IsValid(ref strValue, ref iTemp, true)>0))
			{
				Int32.TryParse(strValue, out iValue);
				return (true);
			}
			iValue = -1;
			return (false);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{

			// The flags in the second value add up to Keys.Insert, so with Shift this is the
			// second paste shortcut.
			if ((keyData == (Keys.Control | Keys.V)) || (keyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift))) //Ctrl+V ou shift+insert...
			{
				IDataObject objData;

				objData = Clipboard.GetDataObject(); //récupérer dans le presse ppapier...

				string strTemp = Text;
				// The candidate is the current text with the selection replaced by the clipboard
				// text, checked under final rules, so a pasted zero is refused for a Positive
				// double.
				strTemp = strTemp.Substring(0, base.SelectionStart) + (string)objData.GetData(DataFormats.Text) + strTemp.Substring(base.SelectionStart + base.SelectionLength);

				int iTemp = 0;

				short shValid = IsValid(ref strTemp, ref iTemp, true);

				if (shValid == 1) // OK envoie ds le edit et on quitte sans rien faire...
					return (base.ProcessCmdKey (ref msg, keyData));
				
				// On 2 the corrected string passes through the Text setter, which checks it again;
				// on 0 the paste is swallowed.
				if (shValid == 2) // pble de longueur 
					Text = strTemp;
				
				return (true); //on quitte ds les 2 cas...pas l'initiative de windows...

			}
			else
				if (keyData == Keys.Return)
				{
					//Proteger avec un flag pour envois d'event...
					SendKeys.Send("{TAB}");

					// Send does not wait for the TAB to be handled, so ReturnPressed handlers can
					// run before focus leaves.
					if (ReturnPressed != null)
						ReturnPressed(this, EventArgs.Empty);
					// Returning true consumes Enter, so the base control never sees it.
					return (true);
				}

			return (base.ProcessCmdKey (ref msg, keyData));
		}


		protected override void OnLeave(System.EventArgs e)
		{
			// Non-empty text is normalised under final rules on the way out, or cleared when
			// refused.
			if (!Text.Equals(""))
			{
				string strTemp = Text;
				int iTemp =0;
				if (IsValid(ref strTemp, ref iTemp, true) >0)
				{
					
					// The caret moves right by the zeros IsValid put in front, then is clamped to
					// the new length.
					int iNewPos = SelectionStart + iTemp;
					base.Text = strTemp;

					if (iNewPos <= Text.Length)
					{
						SelectionStart = iNewPos;
					}
					else
						SelectionStart = Text.Length;

				}
				else
					base.Text = "";
			}
			base.OnLeave(e);
		}

		private void InitializeComponent()
		{
			this.IntegralHeight = false;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Control characters such as Backspace pass unchecked, and a DropDownList has no
			// editable text to check.
			if (!char.IsControl (e.KeyChar) && (this.DropDownStyle != ComboBoxStyle.DropDownList)) 
			{

				if (e.KeyChar.ToString() == " ")
				{
					e.Handled = true; //pour pas de " "
					return;
				}
				
				// The candidate is the text as it would read after the key replaces the current
				// selection.
				string strTemp = Text.Substring(0, base.SelectionStart) + e.KeyChar.ToString() + Text.Substring(base.SelectionStart + base.SelectionLength);
				int iSelectionStart = base.SelectionStart;
				int iTemp = 0;

				// Non-final rules let an intermediate double such as '0' stay under Positive.
				short shValid = IsValid(ref strTemp, ref iTemp, false);

				if (shValid != 1) // sinon OK envoie ds le edit sans rien faire...
				{
					if (shValid == 2) // corriger le truc de la virgule ou du zero en plus...
					{
						// Example with an 'en' input language: typing '!' into empty text gives
						// '1' with result 2, and the caret lands at 0 + 1 + 0 = 1; in Double mode
						// '<' gives '0' plus the separator with iTemp 1, and the caret lands at 2.
						Text = strTemp;
						SelectionStart = iSelectionStart + 1 + iTemp;
						SelectionLength = 0;
					}
					e.Handled = true; //on quitte ds les 2 cas...pas l'initiative de windows...
				}
			}
			// The base handler runs for refused keys too, so KeyPress subscribers still see them
			// with Handled set.
			base.OnKeyPress (e);
		}
	}
}
