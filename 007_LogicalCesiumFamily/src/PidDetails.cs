/*
 * Shows the six settings of one PID loop picked from a drop-down list, and reads or writes them
 * through the MIB object. The list holds every ePid value. Each selection change and each Read
 * click runs OnRead, which asks the MIB to fetch the loop and then copies the values it holds into
 * the text boxes. Apply sends values only when all six boxes parse. Both handlers depend on the
 * text boxes following the order of names.
 */
#region Using directives

using System;
using System.Globalization;
using System.Windows.Forms;
using CYMETRA;

#endregion

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Reads and sets the settings of one PID loop (PID(n)) chosen in the list.
    /// </summary>
    public class PidDetails : AdvForm
    {
        #region Private Members
        private ICesiumMib mib = null;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonClose;
        private NGGroup ngGroup2;
        private System.Windows.Forms.ComboBox comboPid;
        /// <summary>
        /// Each array gets one entry per names element in InitializeComponent, so index i of labels
        /// and textBoxes refers to names[i].
        /// </summary>
        private System.Windows.Forms.Label[] labels;
        private System.Windows.Forms.TextBox[] textBoxes;

        // Kp, Ki, Kd, Th, St, SetPoint: the order of PID(n)=...;
        private static readonly string[] names = { "Kp", "Ki", "Kd", "Th", "St", "Set Point" };

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        public PidDetails(string windowText, ICesiumMib mib)
        {
            // This must run first, because comboPid and the text boxes do not exist until it
            // builds them.
            InitializeComponent();

            this.Text = windowText;
            this.mib = mib;

            foreach (ePid pid in Enum.GetValues(typeof(ePid)))
            {
                comboPid.Items.Add(pid);
            }

            AdvForm.ApplySelmevoControlFormat(this);
        }
        #endregion

        #region MessageHandlers
        private void OnLoad(object sender, EventArgs e)
        {
            // Selecting the first loop reads it.
            comboPid.SelectedIndex = 0;
        }

        private void OnRead(object sender, EventArgs e)
        {
            ePid pid = (ePid)comboPid.SelectedItem;

            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.RetrievePid(pid);
            Cursor.Current = Cursors.Default;
            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // An error is reported above, but the boxes are still filled from whatever GetMibPid
            // returns for this loop.
            PidValues values = mib.GetMibPid(pid);
            // The invariant culture writes decimals with a period, for example 0.5, whatever the
            // regional settings are.
            textBoxes[0].Text = values.Kp.ToString(CultureInfo.InvariantCulture);
            textBoxes[1].Text = values.Ki.ToString(CultureInfo.InvariantCulture);
            textBoxes[2].Text = values.Kd.ToString(CultureInfo.InvariantCulture);
            textBoxes[3].Text = values.Th.ToString(CultureInfo.InvariantCulture);
            textBoxes[4].Text = values.St.ToString(CultureInfo.InvariantCulture);
            textBoxes[5].Text = values.SetPoint.ToString(CultureInfo.InvariantCulture);
        }

        private void OnApply(object sender, EventArgs e)
        {
            double kp, ki, kd;
            int th, st, setPoint;
            // The || chain stops at the first box that fails to parse. The first three boxes are
            // read as doubles and the last three as ints, in names order. Nothing is sent unless
            // all six convert.
            if (!MibConvert.ConvertToDouble(textBoxes[0].Text, out kp) ||
                !MibConvert.ConvertToDouble(textBoxes[1].Text, out ki) ||
                !MibConvert.ConvertToDouble(textBoxes[2].Text, out kd) ||
                !MibConvert.ConvertToInt(textBoxes[3].Text, out th) ||
                !MibConvert.ConvertToInt(textBoxes[4].Text, out st) ||
                !MibConvert.ConvertToInt(textBoxes[5].Text, out setPoint))
            {
                AdvForm.ShowMessageBox("Please enter valid PID values !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The loop sent is the one selected now. On error, the typed values stay in the boxes.
            CmdResult error = mib.SendPid((ePid)comboPid.SelectedItem, kp, ki, kd, th, st, setPoint);
            Cursor.Current = Cursors.Default;
            if (error.HasError())
            {
                AdvForm.ShowMessageBox(error.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnClose(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Rows are 27 pixels apart. For index 5, the label is at y 215 and its box at y 212, with
        /// tab indices 30 and 31.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.comboPid = new System.Windows.Forms.ComboBox();
            this.labels = new System.Windows.Forms.Label[names.Length];
            this.textBoxes = new System.Windows.Forms.TextBox[names.Length];
            this.SuspendLayout();
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(13, 258);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(75, 23);
            this.buttonRead.TabIndex = 0;
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.OnRead);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(94, 258);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 1;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(175, 258);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.OnClose);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Passive;
            this.ngGroup2.Size = new System.Drawing.Size(238, 240);
            this.ngGroup2.TabIndex = 18;
            this.ngGroup2.Text = "PID";
            // 
            // comboPid
            // 
            this.comboPid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPid.Location = new System.Drawing.Point(30, 45);
            this.comboPid.Name = "comboPid";
            this.comboPid.Size = new System.Drawing.Size(200, 21);
            this.comboPid.TabIndex = 19;
            this.comboPid.SelectedIndexChanged += new System.EventHandler(this.OnRead);
            // 
            // labels, textBoxes
            // 
            for (int i = 0; i < names.Length; i++)
            {
                this.labels[i] = new System.Windows.Forms.Label();
                this.labels[i].AutoSize = true;
                this.labels[i].BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
                this.labels[i].Location = new System.Drawing.Point(30, 80 + (i * 27));
                this.labels[i].Name = "label" + i.ToString(CultureInfo.InvariantCulture);
                this.labels[i].TabIndex = 20 + (2 * i);
                this.labels[i].Text = names[i] + " :";
                this.textBoxes[i] = new System.Windows.Forms.TextBox();
                this.textBoxes[i].Location = new System.Drawing.Point(120, 77 + (i * 27));
                this.textBoxes[i].Name = "textBox" + i.ToString(CultureInfo.InvariantCulture);
                this.textBoxes[i].Size = new System.Drawing.Size(110, 20);
                this.textBoxes[i].TabIndex = 21 + (2 * i);
                this.Controls.Add(this.textBoxes[i]);
                this.Controls.Add(this.labels[i]);
            }
            // 
            // PidDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 293);
            this.Controls.Add(this.comboPid);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PidDetails";
            this.Text = "PidDetails";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
