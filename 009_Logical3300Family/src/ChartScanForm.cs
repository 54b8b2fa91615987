/*
 * Runs a scan of one eScanType through ScanReader on a worker thread and plots the points it
 * reports. OnLoad sets up the axes and starts the first scan through OnRefresh, and the File
 * menu's Refresh starts another. ScanReader raises NewData with a point index and a value;
 * OnNewData posts itself to the UI thread and turns the index into x using the Min and Step of the
 * model's ScanData for this scan type.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The plainest scan chart, like ChartScanRFForm: one line of the points ScanReader reads for
    /// one scan type, x = Min + index * Step of that scan's ScanData; File menu Refresh and Close.
    /// The scan windows of the menu that no file holds are built on it.
    /// </summary>
    public class ChartScanForm : Form
    {
        private ITorvalix33xxMib mib;
        private ScanReader reader;
        private eScanType scanType;
        private string title;
        private string leftCaption;
        private string bottomCaption;
        private Steema.TeeChart.TChart tChart1;
        private Steema.TeeChart.Styles.Line line1;
        private Thread scanThread;

        public ChartScanForm(ITorvalix33xxMib mib, string elementName, eScanType scanType, string title, string leftCaption, string bottomCaption)
        {
            this.mib = mib;
            this.scanType = scanType;
            this.title = title;
            this.leftCaption = leftCaption;
            this.bottomCaption = bottomCaption;
            InitializeComponent();
            Text = title;
            if (!String.IsNullOrEmpty(elementName))
                Text += " [" + elementName + "]";

            // One reader serves the window's whole lifetime; every refresh reuses it and its
            // single NewData handler.
            reader = new ScanReader(mib);
            reader.NewData += new DataReadEventHandler(OnNewData);
            AdvForm.CenterTitlePosition(this);
        }

        private void InitializeComponent()
        {
            ClientSize = new Size(850, 572);
            tChart1 = new Steema.TeeChart.TChart();
            line1 = new Steema.TeeChart.Styles.Line();
            MenuStrip menuStrip1 = new MenuStrip();
            ToolStripMenuItem fileItem = new ToolStripMenuItem("File");
            ToolStripMenuItem refreshItem = new ToolStripMenuItem("Refresh");
            refreshItem.Click += OnRefresh;
            ToolStripMenuItem closeItem = new ToolStripMenuItem("Close");
            closeItem.Click += OnClose;
            fileItem.DropDownItems.AddRange(new ToolStripItem[] { refreshItem, new ToolStripSeparator(), closeItem });
            menuStrip1.Items.Add(fileItem);

            tChart1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tChart1.Aspect.View3D = false;
            tChart1.Axes.Left.MaximumOffset = 10;
            tChart1.Axes.Left.MinimumOffset = 10;
            tChart1.Axes.Right.Visible = false;
            tChart1.Axes.Top.Visible = false;
            tChart1.BackColor = Color.FromArgb(156, 186, 206);
            tChart1.Legend.LegendStyle = Steema.TeeChart.LegendStyles.LastValues;
            tChart1.Location = new Point(12, 27);
            tChart1.Panel.Brush.Color = Color.FromArgb(156, 186, 206);
            tChart1.Series.Add(line1);
            tChart1.Size = new Size(826, 533);
            line1.Color = Color.FromArgb(68, 102, 163);
            line1.ColorEach = false;
            line1.LinePen.Color = Color.FromArgb(41, 61, 98);
            line1.LinePen.Width = 2;
            line1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;

            BackColor = Color.FromArgb(156, 186, 206);
            Controls.Add(tChart1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += OnLoad;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            tChart1.Page.AutoScale = true;
            tChart1.Axes.Left.Title.Angle = 90;
            tChart1.Axes.Left.Title.Caption = leftCaption;
            tChart1.Axes.Left.MaximumRound = true;
            tChart1.Axes.Left.MinimumRound = true;
            tChart1.Axes.Left.Visible = true;
            tChart1.Axes.Bottom.Title.Caption = bottomCaption;
            tChart1.Axes.Bottom.Automatic = true;
            // Series[0] is line1, the only series on this chart.
            tChart1.Series[0].Title = title;
            tChart1.Series[0].CustomVertAxis = tChart1.Axes.Left;
            tChart1.Header.Lines = new String[] { title };
            tChart1.AutoRepaint = true;
            OnRefresh(sender, e);
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            // Only one scan runs at a time; a Refresh while the thread is alive is ignored, not
            // queued.
            if (scanThread != null && scanThread.IsAlive) return;
            // The line is cleared before the new thread starts, so points from the old scan and
            // the new one never mix.
            tChart1.Series[0].Clear();
            Thread thr = new Thread(new ParameterizedThreadStart(this.RefreshThread));
            scanThread = thr;
            thr.Start(null);
        }

        private void RefreshThread(object obj)
        {
            reader.ReadScan(scanType);
        }

        private void OnNewData(object sender, ScanEventArgs e)
        {
            if (InvokeRequired)
            {
                // BeginInvoke throws InvalidOperationException when the window has no handle, for
                // example after it was closed during a scan; such points are dropped.
                try { BeginInvoke(new DataReadEventHandler(OnNewData), sender, e); }
                catch (InvalidOperationException) { }
                return;
            }
            Model33xx model = mib.Model as Model33xx;
            // Any scan type other than the four named here reads its Min and Step from
            // ScanStrayLight.
            ScanData data = scanType == eScanType.CField ? model.ScanCField
                : scanType == eScanType.RFPower ? model.ScanRFPower
                : scanType == eScanType.OCXO ? model.ScanOCXO
                : scanType == eScanType.RF ? model.ScanRF
                : model.ScanStrayLight;
            // For example, Min 10, Step 0.5 and XPos 4 give x = 10 + 4 * 0.5 = 12.
            double x = data.Min + e.XPos * data.Step;
            tChart1.Series[0].Add(x, e.YVal);
        }

        private void OnClose(object sender, EventArgs e)
        {
            Close();
        }
    }
}
