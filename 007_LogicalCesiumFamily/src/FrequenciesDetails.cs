/*
 * Shows a read-only table of frequencies held by the mib object, along with five differences
 * computed from pairs of those frequencies. The constructor links each eMonitorInfo key to its
 * text box. On load and on each refresh click, the form asks mib to retrieve all ten raw
 * frequencies and writes each value, or "-" if retrieval fails. UpdateWindow may be called from
 * another thread. It retrieves nothing, only rereading values mib already holds, and only for the
 * groups the monitor watches. It then recomputes the differences and rewrites the status bar
 * summary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using CYMETRA;

namespace LogicalCesiumFamily
{
    public class FrequenciesDetails : AdvForm
    {        
        private System.ComponentModel.IContainer components = null;
        private NGGroup ngGroup2;
        private Label label1;
        private TextBox textBoxRamseyPeak;
        private TextBox textBoxRamseyLow;
        private Label label2;
        private TextBox textBoxRamseyHigh;
        private Label label3;
        private TextBox textBoxRabiRamseyLow;
        private Label label4;
        private TextBox textBoxRabiRamseyHigh;
        private Label label5;
        private TextBox textBoxRabiZeemanHigh;
        private Label label6;
        private TextBox textBoxRabiZeemanLow;
        private Label label7;
        private TextBox textBoxZeemanHigh;
        private Label label8;
        private TextBox textBoxZeemanLow;
        private Label label9;
        private TextBox textBoxBackground;
        private Label label10;
        private TextBox textBoxNormalization;
        private Label label11;
        private TextBox textBoxRamsey;
        private Label label12;
        private TextBox textBoxZeeman;
        private Label label13;
        private TextBox textBoxRabiRamsey;
        private Label label14;
        private TextBox textBoxRabiZeeman;
        private Label label15;
        private Button buttonRefresh;
        private StatusStrip statusStrip;
        private ICesiumMib mib;
        private IMonitor monitor;
        private delegate void DelUpdateWindow();
        /// <summary>
        /// Maps each key to the text box that shows it. GetFreqList, RetrieveFrequencies and
        /// UpdateWindow index this dictionary directly, so every key GetFreqList can return must be
        /// added here or the lookup throws KeyNotFoundException.
        /// </summary>
        private Dictionary<eMonitorInfo, TextBox> dicoText;
        /// <summary>
        /// Kept so that UpdateWindow can post itself back to the UI thread with BeginInvoke.
        /// </summary>
        private DelUpdateWindow dUpdateWindow;

        public FrequenciesDetails(string windowText, ICesiumMib mib)
        {
            InitializeComponent();
            Text = windowText;
            this.mib = mib;
            monitor = mib.Monitoring;
            // Fifteen entries: ten raw frequencies plus five difference boxes. A key added twice
            // would make Dictionary.Add throw.
            dicoText = new Dictionary<eMonitorInfo, TextBox>();
            dicoText.Add(eMonitorInfo.RamseyPeak, textBoxRamseyPeak);
            dicoText.Add(eMonitorInfo.Background, textBoxBackground);
            dicoText.Add(eMonitorInfo.FreqNormalization, textBoxNormalization);
            dicoText.Add(eMonitorInfo.RabiRamseyLow, textBoxRabiRamseyLow);
            dicoText.Add(eMonitorInfo.RabiRamseyHigh, textBoxRabiRamseyHigh);
            dicoText.Add(eMonitorInfo.FreqRabiRamsey, textBoxRabiRamsey);
            dicoText.Add(eMonitorInfo.RamseyLow, textBoxRamseyLow);
            dicoText.Add(eMonitorInfo.RamseyHigh, textBoxRamseyHigh);
            dicoText.Add(eMonitorInfo.FreqRamsey, textBoxRamsey);
            dicoText.Add(eMonitorInfo.RabiZeemanLow, textBoxRabiZeemanLow);
            dicoText.Add(eMonitorInfo.RabiZeemanHigh, textBoxRabiZeemanHigh);
            dicoText.Add(eMonitorInfo.FreqRabiZeeman, textBoxRabiZeeman);
            dicoText.Add(eMonitorInfo.ZeemanLow, textBoxZeemanLow);
            dicoText.Add(eMonitorInfo.ZeemanHigh, textBoxZeemanHigh);
            dicoText.Add(eMonitorInfo.FreqZeeman, textBoxZeeman);
            // The shared format is applied first so the status strip colour set next overrides it.
            AdvForm.ApplyAdvaControlFormat(this);
            statusStrip.BackColor = Color.FromArgb(120, 156, 176);
            // This empty item becomes Items[0], which UpdateStatusBar overwrites. It must exist
            // before UpdateStatusBar is called on the following line.
            statusStrip.Items.Add("");
            UpdateStatusBar();
            dUpdateWindow = new DelUpdateWindow(this.UpdateWindow);
            

        }

        private void InitializeComponent()
        {
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxRamseyPeak = new System.Windows.Forms.TextBox();
            this.textBoxRamseyLow = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxRamseyHigh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxRabiRamseyLow = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxRabiRamseyHigh = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxRabiZeemanHigh = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxRabiZeemanLow = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxZeemanHigh = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxZeemanLow = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxBackground = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxNormalization = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxRamsey = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxZeeman = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxRabiRamsey = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxRabiZeeman = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.SuspendLayout();
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(552, 167);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Flat;
            this.ngGroup2.TabIndex = 18;
            this.ngGroup2.Text = "Frequencies";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label1.Location = new System.Drawing.Point(25, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Ramsey Peak";
            // 
            // textBoxRamseyPeak
            // 
            this.textBoxRamseyPeak.Location = new System.Drawing.Point(125, 45);
            this.textBoxRamseyPeak.Name = "textBoxRamseyPeak";
            this.textBoxRamseyPeak.ReadOnly = true;
            this.textBoxRamseyPeak.Size = new System.Drawing.Size(65, 20);
            this.textBoxRamseyPeak.TabIndex = 20;
            // 
            // textBoxRamseyLow
            // 
            this.textBoxRamseyLow.Location = new System.Drawing.Point(125, 95);
            this.textBoxRamseyLow.Name = "textBoxRamseyLow";
            this.textBoxRamseyLow.ReadOnly = true;
            this.textBoxRamseyLow.Size = new System.Drawing.Size(65, 20);
            this.textBoxRamseyLow.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label2.Location = new System.Drawing.Point(25, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Ramsey Low";
            // 
            // textBoxRamseyHigh
            // 
            this.textBoxRamseyHigh.Location = new System.Drawing.Point(316, 95);
            this.textBoxRamseyHigh.Name = "textBoxRamseyHigh";
            this.textBoxRamseyHigh.ReadOnly = true;
            this.textBoxRamseyHigh.Size = new System.Drawing.Size(65, 20);
            this.textBoxRamseyHigh.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label3.Location = new System.Drawing.Point(211, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Ramsey High";
            // 
            // textBoxRabiRamseyLow
            // 
            this.textBoxRabiRamseyLow.Location = new System.Drawing.Point(125, 70);
            this.textBoxRabiRamseyLow.Name = "textBoxRabiRamseyLow";
            this.textBoxRabiRamseyLow.ReadOnly = true;
            this.textBoxRabiRamseyLow.Size = new System.Drawing.Size(65, 20);
            this.textBoxRabiRamseyLow.TabIndex = 26;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label4.Location = new System.Drawing.Point(25, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Rabi-Ramsey Low";
            // 
            // textBoxRabiRamseyHigh
            // 
            this.textBoxRabiRamseyHigh.Location = new System.Drawing.Point(316, 70);
            this.textBoxRabiRamseyHigh.Name = "textBoxRabiRamseyHigh";
            this.textBoxRabiRamseyHigh.ReadOnly = true;
            this.textBoxRabiRamseyHigh.Size = new System.Drawing.Size(65, 20);
            this.textBoxRabiRamseyHigh.TabIndex = 28;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label5.Location = new System.Drawing.Point(211, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Rabi-Ramsey High";
            // 
            // textBoxRabiZeemanHigh
            // 
            this.textBoxRabiZeemanHigh.Location = new System.Drawing.Point(316, 120);
            this.textBoxRabiZeemanHigh.Name = "textBoxRabiZeemanHigh";
            this.textBoxRabiZeemanHigh.ReadOnly = true;
            this.textBoxRabiZeemanHigh.Size = new System.Drawing.Size(65, 20);
            this.textBoxRabiZeemanHigh.TabIndex = 38;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label6.Location = new System.Drawing.Point(211, 125);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 37;
            this.label6.Text = "Rabi-Zeeman High";
            // 
            // textBoxRabiZeemanLow
            // 
            this.textBoxRabiZeemanLow.Location = new System.Drawing.Point(125, 120);
            this.textBoxRabiZeemanLow.Name = "textBoxRabiZeemanLow";
            this.textBoxRabiZeemanLow.ReadOnly = true;
            this.textBoxRabiZeemanLow.Size = new System.Drawing.Size(65, 20);
            this.textBoxRabiZeemanLow.TabIndex = 36;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label7.Location = new System.Drawing.Point(25, 125);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 13);
            this.label7.TabIndex = 35;
            this.label7.Text = "Rabi-Zeeman Low";
            // 
            // textBoxZeemanHigh
            // 
            this.textBoxZeemanHigh.Location = new System.Drawing.Point(316, 145);
            this.textBoxZeemanHigh.Name = "textBoxZeemanHigh";
            this.textBoxZeemanHigh.ReadOnly = true;
            this.textBoxZeemanHigh.Size = new System.Drawing.Size(65, 20);
            this.textBoxZeemanHigh.TabIndex = 34;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label8.Location = new System.Drawing.Point(211, 150);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 33;
            this.label8.Text = "Zeeman High";
            // 
            // textBoxZeemanLow
            // 
            this.textBoxZeemanLow.Location = new System.Drawing.Point(125, 145);
            this.textBoxZeemanLow.Name = "textBoxZeemanLow";
            this.textBoxZeemanLow.ReadOnly = true;
            this.textBoxZeemanLow.Size = new System.Drawing.Size(65, 20);
            this.textBoxZeemanLow.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label9.Location = new System.Drawing.Point(25, 150);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 13);
            this.label9.TabIndex = 31;
            this.label9.Text = "Zeeman Low";
            // 
            // textBoxBackground
            // 
            this.textBoxBackground.Location = new System.Drawing.Point(316, 45);
            this.textBoxBackground.Name = "textBoxBackground";
            this.textBoxBackground.ReadOnly = true;
            this.textBoxBackground.Size = new System.Drawing.Size(65, 20);
            this.textBoxBackground.TabIndex = 30;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label10.Location = new System.Drawing.Point(211, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 29;
            this.label10.Text = "Background";
            // 
            // textBoxNormalization
            // 
            this.textBoxNormalization.Location = new System.Drawing.Point(487, 45);
            this.textBoxNormalization.Name = "textBoxNormalization";
            this.textBoxNormalization.ReadOnly = true;
            this.textBoxNormalization.Size = new System.Drawing.Size(65, 20);
            this.textBoxNormalization.TabIndex = 40;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label11.Location = new System.Drawing.Point(412, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 13);
            this.label11.TabIndex = 39;
            this.label11.Text = "Peak-Bkgnd";
            // 
            // textBoxRamsey
            // 
            this.textBoxRamsey.Location = new System.Drawing.Point(487, 95);
            this.textBoxRamsey.Name = "textBoxRamsey";
            this.textBoxRamsey.ReadOnly = true;
            this.textBoxRamsey.Size = new System.Drawing.Size(65, 20);
            this.textBoxRamsey.TabIndex = 42;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label12.Location = new System.Drawing.Point(412, 100);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 13);
            this.label12.TabIndex = 41;
            this.label12.Text = "Ramsey";
            // 
            // textBoxZeeman
            // 
            this.textBoxZeeman.Location = new System.Drawing.Point(487, 147);
            this.textBoxZeeman.Name = "textBoxZeeman";
            this.textBoxZeeman.ReadOnly = true;
            this.textBoxZeeman.Size = new System.Drawing.Size(65, 20);
            this.textBoxZeeman.TabIndex = 44;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label13.Location = new System.Drawing.Point(412, 150);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(46, 13);
            this.label13.TabIndex = 43;
            this.label13.Text = "Zeeman";
            // 
            // textBoxRabiRamsey
            // 
            this.textBoxRabiRamsey.Location = new System.Drawing.Point(487, 70);
            this.textBoxRabiRamsey.Name = "textBoxRabiRamsey";
            this.textBoxRabiRamsey.ReadOnly = true;
            this.textBoxRabiRamsey.Size = new System.Drawing.Size(65, 20);
            this.textBoxRabiRamsey.TabIndex = 46;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label14.Location = new System.Drawing.Point(412, 75);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 13);
            this.label14.TabIndex = 45;
            this.label14.Text = "Rabi-Ramsey";
            // 
            // textBoxRabiZeeman
            // 
            this.textBoxRabiZeeman.Location = new System.Drawing.Point(487, 120);
            this.textBoxRabiZeeman.Name = "textBoxRabiZeeman";
            this.textBoxRabiZeeman.ReadOnly = true;
            this.textBoxRabiZeeman.Size = new System.Drawing.Size(65, 20);
            this.textBoxRabiZeeman.TabIndex = 48;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label15.Location = new System.Drawing.Point(412, 125);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 13);
            this.label15.TabIndex = 47;
            this.label15.Text = "Rabi-Zeeman";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(454, 185);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(110, 23);
            this.buttonRefresh.TabIndex = 70;
            this.buttonRefresh.Text = "Refresh All Values";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 219);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(576, 22);
            this.statusStrip.TabIndex = 71;
            this.statusStrip.Text = "statusStrip1";
            // 
            // FrequenciesDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 241);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.textBoxRabiZeeman);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBoxRabiRamsey);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBoxZeeman);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textBoxRamsey);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBoxNormalization);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxRabiZeemanHigh);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxRabiZeemanLow);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxZeemanHigh);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxZeemanLow);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxBackground);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxRabiRamseyHigh);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxRabiRamseyLow);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxRamseyHigh);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxRamseyLow);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxRamseyPeak);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrequenciesDetails";
            this.Text = "Frequencies Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Retrieves all ten raw frequencies whatever the monitoring state. The wait cursor is
        /// shown because each retrieval runs on the UI thread.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            RetrieveFrequencies(GetFreqList(true));
            UpdateDifferences();
            Cursor.Current = Cursors.Default;
        }        

        /// <summary>
        /// For each key, calls RetrieveFrequency with false as its second argument. On success it
        /// reads the value back with GetMibFrequency and writes it in invariant culture, so 1234.5
        /// shows with a dot in any locale. On error the box gets "-" and a message box appears for
        /// that key, then the loop goes on to the next key. An empty list only recomputes the
        /// differences.
        /// </summary>
        private void RetrieveFrequencies(List<eMonitorInfo> freqList)
        {            
            for (int i = 0; i < freqList.Count; i++)
            {
                CmdResult r = mib.RetrieveFrequency(freqList[i], false);
                if (!r.HasError())
                {
                    double f = mib.GetMibFrequency(freqList[i]);
                    dicoText[freqList[i]].Text = f.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    dicoText[freqList[i]].Text = "-";
                    AdvForm.ShowMessageBox(r.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            UpdateDifferences();
        }

        /// <summary>
        /// When all is true or monitoring is off, returns the ten raw keys but not the five
        /// difference keys, which UpdateDifferences fills. Otherwise, for each difference the
        /// monitor watches, it returns that difference's two inputs followed by the difference key
        /// itself. For example, watching only FreqRamsey yields RamseyLow, RamseyHigh, FreqRamsey.
        /// If nothing is watched, the list is empty.
        /// </summary>
        private List<eMonitorInfo> GetFreqList(bool all)
        {
            List<eMonitorInfo> freqList = new List<eMonitorInfo>();

            if ((!monitor.IsMonitoring()) || (all))
            {
                //NoMonitoring, or user request an All Frequency. We regarded all the pair (low & high)
                freqList.Add(eMonitorInfo.RamseyPeak);
                freqList.Add(eMonitorInfo.RamseyLow);
                freqList.Add(eMonitorInfo.RamseyHigh);
                freqList.Add(eMonitorInfo.RabiRamseyLow);
                freqList.Add(eMonitorInfo.RabiRamseyHigh);
                freqList.Add(eMonitorInfo.Background);
                freqList.Add(eMonitorInfo.ZeemanLow);
                freqList.Add(eMonitorInfo.ZeemanHigh);
                freqList.Add(eMonitorInfo.RabiZeemanLow);
                freqList.Add(eMonitorInfo.RabiZeemanHigh);
            }
            else
            {
                //Monitoring enable. We check the mib frequecies selected
                //and read only the selected in the mib.
                if (monitor.MustMonitorInfo(eMonitorInfo.FreqNormalization))
                {
                    freqList.Add(eMonitorInfo.RamseyPeak);
                    freqList.Add(eMonitorInfo.Background);
                    freqList.Add(eMonitorInfo.FreqNormalization);
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.FreqRamsey))
                {
                    freqList.Add(eMonitorInfo.RamseyLow);
                    freqList.Add(eMonitorInfo.RamseyHigh);
                    freqList.Add(eMonitorInfo.FreqRamsey);
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.FreqRabiRamsey))
                {
                    freqList.Add(eMonitorInfo.RabiRamseyLow);
                    freqList.Add(eMonitorInfo.RabiRamseyHigh);
                    freqList.Add(eMonitorInfo.FreqRabiRamsey);
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.FreqZeeman))
                {
                    freqList.Add(eMonitorInfo.ZeemanLow);
                    freqList.Add(eMonitorInfo.ZeemanHigh);
                    freqList.Add(eMonitorInfo.FreqZeeman);
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.FreqRabiZeeman))
                {
                    freqList.Add(eMonitorInfo.RabiZeemanLow);
                    freqList.Add(eMonitorInfo.RabiZeemanHigh);
                    freqList.Add(eMonitorInfo.FreqRabiZeeman);
                }
            }
            return freqList;
        }

        /// <summary>
        /// Computes the differences from values mib already holds, without retrieving anything:
        /// RamseyPeak minus Background, then low minus high for each of the Ramsey, RabiRamsey,
        /// Zeeman and RabiZeeman pairs. For example, low 10.5 and high 10.0 give 0.5. These boxes
        /// are formatted through Utilities.Format rather than with invariant culture.
        /// </summary>
        private void UpdateDifferences()
        {
            double mainFreq = mib.GetMibFrequency(eMonitorInfo.RamseyPeak);
            double subFreq = mib.GetMibFrequency(eMonitorInfo.Background);
            double delta = (mainFreq - subFreq);
            textBoxNormalization.Text = Utilities.Format("{0}", delta);

            mainFreq = mib.GetMibFrequency(eMonitorInfo.RamseyLow);
            subFreq = mib.GetMibFrequency(eMonitorInfo.RamseyHigh);
            delta = (mainFreq - subFreq);
            textBoxRamsey.Text = Utilities.Format("{0}", delta);

            mainFreq = mib.GetMibFrequency(eMonitorInfo.RabiRamseyLow);
            subFreq = mib.GetMibFrequency(eMonitorInfo.RabiRamseyHigh);
            delta = (mainFreq - subFreq);
            textBoxRabiRamsey.Text = Utilities.Format("{0}", delta);

            mainFreq = mib.GetMibFrequency(eMonitorInfo.ZeemanLow);
            subFreq = mib.GetMibFrequency(eMonitorInfo.ZeemanHigh);
            delta = (mainFreq - subFreq);
            textBoxZeeman.Text = Utilities.Format("{0}", delta);

            mainFreq = mib.GetMibFrequency(eMonitorInfo.RabiZeemanLow);
            subFreq = mib.GetMibFrequency(eMonitorInfo.RabiZeemanHigh);
            delta = (mainFreq - subFreq);
            textBoxRabiZeeman.Text = Utilities.Format("{0}", delta);
        }
        
        /// <summary>
        /// May be called off the UI thread. In that case it queues itself with BeginInvoke and
        /// returns at once, so controls are touched only on the UI thread. It never calls
        /// RetrieveFrequency; it shows what mib currently stores, limited by GetFreqList(false).
        /// </summary>
        public override void UpdateWindow()
        {            
            // Any control on the form could answer this thread check; the peak box is the one
            // used.
            if (dicoText[eMonitorInfo.RamseyPeak].InvokeRequired)
            {
                this.BeginInvoke(dUpdateWindow);
                return;
            }
            //Update the frequencies.                            
            List<eMonitorInfo> freqList = GetFreqList(false);            
            for (int i = 0; i < freqList.Count; i++)
            {
                // When a difference key is in the list, its box is written here from mib and then
                // replaced by the value UpdateDifferences computes.
                double f = mib.GetMibFrequency(freqList[i]);
                dicoText[freqList[i]].Text = f.ToString(CultureInfo.InvariantCulture);
            }
            // All five differences are recomputed, even the ones that are not monitored.
            UpdateDifferences();
            UpdateStatusBar();
        }

        /// <summary>
        /// Builds text such as "Monitoring Enabled (Normalization,Ramsey)". Each watched group
        /// appends its name and a comma, always in this fixed order. If monitoring is on but no
        /// group is watched, the text is "Monitoring Enabled (No Value)".
        /// </summary>
        private void UpdateStatusBar()
        {
            StringBuilder sb = new StringBuilder();
            if (monitor.IsMonitoring())
            {
                bool monitoringFlag = false;
                sb.Append("Monitoring Enabled (");
                if (monitor.MustMonitorInfo(eMonitorInfo.FreqNormalization))
                {
                    sb.Append("Normalization,");
                    monitoringFlag = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.FreqRabiRamsey))
                {
                    sb.Append("RabiRamsey,");
                    monitoringFlag = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.FreqRabiZeeman))
                {
                    sb.Append("RabiZeeman,");
                    monitoringFlag = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.FreqRamsey))
                {
                    sb.Append("Ramsey,");
                    monitoringFlag = true;
                }
                if (monitor.MustMonitorInfo(eMonitorInfo.FreqZeeman))
                {
                    sb.Append("Zeeman,");
                    monitoringFlag = true;
                }

                if (!monitoringFlag)
                {
                    sb.Append("No Value");
                }
                else
                {
                    // This runs only when monitoringFlag shows a name was appended, so the
                    // character removed is always that name's trailing comma.
                    sb.Remove(sb.Length - 1, 1);
                }
                sb.Append(")");
            }
            else
            {
                sb.Append("Monitoring Disabled");
            }

            // Writes into the single item added by the constructor.
            statusStrip.Items[0].Text = sb.ToString();

       }


        /// <summary>
        /// Does the same as OnLoad: it forces retrieval of all ten raw frequencies, even when
        /// monitoring limits UpdateWindow to a subset.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            RetrieveFrequencies(GetFreqList(true));
            UpdateDifferences();
            Cursor.Current = Cursors.Default;
        }

       /// <summary>
       /// Disposes the designer container only for an explicit dispose with a non-null container,
       /// then hands off to the base class in both cases.
       /// </summary>
       protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
