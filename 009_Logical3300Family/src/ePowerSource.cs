/*
 * Power sources with implicit values: DC is 0 and the default, Battery 1, Na 2.
 */
namespace Logical3300Family
{
    public enum ePowerSource
    {
        DC, Battery, Na
    }
}
