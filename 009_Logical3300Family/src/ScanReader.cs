/*
 * Used to read a scan in the model and get the mib informations
 * of the scan compared to what is displayed in the chart
 * 
 */ 

using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// Reads a scan from the device one point at a time and raises NewData for each point.
    /// </summary>
    public class ScanReader
    {
        ITorvalix33xxMib mib;
 
        public event DataReadEventHandler NewData;


        public ScanReader(ITorvalix33xxMib mib)
        {
            this.mib = mib;
        }

        /// <summary>
        /// reads the scan
        /// </summary>
        public bool ReadScan(eScanType type)
        {
            // The info request must succeed before any point is read; the point count is taken
            // from the model only after it.
            if (!ReadInfo(type))
                return false;

            Model33xx model = mib.Model as Model33xx;
            ScanData data;
            switch (type)
            {
                case eScanType.OCXO:
                    data = model.ScanOCXO;
                    break;
                case eScanType.CField:
                    data = model.ScanCField;
                    break;
                case eScanType.RFPower:
                    data = model.ScanRFPower;
                    break;
                case eScanType.RF:
                    data = model.ScanRF;
                    break;
                case eScanType.StrayLight:
                    data = model.ScanStrayLight;
                    break;
                // Any scan type not listed returns false without reading points.
                default:
                    return false;   // Should never enter here
            }

            // The first failed point ends the scan with false; points already raised stay
            // delivered. With no subscriber the points are still read but dropped.
            for (int i = 0; i < data.NbPoints; i++)
            {
                double val;
                if (!ReadData(type, i, out val))
                    return false;

                if (NewData != null)
                    NewData(this, new ScanEventArgs(i, val));
            }
            return true;
        }

        /// <summary>
        /// Reads the info of the scan
        /// </summary>
        private bool ReadInfo(eScanType type)
        {
            // request read
            CmdResult result = mib.RetrieveScanInfo(type);
            // Any error in the reply makes the whole scan fail.
            if (!result.HasError())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads value in the thread, 
        /// </summary>
        private bool ReadData(eScanType type, int index, out double val)
        {
            // request read
            CmdResult result = mib.RetrieveScanData(type, index, out val);
            if (!result.HasError())
            {
                return true;
            }
            return false;
        }
    }
}
