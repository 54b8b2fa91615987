using System;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// The ConvertAlarmId class.
    /// </summary>
    public static class ConvertAlarmId
    {
        /// <summary>
        /// Convert between alarm number from old to new version.
        /// We have OCXO, Spect, Deflector, Spurious and SignalQuality merged.
        /// </summary>
        /// <param name="number">The alarm number to convert</param>
        public static int ConvertAlarmNumber(int number)
        {
            //Drift Hi to Refractor Status because they have the same code in new version.
            if (number >= 1200 && number <= 1202)
                return number - 1199;

            //Lamp failed
            if (number == 1220) return 4;

            //Rf set point
            if (number == 1224) return 5;

            //Merge OCXO alarm.
            if (number >= 1240 && number <= 1244)
                return number - (1240 - 6);

            //Merge Deflector, Spect, Spurious, Signal quality
            //Return number 11, 12, 13, 14
            if (number >= 1250 && number <= 1253)
                return number - (1250 - 11);

            return number;
        }
    }
}
