/*
 * Builds the model for the 4500 with GPS by creating each information object and passing them all
 * to the ModelV2 base through SetAttributes, which is the only thing the constructor does after
 * creation.
 */
using System;
using CYMETRA;

namespace Logical4500Family
{
    //4500 Version with GPS
    public class Model4500 : ModelV2, IModel
    {
        public Model4500(IDebugLog debugLog) : base(debugLog)
        {
            // Create GPS Object GPS information
            ITimeIncrement timeIncrement = new TimeIncrement(debugLog);
            // GpsInfos gets the same TimeIncrement instance that SetAttributes receives, so both
            // refer to one object rather than two copies.
            IGpsInfos gpsInfos = new GpsInfos(timeIncrement);

            // Create Retiming Object Retiming information
            IRetimingInfos retimingInfos = new RetimingInfos(debugLog);

            INetworkInfos networkInfos = new NetworkInfos();
            IAtdcInfos atdcInfos = new AtdcInfos();
            IOcxInfos ocxInfos = new OcxInfos();

            // 4500 has always 3 inputs and 1 outputs 
            const int outputCount = 1;
            const int inputCount = 3;
            IInputOutputInfos inOutInfos = new InputOutputInfos(outputCount, inputCount, debugLog);

            SetAttributes(gpsInfos, retimingInfos, networkInfos, atdcInfos, ocxInfos, inOutInfos, timeIncrement, null, null);
        }
    }
}
