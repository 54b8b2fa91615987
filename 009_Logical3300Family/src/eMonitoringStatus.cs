/*
 * Three monitoring outcomes with implicit values: ERROR is 0 and the default, NEXT is 1, OLD is 2.
 */
namespace Logical3300Family
{
    public enum eMonitoringStatus { ERROR, NEXT, OLD };
}
