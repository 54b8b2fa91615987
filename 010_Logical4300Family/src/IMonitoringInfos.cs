using System;

namespace Logical4300Family
{
    #region interfaces
    /// <summary>
    /// Interface represents all allowed monitoring informations.
    /// </summary>
    public interface IMonitoringInfos
    {
        /// <summary>
        /// Method allows to recover Y values set of a specific information.
        /// </summary>
        /// <param name="info">Information to extract.</param>
        /// <returns>Y values set of the specific one.</returns>
        System.Collections.Generic.List<double> GetYValues(eMonitorInfo info);

        /// <summary>
        /// Method allows to recover X values set. X values corresponds to extracted informations timestamps.
        /// </summary>
        /// <returns>X values set</returns>
        System.Collections.Generic.List<double> GetXValues();

        /// <summary>
        /// Method allows to recover the last extracted Y value of a specific information.
        /// </summary>
        /// <param name="info">Information for which last Y value has to be extracted.</param>
        /// <returns>Last information Y value</returns>
        double GetLastYValue(eMonitorInfo info);

        /// <summary>
        /// Method allows to recover the last extracted X value.
        /// </summary>
        /// <returns>Last X value</returns>
        double GetLastXValue();
    }
    #endregion
    /// <summary>
    /// Enumeration that provides available information name for EOT.
    /// </summary>
    public enum eInventoryName
    {
        /// <summary>
        /// Na is 0, so the default of an eInventoryName field is Na.
        /// </summary>
        Na,
        EquipmentType,
        PartNumber,
        SerialNumber,
        LayoutVersion,
        FirmwarePartNumber,
        FirmwareVersion,
        DateOfTest,
        TestVersion,
        OscillatorType,
        FPGAVersion
    }

    /// <summary>
    /// Enumeration that provides available information name and OID for monitoring (file import or OID).
    /// </summary>
    public enum eMonitorInfo
    {
        /// <summary>
        /// IOcxoReal is 0, so an unset eMonitorInfo field reads as IOcxoReal, not as a missing
        /// value. Members take implicit values in declaration order. If these values are stored or
        /// used as indexes, add new members only at the end.
        /// </summary>
        IOcxoReal,
        AdcErrors,
        PIStatus,
        PPSPhase,
        YPI,
        FilteredPhase,
        AdevIOcxo,
        Alarms,
        DSPFlag,
        ExpAvgDAC,
        Flags,
        AdevPhase,
        FPGAErrors,
        ATDCFilteredOffset,
        ATDCOffset,
        IOcxoMean,
    }
}
