using System;
using System.Drawing;

namespace Commun.MyDrawing
{
	/// <summary>
	/// Objet de facilité de changement d'espace de représentation bi-dimensionnel.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Les espaces de représentation considérés par cet objet sont les coordonnées physiques (Client/Device) et les
	/// coordonnées logiques (Page).
	/// </para>
	/// <para>
	/// Instance toute junte: modifiable ou read-onlu.
	/// </para>
	/// <para>
	/// <b>Instance modifiable</b>: currentZoom = UserZoom();
	/// </para>
	/// <para>
	/// <b>Instance read-onlu</b>: static const UserZoom currentZoom = UserZoom::ReadOnly(new UserZoom());
	/// </para></remarks>
	public class UserZoom : ICloneable
	{
		/// <summary>
		/// Instancie un nouvel objet zoom initialement identité ayant l'origine utilisateur à l'origine du client.
		/// </summary>
		public UserZoom() : this(PointF.Empty, 1.0f)
		{
		}
		/// <summary>
		/// Instancie un nouvel objet zoom de facteur d'échelle constant égal à <param name="user_to_client_zoom"/>, ayant pour origine
		/// utilisateur <param name="user_origin"/>.
		/// </summary>
		/// <param name="user_origin">Origine utilisateur.</param>
		/// <param name="user_to_client_zoom">Facteur d'échelle souhaité entre coordonnées utilisateurs et coordonnées cliente.</param>
		public UserZoom(PointF user_origin, float user_to_client_zoom) : this(user_origin, user_to_client_zoom, user_to_client_zoom)
		{
		}
		/// <summary>
		/// Instancie un nouvel objet zoom de facteur d'échelle <param name="user_to_client_zoom_x"/> horizontalement et
		/// <param name="user_to_client_zoom_y"/> verticalement, ayant pour origine utilisateur <param name="user_origin"/>.
		/// </summary>
		/// <param name="user_origin">Origine utilisateur.</param>
		/// <param name="user_to_client_zoom_x">Facteur d'échelle horizontale.</param>
		/// <param name="user_to_client_zoom_y">Facteur d'échelle verticale.</param>
		public UserZoom(PointF user_origin, float user_to_client_zoom_x, float user_to_client_zoom_y)
		{
			m_Parameters = new UserZoomParmeters(user_origin, user_to_client_zoom_x, user_to_client_zoom_y);
			// The view is built through the private constructor so that it shares this
			// m_Parameters object and has a null m_ReadOnlyInstance. That null is what makes
			// IsReadOnly true for it, and sharing means later changes made through this instance
			// show through the view. Building it through a public constructor would recurse
			// without end.
			m_ReadOnlyInstance = new UserZoom(m_Parameters);
		}
		/// <summary>
		/// Instancie un nouvel objet zoom faisant correspondre au mieux les deux rectangles <param name="client_rectangle"/>
		/// et <param name="user_rectangle"/> sauf si <param name="bKeepRatio"/> est vrai, auquel cas les rapports
		/// d'agrandissement et de réduction horizontaux et verticaux sont identiques et les rectangles sont centrés.
		/// </summary>
		/// <param name="client_rectangle">Rectangle référence coordonnées physiques.</param>
		/// <param name="user_rectangle">Rectangle référence coordonnées logiques.</param>
		/// <param name="bKeepRatio">Vrai ssi les rapports d'agrandissement et de réduction sont identiques.</param>
		/// <exception cref="ArgumentException">Exception si un des rectangles est vide.</exception>
		public UserZoom(RectangleF client_rectangle, UserRectF user_rectangle, bool bKeepRatio)
		{
			// RectangleF.IsEmpty is true when the width or height is zero or negative. The client
			// check therefore keeps both factors positive, so a client rectangle that is zero or
			// negative in either dimension is rejected.
			if (client_rectangle.IsEmpty || user_rectangle.IsEmpty)
			{
				throw new ArgumentException();
			}
			// Example: a client 800 by 600 over a user rectangle 400 by 200 gives zoom_x 2 and
			// zoom_y 3.
			float zoom_x = client_rectangle.Width / user_rectangle.Width;
			float zoom_y = client_rectangle.Height / user_rectangle.Height;
			PointF user0 = PointF.Empty;
			if (bKeepRatio)
			{
				// Keeping the smaller factor makes the whole user rectangle fit inside the client
				// rectangle along both axes.
				if (zoom_x > zoom_y)
				{
					zoom_x = zoom_y;
				}
				else
				{
					zoom_y = zoom_x;
				}
				user0.X = client_rectangle.Left - zoom_x * user_rectangle.Left;
				// The Y axis is flipped (client y = origin.Y - user y * ZoomFactorY), so this sum
				// sends user Bottom to client Bottom, just as the X line sends user Left to client
				// Left.
				user0.Y = client_rectangle.Bottom + zoom_y * user_rectangle.Bottom;
				// With the smaller factor kept, one axis fills the client rectangle exactly and
				// the other leaves a gap. Half of that gap is added here, and subtracted on Y, to
				// centre the drawing. Example: client (0,0,800,600) and a user rectangle with Left
				// 0, Bottom 0, width 400 and height 200 give factors 2 and 3, so 2 is kept. Origin
				// Y is 600 - 100 = 500, so user y 0..200 lands on client y 500..100.
				user0.X += 0.5f * (float)Math.Abs(client_rectangle.Width - zoom_x * user_rectangle.Width);
				user0.Y -= 0.5f * (float)Math.Abs(client_rectangle.Height - zoom_y * user_rectangle.Height);
			}
			else
			{
				user0.X = client_rectangle.Left - zoom_x * user_rectangle.Left;
				user0.Y = client_rectangle.Bottom + zoom_y * user_rectangle.Bottom;
			}
			m_Parameters = new UserZoomParmeters(user0, zoom_x, zoom_y);
			m_ReadOnlyInstance = new UserZoom(m_Parameters);
		}
		/// <summary>
		/// Constructeur permettant l'instanciation de référence const pour des zooms utilisateur et le cache
		/// de l'instance <c>m_ReadOnlyInstance</c>: <c>m_ReadOnlyInstance</c> vaut <b>null</b>.
		/// </summary>
		/// <param name="data">Paramètres nécessaires computation.</param>
		/// <seealso cref="ReadOnly"/>
		private UserZoom(UserZoomParmeters data)
		{
			// A null m_ReadOnlyInstance marks a read-only view, and a view has no view of its own.
			m_Parameters = data;
			m_ReadOnlyInstance = null;
		}
		/// <summary>
		/// Constructeur de copie. 
		/// L'instance copiée en profondeur est une nouvelle instance et ce quel que soit l'état de la source.
		/// </summary>
		/// <param name="zoom">Source pour la copie.</param>
		private UserZoom(UserZoom zoom)
		{
			// New parameters make the clone independent of the source, and it gets its own view,
			// so a clone of a read-only view is modifiable.
			m_Parameters = new UserZoomParmeters(zoom.m_Parameters);
			m_ReadOnlyInstance = new UserZoom(m_Parameters);
		}

		/// <summary>
		/// Lecture du facteur d'échelle.
		/// </summary>
		public float ZoomFactor
		{
			// With unequal factors the getter returns their mean: 2 and 3 read as 2.5. Writing the
			// value then sets both factors to it.
			get { return (m_Parameters.ZoomFactorX + m_Parameters.ZoomFactorY) / 2.0f; }
			set
			{
				CheckNotReadOnly();
				m_Parameters.ZoomFactorX = m_Parameters.ZoomFactorY = value;
			}
		}
		/// <summary>
		/// Lecture du facteur d'échelle horizontal.
		/// </summary>
		public float ZoomFactorX
		{
			get { return m_Parameters.ZoomFactorX; }
			set
			{
				CheckNotReadOnly();
				m_Parameters.ZoomFactorX = value;
			}
		}
		/// <summary>
		/// Lecture du facteur d'échelle vertical.
		/// </summary>
		public float ZoomFactorY
		{
			get { return m_Parameters.ZoomFactorY; }
			set
			{
				CheckNotReadOnly();
				m_Parameters.ZoomFactorY = value;
			}
		}
		/// <summary>
		/// Lecture de l'origine utilisateur dans le client.
		/// </summary>
		public Point UserOrigin
		{
			// Each coordinate is truncated toward zero, so this can differ from UserOriginF by
			// less than one pixel.
			get { return new Point(ClientFloatToInt(m_Parameters.UserOrigin.X), ClientFloatToInt(m_Parameters.UserOrigin.Y)); }
			set
			{
				CheckNotReadOnly();
				// Point converts implicitly to PointF, so the stored origin holds whole values.
				m_Parameters.UserOrigin = value;
			}
		}
		/// <summary>
		/// Lecture de l'origine utilisateur dans le client en réel.
		/// </summary>
		public PointF UserOriginF
		{
			get { return m_Parameters.UserOrigin; }
			set
			{
				CheckNotReadOnly();
				m_Parameters.UserOrigin = value;
			}
		}
		/// <summary>
		/// Retourne le caractère read-only de l'instance.
		/// </summary>
		public bool IsReadOnly
		{
			// This is true only for instances made by the private constructor that takes
			// UserZoomParmeters.
			get { return (m_ReadOnlyInstance == null); }
		}
		/// <summary>
		/// Lecture taille d'un pixel en coordonnées utilisateur.
		/// </summary>
		public SizeF PixelSize
		{
			// This is one client pixel expressed in user units. A factor of 4 gives 0.25; a factor
			// of zero gives infinity.
			get { return ClientToUser(new Size(1, 1)); }
		}

		/// <summary>
		/// Conversion d'un entier de l'espace utilisateur vers l'entier correspondant dans l'espace cliente.
		/// </summary>
		/// <param name="x_user">Entier a convertir dans l'espace cliente.</param>
		/// <param name="y_user">Entier a convertir dans l'espace cliente.</param>
		/// <returns>Conversion en valeur entière dans l'espace cliente.</returns>
		public Point UserToClient(int x_user, int y_user)
		{
			// The int arguments widen to float before scaling.
			return new Point(UserToClientIntX(x_user), UserToClientIntY(y_user));
		}
		/// <summary>
		/// Conversion d'un réel de l'espace utilisateur vers l'entier correspondant dans l'espace cliente.
		/// </summary>
		/// <param name="x_user">Réel a convertir dans l'espace cliente.</param>
		/// <param name="y_user">Réel a convertir dans l'espace cliente.</param>
		/// <returns>Conversion en valeur entière dans l'espace cliente.</returns>
		public Point UserToClient(float x_user, float y_user)
		{
			return new Point(UserToClientIntX(x_user), UserToClientIntY(y_user));
		}
		/// <summary>
		/// Conversion d'un réel de l'espace utilisateur vers le réel correspondant dans l'espace cliente.
		/// </summary>
		/// <param name="x_user">Réel a convertir dans l'espace cliente.</param>
		/// <param name="y_user">Réel a convertir dans l'espace cliente.</param>
		/// <returns>Conversion en valeur réelle dans l'espace cliente.</returns>
		public PointF UserToClientF(float x_user, float y_user)
		{
			return new PointF(UserToClientFloatX(x_user), UserToClientFloatY(y_user));
		}
		/// <summary>
		/// Conversion d'un réel de l'espace cliente vers le réel correspondant dans l'espace utilisateur.
		/// </summary>
		/// <param name="x_client">Réel a convertir dans l'espace utilisateur.</param>
		/// <param name="y_client">Réel a convertir dans l'espace utilisateur.</param>
		/// <returns>Conversion en valeur réelle dans l'espace utilisateur.</returns>
		public PointF ClientToUser(float x_client, float y_client)
		{
			return new PointF(ClientToUserX(x_client), ClientToUserY(y_client));
		}
		/// <summary>
		/// Conversion d'un entier de l'espace utilisateur vers l'entier correspondant dans l'espace cliente.
		/// </summary>
		/// <param name="user_point">Entier a convertir dans l'espace cliente.</param>
		/// <returns>Conversion en valeur entière dans l'espace cliente.</returns>
		public Point UserToClient(Point user_point)
		{
			return new Point(UserToClientIntX(user_point.X), UserToClientIntY(user_point.Y));
		}
		/// <summary>
		/// Conversion d'un réel de l'espace utilisateur vers l'entier correspondant dans l'espace cliente.
		/// </summary>
		/// <param name="user_point">Réel a convertir dans l'espace cliente.</param>
		/// <returns>Conversion en valeur entière dans l'espace cliente.</returns>
		public Point UserToClient(PointF user_point)
		{
			return new Point(UserToClientIntX(user_point.X), UserToClientIntY(user_point.Y));
		}
		/// <summary>
		/// Conversion d'un réel de l'espace utilisateur vers le réel correspondant dans l'espace cliente.
		/// </summary>
		/// <param name="user_point">Réel a convertir dans l'espace cliente.</param>
		/// <returns>Conversion en valeur réelle dans l'espace cliente.</returns>
		public PointF UserToClientF(PointF user_point)
		{
			return new PointF(UserToClientFloatX(user_point.X), UserToClientFloatY(user_point.Y));
		}
		/// <summary>
		/// Conversion d'un réel de l'espace cliente vers le réel correspondant dans l'espace utilisateur.
		/// </summary>
		/// <param name="client_point">Réel a convertir dans l'espace utilisateur.</param>
		/// <returns>Conversion en valeur réelle dans l'espace utilisateur.</returns>
		public PointF ClientToUser(PointF client_point)
		{
			return new PointF(ClientToUserX(client_point.X), ClientToUserY(client_point.Y));
		}
		/// <summary>
		/// Conversion d'une entier de l'espace utilisateur vers l'entier correspondant dans l'espace cliente.
		/// </summary>
		/// <param name="user_size">Entier a convertir dans l'espace cliente.</param>
		/// <returns>Conversion en valeur entière dans l'espace cliente.</returns>
		public Size UserToClient(Size user_size)
		{
			return new Size(UserToClientIntWidth(user_size.Width), UserToClientIntHeight(user_size.Height));
		}
		/// <summary>
		/// Conversion d'une réel de l'espace utilisateur vers l'entier correspondant dans l'espace cliente.
		/// </summary>
		/// <param name="user_size">Réel a convertir dans l'espace cliente.</param>
		/// <returns>Conversion en valeur entière dans l'espace cliente.</returns>
		public Size UserToClient(SizeF user_size)
		{
			return new Size(UserToClientIntWidth(user_size.Width), UserToClientIntHeight(user_size.Height));
		}
		/// <summary>
		/// Conversion d'une réel de l'espace utilisateur vers le réel correspondant dans l'espace cliente.
		/// </summary>
		/// <param name="user_size">Réel a convertir dans l'espace cliente.</param>
		/// <returns>Conversion en valeur réelle dans l'espace cliente.</returns>
		public SizeF UserToClientF(SizeF user_size)
		{
			return new SizeF(UserToClientFloatWidth(user_size.Width), UserToClientFloatHeight(user_size.Height));
		}
		/// <summary>
		/// Conversion d'une réel de l'espace cliente vers le réel correspondant dans l'espace utilisateur.
		/// </summary>
		/// <param name="client_size">Réel a convertir dans l'espace utilisateur.</param>
		/// <returns>Conversion en valeur réelle dans l'espace utilisateur.</returns>
		public SizeF ClientToUser(SizeF client_size)
		{
			return new SizeF(ClientToUserWidth(client_size.Width), ClientToUserHeight(client_size.Height));
		}
		/// <summary>
		/// Conversion d'un rectangle de l'univers utilisateur vers le rectangle entier correspondant dans l'espace client.
		/// </summary>
		/// <param name="user_rectangle">Rectangle utilisateur destiné à la conversion.</param>
		/// <returns>Conversion en valeur entière rectangle client.</returns>
		public Rectangle UserToClient(UserRectF user_rectangle)
		{
			// Each corner is converted and truncated on its own. The width can therefore differ by
			// one from UserToClient(Size) of the same rectangle, and FromLTRB gives a negative
			// height if the converted top ends up below the bottom.
			var top_left = UserToClient(user_rectangle.Left, user_rectangle.Top);
			var bottom_right = UserToClient(user_rectangle.Right, user_rectangle.Bottom);
			return Rectangle.FromLTRB(top_left.X, top_left.Y, bottom_right.X, bottom_right.Y);
		}
		/// <summary>
		/// Conversion d'un rectangle de l'univers utilisateur vers le rectangle réel correspondant dans l'espace client.
		/// </summary>
		/// <param name="user_rectangle">Rectangle utilisateur destiné à la conversion.</param>
		/// <returns>Conversion en valeur réelle rectangle client.</returns>
		public RectangleF UserToClientF(UserRectF user_rectangle)
		{
			var top_left = UserToClientF(user_rectangle.Left, user_rectangle.Top);
			var bottom_right = UserToClientF(user_rectangle.Right, user_rectangle.Bottom);
			return RectangleF.FromLTRB(top_left.X, top_left.Y, bottom_right.X, bottom_right.Y);
		}
		/// <summary>
		/// Conversion d'un rectangle de l'espace client vers le rectangle utilisateur correspondant dans l'univers.
		/// </summary>
		/// <param name="client_rectangle">Rectangle physique destiné à la conversion.</param>
		/// <returns>Conversion en valeur réelle rectangle utilisateur.</returns>
		public UserRectF ClientToUser(Rectangle client_rectangle)
		{
			// The location goes through the point conversion (origin and Y flip), while the size
			// is only divided by the factors, so it keeps its sign.
			return new UserRectF(
				ClientToUser((PointF)client_rectangle.Location),
				ClientToUser((SizeF)client_rectangle.Size));
		}
		/// <summary>
		/// Conversion d'un rectangle de l'espace client vers le rectangle utilisateur correspondant dans l'univers.
		/// </summary>
		/// <param name="client_rectangle">Rectangle physique destiné à la conversion.</param>
		/// <returns>Conversion en valeur réelle rectangle utilisateur.</returns>
		public UserRectF ClientToUser(RectangleF client_rectangle)
		{
			return new UserRectF(
				ClientToUser(client_rectangle.Location),
				ClientToUser(client_rectangle.Size));
		}

		/// <summary>
		/// Clonage, implémentation de <see cref="ICloneable"/> interface.
		/// </summary>
		/// <returns>Clone retourné comme type <see cref="Object"/>.</returns>
		object ICloneable.Clone()
		{
			return Clone();
		}
		/// <summary>
		/// Clonage typé: retourne un clone modifiable de type UserZoom.
		/// </summary>
		/// <returns>Clone retournée comme type <see cref="UserZoom"/>.</returns>
		public UserZoom Clone()
		{
			return new UserZoom(this);
		}
		/// <summary>
		/// Retourne la version read-only de l'instance passée en argument.
		/// </summary>
		/// <param name="zoom">Zoom dont l'instance read-only est la réponse.</param>
		/// <returns>Instance read-only attachée à l'instance passée en argument.</returns>
		/// <remarks>
		/// Si l'instance en argument était déjà read-only alors elle est retournée (plutôt que sont équivalent cloné).
		/// </remarks>
		public static UserZoom ReadOnly(UserZoom zoom)
		{
			// A modifiable instance returns its cached view, which shares its parameters, so the
			// view is read-only only for its holder: the source can still change it. A view is
			// returned as itself. A null argument throws NullReferenceException.
			UserZoom result = zoom.m_ReadOnlyInstance;
			if (result == null)
			{
				result = zoom;
			}
			return result;
		}

		/// <summary>
		/// Concaténation de deux zooms. 
		/// La concaténation est associative et non commutative comme pour le produit de deux matrices carrées.
		/// La Résultat est une nouvelle instance modifiable.
		/// </summary>
		/// <param name="left">Premier zoom.</param>
		/// <param name="right">Second zoom.</param>
		/// <returns>Concaténation des zooms.</returns>
		public static UserZoom operator *(UserZoom left, UserZoom right)
		{
			// Horizontally the result maps x as right applied to the output of left. For a left
			// origin of 10 and factor 2 and a right origin of 5 and factor 3, x = 1 gives 5 + 3 *
			// (10 + 2) = 41. The result is a new modifiable instance that shares nothing with
			// either operand.
			return new UserZoom(new PointF(
				left.UserOriginF.X * right.ZoomFactorX + right.UserOriginF.X,
				left.UserOriginF.Y * right.ZoomFactorY + right.UserOriginF.Y),
				left.ZoomFactorX * right.ZoomFactorX,
				left.ZoomFactorY * right.ZoomFactorY);
		}

		/// <summary>
		/// Conversion réel à réel d'une abscisse de l'espace utilisateur vers l'espace cliente.
		/// </summary>
		/// <param name="user_x">Abscisse d'un point utilisateur.</param>
		/// <returns>Abscisse dans l'espace client.</returns>
		private float UserToClientFloatX(float user_x)
		{
			return UserOriginF.X + user_x * ZoomFactorX;
		}
		/// <summary>
		/// Conversion a entier de l'abscisse d'un point utilisateur vers l'espace client.
		/// </summary>
		/// <param name="user_x">Abscisse d'un point utilisateur.</param>
		/// <returns>Abscisse entière dans l'espace client.</returns>
		private int UserToClientIntX(float user_x)
		{
			return ClientFloatToInt(UserToClientFloatX(user_x));
		}
		/// <summary>
		/// Conversion reel a reel de l'ordonnée d'un point utilisateur vers l'espace client.
		/// </summary>
		/// <param name="user_y">Ordonnée d'un point utilisateur.</param>
		/// <returns>Ordonnée dans l'espace client.</returns>
		private float UserToClientFloatY(float user_y)
		{
			// The subtraction inverts the vertical axis: user y grows upward while client y grows
			// downward. Example: origin (100,500) and factor 2 send user (10,10) to client
			// (120,480).
			return UserOriginF.Y - user_y * ZoomFactorY;
		}
		/// <summary>
		/// Conversion entière de l'ordonnée d'un point utilisateur vers l'espace client.
		/// </summary>
		/// <param name="user_y">Ordonnée d'un point utilisateur.</param>
		/// <returns>Ordonnée entière dans l'espace client.</returns>
		private int UserToClientIntY(float user_y)
		{
			return ClientFloatToInt(UserToClientFloatY(user_y));
		}
		/// <summary>
		/// Conversion reel à reel d'une mesure de l'espace utilisateur dans le sens des abscisses 
		/// de distance dans l'espace client.
		/// </summary>
		/// <param name="user_width">Distance dans l'espace utilisateur sur les abscisses.</param>
		/// <returns>Distance dans l'espace client sur les abscisses.</returns>
		private float UserToClientFloatWidth(float user_width)
		{
			return user_width * ZoomFactorX;
		}
		/// <summary>
		/// Conversion entier à entier de la mesure d'une mesure de l'espace utilisateur dans le sens des abscisses 
		/// de distance dans l'espace client.
		/// </summary>
		/// <param name="user_width">Distance dans l'espace utilisateur sur les abscisses.</param>
		/// <returns>Distance dans l'espace client sur les abscisses.</returns>
		private int UserToClientIntWidth(float user_width)
		{
			return ClientFloatToInt(UserToClientFloatWidth(user_width));
		}
		/// <summary>
		/// Conversion reel à reel de la mesure d'une mesure de l'espace utilisateur dans le sens des ordonnées 
		/// de distance dans l'espace client.
		/// </summary>
		/// <param name="user_height">Distance dans l'espace utilisateur sur les ordonnées.</param>
		/// <returns>Distance dans l'espace client sur les ordonnées.</returns>
		private float UserToClientFloatHeight(float user_height)
		{
			return user_height * ZoomFactorY;
		}
		/// <summary>
		/// Conversion entier à entier de la mesure d'une mesure de l'espace utilisateur dans le sens des ordonnées 
		/// de distance dans l'espace client.
		/// </summary>
		/// <param name="user_height">Distance dans l'espace utilisateur sur les ordonnées.</param>
		/// <returns>Distance dans l'espace client sur les ordonnées.</returns>
		private int UserToClientIntHeight(float user_height)
		{
			return ClientFloatToInt(UserToClientFloatHeight(user_height));
		}
		/// <summary>
		/// Conversion reel à reel d'une abscisse de l'espace client vers l'espace utilisateur.
		/// </summary>
		/// <param name="client_x">Abscisse d'un point client.</param>
		/// <returns>Abscisse dans l'espace utilisateur.</returns>
		private float ClientToUserX(float client_x)
		{
			// Nothing stops a zero factor from being set, and float division by zero gives
			// infinity or NaN here rather than an exception.
			return (client_x - UserOriginF.X) / ZoomFactorX;
		}
		/// <summary>
		/// Conversion réel à réel d'une ordonnée de l'espace client vers l'espace utilisateur.
		/// </summary>
		/// <param name="client_y">Ordonnée d'un point client.</param>
		/// <returns>Ordonnée dans l'espace utilisateur.</returns>
		private float ClientToUserY(float client_y)
		{
			return (UserOriginF.Y - client_y) / ZoomFactorY;
		}
		/// <summary>
		/// Conversion reel à reel de la mesure dans l'espace client dans le sens des abscisses vers 
		/// la mesure correspondante dans l'espace utilisateur.
		/// </summary>
		/// <param name="client_width">Distance dans l'espace client dans le sens des abscisses.</param>
		/// <returns>Distance correspondante dans l'espace utilisateur.</returns>
		private float ClientToUserWidth(float client_width)
		{
			return client_width / ZoomFactorX;
		}
		/// <summary>
		/// Conversion reel à reel de la mesure dans l'espace client dans le sens des ordonnées vers 
		/// la mesure correspondante dans l'espace utilisateur.
		/// </summary>
		/// <param name="client_height">Distance dans l'espace client dans le sens des ordonnées</param>
		/// <returns>Distance correspondante dans l'espace utilisateur.</returns>
		private float ClientToUserHeight(float client_height)
		{
			return client_height / ZoomFactorY;
		}
		/// <summary>
		/// Conversion en valeur entière dans l'espace cliente par <see cref="Int32"/>(<param name="value"/>).
		/// </summary>
		/// <param name="value">Valeur flottante dans le client.</param>
		/// <returns>Valeur entière dans le client.</returns>
		private int ClientFloatToInt(float value)
		{
			// The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2; it does not round.
			// NaN or values outside the int range do not throw in an unchecked context, and the
			// result is then unspecified.
			return (int)value;
		}
		/// <summary>
		/// Vérifie que l'instance n'est pas read-only et lève en exception le cas échéant.
		/// </summary>
		/// <exception cref="NotSupportedException">Exception si instance read-only.</exception>
		private void CheckNotReadOnly()
		{
			if (IsReadOnly)
			{
				// The check comes before any write, so a view never alters the parameters it
				// shares with its source.
				throw new NotSupportedException(@"L'instance est en lecture seule.");
			}
		}

		/// <summary>
		/// Paramètres de <see cref="UserZoom"/> en classe privée pour faciliter le transport durant duplication pour read-only.
		/// </summary>
		private class UserZoomParmeters
		{
			/// <summary>
			/// These fields are written in place through either the owner or, for reads, its view,
			/// which both hold the same object.
			/// </summary>
			public float ZoomFactorX;
			public float ZoomFactorY;

			public PointF UserOrigin;

			public UserZoomParmeters(PointF user_origin, float zoom_factor_x, float zoom_factor_y)
			{
				ZoomFactorX = zoom_factor_x;
				ZoomFactorY = zoom_factor_y;
				UserOrigin = user_origin;
			}
			/// <summary>
			/// Every field is a float or the PointF struct, so this copy shares nothing with its
			/// source.
			/// </summary>
			public UserZoomParmeters(UserZoom.UserZoomParmeters parameters)
			{
				ZoomFactorX = parameters.ZoomFactorX;
				ZoomFactorY = parameters.ZoomFactorY;
				UserOrigin = parameters.UserOrigin;
			}
		}

		/// <summary>
		/// Container de tous les paramètres de construction.
		/// </summary>
		UserZoomParmeters m_Parameters;
		/// <summary>
		/// Le pointeur sur l'instance Const si elle existe sinon le pointeur est <c>NULL</c>.
		/// </summary>
		UserZoom m_ReadOnlyInstance;
	}
}
