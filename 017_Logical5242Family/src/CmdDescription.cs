/*
 * Builds a fixed table of command templates with a parallel list of parameter descriptions, and
 * exposes only the templates as a read-only list.
 */
using System.Collections.Generic;

namespace Logical5242Family
{
	public class CmdDescription : CYMETRA.ICmdDescription 
	{
        /// <summary>
        /// cmdName and cmdParameters stay index-aligned, so entry i of one describes entry i of the
        /// other and every add must be made in pairs.
        /// </summary>
        List<string> cmdName;
		List<string> cmdParameters;
		public CmdDescription()
		{
            cmdName = new List<string>();
			cmdParameters = new List<string>();

            this.cmdName.Add("ALARM;");
            // An empty parameter string marks a command with no placeholders.
            cmdParameters.Add(string.Empty); 
            
            this.cmdName.Add("STATUS;");	
            this.cmdParameters.Add(string.Empty);

            this.cmdName.Add("INPUT(1);");
            this.cmdParameters.Add(string.Empty);

            this.cmdName.Add("INV;");
            cmdParameters.Add(string.Empty);
            
            this.cmdName.Add("INV(i)=a;");  
            // Parameter strings are semicolon-separated name:range items. A range is a numeric
            // span such as 1-4, a comma list of allowed letters such as N,D,V, or the word string.
            this.cmdParameters.Add("i:N,D,V;a:string");

            this.cmdName.Add("RTU_ADM_STATE(n);");
            this.cmdParameters.Add("n:1-4");

            this.cmdName.Add("RTU_ADM_STATE(n)=a;");    
            this.cmdParameters.Add("n:1-4;a:0-1");

            this.cmdName.Add("BYPASS(1);");
            this.cmdParameters.Add(string.Empty);

            this.cmdName.Add("BYPASS(1)=a;");
            this.cmdParameters.Add("a:0-1");

            this.cmdName.Add("RTU_INPUT(n);");
            this.cmdParameters.Add("n:1-4");

            this.cmdName.Add("RTU_INPUT(n)=a;");
            this.cmdParameters.Add("n:1-4;a:A,H,B");

            this.cmdName.Add("RTU_STATE(n);");
            this.cmdParameters.Add("n:1-4");

            this.cmdName.Add("SLIP_DETECT(n);");
            this.cmdParameters.Add("n:1-4");

            this.cmdName.Add("SLIP_ER_RATE(r);");
            this.cmdParameters.Add("r:1-4");

            this.cmdName.Add("SLIP_ER_RATE(r)=p,n;");
            this.cmdParameters.Add("r:1-4;p:H,D,W;n:0-255");

            this.cmdName.Add("RESTART(r);");
            this.cmdParameters.Add("r:W-C");
		}
		/// <summary>
		/// Each get wraps the live cmdName list in a new ReadOnlyCollection view, so callers cannot
		/// change it, and the parameter descriptions are not exposed.
		/// </summary>
		public System.Collections.ObjectModel.ReadOnlyCollection<string> CmdList
		{
            get { return new System.Collections.ObjectModel.ReadOnlyCollection<string>(this.cmdName);}
        }
    }
}
