/*
 * Holds HBSQ, remaining-HBSQ, two tau values and two operating modes behind setters that detect
 * changes. Each Set method stores a value only when it differs from the current one and returns
 * whether it changed, so the caller can decide what to refresh. The private HBSQChanged event is
 * raised only by an explicit UpdateHBSQ call, which sends the current HBSQ and remaining-HBSQ
 * pair. Handlers are attached only through the Add and Remove methods. The tau and mode values
 * have no event here.
 */
namespace CYMETRA
{
    public class OcxInfos :IOcxInfos
    {
        private int iHbsq;
        private int iRemainingHbsq;
        private int iTauUser;
        private int iTauReal;
        private eOperatingMode opModeUser;
        private eOperatingMode opMode;

        /// <summary>
        /// Starts with all counters at 0 and both modes at Na, so the first Set to any other value
        /// reports true.
        /// </summary>
        public OcxInfos() 
        {
            iTauUser = 0;
            iTauReal = 0;
            opModeUser = eOperatingMode.Na;
            opMode = eOperatingMode.Na;
            iHbsq = 0;
            iRemainingHbsq = 0;
        }

		/// <summary>
		/// The event is private, so these two methods are the only way to subscribe or unsubscribe.
		/// </summary>
		public void AddHBSQChangedEventHandler( HBSQChangedEventHandler handler )
		{
			HBSQChanged += handler;
		}
		public void RemoveHBSQChangedEventHandler( HBSQChangedEventHandler handler )
		{
			HBSQChanged -= handler;
		}
		/// <summary>
		/// Does nothing when no handler is attached. It fires whether or not the values changed;
		/// the results of SetHBSQ and SetRemainingHBSQ are what tell you whether a change happened.
		/// </summary>
		public void UpdateHBSQ()
		{
			if( HBSQChanged is HBSQChangedEventHandler )
				HBSQChanged( this, new HbsqEventArgs( iHbsq, iRemainingHbsq ) );
		}
		private event HBSQChangedEventHandler HBSQChanged;

		/// <summary>
		/// Returns true only on a real change; for example, with HBSQ at 5, SetHBSQ(5) returns
		/// false and SetHBSQ(7) stores 7 and returns true.
		/// </summary>
		public bool SetHBSQ( int val )
        {
            if( iHbsq != val )
            {
                iHbsq = val;
                return true;
            }
            return false;
        }

        public bool SetRemainingHBSQ( int val )
        {
            if( iRemainingHbsq != val )
            {
                iRemainingHbsq = val;
                return true;
            }
            return false;
        }

        public bool SetTauUser( int val )
        {
            if( iTauUser != val )
            {
                iTauUser = val;
                return true;
            }
            return false;
        }

        public bool SetTauReal( int val )
        {
            if( iTauReal != val )
            {
                iTauReal = val;
                return true;
            }
            return false;
        }

        public bool SetOperatingModeUser( eOperatingMode mode )
        {
            if( opModeUser != mode )
            {
                opModeUser = mode;
                return true;
            }
            return false;
        }

        public bool SetOperatingMode( eOperatingMode mode )
        {
            if( opMode != mode )
            {
                opMode = mode;
                return true;
            }
            return false;
        }

		/// <summary>
		/// These properties are read-only; the values change only through the Set methods above.
		/// </summary>
		public int HBSQ                           { get { return iHbsq; } }
        public int RemainingHBSQ                  { get { return iRemainingHbsq; } }
        public int TauUser                        { get { return iTauUser; } }
        public int TauReal                        { get { return iTauReal; } }
        public eOperatingMode OperatingModeUser   { get { return opModeUser; } }
        public eOperatingMode OperatingMode       { get { return opMode; } }
    }
}
