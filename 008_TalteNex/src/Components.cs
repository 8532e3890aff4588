using System;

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

	/// <summary>
	/// Measuring device chosen in the settings ("General" / "AppareilMesure").
	/// </summary>
	public enum TypeAppareilMesureTelemetre
	{
		TAMT_OLD = 0,        // DISTO on a serial or Bluetooth COM port (Telemetre)
		TAMT_BT_SMART = 1,   // DISTO Bluetooth Smart (Telemetre)
		TAMT_3D = 2,         // DST360 keyboard wedge (Telemetre3D)
		TAMT_DISTO = 3       // Leica 3D Disto (Disto3D)
	}
}
