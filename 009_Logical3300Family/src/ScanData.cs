/*
 * Holds one scan's layout (point count, min, max and step) and its value array, plus optimal-power
 * results that are set separately. SetInfo must run before SetValue, since the array exists only
 * after it.
 */
namespace Logical3300Family
{
    public class ScanData
    {
        // variables for all scans
        private int nbPoints;
        private double min;
        private double max;
        private double step;
        private double[] data;

        // variables for optimal power in RF Power scan
        private double optpwr;
        private double threshold;
        private int optdac;
        private int modl; // Modulation_Low
        private int modh; // Modulation_High

        public ScanData()
        { 
        }

        /// <summary>
        /// Stores the optimal-power results independently of SetInfo, so calling one leaves the
        /// other's values untouched.
        /// </summary>
        public void SetOptimal(double optpwr, int optdac, double threshold, int modl, int modh)
        {
            this.optpwr = optpwr;
            this.optdac = optdac;
            this.threshold = threshold;
            this.modl = modl;
            this.modh = modh;
        }

        public double OptimalPower
        { get { return optpwr; } }
        public double Threshold
        { get { return threshold; } }
        public int OptimalDAC
        { get { return optdac; } }
        public int ModL
        { get { return modl; } }
        public int ModH
        { get { return modh; } }

        /// <summary>
        /// Sets the informations of the scan.
        /// </summary>
        public void SetInfo(int nb, double min, double max, double step)
        {
            this.nbPoints = nb;
            this.min = min;
            this.max = max;
            this.step = step;
            // Each call replaces the array and drops the earlier values; a negative nb throws
            // OverflowException.
            data = new double[nb];  // creates the table of values
        }

        /// <summary>
        /// Sets the value of the scan as index.
        /// </summary>
        public void SetValue(double val, int index)
        {
            // Index must lie in 0..nb-1 of the last SetInfo call, else IndexOutOfRangeException is
            // thrown; before any SetInfo, data is null.
            data[index] = val;
        }


        public int NbPoints
        {
            get { return nbPoints; }
        }
        public double Min
        {
            get { return min; }
        }
        public double Max
        {
            get { return max; }
        }
        public double Step
        {
            get { return step; }
        }

        public double[] Values
        {
            // Returns the stored array itself, so changes made through it alter this scan's
            // values.
            get { return data; }
        }
    }
}
