/*
 * Holds a fixed set of command strings, each paired by position with a parameter descriptor, and
 * exposes only the command strings as a read-only list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CYMETRA;

namespace LogicalCesiumFamily
{
   public class CmdDescription : ICmdDescription
   {
      /// <summary>
      /// Index-aligned with cmdParameters, so both lists must grow together to keep each command
      /// matched to its descriptor.
      /// </summary>
      private List<string> cmdName;
      private List<string> cmdParameters;

      public CmdDescription()
      {
         cmdName = new List<string>();
         cmdParameters = new List<string>();

         cmdName.Add("ALARM;");
         cmdParameters.Add(string.Empty);
         cmdName.Add("INV;");
         cmdParameters.Add(string.Empty);
         cmdName.Add("NAME=a;");
         cmdParameters.Add("a:string");
         cmdName.Add("RESTART(n);");
         cmdParameters.Add("i:W,C");
         cmdName.Add("STATUS;");
         cmdParameters.Add(string.Empty);
      }

      public ReadOnlyCollection<string> CmdList
      {
         // Each get returns a new read-only wrapper over the same list, not a copy.
         get { return new ReadOnlyCollection<string>(cmdName); }        
      }
   }
}
