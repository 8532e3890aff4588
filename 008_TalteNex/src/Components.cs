using System;
using XatiX;

namespace TalteNex
{

	#region Délégués

	public delegate void delegateAppareil3DReception(InfosLeica3D i);
	public delegate void delegateTelemetreReception(Double d,int i);
	public delegate void onclick_delegate(Object sender, EventArgs e);
	/// <summary>
	/// Unlike onclick_delegate, this passes only the sender, with no event arguments.
	/// </summary>
	public delegate void onupdate_delegate(Object sender);

	#endregion
}
