namespace TalteNex.Mesure.Modele
{
	/// <summary>
	/// The measuring devices, as stored under General/AppareilMesure in the settings (1 when the
	/// setting is absent): the laser meter, the DST360 3D meter and the Leica 3D Disto.
	/// </summary>
	public enum APPAREIL
	{
		TELEMETRE = 1,
		TELEMETRE3D = 2,
		DISTO3D = 3
	}
}
