using System;

using System.Globalization;

namespace CYMETRA
{
    /// <summary>
    /// This class converts "string" values into anyvalue safely.
    /// It is a little bit more generic than the simple "convert.ToXXXX"
    /// </summary>
    public class MibConvert
    {
        /// <summary>
        /// Convert the specified string value into int.
        /// Return false in fail.
        /// </summary>
        public static bool ConvertToInt(string str, out int value)
        {
            try
            {
                // A null string gives 0 and true here, because Convert.ToInt32 treats null as
                // zero.
                value = Convert.ToInt32(str, CultureInfo.InvariantCulture);
                return true;
            }
            //the string has not a correct format or the confersion is not possible for any reason
            catch (FormatException ex)
            {
                ProcessException(ex);
                value = 0;
                return false;
            }
            //overflow
            catch (OverflowException ex)
            {
                ProcessException(ex);
                value = 0;
                return false;
            }
        }

        /// <summary>
        /// Convert the specified string value into double.
        /// Return false in fail.
        /// </summary>
        public static bool ConvertToDouble(string str, out double value)
        {
            try
            {
                value = Convert.ToDouble(str,CultureInfo.InvariantCulture);
                return true;
            }
            catch (FormatException ex)
            {
                ProcessException(ex);
                value = 0;
                return false;
            }
            catch (OverflowException ex)
            {
                ProcessException(ex);
                value = 0;
                return false;
            }
        }
        /// <summary>
        /// Only builds the short type name. Nothing is logged or rethrown.
        /// </summary>
        private static void ProcessException(Exception ex)
        {
            //Strip exception type from namespaces
            String exType = ex.GetType().ToString();
            String eTypeStr = exType.Substring(exType.LastIndexOf('.') + 1);
        }
    }
}
