/*
 * Finds nodes that sit directly under a fixed parent element, and reads typed attribute values
 * from a named child of a given node. Each scalar attribute overload first fetches the raw text
 * through the string overload and then parses it into its type. Each array overload reads
 * attributes Root0 to RootN-1 by calling the scalar overload for its element type, and judges
 * failure by whether the error list grew. WriteNodeWithAttribute writes the one-attribute child
 * element shape that these readers consume.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

namespace ClockSettings.XML
{
   /// <summary>
   /// Static helpers that look up nodes under the "FlasherTORVALIX33xx" parent and parse attribute
   /// values. Every failure is appended to the caller's error list rather than thrown.
   /// </summary>
   internal static class XMLHelper
   {
      /// <summary>
      /// Parses with NumberStyles.HexNumber, which accepts surrounding white space but no "0x"
      /// prefix: "1F" gives 31, and "0x1F" fails. On failure oValue is 0 and the message names
      /// pCaller and the bad string.
      /// </summary>
      public static bool ConvertHexString( string pHexString, out UInt64 oValue, string pCaller, List<string> rError )
      {
         oValue = 0;
         if( !UInt64.TryParse( pHexString, NumberStyles.HexNumber, null, out oValue ) )
         {
            rError.Add( pCaller + ": " + pHexString + " is not hexadecimal that represents an Uint64" );
            return false;
         }

         return true;
      }


      //==============================================================================
      // Check that the XML file contains the specified tag 
      // Return the result and the corresponding node if tag is found. If tag is missing adds an error
      //==============================================================================
      public static bool GetXmlNodeBynameTag( XmlDocument configXMLFile, string nameTag, out XmlNode xmlNode, List<string> error )
      {
         // GetElementsByTagName searches the whole document in document order; the first match
         // whose parent is the fixed element decides the result.
         xmlNode = null;

         // Check that the eqipment exists in the XML file 
         foreach( XmlNode node in configXMLFile.GetElementsByTagName( nameTag ) )
         {
            // Only tags whose direct parent is "FlasherTORVALIX33xx" count. A tag with the same name
            // anywhere else in the document is ignored.
            if( node.ParentNode.Name.Equals( "FlasherTORVALIX33xx" ) )
            {
               xmlNode = node;

               // A matching node without children fails at once with "has no data", and later
               // matches are not tried; xmlNode still holds that empty node.
               if( xmlNode.ChildNodes.Count == 0 )
               {
                  error.Add( nameTag + " has no data" );
                  return false;
               }

               return true;
            }
         }

         error.Add("The node, "+nameTag+", is missing");
         return false;
      }

      // Same as GetXmlNodeBynameTag except that it returns the node, and doesn't report errors
      public static XmlNode GetXmlNodeBynameTag( XmlDocument configXMLFile, string nameTag )
      {
         // Unlike the overload above, nothing is reported: null means no node with the right
         // parent was found.
         XmlNode xmlNode = null;

         foreach( XmlNode node in configXMLFile.GetElementsByTagName( nameTag ) )
         {
            if( node.ParentNode.Name.Equals( "FlasherTORVALIX33xx" ) )
            {
               xmlNode = node;

               if( xmlNode.ChildNodes.Count == 0 )
               {
                  // An empty matching node ends the search and is itself returned rather than
                  // null, so callers must check ChildNodes themselves.
                  break;
               }

               return xmlNode;
            }
         }

         return xmlNode;
      }


      //=========================
      // Get node based on its nametag
      //=========================
      public static bool GetChildNodeByNameTag( XmlNode parent, string nameTag, out XmlNode child, List<string> error )
      {
         // Only direct children of parent are searched, and the first one named nameTag is
         // returned.
         child = null;

         foreach( XmlNode node in parent )
         {
            if( node.Name.Equals( nameTag ) )
            {
               child = node;
               return true;
            }
         }

         error.Add( parent.Name + "/"+nameTag+" is missing" );      
         return false;
      }

      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeName, out string oVal, List<string> rError )
      {
         // The attribute is read from the child named pChildNodeName, not from pParentNode. A
         // missing child is reported by GetChildNodeByNameTag and a missing attribute here. An
         // attribute that is present but empty succeeds with an empty string.
         oVal = string.Empty;
         XmlAttribute attributeChild = null;
         XmlNode childNode = null;

         if( !GetChildNodeByNameTag( pParentNode, pChildNodeName, out childNode, rError ) )
         {
            return false;
         }

         attributeChild = childNode.Attributes[pAttributeName];

         if( attributeChild != null )
         {
            oVal = attributeChild.Value;
         }
         else
         {
            rError.Add( "Error in the node " + pParentNode.Name + "/"+ pChildNodeName +": missing attribute " + pAttributeName );
            return false;
         }

         return true;
      }

      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeName, out UInt16 oVal, List<string> rError )
      {
         string strVal;
         oVal = 0;
         if( !GetAttributeValByNameTag( pParentNode, pChildNodeName, pAttributeName, out strVal, rError ) )
         {
            return false;
         }

         // Parses decimal integer text in the current culture, so hex text and out-of-range values
         // such as 70000 fail. After a failed TryParse oVal is 0 of the target type, so the
         // message reads like "P/C/A Error: 70000 is not a UInt16".
         if( !UInt16.TryParse( strVal, out oVal ) )
         {
            rError.Add( AttributeValErrorMessage( pParentNode.Name, pChildNodeName, pAttributeName, strVal, oVal.GetTypeCode().ToString() ) ); // type code to UShort
            return false;
         }

         return true;
      }

      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeName, out Int16 oVal, List<string> rError )
      {
         string strVal;
         oVal = 0;
         if( !GetAttributeValByNameTag( pParentNode, pChildNodeName, pAttributeName, out strVal, rError ) )
         {
            return false;
         }

         // Same pattern with an Int16 range of -32768 to 32767.
         if( !Int16.TryParse( strVal, out oVal ) )
         {
            rError.Add( AttributeValErrorMessage( pParentNode.Name, pChildNodeName, pAttributeName, strVal, oVal.GetTypeCode().ToString() ) );
            return false;
         }

         return true;
      }
      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeName, out byte oVal, List<string> rError )
      {
         string strVal;
         oVal = 0;
         if( !GetAttributeValByNameTag( pParentNode, pChildNodeName, pAttributeName, out strVal, rError ) )
         {
            return false;
         }

         // Accepts only decimal 0 to 255.
         if( !byte.TryParse( strVal, out oVal ) )
         {
            rError.Add( AttributeValErrorMessage( pParentNode.Name, pChildNodeName, pAttributeName, strVal, oVal.GetTypeCode().ToString() ) );
            return false;
         }

         return true;
      }


      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeName, out bool oVal, List<string> rError )
      {
         string strVal;
         oVal = false;
         if( !GetAttributeValByNameTag( pParentNode, pChildNodeName, pAttributeName, out strVal, rError ) )
         {
            return false;
         }

         byte oInt;
         // Numeric text is tried first: "0" is false and any other value up to 255 is true, so "2"
         // is true. Other text goes to bool.TryParse, which takes true or false in any letter
         // case; "256" fails both and is reported as not a Boolean.
         if( byte.TryParse( strVal, out oInt ) )
         {
            oVal = oInt == 0 ? false : true;
            return true;
         }

         if( !bool.TryParse( strVal, out oVal ) )
         {
            rError.Add( AttributeValErrorMessage( pParentNode.Name, pChildNodeName, pAttributeName, strVal, oVal.GetTypeCode().ToString() ) );
            return false;
         }

         return true;
      }


      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeName, out float oVal, List<string> rError )
      {
         string strVal;
         oVal = 0;
         if( !GetAttributeValByNameTag( pParentNode, pChildNodeName, pAttributeName, out strVal, rError ) )
         {
            return false;
         }

         // Values are written without group separators, with a period, or with a comma by files
         // written under a comma culture; both are read as the decimal separator.
         if( !float.TryParse( strVal.Replace( ',', '.' ), NumberStyles.Float, CultureInfo.InvariantCulture, out oVal ) )
         {
            // Text with both separators, such as 1,000.5, becomes 1.000.5 and fails here, while
            // "1,5" becomes "1.5" and parses as 1.5.
            rError.Add( AttributeValErrorMessage( pParentNode.Name, pChildNodeName, pAttributeName, strVal, oVal.GetTypeCode().ToString() ) );
            return false;
         }

         return true;
      }


      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeName, out UInt32 oVal, List<string> rError )
      {
         string strVal;
         oVal = 0;
         if( !GetAttributeValByNameTag( pParentNode, pChildNodeName, pAttributeName, out strVal, rError ) )
         {
            return false;
         }

         // Decimal text only; values below zero or above 4294967295 fail.
         if( !UInt32.TryParse( strVal, out oVal ) )
         {
            rError.Add( AttributeValErrorMessage( pParentNode.Name, pChildNodeName, pAttributeName, strVal, oVal.GetTypeCode().ToString() ) );
            return false;
         }

         return true;
      }


      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeName, out Int32 oVal, List<string> rError )
      {
         string strVal;
         oVal = 0;
         if( !GetAttributeValByNameTag( pParentNode, pChildNodeName, pAttributeName, out strVal, rError ) )
         {
            return false;
         }

         // Same pattern for Int32, decimal in the current culture.
         if( !Int32.TryParse( strVal, out oVal ) )
         {
            rError.Add( AttributeValErrorMessage( pParentNode.Name, pChildNodeName, pAttributeName, strVal, oVal.GetTypeCode().ToString() ) );
            return false;
         }

         return true;
      }
      
      /// <summary>
      /// Get a sequence of attributes named pAttributeRootName{i-th index} and return them in an array 
      /// </summary>
      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeRootName, ref string[] rVal, List<string> rError )
      {
         // rVal must already be sized by the caller, because its length sets how many attributes
         // are read. With length 3 and root "Gain", Gain0, Gain1 and Gain2 are read from the same
         // child, and a missing one leaves an empty string in its slot.
         int rErrorLenBeforeParsing = rError.Count;
         bool result = true;
         // Every index is attempted even after a failure, so all bad attributes are reported
         // together; the results of the individual calls are ignored.
         for( int iAwgIdx = 0; iAwgIdx < rVal.Length; iAwgIdx++ )
         {
            GetAttributeValByNameTag( pParentNode, pChildNodeName, String.Format( "{0}{1}", pAttributeRootName, iAwgIdx ), out rVal[iAwgIdx], rError );
         }

         // Success depends only on whether this call grew the shared list, so messages already in
         // it from earlier calls do not affect the result.
         if( rError.Count > rErrorLenBeforeParsing )
         {
            result = false;
         }
         return result;
      }

      /// <summary>
      /// Get a sequence of attributes named pAttributeRootName{i-th index} and return them in an array 
      /// </summary>
      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeRootName, ref ushort[] rVal, List<string> rError )
      {
         // Each element goes through the UInt16 overload, so values are decimal and a failed slot
         // holds 0.
         int rErrorLenBeforeParsing = rError.Count;
         bool result = true;
         for( int iAwgIdx = 0; iAwgIdx < rVal.Length; iAwgIdx++ )
         {
            GetAttributeValByNameTag( pParentNode, pChildNodeName, String.Format( "{0}{1}", pAttributeRootName, iAwgIdx ), out rVal[iAwgIdx], rError );
         }

         if( rError.Count > rErrorLenBeforeParsing )
         {
            result = false;
         }
         return result;
      }
       /// <summary>
      /// Get a sequence of attributes named pAttributeRootName{i-th index} and return them in an array 
      /// </summary>
      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeRootName, ref short[] rVal, List<string> rError )
      {
         // Elements use the Int16 overload, with the same count-based failure check.
         int rErrorLenBeforeParsing = rError.Count;
         bool result = true;
         for( int iAwgIdx = 0; iAwgIdx < rVal.Length; iAwgIdx++ )
         {
            GetAttributeValByNameTag( pParentNode, pChildNodeName, String.Format( "{0}{1}", pAttributeRootName, iAwgIdx ), out rVal[iAwgIdx], rError );
         }

         if( rError.Count > rErrorLenBeforeParsing )
         {
            result = false;
         }
         return result;
      }

	  /// <summary>
      /// Get a sequence of attributes named pAttributeRootName{i-th index} and return them in an array 
      /// </summary>
      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeRootName, ref byte[] rVal, List<string> rError )
      {
         // Each byte is parsed as decimal 0 to 255, not as hex.
         int rErrorLenBeforeParsing = rError.Count;
         bool result = true;
         for( int iAwgIdx = 0; iAwgIdx < rVal.Length; iAwgIdx++ )
         {
            GetAttributeValByNameTag( pParentNode, pChildNodeName, String.Format( "{0}{1}", pAttributeRootName, iAwgIdx ), out rVal[iAwgIdx], rError );
         }

         if( rError.Count > rErrorLenBeforeParsing )
         {
            result = false;
         }
         return result;
      }

      /// <summary>
      /// Get a sequence of attributes named pAttributeRootName{i-th index} and return them in an array 
      /// </summary>
      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeRootName, ref bool[] rVal, List<string> rError )
      {
         // Each element accepts a byte number, where nonzero means true, or true/false text.
         int rErrorLenBeforeParsing = rError.Count;
         bool result = true;
         for( int iAwgIdx = 0; iAwgIdx < rVal.Length; iAwgIdx++ )
         {
            GetAttributeValByNameTag( pParentNode, pChildNodeName, String.Format( "{0}{1}", pAttributeRootName, iAwgIdx ), out rVal[iAwgIdx], rError );
         }

         if( rError.Count > rErrorLenBeforeParsing )
         {
            result = false;
         }
         return result;
      }

      /// <summary>
      /// Get a sequence of attributes named pAttributeRootName{i-th index} and return them in an array 
      /// </summary>
      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeRootName, ref float[] rVal, List<string> rError )
      {
         // Float elements share the comma-to-period handling of the scalar overload.
         int rErrorLenBeforeParsing = rError.Count;
         bool result = true;
         for( int iAwgIdx = 0; iAwgIdx < rVal.Length; iAwgIdx++ )
         {
            GetAttributeValByNameTag( pParentNode, pChildNodeName, String.Format( "{0}{1}", pAttributeRootName, iAwgIdx ), out rVal[iAwgIdx], rError );
         }

         if( rError.Count > rErrorLenBeforeParsing )
         {
            result = false;
         }
         return result;
      }

      /// <summary>
      /// Get a sequence of attributes named pAttributeRootName{i-th index} and return them in an array 
      /// </summary>
      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeRootName, ref UInt32[] rVal, List<string> rError )
      {
         // Elements use the UInt32 overload, so negative text fails for that slot only.
         int rErrorLenBeforeParsing = rError.Count;
         bool result = true;
         for( int iAwgIdx = 0; iAwgIdx < rVal.Length; iAwgIdx++ )
         {
            GetAttributeValByNameTag( pParentNode, pChildNodeName, String.Format( "{0}{1}", pAttributeRootName, iAwgIdx ), out rVal[iAwgIdx], rError );
         }

         if( rError.Count > rErrorLenBeforeParsing )
         {
            result = false;
         }
         return result;
      }


      /// <summary>
      /// Get a sequence of attributes named pAttributeRootName{i-th index} and return them in an array 
      /// </summary>
      public static bool GetAttributeValByNameTag( XmlNode pParentNode, string pChildNodeName, string pAttributeRootName, ref int[] rVal, List<string> rError )
      {
         // Elements use the Int32 overload; the other slots are still read when one fails.
         int rErrorLenBeforeParsing = rError.Count;
         bool result = true;
         for( int iAwgIdx = 0; iAwgIdx < rVal.Length; iAwgIdx++ )
         {
            GetAttributeValByNameTag( pParentNode, pChildNodeName, String.Format( "{0}{1}", pAttributeRootName, iAwgIdx ), out rVal[iAwgIdx], rError );
         }

         if( rError.Count > rErrorLenBeforeParsing )
         {
            result = false;
         }
         return result;
      }


      /// <summary>
      /// Produces &lt;nodeName attributeName="val"/&gt;, the shape that GetAttributeValByNameTag
      /// reads back with pChildNodeName and pAttributeName. The writer must be at a point where an
      /// element may start.
      /// </summary>
      public static void WriteNodeWithAttribute( XmlWriter xmlFile, string nodeName, string attributeName, string val )
      {
         xmlFile.WriteStartElement( nodeName );
         xmlFile.WriteAttributeString( attributeName, val );
         xmlFile.WriteEndElement();
      }

      //==================
      // Private methods
      //==================
      private static string AttributeValErrorMessage( string pParentName, string pChildNodeName, string pAttributeName, string pValue, string pValueType )
      {
         // Example: parent "P", child "C", attribute "A", value "x" and type "Int32" give "P/C/A
         // Error: x is not a Int32".
         return pParentName +"/" + pChildNodeName+ "/" +pAttributeName + " Error: " + pValue + " is not a " + pValueType;
      }
   }
}
