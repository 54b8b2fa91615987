/*
 * Telemetry modes with implicit values: CUSTOMER is 0 and the default, the other member 1.
 */
namespace Logical3300Family
{
    public enum eTelemetryMode
    {
        CUSTOMER, TORVALIX
    }
}
