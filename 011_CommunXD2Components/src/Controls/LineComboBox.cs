using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Commun.XD2Components.Controls
{
    /// <summary>
    /// Items hold DashStyle values stored as ints. Each row previews a horizontal line in that
    /// dash, using LineColor and LineWidth.
    /// </summary>
    public class LineComboBox : ComboBox
    {
        // Membres
        private System.ComponentModel.Container components = null;	// Conteneur de composants
        private System.Drawing.Color m_color = Color.Black;			// Couleur du trait
        private float m_size = 2;									// Taille du trait

        // Constructeur
        public LineComboBox()
        {
            // Code généré par le Concepteur de composants
            InitializeComponent();

            // Selon defaut, style du trait = drop down liste, mode dessin = custom
            DropDownStyle = ComboBoxStyle.DropDownList;
            // Fixed owner draw sends every row, all of one height, through OnDrawItem.
            DrawMode = DrawMode.OwnerDrawFixed;

            // Fabrication de la liste
            RemplitLignes();
        }

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        // Initialise
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
        }

        // Construction de la liste pour le combo
        private void RemplitLignes()
        {          
            Items.Clear();

            // Recupere les constantes
            Array dashStyles = Enum.GetValues(typeof(DashStyle));

            // Si pas de constantes, raus
            if (null == dashStyles)
            {
                return;
            }

            // Rempli la liste
            int nDashStylesCount = dashStyles.GetLength(0);
            // The loop stops one short, so the last DashStyle value, Custom, which has no pattern
            // of its own, is left out.
            for (int i = 0; i < nDashStylesCount - 1; i++)
            {
                object item = dashStyles.GetValue(i);
                if (item != null)
                {
                    // Values are stored as int so that IndexOf(0) and IndexOf((int)value) find
                    // them. A boxed DashStyle would not equal a boxed int.
                    Items.Add((int)item);
                }
            }

            // Selectionne le trait plein
            SelectedIndex = Items.IndexOf(0);

        }


        #region Proprietes

        // Couleur du trait
        public System.Drawing.Color LineColor
        {
            get
            {
                return m_color;
            }
            set
            {
                m_color = value;
                Refresh();
            }
        }

        // Taille du trait
        public float LineWidth
        {
            get
            {
                return m_size;
            }
        }

        // Style du trait
        public System.Drawing.Drawing2D.DashStyle LineStyle
        {
            get
            {
                // Unboxing the stored int straight to DashStyle works because int is the enum's
                // underlying type.
                if (SelectedItem == null)
                {
                    return DashStyle.Custom;
                }
                return (DashStyle)SelectedItem;
            }
            set
            {
                // Selectionne le style demande
                try
                {
                    // A style that is not in the list gives IndexOf -1, which clears the
                    // selection. Exceptions from the change are swallowed.
                    SelectedIndex = Items.IndexOf((int)value);

                    // Rafraichit
                    Refresh();
                }
                catch
                {
                }
            }
        }
        #endregion


        #region Dessin

        // Dessine dans la liste
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Verifie les index
            if (e.Index < 0)
            {
                return;
            }

            // Papier du combo
            if ((e.State & DrawItemState.ComboBoxEdit) == 0)
            {
                // Dessine fond
                e.DrawBackground();
            }

            // Cree un crayon avec le style courant
            using (Pen p = new Pen(LineColor, LineWidth))
            {
                p.DashStyle = (DashStyle)Items[e.Index];

                // Coordonnee de depart du trait
                Point start = new Point(e.Bounds.Left, (e.Bounds.Top + e.Bounds.Bottom) / 2);

                // Coordonnee de fin du trait
                Point end = new Point(e.Bounds.Right, start.Y);

                // Dessine un trait horizontal
                e.Graphics.DrawLine(p, start, end);
            }

            // Selectionne
            if ((e.State & DrawItemState.Selected) != 0)
            {
                e.DrawFocusRectangle();
            }
        }
        #endregion
    }
}
