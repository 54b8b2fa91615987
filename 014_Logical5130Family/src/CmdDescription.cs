using System.Collections.Generic;
using System.Collections.ObjectModel;

using CYMETRA;

namespace Logical5130Family
{
  /// <summary>
  /// Class to store all supported commands with the parameter value
  /// </summary>
  public class CmdDescription : ICmdDescription
  {

    #region Member fields

    /// <summary>
    /// Both lists are filled in step so the same index pairs a command with its parameter
    /// description; adding to one without the other breaks that pairing.
    /// </summary>
    private List<string> cmdName;           // List to store all supported commands
    private List<string> cmdParameters;     // List to store the paramters of the supported commands
    #endregion

    #region Properties
    /// <summary>
    /// Returns all supported commands 
    /// </summary>
    public ReadOnlyCollection<string> CmdList
    {
      // A new read-only wrapper is returned on each access, so callers cannot add or remove
      // commands.
      get { return new ReadOnlyCollection<string>(cmdName); }
    }
    #endregion

    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    public CmdDescription()
    {
      // Create Lists
      cmdName = new List<string>();
      cmdParameters = new List<string>();

      // Intilize array with all supported commands
      cmdName.Add("BAUD_RATE;");
      // An empty string means the command takes no parameter.
      cmdParameters.Add(string.Empty);

      cmdName.Add("BAUD_RATE=n;");
      cmdParameters.Add("n:4800,9600");

      cmdName.Add("CONF;");
      cmdParameters.Add(string.Empty);

      cmdName.Add("ALARM;");
      cmdParameters.Add(string.Empty);

      cmdName.Add("ALARM_MASK;");
      cmdParameters.Add(string.Empty);

      cmdName.Add("ALARM_MASK=n;");
      // The range matches the device's one-based alarm numbers used by SendAlarmMask, which writes
      // index plus one.
      cmdParameters.Add("n:1-13");

      cmdName.Add("HBSQ;");
      cmdParameters.Add(string.Empty);

      cmdName.Add("HBSQ=h;");
      cmdParameters.Add("h:0-7200");

      cmdName.Add("INPUT(i);");
      cmdParameters.Add("i:1-2");

      cmdName.Add("INV;");
      cmdParameters.Add(string.Empty);

      cmdName.Add("MODE=m;");
      cmdParameters.Add("m:A,H");

      cmdName.Add("RESTART(r);");
      cmdParameters.Add("r:W,C");

      cmdName.Add("STATUS;");
      cmdParameters.Add(string.Empty);

      cmdName.Add("TAU=t;");
      cmdParameters.Add("t:0-5000");

      cmdName.Add("TYPE;");
      cmdParameters.Add(string.Empty);

      cmdName.Add("FUNC;");
      cmdParameters.Add(string.Empty);
    }
    #endregion
  }
}
