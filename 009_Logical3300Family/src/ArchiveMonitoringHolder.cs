/*
 * Keeps a time-ordered archive of monitoring entries as fifteen parallel lists: one of elapsed
 * times and one per monitoring-set type, where index i of every list belongs to the same entry.
 * AddNew builds every set from one message string and appends them all with the elapsed time.
 * Through LastPhase, it passes the newest entry's AdevInit and Dphase values into the next Adev
 * set. GetLast reads one value of the newest entry and GetRange copies one value out of every
 * entry, each routing an eMonitorInfo key to the list whose set type holds it. Clear empties all
 * lists so the holder can start over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Logical3300Family
{
    #region classes for XML serializer classes

    //----- The holder class that hold all class inside
    public class ArchiveMonitoringHolder : MonitoringHolder
    {
        #region Class Attribute
        /// <summary>
        /// Elapsed time of each entry. GetLast takes its Count as the number of entries, and
        /// GetRange takes it as the zero-fill length, so it must grow in step with the set lists.
        /// </summary>
        public List<float> monitorTime;
        /// <summary>
        /// Each list below holds one set per entry, in the same order as monitorTime, so entry i is
        /// spread over index i of every list.
        /// </summary>
        public List<MonitoringSetAdv> monitorAdev;
        public List<MonitoringSetAlarms> monitorAlarms;
        public List<MonitoringSetAnalogDigitalPower> monitorAnalogDigitalPower;
        public List<MonitoringSetBatteryPSU> monitorBatteryPSU;
        public List<MonitoringSetCore2> monitorCore2;
        public List<MonitoringSetDFB24Bits> monitorDFB24Bits;
        public List<MonitoringSetDFBV2> monitorDFBV2;
        public List<MonitoringSetIonPump> monitorIonPump;
        public List<MonitoringSetOcxo> monitorOcxo;
        public List<MonitoringSetOthers24Bits> monitorOthers24Bits;
        public List<MonitoringSetOven> monitorOven;
        public List<MonitoringSetTemperature> monitorTemperature;
        public List<MonitoringSetYk> monitorYk;
        public List<MonitoringSetZk> monitorZk;
        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Starts with every list empty, so GetLast returns 0 and AddNew sees no previous entry
        /// until the first successful AddNew.
        /// </summary>
        public ArchiveMonitoringHolder()
            : base()
        {
            monitorTime = new List<float>();
            monitorAdev = new List<MonitoringSetAdv>();
            monitorAlarms = new List<MonitoringSetAlarms>();
            monitorAnalogDigitalPower = new List<MonitoringSetAnalogDigitalPower>();
            monitorBatteryPSU = new List<MonitoringSetBatteryPSU>();
            monitorCore2 = new List<MonitoringSetCore2>();
            monitorDFB24Bits = new List<MonitoringSetDFB24Bits>();
            monitorDFBV2 = new List<MonitoringSetDFBV2>();
            monitorIonPump = new List<MonitoringSetIonPump>();
            monitorOcxo = new List<MonitoringSetOcxo>();
            monitorOthers24Bits = new List<MonitoringSetOthers24Bits>();
            monitorOven = new List<MonitoringSetOven>();
            monitorTemperature = new List<MonitoringSetTemperature>();
            monitorYk = new List<MonitoringSetYk>();
            monitorZk = new List<MonitoringSetZk>();
        }
        #endregion

        #region Class Public method
        /// <summary>
        /// Empties all fifteen lists, monitorTime included, so the next AddNew starts a fresh
        /// archive: its LastPhase gets 0 values and a false flag, and GetRange returns empty lists
        /// (or, for keys it does not route, a zero list of length 0).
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
        /// Parses one monitoring message into a new entry stamped with elapsedTime and returns true
        /// once it is appended; live is passed only to the Core2 set, and lp only to the Adev set.
        /// </summary>
        public override bool AddNew(string msg, Boolean live, double elapsedTime)
        {
            // Any exception from a set constructor is swallowed and reported as false. Every set
            // is parsed before any list is appended, so after a false return no list holds the
            // entry and all keep the same length.
            try
            {
                // Reads the newest entry's AdevInit and Dphase before anything is added, so they
                // are the previous entry's values. The flag is false for the first entry after
                // construction or Clear, when GetLast yields 0 for both.
                LastPhase lp = new LastPhase(GetLast(eMonitorInfo.AdevInit),
                                            GetLast(eMonitorInfo.Dphase), (monitorTime.Count > 0));

                MonitoringSetAdv adev = new MonitoringSetAdv(msg, lp);
                MonitoringSetAlarms alarms = new MonitoringSetAlarms(msg);
                MonitoringSetAnalogDigitalPower analogDigitalPower = new MonitoringSetAnalogDigitalPower(msg);
                MonitoringSetBatteryPSU batteryPSU = new MonitoringSetBatteryPSU(msg);
                MonitoringSetCore2 core2 = new MonitoringSetCore2(msg, live);
                MonitoringSetDFB24Bits dfb24Bits = new MonitoringSetDFB24Bits(msg);
                MonitoringSetDFBV2 dfbV2 = new MonitoringSetDFBV2(msg);
                MonitoringSetIonPump ionPump = new MonitoringSetIonPump(msg);
                MonitoringSetOcxo ocxo = new MonitoringSetOcxo(msg);
                MonitoringSetOthers24Bits others24Bits = new MonitoringSetOthers24Bits(msg);
                MonitoringSetOven oven = new MonitoringSetOven(msg);
                MonitoringSetTemperature temperature = new MonitoringSetTemperature(msg);
                MonitoringSetYk yk = new MonitoringSetYk(msg);
                MonitoringSetZk zk = new MonitoringSetZk(msg);

                // The double elapsed time is narrowed to float, which keeps about seven
                // significant digits: for example 1234567.891 is stored as 1234567.875.
                this.monitorTime.Add((float)elapsedTime);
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
        /// Returns one value of the newest entry, or 0 when the archive is empty or the key matches
        /// no case below. Emptiness is tested on monitorTime.Count alone, which relies on every
        /// list having the same length as monitorTime.
        /// </summary>
        public override float GetLast(eMonitorInfo lKey)
        {
            int iRow = monitorTime.Count;
            float value = 0;

            if (iRow > 0)
            {
                // Each key group routes to the one set type that carries it and reads the value
                // through that set's eMonitorInfo indexer. For example, after three entries
                // GetLast(Zk3) reads monitorZk[2][Zk3].
                switch (lKey)
                {
                    // ElapsedTime comes from monitorTime itself rather than from a set.
                    case eMonitorInfo.ElapsedTime:
                        value = monitorTime.Last();
                        break;

                    case eMonitorInfo.AdevOven:
                    case eMonitorInfo.AdevOCXO:
                    case eMonitorInfo.AdevLaser:
                    case eMonitorInfo.AdevInit:
                    case eMonitorInfo.AdevFreq:
                    case eMonitorInfo.Dphase:
                        value = monitorAdev.Last()[lKey];
                        break;

                    case eMonitorInfo.AlarmBit48_63:
                    case eMonitorInfo.AlarmBit32_47:
                    case eMonitorInfo.AlarmBit16_31:
                    case eMonitorInfo.AlarmBit0_15:
                        value = monitorAlarms.Last()[lKey];
                        break;

                    case eMonitorInfo.DigPowerInVoltage:
                    case eMonitorInfo.DigPowerInCurrent:
                    case eMonitorInfo.AnaPowerInVoltage:
                    case eMonitorInfo.AnaPowerInCurrent:
                        value = monitorAnalogDigitalPower.Last()[lKey];
                        break;

                    case eMonitorInfo.DCIn1Voltage:
                    case eMonitorInfo.DCIn1Current:
                    case eMonitorInfo.DCIn2Voltage:
                    case eMonitorInfo.DCIn2Current:
                    case eMonitorInfo.DCOutVoltage:
                    case eMonitorInfo.DCOutCurrent:
                    case eMonitorInfo.BattVoltage:
                    case eMonitorInfo.BattCurrent:
                        value = monitorBatteryPSU.Last()[lKey];
                        break;

                    // A key must be listed under the same set here and in GetRange. A key listed
                    // in neither makes GetLast return 0 and GetRange return a list of zeros.
                    case eMonitorInfo.LockPeek:
                    case eMonitorInfo.LockRay:
                    case eMonitorInfo.RfPwrDACB:
                    case eMonitorInfo.Core2UnusedVal4:
                    case eMonitorInfo.Core2UnusedVal5:
                    case eMonitorInfo.Core2UnusedVal6:
                    case eMonitorInfo.DFBCurrent:
                    case eMonitorInfo.Core2Val8:
                    case eMonitorInfo.Core2Val9:
                    case eMonitorInfo.Core2Val10:
                    case eMonitorInfo.Core2Val11:
                    case eMonitorInfo.Core2Val12:
                    case eMonitorInfo.Core2Val13:
                    case eMonitorInfo.CbuCounterHi:
                    case eMonitorInfo.CbuCounterLo:
                    case eMonitorInfo.CbuCounter:
                    case eMonitorInfo.CoreCounter:
                    case eMonitorInfo.MnguCounter:
                        value = monitorCore2.Last()[lKey];
                        break;

                    case eMonitorInfo.ZADCData:
                    case eMonitorInfo.FilteredOpticalPower:
                    case eMonitorInfo.PIDDFBTempSetPoint:
                        value = monitorDFB24Bits.Last()[lKey];
                        break;

                    case eMonitorInfo.DFBICorr:
                    case eMonitorInfo.DFBICoarseCorr:
                    case eMonitorInfo.DFBPIDICorr:
                    case eMonitorInfo.DFBTErrDFB1:
                    case eMonitorInfo.DFBTErrDFB2:
                    case eMonitorInfo.DFBITEC1:
                    case eMonitorInfo.DFBITEC2:
                        value = monitorDFBV2.Last()[lKey];
                        break;

                    case eMonitorInfo.IPUPrimaryVoltage:
                    case eMonitorInfo.IPUPrimaryCurrent:
                    case eMonitorInfo.IPUCurrent:
                    case eMonitorInfo.IPULimit:
                    case eMonitorInfo.IonPumpVoltage:
                        value = monitorIonPump.Last()[lKey];
                        break;

                    case eMonitorInfo.OCXOPSUVoltage:
                    case eMonitorInfo.OCXOPSUCurrent:
                    case eMonitorInfo.WarmUpStep:
                        value = monitorOcxo.Last()[lKey];
                        break;

                    case eMonitorInfo.Others0:
                    case eMonitorInfo.Others1:
                    case eMonitorInfo.Others2:
                    case eMonitorInfo.Others3:
                        value = monitorOthers24Bits.Last()[lKey];
                        break;

                    case eMonitorInfo.OvenHeaterVoltage:
                    case eMonitorInfo.OvenHeaterCurrent:
                    case eMonitorInfo.OvenHeaterPower:
                    case eMonitorInfo.OvenHeaterResistance:
                    case eMonitorInfo.OvenTempFiltered:
                    case eMonitorInfo.OvenTempSetPoint:
                        value = monitorOven.Last()[lKey];
                        break;

                    case eMonitorInfo.TempOCXO:
                    case eMonitorInfo.TempDFBDriver:
                    case eMonitorInfo.TempAnalogPower:
                    case eMonitorInfo.TempDigitalPower:
                        value = monitorTemperature.Last()[lKey];
                        break;

                    case eMonitorInfo.Yk0:
                    case eMonitorInfo.Yk1:
                    case eMonitorInfo.Yk2:
                    case eMonitorInfo.Yk3:
                        value = monitorYk.Last()[lKey];
                        break;

                    case eMonitorInfo.Zk0:
                    case eMonitorInfo.Zk1:
                    case eMonitorInfo.Zk2:
                    case eMonitorInfo.Zk3:
                    case eMonitorInfo.Zk4:
                    case eMonitorInfo.Zk5:
                    case eMonitorInfo.Zk6:
                    case eMonitorInfo.Zk7:
                    case eMonitorInfo.Zk8:
                    case eMonitorInfo.Zk9:
                    case eMonitorInfo.Zk10:
                    case eMonitorInfo.Zk11:
                    case eMonitorInfo.Zk12:
                    case eMonitorInfo.Zk13:
                    case eMonitorInfo.Zk14:
                    case eMonitorInfo.Zk15:
                    // AtomicFlux is read from the Zk set along with Zk0 to Zk15.
                    case eMonitorInfo.AtomicFlux:
                        value = monitorZk.Last()[lKey];
                        break;
                }
            }
            // Unmatched keys leave value at its initial 0, so a real zero reading and an absent
            // one both return 0.
            return value;
        }

        /// <summary>
        /// Builds a new list with one value per entry, oldest first, so index i lines up with index
        /// i of GetRange(ElapsedTime). Changing the returned list does not change the archive.
        /// </summary>
        public override List<float> GetRange(eMonitorInfo lKey)
        {
            List<float> values = new List<float>();
            switch (lKey)
            {
                case eMonitorInfo.ElapsedTime:
                    // AddRange copies the float times into the new list, so the result is
                    // independent of monitorTime.
                    values.AddRange(monitorTime);
                    break;

                case eMonitorInfo.AdevOven:
                case eMonitorInfo.AdevOCXO:
                case eMonitorInfo.AdevLaser:
                case eMonitorInfo.AdevInit:
                case eMonitorInfo.AdevFreq:
                case eMonitorInfo.Dphase:
                    // ForEach visits entries oldest first: with sets A, B and C stored, the result
                    // is A[lKey], B[lKey], C[lKey].
                    monitorAdev.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.AlarmBit48_63:
                case eMonitorInfo.AlarmBit32_47:
                case eMonitorInfo.AlarmBit16_31:
                case eMonitorInfo.AlarmBit0_15:
                    monitorAlarms.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.DigPowerInVoltage:
                case eMonitorInfo.DigPowerInCurrent:
                case eMonitorInfo.AnaPowerInVoltage:
                case eMonitorInfo.AnaPowerInCurrent:
                    monitorAnalogDigitalPower.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.DCIn1Voltage:
                case eMonitorInfo.DCIn1Current:
                case eMonitorInfo.DCIn2Voltage:
                case eMonitorInfo.DCIn2Current:
                case eMonitorInfo.DCOutVoltage:
                case eMonitorInfo.DCOutCurrent:
                case eMonitorInfo.BattVoltage:
                case eMonitorInfo.BattCurrent:
                    monitorBatteryPSU.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.LockPeek:
                case eMonitorInfo.LockRay:
                case eMonitorInfo.RfPwrDACB:
                case eMonitorInfo.Core2UnusedVal4:
                case eMonitorInfo.Core2UnusedVal5:
                case eMonitorInfo.Core2UnusedVal6:
                case eMonitorInfo.DFBCurrent:
                case eMonitorInfo.Core2Val8:
                case eMonitorInfo.Core2Val9:
                case eMonitorInfo.Core2Val10:
                case eMonitorInfo.Core2Val11:
                case eMonitorInfo.Core2Val12:
                case eMonitorInfo.Core2Val13:
                case eMonitorInfo.CbuCounterHi:
                case eMonitorInfo.CbuCounterLo:
                case eMonitorInfo.CbuCounter:
                case eMonitorInfo.CoreCounter:
                case eMonitorInfo.MnguCounter:
                    monitorCore2.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.ZADCData:
                case eMonitorInfo.FilteredOpticalPower:
                case eMonitorInfo.PIDDFBTempSetPoint:
                    monitorDFB24Bits.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.DFBICorr:
                case eMonitorInfo.DFBICoarseCorr:
                case eMonitorInfo.DFBPIDICorr:
                case eMonitorInfo.DFBTErrDFB1:
                case eMonitorInfo.DFBTErrDFB2:
                case eMonitorInfo.DFBITEC1:
                case eMonitorInfo.DFBITEC2:
                    monitorDFBV2.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.IPUPrimaryVoltage:
                case eMonitorInfo.IPUPrimaryCurrent:
                case eMonitorInfo.IPUCurrent:
                case eMonitorInfo.IPULimit:
                case eMonitorInfo.IonPumpVoltage:
                    monitorIonPump.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.OCXOPSUVoltage:
                case eMonitorInfo.OCXOPSUCurrent:
                case eMonitorInfo.WarmUpStep:
                    monitorOcxo.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.Others0:
                case eMonitorInfo.Others1:
                case eMonitorInfo.Others2:
                case eMonitorInfo.Others3:
                    monitorOthers24Bits.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.OvenHeaterVoltage:
                case eMonitorInfo.OvenHeaterCurrent:
                case eMonitorInfo.OvenHeaterPower:
                case eMonitorInfo.OvenHeaterResistance:
                case eMonitorInfo.OvenTempFiltered:
                case eMonitorInfo.OvenTempSetPoint:
                    monitorOven.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.TempOCXO:
                case eMonitorInfo.TempDFBDriver:
                case eMonitorInfo.TempAnalogPower:
                case eMonitorInfo.TempDigitalPower:
                    monitorTemperature.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.Yk0:
                case eMonitorInfo.Yk1:
                case eMonitorInfo.Yk2:
                case eMonitorInfo.Yk3:
                    monitorYk.ForEach(s => values.Add(s[lKey]));
                    break;

                case eMonitorInfo.Zk0:
                case eMonitorInfo.Zk1:
                case eMonitorInfo.Zk2:
                case eMonitorInfo.Zk3:
                case eMonitorInfo.Zk4:
                case eMonitorInfo.Zk5:
                case eMonitorInfo.Zk6:
                case eMonitorInfo.Zk7:
                case eMonitorInfo.Zk8:
                case eMonitorInfo.Zk9:
                case eMonitorInfo.Zk10:
                case eMonitorInfo.Zk11:
                case eMonitorInfo.Zk12:
                case eMonitorInfo.Zk13:
                case eMonitorInfo.Zk14:
                case eMonitorInfo.Zk15:
                case eMonitorInfo.AtomicFlux:
                    monitorZk.ForEach(s => values.Add(s[lKey]));
                    break;
                // Unknown keys yield one zero per entry rather than an empty list, so the length
                // still matches monitorTime: with five entries the result is five 0f values.
                // GetLast, by contrast, returns a single 0 for such keys.
                default:
                    values.AddRange((new List<float>(new float[monitorTime.Count])));
                    break;
            }
            return values;
        }
        #endregion
    }


    #endregion
}
