/*
 * Serialises typed configuration values into an XML stream held in memory. Each value becomes one
 * element carrying Name, Type, NumElements and Val0…ValN-1 attributes. Every public overload
 * converts its value or array to strings and hands them to one of two private writers. Those
 * writers do the element output, catch any exception, log it through frmDebugLog and keep its
 * message. Callers wrap groups of these nodes in their own WriteStartElement/WriteEndElement pair,
 * as AppInfoParam and ZoneBParam do.
 */
using ClockSettings.XML;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace ClockSettings
{
  public class ClockFileWriter : XmlTextWriter
  {
    /// <summary>
    /// Message of the most recent failed write; a later successful write does not reset it.
    /// </summary>
    private string lastError;

    public ClockFileWriter(MemoryStream ms, Encoding encoding): base(ms, encoding)
    {
      this.lastError = string.Empty;
    }

    /// <summary>
    /// Single-value form: NumElements is fixed to 1. It returns false instead of throwing when the
    /// underlying writer fails, for example when it is called in a writer state where an element
    /// may not start.
    /// </summary>
    private bool WriteFlasherNode(string pName, string pVal, eValueType pValueType)
    {
      try
      {
        this.WriteStartElement(pName);
        this.WriteAttributeString("Name", pName);
        this.WriteAttributeString("Type", pValueType.ToString());
        this.WriteAttributeString("NumElements", "1");
        this.WriteAttributeString("Val0", pVal);
        this.WriteEndElement();
      }
      catch (Exception ex)
      {
        frmDebugLog.Instance.AddLog(DateTime.Now, ex.Message, Environment.StackTrace);
        this.lastError = ex.Message;
        return false;
      }
      return true;
    }

    /// <summary>
    /// Array form: for {5, -2} it writes NumElements="2" Val0="5" Val1="-2". An empty array gives
    /// NumElements="0" and no Val attributes. Val0 is the key ZoneBParam reads back through
    /// XMLConstants.attributeVal0.
    /// </summary>
    private bool WriteFlasherNode(string pName, string[] pVal, eValueType pValueType)
    {
      try
      {
        this.WriteStartElement(pName);
        this.WriteAttributeString("Name", pName);
        this.WriteAttributeString("Type", pValueType.ToString());
        this.WriteAttributeString("NumElements", pVal.Length.ToString());
        for (int i = 0; i < pVal.Length; i++)
        {
          this.WriteAttributeString(string.Format("Val{0}", i), pVal[i]);
        }
        this.WriteEndElement();
      }
      catch (Exception ex)
      {
        frmDebugLog.Instance.AddLog(DateTime.Now, ex.Message, Environment.StackTrace);
        this.lastError = ex.Message;
        return false;
      }
      return true;
    }

    public bool WriteFlasherNode(string pName, byte pVal)
    {
      return WriteFlasherNode(pName, pVal.ToString(), eValueType.Byte);
    }

    /// <summary>
    /// G9 with the invariant culture gives enough digits to restore the exact float and always uses
    /// a dot, so 0.1f is written as 0.100000001.
    /// </summary>
    public bool WriteFlasherNode(string pName, float pVal)
    {
      return WriteFlasherNode(pName, pVal.ToString("G9", CultureInfo.InvariantCulture), eValueType.Float);
    }

    /// <summary>
    /// Booleans are stored as "1" or "0" under the Byte type, the same encoding the bool[] overload
    /// uses.
    /// </summary>
    public bool WriteFlasherNode(string pName, bool pVal)
    {
      return WriteFlasherNode(pName, pVal ? "1" : "0", eValueType.Byte);
    }

    public bool WriteFlasherNode(string pName, ushort pVal)
    {
      return WriteFlasherNode(pName, pVal.ToString(), eValueType.UShort);
    }

    public bool WriteFlasherNode(string pName, int pVal)
    {
      return WriteFlasherNode(pName, pVal.ToString(), eValueType.Integer);
    }

    public bool WriteFlasherNode(string pName, uint pVal)
    {
      return WriteFlasherNode(pName, pVal.ToString(), eValueType.UInteger);
    }

    public bool WriteFlasherNode(string pName, string pVal)
    {
      return WriteFlasherNode(pName, pVal, eValueType.String);
    }

    public bool WriteFlasherNode(string pName, string[] pVal)
    {
      return WriteFlasherNode(pName, pVal, eValueType.String);
    }

    public bool WriteFlasherNode(string pName, float[] pVal, eWriteFormat pFormat = eWriteFormat.FloatDefault)
    {
      switch (pFormat)
      {
        // The scientific form keeps at most seven significant digits, so 12345.678f becomes
        // 1.234568E+4 and any precision beyond that is lost. The default branch keeps G9.
        case eWriteFormat.FloatScientificNotation:
          {
            return this.WriteFlasherNode(pName, Array.ConvertAll<float, string>(pVal, ((float x) => x.ToString("#.######E+0", CultureInfo.InvariantCulture))), eValueType.Float);
          }
        default:
          {
            return this.WriteFlasherNode(pName, Array.ConvertAll<float, string>(pVal, ((float x) => x.ToString("G9", CultureInfo.InvariantCulture))), eValueType.Float);
          }
      }
    }

    public bool WriteFlasherNode(string pName, ushort[] pVal)
    {
      return WriteFlasherNode(pName, Array.ConvertAll(pVal, (x => x.ToString())), eValueType.UShort);
    }

    public bool WriteFlasherNode(string pName, int[] pVal)
    {
      return WriteFlasherNode(pName, Array.ConvertAll(pVal, (x => x.ToString())), eValueType.Integer);
    }

    public bool WriteFlasherNode(string pName, uint[] pVal)
    {
      return WriteFlasherNode(pName, Array.ConvertAll(pVal, (x => x.ToString())), eValueType.UInteger);
    }

    public bool WriteFlasherNode(string pName, byte[] pVal)
    {
      return WriteFlasherNode(pName, Array.ConvertAll(pVal, (x => x.ToString())), eValueType.Byte);
    }

    public bool WriteFlasherNode(string pName, bool[] pVal)
    {
      return WriteFlasherNode(pName, Array.ConvertAll(pVal, (x => x ? "1" : "0")), eValueType.Byte);
    }

    public bool WriteFlasherNode(string pName, short[] pVal)
    {
      return WriteFlasherNode(pName, Array.ConvertAll(pVal, (x => x.ToString())), eValueType.Byte);
    }
  }
}
