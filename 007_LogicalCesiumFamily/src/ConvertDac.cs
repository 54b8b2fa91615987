/*
 * Converts raw DAC codes in the 0–4095 range to physical quantities and back for several monitored
 * outputs, using resistor, capacitor and thermistor constants from an injected IConstantPrefs.
 * GetPhysicalValueFromDac and GetDacValueFromValue dispatch on eMonitorInfo to paired private
 * formulas. Each inverse formula is the forward formula solved algebraically for the code. Every
 * inverse except the OCXO pass-through goes through CheckDACValue, which clamps the code and
 * reports which limit was hit. GetValueType supplies the unit that matches each forward result.
 */
using System;

namespace LogicalCesiumFamily
{
   public class ConvertDac
   {
      /// <summary>
      /// Source of component values; every conversion reads them again, so the formulas use
      /// whatever the prefs object holds at call time.
      /// </summary>
      IConstantPrefs constant;
     
      public ConvertDac ( IConstantPrefs constant )
      {
         this.constant = constant;
      }

      /// <summary>
      /// Reports the unit of the value GetPhysicalValueFromDac yields for a monitor kind; any kind
      /// not listed falls back to Volt. Static, so it needs no constants.
      /// </summary>
      public static eValueType GetValueType (eMonitorInfo type)
      {
         switch ( type )
         {
            case eMonitorInfo.DacSpectroVoltage:
               return eValueType.Volt;

            case eMonitorInfo.DacPreampOffset:
               return eValueType.Volt;

            case eMonitorInfo.DacCField:
               return eValueType.mA;

            case eMonitorInfo.DacOcxoCtrlVoltage:
               return eValueType.Volt;

            case eMonitorInfo.DacOvenTemp:
               return eValueType.DegreesC;

            case eMonitorInfo.DacMEHighVoltage:
               return eValueType.Volt;

            default :
               return eValueType.Volt;
         }
      }
      public bool GetPhysicalValueFromDac(eMonitorInfo type, int value, out double result)
      {
         // Codes outside 0–4095 are rejected before dispatch, so no formula sees an out-of-range
         // code; result is set to 0 because an out parameter must be assigned on every path.
         if((value<0)||(value>4095))
         {
            result=0;
            return false;
         }

         switch(type)
         {
            case eMonitorInfo.DacSpectroVoltage:
               result = GetSpectro (value);
               break;
            case eMonitorInfo.DacPreampOffset:
               result = GetPreampOffset(value);
               break;
            case eMonitorInfo.DacCField:
               result = GetCField (value);
               break;
            case eMonitorInfo.DacOcxoCtrlVoltage:
               // The OCXO control code is returned as the number itself, with no scaling.
               result = value;
               break;
            case eMonitorInfo.DacOvenTemp :
               result = GetOvenTemp (value);
               break;
            case eMonitorInfo.DacMEHighVoltage :
               result = GetMEHighVoltage (value);
               break;
            // Unknown monitor kinds yield false with result 0.
            default:
               result = 0;
               return false;
         }
         return true;
      }

      public bool GetDacValueFromValue(eMonitorInfo type, double value, out int dac, out eLimitExceeded limit)
      {
         // Preset to Ok because the OCXO and default branches never call CheckDACValue yet must
         // still assign the out parameter.
         limit=eLimitExceeded.Ok;
         switch(type)
         {
            case eMonitorInfo.DacSpectroVoltage:
               dac = GetDACForSpectro (value, out limit);
               return true;
            case eMonitorInfo.DacPreampOffset:
               dac = GetDACForPreampOffset (value, out limit);
               return true;
            case eMonitorInfo.DacCField:
               dac = GetDACForCField (value, out limit);
               return true;
            case eMonitorInfo.DacOcxoCtrlVoltage:
               // The cast truncates toward zero, and this branch neither range-checks nor clamps
               // the code.
               dac = (int) value;
               return true;
            case eMonitorInfo.DacOvenTemp :
               dac = GetDACForOvenTemp (value, out limit);
               return true;
            case eMonitorInfo.DacMEHighVoltage :
               dac = GetDACForMEHighVoltage (value, out limit);
               return true;
            default:
               dac = 0;
               return false;
         }
      }

      //C base case -1.094v -> 4050 dac. As R120 is made variable only one point will be correct.
      //Keep difference between this point and the real one in gain to allow remaining of dac the output value correctly.
      //se R120 for 8 dbs de 100kOhm el valor es -2017 
      //C  -25 dbs with R120  100.000k =-8.90v ( 75.88 dac)
      //C  -22 dbs with R120   89.165k =-7.90v (365.22 dac)
      //C  -19 dbs with R120   73.912k =-6.90v (634.27 dac)
      //C  -16 dbs with R120   60.000k =-5.90v (901.07 dac)
      //C  -12 dbs with R120   38.889k =-4.89v (1177.18 dac)
      //C  -10 dbs with R120   30.000k =-3.91v (1450.43dac) 
      //C   -8 dbs with R120   22.800k =-2.91v (1718.37 dac)
      //C   -4 dbs with R120   9.800k =-1.91v (1979.27 dac)
      //C    0 dbs with R120   0.000v =-1.09v (2207.00 dac)
      //C    3 dbs with R120  -7.429k =-0.10v (2436.96dac)   
      //C    6 dbs with R120  -15.000k =0.90v (2715.07dac)
      //C    9 dbs with R120  -23.077k =1.90v (2966.79dac)
      //C   12 dbs with R120  -32.000k =2.90v (3233.62dac)
      //C   16 dbs with R120 -47.619k =3.90v (3495.13dac)
      //C   19 dbs with R120 -62.069k =4.90v (3781.24dac)
      //C   22 dbs with R120 -77.778k =5.90v (4072.34dac)
      //C   25 dbs with R120 -97.222k =6.90v (4066.59dac)

      private double GetPreampOffset(int dacValue)
      {
         // RpsT is the parallel combination of R117+R118, R116 and R114. The DAC term
         // 2·code/4096−1 runs from −1 at code 0 to just under +1 at 4095. Multiplying it by both
         // gains and the integrator factor −Tint/(R121·C95) gives the offset, rounded to two
         // decimals. Code 2048 makes the DAC term 0, so the result is 0 whatever the constants
         // are.
         double R120=constant.R120Control;//so que fazemos variar
         double R116=constant.R116Control;
         double R117=constant.R117Control;
         double R118=constant.R118Control;
         double R121=constant.R121Control;
         double R114=constant.R114Control;    // Supostamente 1k
         double C95=constant.C95Control;      // Supostamente 5.1uF
         double T_int=constant.Tint;
         double RpsT=1/(1/(R117+R118)+1/R116+1/R114);
         double A3040NegativeGain=-R120/R116;
         double DacVoltageGain=5*RpsT/(R117+R118);
         double IntegratorCellGainMinusOne=-T_int*(1/(R121*C95));

         double LogicalCellNegativeGain=A3040NegativeGain*DacVoltageGain*(2.0*dacValue/4096-1);
         return Math.Round
         (
            LogicalCellNegativeGain*IntegratorCellGainMinusOne , 2
         );

 
      }

      // 0.0 -> 1898
      // 50 -> 0
      // 200 -> 1251
      // 300 -> 3701
      // 400 -> 3831

      private int GetDACForPreampOffset(double value, out eLimitExceeded limitExceeded)
      {
         double R120=constant.R120Control;//so que fazemos variar
         double R116=constant.R116Control;
         double R117=constant.R117Control;
         double R118=constant.R118Control;
         double R121=constant.R121Control;
         double R114=constant.R114Control;    // Supostamente 1k
         double C95=constant.C95Control;      // Supostamente 5.1uF
         double T_int=constant.Tint;
         // Solving the forward formula for the code gives 2048·(1 −
         // value·R116·(R117+R118)·R121·C95 / (−5·R120·RpsT·Tint)), so value 0 maps to 2048.
         // Rounding to four decimals and then casting truncates, e.g. 1234.98 becomes 1234, before
         // CheckDACValue clamps.
         double RpsT=1/(1/(R117+R118)+1/R116+1/R114);
         // ( 1 - (R116 * (R117 + R118) * value * R121 * C95) / ( -5 * R120 * RpsT * T_int)   )* 2048
         return CheckDACValue
         (
            (int) Math.Round
            (
               2048 *
               (
                  1-(  (R116 * (R117 + R118) * value * R121 * C95) / ( -5 * R120 * RpsT * T_int)   )
               )
            , 4)
            , out limitExceeded
         );
      }

      //1195 -> 41.6v
      //1855 -> -22.0v
      private double GetCField(int dacValue)
      {
         // The DAC term ki = 2·code/4096−1 scales ke and is added to the fixed offset k, both
         // divided by the network denominator RpsT. This gives Vrefin = 5k + 5·ki·ke. The current
         // is (5 − Vrefin)/R6 scaled by 1000 and rounded to four decimals.
         double R10 = constant.R10Tube;
         double R90 = constant.R90Tube;
         double R11 = constant.R11Tube;
         double R6 = constant.R6Tube;
         double R7 = constant.R7Tube;
         double R8 = constant.R8Tube;

         double RpsT = (R10 + R90) * (R11 + R7 + R8) + R11 * (R7 + R8);
         double k = 0.5 + (R10 + R90) * R11 / (2 * RpsT);

         // The 4096.0 literal makes this a floating-point division; an integer divisor would
         // truncate the quotient to 0 or 1.
         double ki = 2 * dacValue / 4096.0 - 1;
         double ke = R11 * (R7 + R8) / (2 * RpsT);
         double Vrefin = 5 * k + 5 * ki * ke;
         return Math.Round(1000*((5-Vrefin)/R6), 4);
      }

      // 0.0 -> 1535
      // 1855 -> 90.7

      private int GetDACForCField(double value, out eLimitExceeded limitExceeded)
      {
         double R10 = constant.R10Tube;
         double R90 = constant.R90Tube;
         double R11 = constant.R11Tube;
         double R6 = constant.R6Tube;
         double R7 = constant.R7Tube;
         double R8 = constant.R8Tube;

         double RpsT = (R10 + R90) * (R11 + R7 + R8) + R11 * (R7 + R8);

         // Undoes the factor 1000 applied by GetCField before solving for the code.
         value/=1000;
         // factor1 equals Vrefin − 5k, that is 5·ki·ke, and factor2 is 5·ke. So factor1/factor2
         // recovers ki, and 2048·(1+ki) recovers the code.
         double factor1 = -( value * R6 - 5 ) - 5 * ( 0.5 + (R10 + R90) * R11 / (2 * RpsT) );
         double factor2 = 5 * ( ( R7 + R8 ) * R11 / ( 2 * RpsT ) );
         return CheckDACValue
         (
            (int) Math.Round
            (
               2048 * ( 1 + factor1 / factor2 )
               , 4
            )
            , out limitExceeded
         );
      }


      // 1890 -> 3375.5 (min Vsp input)                             //Outras Spectro
      // 1856 -> 3585.0                                             
      // 1191 -> 6404.0                                             //1200 -> Defect 4051
      // 511  -> 8424.5
      // 0    -> 9269.5 (max Vsp input)
      private double GetSpectro(int dacValue)
      {
         // RpsT is the parallel combination of R42+R87, R40 and R43. The output starts at 5k for
         // code 0 and drops by ke times the DAC voltage 5·code/4096, so higher codes give lower
         // values. The result is rounded to two decimals.
         double R35=constant.R35Tube;
         double R40=constant.R40Tube;
         double R42=constant.R42Tube;
         double R43=constant.R43Tube;
         double R87=constant.R87Tube;
         double RpsT=1/( 1/(R42+R87)+1/R40+1/R43 );
         double k=1+ (R35/R40)*(1-RpsT/R40);
         double ki=5 * dacValue / 4096.0;
         double ke=RpsT*R35/( (R42+R87)*R40 );

         return (Math.Round(5*k-ki*ke, 2));

      }
      // 5 -> 0
      // 5.1 -> 340 O (4050)      
      // 6.31 -> 1519 * (1200)     
      // 8.01 -> 2062 (511)
      // 9.27 -> 2543 (0)      

      private int GetDACForSpectro(double value, out eLimitExceeded limitExceeded)
      {
         double R35=constant.R35Tube;
         double R40=constant.R40Tube;
         double R42=constant.R42Tube;
         double R43=constant.R43Tube;
         double R87=constant.R87Tube;

         double RpsT=1/( 1/(R42+R87)+1/R40+1/R43 );
         double RpsTpR40=1-RpsT/R40;
         double k=1+( R35/R40 )*(RpsTpR40);

         // diff is how far the requested value sits below the code-0 output 5k; a value above 5k
         // gives a negative code, which CheckDACValue clamps to 0 with SmallerThanMin.
         double diff=k*5-value;
         // Dividing diff by ke and by 5/4096 inverts GetSpectro; tamanho and the factor
         // (R42+R87)·R40 are those two divisors rearranged.
         double tamanho=5*RpsT*R35;
         return CheckDACValue
         (
            (int) Math.Round
            (
              4096*diff*(R42+R87)*R40/tamanho
            , 4)
            , out limitExceeded
         );
      }

      /// <summary>
      /// Clamps a code into 0–4095 and reports SmallerThanMin, BiggerThanMax or Ok; e.g. −3 becomes
      /// 0 with SmallerThanMin and 5000 becomes 4095 with BiggerThanMax.
      /// </summary>
      private static int CheckDACValue(int dacValue, out eLimitExceeded limitExceeded)
      {
         if(dacValue<0)
         {
            dacValue=0;
            limitExceeded=eLimitExceeded.SmallerThanMin;
         }
         else if(dacValue>4095)
         {
            dacValue=4095;
            limitExceeded=eLimitExceeded.BiggerThanMax;
         }
         else
         {
            limitExceeded=eLimitExceeded.Ok;
         }

         return dacValue;
      }
            
      private double GetOvenTemp(int dacValue)
      {
         double Vccoven=5.0;
         double R59=constant.R59Tube;
         double R66=constant.R66Tube;
         double R57=constant.R57Tube;
         double R58=constant.R58Tube;
         double R0=constant.R0_NTC1;
         double B =constant.Beta_NTC1;
         double T0=constant.T0;

         // Converts the code to the DAC voltage by scaling by 5/4096; code 2048 gives 2.5.
         double Vin = dacValue*5.0/4096;
         // D is the thermistor resistance, solved from the divider network of R57, R66, R58 and
         // R59 at that voltage.
         double D = 1/( ( ( Vin / (Vccoven * R59) + 1 / R58) * ( (R57 + R66) / R66) ) - 1 / R58 - 1 / R59);
         double exponencial=Math.Exp(1);
         // A log with base e is the natural log, so this is ln(D/R0) for the Beta equation 1/T =
         // ln(R/R0)/B + 1/T0. T0 is used in kelvin, since the result subtracts 273 to give degrees
         // C.
         double DiviR0 = Math.Log(D/R0, exponencial);
         double TTDB = 1/(DiviR0 / B + 1/T0);
         return Math.Round(TTDB-273, 2);
         
      }

      private int GetDACForOvenTemp(double value, out eLimitExceeded limitExceeded)
      {
         double R0=constant.R0_NTC1;
         double B =constant.Beta_NTC1;
         double T0=constant.T0;
         double R59=constant.R59Tube;
         double R66=constant.R66Tube;
         double R57=constant.R57Tube;
         double R58=constant.R58Tube;
         double Vccoven=5.0;

         value += 273;//para trabalhar em kelvin
         double inverso = 1 / value;
         double baseInverso = 1 / T0;
         // Beta model run in reverse: the thermistor resistance at the requested kelvin
         // temperature.
         double ntc = R0 * Math.Exp(B * (inverso - baseInverso));
         double resistor = R66 / (R57 + R66);
         double parte1 = 1 / ntc + 1 / R58 + 1 / R59;
         double parte2 = 1 / R58;
         double parte3 = resistor * parte1 - parte2;
         // The network equation from GetOvenTemp solved for the input voltage; the next step
         // scales it by 4096/5 into a code.
         double DAC = Vccoven * R59 * parte3;
         return CheckDACValue
         (
            (int) Math.Round
            (
               4096 * (DAC / 5)
               , 4)
            , out limitExceeded
         );
      }

      // 0 -> 4050
      // 1280 -> 2847
      // 2560 -> 1631      
      // 2880 -> 1431  
      // 3840 -> 781
      // 4095 -> 451

      private static double GetMEHighVoltage(int dacValue)
      {
         // Linear scale: code·5000/4096 divided by 1.1, rounded to two decimals; code 4095 gives
         // 4544.34.
         return ( Math.Round
            (
               5000.0 * dacValue / 4096 / 1.100
            , 2)
         );
      }

      private static int GetDACForMEHighVoltage(double value, out eLimitExceeded limitExceeded)
      {
         // Inverse of GetMEHighVoltage. Because the cast truncates, a round trip can land one code
         // low: 4544.34 gives 4094.9957 and thus code 4094.
         return CheckDACValue
         (
                (int) Math.Round
                (
                  1.1 * (value * 4096 / 5000)
                , 4)
         , out limitExceeded
         );
      }
   }
}
