using CYMETRA;

namespace LogicalCesiumFamily
{
    public class ModelCesium : Model, IModel
    {
        /// <summary>
        /// Construir el modelo de la plataforma
        /// </summary>
        public ModelCesium( IDebugLog debugLog ) : base( debugLog )
        {
            // The order of this list is passed to AlarmEventSlogan as is, so entries should not be
            // reordered or removed.
            string[] alarms = new string[] 
            {   "CLOCK POWER MINOR",
                "OCXO WARMUP",
                "PUMP WARMUP",
                "CLOCK POWER MAJOR",
                "LOW ATOMIC SIGNAL",
                "CLOCK POWER CRITICAL",
                "OCXO FAILURE",
                "PUMP FAILURE",
                "OVEN FAILURE",
                "FPGA FAILURE",
                "OCXO DELOCK",
                "C-FIELD DELOCK",
                "CS TUBE FAILURE",
                "SIGNAL SATURATION"
            };

            // AlarmSloganEvent
            alarmEventSlogan = new CYMETRA.AlarmEventSlogan(alarms);

            // Establezco los parámetros de alarmas por defecto
            ResetAlarmDefaults();

            // Establezco los parámetros del modelo virtual
            // El tiempo del incremento
            CYMETRA.ITimeIncrement timeIncrement = new CYMETRA.TimeIncrement(debugLog);
            // GPS
            CYMETRA.IGpsInfos gps = new CYMETRA.GpsInfos(timeIncrement);
            // Parámetros de retimming
            CYMETRA.IRetimingInfos retimming = new CYMETRA.RetimingInfos(debugLog);
            // Sistema de Red
            CYMETRA.INetworkInfos network = new CYMETRA.NetworkInfos();
            // ATDC
            CYMETRA.IAtdcInfos atdc = new CYMETRA.AtdcInfos();
            // OCX
            CYMETRA.IOcxInfos ocx = new CYMETRA.OcxInfos();
            // Entrada Salida
            CYMETRA.IInputOutputInfos inputOutput = new CYMETRA.InputOutputInfos(0, 0, debugLog);
            // Establezco los atributos del equipo
            // Para que en la versión "Standard" no aparezcan las hojas
            SetAttributes(gps, retimming, network, atdc, ocx, inputOutput, timeIncrement, null, null);
        }
    }
}
