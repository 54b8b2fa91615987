namespace CYMETRA
{
    /// <summary>
    /// Kind of message shown in the communication monitor.
    /// </summary>
    public enum eMsgType
    {
        SEND,
        RECEIVED,
        SPONTANEOUS,
        BIN_SPONTANEOUS,
        // The parts' names for the same kinds.
        ecmSend = SEND,
        ecmAnswer = RECEIVED,
        ecmSpont = SPONTANEOUS
    }


    public delegate void Torvalix33xxMonitoringEventHandler(string data);

    


}
