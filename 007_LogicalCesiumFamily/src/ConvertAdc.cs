using System;
using System.Linq;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// The ConvertAdc class.
    /// </summary>
    public class ConvertAdc
    {
        #region Private fields

        private IConstantPrefs constant;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of the ConvertAdc class.
        /// </summary>
        /// <param name="constant">The constants</param>
        public ConvertAdc(IConstantPrefs constant)
        {
            this.constant = constant;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Get the physical value from an adc value for a given key.
        /// </summary>
        /// <param name="info">The info to get the physical value</param>
        /// <param name="value">The adc value</param>
        /// <param name="result">The physical value return</param>
        public bool GetPhysicalValueFromAdc(eMonitorInfo info, int value, out double result)
        {
            switch (info)
            {
                case eMonitorInfo.AdcCField:
                    result = GetCField(value);
                    break;
                case eMonitorInfo.AdcDeflector:
                    result = GetDeflector(value);
                    break;
                case eMonitorInfo.AdcDroCtrlVoltage:
                    result = GetDroCtrlVoltage(value);
                    break;
                case eMonitorInfo.AdcHotWire:
                    result = GetHotWire(value);
                    break;
                case eMonitorInfo.AdcIonPump:
                    result = GetIonPump(value);
                    break;
                case eMonitorInfo.AdcOcxoHeater:
                    result = GetOcxoHeater(value);
                    break;
                case eMonitorInfo.AdcOvenHeating:
                    result = GetOvenHeating(value);
                    break;
                case eMonitorInfo.AdcOvenTemp1:
                    result = GetOvenTemp(1, value);
                    break;
                case eMonitorInfo.AdcOvenTemp2:
                    result = GetOvenTemp(2, value);
                    break;
                case eMonitorInfo.AdcSpectrometer:
                    result = GetSpectrometer(value);
                    break;
                case eMonitorInfo.AdcVtuneOcxo:
                    result = GetVtuneOcxo(value);
                    break;
                default:
                    result = 0;
                    return false;
            }

            return true;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Get C field
        /// </summary>
        /// <param name="adc">The adc value to compute</param>
        /// <returns>The C field in mG</returns>
        private double GetCField(int adc)
        {
            double r9 = constant.R9Tube;
            double r13 = constant.R13Tube;
            double r12 = constant.R12Tube;

            double cfield = 5 * adc / (1024 * r9);
            cfield /= 1 + r13 / r12;
            cfield *= 1000;
            return Math.Round(cfield, 2);
        }

        /// <summary>
        /// Get Deflector
        /// </summary>
        /// <param name="adc">The adc value to compute</param>
        /// <returns>The deflector in mA</returns>
        private double GetDeflector(int adc)
        {
            double r47 = constant.R47Tube;
            double r48 = constant.R48Tube;

            double deflector = 5 * adc * (r48 + r47);
            double deflectorDiv = 1024 * r48;
            return Math.Round(deflector / deflectorDiv, 2);
        }

        /// <summary>
        /// Get Dro Control Voltage
        /// </summary>
        /// <param name="adc">The adc value to compute</param>
        /// <returns>The dro control voltage in V</returns>
        private double GetDroCtrlVoltage(int adc)
        {
            double r65 = constant.R65RF;
            double r66 = constant.R66RF;

            double dro = 5 * adc * (r65 + r66);
            double droDiv = 1024 * r66;
            return Math.Round(dro / droDiv, 2);
        }

        /// <summary>
        /// Get Hot Wire
        /// </summary>
        /// <param name="adc">The adc value to compute</param>
        /// <returns>The hot wire current in mA</returns>
        private double GetHotWire(int adc)
        {
            double r30 = constant.R30Tube;
            double r31 = constant.R31Tube;
            double r20 = constant.R20Tube;
            double r23 = constant.R23Tube;
            double r27 = constant.R27Tube;

            double hotWire = 5 * adc * r23 * r30;
            double hotWireDiv = 1024 * r27 * r31 * r20;
            return Math.Round(hotWire / hotWireDiv, 2);
        }

        /// <summary>
        /// Get Ion Pump
        /// </summary>
        /// <param name="adc">The adc value to compute</param>
        /// <returns>The ion pump current in uA</returns>
        private double GetIonPump(int adc)
        {
            double r25 = constant.R25GenAlim;
            double r28 = constant.R28GenAlim;
            double i0 = constant.I0GenAlim;
            double Kps = constant.KPSGenAlim;

            double invKp = 1 / Kps;
            double ionPump = 5.0 * adc / 1024;
            //(r25 * 0.0002) = to Gain ampli Di.
            double invAmpsicostion = 1 / (r25 * r28 * 0.0002);

            //1E6 = to Micro Amp (µA).
            return Math.Round(1E6 * (invKp * (ionPump * invAmpsicostion - i0)), 2);
        }

        /// <summary>
        /// Get Ocxo Heater
        /// </summary>
        /// <param name="adc">The adc value to compute</param>
        /// <returns>The ocxo heater current in mA</returns>
        private double GetOcxoHeater(int adc)
        {
            double r7 = constant.R7GenAlim;
            double r9 = constant.R9GenAlim;

            double ocxo = 5 * adc;
            //(r7 * 0.0002) = to Gain ampli Di.
            double ocxoDiv = 1024 * r7 * r9 * 0.0002;

            return Math.Round(1000 * (ocxo /ocxoDiv), 2);
        }

        /// <summary>
        /// Get Oven Heating
        /// </summary>
        /// <param name="adc">The adc value to compute</param>
        /// <returns>The oven heating in mA</returns>
        private double GetOvenHeating(int adc)
        {
            double r70 = constant.R70Tube;
            double r71 = constant.R71Tube;
            double r74 = constant.R74Tube;
            double r54 = constant.R54Tube;
            double r69 = constant.R69Tube;

            double oven = 5 * adc * r70 * (r74 + r71);
            double ovenDiv = 1024 * r54 * r69 * r74;

            return Math.Round(1000 * (oven / ovenDiv), 2);
        }

        /// <summary>
        /// Get Oven Temperature
        /// </summary>
        /// <param name="adc">The adc value to compute</param>
        /// <returns>The temperature in C</returns>
        private double GetOvenTemp(int number, int adc)
        {
            double v = adc * 5.0 / 1024.0;
            double exp = Math.Exp(1);
            double temp;

            double r59 = constant.R59Tube;
            double r66 = constant.R66Tube;
            double r57 = constant.R57Tube;
            double r58 = constant.R58Tube;
            double vRef = 5.0;
            double r0_1 = constant.R0_NTC1;
            double beta1 = constant.Beta_NTC1;

            double r75 = constant.R75Tube;
            double r76 = constant.R76Tube;
            double r77 = constant.R77Tube;
            double r80 = constant.R80Tube;
            double t0 = constant.T0;
            double r0_2 = constant.R0_NTC2;
            double beta2 = constant.Beta_NTC2;
            
            if (number == 1)
            {
                double t =
                    Math.Log(1.0 / (((v / (vRef * r59)) + (1.0 / r58)) * ((r57 + r66) / r66) - (1.0 / r58) - (1.0 / r59)) / r0_1,
                    exp);

                temp = 1.0 / ((t / beta1) + (1.0 / t0));
            }
            else
            {
                double t =
                    Math.Log(1.0 / (((v / (vRef * r80)) + (1.0 / r76)) * ((r75 + r77) / r77) - (1.0 / r76) - (1.0 / r80)) / r0_2,
                    exp);

                temp = 1.0 / ((t / beta2) + (1.0 / t0));
            }

            return Math.Round(temp - 273, 2);
        }

        /// <summary>
        /// Get Spectrometer
        /// </summary>
        /// <param name="adc">The adc value to compute</param>
        /// <returns>The spectrometer value</returns>
        private double GetSpectrometer(int adc)
        {
            double r33 = constant.R33Tube;
            double r38 = constant.R38Tube;

            double spect = 5 * adc * (r38 + r33);
            double spectDiv = 1024 * r38;

            return Math.Round(spect / spectDiv, 2);
        }

        /// <summary>
        /// Get Vtune Ocxo
        /// </summary>
        /// <param name="adc">The adc value to compute</param>
        /// <returns>Vtune Ocxo in V</returns>
        private static double GetVtuneOcxo(int adc)
        {
            return Math.Round(10 * (adc / 1023.0), 2);
        }

        #endregion

    }
}
