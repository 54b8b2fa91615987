/*
 * Holds a serializable set of named circuit constants that ConvertAdc and ConvertAccuracy read
 * through IConstantPrefs to turn raw ADC counts and 48-bit phase telemetry into physical values.
 * The constructor fills in every default, and each constant is exposed as a plain get/set
 * property. Persistence uses BinaryFormatter on a whole ConstantPrefs object at a fixed path under
 * the machine-wide application data folder. Reading deserializes a second instance and then copies
 * its values into this one through SetConstants, so callers keep the same object. Public methods
 * return false on failure instead of throwing, except for the file deletion done before a save.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using CYMETRA;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// BinaryFormatter needs this attribute to write the instance; the private fields below are
    /// what gets stored, so renaming or retyping one changes what files on disk must contain.
    /// </summary>
    [Serializable]
    public class ConstantPrefs : CMObject, IConstantPrefs
    {
        #region Private fields

        /// <summary>
        /// ConvertAccuracy multiplies a phase delta by this and divides by 1e-12; with the default
        /// 6.956E-17, a delta of 1000 gives 6.956E-14 / 1e-12 = 0.06956, rounded to 0.07.
        /// </summary>
        private double accuracyFactor;
        /// <summary>
        /// Offset subtracted from the decoded telemetry before scaling and added back when
        /// encoding; at the default 0.0 the raw value is used unshifted in both directions.
        /// </summary>
        private double accuracyDefault;

        private double r120_Ctrl;
        private double r116_Ctrl;
        private double r117_Ctrl;
        private double r118_Ctrl;
        private double r121_Ctrl;
        private double r114_Ctrl;
        private double c95_Ctrl;
        private double tint;

        private double r10_Tube;
        private double r90_Tube;
        private double r11_Tube;
        private double r6_Tube;
        private double r7_Tube;
        private double r8_Tube;
        private double r12_Tube;
        private double r13_Tube;
        private double r35_Tube;
        private double r40_Tube;
        private double r42_Tube;
        private double r43_Tube;
        private double r87_Tube;
        private double r59_Tube;
        private double r66_Tube;
        private double r57_Tube;
        private double r58_Tube;
        /// <summary>
        /// GetOvenTemp pairs the NTC1 values with the tube resistors 57, 58, 59 and 66, and the
        /// NTC2 values with 75, 76, 77 and 80.
        /// </summary>
        private double r0_NTC1;
        private double r0_NTC2;
        private double beta_NTC1;
        private double beta_NTC2;
        /// <summary>
        /// Used in GetOvenTemp as 1 / (t / beta + 1 / t0), and 273 is subtracted from that result,
        /// so t0 is on the same scale as the value before the subtraction.
        /// </summary>
        private double t0;
        private double r75_Tube;
        private double r76_Tube;
        private double r77_Tube;
        private double r80_Tube;
        private double r70_Tube;
        private double r71_Tube;
        private double r74_Tube;
        private double r54_Tube;
        private double r69_Tube;
        private double r9_Tube;
        private double r30_Tube;
        private double r31_Tube;
        private double r20_Tube;
        private double r23_Tube;
        private double r27_Tube;
        private double r33_Tube;
        private double r38_Tube;
        private double r47_Tube;
        private double r48_Tube;

        private double r25_GenAlim;
        private double r28_GenAlim;
        private double i0_GenAlim;
        private double Kps_GenAlim;

        private double r65_RF;
        private double r66_RF;

        private double r7_GenAlim;
        private double r9_GenAlim;

        #endregion

        /// <summary>
        /// SaveDefaultPrefs serializes a freshly built instance, so the values assigned here are
        /// exactly what a default file contains.
        /// </summary>
        public ConstantPrefs(IDebugLog debugLog)
            : base(debugLog)
        {
            // Uses the name of the assembly this code runs in; ReadPrefFile passes the same name
            // to its deserialization binder.
            AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            accuracyFactor = 6.956E-17;
            accuracyDefault = 0.0;

            //Commande 
            r114_Ctrl = 11000;
            r116_Ctrl = 8200;
            r117_Ctrl = 18000;
            r118_Ctrl = 9100;
            r120_Ctrl = 15000;
            r121_Ctrl = 150000;
            // With r13 at zero below, GetCField divides by 1 + 0 / r12 = 1, so the C field comes
            // only from r9: an ADC count of 1024 gives 5 * 1024 / (1024 * 18) * 1000 = 277.78.
            c95_Ctrl = 0.00000001;
            tint = 0.01536;

            //Tube
            r6_Tube = 30; 
            r7_Tube = 1500;
            r8_Tube = 1500;
            r9_Tube = 18;
            r10_Tube = 1000;
            r11_Tube = 470;
            r12_Tube = 10000000;
            // Zero is allowed here because r13 is only a numerator; r12 must stay nonzero, since
            // it is the divisor of r13.
            r13_Tube = 0;
            // Divisor in GetHotWire together with r27 and r31, so a zero here yields an infinite
            // result rather than an exception.
            r20_Tube = 0.1;
            r23_Tube = 1000;
            r27_Tube = 10000;
            r30_Tube = 10000;
            r31_Tube = 20000;
            r33_Tube = 30000;
            r35_Tube = 30000;
            r38_Tube = 10000;
            r40_Tube = 4700;
            r42_Tube = 2000;
            r43_Tube = 100000;
            // GetDeflector scales by (r48 + r47) / r48; with 30000 and 10000 that factor is 4, so
            // a count of 512 gives 5 * 512 * 4 / 1024 = 10.
            r47_Tube = 30000;
            r48_Tube = 10000;
            r54_Tube = 0.68;
            r57_Tube = 1500;
            r58_Tube = 1500;
            r59_Tube = 910;
            r66_Tube = 240;
            r69_Tube = 27000;
            r70_Tube = 1200;
            r71_Tube = 20000;
            r74_Tube = 20000;
            r75_Tube = 1500;
            r76_Tube = 1500;
            r77_Tube = 330;
            r80_Tube = 330;
            r87_Tube = 2700;
            r90_Tube = 2000;
            // Both thermistors share the same defaults; they can be changed separately through
            // their own properties.
            r0_NTC1 = 2166;
            beta_NTC1 = 3628;
            r0_NTC2 = 2166;
            beta_NTC2 = 3628;
            t0 = 298;

            //Gen_Alim
            r25_GenAlim = 270000;
            // GetIonPump divides by r25 * r28 * 0.0002, which these defaults make 270000 * 0.4 *
            // 0.0002 = 21.6.
            r28_GenAlim = 0.4;
            // Subtracted from the scaled ADC voltage before the result is multiplied by 1 / Kps
            // and by 1E6.
            i0_GenAlim = 0.03069;
            Kps_GenAlim = 533.3;

            //Rf
            r65_RF = 5600;
            r66_RF = 5600;

            //Gen Chauff
            r7_GenAlim = 82000;
            r9_GenAlim = 0.4;
        }

        #region Properties

        /// <summary>
        /// Every property only assigns or returns its field, with no range checks; zero or negative
        /// values are accepted and passed straight into the converters' divisions and logarithms.
        /// </summary>
        public double AccuracyFactor
        {
            get { return accuracyFactor; }
            set { accuracyFactor = value; }
        }

        public double AccuracyDefault
        {
            get { return accuracyDefault; }
            set { accuracyDefault = value; }
        }

        public double R75Tube
        {
            get { return r75_Tube; }
            set { r75_Tube = value; }
        }

        public double R76Tube
        {
            get { return r76_Tube; }
            set { r76_Tube = value; }
        }

        public double R77Tube
        {
            get { return r77_Tube; }
            set { r77_Tube = value; }
        }

        public double R80Tube
        {
            get { return r80_Tube; }
            set { r80_Tube = value; }
        }

        public double R70Tube
        {
            get { return r70_Tube; }
            set { r70_Tube = value; }
        }

        public double R71Tube
        {
            get { return r71_Tube; }
            set { r71_Tube = value; }
        }

        public double R74Tube
        {
            get { return r74_Tube; }
            set { r74_Tube = value; }
        }

        public double R54Tube
        {
            get { return r54_Tube; }
            set { r54_Tube = value; }
        }

        public double R69Tube
        {
            get { return r69_Tube; }
            set { r69_Tube = value; }
        }

        public double R9Tube
        {
            get { return r9_Tube; }
            set { r9_Tube = value; }
        }

        public double R30Tube
        {
            get { return r30_Tube; }
            set { r30_Tube = value; }
        }

        public double R31Tube
        {
            get { return r31_Tube; }
            set { r31_Tube = value; }
        }

        public double R20Tube
        {
            get { return r20_Tube; }
            set { r20_Tube = value; }
        }

        public double R23Tube
        {
            get { return r23_Tube; }
            set { r23_Tube = value; }
        }

        public double R27Tube
        {
            get { return r27_Tube; }
            set { r27_Tube = value; }
        }

        public double R33Tube
        {
            get { return r33_Tube; }
            set { r33_Tube = value; }
        }

        public double R38Tube
        {
            get { return r38_Tube; }
            set { r38_Tube = value; }
        }

        public double R47Tube
        {
            get { return r47_Tube; }
            set { r47_Tube = value; }
        }

        public double R48Tube
        {
            get { return r48_Tube; }
            set { r48_Tube = value; }
        }

        /// <summary>
        /// Divisor of R13Tube in GetCField.
        /// </summary>
        public double R12Tube
        {
            get { return r12_Tube; }
            set { r12_Tube = value; }
        }

        public double R13Tube
        {
            get { return r13_Tube; }
            set { r13_Tube = value; }
        }

        //GenAlim

        public double R25GenAlim
        {
            get { return r25_GenAlim; }
            set { r25_GenAlim = value; }
        }

        public double R28GenAlim
        {
            get { return r28_GenAlim; }
            set { r28_GenAlim = value; }
        }

        public double I0GenAlim
        {
            get { return i0_GenAlim; }
            set { i0_GenAlim = value; }
        }

        /// <summary>
        /// GetIonPump uses the reciprocal of this value, so a setting of zero gives an infinite ion
        /// pump current.
        /// </summary>
        public double KPSGenAlim
        {
            get { return Kps_GenAlim; }
            set { Kps_GenAlim = value; }
        }

        //RF

        public double R65RF
        {
            get { return r65_RF; }
            set { r65_RF = value; }
        }

        public double R66RF
        {
            get { return r66_RF; }
            set { r66_RF = value; }
        }

        //GenChauff

        public double R7GenAlim
        {
            get { return r7_GenAlim; }
            set { r7_GenAlim = value; }
        }

        public double R9GenAlim
        {
            get { return r9_GenAlim; }
            set { r9_GenAlim = value; }
        }

        public double R120Control
        {
            get { return r120_Ctrl; }
            set { r120_Ctrl = value; }
        }

        public double R116Control
        {
            get { return r116_Ctrl; }
            set { r116_Ctrl = value; }
        }

        public double R117Control
        {
            get { return r117_Ctrl; }
            set { r117_Ctrl = value; }
        }

        public double R118Control
        {
            get { return r118_Ctrl; }
            set { r118_Ctrl = value; }
        }

        public double R121Control
        {
            get { return r121_Ctrl; }
            set { r121_Ctrl = value; }
        }

        public double R114Control
        {
            get { return r114_Ctrl; }
            set { r114_Ctrl = value; }
        }

        public double C95Control
        {
            get { return c95_Ctrl; }
            set { c95_Ctrl = value; }
        }

        public double Tint
        {
            get { return tint; }
            set { tint = value; }
        }

        public double R10Tube
        {
            get { return r10_Tube; }
            set { r10_Tube = value; }
        }

        public double R90Tube
        {
            get { return r90_Tube; }
            set { r90_Tube = value; }
        }

        public double R11Tube
        {
            get { return r11_Tube; }
            set { r11_Tube = value; }
        }

        public double R6Tube
        {
            get { return r6_Tube; }
            set { r6_Tube = value; }
        }

        public double R7Tube
        {
            get { return r7_Tube; }
            set { r7_Tube = value; }
        }

        public double R8Tube
        {
            get { return r8_Tube; }
            set { r8_Tube = value; }
        }

        public double R35Tube
        {
            get { return r35_Tube; }
            set { r35_Tube = value; }
        }

        public double R40Tube
        {
            get { return r40_Tube; }
            set { r40_Tube = value; }
        }

        public double R42Tube
        {
            get { return r42_Tube; }
            set { r42_Tube = value; }
        }

        public double R43Tube
        {
            get { return r43_Tube; }
            set { r43_Tube = value; }
        }

        public double R87Tube
        {
            get { return r87_Tube; }
            set { r87_Tube = value; }
        }

        public double R59Tube
        {
            get { return r59_Tube; }
            set { r59_Tube = value; }
        }

        public double R66Tube
        {
            get { return r66_Tube; }
            set { r66_Tube = value; }
        }

        public double R57Tube
        {
            get { return r57_Tube; }
            set { r57_Tube = value; }
        }

        public double R58Tube
        {
            get { return r58_Tube; }
            set { r58_Tube = value; }
        }

        public double R0_NTC1
        {
            get { return r0_NTC1; }
            set { r0_NTC1 = value; }
        }

        public double Beta_NTC1
        {
            get { return beta_NTC1; }
            set { beta_NTC1 = value; }
        }

        public double R0_NTC2
        {
            get { return r0_NTC2; }
            set { r0_NTC2 = value; }
        }

        public double Beta_NTC2
        {
            get { return beta_NTC2; }
            set { beta_NTC2 = value; }
        }

        /// <summary>
        /// Shared by both thermistor channels in GetOvenTemp, unlike the per-channel R0 and Beta
        /// values.
        /// </summary>
        public double T0
        {
            get { return t0; }
            set { t0 = value; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Checks the same fixed path that ReadPrefs() and SavePrefs() use, so callers can decide
        /// whether to read it or create it with SaveDefaultPrefs first.
        /// </summary>
        public static bool IsPrefFileExists()
        {
            return File.Exists(GetPrefsFilePath());
        }

        /// <summary>
        /// Get the prefs file path 
        /// </summary>
        public static string GetPrefsFilePath()
        {
            // CommonApplicationData is machine-wide, so every user of the machine reads and writes
            // the same file.
            string appDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            StringBuilder sb = new StringBuilder();
            sb.Append(appDir);
            sb.Append(Path.DirectorySeparatorChar);
            sb.Append("Ixdarel");
            sb.Append(Path.DirectorySeparatorChar);
            sb.Append("CYMETRA");
            sb.Append(Path.DirectorySeparatorChar);
            sb.Append("ConstantsPrefs.bin");
            return sb.ToString();
        }

        /// <summary>
        /// Save a default prefs file
        /// </summary>
        public static bool SaveDefaultPrefs(IDebugLog debugLog)
        {
            // Static, so it does not touch any existing instance; File.Create overwrites an
            // existing file, and any exception, including a missing parent folder, is swallowed
            // and reported only as false, with nothing logged.
            try
            {
                System.Console.WriteLine("Creating default Constants preference file for CYMETRA .Net");
                using (FileStream fs = File.Create(GetPrefsFilePath()))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(fs, new ConstantPrefs(debugLog));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Read constants parameters from the given pref file.
        /// </summary>
        /// <param name="filePath">The file to get constants parameters</param>
        public bool ReadPrefs(string filePath)
        {
            // Both overloads share ReadPrefFile, so a failed read leaves every current value
            // unchanged.
            return ReadPrefFile(filePath);
        }

        /// <summary>
        /// Read constants parameters from the default pref file.
        /// </summary>
        public bool ReadPrefs()
        {
            return ReadPrefFile(GetPrefsFilePath());
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Set constant parameters from a given ConstantPrefs object
        /// </summary>
        /// <param name="pref">The ConstantPrefs object that contains constants</param>
        private bool SetConstants(ConstantPrefs pref)
        {
            // A file that deserializes to null leaves this instance untouched and reports false.
            if (pref == null)
                return false;
            
            // Each stored value has to be copied here by hand; a field left out of this list keeps
            // its constructor default after a successful read.
            accuracyFactor = pref.AccuracyFactor;
            accuracyDefault = pref.AccuracyDefault;
            r120_Ctrl = pref.R120Control;
            r116_Ctrl = pref.R116Control;
            r117_Ctrl = pref.R117Control;
            r118_Ctrl = pref.R118Control;
            r121_Ctrl = pref.R121Control;
            r114_Ctrl = pref.R114Control;
            c95_Ctrl = pref.C95Control;
            tint = pref.Tint;
            r10_Tube = pref.R10Tube;
            r90_Tube = pref.R90Tube;
            r11_Tube = pref.R11Tube;
            r6_Tube = pref.R6Tube;
            r7_Tube = pref.R7Tube;
            r8_Tube = pref.R8Tube;
            r12_Tube = pref.R12Tube;
            r13_Tube = pref.R13Tube;
            r35_Tube = pref.R35Tube;
            r40_Tube = pref.R40Tube;
            r42_Tube = pref.R42Tube;
            r43_Tube = pref.R43Tube;
            r87_Tube = pref.R87Tube;
            r59_Tube = pref.R59Tube;
            r66_Tube = pref.R66Tube;
            r57_Tube = pref.R57Tube;
            r58_Tube = pref.R58Tube;
            r0_NTC1 = pref.R0_NTC1;
            beta_NTC1 = pref.Beta_NTC1;
            r0_NTC2 = pref.R0_NTC2;
            beta_NTC2 = pref.Beta_NTC2;
            t0 = pref.T0;
            r75_Tube = pref.R75Tube;
            r76_Tube = pref.R76Tube;
            r77_Tube = pref.R77Tube;
            r80_Tube = pref.R80Tube;
            r70_Tube = pref.R70Tube;
            r71_Tube = pref.R71Tube;
            r74_Tube = pref.R74Tube;
            r54_Tube = pref.R54Tube;
            r69_Tube = pref.R69Tube;
            // Assigns through the property rather than the field; since the setter only stores the
            // value, the effect is the same.
            R9Tube = pref.R9Tube;
            r30_Tube = pref.R30Tube;
            r31_Tube = pref.R31Tube;
            r20_Tube = pref.R20Tube;
            r23_Tube = pref.R23Tube;
            r27_Tube = pref.R27Tube;
            r33_Tube = pref.R33Tube;
            r38_Tube = pref.R38Tube;
            r47_Tube = pref.R47Tube;
            r48_Tube = pref.R48Tube;
            r25_GenAlim = pref.R25GenAlim;
            r28_GenAlim = pref.R28GenAlim;
            // As with R9Tube, the property setters here only assign, so this matches the
            // neighbouring field assignments.
            I0GenAlim = pref.I0GenAlim;
            KPSGenAlim = pref.KPSGenAlim;
            r65_RF = pref.R65RF;
            r66_RF = pref.R66RF;
            r7_GenAlim = pref.R7GenAlim;
            r9_GenAlim = pref.R9GenAlim;

            return true;
        }


        /// <summary>
        /// Read prefs from a pref file and set constants accordingly
        /// </summary>
        /// <param name="filePath">The pref file that contains constants</param>
        private bool ReadPrefFile(string filePath)
        {
            // Stays null unless deserialization and the cast both succeed.
            ConstantPrefs pref = null;
            try
            {
                using (FileStream fs = File.OpenRead(filePath))
                {
                    // The binder receives the executing assembly's name, the same name the
                    // constructor stores in AsmName.
                    BinaryFormatter fmt = new BinaryFormatter
                      {
                          Binder = new AssemblyDeserializationBinder(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name)
                      };
                    // If the file holds some other type, the cast throws InvalidCastException,
                    // which the catch below turns into a logged false.
                    pref = (ConstantPrefs)fmt.Deserialize(fs);
                    // Runs inside the using block, so the stream is still open while the values
                    // are copied and is closed once SetConstants returns.
                    return SetConstants(pref);
                }
            }
            catch (Exception ex)
            {
                // Environment.StackTrace records the call stack at this catch, not the stack
                // inside the exception.
                this.AddDebugLog("An error ocurred when deserializing data from Monitoring prefs file : " + ex.Message, Environment.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Save constants parameters to a pref file.
        /// </summary>
        /// <param name="filePath">The file to save</param>
        public bool SavePrefs(string filePath)
        {
            // The delete runs outside any try block, so an I/O or permission error here reaches
            // the caller as an exception instead of a false return.
            if (File.Exists(filePath)) File.Delete(filePath);

            return SavePrefsWithFile(filePath);
        }

        /// <summary>
        /// Save constants parameters to the default pref file.
        /// </summary>
        public bool SavePrefs()
        {
            // Same fixed path as ReadPrefs() and IsPrefFileExists, so a save here is what the next
            // default read loads.
            var filePath = GetPrefsFilePath();
            if (File.Exists(filePath)) File.Delete(filePath);

            return SavePrefsWithFile(filePath);
        }

        /// <summary>
        /// Save constants parameters to a pref file.
        /// </summary>
        /// <param name="filePath">The file to save</param>
        private bool SavePrefsWithFile(string filePath)
        {
            // Serializes this instance as a whole, so the file holds every current field value,
            // including any changed through the setters.
            try
            {
                using (FileStream fs = File.Create(filePath))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(fs, this);
                }
            }
            catch (Exception ex)
            {
                // Logs the failure and returns false; a partly written file may remain at
                // filePath.
                this.AddDebugLog("An error occured when trying to save current Constants preferences : " + ex.Message, Environment.StackTrace);
                return false;
            }

            return true;
        }

        #endregion
    }
}
