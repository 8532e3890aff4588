/*
 * Adds an input helper to a numeric combo box while the box has focus. Enter shows either an
 * on-screen NumericKeyboard on the form or a picture button beside the box in its parent.
 * LocationChanged and SizeChanged keep the helper in place. Leave, Escape, the keyboard's V and C
 * keys and a click on the picture all lead to CloseValidated, directly or by tabbing focus away.
 * Keys from the keyboard edit Text through NumericKeyboard_OnChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace Commun.XD2Components.Controls
{
    public class ValidatedNumericComboBox : NumericComboBox
    {
        /// <summary>
        /// Optional image for the picture button; it is read only when the picture is created on
        /// Enter.
        /// </summary>
        Bitmap m_bitmap;
        PictureBox m_ctrlPicture;
        NumericKeyboard m_numericKeyboard;
        /// <summary>
        /// Set while CloseValidated tears a helper down, so a nested call made during the teardown
        /// skips that work.
        /// </summary>
        bool m_bOnLeave;
        /// <summary>
        /// Read on each Enter, so a change takes effect the next time focus enters the box.
        /// </summary>
        bool m_bSetNumericKeyboard;
        /// <summary>
        /// Form found on the first keyboard Enter and then reused; the keyboard lives in this
        /// form's Controls.
        /// </summary>
        Form m_form;
        
        public ValidatedNumericComboBox()
        {
            InitializeComponent();
			m_form = null;
            m_ctrlPicture = null;
            m_numericKeyboard = null;
            m_bitmap = null;
            m_bOnLeave = false;
            m_bSetNumericKeyboard = false;
        }

        public void SetNumericKeyboard(bool bSet)
        {
            m_bSetNumericKeyboard = bSet;
        }

        public void SetBitmap(Bitmap b)
        {
            m_bitmap = b;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ValidatedNumericComboBox
            // 
            this.LocationChanged += new System.EventHandler(this.ValidatedNumericComboBox_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.ValidatedNumericComboBox_SizeChanged);
            this.Enter += new System.EventHandler(this.ValidatedNumericComboBox_Enter);
            this.Leave += new System.EventHandler(this.ValidatedNumericComboBox_Leave);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Escape force-closes the helpers. Returning true marks the key as handled, so neither the
        /// base combo box nor the form processes it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.Escape))        // ESCAPE catch
            {
                CloseValidated(true);
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
  
        /// <summary>
        /// If the control is on no form, no keyboard is shown. A keyboard or picture that still
        /// exists is only shown again, not rebuilt. The keyboard survives a close only when focus
        /// had moved onto it.
        /// </summary>
        private void ValidatedNumericComboBox_Enter(object sender, EventArgs e)
        {
            if (m_bSetNumericKeyboard)
            {
                if (m_form == null)
                {
                    m_form = FindForm();
                }
                if (m_form != null)
                {
                    if (m_numericKeyboard == null)
                    {
                        m_numericKeyboard = new NumericKeyboard(new Action<string>(NumericKeyboard_OnChanged));

                        if (!m_form.Controls.Contains(m_numericKeyboard))
                        {
                            m_form.Controls.Add(m_numericKeyboard);
                        }
                        UpdateValidationToolLocation();
                        m_numericKeyboard.BringToFront();                  
                    }
                    else
                    {
                        m_numericKeyboard.Show();
                    }
                }
            }
            else
            {
                if (m_ctrlPicture == null)
                {
                    // AutoSize makes the box match its image, whose height is used to center it
                    // beside the combo.
                    m_ctrlPicture = new PictureBox();
                    m_ctrlPicture.SizeMode = PictureBoxSizeMode.AutoSize;
                    m_ctrlPicture.Click += new EventHandler(m_ctrlPicture_Click);
                    if (m_bitmap == null)
                    {
                        m_ctrlPicture.Image = ImageProvider.GetBitmap("bmp20x20.Apply.png", 18, new Point(0, 0));
                    }
                    else
                    {
                        m_ctrlPicture.Image = m_bitmap;
                    }
                    // The picture is added to the combo's own parent, so it uses the same
                    // coordinates as Location.
                    if ((Parent != null) && !Parent.Controls.Contains(m_ctrlPicture))
                    {
                        Parent.Controls.Add(m_ctrlPicture);
                    }
                    UpdateValidationToolLocation();
                    m_ctrlPicture.BringToFront();
                }
                else
                {
                    m_ctrlPicture.Show();
                }
            }
        }

        /// <summary>
        /// The keyboard goes right of the box, top-aligned, with its position first turned from
        /// parent coordinates into the form's coordinates. If it would pass the form's right edge,
        /// it moves to the left of the box. If it would pass the bottom edge, its bottom lines up
        /// with the box's bottom. For example, take a box at (300,40), 120 wide, in a parent offset
        /// (10,10), with a 200x250 keyboard on a 600x300 form. Then 10+420+200 = 630 &gt; 600 moves
        /// left to 100, while 10+40+250 = 300 is not over 300, so top stays 40.
        /// </summary>
        private void UpdateValidationToolLocation()
        {
            if ((m_numericKeyboard != null) && (m_form != null))
            {
                int left = Location.X + Width;
                int top = Location.Y;
                Point offset = m_form.PointToClient(Parent.PointToScreen(Point.Empty));
                if (((offset.X + left + m_numericKeyboard.Width) > m_form.Width) || ((offset.Y + top + m_numericKeyboard.Height) > m_form.Height))
                {
                    if ((offset.X + left + m_numericKeyboard.Width) > m_form.Width)
                    {
                        left = Location.X - m_numericKeyboard.Width;
                    }
                    if ((offset.Y + top + m_numericKeyboard.Height) > m_form.Height)
                    {
                        top = Location.Y - m_numericKeyboard.Height + Height;
                    }
                }
                Point locationInScreen = Parent.PointToScreen(new Point(left, top));
                Point locationInForm = m_form.PointToClient(locationInScreen);
                m_numericKeyboard.Location = locationInForm;
            }
            if (m_ctrlPicture != null)
            {
                // Centers the picture vertically with integer division; a 24-high box and an
                // 18-high image give an offset of 3.
                m_ctrlPicture.Location = new Point(Location.X + Width, Location.Y + (Height - m_ctrlPicture.Image.Height) / 2);
            }
        }

        private void ValidatedNumericComboBox_Leave(object sender, EventArgs e)
        {
            CloseValidated(false);
        }

        /// <summary>
        /// The picture is always removed and disposed. The keyboard is removed only when bForce is
        /// true or the form's active control is something other than the keyboard, so focus moving
        /// onto the keyboard leaves it open.
        /// </summary>
        private void CloseValidated(bool bForce)
        {
            if ((m_ctrlPicture != null) && !m_bOnLeave)
            {
                m_bOnLeave = true;
                if ((Parent != null) && Parent.Controls.Contains(m_ctrlPicture))
                {
                    Parent.Controls.Remove(m_ctrlPicture);
                }
                m_ctrlPicture.Dispose();
                m_ctrlPicture = null;
                m_bOnLeave = false;
            }
            if ((m_numericKeyboard != null) && (m_form != null) && !m_bOnLeave)
            {
                m_bOnLeave = true;
                if (bForce || (m_form.ActiveControl != m_numericKeyboard))
                {
                    if (m_form.Controls.Contains(m_numericKeyboard))
                    {
                        m_form.Controls.Remove(m_numericKeyboard);
                    }
                    // Disposed once the current message is over: a tap on one of its keys can close it.
                    m_form.BeginInvoke(new MethodInvoker(m_numericKeyboard.Dispose));
                    m_numericKeyboard = null;
                }
                m_bOnLeave = false;
            }
        }

        private void ValidatedNumericComboBox_LocationChanged(object sender, EventArgs e)
        {
            UpdateValidationToolLocation();
        }

        private void ValidatedNumericComboBox_SizeChanged(object sender, EventArgs e)
        {
            UpdateValidationToolLocation();
        }

        /// <summary>
        /// Sending Tab moves focus past the box, which raises Leave and closes the helper.
        /// </summary>
        private void m_ctrlPicture_Click(object sender, EventArgs e)
        {
            if (m_ctrlPicture != null)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Ignores input unless a keyboard exists and is visible. A digit replaces a lone "0" and
        /// is appended otherwise, so "0" then "7" gives "7". A decimal point is added only if the
        /// text has neither '.' nor ','. B deletes the last character, D clears the text and C
        /// force-closes. Any other value is ignored.
        /// </summary>
        public void NumericKeyboard_OnChanged(string value)
        {
            if ((m_numericKeyboard != null) && m_numericKeyboard.Visible)
            {
                switch (value)
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                        if (Text == "0")
                        {
                            Text = value;
                        }
                        else
                        {  
                            Text = Text + value;
                        }
                        break;
                    case ".":
                        if (!Text.Contains('.') && !Text.Contains(','))
                        {
                            Text = Text + value;
                        }
                        break;
                    case "V":
                        {
                            // Focus returns to the box first so the Tab that follows moves on from
                            // it, which raises Leave.
                            Focus();
                            SendKeys.Send("{TAB}");
                        }
                        break;
                    case "B":
                        if (Text.Length > 0)
                        {
                            Text = Text.Substring(0, Text.Length - 1);
                        }
                        break;
                    case "D":
                        {
                            Text = "";
                        }
                        break;
                    case "C":
                        {
                            CloseValidated(true);
                        }
                        break;
                    default:
                        break;
                }
            }
        } 
    }
}
