/*
 * Holds alarm records and the lookup from alarm ID to alarm text. AlarmEvent is a plain mutable
 * record of one alarm: ID, text, severity, and set, reception and clear times. It can be built
 * empty, from values, or as a copy of another. AlarmEventSlogan keeps a dictionary from alarm ID
 * to text, filled from a string array or a list of AlarmInfo, and after each non-null fill it adds
 * one local communication-lost entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CYMETRA
{
    /// <summary>
    /// Alarm description structure
    /// </summary>
    public class AlarmEvent
    {
        /// <summary>
        /// When the alarm was set: the value-taking constructor uses the moment of construction,
        /// while the default constructor uses 1 January 9999.
        /// </summary>
        private DateTime cSetDateTime;
        private string sSlogan;
        private DateTime cReceptionDateTime; // date/time of the event reception by the software
        /// <summary>
        /// The clear time is kept as text, not as a DateTime, and every constructor except the copy
        /// constructor starts it empty.
        /// </summary>
        private string sClearDateTime;
        private int iID;
        private string sSeverity;

        /// <summary>
        /// Default Structure constructor
        /// </summary>
        public AlarmEvent()
        {
            sSlogan = "";
            iID = -1;
            cSetDateTime = new DateTime(9999,1,1);
            cReceptionDateTime = DateTime.Now;	// Current date
            sClearDateTime = string.Empty;
            sSeverity = "-"; // xR
        }

        /// <summary>
        /// Structure constructor
        /// </summary>
        /// <param name="Id">Alarm ID</param>
        /// <param name="Slogan">Alarm description</param> 
        /// <param name="Severity">Alarm severity</param> 
        public AlarmEvent(int Id, string Slogan, string Severity)
        {
            sSlogan = Slogan;
            iID = Id;
            cSetDateTime = DateTime.Now;	// Current date
            cReceptionDateTime = DateTime.Now;	// Current date
            sClearDateTime = string.Empty;
            sSeverity = Severity;
        }


        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="from">Base Object</param> 
        public AlarmEvent(AlarmEvent from)
        {
            // Copies through the public properties, so a null from throws NullReferenceException;
            // all six fields are DateTime, int or string, so the copy shares nothing mutable with
            // its source.
            cSetDateTime = from.SetTime;
            sSlogan = from.Slogan;
            iID = from.AlarmId;
            sClearDateTime = from.ClearTime;
            sSeverity = from.Severity;
            cReceptionDateTime = from.ReceptionTime;
        }

        /// <summary>
        /// Alarm description accessor
        /// </summary>
        public string Slogan
        {
            get
            {
                return sSlogan;
            }
            set
            {
                sSlogan = value;
            }
        }

        /// <summary>
        /// Alarm ID accessor
        /// </summary>
        public int AlarmId
        {
            get
            {
                return iID;
            }
            set
            {
                iID = value;
            }
        }

        /// <summary>
        /// Date/time of occurence accessor
        /// </summary>
        public DateTime SetTime
        {
            get
            {
                return cSetDateTime;
            }
            set
            {
                cSetDateTime = value;
            }
        }

        /// <summary>
        /// Date/time of reception by soft accessor
        /// </summary>
        public DateTime ReceptionTime
        {
            get
            {
                return cReceptionDateTime;
            }
            set
            {
                cReceptionDateTime = value;
            }
        }

		/// <summary>
		/// Date and time of the alarm clearing accessor
		/// </summary>
        public string ClearTime
        {
            get
            {
                return sClearDateTime;
            }
            set
            {
                sClearDateTime = value;
            }
        }

		/// <summary>
		/// Alarm severity (BaseSoftware v1.xR) accessor
		/// </summary>
        public string Severity
        {
            get
            {
                return sSeverity;
            }
            set
            {
                sSeverity = value;
            }
        }
    }

    public class AlarmEventSlogan
    {
        private Dictionary<int, string> listOfAlarmSlogan;

        /// <summary>
        /// Each array index becomes the alarm ID of its text, e.g. {"A", "B"} maps 0 to A and 1 to
        /// B. A null array leaves the map empty, without even the local entry.
        /// </summary>
        public AlarmEventSlogan(string[] alarm)
        {
            listOfAlarmSlogan = new Dictionary<int, string>();
            if (alarm != null)
            {
                for (int i = 0; i < alarm.Length; i++)
                {
                    listOfAlarmSlogan.Add(i, alarm[i]);
                }
                AddLocal();
            }
        }

        private void AddLocal()
        {
            // Dictionary.Add throws ArgumentException on a key already present, so this fails if
            // the communication-lost ID equals an array index or an AlarmInfo Id already added.
            listOfAlarmSlogan.Add((int)eAlarmUid.COMMUNICATION_LOST, "LOSS_OF_COMMUNICATION");
        }

        /// <summary>
        /// Builds a new read-only list on each get, holding only the texts; IDs are dropped, so a
        /// text's position in the list need not match its ID.
        /// </summary>
        public ReadOnlyCollection<string> ListOfAlarmSlogan
        {
            get
            {
                List<string> list = new List<string>();
                list.AddRange(listOfAlarmSlogan.Values);
                return new ReadOnlyCollection<string>(list);
            }
        }

        public string GetAlarmSlogan(int index)
        {
            // An absent ID returns a message instead of throwing, e.g. 7 gives " ALARM ID 7 NOT
            // FOUND " with its surrounding spaces.
            if (listOfAlarmSlogan != null && listOfAlarmSlogan.ContainsKey(index))
            {
                return listOfAlarmSlogan[index];
            }
            else
            {
                return string.Format(" ALARM ID {0} NOT FOUND ", index);
            }
        }

        public void ResetAlarmInfo(List<AlarmInfo> alarmInfo)
        {
            // Clears first, so the map becomes exactly alarmInfo plus the local entry; a null list
            // throws after the clear, and a duplicate Id throws, leaving only the entries added
            // before it.
            listOfAlarmSlogan.Clear();
            for (int i = 0; i < alarmInfo.Count; i++)
            {
                listOfAlarmSlogan.Add(alarmInfo[i].Id, alarmInfo[i].Name);
            }
            AddLocal();
        }
    }
}
