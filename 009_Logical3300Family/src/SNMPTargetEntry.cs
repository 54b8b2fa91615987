namespace Logical3300Family
{
    /// <summary>
    /// An SNMP target entry: its name, its security model (SNMPv1, SNMPv2c or SNMPv3) and its
    /// security name.
    /// </summary>
    public class SNMPTargetEntry
    {
        private string name;
        private string secModel;
        private string secName;

        public SNMPTargetEntry(string name, string secModel, string secName)
        {
            this.name = name;
            this.secModel = secModel;
            this.secName = secName;
        }

        public string Name { get => name; }

        public string SecModel { get => secModel; }

        public string SecName { get => secName; }
    }
}
