namespace Logical4500Family
{
    /// <summary>
    /// Commands of the no-GPS mib; the member name is sent to the device as the command text.
    /// </summary>
    public enum eCmd
    {
        ALARM_MASK,
        STATUS,
        CONF
    }

    /// <summary>
    /// Input numbers of the no-GPS model (inputs are numbered from 1).
    /// </summary>
    public enum eInputIndex
    {
        IN = 1
    }

    /// <summary>
    /// LED indexes of the no-GPS model.
    /// </summary>
    public enum eLeds
    {
        LEDOA = 0
    }
}
