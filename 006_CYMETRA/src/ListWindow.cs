/*
 * Keeps a registry of forms keyed by integer, held in two parallel lists where the same index
 * pairs a key with its form. AddForm refuses a key whose form is still open but replaces one whose
 * form is disposed. GetForm hands out only live forms, and CloseAllWindow closes every registered
 * form without removing any entry.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYMETRA
{
    public class ListWindow : IListWindow
    {
        private int NbWindow;
        private List<int> KeyList;
        private List<Form> FormList;

        public ListWindow(int nbWindow)
        {
            // nbWindow only sets the starting capacity of both lists.
            NbWindow = nbWindow;
            KeyList = new List<int>(NbWindow);
            FormList = new List<Form>(NbWindow);
        }

        public bool AddForm(Form form, int key) 
        {
            if (FormList.Count > FormList.Capacity)
            {
                key = -1;
                return false;
            }
            else if (form == null)
                return false;
            else
            {
                // A matching key blocks the add while its form is alive; if that form is disposed,
                // the stale pair is removed and the new pair is appended at the end.
                bool findSimilarKey = false;
                int k;
                for (k = 0; k < FormList.Count; k++)
                {
                    if (KeyList[k] == key)
                    {
                        Form tmp = FormList[k];
                        if (tmp.IsDisposed == false)
                            return false;
                        findSimilarKey = true;
                        break;
                    }
                }
                if (findSimilarKey)
                    RemoveForm(key);
                FormList.Add(form);
                KeyList.Add(key);
                return true;
            }
        }

        public bool RemoveForm(int key) 
        {
            for (int k = 0; k < FormList.Count; k++)
            {
                if (key == KeyList[k])
                {
                    FormList.RemoveAt(k);
                    KeyList.RemoveAt(k);
                    return true;
                }
            }
            return false;
        }

        public Form GetForm(int key) 
        {
            for (int k = 0; k < FormList.Count; k++)
            {
                if (key == KeyList[k])
                {
                    Form tmp = FormList[k];
                    // Disposed forms stay in the lists but are reported as absent, so callers get
                    // null just as for an unknown key.
                    if (tmp != null && tmp.IsDisposed == false)
                        return FormList[k];
                }
            }
            return null;
        }

        public void CloseAllWindow()
        {
            for (int k = 0; k < FormList.Count; k++)
            {
                Form tmp = FormList[k];
                if (tmp != null)
                    tmp.Close();
            }
        }
    }
}
