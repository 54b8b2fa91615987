/*
 * Holds a single card alarm flag, false on construction, readable and writable through CardAlarm.
 */
namespace Logical3230BFamily
{
    public class PSU
    {
        private bool cardAlarm;

        public PSU()
        {

            cardAlarm = false;

        }

        public bool CardAlarm
        {
            set { cardAlarm = value; }
            get { return cardAlarm; }
        }
    }
}
