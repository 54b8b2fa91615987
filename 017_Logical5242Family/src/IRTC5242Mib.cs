/*
 * Declares the key enumerations for the 5242 window entries, alarms, events and inventory fields,
 * and the MIB interface that adds to the common MIB a call sending one inventory field as text.
 */
using CYMETRA;

namespace Logical5242Family
{
	/// <summary>
	/// defines the keys to corresponding MIB values
	/// </summary>
	public enum eWindow5242Key
	{
		ALARM_MASK_KEY = 0,
		RTU_CHANNEL1_DETAILS_KEY,
		RTU_CHANNEL2_DETAILS_KEY,
		RTU_CHANNEL3_DETAILS_KEY,
		RTU_CHANNEL4_DETAILS_KEY,
		SET_INVENTORY_KEY,
		Na
	};

	public enum eAlarmKey5242
	{
		NO_REFERENCE_SIGNAL_KEY = 0,
		OUTPUT_SIGNAL_FAILURE_KEY,
		BYPASS_ACTIVE_KEY,
		SLIP_OVERFLOW_KEY,
		SLIP_ERROR_RATE_EXCEEDED_KEY,
		INPUT_SIGNAL_FAILURE_KEY,
		TILE_SET_FAILURE_KEY,
		Na
	};

	public enum eEventKey5242
	{
		LOSS_OF_COMM_KEY = 0,
		Na
	}

    public enum eInventoryType
    {
		SERIAL_NUMBER,
		DATE_OF_TEST,
		VERSION_OF_TEST_SYSTEM,
		/// <summary>
		/// NOT_SET is the value SetInventoryDetails.ApplyChange starts from before it picks one of
		/// the three real fields.
		/// </summary>
		NOT_SET
    }

	public interface IRTC5242Mib : CYMETRA.ICommonMib
	{
		CYMETRA.CmdResult SendInventory(eInventoryType type, string info);
	}
}
