namespace CYMETRA
{
	/// <summary>
	/// Declared from least to most authority, with ReadOnly as the default.
	/// </summary>
	public enum eUserAuthority
	{
		ReadOnly,
		Standard,
		Monitor,
		Administrator,
		// The parts' names for the same four levels (users maintenance, operations, engineer,
		// admin): the plain user and technician edit at Standard, engineering and development
		// work needs Monitor, more than development is Administrator.
		maintenance = ReadOnly,
		operations = Standard,
		USER = Standard,
		User = Standard,
		Tech = Standard,
		Technician = Standard,
		Technicien = Standard,
		TesterLevel = Standard,
		engineer = Monitor,
		EngLevel = Monitor,
		DevLevel = Monitor,
		Presetter = Monitor,
		admin = Administrator,
		UA_SUPER_ADMIN = Administrator
	}
}
