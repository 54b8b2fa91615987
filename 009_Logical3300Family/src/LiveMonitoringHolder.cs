using System.Collections.Generic;
using System.Linq;
using CYMETRA;

namespace Logical3300Family
{
    using levels = eMonitorInfo;

    /// <summary>
    /// Holds the recent history of every telemetry group in parallel fixed-size buffers, one entry
    /// per status message, so index i in each buffer refers to the same message.
    /// </summary>
    public class LiveMonitoringHolder : MonitoringHolder
    {
        private int bufferSize;

        public FixedSizedQueue<float> monitorTime;
        public FixedSizedQueue<MonitoringSetAdv> monitorAdev;
        public FixedSizedQueue<MonitoringSetAlarms> monitorAlarms;
        public FixedSizedQueue<MonitoringSetAnalogDigitalPower> monitorAnalogDigitalPower;
        public FixedSizedQueue<MonitoringSetBatteryPSU> monitorBatteryPSU;
        public FixedSizedQueue<MonitoringSetCore2> monitorCore2;
        public FixedSizedQueue<MonitoringSetDFB24Bits> monitorDFB24Bits;
        public FixedSizedQueue<MonitoringSetDFBV2> monitorDFBV2;
        public FixedSizedQueue<MonitoringSetIonPump> monitorIonPump;
        public FixedSizedQueue<MonitoringSetOcxo> monitorOcxo;
        public FixedSizedQueue<MonitoringSetOthers24Bits> monitorOthers24Bits;
        public FixedSizedQueue<MonitoringSetOven> monitorOven;
        public FixedSizedQueue<MonitoringSetTemperature> monitorTemperature;
        public FixedSizedQueue<MonitoringSetYk> monitorYk;
        public FixedSizedQueue<MonitoringSetZk> monitorZk;

        /// <summary>
        /// Every buffer gets the same capacity, which keeps the buffers the same length once they
        /// wrap and older samples are dropped.
        /// </summary>
        public LiveMonitoringHolder(int size)
        {
            bufferSize = size;

            monitorTime = new FixedSizedQueue<float>(bufferSize);
            monitorAdev = new FixedSizedQueue<MonitoringSetAdv>(bufferSize);
            monitorAlarms = new FixedSizedQueue<MonitoringSetAlarms>(bufferSize);
            monitorAnalogDigitalPower = new FixedSizedQueue<MonitoringSetAnalogDigitalPower>(bufferSize);
            monitorBatteryPSU = new FixedSizedQueue<MonitoringSetBatteryPSU>(bufferSize);
            monitorCore2 = new FixedSizedQueue<MonitoringSetCore2>(bufferSize);
            monitorDFB24Bits = new FixedSizedQueue<MonitoringSetDFB24Bits>(bufferSize);
            monitorDFBV2 = new FixedSizedQueue<MonitoringSetDFBV2>(bufferSize);
            monitorIonPump = new FixedSizedQueue<MonitoringSetIonPump>(bufferSize);
            monitorOcxo = new FixedSizedQueue<MonitoringSetOcxo>(bufferSize);
            monitorOthers24Bits = new FixedSizedQueue<MonitoringSetOthers24Bits>(bufferSize);
            monitorOven = new FixedSizedQueue<MonitoringSetOven>(bufferSize);
            monitorTemperature = new FixedSizedQueue<MonitoringSetTemperature>(bufferSize);
            monitorYk = new FixedSizedQueue<MonitoringSetYk>(bufferSize);
            monitorZk = new FixedSizedQueue<MonitoringSetZk>(bufferSize);
        }

        /// <summary>
        /// All buffers are emptied together so their indexes stay aligned; the next AddNew then
        /// sees no previous Adev sample.
        /// </summary>
        public override void Clear()
        {
            monitorAdev.Clear();
            monitorTime.Clear();
            monitorAlarms.Clear();
            monitorAnalogDigitalPower.Clear();
            monitorBatteryPSU.Clear();
            monitorCore2.Clear();
            monitorDFB24Bits.Clear();
            monitorDFBV2.Clear();
            monitorIonPump.Clear();
            monitorOcxo.Clear();
            monitorOthers24Bits.Clear();
            monitorOven.Clear();
            monitorTemperature.Clear();
            monitorYk.Clear();
            monitorZk.Clear();
        }

        /// <summary>
        /// Parses one status message into every group and appends the time at which it arrived.
        /// Returns false if any group fails to parse.
        /// </summary>
        public override bool AddNew(string msg, bool live, double elapsedTime)
        {
            try
            {
                // The previous AdevInit and Dphase are read before this sample is stored, so the
                // new Adev set can be built from the last one; the flag is false on the first
                // sample, when GetLast still returns 0 for both.
                LastPhase LP = new LastPhase(GetLast(levels.AdevInit), GetLast(levels.Dphase), (monitorTime.Count > 0));

                // Every group is parsed before anything is appended, so if a constructor throws,
                // no buffer receives the new entry and indexes across them still line up.
                MonitoringSetAdv adev = new MonitoringSetAdv(msg, LP);
                MonitoringSetAlarms alarms = new MonitoringSetAlarms(msg);
                MonitoringSetAnalogDigitalPower analogDigitalPower = new MonitoringSetAnalogDigitalPower(msg);
                MonitoringSetBatteryPSU batteryPSU = new MonitoringSetBatteryPSU(msg);
                MonitoringSetCore2 core2 = new MonitoringSetCore2(msg,live);
                MonitoringSetDFB24Bits dfb24Bits = new MonitoringSetDFB24Bits(msg);
                MonitoringSetDFBV2 dfbV2 = new MonitoringSetDFBV2(msg);
                MonitoringSetIonPump ionPump = new MonitoringSetIonPump(msg);
                MonitoringSetOcxo ocxo = new MonitoringSetOcxo(msg);
                MonitoringSetOthers24Bits others24Bits = new MonitoringSetOthers24Bits(msg);
                MonitoringSetOven oven = new MonitoringSetOven(msg);
                MonitoringSetTemperature temperature = new MonitoringSetTemperature(msg);
                MonitoringSetYk yk = new MonitoringSetYk(msg);
                MonitoringSetZk zk = new MonitoringSetZk(msg);

                monitorTime.Add((float)elapsedTime);

                monitorAdev.Add(adev);
                monitorAlarms.Add(alarms);
                monitorAnalogDigitalPower.Add(analogDigitalPower);
                monitorBatteryPSU.Add(batteryPSU);
                monitorCore2.Add(core2);
                monitorDFB24Bits.Add(dfb24Bits);
                monitorDFBV2.Add(dfbV2);
                monitorIonPump.Add(ionPump);
                monitorOcxo.Add(ocxo);
                monitorOthers24Bits.Add(others24Bits);
                monitorOven.Add(oven);
                monitorTemperature.Add(temperature);
                monitorYk.Add(yk);
                monitorZk.Add(zk);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the newest value of one quantity, or 0 when no sample is stored or the key is
        /// not handled.
        /// </summary>
        public override float GetLast(eMonitorInfo lKey)
        {
            // Emptiness is judged by monitorTime alone, on the rule that every buffer holds the
            // same number of entries. AddNew parses every group before appending to any buffer,
            // which keeps that rule true when a parser fails.
            int count = monitorTime.Count;
            // Returned unchanged when nothing is stored or the key matches no case, so 0 cannot be
            // told apart from a real zero reading.
            float value = 0;

            if (count > 0)
            {
                // Each key is routed to the set that parsed it; a key added to eMonitorInfo must
                // be listed here and in GetRange, or it silently reads as 0 here.
                switch (lKey)
                {
                    case levels.ElapsedTime:
                        value = monitorTime.Last();
                        break;
                    case levels.AdevOven:
                    case levels.AdevOCXO:
                    case levels.AdevLaser:
                    case levels.AdevInit:
                    case levels.AdevFreq:
                    case levels.Dphase:                        
                        value = monitorAdev.Last()[lKey];
                        break;
                    case levels.AlarmBit48_63:
                    case levels.AlarmBit32_47:
                    case levels.AlarmBit16_31:
                    case levels.AlarmBit0_15:
                        value = monitorAlarms.Last()[lKey];
                        break;
                    case levels.DigPowerInVoltage:
                    case levels.DigPowerInCurrent:
                    case levels.AnaPowerInVoltage:
                    case levels.AnaPowerInCurrent:
                        value = monitorAnalogDigitalPower.Last()[lKey];
                        break;
                    case levels.DCIn1Voltage:
                    case levels.DCIn1Current:
                    case levels.DCIn2Voltage:
                    case levels.DCIn2Current:
                    case levels.DCOutVoltage:
                    case levels.DCOutCurrent:
                    case levels.BattVoltage:
                    case levels.BattCurrent:
                        value = monitorBatteryPSU.Last()[lKey];
                        break;
                    case levels.LockPeek:
                    case levels.LockRay:
                    case levels.RfPwrDACB:
                    case levels.Core2UnusedVal4:
                    case levels.Core2UnusedVal5:
                    case levels.Core2UnusedVal6:
                    case levels.DFBCurrent:
                    case levels.Core2Val8:
                    case levels.Core2Val9:
                    case levels.Core2Val10:
                    case levels.Core2Val11:
                    case levels.Core2Val12:
                    case levels.Core2Val13:
                    case levels.CbuCounterHi:
                    case levels.CbuCounterLo:
                    case levels.CbuCounter:
                    case levels.CoreCounter:
                    case levels.MnguCounter:
                        value = monitorCore2.Last()[lKey];
                        break;
                    case levels.ZADCData:
                    case levels.FilteredOpticalPower:
                    case levels.PIDDFBTempSetPoint:
                        value = monitorDFB24Bits.Last()[lKey];
                        break;
                    case levels.DFBICorr:
                    case levels.DFBICoarseCorr:
                    case levels.DFBPIDICorr:
                    case levels.DFBTErrDFB1:
                    case levels.DFBTErrDFB2:
                    case levels.DFBITEC1:
                    case levels.DFBITEC2:
                        value = monitorDFBV2.Last()[lKey];
                        break;
                    case levels.IPUPrimaryVoltage:
                    case levels.IPUPrimaryCurrent:
                    case levels.IPUCurrent:
                    case levels.IPULimit:
                    case levels.IonPumpVoltage:
                        value = monitorIonPump.Last()[lKey];
                        break;
                    case levels.OCXOPSUVoltage:
                    case levels.OCXOPSUCurrent:
                    case levels.WarmUpStep:
                        value = monitorOcxo.Last()[lKey];
                        break;
                    case levels.Others0:
                    case levels.Others1:
                    case levels.Others2:
                    case levels.Others3:
                        value = monitorOthers24Bits.Last()[lKey];
                        break;
                    case levels.OvenHeaterVoltage:
                    case levels.OvenHeaterCurrent:
                    case levels.OvenHeaterPower:
                    case levels.OvenHeaterResistance:
                    case levels.OvenTempFiltered:
                    case levels.OvenTempSetPoint:
                        value = monitorOven.Last()[lKey];
                        break;
                    case levels.TempOCXO:
                    case levels.TempDFBDriver:
                    case levels.TempAnalogPower:
                    case levels.TempDigitalPower:
                        value = monitorTemperature.Last()[lKey];
                        break;
                    case levels.Yk0:
                    case levels.Yk1:
                    case levels.Yk2:
                    case levels.Yk3:
                        value = monitorYk.Last()[lKey];
                        break;
                    case levels.Zk0:
                    case levels.Zk1:
                    case levels.Zk2:
                    case levels.Zk3:
                    case levels.Zk4:
                    case levels.Zk5:
                    case levels.Zk6:
                    case levels.Zk7:
                    case levels.Zk8:
                    case levels.Zk9:
                    case levels.Zk10:
                    case levels.Zk11:
                    case levels.Zk12:
                    case levels.Zk13:
                    case levels.Zk14:
                    case levels.Zk15:
                    case levels.AtomicFlux:                      
                        value = monitorZk.Last()[lKey];
                        break;
                }     
            }

            return value;
        }

        /// <summary>
        /// Returns a new list the caller may change freely; it holds one value per stored sample,
        /// oldest first, in the same order as the ElapsedTime range so the two can be paired for
        /// charting.
        /// </summary>
        public override List<float> GetRange(eMonitorInfo lKey)
        {
            List<float> temp = new List<float>();

            switch (lKey)
            {
                case levels.ElapsedTime:
                    temp.AddRange(monitorTime);
                    break;
                case levels.AdevOven:
				case levels.AdevOCXO:
                case levels.AdevLaser:
                case levels.AdevInit:
                case levels.AdevFreq:
                case levels.Dphase:  
                    monitorAdev.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.AlarmBit48_63:
                case levels.AlarmBit32_47:
                case levels.AlarmBit16_31:
                case levels.AlarmBit0_15:
                    monitorAlarms.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.DigPowerInVoltage:
                case levels.DigPowerInCurrent:
                case levels.AnaPowerInVoltage:
                case levels.AnaPowerInCurrent:
                    monitorAnalogDigitalPower.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.DCIn1Voltage:
                case levels.DCIn1Current:
                case levels.DCIn2Voltage:
                case levels.DCIn2Current:
                case levels.DCOutVoltage:
                case levels.DCOutCurrent:
                case levels.BattVoltage:
                case levels.BattCurrent:
                    monitorBatteryPSU.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.LockPeek:
                case levels.LockRay:
                case levels.RfPwrDACB:
                case levels.Core2UnusedVal4:
                case levels.Core2UnusedVal5:
                case levels.Core2UnusedVal6:
                case levels.DFBCurrent:
                case levels.Core2Val8:
                case levels.Core2Val9:
                case levels.Core2Val10:
                case levels.Core2Val11:
                case levels.Core2Val12:
                case levels.Core2Val13:
                case levels.CbuCounterHi:
                case levels.CbuCounterLo:
                case levels.CbuCounter:
                case levels.CoreCounter:
                case levels.MnguCounter:
                    monitorCore2.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.ZADCData:
                case levels.FilteredOpticalPower:
                case levels.PIDDFBTempSetPoint:
                    monitorDFB24Bits.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.DFBICorr:
                case levels.DFBICoarseCorr:
                case levels.DFBPIDICorr:
                case levels.DFBTErrDFB1:
                case levels.DFBTErrDFB2:
                case levels.DFBITEC1:
                case levels.DFBITEC2:
                    monitorDFBV2.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.IPUPrimaryVoltage:
                case levels.IPUPrimaryCurrent:
                case levels.IPUCurrent:
                case levels.IPULimit:
                case levels.IonPumpVoltage:
                    monitorIonPump.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.OCXOPSUVoltage:
                case levels.OCXOPSUCurrent:
                case levels.WarmUpStep:
                    monitorOcxo.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.Others0:
                case levels.Others1:
                case levels.Others2:
                case levels.Others3:
                    monitorOthers24Bits.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.OvenHeaterVoltage:
                case levels.OvenHeaterCurrent:
                case levels.OvenHeaterPower:
                case levels.OvenHeaterResistance:
                case levels.OvenTempFiltered:
                case levels.OvenTempSetPoint:
                    monitorOven.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.TempOCXO:
                case levels.TempDFBDriver:
                case levels.TempAnalogPower:
                case levels.TempDigitalPower:
                    monitorTemperature.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.Yk0:
                case levels.Yk1:
                case levels.Yk2:
                case levels.Yk3:
                    monitorYk.ForEach(s => temp.Add(s[lKey]));
                    break;
                case levels.Zk0:
                case levels.Zk1:
                case levels.Zk2:
                case levels.Zk3:
                case levels.Zk4:
                case levels.Zk5:
                case levels.Zk6:
                case levels.Zk7:
                case levels.Zk8:
                case levels.Zk9:
                case levels.Zk10:
                case levels.Zk11:
                case levels.Zk12:
                case levels.Zk13:
                case levels.Zk14:
                case levels.Zk15:
                case levels.AtomicFlux:                  
                    monitorZk.ForEach(s => temp.Add(s[lKey]));
                    break;
                default:
                    // An unmatched key yields zeros, one per stored time sample, so a chart
                    // plotting it against ElapsedTime still gets lists of equal length; for
                    // example 120 samples give 120 zeros.
                    temp.AddRange(new List<float>(new float[monitorTime.Count]));
                    break;
            }

            return temp;
        }
    }
}
