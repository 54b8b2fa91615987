/*
 * Caches the settings of a timing output unit so that a caller can tell when a value actually
 * changes. It holds squelch, type and state for seven outputs; frequency type, line code, framing,
 * AIS, idle code, CRC4, five SA bits and an SSM bit for four outputs; plus one SSM record and a
 * DPLL frequency. Per-output getters and setters take a 1-based output number and subtract one.
 * Almost every setter stores the value only if it differs and returns whether it did.
 * SetOutputState also drives squelch before it stores the state. Fixed option lists for frequency
 * type, code, frame, SSM bit and DPLL frequency are exposed as properties.
 */
using System;
using System.Collections.Generic;

namespace Logical3300Family
{
    public class TELU
    {
        /// <summary>
        /// The three output arrays have seven entries, so outputs 1 to 7 are valid for squelch,
        /// type and state.
        /// </summary>
        private CYMETRA.eOnOff[] outputSq;
        private eOutType[] outputType;
        private eOutState[] outputState;
        /// <summary>
        /// These per-output arrays have four entries, so only outputs 1 to 4 are valid here; output
        /// 5 throws IndexOutOfRangeException even though it is valid for squelch.
        /// </summary>
        private string[] freqType;
        private string[] code;
        private string[] frame;
        private CYMETRA.eOnOff[] ais;
        private int[] idleCode;
        private CYMETRA.eOnOff[] crc4;
        /// <summary>
        /// Holds one list per output, each with five on/off flags that are read and written by
        /// position in SetSaBit and SaBitDifferent.
        /// </summary>
        private List<CYMETRA.eOnOff>[] sabit;
        private string[] ssmBit;
        /// <summary>
        /// SSM is a struct held directly in this field, so the setters below change its members in
        /// place on this object.
        /// </summary>
        private SSM ssm;
        private string dpllFreq;
        private List<string> teluDpllList;
        private List<string> teluFreqTypeList;
        private List<string> e1FrameList;
        private List<string> t1FrameList;
        private List<string> e1CodeList;
        private List<string> t1CodeList;
        private List<string> e1SSMList;
        
		public TELU()
        {
            // Mode starts as NA; the SSM constructor supplies the initial E1 and T1 quality
            // values.
            ssm = new SSM(CYMETRA.eOnOff.NA, "");
            outputSq = new CYMETRA.eOnOff[7] { CYMETRA.eOnOff.NA, CYMETRA.eOnOff.NA, CYMETRA.eOnOff.NA, CYMETRA.eOnOff.NA, CYMETRA.eOnOff.NA, CYMETRA.eOnOff.NA, CYMETRA.eOnOff.NA };
            outputType = new eOutType[7] { eOutType.Na, eOutType.Na, eOutType.Na, eOutType.Na, eOutType.Na, eOutType.Na, eOutType.Na };
            outputState = new eOutState[7] { eOutState.Na, eOutState.Na, eOutState.Na, eOutState.Na, eOutState.Na, eOutState.Na, eOutState.Na }; 
            freqType = new string[4];
			code = new string[4];
			frame = new string[4];
			ais = new CYMETRA.eOnOff[4];
			idleCode = new int[4];
			crc4 = new CYMETRA.eOnOff[4];
			sabit = new List<CYMETRA.eOnOff>[4];
			ssmBit = new string[4];

			// Filling every slot with "NA" or NA means the first setter call with a real value
			// reports a change, and the string fields are never null.
			for( int i=0; i<4; i++ )
			{
				freqType[i]="NA";
				code[i]="NA";
				frame[i]="NA";
				ais[i]=CYMETRA.eOnOff.NA;
				idleCode[i]=0;
				crc4[i]=CYMETRA.eOnOff.NA;
				sabit[i] = new List<CYMETRA.eOnOff> { CYMETRA.eOnOff.NA, CYMETRA.eOnOff.NA, CYMETRA.eOnOff.NA, CYMETRA.eOnOff.NA, CYMETRA.eOnOff.NA };
				ssmBit[i]="NA";
			}

            // Starting with an empty string rather than null lets SetDPLLFreq call dpllFreq.Equals
            // without a null check.
            dpllFreq = string.Empty;

            //DPLL Freq List
            teluDpllList = new List<string>() { "100kHz", "1MHz", "1544kHz", "2048kHz", "5MHz", "10MHz", "25MHz", "50MHz" };
            // These lists are returned by reference through the properties below, so a caller that
            // edits one changes the options seen by every later caller.
            teluFreqTypeList = new List<string>() { "E1", "T1", "2048KHZ" };
            e1CodeList = new List<string>() { "HDB3", "AMI" };
            e1FrameList = new List<string>() { "CAS", "CCS" };
            t1CodeList = new List<string>() { "B8ZS", "AMI" };
            t1FrameList = new List<string>() { "ESF", "D4" };
            e1SSMList = new List<string>() { "SA4", "SA5", "SA6", "SA7", "SA8" };
        }

        /// <summary>
        /// Squelch
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns></returns>
        public CYMETRA.eOnOff GetSquelch(int output)
        {
            // Output numbers are 1-based: output 1 reads index 0 and output 7 reads index 6, while
            // 0 or 8 throws IndexOutOfRangeException.
            return outputSq[output - 1];
        }
        public bool SetSquelch(int output, CYMETRA.eOnOff sq)
        {
            if (outputSq[output - 1] != sq)
            {
                outputSq[output - 1] = sq;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Output Type
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns></returns>
        public eOutType GetOutputType(int output)
        {
            return outputType[output - 1];
        }
        public bool SetOutputType(int output, eOutType type)
        {
            if (outputType[output - 1] != type)
            {
                outputType[output - 1] = type;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Output State
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        public eOutState GetOutputState(int output)
        {
            return outputState[output - 1];
        }

        /// <summary>
        /// Squelch is updated before the state comparison and its result is discarded. For example,
        /// if the state is already Squelched but squelch is Off, squelch becomes On and the method
        /// still returns false. The return value reports only the state change.
        /// </summary>
        public bool SetOutputState(int output, eOutState state)
        {
            //Set Squelch
            SetOutputSquelch(output, state);

            if (outputState[output - 1]!=state)
            {
                outputState[output - 1] = state;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// If output state is squelch than also squelch
        /// </summary>
        /// <param name="output">output number</param>
        /// <param name="state">output state</param>
        private void SetOutputSquelch(int output, eOutState state)
        {
            // A squelched state maps to squelch On, and every other state, including Na, maps to
            // Off.
            bool sq = state == eOutState.Squelched;

            if (sq)
                SetSquelch(output, CYMETRA.eOnOff.On);
            else
                SetSquelch(output, CYMETRA.eOnOff.Off);
        }

        /// <summary>
        /// TELU Frequency Type
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns></returns>
        public string GetFreqType(int output)
        {
            // Valid only for outputs 1 to 4, because the array has four entries.
            return freqType[output - 1];
        }
        public bool SetFreqType(int output, string freq)
        {
            if (freqType[output - 1] != freq)
            {
                freqType[output - 1] = freq;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Get TELU Frequenct Type list
        /// </summary>
        public List<string> FreqTypeList
        {
            get { return teluFreqTypeList; }
        }

        /// <summary>
        /// Get e1 Frame list
        /// </summary>
        public List<string> E1FrameList
        {
            get { return e1FrameList; }
        }

        /// <summary>
        /// Get T1 Frame List
        /// </summary>
        public List<string> T1FrameList
        {
            get { return t1FrameList; }
        }

        /// <summary>
        /// Get E1 Code List
        /// </summary>
        public List<string> E1CodeList
        {
            get { return e1CodeList; }
        }

        /// <summary>
        /// Get T1 Code List
        /// </summary>
        public List<string> T1CodeList
        {
            get { return t1CodeList; }
        }

        /// <summary>
        /// Get E1 SSM List
        /// </summary>
        public List<string> E1SSMList
        {
            get { return e1SSMList; }
        }

        /// <summary>
        /// Code HDB3 / AMI for Frequency type E1 and B8ZS / AMI for T1
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns></returns>
        public string GetCode(int output)
        {
            return code[output - 1];
        }
		/// <summary>
		/// The parameter shares the field's name, so this.code is needed to reach the stored array.
		/// </summary>
		public bool SetCode( int output, string code )
        {
			if( this.code[output-1]!=code )
           {
				this.code[output-1]=code;
                return true;
           }
            return false;
        }

        /// <summary>
        /// Frame type that is CAS, CCS, ESF, D4
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns></returns>
        public string GetFrame(int output)
        {
            return frame[output - 1];
        }
		public bool SetFrame( int output, string frame )
        {
			if( this.frame[output-1]!=frame )
           {
				this.frame[output-1]=frame;
                return true;
           }
           else
                return false;
        }

        /// <summary>
        /// Set AIS Type ON/OFF
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns></returns>
        public CYMETRA.eOnOff GetAIS(int output)
        {
            return ais[output - 1];
        }
		public bool SetAIS( int output, CYMETRA.eOnOff ais )
        {
			if( this.ais[output-1]!=ais )
           {
				this.ais[output-1]=ais;
                return true;
           }
           else
                return false;
        }

        /// <summary>
        /// Set idle code for E1 or T1
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns></returns>
        public int GetIdleCode(int output)
        {
            return idleCode[output - 1];
        }
		public bool SetIdleCode( int output, int idleCode )
        {
			if( this.idleCode[output-1]!=idleCode )
           {
				this.idleCode[output-1]=idleCode;
                return true;
           }
           else
                return false;
        }

        /// <summary>
        /// Set CRC4 ON/OFF
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns></returns>
        public CYMETRA.eOnOff GetCRC4(int output)
        {
            return crc4[output - 1];
        }
		public bool SetCRC4( int output, CYMETRA.eOnOff crc4 )
        {
			if( this.crc4[output-1]!=crc4 )
           {
				this.crc4[output-1]=crc4;
                return true;
           }
           else
                return false;
        }

        /// <summary>
        /// SA bit
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns></returns>
        public List<CYMETRA.eOnOff> GetSaBit(int output)
        {
            // Returns the stored list itself, so editing it changes this object without any setter
            // reporting a change.
            return sabit[output - 1];
        }
		public bool SetSaBit( int output, List<CYMETRA.eOnOff> sabit )
        {
			bool changed = false;
			// Compares the first five positions and copies each one that differs into the existing
			// stored list. Example: stored NA,NA,NA,NA,NA with input On,Off,NA,NA,NA writes two
			// entries and returns true. The input needs at least five entries or
			// ArgumentOutOfRangeException is thrown; any extra entries are ignored.
			for(int i=0; i <5; i++)
			{
				if(this.sabit[output-1][i]!=sabit[i])
				{
					this.sabit[output-1][i]=sabit[i];
					changed=true;
				}
			}
			return changed;
        }

        /// <summary>
		/// SA Bit
        /// </summary>
        /// <param name="output">Output number</param>
        /// <param name="sabit">user input sabit</param>
        /// <returns></returns>
		public bool SaBitDifferent( int output, List<CYMETRA.eOnOff> sabit )
        {
			// Runs the same five-position comparison as SetSaBit without writing anything, and
			// returns true at the first difference.
			for(int i=0; i<5; i++)
			{
				if(this.sabit[output-1][i]!=sabit[i])
				{
					return true;
				}
			}
			return false;
        }

        /// <summary>
        /// Set SSM bit
        /// </summary>
        /// <param name="output">output number</param>
        /// <returns></returns>
        public string GetSSMBit(int output)
        {
            return ssmBit[output - 1];
        }
        public bool SetSSMBit(int output, string bit)
        {
            if (ssmBit[output - 1] != bit)
            {
                ssmBit[output - 1] = bit;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// SSM Mode Enable/Disable
        /// </summary>
        public SSM Ssm
        {
            // Because SSM is a struct, this returns a copy, and changing that copy's fields does
            // not affect the stored record; changes must go through the SetSSM methods.
            get { return ssm; }
        }
        public bool SetSSMMode(CYMETRA.eOnOff mode)
        {
            if (ssm.Mode != mode)
            {
                // Assigning through the field, not the property, changes the stored struct in
                // place.
                ssm.Mode = mode;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// DPLL Freq
        /// </summary>
        public string DPLLFreq
        {
            get { return dpllFreq; }
        }

        /// <summary>
        /// Get DPLL FREQ List
        /// </summary>
        public List<string> DPLLFreqList
        {
            get { return teluDpllList; }
        }

        public bool SetDPLLFreq(string freq)
        {
            // Uppercase K and Z are lowered so that device text such as "10MHZ" becomes "10MHz"
            // and matches the DPLLFreqList spelling. Other letters keep their case, and a null
            // argument throws NullReferenceException.
            string tempFreq = freq.Replace("K", "k").Replace("Z", "z");
            //Not same then set
            if(!dpllFreq.Equals(tempFreq))
            {
                dpllFreq = tempFreq;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Set SSM Quality E1 and T1
        /// </summary>
        /// <param name="e1Ql">QL Value</param>
        /// <param name="t1Ql">QL Value</param>
        /// <returns></returns>
        public bool SetSSMQuality(string e1Ql, string t1Ql)
        {
            // Writes only the quality that differs and returns true if either one did. Example:
            // with E1 unchanged and T1 different, only T1Quality is written and the result is
            // true.
            if (!ssm.E1Quality.Equals(e1Ql) || !ssm.T1Quality.Equals(t1Ql))
            {
                if(!ssm.E1Quality.Equals(e1Ql))
                {
                    ssm.E1Quality = e1Ql;
                }
                if (!ssm.T1Quality.Equals(t1Ql))
                {
                    ssm.T1Quality = t1Ql;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// The same change-reporting pattern as the quality setters, applied to the default quality
        /// only.
        /// </summary>
        public bool SetSSMDefaultQL(string defQl)
        {
            if(!ssm.DefaultQuality.Equals(defQl))
            {
                ssm.DefaultQuality = defQl;
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Value type, so every assignment or property read copies all four fields.
    /// </summary>
    public struct SSM
    {
        public CYMETRA.eOnOff Mode;
        public string DefaultQuality;
        public string E1Quality;
        public string T1Quality;

        /// <summary>
        /// Takes the mode and default quality from the caller but always starts E1 and T1 quality
        /// at the fixed values set below.
        /// </summary>
        public SSM(CYMETRA.eOnOff mode, string defaultQl)
        {
            Mode = mode;
            DefaultQuality = defaultQl;
            E1Quality = "DNU";
            T1Quality = "DUS";
        }
    }
}
