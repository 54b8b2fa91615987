/*
 * Runs a terminal window that sends text commands over an ICMCom link and logs each command with
 * its reply. The left list is filled from the equipment's command description. Picking an entry
 * copies it into the input box. Pressing Enter there rewrites the text (session id, WRITE_PARAM
 * checksum), sends it and appends the exchange to the log box. UpdateMib can be called again at
 * any time to swap in a new mib and its comm and rebuild the list, and it moves itself onto the UI
 * thread when needed. Sent commands are kept in a history that the Up and Down keys walk through,
 * and the log can be cleared or saved to a text file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text;

using CYMETRA;

namespace Terminal
{
	public partial class TerminalForm : AdvForm
	{
		/// <summary>
		/// Link used by OnKeyDown to send commands; it starts as the client's comm and is replaced
		/// from the mib on each non-null UpdateMib.
		/// </summary>
		ICMCom comm;
		/// <summary>
		/// Host that supplies the equipment name and is told when this form closes.
		/// </summary>
		ICMClientBase parent;
        String equipmentName = "";

        /// <summary>
        /// Current equipment description; it may be null, in which case the command list stays
        /// empty and session-id substitution is skipped.
        /// </summary>
        ICommonMib mib;

		/// <summary>
		/// Commands sent from this form, with their line breaks removed, oldest first.
		/// </summary>
		List<String> HistoryOfCmds;
		/// <summary>
		/// Position in HistoryOfCmds for Up/Down browsing; after each send it is set to Count, one
		/// past the end, so the first Up shows the newest entry.
		/// </summary>
		int HistoryIndex;
        private delegate void DelUpdateSelection(int indexOfSelection);
        /// <summary>
        /// Delegates are created once in the constructor so that BeginInvoke can queue these
        /// methods onto the UI thread.
        /// </summary>
        DelUpdateSelection dUpdateSelection;

        private delegate void DelUpdateListOfCmds(ICommonMib mib);
        DelUpdateListOfCmds dUpdateListOfCmds;
        
        public TerminalForm(ICMClient client, ICMClientBase parent)
		{
            comm = client.Comm;
            mib = client.Mib;

            this.parent = parent;
            HistoryOfCmds = new List<String>();
			HistoryIndex = 0;

			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
            InitializeComponent();

            // The parent's equipment name takes priority; the mib's ClockId is used only when the
            // parent has none, and the title stays plain if both are empty.
            if (String.IsNullOrEmpty(parent.EquipmentName))
            {
                if (mib != null)
                {
                    equipmentName = mib.ClockId;
                }
            }
            else
            {
                equipmentName = parent.EquipmentName;
            }

            if (!String.IsNullOrEmpty(equipmentName))
            {
                this.Text += ( " [" + equipmentName + "]");
            }

            dUpdateSelection = new DelUpdateSelection(UpdateSelection);
            dUpdateListOfCmds = new DelUpdateListOfCmds(UpdateMib);

            textBoxAnswer.AddContextMenu();
            ApplyAdvaControlFormat(this);
		}
		
		void OnLoad(object sender, EventArgs e)
		{
            textBoxAnswer.BackColor = Color.FromArgb(180, 197, 207);
            textBoxAnswer.ForeColor = Color.Black;
            textBoxCmd.BackColor = Color.FromArgb(180, 197, 207);
            textBoxCmd.ForeColor = Color.Black;
            listBoxCmd.BackColor = Color.FromArgb(180, 197, 207);
            listBoxCmd.ForeColor = Color.Black;

            UpdateMib(mib);
		}

        /// <summary>
        /// Stores the new mib, switches comm to the one it provides, and refills the command list;
        /// a null mib is stored but leaves comm and the list unchanged.
        /// </summary>
        public void UpdateMib(ICommonMib mib)
        {
            // When called from a thread other than the one that owns the controls, the call is
            // re-queued on the UI thread and this call returns at once.
            if (listBoxCmd.InvokeRequired == true)
            {
                this.BeginInvoke(dUpdateListOfCmds, new object[] { mib });
                return;
            }

            this.mib = mib;
            if (mib == null) return;

            this.comm = this.mib.GetComm();
            DisplaySerialNumber(parent, mib);
            UpdateListOfCmds();
        }

        /// <summary>
        /// Rebuilds the command list from the mib's command description; with no description the
        /// list keeps its old contents and only the input box gets focus.
        /// </summary>
        void UpdateListOfCmds()
        {
            ICmdDescription desc = this.mib.CmdDescription;
            if (desc == null)
            {
                this.textBoxCmd.Focus();
                return;
            }

            listBoxCmd.Items.Clear();
            foreach (String cmd in desc.CmdList)
            {
                // Entries containing "=" or "FS_ERASE" are listed only when the user mode is Admin
                // or higher; all other entries are always listed.
                if (!cmd.Contains("=") && !cmd.Contains("FS_ERASE"))
                {
                    listBoxCmd.Items.Add(cmd);
                }
                else
                {
                    if (this.mib.UserMode >= eUserMode.Admin)
                    {
                        listBoxCmd.Items.Add(cmd);
                    }
                }
            }

            if (listBoxCmd.Items.Count == 0)
                return;

            // Selecting the first entry raises OnSelectedIndexChanged, which copies that command
            // into the input box.
            listBoxCmd.SelectedItem = listBoxCmd.Items[0];
            this.textBoxCmd.Focus();
        }
        
		void OnClosed(object sender, FormClosedEventArgs e)
		{
            if (parent != null)
            {
                parent.PluginClosed(this);
            }
        }
		
		void OnKeyDown(object sender, KeyEventArgs e)
		{
			// Enter sends the input box text; Up and Down load earlier or later history entries
			// into the box.
			if (e.KeyData == Keys.Enter)
			{
                if (listBoxCmd.SelectedItem == null)
                {
                    textBoxAnswer.Text += "No Command Selected" + Environment.NewLine;
                    return;
                }

                String cmd = textBoxCmd.Text;
                bool ignoreAnswer = false;
                // $GPZDA/$GLZDA text is sent as typed, with the last SendCmd argument set to
                // false, and its reply is neither read nor logged.
                if (cmd.IndexOf("$GPZDA") != -1 || cmd.IndexOf("$GLZDA") != -1)
                {
                    ignoreAnswer = true;
                }

                if (comm == null)
                {
                    this.textBoxAnswer.Text += "NOT LOGGED IN....!\r\n";
                    textBoxCmd.Text = "";
                    return;
                }

                String answer;

                if (ignoreAnswer == false)
                {
                    // Line breaks around the command (the multiline box may keep the last Enter's)
                    // are removed. Any inner line breaks stay in the command.
                    cmd = cmd.Trim('\r', '\n');


                    // Text between the first '[' and the first following ']' is replaced by the
                    // current session id; e.g. "CMD[7]X" with SessionId 42 gives "CMD[" + "42" +
                    // "]X" = "CMD[42]X".
                    int index1 = cmd.IndexOf('[');
                    int index2 = cmd.IndexOf(']');

                    if (index1 != -1 && index2 != -1 && index2 > index1 && this.mib != null)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(cmd.Substring(0, index1 + 1));
                        int sessionId = this.mib.SessionId;
                        sb.Append(sessionId.ToString());
                        sb.Append(cmd.Substring(index2, cmd.Length - index2));
                        cmd = sb.ToString();
                    }

                    // For WRITE_PARAM every ';' becomes ',' first, so that the CRC is computed
                    // over the comma form, and then the CRC and a closing ';' are appended.
                    if (cmd.Contains("WRITE_PARAM"))
                    {
                        cmd = cmd.Replace(";", ",");
                        cmd += Crc32.GetCRCFromCommand(cmd);
                        cmd += ";";
                    }

                    if (comm.SendCmd(cmd, out answer, true))
                    {
                        // A command that already holds a line break gets no extra one, so that the
                        // reply does not start after a blank line.
                        if (cmd.IndexOf(Environment.NewLine, StringComparison.Ordinal) != -1)
                        {
                            this.textBoxAnswer.Text += "[" + DateTime.Now.ToLocalTime() + "] " + Environment.NewLine + cmd;
                        }
                        else
                        {
                            this.textBoxAnswer.Text += "[" + DateTime.Now.ToLocalTime() + "] " + Environment.NewLine + cmd + Environment.NewLine;
                        }
                        this.textBoxAnswer.Text += answer;
                    }
                    else
                    {
                        this.textBoxAnswer.Text += "[" + DateTime.Now.ToLocalTime() + "] " + Environment.NewLine + cmd + Environment.NewLine;
                        this.textBoxAnswer.Text += "ERROR !!,  ANSWER =" + answer + Environment.NewLine;
                    }
                }
                else
                {
                    if(comm.SendCmd(cmd, out answer, false))
                    {
                        this.textBoxAnswer.Text += "[" + DateTime.Now.ToLocalTime() + "] " + Environment.NewLine + cmd + Environment.NewLine;
                    }
                }
            
                this.textBoxCmd.Text = "";

                // Queued instead of called directly, so that it runs after this key event is done:
                // it scrolls the log to its end and puts the input caret at position 0.
                this.BeginInvoke(this.dUpdateSelection, 0);

                String storedCmd = cmd.Replace(Environment.NewLine, String.Empty);
                HistoryOfCmds.Add(storedCmd);
                HistoryIndex = HistoryOfCmds.Count;
            }
            else if (e.KeyData == Keys.Up)
            {
                try
                {
                    // The index stops at 0, and the catch swallows the out-of-range error that an
                    // empty history would raise, leaving the box unchanged.
                    if (HistoryIndex > 0)
                        HistoryIndex--;

                    this.textBoxCmd.Text = HistoryOfCmds[HistoryIndex];
                    this.textBoxCmd.SelectionStart = this.textBoxCmd.Text.Length;

                }
                catch (Exception) {}
			}
            else if(e.KeyData == Keys.Down)
            {
                try
                {
                    // The index stops at the newest entry, so Down never clears the box.
                    if (HistoryIndex < HistoryOfCmds.Count - 1)
                        HistoryIndex++;

                    this.textBoxCmd.Text = HistoryOfCmds[HistoryIndex];
                    this.textBoxCmd.SelectionStart = this.textBoxCmd.Text.Length;

                }
                catch (Exception) { }
            }
		}

        /// <summary>
        /// Scrolls the log to its last character and moves the input caret to the given index.
        /// </summary>
        void UpdateSelection(int indexOfSelection)
        {
            this.textBoxAnswer.SelectionStart = this.textBoxAnswer.Text.Length;
            this.textBoxAnswer.ScrollToCaret();
            this.textBoxCmd.SelectionStart = indexOfSelection;
        }

		void OnSelectedIndexChanged(object sender, EventArgs e)
		{
			ListBox listBox = sender as ListBox;
            if (listBox == null)
                return;

            if (listBox.SelectedItem == null)
                return;

            // Blank entries and entries starting with "//" are ignored, so they never overwrite
            // the input box.
            String selectedCmd = (listBox.SelectedItem.ToString()).Trim();

            if (selectedCmd.Length < 1)
                return;

            if (selectedCmd.StartsWith("//")) return;

            // "TOD" is turned into an NMEA-style $GPZDA sentence built from the local clock, with
            // a fixed "+00,00" zone and each field padded to two digits (hour 9 becomes "09").
            if (selectedCmd == "TOD")
            {
                String hh, mm, ss, day, month, year, tz;

                DateTime d = DateTime.Now;

                hh = d.Hour.ToString();
                mm = d.Minute.ToString();
                ss = d.Second.ToString();

                day = d.Day.ToString();
                month = d.Month.ToString();
                year = d.Year.ToString();

                tz = "+00,00";
                String command = String.Format("GPZDA={0}{1}{2},{3},{4},{5},{6}", hh.PadLeft(2, '0'), mm.PadLeft(2, '0'), ss.PadLeft(2, '0'), day.PadLeft(2, '0'), month.PadLeft(2, '0'), year.PadLeft(2, '0'), tz);

                byte chkSum = ChecksumForString(command);
                String checkSumText = chkSum.ToString("X");
                // The hex checksum is left-padded to two digits; for example, a checksum of 3 is
                // written as "03".
                while (checkSumText.Length < 2)
                    checkSumText = "0" + checkSumText;

                selectedCmd = "$" + command + "*" + checkSumText;
            }

                this.textBoxCmd.Text = selectedCmd;
                this.textBoxCmd.SelectionStart = this.textBoxCmd.Text.Length;
                this.textBoxCmd.Focus();
		}

        /// <summary>
        /// XORs the low byte of every character together; e.g. "AB" gives 0x41 ^ 0x42 = 0x03. An
        /// empty string gives 0.
        /// </summary>
        byte ChecksumForString(String msg)
        {
            byte tmpCheckSum = 0;
            for (int i = 0; i < msg.Length; i++)
            {
                tmpCheckSum = (byte)(tmpCheckSum ^ (byte)msg[i]);
            }

            return tmpCheckSum;
        }

        void OnClearLog(object sender, EventArgs e)
        {
            textBoxAnswer.Clear();
        }

        /// <summary>
        /// Asks for a target file (default "History.txt") and writes a three-line header followed
        /// by the log text; a cancelled dialog writes nothing.
        /// </summary>
        void OnSaveLog(object sender, EventArgs e)
        {
            String filename = "History.txt";

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.AddExtension = true;
                sfd.DefaultExt = "txt";
                sfd.FileName = filename;
                sfd.Filter = "Text files (*.txt)|*.txt";
                sfd.FilterIndex = 0;
                sfd.OverwritePrompt = true;
                sfd.RestoreDirectory = true;

                if (sfd.ShowDialog() != DialogResult.OK)
                    return;

                filename = sfd.FileName;
            }

            try
            {
                using (StreamWriter sw = File.CreateText(filename))
                {
                    sw.WriteLine(Utilities.Format("Terminal History of {0}", mib != null ? mib.GetSupportedFamilyString() : equipmentName));
                    sw.WriteLine("Save Date : {0}", DateTime.Now.ToLocalTime());
                    sw.WriteLine("---------------------------------------------------------");

                    String toBeWritten;
                    String remaining = textBoxAnswer.Text;

                    // The log is split on '\n' and each piece is written with WriteLine; e.g.
                    // "a\nb" writes "a" and then "b", and text ending in '\n' adds no empty final
                    // line.
                    int nextNewLine = remaining.IndexOf("\n", StringComparison.Ordinal);

                    if (nextNewLine == -1)
                    {
                        sw.WriteLine(remaining);
                    }
                    else
                    {
                        while (nextNewLine != -1)
                        {
                            toBeWritten = remaining.Substring(0, nextNewLine);
                            remaining = remaining.Substring(toBeWritten.Length + 1, remaining.Length - (toBeWritten.Length + 1));

                            nextNewLine = remaining.IndexOf("\n", StringComparison.Ordinal);

                            sw.WriteLine(toBeWritten);
                        }

                        if (remaining.Length > 0)
                            sw.WriteLine(remaining);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while creating or writing the file shows only this message; a file
                // already created is not removed.
                MessageBox.Show("Can't create file !", StrMsg.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void OnClosing(object sender, FormClosingEventArgs e)
        {}
	}
}
