using System;
/// <summary>
/// Interface representing the time increment used in case of lost communication
/// </summary>
namespace CYMETRA
{
    /// <summary>
    /// Counts time locally while communication is lost.
    /// </summary>
    public interface ITimeIncrement
    {
        DateTime CurrentTime { get; set; }
        HourMinCounter UTCOffset { get; set; }
        /// <summary>
        /// The flag chooses whether the count starts from the PC clock.
        /// </summary>
        bool Start(bool updateWithPCTime);
        bool Stop();
    }
}
