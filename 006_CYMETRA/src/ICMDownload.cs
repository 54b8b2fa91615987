/*
 * Firmware download contract. A port is bound with SetSerialPort and a file is opened, and
 * StartDownload then runs with a status callback and a message callback. The total and downloaded
 * byte counts are exposed so callers can show progress.
 */
namespace CYMETRA
{
    public delegate void DelDisplayMessage(string msg);
    public delegate void DelUpdateDownloadStatus(eDownloadStep currentStep, string msg, int percent, bool isInProgress, bool displayError);

    public interface ICMDownload
    {
        void SetSerialPort(ICMCom port);

        bool CanLoadFile { get; }

        bool OpenFile(string filePath, out string error);

        int SizeOfFirmware { get; }
        int CurrentSizeDownloaded { get; }

        bool HasSynchronisationFailed { get; }

        bool StartDownload(string file, eBaudRate baudRate, bool dontChangeBaudRate, DelUpdateDownloadStatus updateDel, DelDisplayMessage displayMsg);

        void AnalyzeByteDWNLD(int readByte);
    }
}
