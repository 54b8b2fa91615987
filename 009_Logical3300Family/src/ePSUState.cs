/*
 * Power supply states 0 to 4; Disabled and Extracted swap values relative to eOutState, so casting
 * between them mismatches.
 */
namespace Logical3300Family
{
    public enum ePSUState
    {
        OK,
        Alarm, 
        Disabled, 
        Extracted, 
        Na 
    }
}
