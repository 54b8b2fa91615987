using CYMETRA;

namespace LogicalCesiumFamily
{
	/// <summary>
	/// Calibration constants, loaded through ReadConstantConfigFile from a per-device constants
	/// file.
	/// </summary>
	public interface IConstantPrefs
	{
		#region Accuracy
		/// <summary>
		/// Factor for accuracy in G/K.
		/// </summary>
		double AccuracyFactor { get; set; }
		/// <summary>
		/// Default accuracy when installing the device (in G/K).
		/// </summary>
		double AccuracyDefault { get; set; }
		#endregion

		#region Others
		/// <summary>
		/// Resistance for space tube
		/// </summary>
		double R12Tube { get; set; }
		/// <summary>
		/// Resistance for space tube
		/// </summary>
		double R13Tube { get; set; }
		/// <summary>
		/// Resistance for space tube
		/// </summary>
		double R75Tube { get; set; }
		/// <summary>
		/// Resistance for space tube
		/// </summary>
		double R76Tube { get; set; }
		/// <summary>
		/// Resistance for space tube
		/// </summary>
		double R77Tube { get; set; }
		/// <summary>
		/// Resistance for space tube
		/// </summary>
		double R80Tube { get; set; }
		/// <summary>
		/// Resistance for hot wire tube
		/// </summary>
		double R70Tube { get; set; }
		/// <summary>
		/// Resistance for hot wire tube
		/// </summary>
		double R71Tube { get; set; }
		/// <summary>
		/// Resistance for hot wire tube
		/// </summary>
		double R74Tube { get; set; }
		/// <summary>
		/// Resistance for spectrum tube
		/// </summary>
		double R54Tube { get; set; }
		/// <summary>
		/// Resistance for spectrum tube
		/// </summary>
		double R69Tube { get; set; }
		/// <summary>
		/// Resistance for spectrum tube
		/// </summary>
		double R9Tube { get; set; }
		/// <summary>
		/// Resistance for deflector tube
		/// </summary>
		double R30Tube { get; set; }
		/// <summary>
		/// Resistance for deflector tube
		/// </summary>
		double R31Tube { get; set; }
		/// <summary>
		/// Resistance for ion pump tube
		/// </summary>
		double R20Tube { get; set; }
		/// <summary>
		/// Resistance for ion pump tube
		/// </summary>
		double R23Tube { get; set; }
		/// <summary>
		/// Resistance for ion pump tube
		/// </summary>
		double R27Tube { get; set; }
		/// <summary>
		/// Resistance for ion pump tube
		/// </summary>
		double R33Tube { get; set; }
		/// <summary>
		/// Resistance for ion pump tube
		/// </summary>
		double R38Tube { get; set; }
		/// <summary>
		/// Resistance for ion pump tube
		/// </summary>
		double R47Tube { get; set; }
		/// <summary>
		/// Resistance for ion pump tube
		/// </summary>
		double R48Tube { get; set; }
		/// <summary>
		/// Alim resistance
		/// </summary>
		double R25GenAlim { get; set; }
		/// <summary>
		/// Alim resistance
		/// </summary>
		double R28GenAlim { get; set; }
		/// <summary>
		/// Alim resistance
		/// </summary>
		double I0GenAlim { get; set; }
		/// <summary>
		/// Alim resistance
		/// </summary>
		double KPSGenAlim { get; set; }
		/// <summary>
		/// Alim resistance
		/// </summary>
		double R65RF { get; set; }
		/// <summary>
		/// Alim resistance
		/// </summary>
		double R66RF { get; set; }
		/// <summary>
		/// Alim resistance
		/// </summary>
		double R7GenAlim { get; set; }
		/// <summary>
		/// Alim resistance
		/// </summary>
		double R9GenAlim { get; set; }
		/// <summary>
		/// Control card resistor
		/// </summary>
		double R120Control { get; set; }
		/// <summary>
		/// Control card resistor
		/// </summary>
		double R116Control { get; set; }
		/// <summary>
		/// Control card resistor
		/// </summary>
		double R117Control { get; set; }
		/// <summary>
		/// Control card resistor
		/// </summary>
		double R118Control { get; set; }
		/// <summary>
		/// Control card resistor
		/// </summary>
		double R121Control { get; set; }
		/// <summary>
		/// Control card resistor
		/// </summary>
		double R114Control { get; set; }
		/// <summary>
		/// Control card resistor
		/// </summary>
		double C95Control { get; set; }
		/// <summary>
		/// Control card resistor
		/// </summary>
		double Tint { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R10Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R90Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R11Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R6Tube { get; set;}
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R7Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R8Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R35Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R40Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R42Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R43Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R87Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R59Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R66Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R57Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R58Tube { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R0_NTC1 { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double Beta_NTC1 { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double R0_NTC2 { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double Beta_NTC2 { get; set; }
		/// <summary>
		/// Space tube resistor
		/// </summary>
		double T0 { get; set; }
		#endregion

		#region Methods
		/// <summary>
		/// Read prefs.
		/// </summary>
		/// <returns></returns>
		bool ReadPrefs(string filePath);
		/// <summary>
		/// The overload without a path uses a location chosen by the implementation.
		/// </summary>
		bool ReadPrefs();
		/// <summary>
		/// Save prefs.
		/// </summary>
		/// <returns></returns>
		bool SavePrefs(string filePath);
		/// <summary>
		/// Counterpart of ReadPrefs(): saves to the implementation's own location.
		/// </summary>
		bool SavePrefs();
		#endregion
	}
}
