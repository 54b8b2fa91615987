/*
 * Builds the model for the 4500 variant without GPS. The constructor creates the same information
 * objects and the same input and output counts as Model4500 and passes them to SetAttributes, so
 * GPS data holders still exist. The difference is GetGPSSupportedFunc, which reports every GPS
 * function as unsupported.
 */
using System;
using CYMETRA;

namespace Logical4500Family
{
    //4500 Version without GPS
    public class Model4500NoGPS : ModelV2, IModel
    {
        public Model4500NoGPS(IDebugLog debugLog)
            : base(debugLog)
        {
            // Create GPS Object GPS information
            ITimeIncrement timeIncrement = new TimeIncrement(debugLog);
            // A GpsInfos object is still created and shares the TimeIncrement, keeping the ModelV2
            // setup identical to the GPS model.
            IGpsInfos gpsInfos = new GpsInfos(timeIncrement);

            // Create Retiming Object Retiming information
            IRetimingInfos retimingInfos = new RetimingInfos(debugLog);

            INetworkInfos networkInfos = new NetworkInfos();
            IAtdcInfos atdcInfos = new AtdcInfos();
            IOcxInfos ocxInfos = new OcxInfos();

            // 4500Aux (i.e no GPS version) has always 3 inputs and 1 output
            const int outputCount = 1;
            const int inputCount = 3;
            IInputOutputInfos inOutInfos = new InputOutputInfos(outputCount, inputCount, debugLog);

            SetAttributes(gpsInfos, retimingInfos, networkInfos, atdcInfos, ocxInfos, inOutInfos, timeIncrement, null, null);
        }
        /// <summary>
        /// Sets all eight out flags to false every time, whatever the GpsInfos object holds, so no
        /// GPS function is ever reported as supported for this variant.
        /// </summary>
        public override void GetGPSSupportedFunc(
            out bool PPSUserOffset, out bool PPSCableDelay, out bool PPSCorrection,
            out bool NbVisSat, out bool NbTraSat,
            out bool UTCOffset, out bool Position, out bool Satellites)
        {
            //GPS_KEY not supported
            PPSUserOffset = false;
            PPSCableDelay = false;
            PPSCorrection = false;
            NbVisSat = false;
            NbTraSat = false;
            UTCOffset = false;
            Position = false;
            Satellites = false;
        }
    }
}
