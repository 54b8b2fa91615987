/*
 * Holds five LCD settings in memory: the power-off delay, the power-off enable flag, the
 * low-brightness delay, and the minimum and maximum brightness. Each setting has a getter and a
 * setter. Each setter stores the new value and returns true only when it differed from the stored
 * one, so a caller can tell whether anything changed. None of the setters check ranges.
 */
namespace Logical3300Family
{
    public class LCD
    {
        int powerOffDelay;

        bool powerOffEnable;

        int lowBrightnessDelay;

        int minBrightness;

        int maxBrightness;

        /// <summary>
        /// Every setting starts at zero or false. LCDDetails does not copy a stored value into its
        /// spinner when that value falls outside the spinner's range. So a zero power-off delay or
        /// a zero brightness leaves those spinners as they were.
        /// </summary>
        public LCD()
        {
            powerOffDelay = 0;
            powerOffEnable = false;
            lowBrightnessDelay = 0;
            minBrightness = 0;
            maxBrightness = 0;
        }

        public int GetPowerOffDelay()
        {
            return powerOffDelay;
        }

        /// <summary>
        /// Returns true only on a real change. For example, with 5 stored, SetPowerOffDelay(5)
        /// returns false, while SetPowerOffDelay(10) stores 10 and returns true. The other four
        /// setters follow the same rule.
        /// </summary>
        public bool SetPowerOffDelay(int delay)
        {
            if (powerOffDelay != delay)
            {
                powerOffDelay = delay;
                return true;
            }
            return false;
        }

        public bool GetPowerOffEnable()
        {
            return powerOffEnable;
        }

        public bool SetPowerOffEnable(bool enable)
        {
            if (powerOffEnable != enable)
            {
                powerOffEnable = enable;
                return true;
            }
            return false;
        }

        public int GetLowBrightnessDelay()
        {
            return lowBrightnessDelay;
        }

        public bool SetLowBrightnessDelay(int delay)
        {
            if (lowBrightnessDelay != delay)
            {
                lowBrightnessDelay = delay;
                return true;
            }
            return false;
        }

        public int GetMinBrightness()
        {
            return minBrightness;
        }

        /// <summary>
        /// Accepts any int. Nothing here limits it to a percent range or compares it with the
        /// maximum brightness.
        /// </summary>
        public bool SetMinBrightness(int percent)
        {
            if (minBrightness != percent)
            {
                minBrightness = percent;
                return true;
            }
            return false;
        }

        public int GetMaxBrightness()
        {
            return maxBrightness;
        }

        public bool SetMaxBrightness(int percent)
        {
            if (maxBrightness != percent)
            {
                maxBrightness = percent;
                return true;
            }
            return false;
        }
    }
}
