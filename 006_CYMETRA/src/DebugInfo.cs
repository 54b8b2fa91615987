/*
 * Immutable record of one serial-port error: when it happened, which SerialError it was and how
 * many bytes were in the buffer, all fixed by the constructor and exposed read-only.
 */
using System;
using System.IO.Ports;

namespace CYMETRA
{
    public class DebugInfo
    {
        private DateTime date;
        private SerialError error;
        private int nbBytesInBuffer;

        public DebugInfo(DateTime date, SerialError error, int nbBytesInBuffer)
        {
            this.date = date;
            this.error = error;
            this.nbBytesInBuffer = nbBytesInBuffer;
        }

        public DateTime Date
        {
            get { return this.date; }
        }

        public SerialError Error
        {
            get { return this.error; }
        }

        public int NbBytesInBuffer
        {
            get { return this.nbBytesInBuffer; }
        }
    }
}
