namespace Logical3300Family
{
    /// <summary>
    /// The accuracy setting as last read from the device, and the altitude reported with it.
    /// </summary>
    public class Accuracy
    {
        private int current;
        private float altitude;

        public int Current { get => current; set => current = value; }

        public float Altitude { get => altitude; set => altitude = value; }
    }
}
