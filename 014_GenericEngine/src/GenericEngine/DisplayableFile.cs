//
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
// Ajouter référence à MyMath
using Commun.MyDrawing;
using Commun.MyMath;
using Commun.Various;

namespace GenericEngine
{
	// DisplayableFile
	public abstract class DisplayableFile
	{
		// interface

		// is attached
		public abstract bool IsAttached { get ; }
		// attach (clear previous attachment)
		public abstract void AttachTo( Display display ) ;
		// detach
		public abstract void DetachAll() ;

		// private section

		// for internal use only
		internal abstract bool IsValid { get ; }

		// render
		internal abstract void Render( BaseView view, Graphics graphics, UserZoom zoom, Vect2DCollection[] clippingPolygons ) ;
	}
	// DisplayableFile
}
