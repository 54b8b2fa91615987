/*
 * Carries one scan point for NewData: XPos is the index ScanReader passes, and YVal is the value
 * read for that index.
 */
using System;

namespace Logical3300Family
{
    public class ScanEventArgs : EventArgs
    {
        private double xPos;
        private double yVal;

        public ScanEventArgs(double xPos, double yVal)
        {
            this.xPos = xPos;
            this.yVal = yVal;
        }

        public double XPos
        {
            get { return xPos; }
        }
        public double YVal
        {
            get { return yVal; }
        }
    }
}
