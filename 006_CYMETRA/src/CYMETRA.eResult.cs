namespace CYMETRA
{
	/// <summary>
	/// Command outcome codes; OK is zero, so a default-initialised result reads as success. Members
	/// take implicit sequential values, so insert new codes only before Na.
	/// </summary>
	public enum eResult
	{
		OK,
		SYNTAX_ERROR,
		UNKNOWN_CMD,
		PARAM_ERROR,
		TIMEOUT,
		NOT_OK,
		PARAM_MISSING,
		PARITY_ERROR,
		DWNLD_IN_PROGRESS,
		CHECKSUM_ERROR,
		MONITOR_FILE_ERROR,
		NTP_NOT_ALIVE,
		SESSION_ALREADY_EXIST,
		INVALID_USER,
		INVALID_PASSWORD,
		NO_ACCESS,
		SAME_USER_ERROR,
		USER_ALREADY_EXIST,
		USER_LIST_FULL,
		USER_NOT_FOUND,
		INVALID_CRC,
		NTP_NOT_ENABLED,
		CORE_NOT_READY,
		TCP_LINK_DOWN,
		NTP_IS_ENABLED,
		NO_SESSION,
		MON_FILE_ERROR,
		SOCKET_RECEIVE_FAILED,
		ANSWER_BAD_TERMINATION,
		CONNECTION_LOST,
		FULL,
		KO,
		NO_DATA_AVAILABLE,
		INTERNAL_ERROR,
		NOT_ENOUGH_PRIVILEGE,
		UNKNOWN_ERROR,
		NO_DATA_RECEIVED,
		INVALID_COMMAND,
		LOGIN_FAILED,
		OPERATION_FAILED,
		/// <summary>
		/// Na closes the list and serves as the not-applicable value.
		/// </summary>
		Na
	}
}
