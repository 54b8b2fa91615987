/*
 * Holds a card's alarm state as four independent severity flags plus a version string, with no
 * logic between them: each property reads or writes its own field unchecked, so several flags can
 * be set at once. The constructor clears every flag.
 */
using System;
using CYMETRA;

namespace Logical3230BFamily
{
    public class MAC
    {
        //
        // Private data
        //
        private bool bCritical;
        private bool bMajor;
        private bool bMinor;
        private bool bWarning;
        private string sVersion;

        //
        // Constructor
        //
        public MAC()
        {
            bCritical = false;
            bMajor = false;
            bMinor = false;
            bWarning = false;
            // The version starts as the text "0.00" rather than null or empty, so reading Version
            // before it is set still returns a string.
            sVersion = "0.00";
        }

        //
        // Public methods
        //
        public string Version
        {
            get { return sVersion; }
            set { sVersion = value; }
        }

        public bool Critical
        {
            get { return bCritical; }
            set { bCritical = value; }
        }

        public bool Major
        {
            get { return bMajor; }
            set { bMajor = value; }
        }

        public bool Minor
        {
            get { return bMinor; }
            set { bMinor = value; }
        }

        public bool Warning
        {
            get { return bWarning; }
            set { bWarning = value; }
        }
    }
}
