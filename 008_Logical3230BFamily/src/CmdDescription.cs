/*
 * Holds the list of command templates this module family accepts, built once in the constructor
 * and exposed read-only through CmdList. Each template is either the exact text of a query ending
 * in ';' or a set form whose part after '=' names its values with lowercase placeholders. The list
 * keeps the order in which the templates are added.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Logical3230BFamily
{
    /// <summary>
    /// A second list, cmdParameters, receives one empty string for each command, so the two lists
    /// have the same length and matching indexes.
    /// </summary>
    public class CmdDescription : CYMETRA.ICmdDescription
    {
        /// <summary>
        /// Command templates in display order; only the constructor adds to this list.
        /// </summary>
        private List<string> cmdName;
        /// <summary>
        /// Parallel to cmdName: entry i belongs to command i, and every entry here is empty.
        /// </summary>
        private List<string> cmdParameters;

        /// <summary>
        /// Adding a command means adding to both lists together; adding to only one breaks the
        /// index pairing.
        /// </summary>
        public CmdDescription()
        {
            cmdName = new List<string>();
            cmdParameters = new List<string>();

            cmdName.Add("FUNC;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("TYPE;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("ALARM;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("ALARM_MASK;");
            cmdParameters.Add(string.Empty);

            // The seven comma-separated n placeholders stand for the mask values; each query and
            // its set form are listed side by side, query first.
            cmdName.Add("ALARM_MASK=n,n,n,n,n,n,n;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("STATUS;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("PORT(port);");
            cmdParameters.Add(string.Empty);

            cmdName.Add("PORT(port)=baud,data,parity,stop,save;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("RS_PROT(E)=baud,parity,data,stop;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("ACCURACY;");
            cmdParameters.Add(string.Empty);

            // Some set forms hold literal values instead of lowercase placeholder names, as here
            // and in OUTPUT_FREQ=000000000000;.
            cmdName.Add("ACCURACY=0;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("ACCURACY_FACTORY;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("ACCURACY_FACTORY=accuracy;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("OUTPUT_STATE;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("OUTPUT_FREQ;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("OUTPUT_FREQ=000000000000;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("EXP_FREQ(card);");
            cmdParameters.Add(string.Empty);

            cmdName.Add("EXP_FREQ(card)=000000000000;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("INV;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("INV(n)=k;");
            cmdParameters.Add(string.Empty);
            
            // Commands without a set form, like this one, appear only once.
            cmdName.Add("RESTART(W);");
            cmdParameters.Add(string.Empty);

            cmdName.Add("STANDBY;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("RECOVERY;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("BATTERY_STATE;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("BATTERY_INFO;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("CHARGER=state;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("EXP_STATUS;");
            cmdParameters.Add(string.Empty);

            // These (card,output) forms match the prefixes that CM3230BComStub.SendCmd parses, so
            // its canned replies cover them; templates it does not recognise, such as BUZZER;, get
            // an empty answer from it.
            cmdName.Add("OUTPUT_TYPE(card,output);");
            cmdParameters.Add(string.Empty);

            cmdName.Add("OUTPUT_TYPE(card,output)=type;");
            cmdParameters.Add(string.Empty);
           
            cmdName.Add("OUTPUT_SQ(card,output);");
            cmdParameters.Add(string.Empty);
            
            cmdName.Add("OUTPUT_SQ(card,output)=sq;");
            cmdParameters.Add(string.Empty);
            
            cmdName.Add("OUTPUT_E1(card,output);");
            cmdParameters.Add(string.Empty);
            
            cmdName.Add("OUTPUT_E1(card,output)=code,crc,frame,ais,sa4,sa5,sa6,sa7,sa8,idlecode;");
            cmdParameters.Add(string.Empty);
            
            cmdName.Add("OUTPUT_T1(card,output);");
            cmdParameters.Add(string.Empty);
            
            cmdName.Add("OUTPUT_T1(card,output)=code,frame,idlecode;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("SSM_MODE;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("SSM_MODE=enable;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("BUZZER;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("BUZZER=buzzer;");
            cmdParameters.Add(string.Empty);
 
            // ADM_STATE takes a single input argument, unlike the card,output pairs above.
            cmdName.Add("ADM_STATE(input);");
            cmdParameters.Add(string.Empty);
          
            cmdName.Add("ADM_STATE(input)=state;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("SYNC_PPS(input);");
            cmdParameters.Add(string.Empty);
           
            cmdName.Add("PPS_OUTPUT(card,output);");
            cmdParameters.Add(string.Empty);
            
            cmdName.Add("PPS_OUTPUT(card,output)=width,delay,polarity;");
            cmdParameters.Add(string.Empty);
              
            cmdName.Add("PPS_INPUT;");
            cmdParameters.Add(string.Empty);
            
            cmdName.Add("PPS_INPUT=polarity;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("TORVALIX_CMD=enable;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("TORVALIX_SPONT(port)=enable;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("STATE_MACHINE;");
            cmdParameters.Add(string.Empty);
            
            cmdName.Add("WORKING_DAYS;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("HTME;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("HTME=volt;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("GAIN;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("GAIN=gain;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("GAIN_ADM_STATE;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("GAIN_ADM_STATE=admstate;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("GAIN_RF;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("GAIN_RF=rf;");
            cmdParameters.Add(string.Empty);

            cmdName.Add("ATOMIC_CURRENT;");
            cmdParameters.Add(string.Empty);
        }

        #region ICmdDescription Members

        /// <summary>
        /// Each read wraps the live cmdName list in a new ReadOnlyCollection, so callers cannot add
        /// or remove entries through it.
        /// </summary>
        public ReadOnlyCollection<string> CmdList
        {
            get
            {
                return new ReadOnlyCollection<string>(cmdName);
            }
        }

        #endregion
    }
}
