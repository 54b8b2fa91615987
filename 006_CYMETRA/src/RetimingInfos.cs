/*
 * Holds retiming state for four circuits in parallel arrays of length 4: line code, time base,
 * slip error rate, slip measurement validity and value, bypass state and forced bypass, three
 * operational states and an administrative state. Every accessor takes a 1-based number n and uses
 * slot n-1. Numbers outside 1 to 4 are rejected, and all accessors but GetCircuitAdmState write a
 * debug log entry with the current stack trace. Getters return false and fill their outputs with
 * Na or 0 on a bad number. Setters return true only when the stored value actually changed, so
 * false covers both a bad number and an unchanged value.
 */
using System;

// Class holds all the Retiming info for an interface item
namespace CYMETRA
{
	public class RetimingInfos : CMObject, IRetimingInfos
	{
		/// <summary>
		/// Indexed by input number minus one, as GetInputCode and SetInputCode use it.
		/// </summary>
		private eCode[] eRTUInputCode;
		private int[] iRTUSlipErrorRate;
		/// <summary>
		/// Written by SetTimeBase per input number but read by GetSlipErrorRate per circuit number,
		/// so input n and circuit n share slot n-1.
		/// </summary>
		private eTimeBase[] eRTUTimeBase;
		private eRTUValidMeasur[] eRTUVldMeasur;
		private int[] iRTUSlipValue;
		/// <summary>
		/// Reported by GetByPass as bypassState; the next array, eRTUBypassForced, is reported as
		/// bypassUser.
		/// </summary>
		private eOnOff[] eRTUBypassState;
		private eOnOff[] eRTUBypassForced;
		private eRTUOpState[] eRTUInputOpState;		// operational state of input slip circuit
		private eRTUOpState[] eRTUOutputOpState;	// operational state of output slip circuit
		private eRTUOpState[] eRTUCircuitOpState;	// operational state of circuit (whole circuit)
		private eAdmState[] eRTUCircuitAdmState;

		public RetimingInfos(IDebugLog debugLog) : base(debugLog)
		{
			// Stores the executing assembly's name in the inherited AsmName.
			AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
			// Every array has length 4, which limits the valid numbers to 1 through 4 in all
			// bounds checks.
			eRTUInputCode = new eCode[4];
			eRTUTimeBase = new eTimeBase[4];
			iRTUSlipErrorRate = new int[4];
			eRTUVldMeasur = new eRTUValidMeasur[4];
			iRTUSlipValue = new int[4];
			eRTUBypassForced = new eOnOff[4];
			eRTUBypassState = new eOnOff[4];
			eRTUInputOpState = new eRTUOpState[4];
			eRTUOutputOpState = new eRTUOpState[4];
			eRTUCircuitOpState = new eRTUOpState[4];
			eRTUCircuitAdmState = new eAdmState[4];

			// Starts each slot as unknown: Na for enumerations and 0 for the slip counts, so any
			// getter called before a Set returns these.
			for (int i = 0; i < 4; i++)
			{
				eRTUInputCode[i] = eCode.Na;
				eRTUTimeBase[i] = eTimeBase.Na;
				iRTUSlipErrorRate[i] = 0;
				eRTUVldMeasur[i] = eRTUValidMeasur.Na;
				iRTUSlipValue[i] = 0;
				eRTUBypassForced[i] = eOnOff.NA;
				eRTUBypassState[i] = eOnOff.NA;
				eRTUInputOpState[i] = eRTUOpState.Na;
				eRTUOutputOpState[i] = eRTUOpState.Na;
				eRTUCircuitOpState[i] = eRTUOpState.Na;
				eRTUCircuitAdmState[i] = eAdmState.Na;
			}
		}

		public bool GetInputCode(int input, out eCode code)
		{
			// Example: input 1 reads slot 0 and input 4 reads slot 3; input 0 or 5 logs, sets code
			// to Na and returns false.
			if ((input < 1) || (input > eRTUInputCode.Length))
			{
				AddDebugLog("Invalid input number", Environment.StackTrace);
				code = eCode.Na;
				return (false);
			}
			code = eRTUInputCode[input - 1];
			return (true);
		}

		public bool SetInputCode(int input, eCode code)
		{
			if ((input < 1) || (input > eRTUInputCode.Length))
			{
				AddDebugLog("Invalid input number", Environment.StackTrace);
				return (false);
			}
			// Example: the slot holds AMI; setting AMI returns false and leaves it, while setting
			// HDB3 stores it and returns true, letting callers act only on real changes.
			if (eRTUInputCode[input - 1] != code)
			{
				eRTUInputCode[input - 1] = code;
				return (true);
			}
			return (false);
		}

		public bool GetOpState(int circuit, out eRTUOpState inputOpState, out eRTUOpState outputOpState, out eRTUOpState circuitOpState)
		{
			// Checks against all three arrays; since each has length 4, the valid range is still 1
			// to 4.
			if ((circuit < 1) || (circuit > eRTUInputOpState.Length) || (circuit > eRTUOutputOpState.Length) || (circuit > eRTUCircuitOpState.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				inputOpState = eRTUOpState.Na;
				outputOpState = eRTUOpState.Na;
				circuitOpState = eRTUOpState.Na;
				return (false);
			}
			inputOpState = eRTUInputOpState[circuit - 1];
			outputOpState = eRTUOutputOpState[circuit - 1];
			circuitOpState = eRTUCircuitOpState[circuit - 1];
			return (true);
		}

		public bool GetCircuitAdmState(int circuit, out eAdmState admState)
		{
			// Unlike the other accessors, a bad circuit number here returns false without a debug
			// log entry.
			if ((circuit < 1) || (circuit > eRTUCircuitAdmState.Length))
			{
				admState = eAdmState.Na;
				return (false);
			}
			admState = eRTUCircuitAdmState[circuit - 1];
			return (true);
		}

		public bool GetSlipErrorRate(int circuit, out eTimeBase timeBase, out int ser)
		{
			// Returns the pair written by SetTimeBase and SetSlipErrorRate; each is set
			// separately, so one may be updated while the other still holds Na or 0.
			if ((circuit < 1) || (circuit > eRTUTimeBase.Length) || (circuit > iRTUSlipErrorRate.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				timeBase = eTimeBase.Na;
				ser = 0;
				return (false);
			}
			timeBase = eRTUTimeBase[circuit - 1];
			ser = iRTUSlipErrorRate[circuit - 1];
			return (true);
		}

		public bool SetSlipErrorRate(int circuit, int ser)
		{
			if ((circuit < 1) || (circuit > iRTUSlipErrorRate.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				ser = 0;
				return (false);
			}
			if (iRTUSlipErrorRate[circuit - 1] != ser)
			{
				iRTUSlipErrorRate[circuit - 1] = ser;
				return (true);
			}
			return (false);
		}

		public bool SetTimeBase(int input, eTimeBase timebase)
		{
			if ((input < 1) || (input > eRTUTimeBase.Length))
			{
				AddDebugLog("Invalid input number", Environment.StackTrace);
				return (false);
			}
			if (eRTUTimeBase[input - 1] != timebase)
			{
				eRTUTimeBase[input - 1] = timebase;
				return (true);
			}
			return (false);
		}

		/// <summary>
		/// Pairs the measurement validity from SetValidMeasure with the slip value from
		/// SetSlipValue.
		/// </summary>
		public bool GetSlipState(int circuit, out eRTUValidMeasur state, out int value)
		{
			if ((circuit < 1) || (circuit > eRTUVldMeasur.Length) || (circuit > iRTUSlipValue.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				state = eRTUValidMeasur.Na;
				value = 0;
				return (false);
			}
			state = eRTUVldMeasur[circuit - 1];
			value = iRTUSlipValue[circuit - 1];
			return (true);
		}

		public bool GetByPass(int circuit, out eOnOff bypassUser, out eOnOff bypassState)
		{
			if ((circuit < 1) || (circuit > eRTUBypassForced.Length) || (circuit > eRTUBypassState.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				bypassUser = eOnOff.NA;
				bypassState = eOnOff.NA;
				return (false);
			}
			// bypassUser comes from the forced array written by SetBypassForced, and bypassState
			// comes from SetBypassState.
			bypassUser = eRTUBypassForced[circuit - 1];
			bypassState = eRTUBypassState[circuit - 1];
			return (true);
		}

		public bool SetValidMeasure(int circuit, eRTUValidMeasur valid)
		{
			if ((circuit < 1) || (circuit > eRTUVldMeasur.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				return (false);
			}
			if (eRTUVldMeasur[circuit - 1] != valid)
			{
				eRTUVldMeasur[circuit - 1] = valid;
				return (true);
			}
			return (false);
		}

		public bool SetSlipValue(int circuit, int slip)
		{
			if ((circuit < 1) || (circuit > iRTUSlipValue.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				return (false);
			}
			if (iRTUSlipValue[circuit - 1] != slip)
			{
				iRTUSlipValue[circuit - 1] = slip;
				return (true);
			}
			return (false);
		}

		public bool SetBypassState(int circuit, eOnOff bypass)
		{
			if ((circuit < 1) || (circuit > eRTUBypassState.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				return (false);
			}
			if (eRTUBypassState[circuit - 1] != bypass)
			{
				eRTUBypassState[circuit - 1] = bypass;
				return (true);
			}
			return (false);
		}

		public bool SetBypassForced(int circuit, eOnOff forced)
		{
			if ((circuit < 1) || (circuit > eRTUBypassForced.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				return (false);
			}
			if (eRTUBypassForced[circuit - 1] != forced)
			{
				eRTUBypassForced[circuit - 1] = forced;
				return (true);
			}
			return (false);
		}

		/// <summary>
		/// Each of the three op-state setters updates one of the arrays that GetOpState reads
		/// together.
		/// </summary>
		public bool SetInputOpState(int circuit, eRTUOpState state)
		{
			if ((circuit < 1) || (circuit > eRTUInputOpState.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				return (false);
			}
			if (eRTUInputOpState[circuit - 1] != state)
			{
				eRTUInputOpState[circuit - 1] = state;
				return (true);
			}
			return (false);
		}

		public bool SetOutputOpState(int circuit, eRTUOpState state)
		{
			if ((circuit < 1) || (circuit > eRTUOutputOpState.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				return (false);
			}
			if (eRTUOutputOpState[circuit - 1] != state)
			{
				eRTUOutputOpState[circuit - 1] = state;
				return (true);
			}
			return (false);
		}

		public bool SetCircuitOpState(int circuit, eRTUOpState state)
		{
			if ((circuit < 1) || (circuit > eRTUCircuitOpState.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				return (false);
			}
			if (eRTUCircuitOpState[circuit - 1] != state)
			{
				eRTUCircuitOpState[circuit - 1] = state;
				return (true);
			}
			return (false);
		}

		/// <summary>
		/// Follows the same change-detecting pattern; GetCircuitAdmState reads the new state back.
		/// </summary>
		public bool SetCircuitAdmState(int circuit, eAdmState state)
		{
			if ((circuit < 1) || (circuit > eRTUCircuitAdmState.Length))
			{
				AddDebugLog("Invalid circuit number", Environment.StackTrace);
				return (false);
			}
			if (eRTUCircuitAdmState[circuit - 1] != state)
			{
				eRTUCircuitAdmState[circuit - 1] = state;
				return (true);
			}
			return (false);
		}
	}
}
