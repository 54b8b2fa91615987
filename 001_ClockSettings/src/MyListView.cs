/*
 * A ListView that takes keyboard focus whenever it receives a horizontal or vertical scroll
 * message, so using its scroll bars also focuses it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ClockSettings
{
    public class MyListView : ListView
    {
        /// <summary>
        /// Win32 message ids for WM_HSCROLL (0x114) and WM_VSCROLL (0x115).
        /// </summary>
        private const int WM_HSCROLL = 276;
        private const int WM_VSCROLL = 277;

        private IContainer components;

        public MyListView()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg == WM_VSCROLL || msg.Msg == WM_HSCROLL)
            {
                // Focus is taken before the base handler processes the scroll message.
                this.Focus();				
            }
            base.WndProc(ref msg);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
