using System.Drawing;
using CYMETRA.Properties;

namespace CYMETRA
{
    /// <summary>
    /// The pictures the family forms draw their diagrams with: inputs, outputs, tracking, antenna,
    /// power supply and cesium core, each by its state index.
    /// </summary>
    public static class CMResourcesClass
    {
        public static Image GetInput(int index) { return Get("Input", index); }
        public static Image GetOutput(int index) { return Get("Output", index); }
        public static Image GetTracking(int index) { return Get("Tracking", index); }
        public static Image GetAntenna(int index) { return Get("Antenna", index); }
        public static Image GetPSU(int index) { return Get("PSU", index); }
        public static Image GetCesium() { return (Image)Resources.ResourceManager.GetObject("Cesium"); }

        private static Image Get(string name, int index)
        {
            return (Image)Resources.ResourceManager.GetObject(name + index);
        }
    }
}
