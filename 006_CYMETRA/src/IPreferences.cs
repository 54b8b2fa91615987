/*
 * Declares preferences for the connection (IP address as bytes, port, COM port, baud rate) and the
 * communication display, plus ReadPrefs and SavePrefs, each reporting success as a bool. NeName is
 * read-only here.
 */
namespace CYMETRA
{
    public interface IPreferences
    {
        byte [] IpAddress
        {
            get;
            set;
        }

        int IPPort
        {
            get;
            set;
        }

        bool LogComm
        {
            get;
            set;
        }

        bool DisplaySpontaneous
        {
            get;
            set;
        }

        bool DisplayPolling
        {
            get;
            set;
        }
         
	    bool FreezeCommDisplay
        {
            get;
            set;
        }

	    string ComPort
        {
            get;
            set;
        }

	    int BaudRate
        {
            get;
            set;
        }


        bool ReadPrefs();
        bool SavePrefs();

        string NeName { get; }
    }
}
