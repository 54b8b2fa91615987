using System;
using CYMETRA;

namespace Logical4300Family
{
    /// <summary>
    /// Converter for the binary monitoring. For each parameter, provide accessor and convert it into human readable values.
    /// </summary>
    public partial class MonitoringConverter
    {
        private IDebugLog debugLog;

        // Private variables
        private double dIOCXO;            		// IOcxo (< 0,1ppb)
        private uint   iNbErrorsAdc;            // ADC errors [3124]
        private uint   iPIStatus;            	// PI Status [3125]
        private int    iPPSPhase;       		// Phase
        private double dYPI;                    // YPI DAC
        private double dFilteredPhase;          // Filtered phase values
        private int    iAdevIOcxo;              // Adev of IOcxo
        private uint   iAlarms;                 // Alarms
        private int    iDSPFlag;                // DSP Flag
        private double dExpAvgDAC;              // DAC running average
        private uint   iFlags;                  // Flags
        private int    iAdevPhase;              // Adev of Phase
        private uint   iFPGAErrors;             // FPGA errors [3126-27]
        private int    iATDCFilteredOffset;     // TDC running average
        private int    iATDCOffset;			    // TDC offset
        private double dOCXOFiltered;           // SWP mean
        /// <summary>
        /// Constructor
        /// </summary>
        public MonitoringConverter(IDebugLog debugLog)
        {
            this.debugLog = debugLog;
        }

        /// <summary>
        /// Update settings from flash sector (nothing to do for this family)
        /// </summary>
        /// <param name="sectorData">flash sector data</param>
        public void UpdateSettingsFromFlash(byte[] sectorData)
        {
        }

        /// <summary>
        /// Attribute values
        /// </summary>
        /// <param name="data">data</param>
        public void SetMonitoringData(byte[] data)
        {
            // refer to ALSIP 4340 ICD for the binary packet structure
            iNbErrorsAdc = data[5]; // ADC Errors
            iPIStatus =  data[6]; // PI Status
            iFPGAErrors = ((uint)BytesToInt(data[7], data[8])); // FPGA Errors
            dIOCXO = GetIOCXO(BytesToInt(data[9], data[10], data[11], data[12])); 
            iPPSPhase = GetPhase(BytesToInt(data[17], data[18], data[19], data[20])); // Phase
            dYPI = GetDAC(BytesToInt(data[21], data[22], data[23], data[24])); // YPI DAC

            // The filtered phase is a signed 24-bit value; the top byte is passed as 0 so the sign
            // is applied by hand on the next line.
            int filteredPhase = BytesToInt(0, data[26], data[27], data[28]); // filtered phase
            // Values above 2^23 are moved into the negative range, so 0xFFFF00 (16776960) becomes
            // -256, which is -1.0 after dividing by 256 and -5 ns after scaling. The value
            // 0x800000 itself is not adjusted because the test is strictly greater.
            if (filteredPhase > Math.Pow(2, 23)) filteredPhase = filteredPhase - (int)Math.Pow(2, 24);
            dFilteredPhase = GetFilteredPhase(filteredPhase / 256.0);
            iDSPFlag = data[29]; // DSP Flag
            // A 24-bit value with the same scale as IOCXO; it is read unsigned, with no sign
            // adjustment.
            dOCXOFiltered = GetIOCXO(BytesToInt(0,data[30], data[31], data[32])); // SWP Mean

            iAlarms = ((uint)BytesToInt(data[33], data[34])); // Alarms
            iFlags = ((uint)BytesToInt(data[37], data[38])); // Flags
            iAdevIOcxo = BytesToInt(data[39], data[40]); // Adev of IOcxo
            iATDCFilteredOffset = BytesToInt(data[41], data[42], data[43], data[44]); // TDC filtered offset
            dExpAvgDAC = GetDAC(BytesToInt(data[45], data[46], data[47], data[48])); // DAC running average
            iAdevPhase = BytesToInt(data[49], data[50], data[51], data[52]); // Adev of Phase
            iATDCOffset = BytesToInt(data[53], data[54], data[55], data[56]); // TDC offset
        }

        
        // Accessors of each monitoring mesure
        public double IOCXO { get { return dIOCXO; } }
        public uint   ADCErrors { get { return iNbErrorsAdc; } }
        public uint   PIStatus { get { return iPIStatus; } }
        public int    PPSPhase { get { return iPPSPhase; } }
        public double YPI { get { return dYPI; } }
        public double FilteredPhase { get { return dFilteredPhase; } }
        public int AdevIOCXO { get { return iAdevIOcxo; } }
        public uint Alarms { get { return iAlarms; } }
        public int DSPFlag { get { return iDSPFlag; } }
        public double ExpAvgDAC { get { return dExpAvgDAC; } }
        public uint Flags { get { return iFlags; } }
        public int AdevPhase { get { return iAdevPhase; } }
        public uint FPGAErrors { get { return iFPGAErrors; } }
        public int ATDCFilteredOffset { get { return iATDCFilteredOffset; } }
        public int ATDCOffset { get { return iATDCOffset; } }
        public double IOCXOFiltered { get { return dOCXOFiltered; } }

        // Compute functions
        //  The monitoring has different conversion functions
        //      IOCXO       : value*3000*/(2^24-1) ppm -> /2 central is Voltref/2 as seen in the DAC (ppt)
        //      YPI         :  value*10/2^20 (ppt)
        //      Phase       : value*5 (ns)
        //      FilterPhase :  value / 256 *5 (ns) 24 bits signed

        

        /// <summary>
        /// Get Oscillator value
        /// </summary>
        /// <param name="val">Value</param>
        /// <returns>Value in ppm</returns>
        private double GetIOCXO(int val)
        {
            // Full scale is 3000 / 2 = 1500 over 2^24, so a raw value of 2^23 (8388608) gives 750.
            return 3000 * (val / Math.Pow(2, 24)) / 2.0d;
        }

        /// <summary>
        /// Get a DAC value
        /// </summary>
        /// <param name="val">DAC Value</param>
        /// <returns>Value in ppt</returns>
        private double GetDAC(int val)
        {
            // 10 units per 2^20 counts, so a raw value of 1048576 gives 10 and 524288 gives 5.
            return 10 * (val / Math.Pow(2, 20));
        }

        /// <summary>
        /// Get the Phase in step of 5ns
        /// </summary>
        /// <param name="val">Phase value</param>
        /// <returns>Real Phase</returns>
        private int GetPhase(int val)
        {
            // Each raw count is a 5 ns step, so a raw value of 3 gives 15 ns.
            return val * 5;
        }

        /// <summary>
        /// Get Filtered phase in ns
        /// </summary>
        /// <param name="val">Value</param>
        /// <returns>Filtered phase in ns</returns>
        private double GetFilteredPhase(double val)
        {
            // The input is already divided by 256, so a raw value of 512 gives 2.0 and then 10 ns.
            return val * 5.0d;
        }

        /// <summary>
        /// Convert byte array data into float value
        /// </summary>
        /// <param name="data">Binary Data</param>
        /// <param name="index">Index to start conversion</param>
        /// <returns>Float Value</returns>
        private float ConvertDataToFloat(byte[] data, int index)
        {
            // Takes four bytes starting at index, so index + 3 must be inside the array.
            return ByteConvert.BytesToFloat(
                new byte[] { data[index], data[index + 1], data[index + 2], data[index + 3] }, true);
        }
    }
}
