/*
 * Output signal types numbered from 0 in declared order, with PPS as 0 and the default.
 */
namespace Logical3300Family
{
    public enum eOutType
    {
        PPS, SIN_5_MHZ, SIN_10_MHZ, SIN_100_MHZ, E1, T1, KHZ_2048,
        MHZ_10_S,
        MHZ_5_S,
        KHZ_100_L,
        MHZ_1_L,
        KHZ_1544_L,
        KHZ_2048_L,
        MHZ_5_L,
        MHZ_10_L,
        MHZ_25_L,
        MHZ_50_L,
        /// <summary>
        /// Na follows seventeen named types, so its value is 17.
        /// </summary>
        Na
    }
}
