/*
 * Holds two float settings, Rf and G, and moves them between a binary payload, an XML section
 * named ZoneB and a cleared default state. The binary and XML forms both keep the order Rf then G.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace ClockSettings
{
  public class ZoneBParam
  {
    private float mRf;
    private float mG;

    public ZoneBParam() {}

    #region Propertys

    public float Rf
    {
      get
      {
        return this.mRf;
      }
      set
      {
        this.mRf = value;
      }
    }

    public float G
    {
      get
      {
        return this.mG;
      }
      set
      {
        this.mG = value;
      }
    }
    #endregion

    /// <summary>
    /// Both values are read in turn from one shared position, so their order must match GetData.
    /// </summary>
    public void UpdateFromData(Byte[] data)
    {
      int pos = 0;
      FlasherCBUInterface.DecodeDataValue(data, ref pos, out this.mRf, false);
      FlasherCBUInterface.DecodeDataValue(data, ref pos, out this.mG, false);
      // This fires only when bytes remain after both values have been decoded. It logs and keeps
      // the decoded values.
      if (pos < data.Length)
      {
        frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide all the expected parameters",
                                    Environment.StackTrace);
      }
    }

    public byte[] GetData()
    {
      List<byte> listToSend = new List<byte>();

      FlasherCBUInterface.AddDataValue(ref listToSend, this.mRf, false);
      FlasherCBUInterface.AddDataValue(ref listToSend, this.mG, false);

      // Padding is added after both values, so it applies to the complete payload.
      FlasherCBUInterface.AddPadding(ref listToSend, 4);

      return listToSend.ToArray();
    }

    public void Clear()
    {
      this.mRf = 0.0f;
      this.mG = 0.0f;
    }

    #region AddConfigToXmlFile and UpdateFromXmlfile from and to the xml file

    /// <summary>
    /// Writes a ZoneB element holding an Rf node and a G node, each of type Float and formatted
    /// with G9.
    /// </summary>
    public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
    {
      //ZoneBParam
      clockFileWriter.WriteStartElement(XMLConstants.ZoneB);
      clockFileWriter.WriteAttributeString(XMLConstants.attributeName, XMLConstants.ZoneB);
      clockFileWriter.WriteFlasherNode(XMLConstants.Rf, this.Rf);
      clockFileWriter.WriteFlasherNode(XMLConstants.G, this.G);
      clockFileWriter.WriteEndElement();
    }

    public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<string> pErrorRef)
    {
      // Clearing first means a missing ZoneB node leaves both values at 0 rather than at their
      // previous values.
      this.Clear();

      // Get all the nodes and attributes
      XmlNode nodeElmt;
      if (!XML.XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, XMLConstants.ZoneB, out nodeElmt, pErrorRef))
        return;

      XML.XMLHelper.GetAttributeValByNameTag(nodeElmt, XMLConstants.Rf, XMLConstants.attributeVal0, out this.mRf, pErrorRef);
      XML.XMLHelper.GetAttributeValByNameTag(nodeElmt, XMLConstants.G, XMLConstants.attributeVal0, out this.mG, pErrorRef);
    }

    #endregion
  }
}
