/*
 * Opens a window that plots a scan as a line chart of current against control voltage. When the
 * form loads, and on each File > Refresh, the chart's series is cleared and a worker thread calls
 * the reader's ReadScan. Each NewData event carries a step index and a measured value. The handler
 * moves the event onto the UI thread, turns the index into an x value using the model's scan
 * minimum and step, and appends the point. The stored thread keeps a second scan from starting
 * while one is still alive.
 */
namespace Logical3300Family
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using CYMETRA;
    using Steema.TeeChart.Drawing;
    using Steema.TeeChart.Styles;

    public class ChartScanOCXOForm : Form
    {
        private ITorvalix33xxMib mib;
        private ScanReader reader;
        private Thread scanThread;
        private Steema.TeeChart.TChart tChart1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem closeToolStripMenuItem;
        private Line line1;
        private IContainer components = null;

        public ChartScanOCXOForm(ICMClientBase parent, ITorvalix33xxMib mib, IDebugLog debugLog, string elementName)
        {
            this.InitializeComponent();
            this.mib = mib;
            if (!string.IsNullOrEmpty(elementName))
            {
                this.Text = this.Text + " [" + elementName + "]";
            }
            this.reader = new ScanReader(mib);
            // The reader and this subscription are created once, so every refresh reuses them and
            // feeds points through OnNewData.
            this.reader.NewData += new DataReadEventHandler(this.OnNewData);
            AdvForm.CenterTitlePosition(this);
        }

        private void OnClose(object sender, EventArgs e)
        {
            base.Close();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            this.tChart1.Page.AutoScale = true;
            this.tChart1.Axes.Left.Title.Angle = 90;
            this.tChart1.Axes.Left.Title.Caption = "Current [nA]";
            this.tChart1.Axes.Left.MaximumRound = true;
            this.tChart1.Axes.Left.MinimumRound = true;
            this.tChart1.Axes.Left.Visible = true;
            this.tChart1.Axes.Bottom.Title.Caption = "Control Voltage [V]";
            this.tChart1.Axes.Bottom.Automatic = true;
            this.tChart1.Series[0].Title = "OCXO Scan";
            this.tChart1.Series[0].CustomVertAxis = this.tChart1.Axes.Left;
            this.tChart1.Header.Lines = new string[] { "OCXO Scan" };
            this.tChart1.AutoRepaint = true;
            // Axis and series setup is done before the first scan starts, so points from that scan
            // land on a configured chart.
            this.OnRefresh(sender, e);
        }

        /// <summary>
        /// Raised on the thread ReadScan was started on (RefreshThread) and passed on to the UI
        /// thread before the chart is touched.
        /// </summary>
        private void OnNewData(object sender, ScanEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call without blocking the scan thread. If the form has no
                // handle or has been closed, the InvalidOperationException is swallowed and that
                // point is dropped.
                try { this.BeginInvoke(new DataReadEventHandler(this.OnNewData), sender, e); }
                catch (InvalidOperationException) { }
                return;
            }
            // Requires the Model to be a Model33xx, because the scan range is read from its
            // ScanOCXO.
            Model33xx model = this.mib.Model as Model33xx;
            ScanData scanOCXO = model.ScanOCXO;
            double min = scanOCXO.Min;
            double step = scanOCXO.Step;
            // Example: with Min -5, Step 0.1 and XPos 30, x = -5 + 30 × 0.1 = -2 V.
            double x = min + (e.XPos * step);
            double yVal = e.YVal;
            this.tChart1.Series[0].Add(x, yVal);
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            if (this.scanThread != null && this.scanThread.IsAlive) return;
            // Clearing comes after the running check, so a scan in progress keeps its points.
            this.tChart1.Series[0].Clear();
            // The scan runs off the UI thread so the window stays responsive. A Refresh while a
            // scan is still running is ignored.
            Thread thread = new Thread(new ParameterizedThreadStart(this.RefreshThread));
            this.scanThread = thread;
            thread.Start(null);
        }

        private void RefreshThread(object obj)
        {
            this.reader.ReadScan(eScanType.OCXO);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// line1 is the only series added, so it is the Series[0] used elsewhere. Its X values are
        /// ordered ascending.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.closeToolStripMenuItem = new ToolStripMenuItem();
            this.tChart1 = new Steema.TeeChart.TChart();
            this.line1 = new Line();
            this.menuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(850, 0x18);
            this.menuStrip1.TabIndex = 0x25;
            this.menuStrip1.Text = "menuStrip1";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.refreshToolStripMenuItem, this.toolStripMenuItem1, this.closeToolStripMenuItem });
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(0x25, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new Size(0x71, 0x16);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new EventHandler(this.OnRefresh);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(110, 6);
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new Size(0x71, 0x16);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new EventHandler(this.OnClose);
            this.tChart1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tChart1.Aspect.View3D = false;
            this.tChart1.Axes.Bottom.Labels.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Axes.Bottom.Labels.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Axes.Bottom.Title.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Axes.Bottom.Title.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Axes.Depth.Labels.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Axes.Depth.Labels.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Axes.Depth.Title.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Axes.Depth.Title.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Axes.DepthTop.Labels.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Axes.DepthTop.Labels.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Axes.DepthTop.Title.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Axes.DepthTop.Title.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Axes.Left.Labels.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Axes.Left.Labels.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Axes.Left.MaximumOffset = 10;
            this.tChart1.Axes.Left.MinimumOffset = 10;
            this.tChart1.Axes.Left.Title.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Axes.Left.Title.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Axes.Right.Labels.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Axes.Right.Labels.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Axes.Right.Title.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Axes.Right.Title.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Axes.Right.Visible = false;
            this.tChart1.Axes.Top.Labels.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Axes.Top.Labels.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Axes.Top.Title.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Axes.Top.Title.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Axes.Top.Visible = false;
            this.tChart1.BackColor = Color.FromArgb(0x9c, 0xba, 0xce);
            this.tChart1.Footer.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Footer.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Header.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Header.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Legend.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Legend.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Legend.LegendStyle = Steema.TeeChart.LegendStyles.LastValues;
            this.tChart1.Legend.Title.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Legend.Title.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Location = new Point(12, 0x1b);
            this.tChart1.Name = "tChart1";
            this.tChart1.Panel.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Panel.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Panel.Brush.Color = Color.FromArgb(0x9c, 0xba, 0xce);
            this.tChart1.Series.Add(this.line1);
            this.tChart1.Size = new Size(0x33a, 0x21a);
            this.tChart1.SubFooter.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.SubFooter.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.SubHeader.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.SubHeader.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.TabIndex = 0x24;
            this.tChart1.Walls.Back.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Walls.Back.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Walls.Bottom.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Walls.Bottom.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Walls.Left.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Walls.Left.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.tChart1.Walls.Right.Bevel.ColorOne = Color.FromArgb(0xff, 0xff, 0xff);
            this.tChart1.Walls.Right.Bevel.ColorTwo = Color.FromArgb(0x80, 0x80, 0x80);
            this.line1.Brush.Color = Color.FromArgb(0x44, 0x66, 0xa3);
            this.line1.Color = Color.FromArgb(0x44, 0x66, 0xa3);
            this.line1.ColorEach = false;
            this.line1.LinePen.Color = Color.FromArgb(0x29, 0x3d, 0x62);
            this.line1.LinePen.Width = 2;
            this.line1.Title = "line1";
            this.line1.XValues.DataMember = "X";
            this.line1.XValues.Order = ValueListOrder.Ascending;
            this.line1.YValues.DataMember = "Y";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0x9c, 0xba, 0xce);
            base.ClientSize = new Size(850, 0x241);
            base.Controls.Add(this.tChart1);
            base.Controls.Add(this.menuStrip1);
            base.MainMenuStrip = this.menuStrip1;
            base.MaximizeBox = false;
            base.Name = "ChartScanOCXOForm";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Scan OCXO Control Voltage";
            base.Load += new EventHandler(this.OnLoad);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
