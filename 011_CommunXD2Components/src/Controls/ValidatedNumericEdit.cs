/*
 * Extends NumericEdit so that, when it gains focus, a validation tool appears beside it: a
 * floating numeric keypad added to the owning form when SetNumericKeyboard(true) was called,
 * otherwise a clickable image added to the parent. The tool is built lazily in the Enter handler
 * and placed by UpdateValidationToolLocation, which the location and size handlers call again to
 * keep it attached. CloseValidated removes it on Leave, on Escape and on the keypad's close key.
 * Keypad presses come back through NumericKeyboard_OnChanged, which edits Text and can move focus
 * on with a Tab. The keypad choice is read on each Enter, and the bitmap only when the image is
 * first built.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Commun;


namespace Commun.XD2Components.Controls
{
    public class ValidatedNumericEdit : NumericEdit
    {
        #region Private members

        /// <summary>
        /// Image for the validation picture; null selects a default image from ImageProvider.
        /// </summary>
        private Bitmap m_bitmap = null;
        /// <summary>
        /// Added to Parent, not to the form, and null whenever it is not shown.
        /// </summary>
        private PictureBox m_ctrlPicture = null;
        /// <summary>
        /// Child of the form rather than the parent, so it can extend past the parent's bounds;
        /// null after closing.
        /// </summary>
        private NumericKeyboard m_numericKeyboard = null;
        /// <summary>
        /// Guard set while CloseValidated removes and disposes a tool, so that the method is not
        /// entered again mid-teardown.
        /// </summary>
        private bool m_bOnLeave = false;
        private bool m_bSetNumericKeyboard = false;
        /// <summary>
        /// Form found on the first keypad Enter and cached; used for keypad placement and removal.
        /// </summary>
        Form m_form = null;

        #endregion //Private members

        #region Constructor

        //---------------------------------------------------------
        /// <summary>
        /// Constructor for ValidatedNumericEdit.
        /// </summary>
        //---------------------------------------------------------
        public ValidatedNumericEdit()
        {
            InitializeComponent();
            m_form = null;
            m_ctrlPicture = null;
            m_numericKeyboard = null;
            m_bitmap = null;
            m_bOnLeave = false;
            m_bSetNumericKeyboard = false;
        }
        #endregion //Constructor

        #region Public methods

        /// <summary>
		/// Définit l'affichage ou non d'un clavier numérique pour la saisie de valeurs
        /// </summary>
        public void SetNumericKeyboard(bool bSet)
        {
            m_bSetNumericKeyboard = bSet;
        }

        //---------------------------------------------------------
        /// <summary>
        /// sets the image of a validator
        /// </summary>
        /// <param name="b"></param>
        //---------------------------------------------------------
        public void SetBitmap(Bitmap b)
        {
            m_bitmap = b;

        }
        #endregion //Public methods

        #region Private methods

        //---------------------------------------------------------
        /// <summary>
        /// Registers the control events
        /// </summary>
        //---------------------------------------------------------
        private void InitializeComponent()
        {
            SuspendLayout();
            LocationChanged += new EventHandler(ValidatedNumericEdit_LocationChanged);
            SizeChanged += new EventHandler(ValidatedNumericEdit_SizeChanged);
            Enter += new EventHandler(ValidatedNumericEdit_Enter);
            Leave += new EventHandler(ValidatedNumericEdit_Leave);
            ResumeLayout(false);
        }

        //---------------------------------------------------------
        /// <summary>
        /// Manages all characters and function keys
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        //---------------------------------------------------------
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape forces both tools closed even when the keypad is the form's active control;
            // returning true stops the base class from handling the key.
            if (keyData == Keys.Escape)
            {
                CloseValidated(true);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //---------------------------------------------------------
        /// <summary>
        /// Displays the clavier numérique control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //---------------------------------------------------------
        private void ValidatedNumericEdit_Enter(object sender, EventArgs e)
        {
            if (m_bSetNumericKeyboard == true)
            {
                // If the control is not on a form yet, FindForm yields null and no keypad is
                // shown; the lookup is tried again on the next Enter.
                if (m_form == null)
                    m_form = FindForm();

                if (m_form != null)
                {
                    // The Show branch is reached only when an earlier Leave kept the keypad
                    // because it was the form's active control.
                    if (m_numericKeyboard == null)
                    {
                        m_numericKeyboard = new NumericKeyboard(NumericKeyboard_OnChanged);
                        if (!m_form.Controls.Contains(m_numericKeyboard))
                            m_form.Controls.Add(m_numericKeyboard);
                        // Placement needs m_form and the keypad's size, so it runs after both
                        // exist.
                        UpdateValidationToolLocation();
                        m_numericKeyboard.BringToFront();
                    }
                    else
                        m_numericKeyboard.Show();
                }
            }
            else
            {
                if (m_ctrlPicture == null)
                {
                    m_ctrlPicture = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize };
                    m_ctrlPicture.Click += new EventHandler(m_ctrlPicture_Click);
                    if (m_bitmap == null)
                    {
                        m_ctrlPicture.Image = ImageProvider.GetBitmap("bmp20x20.Apply.png", 18, new Point(0, 0));
                    }
                    else
                        m_ctrlPicture.Image = m_bitmap;

                    // With no Parent the picture is created but never added, so nothing appears.
                    if (Parent != null && !Parent.Controls.Contains(m_ctrlPicture))
                        Parent.Controls.Add(m_ctrlPicture);
                    UpdateValidationToolLocation();
                    m_ctrlPicture.BringToFront();
                }
                else
                    m_ctrlPicture.Show();
            }
        }

        //---------------------------------------------------------
        /// <summary>
        /// Sets the position of various validation controls for form
        /// </summary>
        //---------------------------------------------------------
        private void UpdateValidationToolLocation()
        {
            // Default spot is right of the edit, top-aligned. x and y are in the parent's
            // coordinates and o is the parent's origin in form coordinates, so o+x tests against
            // the form's edge. Example: o.X 100, Location.X 500, Width 120, keypad 250, form 800:
            // 100+620+250 = 970 > 800, so x becomes 500-250 = 250 and the keypad sits left of the
            // edit. A bottom overflow aligns the keypad's bottom with the edit's bottom.
            if (m_numericKeyboard != null && m_form != null)
            {
                int x = this.Location.X + this.Width;
                int y = this.Location.Y;
                Point o = m_form.PointToClient(this.Parent.PointToScreen(Point.Empty));

                if ((o.X + x + m_numericKeyboard.Width > m_form.ClientSize.Width) ||
                    (o.Y + y + m_numericKeyboard.Height > m_form.ClientSize.Height))
                {
                    if (o.X + x + m_numericKeyboard.Width > m_form.ClientSize.Width)
                        x = this.Location.X - m_numericKeyboard.Width;
                    if (o.Y + y + m_numericKeyboard.Height > m_form.ClientSize.Height)
                        y = this.Location.Y - m_numericKeyboard.Height + this.Height;
                }
                // Converted through screen coordinates because the keypad lives in the form, not
                // in the parent.
                Point p1 = this.Parent.PointToScreen(new Point(x, y));
                Point p2 = m_form.PointToClient(p1);
                m_numericKeyboard.Location = p2;
            }
            // Right of the edit and centred vertically: edit height 30 and image height 18 give an
            // offset of 6.
            if (m_ctrlPicture != null)
                m_ctrlPicture.Location = new Point(this.Location.X + this.Width, this.Location.Y + ((this.Height - m_ctrlPicture.Image.Height) / 2));
        }

        //---------------------------------------------------------
        /// <summary>
        /// Closes validation controls 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //---------------------------------------------------------
        private void ValidatedNumericEdit_Leave(object sender, EventArgs e)
        {
            // Not forced: the picture is always removed, but the keypad stays if the user has just
            // moved focus into it.
            CloseValidated(false);
        }

        //---------------------------------------------------------
        /// <summary>
        /// Master Closes validation controls 
        /// </summary>
        /// <param name="bForce"></param>
        //--------------------------------------------------------
        private void CloseValidated(bool bForce)
        {
            // The picture is removed and disposed at once, so the next Enter builds a fresh one
            // with the current bitmap.
            if (m_ctrlPicture != null && m_bOnLeave == false)
            {
                m_bOnLeave = true;
                if (Parent != null && Parent.Controls.Contains(m_ctrlPicture))
                    Parent.Controls.Remove(m_ctrlPicture);
                m_ctrlPicture.Dispose();
                m_ctrlPicture = null;
                m_bOnLeave = false;
            }
            if (m_numericKeyboard != null && m_form != null && m_bOnLeave == false)
            {
                m_bOnLeave = true;
                // Forced closing comes from Escape and the keypad's "C" key.
                if (bForce || m_form.ActiveControl != m_numericKeyboard)
                {
                    if (m_form.Controls.Contains(m_numericKeyboard))
                        m_form.Controls.Remove(m_numericKeyboard);
                    // Disposed once the current message is over: a tap on one of its keys can close it.
                    m_form.BeginInvoke(new MethodInvoker(m_numericKeyboard.Dispose));
                    // Cleared immediately so that the next Enter builds a new keypad rather than
                    // showing the one pending disposal.
                    m_numericKeyboard = null;
                }
                m_bOnLeave = false;
            }
        }

        //---------------------------------------------------------
        /// <summary>
        ///  Updates event controls 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //---------------------------------------------------------
        private void ValidatedNumericEdit_LocationChanged(object sender, EventArgs e)
        {
            // Keeps the tool attached when the edit moves.
            UpdateValidationToolLocation();
        }

        //---------------------------------------------------------
        /// <summary>
        /// Updates control events 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //---------------------------------------------------------
        private void ValidatedNumericEdit_SizeChanged(object sender, EventArgs e)
        {
            // A width or height change shifts both the keypad and the picture's centring.
            UpdateValidationToolLocation();
        }

        //---------------------------------------------------------
        /// <summary>
        ///manages validation PictureBox 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //---------------------------------------------------------
        private void m_ctrlPicture_Click(object sender, EventArgs e)
        {
            // The Tab moves focus to the next control, which raises Leave and closes the tool.
            if (m_ctrlPicture != null)
                SendKeys.Send("{TAB}");
        }


        //---------------------------------------------------------
        /// <summary>
		/// Manages the event of selection text on the clavier numérique
        /// </summary>
        /// <param name="value"></param>
        //---------------------------------------------------------
        public void NumericKeyboard_OnChanged(string value)
        {
            // Presses are ignored once the keypad is gone or hidden.
            if (m_numericKeyboard != null && m_numericKeyboard.Visible == true)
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
                        // A lone "0" is replaced, so pressing 5 gives "5" rather than "05".
                        if (Text == "0") 
							Text = value;
                        else 
							Text = Text + value;
                        break;
                    case ".": 
                        // A comma also counts as a separator, so "3,5" accepts no ".".
                        if (!(Text.Contains('.') || Text.Contains(',')))
                            Text = Text + value;
                        break;
                    case "V":
                        // Focus returns to the edit first so that the Tab leaves from it and not
                        // from the keypad; the resulting Leave then closes the tool.
                        Focus();
                        SendKeys.Send("{TAB}");
                        break;
                    case "B":
                        // Backspace on empty text does nothing.
                        if (Text.Length > 0)
                            Text = Text.Substring(0, Text.Length - 1);
                        break;
                    case "D":
                        this.Text = "";
                        break;
                    case "C":
                        // Closes the keypad even though it holds focus after the tap.
                        CloseValidated(true);
                        break;
                }
            }
        }
    }
    #endregion //Private methods    

    /// <summary>
    /// Parameterless delegate; nothing in this control raises or handles it.
    /// </summary>
    public delegate void NodeSelectEventHandler();
}
