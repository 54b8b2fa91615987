/*
 * Turns raw monitoring frames from the unit into engineering values, using oven calibration and
 * version settings loaded beforehand. UpdateSettingsFromFlash reads the FPGA version and PSU
 * layout from the model's inventory, and reads the channel A oven calibration floats from a flash
 * sector. It must run before SetMonitoringData. Otherwise the versions stay 0 and the calibration
 * arrays stay zero, which sends every conversion down its oldest-format branch. SetMonitoringData
 * reads fixed byte offsets, passes each value through a scaling helper, and stores the results for
 * the read-only properties. The helpers share the version fields and the two-slot calibration
 * arrays.
 */
using System;

namespace Logical3230BFamily
{
    public partial class MonitoringConverter
    {
        private CYMETRA.IDebugLog debugLog;
        private CYMETRA.IModel model;

        /// <summary>
        /// Calibration arrays hold one slot per oven channel: index 0 is channel A and index 1 is
        /// channel B, as selected in GetOvenTemp.
        /// </summary>
        private float[] dR0;
        private float[] dBeta;
        private float[] dVref;
        private float[] dRg;
        private float[] dR;
        private float[] dRf;
        private float[] dG;
        /// <summary>
        /// The fields from here to fIPump hold the latest values decoded by SetMonitoringData. They
        /// keep their previous values until the next frame arrives.
        /// </summary>
        private double fDPotGain;
        private double fIOven;
        private double fIOcxo;
        private double fIHotWire;
        private double fAdcDro;
        private int iPSUStatus;
        private int iPSUEnable;
        private double fDacIOven;
        private double fOvenTempA;
        private double fOvenTempB;
        private int iDSPFlag;
        private double fAdev0;
        private double fAdev1;
        private double fAdev2;
        private double fAdev3;
        private uint[] iDSPAlarms;
        private double[] fZk;
        private double[] fZkDiff;
        private double fPIOcxo;
        private double fPICField;
        private double fPIPower;
        private double fPIGain;
        private double fDCIn1;
        private double fDCIn2;
        private double fVBatt;
        private double fIBatt;
        private double fIPump;
        private int psuLayout;


        /// <summary>
        /// Stays 0 until UpdateSettingsFromFlash runs. Several helpers compare against it (&gt;= 2
        /// or &gt;= 3) to choose a scaling formula.
        /// </summary>
        private double fpgaVersion;
        private int iHTME;
        private double fAtomicCurrent;
        /// <summary>
        /// Allocates the two-slot arrays so that every index used by the converters exists before
        /// any data arrives.
        /// </summary>
        public MonitoringConverter(CYMETRA.IModel model, CYMETRA.IDebugLog debugLog)
        {
            this.dR0 = new float[2];
            this.dBeta = new float[2];
            this.dVref = new float[2];
            this.dRg = new float[2];
            this.dR = new float[2];
            this.dRf = new float[2];
            this.dG = new float[2];
            this.iDSPAlarms = new uint[2];

            this.debugLog = debugLog;
            this.model = model;
        }

        /// <summary>
        /// Update settings from flash data
        /// </summary>
        /// <param name="sectorData">sectorData</param>
        public void UpdateSettingsFromFlash(byte[] sectorData)
        {
            int inventoryIndex = model.Inventory.GetListOfInfoName().IndexOf("FPGA Version");
            // If the inventory text does not convert to a number, version 1 is assumed. The switch
            // below truncates the value, so 3.5 selects case 3.
            if (!CYMETRA.MibConvert.ConvertToDouble(model.Inventory.GetListOfInfo()[inventoryIndex], out fpgaVersion))
                fpgaVersion = 1;
            switch ((int)fpgaVersion)
            {
                case 1:
                default:
                    // Every version uses the same layout: seven 4-byte floats at offsets 28, 32,
                    // ..., 52, so sectorData must hold at least 56 bytes.
                    this.dR0[0] = ConvertDataToFloat(sectorData, 28);
                    this.dBeta[0] = ConvertDataToFloat(sectorData, 32);
                    this.dVref[0] = ConvertDataToFloat(sectorData, 36);
                    this.dRg[0] = ConvertDataToFloat(sectorData, 40);
                    this.dR[0] = ConvertDataToFloat(sectorData, 44);
                    this.dRf[0] = ConvertDataToFloat(sectorData, 48);
                    this.dG[0] = ConvertDataToFloat(sectorData, 52);
                    break;

            }
            // A calibration value of zero is treated as blank flash and replaced by a built-in
            // default. This keeps the oven temperature math from dividing by zero or taking the
            // log of zero.
            if (dR0[0] == 0) dR0[0] = 2057;
            if (dBeta[0] == 0) dBeta[0] = 3560;
            if (dVref[0] == 0) dVref[0] = 3;
            if (dRg[0] == 0) dRg[0] = 330;
            if (dR[0] == 0) dR[0] = 9100;
            if (dRf[0] == 0) dRf[0] = 680;
            if (dG[0] == 0) dG[0] = 2.9f;
            // Channel B never comes from flash. Only its gain depends on the FPGA version: 1 for
            // version 3 and above, and 1.072 below that.
            this.dR0[1] = 2057.0f;    //T0CH2
            this.dBeta[1] = 3560.0f;//Beta;
            this.dVref[1] = 3.0f;//Vref;
            this.dRg[1] = 5100.0f;//Rg;
            this.dR[1] = 62000.0f;//R;
            this.dRf[1] = 750.0f;//Rf;
            if (fpgaVersion >= 3)
                this.dG[1] = 1f;//G;
            else
                this.dG[1] = 1.072f;//G;
            inventoryIndex = model.Inventory.GetListOfInfoName().IndexOf("PSU Layout Version");
            // Defaults to layout 1 when the inventory text is not an integer. GetIBatt and
            // GetVBatt choose their formula from this value.
            if (!CYMETRA.MibConvert.ConvertToInt(model.Inventory.GetListOfInfo()[inventoryIndex], out psuLayout))
                psuLayout = 1;
        }
        /// <summary>
        /// These getters return the live arrays, so any change a caller makes to them alters later
        /// oven temperature conversions.
        /// </summary>
        public float[] R0 { get { return dR0; } }
        public float[] Beta { get { return dBeta; } }
        public float[] Vref { get { return dVref; } }
        public float[] Rg { get { return dRg; } }
        public float[] R { get { return dR; } }
        public float[] Rf { get { return dRf; } }
        public float[] G { get { return dG; } }

        /// <summary>
        /// Set monitoring data
        /// </summary>
        /// <param name="data">data</param>
        public void SetMonitoringData(byte[] data)
        {
            // Before version 3 the gain is the raw byte 5. From version 3 it is a 16-bit value
            // from bytes 15–16 scaled by 59.93/4096; for example, 2048 becomes 29.965.
            if (fpgaVersion < 3)
            {
                // POT Gain
                fDPotGain = data[5];
            }
            else
            {
                // POT Gain
                fDPotGain = 59.93 * BytesToInt(data[15], data[16]) / 4096.0;
            }

            // IOven
            fIOven = GetOvenCurrent(data[6]);

            // IOcxo
            fIOcxo = GetIOCXO(data[7]);

            // IHotWire
            fIHotWire = GetHotWire(data[8]);

            // DRO
            fAdcDro = GetDRO(data[9]);

            // PSU status
            iPSUEnable = data[11] & 0xbF;
            // The PSU status byte is kept raw. The line above clears bit 6 (0x40) of the enable
            // byte before storing it.
            iPSUStatus = data[12];

            // IOven DAC
            fDacIOven = BytesToInt(data[13], data[14]);

            // HTME
            iHTME = BytesToInt(data[25], data[26]);
            // Scaled by 1/1000: a raw 1500 becomes 1.5.
            fAtomicCurrent = BytesToInt(data[27], data[28]) / 1000.0;

            // Oven Temperature - chan A uses external T0
            fOvenTempA = GetOvenTemp(BytesToInt(data[29], data[30], data[31], data[32]), eOvenChannel.ChanA);
            // Channel B is converted with the fixed constants set in UpdateSettingsFromFlash.
            fOvenTempB = GetOvenTemp(BytesToInt(data[33], data[34], data[35], data[36]), eOvenChannel.ChanB);

            // The first alarm word comes from bytes 37–40 and the second from bytes 57–60. Bytes
            // 45–48 are not read by this method.
            iDSPAlarms[0] = BytesToUInt(data[37], data[38], data[39], data[40]);

            // DSP Flags
            iDSPFlag = BytesToInt(data[41], data[42], data[43], data[44]);
            // Only Adev2 is divided by 1000; the other three are stored as raw counts.
            fAdev0 = BytesToInt(data[49], data[50]);
            fAdev1 = BytesToInt(data[51], data[52]);
            fAdev2 = BytesToInt(data[53], data[54]) / 1000.0;
            fAdev3 = BytesToInt(data[55], data[56]);
            iDSPAlarms[1] = BytesToUInt(data[57], data[58], data[59], data[60]);

            // Zks
            fZk = new double[16];
            // Sixteen 4-byte values packed back to back from offset 61 to 124. The array is
            // replaced on each call, so an array a caller got earlier keeps the old frame's
            // values. Both Zk and ZkDiff are null until the first frame.
            fZk[0] = BytesToInt(data[61], data[62], data[63], data[64]);
            fZk[1] = BytesToInt(data[65], data[66], data[67], data[68]);
            fZk[2] = BytesToInt(data[69], data[70], data[71], data[72]);
            fZk[3] = BytesToInt(data[73], data[74], data[75], data[76]);
            fZk[4] = BytesToInt(data[77], data[78], data[79], data[80]);
            fZk[5] = BytesToInt(data[81], data[82], data[83], data[84]);
            fZk[6] = BytesToInt(data[85], data[86], data[87], data[88]);
            fZk[7] = BytesToInt(data[89], data[90], data[91], data[92]);
            fZk[8] = BytesToInt(data[93], data[94], data[95], data[96]);
            fZk[9] = BytesToInt(data[97], data[98], data[99], data[100]);
            fZk[10] = BytesToInt(data[101], data[102], data[103], data[104]);
            fZk[11] = BytesToInt(data[105], data[106], data[107], data[108]);
            fZk[12] = BytesToInt(data[109], data[110], data[111], data[112]);
            fZk[13] = BytesToInt(data[113], data[114], data[115], data[116]);
            fZk[14] = BytesToInt(data[117], data[118], data[119], data[120]);
            fZk[15] = BytesToInt(data[121], data[122], data[123], data[124]);

            fZkDiff = new double[6];
            // Each difference subtracts the odd entry of a pair from the even one, covering
            // Zk[0..11]. Entries 12–15 have no difference.
            fZkDiff[0] = fZk[0] - fZk[1];
            fZkDiff[1] = fZk[2] - fZk[3];
            fZkDiff[2] = fZk[4] - fZk[5];
            fZkDiff[3] = fZk[6] - fZk[7];
            fZkDiff[4] = fZk[8] - fZk[9];
            fZkDiff[5] = fZk[10] - fZk[11];

            // PI Values
            fPIOcxo = GetVOcxo(BytesToInt(data[125], data[126], data[127], data[128]));
            // The C-field value is stored without scaling, unlike its neighbours.
            fPICField = BytesToInt(data[129], data[130], data[131], data[132]);
            fPIPower = GetDacRfPwr(BytesToInt(data[133], data[134], data[135], data[136]));
            fPIGain = GetDacGain(BytesToInt(data[137], data[138], data[139], data[140]));

            // The last offset read is 150, so a frame must hold at least 151 bytes.
            fDCIn1 = GetDCIn(BytesToInt(data[141], data[142]));
            fDCIn2 = GetDCIn(BytesToInt(data[143], data[144]));
            fVBatt = GetVBatt(BytesToInt(data[145], data[146]));
            fIBatt = GetIBatt(BytesToInt(data[147], data[148]));
            fIPump = GetIPump(BytesToInt(data[149], data[150]));
        }

        public int HTME { get { return iHTME; } }
        public double AtomicCurrent { get { return fAtomicCurrent; } }
        public double DPotGain { get { return fDPotGain; } }
        public double IOven { get { return fIOven; } }
        public double IOcxo { get { return fIOcxo; } }
        public double IHotWire { get { return fIHotWire; } }
        public double AdcDro { get { return fAdcDro; } }
        public int PSUStatus { get { return iPSUStatus; } }
        public int PSUEnable { get { return iPSUEnable; } }
        public double DacIOven { get { return fDacIOven; } }
        public double OvenTA { get { return fOvenTempA; } }
        public double OvenTB { get { return fOvenTempB; } }
        public int DSPFlag { get { return iDSPFlag; } }
        public uint[] DSPAlarms { get { return iDSPAlarms; } }
        public double Adev0 { get { return fAdev0; } }
        public double Adev1 { get { return fAdev1; } }
        public double Adev2 { get { return fAdev2; } }
        public double Adev3 { get { return fAdev3; } }
        public double[] Zk { get { return fZk; } }
        public double[] ZkDiff { get { return fZkDiff; } }
        public double PIOcxo { get { return fPIOcxo; } }
        public double PICField { get { return fPICField; } }
        public double PIPower { get { return fPIPower; } }
        public double PIGain { get { return fPIGain; } }
        public double DCIn1 { get { return fDCIn1; } }
        public double DCIn2 { get { return fDCIn2; } }
        public double VBatt { get { return fVBatt; } }
        public double IBatt { get { return fIBatt; } }
        public double IPump { get { return fIPump; } }

        /// <summary>
        /// Convert data to float
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="index">index</param>
        /// <returns>float value</returns>
        private float ConvertDataToFloat(byte[] data, int index)
        {
            // Copies four bytes starting at index into a new array. Reading index + 3 past the end
            // of data throws.
            return CYMETRA.ByteConvert.BytesToFloat(
                new byte[] { data[index], data[index + 1], data[index + 2], data[index + 3] },
                true);
        }

        /// <summary>
        /// Converts a 24-bit ADC count to degrees Celsius through the channel's bridge calibration
        /// and the beta thermistor equation.
        /// </summary>
        private double GetOvenTemp(int data, eOvenChannel channel)
        {
            int i = 0;
            if (channel == eOvenChannel.ChanB)
                i = 1;

            double T0 = 298.15; // From spec sheet
            // This is the measured voltage: the count as a fraction of 2^24, times Vref, divided
            // by gain. For example, 2^23 with Vref 3 and G 2.9 gives about 0.517.
            double V0 = dVref[i] * (((double)data / Math.Pow(2, 24)) / dG[i]);
            // This is the reference divider voltage. With the channel A defaults it is 3 × 330 /
            // (330 + 9100), about 0.105.
            double Zt = ((double)dVref[i] * (double)dRg[i]) / ((double)dRg[i] + (double)dR[i]);

            double It = (V0 - Zt) / (double)dRf[i];
            double Ir = (dVref[i] - Zt) / (double)dR[i];
            double It_Ir = It + Ir;

            // The reference voltage divided by the summed currents gives the thermistor resistance
            // Z.
            double Z = Zt / It_Ir;

            // This applies 1/T = 1/T0 + ln(Z/R0)/Beta, then converts from Kelvin. When Z equals R0
            // the log term is zero and T = 298.15 − 273.15 = 25.
            double T = ((1.0 / (1.0 / T0 + (1.0f / dBeta[i]) * Math.Log(Z / (double)dR0[i]))) - 273.15);

            // A negative Z ratio or an undefined result makes the log produce NaN. That case is
            // reported as 0 rather than NaN.
            if (double.IsNaN(T))
                T = 0;

            return T;
        }

        private double GetOvenCurrent(int data)
        {
            // From version 3 the scale is 3.2 per count; before that it is 800/256, or 3.125 per
            // count. A count of 100 gives 320 or 312.5.
            if (fpgaVersion >= 3)
            {
                return 3.2 * data;
            }
            else
            {
                return 800.0 * (data / 256.0);
            }
        }

        private double GetDCIn(int data)
        {
            // The count is a fraction of 2^14 full scale, times 3.0 and a fixed divider factor. A
            // count of 8192 gives about 33.24.
            return 3.0 * (data / Math.Pow(2, 14)) * 22.162790697674417;
        }

        private double GetIPump(int data)
        {
            // The count is read as a signed 16-bit value, so 65535 becomes −1. That gives about
            // 49.94, and 0 gives 50.
            if (data > 32767)
            {
                data = data - 65536;
            }
            return data * 0.061039999127388 + 50;
        }

        private double GetIOCXO(int data)
        {
            // The threshold here is version 2, not the version 3 used for oven current.
            if (fpgaVersion >= 2)
                return 3.2 * data;
            else
                return 800.0 * (data / 256.0);
        }

        private double GetHotWire(int data)
        {
            // A count of 128 gives 1.675 from version 3 and 1.5 before it.
            if (fpgaVersion >= 3)
                return 3.35 * data / 256.0;
            else
                return 3.0 * (data / 256.0);
        }

        private double GetDRO(int data)
        {
            // DRO is passed through unscaled.
            return data;
        }

        private double GetIBatt(int data)
        {
            // Newer layouts read a signed 16-bit count: 8192 gives 2 × (1.5 − 1.5) = 0. Layout 1
            // treats 32768 as zero through a 4.1875 sense factor, so 0 gives about −2.985.
            if (psuLayout > 1)
            {
                if (data > 32767)
                {
                    data = data - 65536;
                }
                return 2.0 * ((3.0 * data / Math.Pow(2, 14)) - 1.5);
            }
            else
            {
                double RSense = 418.75 / 100.0;
                return 12.5 * ((data / 32768.0) - 1) / RSense;
            }
        }

        private double GetVBatt(int data)
        {
            if (psuLayout > 1)
            {
                // Newer layouts reach 15 at 2^14 counts, and layout 1 reaches 15 at 65536 counts.
                return 3.0 * (data / Math.Pow(2, 14)) * 5.0;
            }
            else
            {
                return data * 15.0 / 65536.0;
            }
        }

        private double GetDacRfPwr(int data)
        {
            // This is just a divide by 4096
            return data / Math.Pow(2, 12);
        }

        private double GetDacGain(int data)
        {
            // This is just a divide by 256
            return data / Math.Pow(2, 8);
        }

        private double GetVOcxo(int data)
        {
            // This reads the value as signed 24-bit. Only values strictly above 2^23 wrap, so
            // exactly 2^23 stays positive. A count of 0 gives (0 + 1.5) × 3.4 = 5.1.
            if (data > Math.Pow(2, 23))
            {
                data = data - (int)Math.Pow(2, 24);
            }

            return (((data * 3.0) / Math.Pow(2, 20)) + 1.5) * 3.4;
        }
    }
}
