/*
 * Keeps the settings-file format version as text and also exposes it as a float. It starts as the
 * current version and is replaced by the Val0 attribute of an XMLWritingVersion child found under
 * any AppInfo element of a loaded document. Writing always emits the constant current version, not
 * the stored text.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace ClockSettings
{
  public class AppInfoParam
  {
    /// <summary>
    /// The constructor formats this with the current culture, so it may hold a comma, which
    /// XMLVersion accepts. If the text cannot be parsed, XMLVersion yields 0.
    /// </summary>
    private string mVersion;

    public string StrXMLVersion
    {
      get
      {
        return this.mVersion;
      }
    }

    public float XMLVersion
    {
      get
      {
        float version = 0.0f;
        // The text may have been formatted with either a comma or a dot as decimal separator,
        // so it is normalised to a dot and parsed culture-independently.
        float.TryParse(this.mVersion.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out version);
        return version;
      }
    }

    public AppInfoParam()
    {
      this.mVersion = XMLConstants.CurrentVersion.ToString("0.00");
    }

    internal void UpdateFromXmlFile(XmlDocument configXMLFile)
    {
      foreach (XmlNode flasherTorvalix33xxXml in configXMLFile.GetElementsByTagName(XMLConstants.AppInfo))
      {
        foreach (XmlNode node in flasherTorvalix33xxXml.ChildNodes)
        {
          if (node.Name.Equals(XMLConstants.XMLWritingVersion))
          {
            // When several matching nodes exist, the last one read wins.
            this.mVersion = node.Attributes[XMLConstants.attributeVal0].Value;
          }
        }
      }
    }

    internal void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
    {
      clockFileWriter.WriteStartElement(XMLConstants.AppInfo);
      clockFileWriter.WriteAttributeString(XMLConstants.attributeName, XMLConstants.AppInfo);
      clockFileWriter.WriteFlasherNode(XMLConstants.XMLWritingVersion, XMLConstants.CurrentVersion.ToString("0.00", CultureInfo.InvariantCulture));
      clockFileWriter.WriteEndElement();
    }
  }
}
