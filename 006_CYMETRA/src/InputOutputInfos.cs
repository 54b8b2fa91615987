using System;
using System.Reflection;


namespace CYMETRA
{
    /// <summary>
    /// This class contains the infos of the Input and Output ports and the antenna state.
    /// </summary>
    public class InputOutputInfos : CYMETRA.CMObject, IInputOutputInfos
    {
        #region Fields

        /// <summary>
        /// The current Wait To Restore.
        /// </summary>
        private int iWtr;
        /// <summary>
        /// The current WTR of each input.
        /// </summary>
        private int[] iRemWtr;

        /// <summary>
        /// The antenna state.
        /// </summary>
        private eAntennaState antState;

        /// <summary>
        /// The opstate of each input.
        /// </summary>
        private eInputOpState[] inOpState;

        /// <summary>
        /// The admstate of each input.
        /// </summary>
        private eAdmState[] inAdmState;

        /// <summary>
        /// The code of each input.
        /// </summary>
        private eCode[] inCode;

        /// <summary>
        /// The frequency type of each input.
        /// </summary>
        private eFreqType[] inFreqType;

        /// <summary>
        /// The auxiliary frequency of each input.
        /// </summary>
        private eFreq[] auxInFrequency;

        /// <summary>
        /// The input type of each input.
        /// </summary>
        private eInputType[] inputType;

        /// <summary>
        /// The Input Frame.
        /// </summary>
        private eFrame[] inputFrame;

        /// <summary>
        /// The Input CRC.
        /// </summary>
        private eOnOff[] inputCrc;

        /// <summary>
        /// The operational state of each output.
        /// </summary>
        private eOutputState[] outState;

        /// <summary>
        /// The mode of each output.
        /// </summary>
        private eOutputSignalType[] outSignalType;

        /// <summary>
        /// The frequency type of each output.
        /// </summary>
        private eFreqType[] outType;

        /// <summary>
        /// The frequency of each output.
        /// </summary>
        private double[] outFrequency;

        /// <summary>
        /// The squelch state of each output.
        /// </summary>
        private eOnOff[] outSquelch;

        /// <summary>
        /// The ouput signal code.
        /// </summary>
        private eCode[] outCode;

        /// <summary>
        /// The output signal frame.
        /// </summary>
        private eFrame[] outFrame;

        /// <summary>
        /// The output idle code.
        /// </summary>
        private int[] outIdleCode;

        /// <summary>
        /// The output CRC4.
        /// </summary>
        private eOnOff[] outCrc4;

        /// <summary>
        /// The Alarm Indication Signal.
        /// </summary>
        private eOnOff[] outAis;

        /// <summary>
        /// The Sa4 Bit.
        /// </summary>
        private eSaBit[] outSa4Bit;

        /// <summary>
        /// The Sa5 Bit.
        /// </summary>
        private eSaBit[] outSa5Bit;

        /// <summary>
        /// The Sa6 Bit.
        /// </summary>
        private eSaBit[] outSa6Bit;

        /// <summary>
        /// The Sa7 Bit.
        /// </summary>
        private eSaBit[] outSa7Bit;

        /// <summary>
        /// The Sa8 Bit.
        /// </summary>
        private eSaBit[] outSa8Bit;

        /// <summary>
        /// The SSM mode.
        /// </summary>
        private eSSMMode ssmMode;

        /// <summary>
        /// The input quality.
        /// </summary>
        private eQuality[] inputQuality;

        /// <summary>
        /// The output quality.
        /// </summary>
        private eQuality[] outputQuality;

        /// <summary>
        /// The forced input quality.
        /// </summary>
        private eQuality[] inputForcedQuality;

        /// <summary>
        /// The forced output quality.
        /// </summary>
        private eQuality[] outputForcedQuality;

        /// <summary>
        /// The unknown map quality.
        /// </summary>
        private eQuality unknownMapQuality;

        /// <summary>
        /// The input SSM Bit.
        /// </summary>
        private eSaInBit[] inputSSMBit;

        /// <summary>
        /// The holdover quality.
        /// </summary>
        private eQuality holdoverQuality;
        #endregion

        /// <summary>
        /// The priority of each input.
        /// </summary>
        private int[] pri;

        #region SYNCHRO Fields

        /// <summary>
        /// The pps input polarity of each output port.
        /// </summary>
        private bool[] ppsInputPolarity;

        /// <summary>
        /// The pps output polarity of each output port.
        /// </summary>
        private bool[] ppsOutputPolarity;

        /// <summary>
        /// The pps output width of each output port.
        /// </summary>
        private int[] ppsOutputWidth;

        /// <summary>
        /// The pps output delay of each output port.
        /// </summary>
        private int[] ppsOutputDelay;

        // < Input and Output Informations
        private static event WTRChangedEventHandler WTRChanged;
        /// <summary>
        /// Every per-input array is sized from nbInput and every per-output array from nbOutput,
        /// and the getters and setters index them with a 1-based port number minus one. A negative
        /// count makes the array allocation throw. A count of zero gives empty arrays, and every
        /// per-port call then fails its range check and returns false.
        /// </summary>
        public InputOutputInfos(int nbInput, int nbOutput, IDebugLog debugLog)
            : base(debugLog)
        {
            // AsmName is set to the name of the assembly that holds this class, not that of the
            // caller.
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;
            iWtr = 0;
            iRemWtr = new int[nbInput];
            pri = new int[nbInput];
            inAdmState = new eAdmState[nbInput];
            inFreqType = new eFreqType[nbInput];
            inOpState = new eInputOpState[nbInput];
            auxInFrequency = new eFreq[nbInput];
            inCode = new eCode[nbInput];
            inputType = new eInputType[nbInput];
            ppsInputPolarity = new bool[nbInput];
            inputQuality = new eQuality[nbInput];
            inputForcedQuality = new eQuality[nbInput];
            inputSSMBit = new eSaInBit[nbInput];
            inputFrame = new eFrame[nbInput];
            inputCrc = new eOnOff[nbInput];
            // Every field starts in its "not available" value rather than the enum default of
            // zero, so a port the device has not yet reported reads as Na or Unk instead of some
            // real-looking state.
            antState = eAntennaState.Na;
            // The loop sets the per-input defaults element by element, because a freshly allocated
            // array holds zero for every element and zero is not guaranteed to be the Na member of
            // each enum.
            for (int i = 0; i < nbInput; i++)
            {
                iRemWtr[i] = 0;
                pri[i] = 0;
                inAdmState[i] = eAdmState.Na;
                inFreqType[i] = eFreqType.Na;
                inCode[i] = eCode.Na;
                inOpState[i] = eInputOpState.Na;
                // The auxiliary frequency starts as Unk, not Na, which matches the value
                // GetInputFrequency and GetAuxInputFrequency return for an invalid input.
                auxInFrequency[i] = eFreq.Unk;
                inputType[i] = eInputType.Na;
                // PPS input polarity starts as true, which the getter documents as positive
                // polarity. It is also the value GetPPSInputPolarity hands back when the input
                // number is out of range.
                ppsInputPolarity[i] = true;
                inputQuality[i] = eQuality.Na;
                inputForcedQuality[i] = eQuality.Na;
                inputSSMBit[i] = eSaInBit.Na;
                inputFrame[i] = eFrame.Na;
                inputCrc[i] = eOnOff.NA;
            }

            outType = new eFreqType[nbOutput];
            outState = new eOutputState[nbOutput];
            outSignalType = new eOutputSignalType[nbOutput];
            outCode = new eCode[nbOutput];
            outFrame = new eFrame[nbOutput];
            outCrc4 = new eOnOff[nbOutput];
            outIdleCode = new int[nbOutput];
            outFrequency = new double[nbOutput];
            outSquelch = new eOnOff[nbOutput];
            outAis = new eOnOff[nbOutput];
            outSa4Bit = new eSaBit[nbOutput];
            outSa5Bit = new eSaBit[nbOutput];
            outSa6Bit = new eSaBit[nbOutput];
            outSa7Bit = new eSaBit[nbOutput];
            outSa8Bit = new eSaBit[nbOutput];
            ppsOutputPolarity = new bool[nbOutput];
            ppsOutputWidth = new int[nbOutput];
            ppsOutputDelay = new int[nbOutput];
            outputQuality = new eQuality[nbOutput];
            outputForcedQuality = new eQuality[nbOutput];
            // The per-output defaults follow the same rule as the inputs: Na for enums, zero for
            // numbers, and true for PPS polarity.
            for (int i = 0; i < nbOutput; i++)
            {
                outType[i] = eFreqType.Na;
                outState[i] = eOutputState.Na;
                outSignalType[i] = eOutputSignalType.Na;
                outCode[i] = eCode.Na;
                outFrame[i] = eFrame.Na;
                outCrc4[i] = eOnOff.NA;
                outIdleCode[i] = 0;
                outFrequency[i] = 0;
                outSquelch[i] = eOnOff.NA;
                outAis[i] = eOnOff.NA;
                outSa4Bit[i] = eSaBit.Na;
                outSa5Bit[i] = eSaBit.Na;
                outSa6Bit[i] = eSaBit.Na;
                outSa7Bit[i] = eSaBit.Na;
                outSa8Bit[i] = eSaBit.Na;
                outputQuality[i] = eQuality.Na;
                outputForcedQuality[i] = eQuality.Na;
                // SYNCHRO
                ppsOutputPolarity[i] = true;
                ppsOutputWidth[i] = 0;
                ppsOutputDelay[i] = 0;
            }

            // These three values are device-wide rather than per port, so they are set once
            // outside the loops.
            ssmMode = eSSMMode.Na;
            unknownMapQuality = eQuality.Na;
            holdoverQuality = eQuality.Na;
        }

        #endregion

        #region Methods

        /// <summary>
        /// WTRChanged is static, so a handler added through any instance receives the WTR updates
        /// of every InputOutputInfos instance. The sender argument is the only way to tell the
        /// instances apart.
        /// </summary>
        public void AddWTRChangedEventHandler(WTRChangedEventHandler handler)
        {
            WTRChanged += handler;
        }

        /// <summary>
        /// Removing a handler that was never added leaves the event unchanged. The handler must be
        /// the same delegate that was added, or it stays subscribed on the shared static event.
        /// </summary>
        public void RemoveWTRChangedEventHandler(WTRChangedEventHandler handler)
        {
            WTRChanged -= handler;
        }

        /// <summary>
        /// UpdateWTR fires whether or not the WTR has changed. Callers are expected to use the
        /// return values of SetWTR and SetRemainingWtr to decide when to call it.
        /// </summary>
        public void UpdateWTR()
        {
            // The event args receive iRemWtr itself, not a copy, so a handler sees any later
            // SetRemainingWtr changes, and a write through the args changes this object's state.
            if (WTRChanged != null)
                WTRChanged(this, new WtrEventArgs(iWtr, iRemWtr));
        }

        #region Synchro methods

        /// <summary>
        /// Gets the number of output.
        /// </summary>
        public int NbOutput
        {
            // The output count is taken from outState, the array that SetNbOutput reallocates.
            // After SetNbOutput it can differ from the lengths of the other per-output arrays.
            get
            {
                // The null branch only guards against a state the constructor never leaves. It
                // returns 0 so that callers looping up to NbOutput do nothing.
                if (outState != null)
                    return outState.Length;
                else
                {
                    AddDebugLog("outState == null", Environment.StackTrace);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Gets the number of input
        /// </summary>
        public int NbInput
        {
            // The input count is taken from inOpState. All per-input arrays are created with the
            // same length and none is ever reallocated, so any one of them would give the same
            // count.
            get
            {
                if (inOpState != null)
                    return inOpState.Length;
                else
                {
                    AddDebugLog("inOpState == null", Environment.StackTrace);
                    return 0;
                }
            }
        }
        #endregion
        #region Get (without semaphore)

        /// <summary>
        /// Gets the specified Input configuration.
        /// </summary>
        /// <param name="input">Input number</param>
        /// <param name="freqType">The Freqtype of the specified Input port</param>
        /// <param name="code">The Code of the specified Input ports</param>
        /// <returns>True if successfully read</returns>
        public bool GetInputConfig(int input, ref CYMETRA.eFreqType freqType, ref CYMETRA.eCode code)
        {
            // Input numbers are 1-based. Valid inputs run from 1 to the array length, so for 4
            // inputs, input 4 reads index 3 and input 0 is rejected.
            if (input < 1 || input > inFreqType.Length || input > inCode.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                freqType = eFreqType.Na;
                code = eCode.Na;
                return false;
            }
            freqType = inFreqType[input - 1];
            code = inCode[input - 1];

            return true;
        }

        /// <summary>
        /// Gets the input frequency type and auxiliary frequency.
        /// </summary>
        /// <param name="input">Input number</param>
        /// <param name="freqType">Output: the frequency type</param>
        /// <param name="freq">Output: the auxiliary frequency</param>
        /// <returns>True if successfully read</returns>
        public bool GetInputFrequency(int input, out eFreqType freqType, out eFreq freq)
        {
            // Both arrays share the constructor's nbInput length, so the second bound test matches
            // the first.
            if (input < 1 || input > inFreqType.Length || input > auxInFrequency.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                freqType = eFreqType.Na;
                freq = eFreq.Unk;
                return false;
            }
            freqType = inFreqType[input - 1];
            freq = auxInFrequency[input - 1];
            return true;
        }

        /// <summary>
        /// Gets the operational state of the specified Input port.
        /// </summary>
        /// <param name="input">Input number</param>
        /// <param name="opstate">Output: the opstate of the specified Input port</param>
        /// <returns>True if successfully read</returns>
        public bool GetInputOpState(int input, out eInputOpState opstate)
        {
            if (input < 1 || input > inOpState.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                opstate = eInputOpState.Na;
                return false;
            }
            opstate = inOpState[input - 1];
            return true;
        }

        /// <summary>
        /// Gets the administratives state of the specified Input port.
        /// </summary>
        /// <param name="input">Input number</param>
        /// <param name="admstate">The admstate of the specified Input port</param>
        /// <returns>True if successfully read</returns>
        public bool GetInputAdmState(int input, out eAdmState admstate)
        {
            if (input < 1 || input > inAdmState.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                admstate = eAdmState.Na;
                return false;
            }
            admstate = inAdmState[input - 1];
            return true;
        }

        /// <summary>
        /// Gets the input type and frequency.
        /// </summary>
        /// <param name="input">Input number</param>
        /// <param name="inputType">Output: the input type</param>
        /// <param name="inputFreq">Output: the input frequency</param>
        /// <returns>True if successfully read</returns>
        public bool GetInputTypeAndFrequency(int input, out eInputType inputType, out eFreq inputFreq)
        {
            // The bound is taken from inAdmState while the read is from this.inputType. Both are
            // nbInput long, so the check still covers the array that is read.
            if (input < 1 || input > inAdmState.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                inputType = eInputType.Na;
                inputFreq = eFreq.Unk;
                return false;
            }
            // The out parameter inputType shadows the field of the same name, so the field has to
            // be reached through "this".
            inputType = this.inputType[input - 1];
            // A GPS input reports Unk as its frequency, whatever value auxInFrequency holds for
            // that port.
            if (inputType == eInputType.GPS)
                inputFreq = eFreq.Unk;
            else
                inputFreq = auxInFrequency[input - 1];
            return true;
        }

        /// <summary>
        /// Gets the Input frequency.
        /// </summary>
        /// <param name="input">The input number</param>
        /// <param name="freq">Output: the input auxiliary frequency</param>
        /// <returns>True if successfully read</returns>
        public bool GetAuxInputFrequency(int input, out eFreq freq)
        {
            if (input < 1 || input > auxInFrequency.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                freq = eFreq.Unk;
                return false;
            }
            freq = auxInFrequency[input - 1];
            return true;
        }

        /// <summary>
        /// Gets the frame of the specified input.
        /// </summary>
        /// <param name="input">The input number</param>
        /// <param name="frame">Output: the frame of the specified input</param>
        /// <param name="crc">Output the CRC state of the specified input</param>
        /// <returns>True if successfully read</returns>
        public bool GetInputFrame(int input, ref eFrame frame, ref eOnOff crc)
        {
            // inputFrame and inputCrc have the same length, so checking one bound covers both
            // reads.
            if (input < 1 || input > inputFrame.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                frame = eFrame.Na;
                crc = eOnOff.NA;
                return false;
            }
            frame = inputFrame[input - 1];
            crc = inputCrc[input - 1];
            return true;
        }

        /// <summary>
        /// Gets the remaining wtr of the specified Input port.
        /// </summary>
        /// <param name="input">Input number</param>
        /// <param name="wtr">Output: the Input remaining WTR</param>
        /// <returns>True if successfully read</returns>
        public bool GetRemainingWtr(int input, out int wtr)
        {
            // The fallback of 0 is indistinguishable from a real remaining WTR of zero, so callers
            // must check the return value.
            if (input < 1 || input > iRemWtr.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                wtr = 0;
                return false;
            }
            wtr = iRemWtr[input - 1];
            return true;
        }

        /// <summary>
        /// Gets the type of the specified output port.
        /// </summary>
        /// <param name="output">Output number</param>
        /// <param name="type">Output: the type of the specified output port</param>
        /// <returns>True if sucessfully read</returns>
        public bool GetOutputType(int output, out eFreqType type)
        {
            // Output numbers are 1-based. For 2 outputs, output 2 reads index 1 and output 0 is
            // rejected.
            if (output < 1 || output > outType.Length)
            {
                type = eFreqType.Na;
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            type = outType[output - 1];
            return true;
        }

        /// <summary>
        /// Gets the operational state of the specified output port.
        /// </summary>
        /// <param name="output">Output number</param>
        /// <param name="state">Output: the operational state of the specified output port</param>
        /// <returns>True if sucessfully read</returns>
        public bool GetOutputState(int output, out eOutputState state)
        {
            // After SetNbOutput, outState can be longer or shorter than the other per-output
            // arrays, so a port that is valid here may be invalid in the other getters.
            if (output < 1 || output > outState.Length)
            {
                state = eOutputState.Na;
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            state = outState[output - 1];
            return true;
        }

        /// <summary>
        /// Gets the mode of the specified output port.
        /// </summary>
        /// <param name="output">Output number</param>
        /// <param name="type">Output: the mode of the specified output port</param>
        /// <returns>True if sucessfully read</returns>
        public bool GetOutputSignalType(int output, out eOutputSignalType type)
        {
            if (output < 1 || output > outSignalType.Length)
            {
                type = eOutputSignalType.Na;
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            type = outSignalType[output - 1];
            return true;
        }

        /// <summary>
        /// Gets the frequency of the specified output port.
        /// </summary>
        /// <param name="output">Output number</param>
        /// <param name="freq">Output: the frequency of the specified output port</param>
        /// <returns>True if sucessfully read</returns>
        public bool GetOutputFrequency(int output, out double freq)
        {
            // A fallback of 0 Hz cannot be told apart from a stored frequency of zero without the
            // return value.
            if (output < 1 || output > outFrequency.Length)
            {
                freq = 0;
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            freq = outFrequency[output - 1];
            return true;
        }

        /// <summary>
        /// Gets the squelch state of the specified output port.
        /// </summary>
        /// <param name="output">Output number</param>
        /// <param name="squelch">Output: the squelch state of the specified output port</param>
        /// <returns>True if sucessfully read</returns>
        public bool GetOutputSquelch(int output, out eOnOff squelch)
        {
            if (output < 1 || output > outSquelch.Length)
            {
                squelch = eOnOff.NA;
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            squelch = outSquelch[output - 1];
            return true;
        }
        #endregion
        #region Set (without semaphore)


        /// <summary>
        /// Sets the antenna state.
        /// </summary>
        /// <param name="state">The antenna state</param>
        /// <returns>True if the antenna state has been modified</returns>
        public bool SetAntennaState(eAntennaState state)
        {
            // Every Set method returns true only when the stored value actually changes, so
            // callers can skip notifications and refreshes when nothing changed.
            if (antState != state)
            {
                antState = state;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the WTR.
        /// </summary>
        /// <param name="wtr">The Wait To Restore</param>
        /// <returns>True if the WTR has been modified</returns>
        public bool SetWTR(int wtr)
        {
            // Changing the WTR here does not raise WTRChanged. UpdateWTR has to be called
            // separately.
            if (iWtr != wtr)
            {
                iWtr = wtr;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the Input code.
        /// </summary>
        /// <param name="input">The number of the input</param>
        /// <param name="code">The code of the input</param>
        /// <returns>True if the code of the input has been modified</returns>
        public bool SetInputCode(int input, eCode code)
        {
            if (input < 1 || input > inCode.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            if (inCode[input - 1] != code)
            {
                inCode[input - 1] = code;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the input's frame and CRC.
        /// </summary>
        /// <param name="input">The input number</param>
        /// <param name="frame">The frame</param>
        /// <param name="crc">The CRC state: On or Off</param>
        /// <returns></returns>
        public bool SetInputFrame(int input, eFrame frame, eOnOff crc)
        {
            if (input < 1 || input > inputFrame.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            // The frame and the CRC are compared separately, so the method returns true if either
            // one changed. Both are written whenever they differ.
            bool bRes = false;
            if (inputFrame[input - 1] != frame)
            {
                inputFrame[input - 1] = frame;
                bRes = true;
            }
            if (inputCrc[input - 1] != crc)
            {
                inputCrc[input - 1] = crc;
                bRes = true;
            }
            return bRes;
        }

        /// <summary>
        /// Sets the administratives state of the specified input port.
        /// </summary>
        /// <param name="input">Input number</param>
        /// <param name="state">The administratives state of the specified input port</param>
        /// <returns>True if the administratives state of the specified input port has been modified</returns>
        public bool SetInputAdmState(int input, eAdmState state)
        {
            if (input < 1 || input > inAdmState.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            if (inAdmState[input - 1] != state)
            {
                inAdmState[input - 1] = state;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the input type of the specified input port.
        /// </summary>
        /// <param name="input">Input number</param>
        /// <param name="inputType">The input type of the specified input port</param>
        /// <returns>True if the input type of the specified input port has been modified</returns>
        public bool SetInputType(int input, eInputType inputType)
        {
            if (input < 1 || input > this.inputType.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            if (this.inputType[input - 1] != inputType)
            {
                this.inputType[input - 1] = inputType;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the opstate of the specified input port.
        /// </summary>
        /// <param name="input">Input number</param>
        /// <param name="state">The opstate of the specified input port</param>
        /// <returns>True if the opstate of the specified input port has been modified</returns>
        public bool SetInputOpState(int input, eInputOpState state)
        {
            if (input < 1 || input > inOpState.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            if (inOpState[input - 1] != state)
            {
                inOpState[input - 1] = state;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the frequency type of the specified input port.
        /// </summary>
        /// <param name="input">Input number</param>
        /// <param name="type">The frequency type of the specified input port</param>
        /// <returns>True if the frequency type of the specified input port has been modified</returns>
        public bool SetInputFreqType(int input, eFreqType type)
        {
            if (input < 1 || input > inFreqType.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            if (inFreqType[input - 1] != type)
            {
                inFreqType[input - 1] = type;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the Input auxiliary frequency.
        /// </summary>
        /// <param name="input">The input number</param>
        /// <param name="freq">The input auxiliary frequency</param>
        /// <returns>True if the input auxiliary frequency has been modified</returns>
        public bool SetAuxInputFrequency(int input, eFreq freq)
        {
            if (input < 1 || input > auxInFrequency.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            if (auxInFrequency[input - 1] != freq)
            {
                auxInFrequency[input - 1] = freq;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the remaining wtr of the specified Input port.
        /// </summary>
        /// <param name="input">Input number</param>
        /// <param name="remaining">The Input remaining WTR</param>
        /// <returns>True if the remaining wtr of the specified input port has been modified</returns>
        public bool SetRemainingWtr(int input, int remaining)
        {
            // Changing a remaining WTR does not raise WTRChanged either. A later UpdateWTR call
            // publishes it.
            if (input < 1 || input > iRemWtr.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            if (iRemWtr[input - 1] != remaining)
            {
                iRemWtr[input - 1] = remaining;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the state of the specified output port.
        /// </summary>
        /// <param name="output">Output number</param>
        /// <param name="state">The state of the specified output port</param>
        /// <returns>True if the state of the specified output port has been modified</returns>
        public bool SetOutputState(int output, eOutputState state)
        {
            // The null test guards against a state the constructor never leaves. The bound comes
            // from outState itself, because SetNbOutput can resize it.
            if (outState == null || output < 1 || output > outState.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            if (outState[output - 1] != state)
            {
                outState[output - 1] = state;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the type of the specified output port.
        /// </summary>
        /// <param name="output">Output number</param>
        /// <param name="type">The type of the specified output port</param>
        /// <returns>True if the type of the specified output port has been modified</returns>
        public bool SetOutputSignalType(int output, eOutputSignalType type)
        {
            // The bound comes from outSignalType itself, which SetNbOutput also resizes.
            if (outSignalType == null || output < 1 || output > outSignalType.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            if (outSignalType[output - 1] != type)
            {
                outSignalType[output - 1] = type;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the frequency of the specified output port.
        /// </summary>
        /// <param name="output">Output number</param>
        /// <param name="freq">The frequency of the specified output port</param>
        /// <returns>True if the frequency of the specified output port has been modified</returns>
        public bool SetOutputFrequency(int output, double freq)
        {
            if (outFrequency == null || output < 1 || output > outFrequency.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            // The exact double comparison means any difference at all, even a tiny one from a
            // floating-point round trip, counts as a change and returns true.
            if (outFrequency[output - 1] != freq)
            {
                outFrequency[output - 1] = freq;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the type of the specified output port.
        /// </summary>
        /// <param name="output">Output number</param>
        /// <param name="type">The type of the specified output port</param>
        /// <returns>True if the type of the specified output port has been modified</returns>
        public bool SetOutputType(int output, eFreqType type)
        {
            if (output < 1 || output > outType.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            if (outType[output - 1] != type)
            {
                outType[output - 1] = type;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the squelch state of the specified output port.
        /// </summary>
        /// <param name="output">Output number</param>
        /// <param name="squelch">The squelch state of the specified output port</param>
        /// <returns>True if the squelch state of the specified output port has been modified</returns>
        public bool SetOutputSquelch(int output, eOnOff squelch)
        {
            if (output < 1 || output > outSquelch.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            if (outSquelch[output - 1] != squelch)
            {
                outSquelch[output - 1] = squelch;
                return true;
            }
            return false;
        }

        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Gets the Wait To Restore.
        /// </summary>
        public int WTR
        {
            get { return iWtr; }
        }

        /// <summary>
        /// Gets the antenna state.
        /// </summary>
        public eAntennaState AntennaState
        {
            get { return antState; }
        }

        /// <summary>
        /// Sets the number of output.
        /// If the new number of output differs from the old number, the output states and signal types are reallocated.
        /// </summary>
        /// <param name="number">The number of output</param>
        /// <returns>True if the number of output has been modified</returns>
        public bool SetNbOutput(int number)
        {
            // Zero and negative counts are logged and rejected, and the current arrays are kept.
            if (number > 0)
            {
                // Only outSignalType and outState are reallocated. Every other per-output array
                // keeps the size given to the constructor, and NbOutput follows the new size of
                // outState.
                if (outSignalType.Length != number || outState.Length != number)
                {
                    // The new arrays hold the enum value zero in every element, not the Na
                    // defaults the constructor sets, and all earlier states and signal types are
                    // discarded.
                    outSignalType = new eOutputSignalType[number];
                    outState = new eOutputState[number];
                    return true;
                }
                return false;
            }
            AddDebugLog("Invalid number", Environment.StackTrace);
            return false;
        }
        
        /// <summary>
        /// Gets the input port priority.
        /// </summary>
        /// <param name="input">The input number</param>
        /// <returns>The input port priority</returns>
        public int GetPriority(int input)
        {
            // An invalid input returns 0, which is the same value the constructor stores as the
            // default priority. A caller cannot tell the two cases apart.
            if (input < 1 || input > pri.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
               return 0;
            }
            return pri[input - 1];
        }

        /// <summary>
        /// Sets the input priority.
        /// </summary>
        /// <param name="input">The number of the input</param>
        /// <param name="priority">The priority</param>
        /// <returns></returns>
        public bool SetPriority(int input, int priority)
        {
            if (input < 1 || input > pri.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            if (pri[input - 1] != priority)
            {
                pri[input - 1] = priority;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the configuration of the specified output.
        /// Warning: If the specified output is 0, the configuration of the first output port is returned.
        /// </summary>
        /// <param name="output">The number of the output</param>
        /// <param name="code">Output: the code</param>
        /// <param name="frame">Output: the frame</param>
        /// <param name="crc4">Output; the CRC4</param>
        /// <param name="idleCode">Output: the idle code</param>
        /// <returns>True if the configuration has been successfully read</returns>
        public bool GetOutputConfig(int output, out eCode code, out eFrame frame, out eOnOff crc4, out int idleCode)
        {
            // Output 0 is allowed here as an alias for the first port, so the valid range is 0 to
            // the output count. The bound is taken from outType, the array the constructor sized
            // with nbOutput.
            if (output < 0 || output > outType.Length)
            {
                code = eCode.Na;
                frame = eFrame.Na;
                crc4 = eOnOff.NA;
                idleCode = 0;
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            // Output 0 reads index 0, the same data as output 1. This matches SetOutputConfig,
            // where 0 applies one configuration to every port.
            if (output == 0)
            {
                code = outCode[0];
                frame = outFrame[0];
                crc4 = outCrc4[0];
                idleCode = outIdleCode[0];
            }
            else
            {
                code = outCode[output - 1];
                frame = outFrame[output - 1];
                crc4 = outCrc4[output - 1];
                idleCode = outIdleCode[output - 1];
            }
            return true;
        }

        /// <summary>
        /// Sets the configuration of the specified output.
        /// Warning: If the specified output is 0, the global configuration is applied to all output ports.
        /// </summary>
        /// <param name="output">The output number</param>
        /// <param name="code">The code</param>
        /// <param name="frame">The frame</param>
        /// <param name="crc4">The CRC4 state</param>
        /// <param name="idleCode">The idle code</param>
        /// <returns>True if the configuration has been modified</returns>
        public bool SetOutputConfig(int output, eCode code, eFrame frame, eOnOff crc4, int idleCode)
        {
            // Output 0 is accepted and means "all outputs". Any other valid number updates that
            // single port.
            if (output < 0 || output > outType.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            else
            {
                bool bRes = false;
                if (output == 0)
                {
                    // Every port is compared and written field by field. bRes is still tracked,
                    // but this branch always returns true, even when nothing changed.
                    for (int i = 0; i < outCode.Length; i++)
                    {
                        if (outCode[i] != code)
                        {
                            outCode[i] = code;
                            bRes = true;
                        }
                        if (outFrame[i] != frame)
                        {
                            outFrame[i] = frame;
                            bRes = true;
                        }
                        if (outCrc4[i] != crc4)
                        {
                            outCrc4[i] = crc4;
                            bRes = true;
                        }
                        if (outIdleCode[i] != idleCode)
                        {
                            outIdleCode[i] = idleCode;
                            bRes = true;
                        }
                    }
                    // Broadcasting to all outputs reports a change on every call, so callers
                    // refresh even when the values were already in place.
                    return true;
                }
                else
                {
                    // The single-port path reports true only if at least one of the four fields
                    // actually changed.
                    if (outCode[output - 1] != code)
                    {
                        outCode[output - 1] = code;
                        bRes = true;
                    }
                    if (outFrame[output - 1] != frame)
                    {
                        outFrame[output - 1] = frame;
                        bRes = true;
                    }
                    if (outCrc4[output - 1] != crc4)
                    {
                        outCrc4[output - 1] = crc4;
                        bRes = true;
                    }
                    if (outIdleCode[output - 1] != idleCode)
                    {
                        outIdleCode[output - 1] = idleCode;
                        bRes = true;
                    }
                    return bRes;
                }
            }
        }

        #region SYNCHRO Methods

        /// <summary>
        /// Gets the PPS input polarity.
        /// </summary>
        /// <param name="input">The number of the input</param>
        /// <param name="polarity">Output: true if the polarity is Positive; false otherwise</param>
        /// <returns>True if successfully read</returns>
        public bool GetPPSInputPolarity(int input, out bool polarity)
        {
            if (input < 1 || input > ppsInputPolarity.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                // An invalid input returns true, the same as the constructor default.
                polarity = true;
                return false;
            }
            polarity = ppsInputPolarity[input - 1];
            return true;
        }

        /// <summary>
        /// Sets the PPS input polarity.
        /// </summary>
        /// <param name="input">The number of the input</param>
        /// <param name="polarity">The PPS polarity: true if it's Positive; false otherwise</param>
        /// <returns>True if the PPS polarity has been modified</returns>
        public bool SetPPSInputPolarity(int input, bool polarity)
        {
            if (input < 1 || input > ppsInputPolarity.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            // Unlike most setters, the PPS setters always return true for a valid port, whether or
            // not the value changed.
            ppsInputPolarity[input - 1] = polarity;
            return true;
        }

        /// <summary>
        /// Gets the PPS polarity of the specified output port.
        /// </summary>
        /// <param name="output">The number of the output</param>
        /// <param name="polarity">Output: true if the PPS polarity is Positive; False otherwise</param>
        /// <returns>True if successfully read</returns>
        public bool GetPPSOutputPolarity(int output, ref bool polarity)
        {
            if (output < 1 || output > ppsOutputPolarity.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                polarity = true;
                return false;
            }
            polarity = ppsOutputPolarity[output - 1];
            return true;
        }

        /// <summary>
        /// Sets the PPS polarity of the specified output.
        /// </summary>
        /// <param name="output">The number of the output</param>
        /// <param name="polarity">The PPS polarity: true if it's Positive; false otherwise</param>
        /// <returns>True if the modification worked</returns>
        public bool SetPPSOutputPolarity(int output, bool polarity)
        {
            if (output < 1 || output > ppsOutputPolarity.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            // This returns true for any valid output, whether or not the polarity changed.
            ppsOutputPolarity[output - 1] = polarity;
            return true;
        }

        /// <summary>
        /// Gets the pulse width of the specified output port.
        /// </summary>
        /// <param name="output">The number of the output</param>
        /// <param name="width">Output: the width, in percentage</param>
        /// <returns>True if successfully read</returns>
        public bool GetPPSOutputWidth(int output, ref int width)
        {
            if (output < 1 || output > ppsOutputWidth.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                width = 0;
                return false;
            }
            // The getter documents the width as a percentage while SetPPSOutputWidth documents
            // microseconds. The value is stored and returned unchanged in both.
            width = ppsOutputWidth[output - 1];
            return true;
        }

        /// <summary>
        /// Sets the PPS Width of the specified output.
        /// </summary>
        /// <param name="output">The number of the output</param>
        /// <param name="width">The PPS width in usec</param>
        /// <returns>True if the PPS width has been modified</returns>
        public bool SetPPSOutputWidth(int output, int width)
        {
            if (output < 1 || output > ppsOutputWidth.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            // The width is stored without any range check, and the method returns true even if the
            // value is unchanged.
            ppsOutputWidth[output - 1] = width;
            return true;
        }

        /// <summary>
        /// Gets the PPS delay of the specified output port.
        /// </summary>
        /// <param name="output">The number of the output</param>
        /// <param name="delay">Output: the delay, in nanosecond</param>
        /// <returns>True if successfully read</returns>
        public bool GetPPSOutputDelay(int output, ref int delay)
        {
            if (output < 1 || output > ppsOutputDelay.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                delay = 0;
                return false;
            }
            delay = ppsOutputDelay[output - 1];
            return true;
        }

        /// <summary>
        /// Sets the PPS delay of the specified output.
        /// </summary>
        /// <param name="output">The number of the output</param>
        /// <param name="delay">The PPS delay in nsec</param>
        /// <returns>True if the PPS delay has been modified</returns>
        public bool SetPPSOutputDelay(int output, int delay)
        {
            if (output < 1 || output > ppsOutputDelay.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            // The delay is stored without any range check, and the method returns true even if the
            // value is unchanged.
            ppsOutputDelay[output - 1] = delay;
            return true;
        }


        /// <summary>
        /// Gets the ais state of the specified output port
        /// </summary>
        /// <param name="output">The output number</param>
        /// <param name="ais">Output: the AIS state of the specified output port</param>
        /// <returns>True if sucessfully read</returns>
        public bool GetOutputAIS(int output, out eOnOff ais)
        {
            if (output < 1 || output > outAis.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                ais = eOnOff.NA;
                return false;
            }
            ais = outAis[output - 1];
            return true;
        }

        /// <summary>
        /// Sets the Ais state of the specified output port.
        /// </summary>
        /// <param name="output">The output number</param>
        /// <param name="ais">The Ais state of the specified output port</param>
        /// <returns>True if the ais state of the specified output port has been modified</returns>
        public bool SetOutputAIS(int output, eOnOff ais)
        {
            if (output < 1 || output > outAis.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            if (outAis[output - 1] != ais)
            {
                outAis[output - 1] = ais;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the Sa Bits of the specified output port.
        /// </summary>
        /// <param name="output">The output number</param>
        /// <param name="bit">Output: The Sa bit of the specified output LIU board</param>
        /// <returns>True if sucessfully successfully read</returns>
        public bool GetOutputSaBit(int output, ref eSaBit[] bit)
        {
            // A fresh 5-element array is returned on every call, so a caller can modify it without
            // touching the stored bits. The order is Sa4, Sa5, Sa6, Sa7, Sa8.
            bit = new eSaBit[5];

            // All five Sa arrays have the same length from the constructor, so checking outSa4Bit
            // covers the reads from the other four.
            if (output < 1 || output > outSa4Bit.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                // On an invalid output the caller still gets a full array of five Na values, never
                // null.
                for (int i = 0; i < 5; i++)
                    bit[i] = eSaBit.Na;
                return false;
            }
            bit[0] = outSa4Bit[output - 1];
            bit[1] = outSa5Bit[output - 1];
            bit[2] = outSa6Bit[output - 1];
            bit[3] = outSa7Bit[output - 1];
            bit[4] = outSa8Bit[output - 1];
            return true;
        }

        /// <summary>
        /// Sets the Sa bits of the specified ouput port.
        /// </summary>
        /// <param name="output">The output number</param>
        /// <param name="bit"> He Sa bits (4 bit, 5 bit, 6 bit, 7 bit and 8bit) of the specified output port classing following their place indexed in the box</param>
        /// <returns>True if the Sa bits of the specified output port has been modified</returns>
        public bool SetOutputSaBit(int output, eSaBit[] bit)
        {
            // The output number is checked before the array, so an invalid output is logged as
            // such even when bit is also null.
            if (output < 1 || output > outSa4Bit.Length)
            {
                AddDebugLog("Invalid output number", Environment.StackTrace);
                return false;
            }
            // The array must hold exactly five entries, in the order Sa4 to Sa8. A null array or
            // any other length is rejected and nothing is changed.
            if (bit == null || bit.Length != 5)
            {
                AddDebugLog("Invalid size for SaBit tab", Environment.StackTrace);
                return false;
            }
            bool bRes = false;
            if (outSa4Bit[output - 1] != bit[0])
            {
                outSa4Bit[output - 1] = bit[0];
                bRes = true;
            }
            if (outSa5Bit[output - 1] != bit[1])
            {
                outSa5Bit[output - 1] = bit[1];
                bRes = true;
            }
            if (outSa6Bit[output - 1] != bit[2])
            {
                outSa6Bit[output - 1] = bit[2];
                bRes = true;
            }
            if (outSa7Bit[output - 1] != bit[3])
            {
                outSa7Bit[output - 1] = bit[3];
                bRes = true;
            }
            if (outSa8Bit[output - 1] != bit[4])
            {
                outSa8Bit[output - 1] = bit[4];
                bRes = true;
            }
            return bRes;
        }

        /// <summary>
        /// Gets the SSM Mode
        /// </summary>
        /// <returns>The SSM Mode</returns>
        public eSSMMode GetSSMMode()
        {
            return ssmMode;
        }

        /// <summary>
        /// Sets the SSM Mode.
        /// </summary>
        /// <param name="mode">The SSM Mode</param>
        /// <returns>True if the SSM Mode has been successfully Modified</returns>
        public bool SetSSMMode(eSSMMode mode)
        {
            if (mode != ssmMode)
            {
                ssmMode = mode;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the quality of the specified input port.
        /// </summary>
        /// <param name="input">The number of the input</param>
        /// <param name="quality">Output: the quality</param>
        /// <returns>True if successfully read</returns>
        public bool GetInputQuality(int input, out eQuality quality)
        {
            if (input < 1 || input > inputQuality.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                quality = eQuality.Na;
                return false;
            }
            quality = inputQuality[input - 1];
            return true;
        }

        /// <summary>
        /// Sets the quality of the specified input port.
        /// </summary>
        /// <param name="input">The number of the input</param>
        /// <param name="quality">The quality</param>
        /// <returns>True if the Input quality has been modified</returns>
        public bool SetInputQuality(int input, eQuality quality)
        {
            if (input < 1 || input > inputQuality.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            if (inputQuality[input - 1] != quality)
            {
                inputQuality[input - 1] = quality;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the quality of the specified output port.
        /// </summary>
        /// <param name="output">The number of the output</param>
        /// <param name="quality">Output: the quality</param>
        /// <returns>True if successfully read</returns>
        public bool GetOutputQuality(int output, out eQuality quality)
        {
            if (output < 1 || output > outputQuality.Length)
            {
                // The log message says "input", but the check is against the output count.
                AddDebugLog("Invalid input number", Environment.StackTrace);
                quality = eQuality.Na;
                return false;
            }
            quality = outputQuality[output - 1];
            return true;
        }

        /// <summary>
        /// Sets the quality of the specified output port.
        /// </summary>
        /// <param name="output">The number of the output</param>
        /// <param name="quality">The quality</param>
        /// <returns>True if the Output quality has been modified</returns>
        public bool SetOutputQuality(int output, eQuality quality)
        {
            if (output < 1 || output > outputQuality.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            if (quality != outputQuality[output -1])
            {
                outputQuality[output - 1] = quality;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the Forced quality of the specified input port.
        /// </summary>
        /// <param name="input">The number of the input</param>
        /// <param name="quality">Output: the Forced quality</param>
        /// <returns>True if successfully read</returns>
        public bool GetInputForcedQuality(int input, out eQuality quality)
        {
            if (input < 1 || input > inputForcedQuality.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                quality = eQuality.Na;
                return false;
            }
            quality = inputForcedQuality[input - 1];
            return true;
        }

        /// <summary>
        /// Sets the Forced quality of the specified input port.
        /// </summary>
        /// <param name="input">The number of the input</param>
        /// <param name="quality">The Forced quality</param>
        /// <returns>True if the Forced quality of the specified input port has been successfully modified</returns>
        public bool SetInputForcedQuality(int input, eQuality quality)
        {
            if (input < 1 || input > inputForcedQuality.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                // Assigning to quality here only changes the local parameter. The caller sees
                // nothing from it, because the parameter is passed by value.
                quality = eQuality.Na;
                return false;
            }
            if (inputForcedQuality[input - 1] != quality)
            {
                inputForcedQuality[input - 1] = quality;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the Forced quality of the specified output port.
        /// </summary>
        /// <param name="output">The number of the output</param>
        /// <param name="quality">Output: the Forced quality</param>
        /// <returns>True if successfully read</returns>
        public bool GetOutputForcedQuality(int output, out eQuality quality)
        {
            if (output < 1 || output > outputForcedQuality.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                quality = eQuality.Na;
                return false;
            }
            quality = outputForcedQuality[output - 1];
            return true;
        }

        /// <summary>
        /// Sets the Forced quality of the specified output port.
        /// </summary>
        /// <param name="output">The number of the output</param>
        /// <param name="quality">The Forced quality</param>
        /// <returns>True if the Forced quality of the specified output port has been successfully modified</returns>
        public bool SetOutputForcedQuality(int output, eQuality quality)
        {
            if (output < 1 || output > outputForcedQuality.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            if (outputForcedQuality[output - 1] != quality)
            {
                outputForcedQuality[output - 1] = quality;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the unknown map quality
        /// </summary>
        /// <returns>The unknown map quality</returns>
        public eQuality GetUnknownMapQuality()
        {
            return unknownMapQuality;
        }

        /// <summary>
        /// Sets the unknown map quality.
        /// </summary>
        /// <param name="quality">The new unknown map quality</param>
        /// <returns>True if the Unknown Map Quality has been modified</returns>
        public bool SetUnknownMapQuality(eQuality quality)
        {
            if (unknownMapQuality != quality)
            {
                unknownMapQuality = quality;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the SSM Bit of the specified input port.
        /// </summary>
        /// <param name="input">The number of the input</param>
        /// <param name="bit">Output: the SSM Bit of the specified input port.</param>
        /// <returns>True if successfully read</returns>
        public bool GetInputSSMBit(int input, out eSaInBit bit)
        {
            if (input < 1 || input > inputSSMBit.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                bit = eSaInBit.Na;
                return false;
            }
            bit = inputSSMBit[input - 1];
            return true;
        }

        /// <summary>
        /// Sets the SSM bit of the specified input port.
        /// </summary>
        /// <param name="input">The number of the input</param>
        /// <param name="bit">The new SSM bit of the specified input port</param>
        /// <returns>True if the Ssm bit has been modified</returns>
        public bool SetInputSSMBit(int input, eSaInBit bit)
        {
            if (input < 1 || input > inputSSMBit.Length)
            {
                AddDebugLog("Invalid input number", Environment.StackTrace);
                return false;
            }
            if (inputSSMBit[input -1 ] != bit)
            {
                inputSSMBit[input - 1] = bit;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the holdover quality.
        /// </summary>
        /// <returns>The holdover quality.</returns>
        public eQuality GetHoldoverQuality()
        {
            return holdoverQuality;
        }

        /// <summary>
        /// Sets the holdover quality.
        /// </summary>
        /// <param name="quality">The new holdover quality</param>
        /// <returns>True if the holdover quality has been modified</returns>
        public bool SetHoldoverQuality(eQuality quality)
        {
            if (holdoverQuality != quality)
            {
                holdoverQuality = quality;
                return true;
            }
            return false;
        }

        #endregion
        #endregion
    }
}
