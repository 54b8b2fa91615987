/*
 * Caches the settings and states of one PPS input and four PPS outputs. Every setter writes only
 * when the new value differs and returns true only in that case, so callers can tell whether a
 * retrieved value changed anything. Output methods take output numbers 1 to 4 and index their
 * arrays with output-1, so 0 or 5 throws IndexOutOfRangeException. Setting an output state also
 * rewrites that output's squelch flag.
 */
using CYMETRA;

namespace Logical3300Family
{
    //---------------------------------------------
    public class PPS
    {
        #region Attributes
        private eImpedance inputImpedance;
        private ePolarity inputPolarity;
        private eOnOff inputAdmState;
        private eInputOpState inputOpState;

        /// <summary>
        /// Per-output arrays, all of length 4, where index 0 holds output 1.
        /// </summary>
        private int[] outputDelay;
        private int[] outputWidth;
        private ePolarity[] outputPolarity;
        private eOnOff[] outputSquelch;
        private eOutType[] outputType;
        private eOutState[] outputState;
        #endregion

        #region Constructors
        public PPS()
        {
            outputDelay = new int[4];
            outputWidth = new int[4];
            outputPolarity = new ePolarity[4];
            outputSquelch = new eOnOff[4];
            outputType = new eOutType[4];
            outputState = new eOutState[4];

            //initialize the array
            for (int i=0; i < 4; i++)
            {
                // Delay and width start at 0, so a first SetOutputDelay(n, 0) returns false
                // because nothing changed.
                outputDelay[i] = 0;
                outputWidth[i] = 0;
                //Must be initialized with Na in order to detect the value change
                outputPolarity[i] = ePolarity.Na;
                //Must be initialized with Na in order to detect the value change
                outputSquelch[i] = eOnOff.Na;
                // Type and state also start at Na, so the first real value received reports a
                // change.
                outputType[i] = eOutType.Na;
                outputState[i] = eOutState.Na;
            }
            inputOpState = eInputOpState.Na;
            
            //Must be initialized with Na in order to detect the value change
            inputImpedance = eImpedance.Na; // default
            inputPolarity = ePolarity.Na;   // default
            inputAdmState = eOnOff.Na; // default
        }
        #endregion

        #region METHODS

        #region Input methods
        public eInputOpState GetInputState()
        {
            return inputOpState;
        }

        /// <summary>
        /// Starting from Na, the first call with any other state returns true; repeating the same
        /// state returns false.
        /// </summary>
        public bool SetInputState(eInputOpState opState)
        {
            if(inputOpState != opState)
            {   
                inputOpState = opState;
                return true;
            }

            return false;
        }

        public eImpedance GetInputImpedance()
        {
            return inputImpedance;
        }

        public bool SetInputImpedance(eImpedance impedance)
        {
            if (inputImpedance != impedance)
            {
                inputImpedance = impedance;
                return true;
            }

            return false;
        }

        public ePolarity GetInputPolarity()
        {
            return inputPolarity;
        }

        public bool SetInputPolarity(ePolarity polarity)
        {
            if (inputPolarity != polarity)
            {
                inputPolarity = polarity;
                return true;
            }

            return false;
        }

        public eOnOff GetInputAdmState()
        {
            return inputAdmState;
        }

        public bool SetInputAdmState(eOnOff admState)
        {
            if (inputAdmState != admState)
            {
                inputAdmState = admState;
                return true;
            }

            return false;
        }

        #endregion

        #region Output methods
        /// <summary>
        /// Output 1 reads index 0 and output 4 reads index 3.
        /// </summary>
        public int GetOutputDelay(int output)
        {
            return outputDelay[output-1];
        }

        /// <summary>
        /// On a fresh object SetOutputDelay(2, 0) returns false and SetOutputDelay(2, 5) returns
        /// true.
        /// </summary>
        public bool SetOutputDelay(int output, int delay)
        {
            if (outputDelay[output-1] != delay)
            {
                outputDelay[output-1] = delay;
                return true;
            }

            return false;
        }

        public int GetOutputWidth(int output)
        {
            return outputWidth[output-1];
        }

        public bool SetOutputWidth(int output, int width)
        {
            if (outputWidth[output-1] != width)
            {
                outputWidth[output-1] = width;
                return true;
            }

            return false;
        }

        public ePolarity GetOutputPolarity(int output)
        {
            return outputPolarity[output-1];
        }

        public bool SetOutputPolarity(int output, ePolarity polarity)
        {
            if (outputPolarity[output-1] != polarity)
            {
                outputPolarity[output-1] = polarity;
                return true;
            }

            return false;
        }

        public eOnOff GetOutputSquelch(int output)
        {
            return outputSquelch[output-1];
        }

        /// <summary>
        /// Maps the output state onto the squelch flag: Squelched gives On, every other state, Na
        /// included, gives Off; the change result of the public overload is dropped.
        /// </summary>
        private void SetOutputSquelch(int output, eOutState state)
        {
            bool isSquelched = (state == eOutState.Squelched);
            if (isSquelched)
            {
                SetOutputSquelch(output, eOnOff.On);
            }
            else
            {
                SetOutputSquelch(output, eOnOff.Off);
            }
        }

        public bool SetOutputSquelch(int output, eOnOff squelch)
        {
            if (outputSquelch[output-1] != squelch)
            {
                outputSquelch[output-1] = squelch;
                return true;
            }

            return false;
        }

        public eOutType GetOutputType(int output)
        {
            return outputType[output-1];
        }

        public bool SetOutputType(int output, eOutType type)
        {
            if (outputType[output-1] != type)
            {
                outputType[output-1] = type;
                return true;
            }

            return false;
        }

        public eOutState GetOutputState(int output)
        {
            return outputState[output-1];
        }

        /// <summary>
        /// The squelch flag is rewritten before the comparison, so even when the state is unchanged
        /// and false is returned, a squelch value set separately is forced back to match the state;
        /// the return value reflects only the state.
        /// </summary>
        public bool SetOutputState(int output, eOutState state)
        {
            SetOutputSquelch(output, state);
            if (outputState[output - 1] != state)
            {
                outputState[output - 1] = state;
                return true;
            }

            return false;
        }
        #endregion

        #endregion //methods
    }

}
