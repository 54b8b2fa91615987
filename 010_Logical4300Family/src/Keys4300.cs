namespace Logical4300Family
{
    /// <summary>
    /// Window keys used to store subForm. 
    /// </summary>
    public enum eWindow4300Key
    {
        ///<summary>
        ///Key used for alarm mask details.
        ///</summary>
        ALARM_MASK_DETAILS_KEY,
        ///<summary>
        ///Key used for hard base sequential availability.
        ///</summary>
        HBSQ_KEY,
        ///<summary>
        ///Key used for monitoring details.
        ///</summary>
        MONITORING_DETAILS_KEY,
        ///<summary>
        ///Key used for pulse per second output details.
        ///</summary>
        PPS_OUTPUT_DETAILS_KEY,
        ///<summary>
        ///Key used for iOCXO graphics.
        ///</summary>
        CHART_IOCXO_KEY,
        ///<summary>
        ///Key used for ADC errors graphics.
        ///</summary>
        CHART_ADC_ERRORS_KEY,
        ///<summary>
        ///Key used for node PI graphics.
        ///</summary>
        CHART_PI_STATUS_KEY,
        ///<summary>
        ///Key used for node PPS PHASE graphics.
        ///</summary>
        CHART_PPS_PHASE_KEY,
        ///<summary>
        ///Key used for DAC graphics.
        ///</summary>
        CHART_DAC_KEY,
        ///<summary>
        ///Key used for ADEV iOCXO graphics.
        ///</summary>
        CHART_ADEV_IOCXO_KEY,
        ///<summary>
        ///Key used for ALARMs graphics.
        ///</summary>
        CHART_ALARMS_KEY,
        ///<summary>
        ///Key used for DSP FLAG graphics.
        ///</summary>
        CHART_DSP_FLAG_KEY,
        ///<summary>
        ///Key used for EXP AVG DAC graphics.
        ///</summary>
        CHART_EXP_AVG_DAC_KEY,
        ///<summary>
        ///Key used for FLAGs graphics.
        ///</summary>
        CHART_FLAGS_KEY,
        ///<summary>
        ///Key used for ATDC graphics.
        ///</summary>
        CHART_ATDC_KEY,

        ///<summary>
        ///Not applicable.
        ///</summary>
        Na
    }

	internal sealed class Hash
	{
        /// <summary>
        /// Compute the string's hashcode.
        /// </summary>
        /// <param name="s">the string</param>
        /// <returns></returns>
		static public uint ComputeStringHash(string s)
		{
		    uint hash = 0;

		    // A null string gives 0 and never reaches the loop.
		    if (s != null)
		    {
		        // FNV offset basis.
		        hash = 2166136261u;
                // 32-bit FNV-1a: XOR each character, then multiply by the FNV prime. The multiply
                // wraps modulo 2^32 under the default unchecked context.
                for (int i = 0; i < s.Length; ++i )
			        hash = (s[i] ^ hash) * 16777619u;
		    }

			return hash;
		}
	}
}
