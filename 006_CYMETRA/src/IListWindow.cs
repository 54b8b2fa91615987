/*
 * Declares a registry of Windows Forms keyed by int, with add, lookup, removal and close-all.
 */
using System.Windows.Forms;

namespace CYMETRA
{
    public interface IListWindow
    {
        Form GetForm(int key);
        bool AddForm(Form form, int key);
        bool RemoveForm(int key);
        void CloseAllWindow();
    }
}
