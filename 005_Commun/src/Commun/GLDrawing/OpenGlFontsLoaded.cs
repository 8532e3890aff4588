/*
 * Groups two public ArrayLists, m_fonts and m_fontOutLines. These are the values stored in
 * OpenGLGraphics.contextFontsMap.
 */
using System.Collections;
using Commun.MyDrawing;
using Commun.MyMath;
using Commun.Various;
using vc.cppcli.modopts;

namespace Commun.GLDrawing
{
	internal class OpenGlFontsLoaded
	{
		public ArrayList m_fonts;

		public ArrayList m_fontOutLines;
	}
}
