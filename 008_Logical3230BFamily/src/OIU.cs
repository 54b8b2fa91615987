/*
 * Keeps the last known state of a card: its type, card-level and per-output alarms, squelch
 * settings, protection and master roles, signalling bits, framing, coding, idle code, phases and
 * identity data. Nearly every property simply stores or returns its field. The exception is the
 * pair CardAlarm and NeedDetect. Changing CardAlarm raises a flag, and reading NeedDetect returns
 * that flag and then clears it, so a caller that polls NeedDetect sees each change once. Array
 * properties start at fixed sizes, but their setters store whatever array is passed, including
 * null or arrays of another length.
 */
using System;
using CYMETRA;

namespace Logical3230BFamily
{
    public class OIU
    {
        // Private data
        private Boolean cardAlarm;
        private eOIUCardType cardType;
        private Boolean[] outputAlarm;
        private eOnOff squelch;
        private eOnOff[] squelchMask;
        private Boolean isProtected;
        private Boolean isMaster;
        private eOnOff[] saBit;
        private eOnOff rmtAlarm;
        private eOnOff siRNAF;
        private eOnOff siRAF;
        private eOnOff ais;
        private eFrame frame;
        private eCode code;
        private int idleCode;
        private eOIUT1Alarms alarms;
        private int[] phase;
        private int serialNumber;
        private double version;
        private string articleNumber;
        private bool bNeedDetect;

        // Constructor
        public OIU()
        {
            // Output alarms, squelch mask and phase each get four slots, indexed 0–3, until a
            // setter replaces the array.
            outputAlarm = new Boolean[4];
            squelchMask = new eOnOff[4];
            // This goes through the SaBit setter, which only stores the five-entry array.
            SaBit = new eOnOff[5];
            phase = new int[4];
            serialNumber = 0;
            version = 0.0;
            articleNumber = string.Empty;
            // Starting true makes the first NeedDetect read after construction return true, even
            // though no alarm has changed yet.
            bNeedDetect = true;
        }

        // Public methods
        public Boolean CardAlarm
        {
            get { return cardAlarm; }
            set
            {
                // The new value is compared with the current one through the getter. Setting the
                // same value leaves a pending flag as it is, while a real change, such as false to
                // true, raises it.
                if(CardAlarm != value)
                {
                    bNeedDetect = true;
                }
                cardAlarm = value;
            }
        }

        public eOIUCardType CardType
        {
            get { return cardType; }
            set
            {
                cardType = value;
            }
        }
        
        public bool NeedDetect
        {
            get
            {
                // Read-and-clear: a first read returns true, and a second read with no CardAlarm
                // change in between returns false. Any read, including one made only for logging,
                // uses up the pending flag.
                bool retVal = bNeedDetect;
                bNeedDetect = false;
                return retVal;
            }
        }

        public int SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public double Version
        {
            get { return version; }
            set { version = value; }
        }

        public string ArticleNumber
        {
            get { return articleNumber; }
            set { articleNumber = value; }
        }

        public Boolean[] OutputAlarm
        {
            // The getter hands out the stored array itself, so callers can change its elements in
            // place; such changes never raise the detect flag.
            get { return outputAlarm; }
            set
            {
                outputAlarm = value;
            }
        }

        public eOnOff Squelch
        {
            get { return squelch; }
            set
            {
                squelch = value;
            }
        }

        public eOnOff[] SquelchMask
        {
            get { return squelchMask; }
            set
            {
                squelchMask = value;
            }
        }

        public Boolean Protected
        {
            get { return isProtected; }
            set
            {
                isProtected = value;
            }
        }

        public Boolean Master
        {
            get { return isMaster; }
            set
            {
                isMaster = value;
            }
        }

        public eOnOff[] SaBit
        {
            get { return saBit; }
            set
            {
                saBit = value;
            }
        }

        public eOnOff RmtAlarm
        {
            get { return rmtAlarm; }
            set
            {
                rmtAlarm = value;
            }
        }

        public eOnOff SiRNAF
        {
            get { return siRNAF; }
            set
            {
                siRNAF = value;
            }
        }

        public eOnOff SiRAF
        {
            get { return siRAF; }
            set
            {
                siRAF = value;
            }
        }

        public eOnOff Ais
        {
            get { return ais; }
            set
            {
                ais = value;
            }
        }

        public eFrame Frame
        {
            get { return frame; }
            set
            {
                frame = value;
            }
        }

        public eCode Code
        {
            get { return code; }
            set
            {
                code = value;
            }
        }

        public int IdleCode
        {
            get { return idleCode; }
            set
            {
                idleCode = value;
            }
        }

        public eOIUT1Alarms Alarms
        {
            get { return alarms; }
            set
            {
                alarms = value;
            }
        }

        public int[] Phase
        {
            get { return phase; }
            set
            {
                phase = value;
            }
        }
    }
}
