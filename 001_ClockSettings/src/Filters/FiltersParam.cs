/*
 * Keeps filter definitions organized as memory pages. FiltersParam owns the pages
 * (FiltersContainingPage), and each page owns FilterDetail objects: a FilterHeader plus
 * coefficient byte arrays sized by the header's filter type. Filters arrive from the XML
 * configuration, where UpdateFromXmlfile parses each one and packs them in order into pages, or
 * from raw page bytes, where AddOnePageFromData reads header-then-coefficients records. GetData
 * turns a page back into bytes and AddToXmlfile writes numbered elements. Filters loaded from
 * bytes get no name, so SetFilterName or InitFilterName must run before GetCoeffiscient or
 * SetCoeffiscient can match them by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using ClockSettings.XML;
using Connector33xx;

namespace ClockSettings.Filters
{
   /// <summary>
   /// One filter: its header, its coefficients as one byte array per coefficient, and sizes derived
   /// from the header's filter type in the constructor. memorySize_B counts coefficient bytes only,
   /// without the header.
   /// </summary>
   public class FilterDetail
   {
      /// <summary>
      /// Set by callers; a filter read from page bytes keeps a null name until a naming method of
      /// FiltersParam runs.
      /// </summary>
      public string                 name { get; set; }
      public int                    memorySize_B { get; private set; }
      public FilterHeader           filterHeader { get; private set; }
      public List<byte[]>           coefficients { get; private set; }
      public int                    coefficientValueSize_B { get; private set; } // byte size of one coefficient value

      //=================================
      // Constructor
      //=================================
      public FilterDetail( FilterHeader filterHeader, out string error )
      {
      
         // error stays empty unless the type is unknown; then coefficients remains null and both
         // sizes stay 0, so callers must check error before using the object.
         error = string.Empty;
         this.filterHeader = filterHeader;

         int coeffNum = filterHeader.coeffNumber;

         // Element width by type: float 4 bytes, 8-bit 1 byte, 16-bit 2 bytes. For example a
         // 16-bit header with coeffNumber 5 gives five zeroed 2-byte arrays and memorySize_B 10.
         switch( filterHeader.filterType )
         {
            case (byte)eFilterType.FILTER_FLOAT:
               InitiliazeCoefficients( coeffNum, 4 );
               memorySize_B = coeffNum * 4;
               coefficientValueSize_B = 4;
               break;

            case (byte)eFilterType.FILTER_8BIT:
               InitiliazeCoefficients( coeffNum, 1 );
               memorySize_B = coeffNum;
               coefficientValueSize_B = 1;
               break;

            case (byte)eFilterType.FILTER_16BIT:
               InitiliazeCoefficients( coeffNum, 2 );
               memorySize_B = coeffNum * 2;
               coefficientValueSize_B = 2;
               break;

            default:
               error = string.Format("The filter type value {0} is unknown. Please check eFilterType in the code.", filterHeader.filterType );
               break;
         };

      }


      //=====================================
      // Update its values from data and return the next index
      // if firstCoeffIndex = 3 means that the first coefficient of this filter is data[3]
      //=====================================
      public int UpdateCoefficientsFromData( byte[] data, int firstCoeffIndex )
      {
         // Copies bytes in order into each coefficient array, so data must hold memorySize_B bytes
         // from firstCoeffIndex. The returned index is just past the last byte read, and
         // FiltersContainingPage.UpdateFromData uses it as the next header position. Example:
         // firstCoeffIndex 4 with three float coefficients reads data[4] to data[15] and returns
         // 16.
         int                  index = firstCoeffIndex;

         for( int iCoeff = 0; iCoeff < coefficients.Count; iCoeff++ )
         {
            for( int jCoefBytePos = 0; jCoefBytePos < coefficients[iCoeff].Length; jCoefBytePos++ )
            {
               coefficients[iCoeff][jCoefBytePos] = data[index];
               index++;
            }
         }

         return index;
      }


      //=======================================================
      // Get the coefficient values as a list of bytes
      //=======================================================
      public List<byte> GetCoefficientsData()
      {
         // Flattens coefficients in the same order UpdateCoefficientsFromData fills them, so bytes
         // read from a page come back out unchanged; the count equals memorySize_B.
         List<byte>           bytes = new List<byte>();
         for( int iCoeff = 0; iCoeff < coefficients.Count; iCoeff++ )
         {
            for( int jCoefBytePos = 0; jCoefBytePos < coefficients[iCoeff].Length; jCoefBytePos++ )
            {
               bytes.Add( coefficients[iCoeff][jCoefBytePos] );
            }
         }
         return bytes;
      }
      
      //==================================================================
      // Compute 32b padding to be added after each filter
      //==================================================================
      private int GetPadding()
      {
         // Bytes needed to reach the next multiple of 4: memorySize_B 10 gives 4 - 2 = 2, while a
         // size already on the boundary, such as 12, gives 4, which is folded to 0 below.
         int padding = 4 - (memorySize_B % 4);
         if( padding == 4 )
         {
            padding = 0;
         }
         return padding;
      }

      
      //==================================================================
      // Update the coefficients from the filter node of the XML file
      //==================================================================
      public bool UpdateCoefficientsFromXMLFile( XmlNode filterNode, ref List<string> error )
      {
         string                     converterError = string.Empty;
         bool                       success = true;
         byte[]                     coefficientValue = null;

         // parse each expected coefficient
         for( int iCoeff = 0; iCoeff < coefficients.Count; iCoeff++ )
         {
            // Attributes are expected as Val0, Val1 and so on up to the coefficient count minus
            // one, the same names AddCoefficientsToXmlFile writes.
            string         attributeName = string.Format("{0}{1}", "Val", iCoeff);
            // A parse failure is recorded and the loop goes on, so every bad value is reported in
            // one pass; the failed slot keeps its previous bytes and the method returns false.
            if( !XMLValueParser.TryParseAttributeHexaValue( filterNode.Attributes[attributeName], coefficientValueSize_B, out coefficientValue, out converterError) )
            {
               error.Add( String.Format( "Error on {1} at {0} : ", attributeName, filterNode.Name ) + converterError );
               success = false;
            }
            else
            {
              coefficients[iCoeff]=coefficientValue;
            }
         }

         // check that there is no more than the coeff number
         int numberOfCoeff = 0;
         // Counts every attribute whose name contains "Val" anywhere, so more such attributes than
         // coefficients makes the filter fail even when each expected ValN parsed.
         foreach( XmlAttribute attribut in filterNode.Attributes )
         {
            if( attribut.Name.Contains( "Val" ) )
            {
               numberOfCoeff++;
            }
         }

         if( numberOfCoeff > coefficients.Count )
         {
            error.Add( String.Format("Error on {0}: there are {1} coefficients value that is more than the expected number of {2}", filterNode.Name, numberOfCoeff, coefficients.Count ) );
            success = false;
         }


         return success;
      }


      //=====================================================
      // Initialize the coefficient to 0s
      //=====================================================
      private void InitiliazeCoefficients( int coeffNumber, int coeffValueLen )
      {
         // Rebuilds the list from scratch with coeffNumber arrays of coeffValueLen bytes, all
         // zero, so a filter not yet filled holds zero coefficients of the right width.
         coefficients = new List<byte[]>();
         for( int i = 0; i < coeffNumber; i++ )
         {
            coefficients.Add( new byte[coeffValueLen] );
            for( int j = 0; j < coeffValueLen; j++ )
            {
               coefficients[i][j] = 0;
            }
         }
      }

      //==============================================
      // Add the filter to the XML file
      //==============================================
      public void AddCoefficientsToXmlFile( XmlWriter xmlFile )
      {
         string               val = string.Empty;
         int                  coefIndex = 0;
         // Writes Val0 onward in list order as hexadecimal strings. It adds attributes only, so
         // the caller must already have an element start open on xmlFile.
         foreach( byte[] coef in coefficients )
         {
            val = ByteConvert.BytesToHexaString( coef, true );
            xmlFile.WriteAttributeString( string.Format("{0}{1}", "Val", coefIndex), val );
            coefIndex++;
         }
      }

            
      //======================================================
      // Check the validity of the coefficient that migth be out of boundaries
      // return true in case of success
      //======================================================
      public bool CheckCoefficientsValidity( ref List<string> error )
      {
         double                  sum = 0;
         // Only float filters are checked; 8-bit and 16-bit filters always pass.
         if( filterHeader.filterType == (byte)eFilterType.FILTER_FLOAT )
         {
            float                   valueFloat;
            byte[]                  data = GetCoefficientsData().ToArray();

            // The loop has no increment: DecodeDataValue advances idx through the ref argument as
            // it reads each float value.
            for( int idx = 0; idx < data.Length; )
            {
               FlasherCBUInterface.DecodeDataValue( data, ref idx, out valueFloat, true );
               sum += valueFloat;
            }

            // The sum must lie in 0.99 to 1.01 inclusive. Coefficients 0.25, 0.25 and 0.5 sum to
            // 1.0 and pass; 0.5 and 0.4 sum to 0.9, so an error is added and false is returned.
            float                bounderyInf = 0.99f;
            float                bounderySup = 1.01f;
            
            if( sum < bounderyInf || sum > bounderySup )
            {
               error.Add( string.Format("Error on {0}: the sum of its cofficients is not 1",name) );
               return false;
            }
         }

         return true;
      }

   }

   /// <summary>
   /// One memory page of filters. The id is the value given at construction: a page number during
   /// XML packing, or the page offset passed to AddOnePageFromData.
   /// </summary>
   public class FiltersContainingPage
   {
      //==============================================
      // Constructor
      //==============================================
      public FiltersContainingPage( int pageIndex )
      {
         mPageId = pageIndex;
         mFilters = new List<FilterDetail>();
      }

      //==============================================
      // Update from data 
      //==============================================
      public bool UpdateFromData( byte[] data, out string error )
      {
         // Reads records laid back to back from offset 0, each a header followed by its
         // coefficients, with the next header starting right after the last coefficient byte and
         // no alignment gap.
         error = string.Empty;
         int filterIdx = 0;
         FilterDetail newFilter;
         FilterHeader header = new FilterHeader();
         while( filterIdx < data.Length )
         {
            header = new FilterHeader();

            // A header that fails at offset 0 means the page holds no filter, and the method
            // returns false. A later failure with an empty message ends the page with success,
            // while a failure with a message returns false.
            if( !header.UpdateHearderFromData( data, filterIdx, out error ) )
            {
               // after the last filter the rest of the page is equal to all ones, which is not an error
               if( filterIdx == 0 || error != string.Empty)
               {
                  return false;
               }

               return true;
            }

            newFilter = new FilterDetail( header, out error );
            if( error != string.Empty )
            {
               // mFilters.Count here is the zero-based position of the failing filter within the
               // page; filters parsed before it remain in mFilters.
               error = string.Format("Error in OnepageFilters.UpdateFromData about page {0} and the Filter {1}: {2}"+Environment.NewLine+"The loading will continue on the the next page", mPageId, mFilters.Count, error );
               return false;
            }
            // Next header position is filterIdx plus headerSize_B plus this filter's memorySize_B,
            // as returned by UpdateCoefficientsFromData.
            filterIdx = newFilter.UpdateCoefficientsFromData( data, filterIdx+ClockConfigConstants.headerSize_B );

            mFilters.Add( newFilter );
         }

         return true;
      }


      /// <summary>
      /// Serializes each filter as header bytes followed by coefficient bytes, in list order. A
      /// float filter whose sum check fails is left out of the bytes with its error appended, so
      /// later filters move up to take its place.
      /// </summary>
      public byte[] GetData( ref List<string> error )
      {
         List<byte>          data = new List<byte>();
         foreach( FilterDetail filter in mFilters )
         {
            if( filter.CheckCoefficientsValidity( ref error ) )
            {
               data.AddRange( filter.filterHeader.GetData() );
               data.AddRange( filter.GetCoefficientsData());
            }
         }

         // fill the rest of the page with ones
         for( int i = data.Count; i < ClockConfigConstants.maxPageSize_B; i++ )
         {
            data.Add( ClockConfigConstants.memoryNullValue );
         }

         // The result is at least maxPageSize_B bytes; when the filters alone reach or pass that
         // size no fill is added and nothing is cut.
         return data.ToArray();
      }

      //=================
      // Global getters
      //=================
      public List<FilterDetail>        Filters
      {
         // Returns the live list, which FiltersParam.UpdateFromXmlfile fills directly while
         // packing pages.
         get { return mFilters; }
      }
      public int                       PageId
      {
         get { return mPageId; }
      }


      //=================
      // Private fields
      //=================
      private List<FilterDetail>       mFilters;
      private int                      mPageId;
   }

   //============================
   // Holds the filter pages
   //============================
   public class FiltersParam
   {
      //============================
      // Constructor
      //============================
      public FiltersParam()
      {
         mPage = new List<FiltersContainingPage>();
      }

      //=========================
      // Getters
      //=========================
      public List<FiltersContainingPage> PageList
      {
         // The live list is returned, so callers see and can change the pages directly.
         get { return mPage; }
      }

      //=======================
      // Read from XML file
      //=======================
      public void UpdateFromXmlfile( XmlDocument configXMLFile, List<string> error )
      {
         // Reads the Filters node under the fixed parent; if it is missing or has no children the
         // error is recorded and the existing pages are kept as they are.
         XmlNode                    parentFilterNode;
         if( !XMLHelper.GetXmlNodeBynameTag( configXMLFile, "Filters", out parentFilterNode, error ) )
         {
            return;
         }

         // add each filter available in the XML file
         XmlAttribute nameAttribute;
         List<FilterDetail>   filters = new List<FilterDetail>();
         string               errorMsg = string.Empty;

         // A child is kept only if its header parses, its type is known and all its coefficients
         // parse. Otherwise it is dropped with its reason in error, and the remaining children are
         // still processed.
         foreach( XmlNode filterNode in parentFilterNode.ChildNodes )
         {
            string               filterError = string.Empty;
            FilterHeader         header = new FilterHeader();
            if( header.UpdateFromXmlfile( filterNode, ref error ) )
            {
               FilterDetail         filter = new FilterDetail( header, out filterError );
               if( filterError != string.Empty )
               {
                  filterError = string.Format("Error on {0}: {1}", filterNode.Name, filterError);
                  error.Add(filterError);
               }
               else
               {
                  // The Name attribute is optional; without it the element name, such as Filter3,
                  // becomes the filter name.
                  nameAttribute = filterNode.Attributes["Name"];
                  if( nameAttribute == null )
                  {
                     filter.name = filterNode.Name;
                  }
                  else
                  {
                     filter.name = nameAttribute.Value;
                  }
                  if( filter.UpdateCoefficientsFromXMLFile(filterNode, ref error) )
                  {
                     filters.Add( filter );
                  }
               }
            }
            // or else the coeffifient will not be consider
         }


         int                  pageIndex = ParamPageId.FILTER_FIRST_PAGE;
         int                  firstCoeffIdx = 0;
         int                  filterTotalSize = 0;
         // Pages are replaced only after parsing, so a file whose filters all fail still clears
         // the previous pages.
         mPage.Clear();
         // Packs filters into 512-byte pages in order, starting at FILTER_FIRST_PAGE. Each filter
         // counts its 4 header bytes plus its coefficient size (memorySize_B).
         while( firstCoeffIdx < filters.Count)
         {
            FiltersContainingPage      onePage = new FiltersContainingPage(pageIndex);
            for( int iFilterIdx = firstCoeffIdx; iFilterIdx < filters.Count; iFilterIdx++ )
            {
               // Trace with maxPageSize_B 512 and headerSize_B 4: three filters of 200 coefficient
               // bytes bring the total to 204, then 408, which fit, then 612, which does not. The
               // third filter is not added, and the page closes with two filters.
               filterTotalSize += filters[iFilterIdx].memorySize_B + ClockConfigConstants.headerSize_B;
               if( filterTotalSize <= ClockConfigConstants.maxPageSize_B )
               {
                  onePage.Filters.Add( filters[iFilterIdx] );
               }
               else
               {
                  // check that there is stil a page available
                  pageIndex++;
                  // The total restarts at 0 before the break, and the overflowing filter is not on
                  // this page, so the next page's loop counts it again as its first filter.
                  filterTotalSize = 0;
                  if( pageIndex <= ParamPageId.FILTER_LAST_PAGE )
                  {
                     // go to next page
                     break;
                  }
                  else
                  {
                     // Pages packed so far stay in mPage, while this filter and all later ones are
                     // dropped.
                     error.Add( string.Format("The last page offset ({0}) allocated is full. Therefore, the {1} and following can't be saved. CBU Memory should be increased.", ParamPageId.FILTER_LAST_PAGE, filters[iFilterIdx].name) );
                     return;
                  }
               }
            }

            // The next page starts at the first filter this page did not take.
            firstCoeffIdx += onePage.Filters.Count;
            mPage.Add( onePage );

         }

         if( errorMsg != string.Empty )
         {
            error.Add( errorMsg );
            error.Add( "The motioned filters were not loaded." );
            error.Add( "Please, check the XML file." );
            return;
         }
      }

      public void AddToXmlfile( ClockFileWriter clockFileWriter )
      {
         // Element names run Filter1, Filter2 and on across all pages without restarting per page.
         // The page split itself is not written, since reading the XML repacks the filters.
         int                     filterIdx = 1;
         clockFileWriter.WriteStartElement( "Filters" );

         foreach( FiltersContainingPage onePage in mPage )
         {
            foreach( FilterDetail filter in onePage.Filters )
            {
               clockFileWriter.WriteStartElement( string.Format( "{0}{1}", "Filter", filterIdx ) );
               clockFileWriter.WriteAttributeString( "Name", filter.name );
               filter.filterHeader.AddToXmlFile( clockFileWriter );
               filter.AddCoefficientsToXmlFile( clockFileWriter );
               clockFileWriter.WriteEndElement();
               filterIdx++;
            }
         }

         clockFileWriter.WriteEndElement();
      }


      //=============================================================
      // Update all filters from data at the given index
      // pageOffset is the Filter.BaseOffset or a value like Filter.BaseOffset+2
      //=============================================================
      public bool AddOnePageFromData( byte[] data, int pageOffset, out string error )
      {
         // Null data fails with an empty error message.
         error = string.Empty;
         if( data == null )
         {
            return false;
         }

         FiltersContainingPage      onePage = new FiltersContainingPage(pageOffset);

         // A page that fails to parse is discarded whole, including filters read before the
         // failure; only pages whose UpdateFromData returns true are added.
         if( !onePage.UpdateFromData( data, out error ) )
         {
            return false;
         }
         mPage.Add( onePage );

         return true;

      }

      //=================================================
      // Set the filter name based on the address in the filters view
      // the FiltersView is a view of em_XYY_Coeffiscient.csv fils
      //=================================================
      public void SetFilterName( DataView FiltersView)
      {
         
         // Without a table every filter gets a name from InitFilterName instead.
         if( FiltersView == null )
         {
            InitFilterName();
            return;
         }

         string                        address = string.Empty;
         // Columns are found by header text, so the table must have "Filter Name" and "Address"
         // columns.
         int                           filterNameColIdx = FiltersView.Table.Columns.IndexOf( "Filter Name" );
         int                           addressColIdx = FiltersView.Table.Columns.IndexOf( "Address" );

         foreach( FiltersContainingPage onePage in mPage )
         {
            foreach( FilterDetail filter in onePage.Filters )
            {
               // A one-byte address is converted to hex from value[1] alone; longer addresses use
               // the whole array. The resulting text must match the Address cell exactly.
               if( filter.filterHeader.address.len == 1 )
               {
                  address = ByteConvert.BytesToHexaString( filter.filterHeader.address.value[1], true );
               }
               else
               {
                  address = ByteConvert.BytesToHexaString( filter.filterHeader.address.value, true );
               }

               // browse the rows to find the filter name thanks to the address
               foreach( DataRow filterRow in FiltersView.Table.Rows )
               {
                  if( (string)filterRow[addressColIdx] == address )
                  {
                     // An entry in XMLConstants.FilterName for the address takes precedence over
                     // the name in the table.
                     filter.name = XMLConstants.FilterName.ContainsKey( address ) ? XMLConstants.FilterName[address] : (string)filterRow[filterNameColIdx];
                     break;
                  }
               }

            }
         }
      }

      //====================================================
      // Set the filter name based on its index
      //====================================================
      public void InitFilterName()
      {
         
         // index counts every filter across all pages from 1, in the same order as AddToXmlfile
         // and GetFilters, so Filter3 here is the third filter there too.
         int                     index = 1;
         string                  address = string.Empty;
         foreach( FiltersContainingPage onePage in mPage )
         {
            foreach( FilterDetail filter in onePage.Filters )
            {
               if( filter.filterHeader.address.len == 1 )
               {
                  address = ByteConvert.BytesToHexaString( filter.filterHeader.address.value[1], true );
               }
               else
               {
                  address = ByteConvert.BytesToHexaString( filter.filterHeader.address.value, true );
               }
               // FilterN is used only when XMLConstants.FilterName has no entry for the address;
               // index still advances for every filter.
               filter.name = XMLConstants.FilterName.ContainsKey( address ) ? XMLConstants.FilterName[address] : String.Format( "Filter{0}", index );
               index++;
            }
         }
      }

      //================================================
      // Get all the filter for GUI display
      //================================================
      internal System.Data.DataTable GetFilters()
      {
         // One row per filter over all pages: a 1-based Index, the name, the header's type name
         // and the address as hex.
         DataTable                     dataTable = new DataTable("Filter");

         // create the columns
         dataTable.Columns.Add( "Index",       typeof( UInt16 ) );
         dataTable.Columns.Add( "Filter Name", typeof( string ) );
         dataTable.Columns.Add( "Filter Type", typeof( string ) );
         dataTable.Columns.Add( "Address",     typeof( string ) );

         // browse all the filter of the page
         string                        address;
         int                           filterNumber = 1;
         foreach( FiltersContainingPage onePage in mPage )
         {
            foreach( FilterDetail filter in onePage.Filters )
            {
               // show the address from the least significant byte
               if( filter.filterHeader.address.len == 1 )
               {
                  // For a one-byte address only the last element of value is shown.
                  address = ByteConvert.BytesToHexaString( filter.filterHeader.address.value[filter.filterHeader.address.value.Length - 1], true );
               }
               else
               {
                  address = ByteConvert.BytesToHexaString( filter.filterHeader.address.value, true );
               }

               dataTable.Rows.Add( filterNumber, filter.name, filter.filterHeader.filterTypeName, address );
               filterNumber++;
            }
         }

         return dataTable;
      }

      //======================================================
      // Get the coeeficients for GU display, filter 
      //======================================================
      internal System.Data.DataTable GetCoeffiscients(string filterName)
      {
         // The first filter whose name equals filterName wins, so with duplicate names the later
         // ones cannot be reached. An unknown name gives an empty table with no columns.
         foreach( FiltersContainingPage onePage in mPage )
         {
            foreach( FilterDetail filter in onePage.Filters )
            {
               if( filterName.Equals( filter.name ) )
               {
                  DataTable      dataTable = new DataTable( filterName );
                  dataTable.Columns.Add( "Coeff Index", typeof(string) );
                  dataTable.Columns.Add( "Coeff Value", typeof( string ) );

         
                  // Rows number coefficients from 1, whereas SetCoeffiscient takes a zero-based
                  // index into coefficients.
                  int            coefIndex = 1;
                  string         val;

                  foreach( byte[] coef in filter.coefficients )
                  {
                     val = ByteConvert.BytesToHexaString( coef, true );
                     dataTable.Rows.Add( coefIndex.ToString(), val );
                     coefIndex++;
                  }

                  return dataTable;
               }
            }
         }

         return new DataTable(filterName);
      }

      internal bool SetCoeffiscient( string filterName, int index, string val, out string error )
      {
         // Only the first filter with a matching name is changed. An unknown name, or an index at
         // or past the coefficient count, returns true with nothing changed, so true does not mean
         // a value was set.
         error = string.Empty;
         foreach( FiltersContainingPage onePage in mPage )
         {
            foreach( FilterDetail filter in onePage.Filters )
            {
               if( filterName.Equals( filter.name ) )
               {
                  // check that the index is valid
                  if( index >= filter.coefficients.Count )
                  {
                     return true;                           // let's consider there is no mistake to not be a pain in the neck
                  }

                  // check the value is valid
                  if( !CheckStringVal( filter, val, out error ) )
                  {
                     return false;
                  }
                  
                  // convert the string to a byte array
                  byte[]      bytes = ByteConvert.HexaStringToBytes( val, filter.coefficientValueSize_B );

                  if( bytes == null )
                  {
                     error = string.Format("The coefficient value is not valid", index );
                     return false;
                  }
                  else
                  {
                     // set the value
                     filter.coefficients[index] = bytes;
                  }
                  return true;
               }
            }
         }

         return true;                           // let's consider there is no mistake to not be a pain in the neck
      }

      private bool CheckStringVal( FilterDetail filter, string str, out string error )
      {
         // Only a lowercase "0x" prefix is removed. A 16-bit filter allows up to 4 digits:
         // "0x1A2B" becomes "1A2B" and passes, while "12345" fails. Shorter strings are accepted.
         error = string.Empty;
         if( str.StartsWith("0x") )
         {
            str = str.Substring( 2 );
         }

         if( str.Length > filter.coefficientValueSize_B * 2 )
         {
            error = string.Format( "The value should have max {0} characters excluding 0x", filter.coefficientValueSize_B * 2 );
            return false;
         }

         return true;
      }

      //=================
      // Private fields
      //=================
      private List<FiltersContainingPage> mPage;
   }

}
