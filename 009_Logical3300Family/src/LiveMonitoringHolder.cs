/*
 * Keeps a history of parsed monitoring messages, with one buffer for elapsed time and one per
 * group of readings, all created with the same capacity. AddNew parses one message into every
 * group and then appends one entry to each buffer, so entry i of every buffer describes the same
 * message. GetLast and GetRange map a monitoring key to the buffer that carries it, returning
 * either the newest value or the whole series. The Adev parse reads the previous sample through
 * GetLast, so messages must be added in arrival order.
 */
using System.Collections.Generic;
using System.Linq;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// Overrides Clear, AddNew, GetLast and GetRange of MonitoringHolder, and keeps all of its
    /// state in the public buffers below.
    /// </summary>
    public class LiveMonitoringHolder : MonitoringHolder
    {
        /// <summary>
        /// Capacity passed to every buffer in the constructor. Only the constructor reads it, and
        /// Clear leaves it unchanged, so a cleared holder keeps the same capacity.
        /// </summary>
        private int bufferSize;

        /// <summary>
        /// Elapsed time of each accepted message, stored as float. Beyond 2^24 a float can no
        /// longer hold every whole number. This buffer also supplies the count that GetLast checks
        /// and the length of the zero-filled default in GetRange.
        /// </summary>
        public FixedSizedQueue<float> monitorTime;
        /// <summary>
        /// The buffers are public. Outside code that appends to one of them must append to all of
        /// them in the same step, because GetLast checks only monitorTime.Count before reading any
        /// other buffer.
        /// </summary>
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
        /// Creates all fifteen buffers, time plus fourteen groups, from the same size so that they
        /// share one capacity.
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
        /// Empties every buffer. Afterwards GetLast returns 0 for every key, GetRange returns empty
        /// lists, and the next AddNew builds its Adev group with the history flag false. The order
        /// of the calls does not matter, since nothing is read between them.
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
        /// Returns true once the message has been parsed and appended, and false if any step
        /// throws. The exception itself is discarded. msg goes to every parser, live goes only to
        /// the Core2 parser, and elapsedTime goes into monitorTime.
        /// </summary>
        public override bool AddNew(string msg, bool live, double elapsedTime)
        {
            try
            {
                // The Adev parser receives the previous AdevInit and Dphase values and a flag
                // saying whether any earlier entry exists. On the first message monitorTime is
                // empty, so GetLast returns 0 for both keys and the parser sees (0, 0, false).
                // Later messages see the newest stored values. This must run before the new entry
                // is appended so that it refers to the prior sample.
                LastPhase LP = new LastPhase(GetLast(eMonitorInfo.AdevInit), GetLast(eMonitorInfo.Dphase), (monitorTime.Count > 0));

                // Every group is parsed before anything is appended, so if a constructor throws,
                // no buffer receives the new entry and indexes across them still line up.
                MonitoringSetAdv adev = new MonitoringSetAdv(msg, LP);
                // Every parser reads its own group from the same msg string. If any one of them
                // throws, the whole message is rejected, even if the other groups would have
                // parsed.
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

                // Time is appended first, once all parsing has succeeded. The cast narrows the
                // double: 12.25 is stored exactly, but 0.1 becomes the nearest float.
                monitorTime.Add((float)elapsedTime);

                // Each call appends to the buffers in the same order, one entry per buffer, so the
                // newest entry of every buffer comes from this msg.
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
                // Any exception, from a parser or from an append, ends here, and the caller sees
                // only false.
                return false;
            }
        }

        /// <summary>
        /// Sends the key to the buffer whose group carries it and reads that buffer's newest entry
        /// through the group's indexer. The routing must match GetRange key for key. A key with no
        /// case, or any key while the buffers are empty, yields 0, so a caller cannot tell a
        /// missing value from a real zero.
        /// </summary>
        public override float GetLast(eMonitorInfo lKey)
        {
            // Emptiness is judged by monitorTime alone, on the rule that every buffer holds the
            // same number of entries. AddNew parses every group before appending to any buffer,
            // which keeps that rule true when a parser fails.
            int count = monitorTime.Count;
            // Result for an empty holder and for keys that match no case below.
            float value = 0;

            // Guards every Last() call below, so no group buffer is read until monitorTime shows
            // an entry.
            if (count > 0)
            {
                switch (lKey)
                {
                    // ElapsedTime is read directly from monitorTime, which holds plain floats
                    // rather than a group object.
                    case eMonitorInfo.ElapsedTime:
                        value = monitorTime.Last();
                        break;
                    case eMonitorInfo.AdevOven:
                    case eMonitorInfo.AdevOCXO:
                    case eMonitorInfo.AdevLaser:
                    case eMonitorInfo.AdevInit:
                    case eMonitorInfo.AdevFreq:
                    case eMonitorInfo.Dphase:                        
                        // The AdevInit and Dphase values read here are also the ones AddNew passes
                        // into the next Adev parse.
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
                        // Core2 is the only group whose parser also received AddNew's live
                        // argument.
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
                    case eMonitorInfo.AtomicFlux:                      
                        // AtomicFlux is listed with the Zk keys, so it is read from the Zk group
                        // rather than from a buffer of its own.
                        value = monitorZk.Last()[lKey];
                        break;
                }     
            }

            // Returns 0 when count is 0 or when no case matched lKey.
            return value;
        }

        /// <summary>
        /// Copies one key's value from every stored entry into a new list, in the order the buffer
        /// enumerates them. For a key with no case it returns monitorTime.Count zeros instead of an
        /// empty list. The routing must stay in step with GetLast.
        /// </summary>
        public override List<float> GetRange(eMonitorInfo lKey)
        {
            // A new list is built on each call. Floats are value types, so later AddNew or Clear
            // calls do not change a list that has already been returned.
            List<float> temp = new List<float>();

            switch (lKey)
            {
                case eMonitorInfo.ElapsedTime:
                    // The time series is copied whole. Its length is the one every other series
                    // should share when plotted against it.
                    temp.AddRange(monitorTime);
                    break;
                case eMonitorInfo.AdevOven:
				case eMonitorInfo.AdevOCXO:
                case eMonitorInfo.AdevLaser:
                case eMonitorInfo.AdevInit:
                case eMonitorInfo.AdevFreq:
                case eMonitorInfo.Dphase:  
                    // lKey is fixed for the whole call, so the lambda pulls the same field from
                    // each Adev entry in turn.
                    monitorAdev.ForEach(s => temp.Add(s[lKey]));
                    break;
                case eMonitorInfo.AlarmBit48_63:
                case eMonitorInfo.AlarmBit32_47:
                case eMonitorInfo.AlarmBit16_31:
                case eMonitorInfo.AlarmBit0_15:
                    monitorAlarms.ForEach(s => temp.Add(s[lKey]));
                    break;
                case eMonitorInfo.DigPowerInVoltage:
                case eMonitorInfo.DigPowerInCurrent:
                case eMonitorInfo.AnaPowerInVoltage:
                case eMonitorInfo.AnaPowerInCurrent:
                    monitorAnalogDigitalPower.ForEach(s => temp.Add(s[lKey]));
                    break;
                case eMonitorInfo.DCIn1Voltage:
                case eMonitorInfo.DCIn1Current:
                case eMonitorInfo.DCIn2Voltage:
                case eMonitorInfo.DCIn2Current:
                case eMonitorInfo.DCOutVoltage:
                case eMonitorInfo.DCOutCurrent:
                case eMonitorInfo.BattVoltage:
                case eMonitorInfo.BattCurrent:
                    monitorBatteryPSU.ForEach(s => temp.Add(s[lKey]));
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
                    // Core2 keys include counters and values the parser built with the live flag;
                    // all of them come from this one buffer.
                    monitorCore2.ForEach(s => temp.Add(s[lKey]));
                    break;
                case eMonitorInfo.ZADCData:
                case eMonitorInfo.FilteredOpticalPower:
                case eMonitorInfo.PIDDFBTempSetPoint:
                    monitorDFB24Bits.ForEach(s => temp.Add(s[lKey]));
                    break;
                case eMonitorInfo.DFBICorr:
                case eMonitorInfo.DFBICoarseCorr:
                case eMonitorInfo.DFBPIDICorr:
                case eMonitorInfo.DFBTErrDFB1:
                case eMonitorInfo.DFBTErrDFB2:
                case eMonitorInfo.DFBITEC1:
                case eMonitorInfo.DFBITEC2:
                    monitorDFBV2.ForEach(s => temp.Add(s[lKey]));
                    break;
                case eMonitorInfo.IPUPrimaryVoltage:
                case eMonitorInfo.IPUPrimaryCurrent:
                case eMonitorInfo.IPUCurrent:
                case eMonitorInfo.IPULimit:
                case eMonitorInfo.IonPumpVoltage:
                    monitorIonPump.ForEach(s => temp.Add(s[lKey]));
                    break;
                case eMonitorInfo.OCXOPSUVoltage:
                case eMonitorInfo.OCXOPSUCurrent:
                case eMonitorInfo.WarmUpStep:
                    monitorOcxo.ForEach(s => temp.Add(s[lKey]));
                    break;
                case eMonitorInfo.Others0:
                case eMonitorInfo.Others1:
                case eMonitorInfo.Others2:
                case eMonitorInfo.Others3:
                    monitorOthers24Bits.ForEach(s => temp.Add(s[lKey]));
                    break;
                case eMonitorInfo.OvenHeaterVoltage:
                case eMonitorInfo.OvenHeaterCurrent:
                case eMonitorInfo.OvenHeaterPower:
                case eMonitorInfo.OvenHeaterResistance:
                case eMonitorInfo.OvenTempFiltered:
                case eMonitorInfo.OvenTempSetPoint:
                    monitorOven.ForEach(s => temp.Add(s[lKey]));
                    break;
                case eMonitorInfo.TempOCXO:
                case eMonitorInfo.TempDFBDriver:
                case eMonitorInfo.TempAnalogPower:
                case eMonitorInfo.TempDigitalPower:
                    monitorTemperature.ForEach(s => temp.Add(s[lKey]));
                    break;
                case eMonitorInfo.Yk0:
                case eMonitorInfo.Yk1:
                case eMonitorInfo.Yk2:
                case eMonitorInfo.Yk3:
                    monitorYk.ForEach(s => temp.Add(s[lKey]));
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
                    // AtomicFlux joins the Zk keys here too, matching the routing in GetLast.
                    monitorZk.ForEach(s => temp.Add(s[lKey]));
                    break;
                default:
                    // A key with no case gets one zero per entry in monitorTime. With 5 stored
                    // messages this returns [0, 0, 0, 0, 0], the same length as the ElapsedTime
                    // series, so a caller that pairs the two still lines up. With empty buffers
                    // the list is empty.
                    temp.AddRange(new List<float>(new float[monitorTime.Count]));
                    break;
            }

            // The caller owns temp, and the holder keeps no reference to it.
            return temp;
        }
    }
}
