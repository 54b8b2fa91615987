/*
 * Decodes fixed-position fields from a monitoring message held as a hexadecimal string. Each byte
 * takes two characters, so payload byte N starts at character startIndex + 2N. Each getter cuts
 * out the characters it needs, turns them into bytes with CYMETRA.HexaHelper, then into a number
 * with CYMETRA.ByteConvert. A message too short for the requested field yields 0 rather than an
 * exception. The MonitoringSet structs call these getters with their own byte offsets.
 */
using System;

namespace Logical3300Family
{
  public static class MonitoringConverter
  {
    /// <summary>
    /// Character offset of payload byte 0. Every getter shares it, so changing it shifts every
    /// field at once.
    /// </summary>
    private static int startIndex = 17;

    public static uint GetMngCounter(string msg)
    {
      // Negative offset: the eight characters read here sit just before startIndex, at characters
      // 9 to 16, so a message needs at least 17 characters.
      const int index = -8;
      const int byteLength = 8;
      const int expectedLength = byteLength * 1;
      if (msg.Length < startIndex + index + byteLength)
        return 0;
      var bytes = CYMETRA.HexaHelper.HexStr2Bytes(msg.Substring(startIndex + index, byteLength), expectedLength, true);
      return CYMETRA.ByteConvert.BytesToUInt32(bytes, true);
    }

    public static float GetFloatAtIndex(string msg, int index)
    {
      // Example: index 4 starts at character 17 + 8 = 25 and reads characters 25 to 32, which is
      // four bytes.
      var indexStart = startIndex + index * 2;
      const int byteLength = 8;
      if (msg.Length < indexStart + byteLength)
        return 0;
      var sub = msg.Substring(indexStart, byteLength);
      var bytes = CYMETRA.HexaHelper.HexStr2Bytes(sub, byteLength, true);
      return CYMETRA.ByteConvert.BytesToFloat(bytes, true);
    }

    public static int GetSignedIntFromFloatAtIndex(string msg, int index)
    {
      double val = GetFloatAtIndex(msg, index);

      // Values above 2^23 - 1 = 8388607 are read as negative 24-bit two's complement. For example,
      // 16777215 becomes 16777215 - 16777216 = -1, and the result is then truncated to int.
      if (val > Math.Pow(2, 23) - 1)
        val -= Math.Pow(2, 24);

      return (int)val;
    }

    public static UInt16 GetUInt16AtIndex(string msg, int index)
    {
      var indexStart = startIndex + index * 2;
      // Four characters make two bytes.
      const int byteLength = 4;
      const int expectedLength = byteLength;
      if (msg.Length < indexStart + byteLength)
        return 0;
      var bytes = CYMETRA.HexaHelper.HexStr2Bytes(msg.Substring(indexStart, byteLength), expectedLength, true);
      return CYMETRA.ByteConvert.BytesToUInt16(bytes, true);
    }

    public static uint GetUInt32AtIndex(string msg, int index)
    {
      var indexStart = startIndex + index * 2;
      const int byteLength = 6;
      // Three bytes (six characters) are read, but an expected length of 8 is passed.
      // GetInt32AtIndex relies on this by treating bytes[0] as the byte above the three bytes
      // read.
      const int expectedLength = byteLength + 2;
      if (msg.Length < indexStart + byteLength)
        return 0;
      var bytes = CYMETRA.HexaHelper.HexStr2Bytes(msg.Substring(indexStart, byteLength), expectedLength, true);
      return CYMETRA.ByteConvert.BytesToUInt32(bytes, true);
    }

    public static Int32 GetInt32AtIndex(string msg, int index)
    {
      var indexStart = startIndex + index * 2;
      const int byteLength = 6;
      const int expectedLength = byteLength + 2;
      if (msg.Length < indexStart + byteLength)
        return 0;
      var bytes = CYMETRA.HexaHelper.HexStr2Bytes(msg.Substring(indexStart, byteLength), expectedLength, true);
      // Copies bit 7 of bytes[1], the top bit of the 24-bit value, into all of bytes[0] as 0xFF or
      // 0. For example, 0x800000 becomes -8388608, while 0x7FFFFF stays 8388607.
      if ((bytes[1] & (1 << 7)) != 0)
        bytes[0] = 0xFF;
      else
        bytes[0] = 0;
      return CYMETRA.ByteConvert.BytesToInt(bytes, true);
    }
  }
}
