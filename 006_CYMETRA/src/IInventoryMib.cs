/*
 * Declares inventory storage as name and value strings, set by index or replaced as two whole
 * lists, plus a serial number and whether to show it.
 */
using System.Collections.Generic;

namespace CYMETRA
{
    public interface IInventoryMib
    {
        void SetNbInfo(int number);
        void SetInfo(int index, string name, string info);
        List<string> GetListOfInfoName();
        void SetListOfInfoName(List<string> infoName);
        List<string> GetListOfInfo();
        void SetListOfInfo(List<string> info);

        string SerialNumber { get; set; }
        bool DisplaySerialNumber { get; set; }
    }

}
