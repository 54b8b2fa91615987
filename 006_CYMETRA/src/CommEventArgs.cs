/*
 * Carries one exchanged communication message: its raw text, optional raw bytes, direction type,
 * timestamp and a prebuilt log line. The byte-list and string constructors both finish with
 * SetLogMessage, which formats the log line from the timestamp, type and raw text, so those fields
 * must be set before it runs. Id starts at 0 in every constructor and is the only value that can
 * be set afterwards.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace CYMETRA
{
    public class CommEventArgs : EventArgs
    {
        #region Fields
        private string              msg;
        // the message from the communication protocol
        private string              rawMessage;
        private eMsgType            type;
        private DateTime            timeStamp;
        private byte[]              rawBinMessage;
        private ulong               mId;
        #endregion 
        #region Constructors
        /// <summary>
        /// This constructor leaves Message empty rather than formatted, and RawBinMessage null.
        /// </summary>
        public CommEventArgs()
        {
            mId = 0;
            msg = string.Empty;
            rawMessage = string.Empty;
            type = eMsgType.RECEIVED;
            timeStamp = DateTime.Now;
            rawBinMessage = null;
        }

        public CommEventArgs(List<byte> data, DateTime timeStamp, eMsgType type)
        {
            mId = 0;
            // The list is copied into a new array, so later changes to the list do not alter the
            // stored bytes; the same bytes are then decoded as UTF-8 for the text form.
            rawBinMessage = new byte[data.Count];
            data.CopyTo(rawBinMessage);
            rawMessage = Encoding.UTF8.GetString(rawBinMessage);
            this.type = type;
            this.timeStamp = timeStamp;
            SetLogMessage();
        }

        public CommEventArgs(string comMsg, DateTime timeStamp, eMsgType type)
        {
            mId = 0;
            rawBinMessage = null;

            //serial port sends \r (Hex 0D) in place of new line
            if (comMsg.EndsWith("\r", StringComparison.Ordinal))
            {
                // Trim removes carriage returns from both ends before one platform newline is
                // appended, so "OK\r" becomes "OK" followed by Environment.NewLine.
                comMsg = comMsg.Trim(new char[] { '\r' }) + System.Environment.NewLine;
            }

            rawMessage = comMsg;
            this.type = type;
            this.timeStamp = timeStamp;
            SetLogMessage();
        }

        private void SetLogMessage()
        {
            // A type outside these four cases leaves msg unassigned, so Message returns null for
            // it.
            switch (type)
            {
                case eMsgType.SEND:
                    // The timestamp is written day first, then month and year, with milliseconds,
                    // followed by the direction label and the raw text.
                    msg = Utilities.Format("{0} SENT : {1}", timeStamp.ToString("dd-MM-yyyy HH:mm:ss.fff"), rawMessage);
                    break;
                case eMsgType.RECEIVED:
                    msg = Utilities.Format("{0} RECEIVED : {1}", timeStamp.ToString("dd-MM-yyyy HH:mm:ss.fff"), rawMessage);
                    break;
                case eMsgType.SPONTANEOUS:
                case eMsgType.BIN_SPONTANEOUS:
                    msg = Utilities.Format("{0} SPONTANEOUS:{1}", timeStamp.ToString("dd-MM-yyyy HH:mm:ss.fff"), rawMessage);
                    break;
            }
        }

#endregion
        #region Properties
        public DateTime TimeStamp
        {
            get
            {
                return timeStamp;
            }
        }

        public string Message
        {
            get
            {
                return msg;
            }
        }

        public string RawMessage
        {
            get
            {
                return rawMessage;
            }
        }

        public byte[] RawBinMessage
        {
            get
            {
                return rawBinMessage;
            }
        }

        public eMsgType Type
        {
            get
            {
                return type;
            }
        }

        public ulong Id
        {
            get
            {
                return mId;
            }
            set
            {
                mId = value;
            }
        }
        #endregion
    }
}
