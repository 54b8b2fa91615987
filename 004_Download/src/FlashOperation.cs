/*
 * Holds one versioned edit of the clock image, built by AnalyzePackage and applied by
 * UpdateSettings, plus an event argument carrying a success flag. A new FlashOperation has kind Na
 * and neutral fields. Each Set method picks the kind and fills only the fields that kind uses.
 * PackageEventArgs only stores the flag given to its constructor.
 */
using System;
using CYMETRA;
namespace Download
{
    public class FlashOperation
    {
        eFlashOp operation;
        double flashVersion;
        int address;
        byte[] data;

        int offset;
        int length;

        eFlashType oldType;
        eFlashType newType;
        
        /// <summary>
        /// Kind Na matches none of the branches in UpdateSettings, so an unset operation changes no
        /// page.
        /// </summary>
        public FlashOperation()
        {
            oldType = eFlashType.Na;
            newType = eFlashType.Na;

            offset = 0;
            length = 0;
            data = null;
            address = 0;
            flashVersion = 0;
            operation = eFlashOp.Na; 
        }
        //flash operation have a minor version, Major version minor version
        
        public void SetNewData(int address, byte[] data,double flashVersion)
        {
            // Calling a second Set method changes the kind but leaves the fields set for the first
            // kind in place.
            operation = eFlashOp.NewData;
            this.address = address;
            // The array is stored, not copied, so later changes made through it are seen by Data.
            this.data = data; 
            this.flashVersion = flashVersion; 
        }

        /// <summary>
        /// UpdateSettings writes to address + offset; a length of 0 copies nothing.
        /// </summary>
        public void SetMoveData(int address, int offset, int length, double flashVersion)
        {
            operation = eFlashOp.MoveData;
            this.address = address;
            this.offset = offset;
            this.length = length;
            this.flashVersion = flashVersion;
        }
        public void SetModifyData(int address, byte[] data, double flashVersion)
        {
            operation = eFlashOp.ModifyData;
            this.address = address;
            this.data = data;
            this.flashVersion = flashVersion;

        }

        /// <summary>
        /// Only the Integer-to-Float and Float-to-Integer pairs change bytes in UpdateSettings.
        /// </summary>
        public void SetConvertData(int address, eFlashType oldType, eFlashType newType, double flashVersion)
        {
            operation = eFlashOp.ConvertData;
            this.address = address;
            this.oldType = oldType;
            this.newType = newType;
            this.flashVersion = flashVersion;
        }


        public eFlashOp Operation
        {
            get { return operation; }
        }

        /// <summary>
        /// UpdateSettings applies the operation only when this is above the decoded device version.
        /// </summary>
        public double FlashVersion
        {
            get { return flashVersion; }
        }

        public int Address
        {
            get { return address; }
        }

        public byte[] Data
        {
            get { return data; }
        }

        public int Offset
        {
            get { return offset; }
        }

        public int Length
        {
            get { return length; }
        }

        public eFlashType OldType
        {
            get { return oldType; }
        }
        public eFlashType NewType
        {
            get { return newType; }
        }


    }

    public class PackageEventArgs : EventArgs
    {
        bool success;
        public PackageEventArgs(bool success)
        {
            this.success = success;
        }

        public bool Success{
            get{return success;}
        }

           
    }

}
