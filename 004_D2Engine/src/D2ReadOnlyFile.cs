/*
 * Read-only view of a D2File, built entirely by the generic read-only base with the 2D specifics.
 */
using System.Runtime.CompilerServices;

using Commun.MyMath;
using Commun.MyDrawing;
using Commun.Various;

using GenericEngine;

namespace D2Engine
{
	/// <summary>
	/// Fichier Lecture Seule
	/// </summary>
	public sealed class D2ReadOnlyFile : BaseReadOnlyFile<D2Specifics>
	{
		#region constructeurs
		public D2ReadOnlyFile(D2File file)
			: base(file)
		{
		}
		#endregion
	}
}
