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
		Monitoring = -3,
		Monitor = Monitoring,
		READ_ONLY = Monitoring,
		Client = Monitoring,
		None = Monitoring,
		Basic = Monitoring,
		/// <summary>
		/// Restricted GPS view of the cesium clock.
		/// </summary>
		Gps = -2,
		/// <summary>
		/// The cesium clock's standard mode: no monitoring, no DAC/ADC access.
		/// </summary>
		StandardMode = -1,
		/// <summary>
		/// Standard is zero and is the default mode.
		/// </summary>
		Standard = 0,
		Assistant = Standard,
		OPERATOR = Standard,
		USER = Standard,
		Stand_Alone = Standard,
		Expert = 1,
		EngineerMode = Expert,
		UMOSA4300Eng = Expert,
		USER_DEVEL_EXPERT = Expert,
		Admin = Expert,
		/// <summary>
		/// From Debug up the Production, debug log and communication viewer plug-ins are shown.
		/// </summary>
		Debug = 2,
		eDeveloper = Debug,
		/// <summary>
		/// The factory line: fewer windows than Production, slower polling.
		/// </summary>
		Factory = 3,
		Manufacturing = Factory,
		Production = 4,
		ProductionMode = Production,
		USERMODE_PRODUCTION = Production,
		Development = Production,
		FULL_CONTROL = Production,
		HP = Production,
		Server_Operations = Production
	}
}
