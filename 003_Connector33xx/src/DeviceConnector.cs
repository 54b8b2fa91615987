namespace Connector33xx
{
    /// <summary>
    /// The link CommandInterface and ClockSettings send their text commands through. Its shape is
    /// the one its implementer GCCMixedConnection (Logical3300Family) overrides.
    /// </summary>
    public abstract class DeviceConnector
    {
        public abstract void SetTimeout(int timeout);

        public abstract void ResetTimeout();

        public abstract void Clear();

        public abstract bool Connect(out string error, bool noCheck);

        public abstract bool Connect(out string error);

        public abstract void Disconnect();

        public abstract bool SendCmd(string toSend, out string answer, out string error, int timeout);

        public abstract bool ReadData(string cmdName, int pageOffset, out string answer, int timeout);

        public abstract bool WriteData(string cmdName, string data, int pageOffset, out string answer, int timeout);

        public abstract bool SendCmd(byte[] toSend, out byte[] answer, out string error, int nbBytesToRead, bool waitAnswer);
    }
}
