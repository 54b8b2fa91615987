/*
 * Validates a single XML attribute and converts it into a byte, a bounded byte or a hexadecimal
 * byte array. Failure is reported through a bool and an error message instead of exceptions. Each
 * path first runs CheckAttributeStructure, so a missing attribute or empty value fails before any
 * parsing.
 */
using Connector33xx;
using System.Xml;

namespace ClockSettings
{
  public static class XMLValueParser
  {
    public static bool TryParseAttributeValue(XmlAttribute attribute, out byte val, out string error)
    {
      error = string.Empty;
      val = byte.MinValue;
      if (!CheckAttributeStructure(attribute, out error))
      {
        return false;
      }
      // Parsing follows byte.TryParse rules: "300" fails with a message naming Byte, while " 7 "
      // passes because surrounding spaces are allowed.
      if (!byte.TryParse(attribute.Value, out val))
      {
        error = string.Format("The Value doesn't fit the {0} format", val.GetType().Name);
        return false;
      }
      return true;
    }

    public static bool TryParseAttributeHexaValue(XmlAttribute attribute, int coefficientValueSize_B, out byte[] val, out string error)
    {
      error = string.Empty;
      val = null;
      if (!CheckAttributeStructure(attribute, out error))
      {
        return false;
      }
      val = ByteConvert.HexaStringToBytes(attribute.Value, coefficientValueSize_B);
      // A null result from the conversion is treated as a format failure.
      if (val == null)
      {
        error = string.Format("The value doesn't fit the hexadecimal format of {0} byte(s)", coefficientValueSize_B);
        return false;
      }
      return true;
    }

    public static bool TryParseAttributeBoundedValue(XmlAttribute attribute, byte min, byte max, out byte val, out string error)
    {
      error = string.Empty;
      val = byte.MinValue;
      if (!TryParseAttributeValue(attribute, out val, out error))
      {
        return false;
      }
      // Both limits are inclusive. On failure val still holds the parsed number, for example 7
      // with bounds 1 and 5.
      if (val < min || val > max)
      {
        error = string.Format("The value should be between {0} and {1}", min, max);
        return false;
      }
      return true;
    }

    public static bool CheckAttributeStructure(XmlAttribute attribute, out string error)
    {
      error = string.Empty;
      if (attribute == null)
      {
        error = "attribute is missing";
        return false;
      }
      // A whitespace-only value passes this check and fails later, during parsing.
      if (attribute.Value == string.Empty)
      {
        error = "attribute doesn't have value";
        return false;
      }
      return true;
    }
  }
}
