/*
 * Constants and value-kind enums shared by the clock settings code. They give sizes, limits, type
 * codes and labels used when reading and writing configuration memory and XML.
 */
namespace ClockSettings
{
    public static class ClockConfigConstants
    {
        public const int maxPageSize_B = 512;
        /// <summary>
        /// Each filter header is four bytes: two address bytes, one byte packing filter type and
        /// address length, then a coefficient count.
        /// </summary>
        public const int headerSize_B = 4;
        public const int MaxNumberOfAlarmMaskParam = 128;
        public const int NumberOfAlarmMaskParamBoxes = 27;
        public const ulong RFU_FTW_CS_MAX_VALUE = 0x0000FFFFFFFFFFFF;
        public const byte Type3300Hp = 0;
        public const byte Type3300Shp = 1;
        public const byte Type3300Sp = 2;
        public const byte Type3350Sp = 16;
        public const int memory32BitsFormat_B = 4;
        public const int memory64BitsFormat_B = 8;
        /// <summary>
        /// An erased memory byte reads as this value; FilterHeader treats a header whose four bytes
        /// all equal it as empty.
        /// </summary>
        public const byte memoryNullValue = 255;

        /// <summary>
        /// FilterHeader rejects a coefficient count above this or equal to zero.
        /// </summary>
        public const int FilterMaxCoefficients = 32;
        public const int addressMaxLen = 2;
        public const int addressMinLen = 1;
        public const float FilterCoeffSumErrorFactor = 0.01f;
        //Filter interface
        #region Filter Interface Name
        public const string filtersDtName = "Filter";
        public const string filtersColFilterName = "Filter Name";
        public const string filtersColFilterType = "Filter Type";
        public const string filtersColFilterAdd = "Address";
        public const string filtersColCoeffIndex = "Coeff Index";
        public const string filtersColCoeffValue = "Coeff Value";
        #endregion
        public const string cFloatScienticFormat = "#.######E+0";
    }

    public enum eValueType
    {
        Integer, UInteger, Float, Double, Byte, String,
        IntegerList, Boolean, StringList, Hexa, DDSProfile, UShort, U64Integer, Short, Na
    }

    public enum eWriteFormat
    {
        FloatDefault,
        FloatScientificNotation
    }
}
