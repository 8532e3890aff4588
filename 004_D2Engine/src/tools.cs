/*
 * Empty public class with only a parameterless constructor; it holds no state.
 */
using Commun.MyMath;
using Commun.MyDrawing;
using Commun.Various;

using GenericEngine;

namespace D2Engine
{
	/// <summary>
	/// Outils
	/// </summary>
	public sealed class Tools
	{
		#region constructeurs
		public	Tools() 
		{
		}
		#endregion
	}
}
