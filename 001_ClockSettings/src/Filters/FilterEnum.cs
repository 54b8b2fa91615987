namespace ClockSettings.Filters
{
    /// <summary>
    /// Bytes per coefficient for each filter type.
    /// </summary>
    public enum eFilterCoeffValueLen
    {
        fir = 4,
        exponential8 = 1,
        exponential16 = 2
    }
    public enum eFilterAddLen : byte
    {
        OneByte = 1,
        TwoByte = 2
    }
    /// <summary>
    /// Numeric values are the ones stored in the header's 4-bit type field.
    /// </summary>
    public enum eFilterType : byte
    {
        exponential8 = 0,
        fir = 1,
        exponential16 = 2,
        /// <summary>
        /// Count of types, used as the exclusive upper bound when checking.
        /// </summary>
        FilterTypeNumber,

        // Names FilterDetail uses for the same types, by coefficient format (see
        // eFilterCoeffValueLen: FIR coefficients are 4-byte floats).
        FILTER_FLOAT = fir,
        FILTER_8BIT = exponential8,
        FILTER_16BIT = exponential16
    }
}
