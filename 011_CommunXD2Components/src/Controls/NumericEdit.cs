/*
 * A TextBox that only accepts an integer or a decimal number in a chosen interval: all values,
 * non-negative or strictly positive. OnKeyPress, the paste keys in ProcessCmdKey, the Text setter
 * and OnLeave each build a candidate string and pass it to IsValid. IsValid translates listed
 * symbols into digits or the separator, parses the result, checks the interval and trims decimals.
 * It answers 0 to refuse, 1 to accept the text as given and 2 to accept a corrected string that
 * the caller writes back. GetValue and IsCorrect parse the current text under the final rules,
 * where zero is refused for a Positive double.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;

namespace Commun.XD2Components.Controls
{
	public class NumericEdit : TextBox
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
		/// The type and interval are consulted on every IsValid call; setting them does not
		/// re-check the current text.
		/// </summary>
		private NumericEditType m_enumType			= NumericEditType.Integer;
		private IntervalEditType m_enumInterv		= IntervalEditType.All;
		/// <summary>
		/// Maximum digits after the separator in Double mode; anything beyond is cut off, never
		/// rounded.
		/// </summary>
		private short m_siNbChiffresApresVirgule	= 3;

		public event EventHandler ReturnPressed;

		public NumericEdit()
		{
			// An empty ContextMenu takes the place of the standard edit menu, so no right-click
			// Paste skips ProcessCmdKey.
			this.ContextMenu = new ContextMenu();
		}

		public void SetInputType (NumericEditType eType)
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
			// Negative counts leave the setting unchanged; zero keeps the separator but no digits
			// after it.
			if (siNb >= 0)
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
				int iNbCaracDevantStart = 0;
				// Refused values, null among them, are ignored and the current text remains;
				// accepted ones are stored in normalised form, e.g. ',' becomes the current
				// separator.
				if (IsValid(ref value, ref iNbCaracDevantStart, false) > 0)
					base.Text = value;
			}
		}

		

		/// <summary>
		/// Result 0 means refused, 1 means the symbol table changed nothing and 2 means it did or
		/// decimals were trimmed; for 1 and 2 strValue receives the normalised text.
		/// iNbCaracDevantStart counts the characters the leading-zero steps put before the caret.
		/// bDefinitif only affects a Positive double whose value is zero.
		/// </summary>
		protected short IsValid(ref string strValue, ref int iNbCaracDevantStart, bool bDefinitif)
		{
			int iStart				= this.SelectionStart;
			iNbCaracDevantStart		=  0;

			if (strValue == null)
				return 0;

			// An empty string counts as valid, so the box may be emptied.
			if (strValue.Equals(String.Empty))
				return 1;

			string strTempNew		= strValue;

			#region SetStringValue
			//Choper le séparateur decimal...
			String strSeparateurDecimal = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			
			//Test
			string strTempOld = strTempNew; //pour Comparaison de strings...

			//o = 0
			strTempNew = strTempNew.Replace("o","0");
			strTempNew = strTempNew.Replace("O","0");
			
			// Which table applies depends on the current input language; the non-'en' table turns
			// '-' into '6', so the later '-' checks only match after the 'en' table.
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

			// The flag is taken before '.' and ',' are unified and before any zero is added, so
			// those steps on their own still return 1 and the caller keeps its original text.
			short siIsEquals = 2;
			if (String.Compare(strTempOld, strTempNew) == 0)
			{
				siIsEquals=1;
			}

			//remplacer . et , par le décimal...
			strTempNew = strTempNew.Replace(".",strSeparateurDecimal);
			strTempNew = strTempNew.Replace(",",strSeparateurDecimal);
#endregion SetStringValue

			// After SetStringValue
		    if ((strTempNew.Equals("-")) && (m_enumInterv == IntervalEditType.All))
			{
				// A bare '-' under All is made '-0' only for parsing; a caller receiving 1 keeps
				// the '-' itself.
				strTempNew += "0";
			}
			else
				if ((strTempNew.Length > 0) && (strTempNew.Substring(0,1).Equals(strSeparateurDecimal)) && (m_enumType == NumericEditType.Double))
				{
					strTempNew = "0" + strTempNew; //qui empêche les pb de d'initialialisation avec . :-)
					// A '0' was inserted ahead of everything, so the caret must shift by one.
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

			//Tester la bonne valeur
			try
			{
				// TryParse never throws; the catch exists for the ApplicationException of an
				// unknown type, which becomes 0.
				switch (m_enumType)
				{
					case NumericEditType.Double:

						double dValue;
						// Parsing uses the current culture, the same one that supplied the
						// separator.
						if (! Double.TryParse(strTempNew, out dValue))
							return 0;

						// For doubles under Positive, 0 fails only when bDefinitif is true, so '0'
						// and '0.' survive while typing; integers fail on 0 in every case.
						if  ((( m_enumInterv == IntervalEditType.PositiveOrNull) && (dValue < 0.0)) ||
							((m_enumInterv == IntervalEditType.Positive) && ((dValue < 0.0) || ((dValue ==0.0) && (bDefinitif)))))
							return 0;
						break;
					case NumericEditType.Integer:
						int iValue;
						
						if (! Int32.TryParse(strTempNew, out iValue))
							return 0;

						if  ((( m_enumInterv == IntervalEditType.PositiveOrNull) && (iValue< 0)) ||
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

			//Tester si nb de chiffres apres la virgule n'est pas trop grand...
			if (m_enumType == NumericEditType.Double)
			{
				int iPosSep = strValue.IndexOf(strSeparateurDecimal);
				// With 2 digits and ',' as separator, '3,14159' has the separator at 1 and length
				// 7 > 4, so it becomes '3,14' and 2 is returned.
				if ((iPosSep >= 0) && (strValue.Length > (iPosSep + m_siNbChiffresApresVirgule + 1)))
				{
					strValue = strValue.Substring(0, iPosSep + m_siNbChiffresApresVirgule + 1);
					return 2;
				}
			}

			return siIsEquals; //valeurs copiée tt de suite sinon verif supplémentaire
		}
		
		
		/// <summary>
		/// Checks the interval once more on the value GetValue returned; an unknown edit type
		/// throws ApplicationException.
		/// </summary>
		public bool IsCorrect()
		{

			bool bRet = false;
			switch (m_enumType)
			{
				case NumericEditType.Double:

					double dValue;
					bRet = GetValue (out dValue);

					if (bRet)
					{
						if (((m_enumInterv == IntervalEditType.Positive) && (dValue <= 0.0)) ||
							((m_enumInterv == IntervalEditType.PositiveOrNull) && (dValue < 0.0)))
							bRet = false;
					}
					break;

				case NumericEditType.Integer:

					int iValue;
					bRet = GetValue(out iValue);

					if (bRet)
					{
						if (((m_enumInterv == IntervalEditType.Positive) && (iValue <= 0)) ||
							((m_enumInterv == IntervalEditType.PositiveOrNull) && (iValue < 0)))
							bRet = false;
					}
					break;

				default:
					throw new ApplicationException();
			}
			return (bRet);
		}
		
		/// <summary>
		/// Returns true only in Double mode with non-empty text passing the final rules, parsing
		/// the normalised string without writing it back to Text. A failure leaves -1.0 in dValue,
		/// so only the returned bool distinguishes it from an entered -1.
		/// </summary>
		public bool GetValue(out double dValue)
		{
			string strValue = Text;
			int iTemp = 0;

			if (!strValue.Equals("") && (m_enumType == NumericEditType.Double) && IsValid(ref strValue, ref iTemp, true) > 0)
			{
				Double.TryParse(strValue, out dValue);
				return (true);
			}
			dValue = -1.0;
			return (false);
		}

		/// <summary>
		/// Counterpart of the double overload for Integer mode; on failure iValue is -1.
		/// </summary>
		public bool GetValue(out int iValue)
		{
			string strValue = Text;
			int iTemp = 0;


			if (!strValue.Equals("") && (m_enumType == NumericEditType.Integer) && (IsValid(ref strValue, ref iTemp, true) > 0))
			{
				Int32.TryParse(strValue, out iValue);
				return (true);
			}
			iValue = -1;
			return (false);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// The flags in the second value combine to Keys.Insert, so with Shift it is the other
			// paste shortcut.
			if ((keyData == (Keys.Control | Keys.V)) || (keyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift))) //Ctrl+V ou shift+insert...
			{
				IDataObject objData;

				objData = Clipboard.GetDataObject(); //récupérer dans le presse ppapier...

				string strTemp = Text;
				// The pasted text replaces the selection in the candidate, which is checked under
				// final rules, so a zero is refused for a Positive double.
				strTemp = Text.Substring(0, this.SelectionStart) + (string)objData.GetData(DataFormats.Text) + Text.Substring(this.SelectionStart + base.SelectionLength);

				int iTemp = 0;

				short shValid = IsValid(ref strTemp, ref iTemp, true);

				if (shValid == 1) // OK envoie ds le edit et on quitte sans rien faire...
					return (base.ProcessCmdKey (ref msg, keyData));
				
				// On 2 the fixed string is assigned through the Text setter, which checks it once
				// more; on 0 nothing is pasted.
				if (shValid == 2) // pble de longueur 
					Text = strTemp;
				
				return (true); //on quitte ds les 2 cas...pas l'initiative de windows...

			}
			else if (keyData == Keys.Return)
			{
				//Proteger avec un flag pour envois d'event...
				SendKeys.Send("{TAB}");

				// Send returns without waiting for the TAB, so ReturnPressed handlers may run
				// before focus moves on.
				if (ReturnPressed != null)
					ReturnPressed(this, EventArgs.Empty);
				// Returning true consumes Enter; the TextBox never processes it.
				return (true);
			}

			return (base.ProcessCmdKey (ref msg, keyData));
		}

		protected override void OnLeave(System.EventArgs e)
		{
			// On leaving, non-empty text is replaced by its normalised form under final rules, or
			// erased if refused.
			if (Text != "")
			{
				string strTemp	= Text;
				int iNbCaracDevantStart	= 0;

				if (IsValid(ref strTemp, ref iNbCaracDevantStart, true) > 0)
				{
					// The caret is pushed right by the zeros prepended by IsValid, then clamped to
					// the new text length.
					int iNewPos = this.SelectionStart + iNbCaracDevantStart;
					base.Text	= strTemp;

					if (iNewPos <= base.TextLength)
						this.SelectionStart		= iNewPos;
					else
						this.SelectionStart		= base.TextLength;
				}
				else
					base.Text = "";
			}
			base.OnLeave(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Backspace and other control characters skip validation.
			if (!char.IsControl (e.KeyChar)) 
			{

				if (e.KeyChar.ToString() == " ")
				{
					e.Handled = true; //pour pas de " "
					return;
				}

				// The candidate is what the text would become once the key replaces the selection.
				string strTemp = base.Text.Substring(0, this.SelectionStart) + e.KeyChar.ToString() + base.Text.Substring(this.SelectionStart + base.SelectionLength);
				int iSelectionStart = this.SelectionStart;
				int iTemp = 0;

				// Non-final rules keep intermediate doubles such as '0' acceptable under Positive.
				short shValid = IsValid(ref strTemp, ref iTemp, false);
	
				if (shValid != 1) // sinon OK envoie ds le edit sans rien faire...
				{
					if (shValid == 2) // corriger le truc de la virgule ou du zero en plus...
					{
						// Example with an 'en' input language: typing ')' into empty text gives
						// '0' with result 2, and the caret goes to 0 + 1 + 0 = 1; in Double mode
						// typing '>' yields '0' plus the separator with iTemp 1, and the caret
						// goes to 2.
						Text = strTemp;
						this.SelectionStart = iSelectionStart + 1 + iTemp;
						SelectionLength = 0;
					}
					e.Handled = true; //on quitte ds les 2 cas...pas l'initiative de windows...
				}
			}
			// The base handler is still called for refused keys, which arrive with Handled set.
			base.OnKeyPress (e);
		}
	} 
}
