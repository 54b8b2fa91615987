/*
 * Declares the string-level device commands: each retrieve hands raw text back through out
 * parameters and each send takes its values already formatted as strings, with success or failure
 * reported as a CmdResult.
 */
using CYMETRA;

namespace LogicalCesiumFamily
{
	/// <summary>
	/// Raw commands sent to the device
	/// </summary>
	public interface IRawCommand
	{
		CmdResult RetrieveDac(out string[] dac);
		CmdResult RetrieveInventory(out string[] inv);
		CmdResult RetrieveDacSettings(int number, out string dac);
		CmdResult RetrieveAccuracy(out string accuracy);
		CmdResult RetrieveEEPROM(int number, out string eew);
		CmdResult RetrievePid(ePid type, out string[] pid);
		CmdResult SendInventory(eInventoryName name, string str);
		CmdResult SendDacSettings(int number, string str);
		CmdResult SendAccuracy(string accuracy);
		CmdResult SendEEPROM(int number, string eeprom);
		CmdResult SendPid(ePid type, string kp, string ki, string kd, string th, string st, string setpoint);
	}
}
