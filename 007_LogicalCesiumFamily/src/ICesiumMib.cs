using System;
using System.Collections.Generic;
using CYMETRA;

namespace LogicalCesiumFamily
{
	/// <summary>
	/// Cesium-specific device access. Retrieve* methods read from the device into the mib, and
	/// GetMib* methods return the values the mib holds.
	/// </summary>
	public interface ICesiumMib : ICommonMib
	{
		#region system
		/// <summary>
		/// Quick restart
		/// </summary>
		/// <returns></returns>
		CmdResult QuickRestart();
		/// <summary>
		/// Loads calibration constants from the given file. Polling calls it once after inventory,
		/// with a path chosen from the inventory.
		/// </summary>
		bool ReadConstantConfigFile(string filePath);
		/// <summary>
		/// Uses the same CmdResult error convention as the other commands.
		/// </summary>
		CmdResult SendStandby();

        /// <summary>
        /// Get all constants
        /// </summary>
        /// <returns></returns>
        ConstantPrefs GetConstants();
        /// <summary>
        /// Update MIB number of values in the queue
        /// </summary>
        void SetUpdateView();
        
        /// <summary>
        /// The same monitor instance is captured by Polling at construction.
        /// </summary>
        IMonitor Monitoring { get;}
		#endregion

		#region Relay
		/// <summary>
		/// Retrieve relay
		/// </summary>		
		/// <returns></returns>
		CmdResult RetrieveRelay();
		#endregion

		#region AuxOutput
		/// <summary>
		/// Retrieve Aux Output
		/// </summary>		
		/// <returns></returns>
		CmdResult RetrieveAuxOutput();

		/// <summary>
		/// Set Aux Output
		/// </summary>
		/// <param name="type">Aux Output</param>
		/// <returns></returns>
		CmdResult SendAuxOutput(eSignalType type);
		#endregion

		#region Accuracy
		/// <summary>
		/// Retrieve accuracy
		/// </summary>		
		/// <returns></returns>
		CmdResult RetrieveAccuracy();

		/// <summary>
		/// Set accuracy
		/// </summary>
		/// <param name="accuracy">Accuracy</param>
		/// <returns></returns>
		CmdResult SendAccuracy(double accuracy);
		#endregion

		#region Dac
		/// <summary>
		/// Retrieve dac
		/// </summary>		
		/// <returns></returns>
		CmdResult RetrieveDac();

		/// <summary>
		/// Set dac
		/// </summary>
		/// <param name="type">Type</param>
		/// <param name="value">Value</param>
		/// <returns></returns>
		CmdResult SendDac(eMonitorInfo type, double value);
		#endregion

		#region Adc
		/// <summary>
		/// Retrieve adc
		/// </summary>
		/// <param name="type">Type</param>
		/// <param name="isPolling">Polling</param>
		/// <returns></returns>
		CmdResult RetrieveAdc(eMonitorInfo type, bool isPolling);

		#endregion

		#region DDS profile
		/// <summary>
		/// Retrieve dds profile
		/// </summary>
		/// <returns></returns>
		CmdResult RetrieveDdsProfile();

		/// <summary>
		/// Set dds profile
		/// </summary>
		/// <param name="profile">value</param>
		/// <returns></returns>
		CmdResult SendDdsProfile(int profile);
		#endregion				

		#region Inventory
		/// <summary>
		/// Send inventory
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="str">Value</param>
		/// <returns></returns>
		CmdResult SendName(string name);
		/// <summary>
		/// Writes one inventory field. Na is a valid value of eInventoryName, so callers choose
		/// which field to pass.
		/// </summary>
		CmdResult SendInventory(eInventoryName name, string str);
		#endregion

		#region Frequency
		/// <summary>
		/// Retrieve frequency
		/// </summary>
		/// <returns></returns>
		CmdResult RetrieveFrequency(eMonitorInfo index, bool isPolling);
		#endregion

		#region PID
		/// <summary>
		/// Retrieve pid
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		CmdResult RetrievePid(ePid type);

		/// <summary>
		/// Send the pid
		/// </summary>
		/// <param name="type"></param>
		/// <param name="kp"></param>
		/// <param name="ki"></param>
		/// <param name="kd"></param>
		/// <param name="th"></param>
		/// <param name="st"></param>
		/// <param name="setpoint"></param>
		/// <returns></returns>
		CmdResult SendPid(ePid type, double kp, double ki, double kd, int th, int st, int setpoint);
		#endregion

		#region Get MIB value
		/// <summary>
		/// Get mib pid
		/// </summary>
		/// <param name="pid"></param>
		/// <returns></returns>
        PidValues GetMibPid(ePid pid);

        /// <summary>
        /// Get mib accuracy
        /// </summary>
        /// <returns></returns>
		double GetMibAccuracy();

		/// <summary>
		/// Get mib frequency
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		double GetMibFrequency(eMonitorInfo index);

		/// <summary>
		/// Get mib dds profile
		/// </summary>
		/// <returns></returns>
		int GetMibDdsProfile();
        
        /// <summary>
        /// Get all the dacs in the MIB
        /// </summary>
        /// <returns>A dictionary that match each monitor info with a value</returns>
        Dictionary<eMonitorInfo, double> GetMibDac();
		/// <summary>
        /// Get all adcs in the MIB
		/// </summary>
        /// <returns>A dictionary that match each monitor info with a value</returns>
        Dictionary<eMonitorInfo, double> GetMibAdc();

		/// <summary>
		/// Get mib aux output
		/// </summary>
		/// <returns></returns>
		eSignalType GetMibAuxOutput();
        /// <summary>
        /// Get MIB operational state
        /// </summary>
        /// <returns></returns>
        eOperationalState GetMibOperationalState();
        /// <summary>
        /// Get MIB modulationmode
        /// </summary>
        /// <returns></returns>
		eModulationMode GetMibModulationMode();
		/// <summary>
        /// Get MIB cesium state
		/// </summary>
        /// <returns></returns>
        eCesiumState GetMibCesiumState();
		#endregion
	}
}
