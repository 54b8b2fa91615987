/*
 * Holds one filter's header (address, type, address length and coefficient count) and moves it
 * between a four-byte block in configuration memory and the attributes of an XML filter node.
 * UpdateHearderFromData decodes and range-checks a block, while UpdateFromXmlfile parses the
 * attributes and collects every error in one pass. GetData and AddToXmlFile write out the current
 * property values, so one of the update methods must have filled them first. The nested
 * FilterAddress holds the two address bytes and how many of them are in use.
 */
using Connector33xx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace ClockSettings.Filters
{
    public class FilterHeader
    {
        #region Property

        public FilterAddress address { get; set; }
        public byte filterType { get; set; }
        /// <summary>
        /// Set from the XML text as written (so "fir" stays lowercase) or by SetFilterTypeName
        /// after binary decoding; AddToXmlFile writes it back unchanged.
        /// </summary>
        public string filterTypeName { get; private set; }
        public byte coeffNumber { get; set; }

        #endregion

        #region Constructor

        public FilterHeader()
        {
            this.address = new FilterAddress();
        }


        #endregion

        #region Method

        /// <summary>
        /// Reads the header at headerIndex, which needs four bytes in data. It returns false with
        /// an empty error when all four bytes are erased, and false with a message when a value is
        /// out of range, so callers can tell the two apart. Properties are overwritten before the
        /// range check, so a rejected header leaves them holding the rejected values.
        /// </summary>
        public bool UpdateHearderFromData(byte[] data, int headerIndex, out string error)
        {
            error = string.Empty;
            byte[] byteArray;
            int byteIndex = headerIndex;
            //check if it is the last (doesn't have a valid address/header)
            if (!IsLastHeader(data, headerIndex))
            {
                return false;
            }

            //update values
            this.address.value[0] = data[byteIndex];
            this.address.value[1] = data[byteIndex + 1];
            byteIndex += 2;
            // Byte 2 carries two values: element 0 of the split is the filter type and element 1
            // is the address length.
            byteArray = ByteConvert.ByteTo2times4Bits(data[byteIndex]);
            this.filterType = byteArray[0];
            this.address.len = byteArray[1];
            ++byteIndex;
            this.coeffNumber = data[byteIndex];
            ++byteIndex;
            //Check header values
            if (!CheckHeaderValueFromData(out error))
            {
                return false;
            }
            SetFilterTypeName();
            return true;
        }

        /// <summary>
        /// Returns true as soon as any of the four header bytes differs from memoryNullValue; only
        /// an all-255 header gives false.
        /// </summary>
        private bool IsLastHeader(byte[] data, int headerIndex)
        {
            for (int dataIndex = headerIndex; dataIndex < headerIndex + ClockConfigConstants.headerSize_B; ++dataIndex)
            {
                if (data[dataIndex] != ClockConfigConstants.memoryNullValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepted ranges are type 0 to 2, address length 1 to 2 and coefficient count 1 to 32.
        /// For example, a count byte of 0x21 (33) is rejected by the last test.
        /// </summary>
        private bool CheckHeaderValueFromData(out string error)
        {
            error = string.Empty;
            if (this.filterType >= (byte)eFilterType.FilterTypeNumber)
            {
                error = string.Format("Filter type value of {0} is unexpected. The value should be between {1} and {2}",
                    this.filterType, (byte)eFilterType.exponential8, (byte)eFilterType.FilterTypeNumber-1);
                return false;
            }
            if (this.address.len > (byte)eFilterAddLen.TwoByte ||
                this.address.len < (byte)eFilterAddLen.OneByte)
            {
                error = string.Format("Filter address len value of {0} is unexpected. The value should be between {1} and {2}",
                    this.address.len, (byte)eFilterAddLen.OneByte, (byte)eFilterAddLen.TwoByte);
                return false;
            }
            if (coeffNumber > ClockConfigConstants.FilterMaxCoefficients || coeffNumber == 0)
            {
                error = string.Format("The coefficients number of {0} is unexpected. The value should be between {1} and {2}",
                    this.coeffNumber, 1, ClockConfigConstants.FilterMaxCoefficients);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Every attribute parser runs even after one fails, so the caller gets all errors at once;
        /// the caller's list is only appended to. AddressLen must be parsed before Address, because
        /// the address check compares the hex digits against address.len. No check beyond the
        /// parsers runs here, so NumElements gets no 1-to-32 bound on this path.
        /// </summary>
        public bool UpdateFromXmlfile(XmlNode filterNode, ref List<string> error)
        {
            List<string> errorList = new List<string>();
            UpdateAddressLenFromXmlfile(filterNode, ref errorList);
            UpdateAddressValueFromXmlfile(filterNode, ref errorList);
            UpdateCoeffNumberFromXmlfile(filterNode, ref errorList);
            UpdateFilterTypeFromXmlfile(filterNode, ref errorList);
            if(errorList.Count>0)
            {
                error.AddRange(errorList);
                return false;
            }
            return true;
        }

        private bool UpdateAddressLenFromXmlfile(XmlNode filterNode, ref List<string> error)
        {
            byte addLen;
            string errorMsg = string.Empty;
            if(!XMLValueParser.TryParseAttributeBoundedValue(filterNode.Attributes["AddressLen"], (byte)eFilterAddLen.OneByte,
                (byte)eFilterAddLen.TwoByte, out addLen, out errorMsg))
            {
                errorMsg = string.Format("Error on {1} at {0}: ", "AddressLen", filterNode.Name) + errorMsg;
                error.Add(errorMsg);
                return false;
            }
            this.address.len = addLen;
            return true;
        }

        private bool UpdateAddressValueFromXmlfile(XmlNode filterNode, ref List<string> error)
        {
            string ValueString;
            string errorMsg = string.Empty;
            if (XMLValueParser.CheckAttributeStructure(filterNode.Attributes["Address"], out errorMsg))
            {
                ValueString = filterNode.Attributes["Address"].Value;
                //Get byte array from hexa string
                address.value = ByteConvert.HexaStringToBytes(ValueString, (int)eFilterAddLen.TwoByte);
                if(address.value == null)
                {
                    error.Add(string.Format("Error on {0}: The value of the attribute {1} is not a valid hexa string",
                        filterNode.Name, "Address"));
                    return false;
                }
                //Check that the byteArray size match the provided length
                if(address.len != 0)
                {
                    // Only a lowercase "0x" prefix is stripped before the digits are counted.
                    if (ValueString.StartsWith("0x"))
                    {
                        ValueString = ValueString.Substring(2);
                    }
                    if(ValueString.Length != 2 * this.address.len)
                    {
                        error.Add(string.Format("Error on {0} at {1}: The value doesn't match the assigned length of {2} byte(s)",
                            filterNode.Name, "Address", address.len));
                        return false;
                    }
                }
            }
            else
            {
                errorMsg = string.Format("Error on {0} at {1}: ", filterNode.Name, "Address")+errorMsg;
                error.Add(errorMsg);
                return false;
            }
            return true;
        }

        private bool UpdateCoeffNumberFromXmlfile(XmlNode filterNode, ref List<string> error)
        {
            byte coeffNumber;
            string errorMsg = string.Empty;
            if (!XMLValueParser.TryParseAttributeValue(filterNode.Attributes["NumElements"], out coeffNumber, out errorMsg))
            {
                errorMsg = string.Format("Error on {1} at {0}: ", "NumElements", filterNode.Name) + errorMsg;
                error.Add(errorMsg);
                return false;
            }
            this.coeffNumber = coeffNumber;
            return true;
        }

        private bool UpdateFilterTypeFromXmlfile(XmlNode filterNode, ref List<string> error)
        {
            string errorMsg = string.Empty;
            if (XMLValueParser.CheckAttributeStructure(filterNode.Attributes["FilterType"], out errorMsg))
            {
                // The name is stored before it is matched, so an unknown name still replaces
                // filterTypeName while filterType keeps its old value.
                this.filterTypeName = filterNode.Attributes["FilterType"].Value;
                // Matching ignores case, so "exp", "Exp16" and "Fir" are all accepted.
                if (String.Equals(this.filterTypeName, "EXP", StringComparison.OrdinalIgnoreCase))
                {
                    this.filterType = (byte)eFilterType.exponential8;
                }
                else if (String.Equals(this.filterTypeName, "EXP16", StringComparison.OrdinalIgnoreCase))
                {
                    this.filterType = (byte)eFilterType.exponential16;
                }
                else if (String.Equals(this.filterTypeName, "FIR", StringComparison.OrdinalIgnoreCase))
                {
                    this.filterType = (byte)eFilterType.fir;
                }
                else
                {
                    error.Add(string.Format("Error on {0} at {2}: unknown filter type", filterNode.Name, filterTypeName, "FilterType"));
                    return false;
                }
            }
            else
            {
                errorMsg = string.Format("Error on {0} at {1}: ", filterNode.Name, "FilterType") + errorMsg;
                error.Add(errorMsg);
                return false;
            }
            return true;
        }

        public void AddToXmlFile(XmlWriter xmlFile)
        {
            string hexaString;
            // For a one-byte address only value[1] is written, so the single byte is expected in
            // the second slot; otherwise both bytes form one hex string.
            if(this.address.len == (int)eFilterAddLen.OneByte)
            {
                hexaString = ByteConvert.BytesToHexaString(this.address.value[1], true);
            }
            else
            {
                hexaString = ByteConvert.BytesToHexaString(this.address.value, true);
            }
            xmlFile.WriteAttributeString("Address", hexaString);
            xmlFile.WriteAttributeString("AddressLen", this.address.len.ToString());
            xmlFile.WriteAttributeString("FilterType", this.filterTypeName);
            xmlFile.WriteAttributeString("NumElements", this.coeffNumber.ToString());

        }

        /// <summary>
        /// Rebuilds the four-byte memory layout that UpdateHearderFromData reads, packing type and
        /// address length in the same argument order it unpacks them.
        /// </summary>
        public List<byte> GetData()
        {
            return new List<byte> {this.address.value[0], this.address.value[1],
                ByteConvert.Twotimes4BitsToByte(this.filterType, this.address.len), this.coeffNumber};
        }
        /// <summary>
        /// Called only after CheckHeaderValueFromData has passed, so each allowed type gets a name;
        /// any other value would leave the name unchanged.
        /// </summary>
        private void SetFilterTypeName()
        {
            switch (this.filterType)
            {
                case (byte)eFilterType.fir:
                    this.filterTypeName = "FIR";
                    break;
                case (byte)eFilterType.exponential8:
                    this.filterTypeName = "EXP";
                    break;
                case (byte)eFilterType.exponential16:
                    this.filterTypeName = "EXP16";
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Holds two address bytes plus the count of them in use. A len of 0 means not yet set, and
        /// UpdateAddressValueFromXmlfile then skips its length check.
        /// </summary>
        public class FilterAddress
        {
            #region Property
            public byte[] value { get; set; }
            public byte len { get; set; }
            #endregion
            #region Constructor
            public FilterAddress()
            {
                this.value = new byte[2];
                this.len = 0;
            }
            #endregion
        }
    }
}
