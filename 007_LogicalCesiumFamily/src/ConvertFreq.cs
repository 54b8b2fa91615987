
/*
 * Frequency readings pass through unchanged: GetPhysicalValueFromFreq copies the input into result
 * and returns true.
 */
namespace LogicalCesiumFamily
{
	public class ConvertFreq
	{
		public ConvertFreq()
		{
		}

      public ConvertFreq(ConstantPrefs constant)
      {
      }


      public static bool GetPhysicalValueFromFreq(eMonitorInfo info, double value, out double result)
      {
         result=value;
         return true;
      }
   }
}
