using System;
using System.Globalization;
using CYMETRA;
namespace LogicalCesiumFamily
{
    /// <summary>
    /// Uses to convert accuracy
    /// </summary>
    public class ConvertAccuracy
    {
        private IConstantPrefs constant;

        #region Constructor

        /// <summary>
        /// Constructor of the ConvertAccuracy class.
        /// </summary>
        /// <param name="constant">The constants</param>
        public ConvertAccuracy(IConstantPrefs constant)
        {
            this.constant = constant;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Convert hexadecimal telemetry to accuracy 1e-12.
        /// </summary>
        /// <param name="hexa">The telemetry hexadecimal to convert</param>
        /// <param name="value">The accuracy value in 1e-12</param>
        public bool ConvertHexaToValue(string hexa, out double value)
        {
            if (string.IsNullOrEmpty(hexa) || hexa.Length < 12)
            {
                value = 0;
                return false;
            }

            int hexaIdx = 0;
            int idx;
            int power = 40;
            long hexaVal = 0;
            byte[] binaryValue = new byte[6];

            //convert hexadecimal to decimal
            for (idx = 0; idx < 6; ++idx)
            {
                long currentPower = (long)Math.Pow(2, power);
                binaryValue[idx] = Byte.Parse(hexa.Substring(hexaIdx, 2), System.Globalization.NumberStyles.HexNumber);
                hexaVal += binaryValue[idx] * currentPower;
                hexaIdx += 2;
                power -= 8;
            }

            if ((binaryValue[0] & 0x80) > 0)
                hexaVal |= unchecked((long)0xFFFF000000000000);

            double accuracyDefault = constant.AccuracyDefault;
            value = ConvertDeltaPhiToAccuracy(hexaVal - accuracyDefault);
            return true;
        }

        /// <summary>
        /// Convert delta phi in 1e-12.
        /// </summary>
        /// <param name="deltaPhi">The delta phi to convert</param>
        public double ConvertDeltaPhiToAccuracy(double deltaPhi)
        {
            double factor = constant.AccuracyFactor;
            return Math.Round(deltaPhi * factor / 1e-12, 3);
        }

        /// <summary>
        /// Convert accuracy in 1e-12 to hexadecimal.
        /// </summary>
        /// <param name="value">The value to convert in hexa</param>
        public bool ConvertValueToHexa(double value, out string hexa)
        {
            double accuracyDefault = constant.AccuracyDefault;
            long hexaVal = (long)Math.Round(ConvertAccuracyToDeltaPhi(value) + accuracyDefault, 0);
            hexa = Utilities.Format("{0:x12}", hexaVal);

            if (hexa.Length > 12)
                hexa = hexa.Substring(hexa.Length - 12, 12);

            hexa = hexa.ToUpper(CultureInfo.InvariantCulture);

            return true;
        }

        public double ConvertAccuracyToDeltaPhi(double accuracy)
        {
            double factor = constant.AccuracyFactor;
            return Math.Round(accuracy * 1e-12 / factor, 1);
        }

        #endregion
    }
}
