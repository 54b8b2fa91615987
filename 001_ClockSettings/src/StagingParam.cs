/*
 * Supplies the Staging section of a settings document. A static method writes a fixed default
 * subtree. An instance keeps a reference to the Staging node found in a loaded document, so other
 * code can work on that node directly. Unlike ZoneBParam and AppInfoParam, it writes plain
 * attributes rather than typed value nodes.
 */
using System.Windows.Forms;
using System.Xml;

namespace ClockSettings
{
  public class StagingParam
  {
    public XmlNode Node { get; set; }

    public StagingParam() {}

    /// <summary>
    /// The writer must be at a point where an element may start, such as inside an open parent. The
    /// method opens and closes Staging itself, so it leaves the writer at the same nesting depth.
    /// All values are fixed literal strings, and every Enabled switch is set to off.
    /// </summary>
    public static void WriteDefaultParam(XmlTextWriter writer)
    {
      writer.WriteStartElement("Staging");
      {
        writer.WriteStartElement("Config");
        writer.WriteAttributeString("UserMode", "Prod");
        writer.WriteAttributeString("HWversion", "2223");
        writer.WriteEndElement();

        writer.WriteStartElement("Enabled");
        writer.WriteAttributeString("AtomSequencer", "off");
        writer.WriteAttributeString("CFloop", "off");
        writer.WriteAttributeString("InitCBU", "off");
        writer.WriteAttributeString("InitChassis", "off");
        writer.WriteAttributeString("InitPDU", "off");
        writer.WriteAttributeString("InitRFU", "off");
        writer.WriteAttributeString("LSloop", "off");
        writer.WriteAttributeString("Laser", "off");
        writer.WriteAttributeString("LaserLockFreq", "off");
        writer.WriteAttributeString("LaserLockPwr", "off");
        writer.WriteAttributeString("OCXOloop", "off");
        writer.WriteAttributeString("Oven", "off");
        writer.WriteAttributeString("Pump", "off");
        writer.WriteAttributeString("RFPloop", "off");
        writer.WriteAttributeString("ScanCField", "off");
        writer.WriteAttributeString("ScanOCXO", "off");
        writer.WriteAttributeString("ScanRFfreq", "off");
        writer.WriteAttributeString("ScanRFpower", "off");
        writer.WriteAttributeString("ScanNoise", "off");
        writer.WriteEndElement();

        writer.WriteStartElement("Others");
        writer.WriteAttributeString("RFFreq", "1000000");
        writer.WriteAttributeString("DarkN", "2E-6");
        writer.WriteEndElement();

        writer.WriteStartElement("Elim");
        writer.WriteAttributeString("OCXO", "0");
        writer.WriteAttributeString("CF", "0");
        writer.WriteAttributeString("RFP", "0");
        writer.WriteAttributeString("LS", "0");
        writer.WriteEndElement();

        writer.WriteStartElement("Spare");
        // Writes ten empty attributes, Val0 to Val9, the same Val-plus-index pattern
        // ClockFileWriter uses.
        for (int i = 0; i < 10; i++)
        {
          writer.WriteAttributeString(string.Format("Val{0}", i), string.Empty);
        }
        writer.WriteEndElement();

        writer.WriteStartElement("Comment");
        // A single space gives the element text content, so XmlTextWriter closes it with a full
        // end tag instead of the short empty-element form.
        writer.WriteString(" ");
        writer.WriteEndElement();
      }
      writer.WriteEndElement();
    }

    internal void UpdateFromXmlFile(XmlDocument configXMLFile)
    {
      // Node refers to the node inside configXMLFile, so edits made through it change that
      // document. The lookup itself is left to XMLHelper.
      Node = XML.XMLHelper.GetXmlNodeBynameTag(configXMLFile, XMLConstants.Staging);
    }
  }
}
