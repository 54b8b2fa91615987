/*
 * Output states numbered 0 to 5 in declared order, with OK as the default and Na last.
 */
namespace Logical3300Family
{
    public enum eOutState
    {
        OK, Alarm, Extracted, Disabled, Squelched, Na
    }
}
