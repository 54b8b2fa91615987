namespace LogicalCesiumFamily
{
    /// <summary>
    /// Settings of one PID loop of the cesium clock, as read by PID(n); and sent by PID(n)=...;
    /// </summary>
    public class PidValues
    {
        public PidValues()
        {
        }

        public PidValues(double kp, double ki, double kd, int th, int st, int setPoint)
        {
            Kp = kp;
            Ki = ki;
            Kd = kd;
            Th = th;
            St = st;
            SetPoint = setPoint;
        }

        public double Kp { get; set; }

        public double Ki { get; set; }

        public double Kd { get; set; }

        public int Th { get; set; }

        public int St { get; set; }

        public int SetPoint { get; set; }
    }
}
