namespace CYMETRA
{
	/// <summary>
	/// User modes in rising order of privilege: the gates compare with >=.
	/// The parts name the same modes in their own words; each alias stands for the mode it means.
	/// </summary>
	public enum eUserMode
	{
		/// <summary>
		/// Observer modes: read only, no graphs, light polling.
		/// </summary>
		Monitoring = -2,
		Monitor = Monitoring,
		READ_ONLY = Monitoring,
		Client = Monitoring,
		None = Monitoring,
		Basic = Monitoring,
		/// <summary>
		/// Restricted GPS view of the cesium clock.
		/// </summary>
		Gps = -1,
		/// <summary>
		/// Standard is zero and is the default mode.
		/// </summary>
		Standard = 0,
		Assistant = Standard,
		OPERATOR = Standard,
		USER = Standard,
		StandardMode = Standard,
		Stand_Alone = Standard,
		Expert = 1,
		EngineerMode = Expert,
		UMOSA4300Eng = Expert,
		USER_DEVEL_EXPERT = Expert,
		Debug = 2,
		Development = Debug,
		eDeveloper = Debug,
		FULL_CONTROL = Debug,
		Production = 3,
		FACTORY = Production,
		Factory = Production,
		Manufacturing = Production,
		ProductionMode = Production,
		USERMODE_PRODUCTION = Production,
		HP = Production,
		Server_Operations = Production
	}
}
