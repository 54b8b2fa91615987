using System;

namespace CYMETRA
{
    /// <summary>
    /// Handed to every plug-in once detection ends: the mib of the detected device and whether a
    /// device was detected at all.
    /// </summary>
    public class DetectEventArgs : EventArgs
    {
        public DetectEventArgs(ICommonMib mib, bool detected)
        {
            Mib = mib;
            Detected = detected;
        }

        public ICommonMib Mib { get; private set; }
        public bool Detected { get; private set; }
    }
}
