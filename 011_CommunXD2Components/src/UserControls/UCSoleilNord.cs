/*
 * A WinForms control that shows one orientation angle, in radians, either as a north arrow
 * (optionally over a rotated wind-rose bitmap with small x/y axes) or as a sun with an arrow
 * pointing toward the centre. The angle can be set in three ways: through the Orientation
 * property, by pressing or dragging with the left mouse button in the picture box, or by typing in
 * the angle edit box. Each path goes through SetOrientation, whose flags decide whether to repaint
 * and whether to rewrite the edit box. The m_bInternal flag keeps text written by SetAngleEditBox
 * from being parsed again. The paint handler Dessine branches on TypeDeDessin, and UniteAngle sets
 * how the edit-box text is converted to and from radians.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Commun.XD2Components.UserControls
{
	/// <summary>
	/// UserControl indiquant l'azimuth ou l'inclinaison du soleil ou le Nord dans le comparateur.
	/// </summary>
	public class UCSoleilNord : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// All drawing happens in this box's Paint handler, Dessine; presses and drags with the
		/// left button inside it re-aim the angle.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxSoleil;
		private System.Windows.Forms.Label labelPlongée;
		/// <summary>
		/// This and m_textBoxAngleNord sit at the same spot, as do their labels; TypeDeDessin makes
		/// only one pair visible.
		/// </summary>
		private Commun.XD2Components.Controls.NumericEdit m_textBoxPlongee;
		private System.Windows.Forms.Label labelAngleNord;
		private Commun.XD2Components.Controls.NumericEdit m_textBoxAngleNord;
		private System.Windows.Forms.Label labelUnite;

		/// <summary>
		/// Selects both the branch in Dessine and the visible edit box; set it through TypeDeDessin
		/// so the visibility follows.
		/// </summary>
		private TypeDessin			m_typeDessin;
		/// <summary>
		/// Loaded once in Construct, drawn on each paint and released in Dispose.
		/// </summary>
		private System.Drawing.Bitmap m_bitmapNord;
		/// <summary>
		/// True only while SetAngleEditBox writes the text, so the TextChanged handler ignores the
		/// change it causes.
		/// </summary>
		private bool				m_bInternal;

		/// <summary>
		/// Governs only the edit-box text; the angle itself is handled in radians.
		/// </summary>
		private UniteDessin			m_UniteDegre;

		/// <summary>
		/// Angle in radians measured counter-clockwise with screen y pointing up, because every
		/// drawing uses x + r·cos and y − r·sin.
		/// </summary>
		private double m_dOrientation = -Math.PI / 2.0;	//  par défaut le Nord en haut (angle de l'axe x avec l'axe nord)

		/// <summary>
		/// Shared system pen: it is drawn with here but never modified or disposed.
		/// </summary>
		private System.Drawing.Pen penCommunSoleilNord = System.Drawing.Pens.Black;
		/// <summary>
		/// Owned pen whose width and end cap DessineNord sets before each use.
		/// </summary>
		private System.Drawing.Pen penDessinNord = new System.Drawing.Pen(System.Drawing.Color.Black);

		private System.ComponentModel.IContainer components;

		public UCSoleilNord()
		{
			InitializeComponent();
			// Without a type argument the control shows the north arrow.
			Construct(TypeDessin.dessin_Nord);
		}

		public UCSoleilNord( TypeDessin typeDessin )
		{
			InitializeComponent();
			Construct( typeDessin );
		}

		private void Construct( TypeDessin typeDessin )
		{
			m_bitmapNord = ImageProvider.GetBitmap("RoseVentsNord.bmp");

			// Setting the property rather than the field also shows the matching edit box and
			// label and requests a repaint.
			this.TypeDeDessin = typeDessin;

			// Gestion de la souris
			pictureBoxSoleil.MouseMove += new MouseEventHandler( this.pictureBoxSoleil_MouseMove );
			pictureBoxSoleil.MouseUp += new MouseEventHandler( this.pictureBoxSoleil_MouseUp );
			// Only the angle box is watched; the plunge value is read on demand through Plongee.
			m_textBoxAngleNord.TextChanged += new EventHandler(m_textBoxAngleNord_TextChanged);

		}
		/// <summary>
		/// A click without movement still sets the angle when the button is released.
		/// </summary>
		private void pictureBoxSoleil_MouseUp(object sender, MouseEventArgs e)
		{
			if( (e.Button & MouseButtons.Left) == MouseButtons.Left )
				BougerSouris( e.X, e.Y );
		}
		/// <summary>
		/// While the left button is held, each move re-aims the arrow, which gives dragging.
		/// </summary>
		public void pictureBoxSoleil_MouseMove(object sender, MouseEventArgs e)	// capture souris
		{
			if( (e.Button & MouseButtons.Left) == MouseButtons.Left )
				BougerSouris( e.X, e.Y );
		}

		/***************************************
			calculer l'angle avec l'axe des x (anglemARIXE)
		****************************************/
		protected double AngleXAxis(double pt1X, double pt1Y, double pt2X,double pt2Y )
		{
			// Returns the angle from pt1 to pt2 in [0, 2π) in screen coordinates, where y grows
			// downward, so angles grow clockwise. Coincident points give 0. Example: from
			// (134,104) to (134,50), Atan2(−54, 0) = −π/2, which is raised to 3π/2.
			double dAngle = 0.0;

			if( Math.Sqrt((pt1X-pt2X)*(pt1X-pt2X) + (pt1Y-pt2Y)*(pt1Y-pt2Y)) > 0.000000000001 )
			{
				dAngle = Math.Atan2(pt2Y-pt1Y , pt2X-pt1X);

				if( dAngle < 0 ) dAngle += Math.PI*2.0;
			}

			return dAngle;
		}

		private void BougerSouris( double dX, double dY )
		{	//  calculer l'angle avec le Nord
			// Negating turns the clockwise screen angle into the counter-clockwise one the drawing
			// uses. A click straight above the centre gives −3π/2, whose cos 0 and sin 1 put the
			// arrow tip above the centre. Values from this path lie in (−2π, 0].
			double dAngle = -AngleXAxis( pictureBoxSoleil.Width / 2.0, pictureBoxSoleil.Height / 2.0,
																					dX, dY );
			// Only the edit box is refreshed here; the repaint is requested on the next line.
			SetOrientation( dAngle, false, true );
			pictureBoxSoleil.Invalidate();
		}

		private void m_textBoxAngleNord_TextChanged( object sender, EventArgs e )
		{
			if( !m_bInternal )
			{
				double dAngle;
				try
				{
					// Empty text reads as 0. Text that does not parse leaves the orientation
					// unchanged.
					dAngle = GetAngleEditBox();
				}
				catch( FormatException )
				{
					return;
				}
				// Repaints but does not write back to the box, so the text being typed stays as it
				// is.
				SetOrientation( dAngle, true, false );
			}
		}

		public void Dessine(object sender, PaintEventArgs e)
		{
			int offsetTriangle = 3;
			// Every size comes from the picture box client area. The axis marker half-size is Height/10:
			// 20 px for the 268×209 box, so the axes meet at (114, 124).
			int dessinLargeur = pictureBoxSoleil.ClientSize.Width;
			int dessinHauteur = pictureBoxSoleil.ClientSize.Height;

			// Clears only the invalidated area to the window colour before drawing.
			e.Graphics.FillRectangle( SystemBrushes.Window, e.ClipRectangle );

			/******************  cas où bitmap Nord  *******************************/
			if( m_typeDessin == TypeDessin.dessin_Nord || m_typeDessin == TypeDessin.dessin_Nord_Et_RoseVents )
			{	//  faire faire une rotation de -90°
				// The rose bitmap is turned about its own centre using the three-point DrawImage
				// form (destinations of the upper-left, upper-right and lower-left corners).
				if( m_typeDessin == TypeDessin.dessin_Nord_Et_RoseVents )
				{
					int nImageW = m_bitmapNord.Width / 2;
					int nImageH = m_bitmapNord.Height / 2;
					Point ptOG = new Point(-nImageW, -nImageH);
					Point ptOD = new Point( nImageW, -nImageH);
					Point ptBG = new Point(-nImageW, nImageH);

					// An orientation of π/2 gives 0 here. The corners then map to themselves and
					// the bitmap is drawn unrotated, with its upper-left corner at (0,0).
					double dAngleTransfo = m_dOrientation - Math.PI/2.0;

					// Each corner, taken relative to the image centre, becomes (x·cos + y·sin,
					// −x·sin + y·cos); the int casts truncate.
					Point ptOGTransfo = new Point( (int)(ptOG.X * Math.Cos(dAngleTransfo) + ptOG.Y * Math.Sin(dAngleTransfo)),
					                               (int)(-ptOG.X * Math.Sin(dAngleTransfo) + ptOG.Y * Math.Cos(dAngleTransfo)));
																					// calcul des pts pr rotation
					Point ptODTransfo = new Point( (int)(ptOD.X * Math.Cos(dAngleTransfo) + ptOD.Y * Math.Sin(dAngleTransfo)),
					                               (int)(-ptOD.X * Math.Sin(dAngleTransfo) + ptOD.Y * Math.Cos(dAngleTransfo)));

					Point ptBGTransfo = new Point( (int)(ptBG.X * Math.Cos(dAngleTransfo) + ptBG.Y * Math.Sin(dAngleTransfo)),
					                               (int)(-ptBG.X * Math.Sin(dAngleTransfo) + ptBG.Y * Math.Cos(dAngleTransfo)));

					// Shifting by half the image size puts the rotated centre at (nImageW,
					// nImageH) in the box, not at the box centre.
					ptOGTransfo.X += nImageW;
					ptOGTransfo.Y += nImageH;
					ptODTransfo.X += nImageW;
					ptODTransfo.Y += nImageH;
					ptBGTransfo.X += nImageW;
					ptBGTransfo.Y += nImageH;

					Point [] ptArrayTranfo ={ptOGTransfo, ptODTransfo, ptBGTransfo };
					e.Graphics.DrawImage( m_bitmapNord, ptArrayTranfo );
				}

				//  dessiner les traits d'axe
				// trait x : problème ily deux épaisseur de plume
				e.Graphics.DrawLine(penCommunSoleilNord,
					new Point( dessinLargeur/2 - (dessinHauteur/10),
										 dessinHauteur/2 - (dessinHauteur/10)),
					new Point( dessinLargeur/2 - (dessinHauteur/10),
										 dessinHauteur/2 + (dessinHauteur/10)) );
				// axe y
				e.Graphics.DrawLine(penCommunSoleilNord,
					new Point( dessinLargeur/2 - (dessinHauteur/10),
										 dessinHauteur/2 + (dessinHauteur/10)),
					new Point( dessinLargeur/2 + (dessinHauteur/10),
										 dessinHauteur/2 + (dessinHauteur/10)) );

				// refaire les fléches mais plus réduites
				// fléche x
				e.Graphics.DrawLine(penCommunSoleilNord,
					new Point( dessinLargeur/2 - (dessinHauteur/10) - offsetTriangle,
										 dessinHauteur/2 - (dessinHauteur/10) + offsetTriangle),
					new Point( dessinLargeur/2 - (dessinHauteur/10),
										 dessinHauteur/2 - (dessinHauteur/10)) );
				// Second stroke of the head at the top of the vertical axis line; the first stroke
				// is the call just above.
				e.Graphics.DrawLine(penCommunSoleilNord,
					new Point( dessinLargeur/2 - (dessinHauteur/10),
										 dessinHauteur/2 - (dessinHauteur/10)),
					new Point( dessinLargeur/2 - (dessinHauteur/10) + offsetTriangle + 1,
										 dessinHauteur/2 - (dessinHauteur/10) + offsetTriangle + 1) );

				// The vertical line rising from the corner is labelled y and the horizontal one
				// going right is labelled x, which matches the y-up angle convention.
				e.Graphics.DrawString( "y", Font, Brushes.Black, dessinLargeur/2 - (dessinHauteur/10)+ 5, dessinHauteur/2 - (dessinHauteur/10) );

				// fléche y
				e.Graphics.DrawLine(penCommunSoleilNord,
					new Point( dessinLargeur/2 + (dessinHauteur/10) - offsetTriangle,
										 dessinHauteur/2 + (dessinHauteur/10) - offsetTriangle),
					new Point( dessinLargeur/2 + (dessinHauteur/10),
										 dessinHauteur/2 + (dessinHauteur/10)) );
				e.Graphics.DrawLine(penCommunSoleilNord,
					new Point( dessinLargeur/2 + (dessinHauteur/10),
										 dessinHauteur/2 + (dessinHauteur/10)),
					new Point( dessinLargeur/2 + (dessinHauteur/10) - offsetTriangle - 1,
										 dessinHauteur/2 + (dessinHauteur/10) + offsetTriangle + 1)  );

				e.Graphics.DrawString( "x", Font, Brushes.Black, dessinLargeur/2 + (dessinHauteur/10), dessinHauteur/2 + (dessinHauteur/10)- 5 );

				// refaire le fleche Nord
				e.Graphics.DrawLine( penCommunSoleilNord,
					new Point(dessinLargeur/2 - (dessinHauteur/10) + 5, dessinHauteur/2 + (dessinHauteur/10) - 5),
					new Point(dessinLargeur/2 - (dessinHauteur/10) + 20, dessinHauteur/2 + (dessinHauteur/10) - 5) );
				// Together with the line above and the four below, these six segments form a
				// closed stepped outline lying 5 to 40 px right of the axes corner and 5 to 25 px
				// above it.
				e.Graphics.DrawLine( penCommunSoleilNord,
					new Point(dessinLargeur/2 - (dessinHauteur/10) + 20, dessinHauteur/2 + (dessinHauteur/10) - 5),
					new Point(dessinLargeur/2 - (dessinHauteur/10) + 20, dessinHauteur/2 + (dessinHauteur/10) - 10) );
				e.Graphics.DrawLine( penCommunSoleilNord,
					new Point(dessinLargeur/2 - (dessinHauteur/10) + 20, dessinHauteur/2 + (dessinHauteur/10) - 10),
					new Point(dessinLargeur/2 - (dessinHauteur/10) +  40,dessinHauteur/2 + (dessinHauteur/10) - 10) );
				e.Graphics.DrawLine( penCommunSoleilNord,
					new Point(dessinLargeur/2 - (dessinHauteur/10) +  40,dessinHauteur/2 + (dessinHauteur/10) - 10),
					new Point(dessinLargeur/2 - (dessinHauteur/10) +  40,dessinHauteur/2 + (dessinHauteur/10) - 25) );
				e.Graphics.DrawLine( penCommunSoleilNord,
					new Point(dessinLargeur/2 - (dessinHauteur/10) + 40, dessinHauteur/2 + (dessinHauteur/10) - 25),
					new Point(dessinLargeur/2 - (dessinHauteur/10) + 5, dessinHauteur/2 + (dessinHauteur/10) - 25) );
				e.Graphics.DrawLine( penCommunSoleilNord,
					new Point(dessinLargeur/2 - (dessinHauteur/10) + 5, dessinHauteur/2 + (dessinHauteur/10) - 25),
					new Point(dessinLargeur/2 - (dessinHauteur/10) + 5, dessinHauteur/2 + (dessinHauteur/10) - 5) );

				// The arrow goes on top of the rose and axes; the letter N is added only for
				// dessin_Nord.
				DessineNord( m_dOrientation, e );
			}
			else /******  cas où bitmap soleil  **********/
				if( m_typeDessin == TypeDessin.dessin_Soleil )
				{	//  nous à l'inverse du soleil qui se déplace
					// In the sun view the bitmap stays unrotated and centred in the box; only the
					// arrow and the sun turn.
					if( m_bitmapNord != null )
						e.Graphics.DrawImage( m_bitmapNord, new Point( (int)(dessinLargeur/2 - m_bitmapNord.Width/2),(int)(dessinHauteur/2 - m_bitmapNord.Height/2)) );

					DessineLumiere( Color.Yellow, m_dOrientation, e );
				}
		}

		private void DessineNord( double dAngleSoleil, PaintEventArgs e )
		{	// dessine soleil + fléche
			// Width and height are swapped, so dessinHauteur/2 is the x centre and dessinLargeur/2
			// the y centre. For the 268×209 box this gives (129, 99), which is 5 px up and left of
			// the box centre, and nTailleTriangle = 199/4 + 1 = 50.
			int dessinLargeur = pictureBoxSoleil.ClientSize.Height - 10;
			int dessinHauteur = pictureBoxSoleil.ClientSize.Width - 10;
			int nTailleTriangle =  dessinLargeur/4 + 1; // les triangles se font entre la taille de l'image divisée par 2 + 3 et (l'image divisée par 2) + 30

			if( m_typeDessin == TypeDessin.dessin_Nord )
			{	//  pour le Nord
				// The N sits at radius nTailleTriangle + 45, which is 95 px in the example, just
				// beyond the arrow tip at 80.
				e.Graphics.DrawString("N",Font, Brushes.Black,
									new Point(
											(int)Math.Round(dessinHauteur/2 + (nTailleTriangle+45)*Math.Cos(dAngleSoleil)),
											(int)Math.Round(dessinLargeur/2 - (nTailleTriangle+45)*Math.Sin(dAngleSoleil)) ) );
			}

			// plume plus épaisse pour la fléche du Nord
			penDessinNord.Width = 4;
			// fléche Nord
			penDessinNord.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

			// The arrow runs from the centre to radius nTailleTriangle + 30, with the arrow cap at
			// its outer end, so it points along the orientation.
			e.Graphics.DrawLine( penDessinNord, new Point(dessinHauteur/2, dessinLargeur/2),
				new Point((int)Math.Round(dessinHauteur/2 + (nTailleTriangle+45-15)*Math.Cos(dAngleSoleil)),
					(int)Math.Round(dessinLargeur/2 - (nTailleTriangle+45-15)*Math.Sin(dAngleSoleil))));

		}

		private void DessineLumiere( Color couleurSoleil, double dAngleSoleil, PaintEventArgs e )
		{	// dessine soleil + fléche
			int offsetTriangle = 3;
			// Unlike DessineNord, this uses the real width and height. For 268×209 the centre is
			// (134, 104) and nTailleTriangle = 209/4 + 1 = 53.
			int dessinLargeur = pictureBoxSoleil.ClientSize.Width;
			int dessinHauteur = pictureBoxSoleil.ClientSize.Height;
			int nTailleTriangle =  dessinHauteur/4 + 1; // les triangles se font entre la taille de l'image divisée par 2 + 3 et (l'image divisée par 2) + 30

			// The coloured pen is created for this call only and is disposed at the end of the
			// block.
			using( System.Drawing.Pen pen = new System.Drawing.Pen( couleurSoleil ) )
			{
				pen.Width = 5;

				// fléche soleil
				e.Graphics.DrawLine(pen,
					new Point(
							(int)Math.Round(dessinLargeur/2 + nTailleTriangle*Math.Cos(dAngleSoleil)),
							(int)Math.Round(dessinHauteur/2 - nTailleTriangle*Math.Sin(dAngleSoleil)) ),
					new Point(
							(int)Math.Round(dessinLargeur/2 + (nTailleTriangle+30)*Math.Cos(dAngleSoleil)),
							(int)Math.Round(dessinHauteur/2 - (nTailleTriangle+30)*Math.Sin(dAngleSoleil)) ) );

				// In the example the shaft spans radius 53 to 83. These two 9-px strokes start at
				// its inner end and lean ±30° toward the outside, so the head's tip points toward
				// the centre.
				e.Graphics.DrawLine(pen,
					new Point(
							(int)Math.Round(dessinLargeur/2 + nTailleTriangle*Math.Cos(dAngleSoleil) +
									offsetTriangle*3*Math.Cos(dAngleSoleil + (Math.PI/6))),
							(int)Math.Round(dessinHauteur/2 - nTailleTriangle*Math.Sin(dAngleSoleil) -
									offsetTriangle*3*Math.Sin(dAngleSoleil + (Math.PI/6))) ),
					new Point(
							(int)Math.Round(dessinLargeur/2 + nTailleTriangle*Math.Cos(dAngleSoleil)),
							(int)Math.Round(dessinHauteur/2 - nTailleTriangle*Math.Sin(dAngleSoleil)) ) );

				e.Graphics.DrawLine(pen,
					new Point(
							(int)Math.Round(dessinLargeur/2 + nTailleTriangle*Math.Cos(dAngleSoleil)),
							(int)Math.Round(dessinHauteur/2 - nTailleTriangle*Math.Sin(dAngleSoleil)) ),
					new Point(
							(int)Math.Round(dessinLargeur/2 + nTailleTriangle*Math.Cos(dAngleSoleil) +
									offsetTriangle*3*Math.Cos(dAngleSoleil - (Math.PI/6))),
							(int)Math.Round(dessinHauteur/2 - nTailleTriangle*Math.Sin(dAngleSoleil) -
									offsetTriangle*3*Math.Sin(dAngleSoleil - (Math.PI/6))) ) );

				// plus gros point pour l'origine
				pen.Width = 10;
				// Zero-length line drawn with a 10-px pen at radius nTailleTriangle + 45 (98 in
				// the example); the rays below cross at this point.
				e.Graphics.DrawLine( pen,
					new Point( (int)Math.Round(dessinLargeur/2 + (nTailleTriangle + 45)*Math.Cos(dAngleSoleil)),
							( int)Math.Round(dessinHauteur/2 - (nTailleTriangle + 45)*Math.Sin(dAngleSoleil)) ),
					new Point( (int)Math.Round(dessinLargeur/2 + (nTailleTriangle + 45)*Math.Cos(dAngleSoleil)),
							(int)Math.Round(dessinHauteur/2 - (nTailleTriangle + 45)*Math.Sin(dAngleSoleil)) ) );

				// rayons du soleil
				pen.Width = 2;

				// Each of the four lines extends 10 px on both sides of that point, at 0°, 90°,
				// 45° and −45° from the direction, which gives eight rays.
				e.Graphics.DrawLine(pen,
					new Point(
							(int)Math.Round(dessinLargeur/2 + (nTailleTriangle + 45)*Math.Cos(dAngleSoleil) + 10*Math.Cos(dAngleSoleil)),
							(int)Math.Round(dessinHauteur/2 - (nTailleTriangle + 45)*Math.Sin(dAngleSoleil) - 10*Math.Sin(dAngleSoleil) )),
					new Point(
							(int)Math.Round(dessinLargeur/2 + (nTailleTriangle + 45)*Math.Cos(dAngleSoleil) + 10*Math.Cos(dAngleSoleil + Math.PI)),
							(int)Math.Round(dessinHauteur/2 - (nTailleTriangle + 45)*Math.Sin(dAngleSoleil) - 10*Math.Sin(dAngleSoleil + Math.PI)) ) );

				e.Graphics.DrawLine(pen,
					new Point(
							(int)Math.Round(dessinLargeur/2 + (nTailleTriangle + 45)*Math.Cos(dAngleSoleil) + 10*Math.Cos(dAngleSoleil + Math.PI/2)),
							(int)Math.Round(dessinHauteur/2 - (nTailleTriangle + 45)*Math.Sin(dAngleSoleil) - 10*Math.Sin(dAngleSoleil + Math.PI/2) )),
					new Point(
							(int)Math.Round( dessinLargeur/2 + (nTailleTriangle + 45)*Math.Cos(dAngleSoleil) + 10*Math.Cos(dAngleSoleil - Math.PI/2) ),
							(int)Math.Round( dessinHauteur/2 - (nTailleTriangle + 45)*Math.Sin(dAngleSoleil) - 10*Math.Sin(dAngleSoleil - Math.PI/2)) ) );

				e.Graphics.DrawLine(pen,
					new Point(
							(int)Math.Round( dessinLargeur/2 + (nTailleTriangle + 45)*Math.Cos(dAngleSoleil) + 10*Math.Cos(dAngleSoleil + Math.PI/4)),
							(int)Math.Round( dessinHauteur/2 - (nTailleTriangle + 45)*Math.Sin(dAngleSoleil) - 10*Math.Sin(dAngleSoleil + Math.PI/4)) ),
					new Point(
							(int)Math.Round( dessinLargeur/2 + (nTailleTriangle + 45)*Math.Cos(dAngleSoleil) + 10*Math.Cos(dAngleSoleil + Math.PI + Math.PI/4)),
							(int)Math.Round( dessinHauteur/2 - (nTailleTriangle + 45)*Math.Sin(dAngleSoleil) - 10*Math.Sin(dAngleSoleil + Math.PI + Math.PI/4)) ) );

				e.Graphics.DrawLine(pen,
					new Point(
							(int)Math.Round(dessinLargeur/2 + (nTailleTriangle + 45)*Math.Cos(dAngleSoleil) + 10*Math.Cos(dAngleSoleil - Math.PI/4)),
							(int)Math.Round(dessinHauteur/2 - (nTailleTriangle + 45)*Math.Sin(dAngleSoleil) - 10*Math.Sin(dAngleSoleil - Math.PI/4) )),
					new Point(
							(int)Math.Round( dessinLargeur/2 + (nTailleTriangle + 45)*Math.Cos(dAngleSoleil) + 10*Math.Cos(dAngleSoleil + Math.PI - Math.PI/4)),
							(int)Math.Round( dessinHauteur/2 - (nTailleTriangle + 45)*Math.Sin(dAngleSoleil) - 10*Math.Sin(dAngleSoleil + Math.PI - Math.PI/4)) ) );
			}
		}

		/// <summary>
		/// Stores the angle as given, without normalising it. The flags let each caller skip what
		/// it handles itself: the mouse path invalidates on its own, and the text path must not
		/// rewrite the box.
		/// </summary>
		private void SetOrientation(double dOrientationNew, bool bUpdateDessin, bool bUpdateEditBox)
		{
			m_dOrientation = dOrientationNew;

			if( bUpdateDessin )
				pictureBoxSoleil.Invalidate();

			if( bUpdateEditBox )
				SetAngleEditBox(dOrientationNew);
		}

		protected double GetAngleEditBox()
		{
			// An empty box reads as 0 instead of throwing.
			if( m_textBoxAngleNord.Text.Length == 0 )
				return 0.0;

			double dAngle = Convert.ToDouble(m_textBoxAngleNord.Text);
			// Example: 100 gr or 90° both give π/2; any unit other than radian or grade is treated
			// as degrees.
			switch( m_UniteDegre )
			{
				case Commun.XD2Components.UserControls.UniteDessin.radian:	// radian
					break;
				case Commun.XD2Components.UserControls.UniteDessin.grade:
					dAngle = dAngle * Math.PI/200.0;	// grade
					break;
				case Commun.XD2Components.UserControls.UniteDessin.degre:
				default:
					dAngle = dAngle * Math.PI/180.0;	// degré
					break;
			}

			return dAngle;
		}

		protected void SetAngleEditBox( double dValue )
		{
			// Set before the text is written so the TextChanged event it raises is ignored.
			m_bInternal = true;

			try
			{
				// Folds the angle into [0, 2π]. For example, −π/2 becomes 3π/2, shown as 270 in
				// degrees or 300 in grades; exactly 2π is kept.
				while( dValue < 0 )
					dValue += 2.0 * Math.PI;
				while( dValue > 2.0 * Math.PI )
					dValue -= 2.0 * Math.PI;

				switch( m_UniteDegre )
				{
					case Commun.XD2Components.UserControls.UniteDessin.radian:	// radian
					{
						// Radians are shown with two decimals, while grades and degrees are shown
						// as rounded integers, so 359.6° reads 360. The stored orientation keeps
						// its full precision.
						double dArrondie = Math.Round( dValue, 2 );
						m_textBoxAngleNord.Text = dArrondie.ToString();
					}
					break;
					case Commun.XD2Components.UserControls.UniteDessin.grade:
					{
						dValue = dValue * 200.0/Math.PI;	// grade
						int ndAngle = (int)Math.Round(dValue);
						m_textBoxAngleNord.Text = ndAngle.ToString();
					}
					break;
					case Commun.XD2Components.UserControls.UniteDessin.degre:
					default:
					{
						dValue = dValue * 180.0/Math.PI;	// degré
						int ndAngle = (int)Math.Round(dValue);
						m_textBoxAngleNord.Text = ndAngle.ToString();
					}
					break;
				}
			}
			catch( Exception )
			{
			}

			// The catch swallows any failure in the text write, so the guard is cleared on every
			// path.
			m_bInternal = false;
		}

		#region Data Viewing
		/// <summary>
		/// définir le type de visualisation de l'UC :
		/// - dessin_Soleil indique un azimuth (orientation x fois)
		/// - dessin_Nord indique le Nord
		/// </summary>
		public TypeDessin TypeDeDessin
		{
			get{ return m_typeDessin; }
			set
			{
				m_typeDessin = value;
				// dessin_Soleil shows the integer plunge box; each other type shows the decimal
				// angle box. Both boxes are set to PositiveOrNull.
				if( m_typeDessin == TypeDessin.dessin_Soleil )
				{
					m_textBoxAngleNord.Visible = false;
					labelAngleNord.Visible = false;
					m_textBoxPlongee.Visible = true;
					labelPlongée.Visible = true;

					m_textBoxPlongee.SetInputType( Commun.XD2Components.Controls.NumericEdit.NumericEditType.Integer );
					m_textBoxPlongee.SetIntervalValue( Commun.XD2Components.Controls.NumericEdit.IntervalEditType.PositiveOrNull );
				}
				else
				{
					m_textBoxPlongee.Visible = false;
					labelPlongée.Visible = false;
					m_textBoxAngleNord.Visible = true;
					labelAngleNord.Visible = true;

					m_textBoxAngleNord.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double );
					m_textBoxAngleNord.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.PositiveOrNull);
				}
				// Repaints because Dessine branches on the type.
				pictureBoxSoleil.Invalidate();
			}
		}
		/// <summary>
		/// définir l'orientation en radian.
		/// </summary>
		public double Orientation
		{
			get{ return m_dOrientation; }
			// Unlike the mouse and text paths, this updates both the drawing and the edit box.
			set{ SetOrientation( value, true, true ); }
		}
		/// <summary>
		/// définir l'angle de plongée en nombre entier.
		/// </summary>
		public int Plongee
		{
			get
			{
				// Empty text reads as 0, and other text goes through Convert.ToInt32, which throws
				// if it is not an integer. The drawing does not use this value.
				if( m_textBoxPlongee.Text.Length == 0 )
					return 0;

				return Convert.ToInt32(m_textBoxPlongee.Text);
			}
			set{ m_textBoxPlongee.Text = value.ToString(); }
		}
		/// <summary>
		/// définir l'unité de l'orientation (degré, grade ou radian).
		/// </summary>
		public Commun.XD2Components.UserControls.UniteDessin UniteAngle
		{
			get { return m_UniteDegre; }
			set
			{
				// Only the unit label changes. Text already in the box is not converted, so it is
				// read in the new unit the next time it is parsed. A value outside the three cases
				// leaves the label unchanged.
				m_UniteDegre = value;
				switch( m_UniteDegre )
				{
				case Commun.XD2Components.UserControls.UniteDessin.radian:	labelUnite.Text = "rad"; break;
				case Commun.XD2Components.UserControls.UniteDessin.grade:	labelUnite.Text = "gr"; break;
				case Commun.XD2Components.UserControls.UniteDessin.degre:	labelUnite.Text = "°";	break;
				}
			}
		}

		/// <summary>
		/// définir le label associé à l'orientation.
		/// </summary>
		public string TexteAngle
		{
			get{ return labelAngleNord.Text; }
			set{ labelAngleNord.Text = value; }
		}
		/// <summary>
		/// définir le label associé à la plongée.
		/// </summary>
		public string TextePlongee
		{
			get{ return labelPlongée.Text; }
			set{ labelPlongée.Text = value; }
		}

		#endregion


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();

				// The null check together with the reset below makes a second disposal skip the
				// bitmap.
				if( m_bitmapNord != null )
					m_bitmapNord.Dispose();
				m_bitmapNord = null;
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBoxSoleil = new System.Windows.Forms.PictureBox();
			this.labelPlongée = new System.Windows.Forms.Label();
			this.m_textBoxPlongee = new Commun.XD2Components.Controls.NumericEdit();
			this.labelAngleNord = new System.Windows.Forms.Label();
			this.m_textBoxAngleNord = new Commun.XD2Components.Controls.NumericEdit();
			this.labelUnite = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSoleil)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxSoleil
			// 
			this.pictureBoxSoleil.Location = new System.Drawing.Point(12, 12);
			this.pictureBoxSoleil.Name = "pictureBoxSoleil";
			this.pictureBoxSoleil.Size = new System.Drawing.Size(268, 209);
			this.pictureBoxSoleil.TabIndex = 0;
			this.pictureBoxSoleil.TabStop = false;
			this.pictureBoxSoleil.Paint += new System.Windows.Forms.PaintEventHandler(this.Dessine);
			// 
			// labelPlongée
			// 
			this.labelPlongée.AutoSize = true;
			this.labelPlongée.Location = new System.Drawing.Point(16, 238);
			this.labelPlongée.Name = "labelPlongée";
			this.labelPlongée.Size = new System.Drawing.Size(90, 13);
			this.labelPlongée.TabIndex = 3;
			this.labelPlongée.Text = "Angle de plongée";
			// 
			// m_textBoxPlongee
			// 
			this.m_textBoxPlongee.Location = new System.Drawing.Point(163, 235);
			this.m_textBoxPlongee.Name = "m_textBoxPlongee";
			this.m_textBoxPlongee.Size = new System.Drawing.Size(78, 20);
			this.m_textBoxPlongee.TabIndex = 4;
			// 
			// labelAngleNord
			// 
			this.labelAngleNord.AutoSize = true;
			this.labelAngleNord.Location = new System.Drawing.Point(16, 238);
			this.labelAngleNord.Name = "labelAngleNord";
			this.labelAngleNord.Size = new System.Drawing.Size(61, 13);
			this.labelAngleNord.TabIndex = 3;
			this.labelAngleNord.Text = "Angle (deg)";
			// 
			// m_textBoxAngleNord
			// 
			this.m_textBoxAngleNord.Location = new System.Drawing.Point(163, 235);
			this.m_textBoxAngleNord.Name = "m_textBoxAngleNord";
			this.m_textBoxAngleNord.Size = new System.Drawing.Size(78, 20);
			this.m_textBoxAngleNord.TabIndex = 4;
			// 
			// labelUnite
			// 
			this.labelUnite.AutoSize = true;
			this.labelUnite.Location = new System.Drawing.Point(247, 239);
			this.labelUnite.Name = "labelUnite";
			this.labelUnite.Size = new System.Drawing.Size(11, 13);
			this.labelUnite.TabIndex = 5;
			this.labelUnite.Text = "°";
			// 
			// UCSoleilNord
			// 
			this.Controls.Add(this.labelUnite);
			this.Controls.Add(this.m_textBoxPlongee);
			this.Controls.Add(this.labelPlongée);
			this.Controls.Add(this.labelAngleNord);
			this.Controls.Add(this.m_textBoxAngleNord);
			this.Controls.Add(this.pictureBoxSoleil);
			this.Name = "UCSoleilNord";
			this.Size = new System.Drawing.Size(289, 300);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSoleil)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
