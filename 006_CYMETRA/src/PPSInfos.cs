/*
 * Caches pulse output width, delay and polarity for six outputs plus one input polarity, passing
 * the debug log on to CMObject. Output numbers run from 1 to 6 and are unchecked, so other values
 * throw an index exception. Each setter writes and returns true only when the value changes.
 */
namespace CYMETRA
{
    public class PPSInfos : CMObject, IPPSInfos
    {
        private int[] outWidth;
        private int[] outDelay;
        private bool[] outPolarity;
        private bool inPolarity;

        public PPSInfos(IDebugLog debugLog) : base(debugLog)
        {
            // Widths and delays start at 0, and output polarities start false.
            outWidth    = new int[6];
            outDelay    = new int[6];
            outPolarity = new bool[6];
            inPolarity  = true; // Rising Edge
        }

        public int GetOutputWidth(int output)
        {
            return outWidth[output - 1];
        }

        public bool SetOutputWidth(int output, int width)
        {
            if (outWidth[output - 1] != width)
            {
                outWidth[output - 1] = width;
                return true;
            }
            return false;
        }

        public int GetOutputDelay(int output)
        {
            return outDelay[output - 1];
        }

        public bool SetOutputDelay(int output, int delay)
        {
            if (outDelay[output - 1] != delay)
            {
                outDelay[output - 1] = delay;
                return true;
            }
            return false;
        }

        public bool GetOutputPolarity(int output)
        {
            return outPolarity[output - 1];
        }

        public bool SetOutputPolarity(int output, bool polarity)
        {
            if (outPolarity[output - 1] != polarity)
            {
                outPolarity[output - 1] = polarity;
                return true;
            }
            return false;
        }

        public bool GetInputPolarity()
        {
            return inPolarity;
        }

        /// <summary>
        /// true matches the constructor's starting value, and the method returns false when the
        /// value is unchanged.
        /// </summary>
        public bool SetInputPolarity(bool risingEdge)
        {
            if (inPolarity != risingEdge)
            {
                inPolarity = risingEdge;
                return true;
            }
            return false;
        }
    }
}
