/*
 * Shows the latest monitoring values as a two-column grid, with one row per entry in a fixed map
 * from label to monitoring id. The constructor builds the table, binds it and fills the map. Load
 * subscribes to the model's Received event, takes one sample if continuous monitoring is off, and
 * starts a timer. Each notification queues RefreshGrids on the UI thread, which rebuilds every row
 * from the model's last values. The timer enables Refresh only while monitoring is disabled, and
 * closing the form unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using CYMETRA;

namespace Logical3300Family
{
    public partial class frmMetrics : CYMETRA.AdvForm
    {
        ITorvalix33xxMib mib;
        DataView dtvGeneral;

        /// <summary>
        /// Keys are the labels shown in the grid. A duplicate label would make Add throw during
        /// construction.
        /// </summary>
        Dictionary<string, eMonitorInfo> generalItems = new Dictionary<string, eMonitorInfo>();

        public frmMetrics(ITorvalix33xxMib mib, string elementName)
        {
            InitializeComponent();
            this.mib = mib;

            if (!string.IsNullOrEmpty(elementName))
            {
                this.Text = this.Text + " [" + elementName + "]";
            }

            InitializeTables();
       }
        void InitializeTables()
        {
            DataTable dtGeneral = new DataTable("General");
            dtGeneral.Columns.Add("Parameter Name", typeof(string));
            dtGeneral.Columns.Add("Value", typeof(string));
            dtvGeneral = new DataView(dtGeneral);

            generalItems.Add("Ion Pump Voltage [V]", eMonitorInfo.IonPumpVoltage);
            generalItems.Add("Ion Pump Current [μA]", eMonitorInfo.IPUCurrent);
            generalItems.Add("Oven Temperature [°C]", eMonitorInfo.OvenTempFiltered);  
            generalItems.Add("Oven Current [mA]", eMonitorInfo.OvenHeaterCurrent);
            generalItems.Add("OCXO Current [mA]", eMonitorInfo.OCXOPSUCurrent);
            generalItems.Add("Laser Temperature [°C]", eMonitorInfo.PIDDFBTempSetPoint);
            generalItems.Add("Laser Current [mA]", eMonitorInfo.DFBCurrent);
            generalItems.Add("Battery Voltage [V]", eMonitorInfo.BattVoltage);
            generalItems.Add("Battery Current [A]", eMonitorInfo.BattCurrent);
            generalItems.Add("DAC OCXO", eMonitorInfo.Yk0);
            generalItems.Add("DAC C-Field", eMonitorInfo.Yk1);
            generalItems.Add("DAC RF Power Coarse", eMonitorInfo.RfPwrDACB);
            generalItems.Add("DAC RF Power Fine", eMonitorInfo.Yk2);
            generalItems.Add("DAC LS", eMonitorInfo.Yk3);
            generalItems.Add("CBU Digital Power Temp [°C]", eMonitorInfo.TempDigitalPower);   
            generalItems.Add("CBU Timestamp", eMonitorInfo.CbuCounter);


            //initialize datagrid general
            dataGridViewGeneral.DataSource = dtvGeneral;
            // The grid creates its columns only when DataSource is set, so this lookup must come
            // after the binding. The label column keeps a fixed 150 px width, and Value fills the
            // rest because the grid uses Fill.
            DataGridViewColumn column = dataGridViewGeneral.Columns["Parameter Name"];
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            column.Width = 150;
            column.MinimumWidth = 100;
            
        }
        private void frmMetrics_Load(object sender, EventArgs e)
        {
            Model33xx model = mib.Model as Model33xx;
           
            model.Monitoring.Received += new MonitoringInfoChangedEventHandler(OnMonitoringReceived);

            // When monitoring is already enabled, Received events keep the grid current. Otherwise
            // one sample is fetched now.
            if (!model.Monitoring.Enabled)
            {
                RefreshMonitoring();
            }

            timer1.Enabled = true;

            ApplyAdvaControlFormat(this);
        }
        private void RefreshMonitoring()
        {
            this.Cursor = Cursors.WaitCursor;

            string errMessage;
            DateTime tStart = DateTime.Now;

            Model33xx model = mib.Model as Model33xx;

            // Monitoring is switched on only for this acquisition and switched off again after the
            // grid is refreshed.
            CmdResult res = mib.SendMonitoring(true, 1, string.Empty, out errMessage);
            model.Monitoring.InitializeBufferSize(true);

            mib.InitiateMonitoringAcquisition();

            // Blocks the UI thread and polls in 100 ms steps for up to about 2 seconds until two
            // samples are buffered. NotifyChange is off during the wait, and one refresh is then
            // triggered explicitly. On timeout the refresh still runs, and it shows nothing if no
            // sample arrived.
            model.Monitoring.NotifyChange = false;
            while (model.Monitoring.NbMonitoring < 2)
            {
                System.Threading.Thread.Sleep(100);
                if ((DateTime.Now - tStart).TotalSeconds > 2)
                {
                    break;
                }
            }
            model.Monitoring.NotifyChange = true;

            OnMonitoringReceived();

            res = mib.SendMonitoring(false, 1, string.Empty, out errMessage);
            this.Cursor = Cursors.Default;
        }

        private void frmMetrics_FormClosing(object sender, FormClosingEventArgs e)
        {
            Model33xx model = mib.Model as Model33xx;

            // Delegates compare equal by target and method, so removing a new instance detaches
            // the handler added in Load. Without this, the model would keep calling into a closed
            // form.
            model.Monitoring.Received -= new MonitoringInfoChangedEventHandler(OnMonitoringReceived);    
        }
        void OnMonitoringReceived()
        {
            try
            {
                // Received can be raised off the UI thread, so the rebuild is queued with
                // BeginInvoke. Any exception from queuing, such as one raised after the handle is
                // gone, is swallowed.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    RefreshGrids();
                });
            }
            catch
            {
            }
        }
        void RefreshGrids()
        {
            if (this.IsDisposed)
                return;

            string str;
            Model33xx model = mib.Model as Model33xx;

            if (model.Monitoring.NbMonitoring < 1) return;
            // Saves the selected row so the selection can be restored after the table is cleared.
            // The row count never changes, so the index stays valid.
            int index = dataGridViewGeneral.SelectedRows.Count > 0 ? dataGridViewGeneral.SelectedRows[0].Index : 0;

            //1. General Parameters
            dtvGeneral.Table.Clear();
            List<eMonitorInfo> ids = new List<eMonitorInfo>(generalItems.Values);
            Dictionary<eMonitorInfo, float> values = model.Monitoring.GetLast(ids);

            foreach (KeyValuePair<string, eMonitorInfo> kvp in generalItems)
            {
                // Shows up to three decimals with no trailing zeros, for example 12.34567 becomes
                // "12.346" and 5.0 becomes "5".
                str = values[kvp.Value].ToString("0.###");
                dtvGeneral.Table.Rows.Add(new object[] { kvp.Key, str});
            }
            dtvGeneral.Table.AcceptChanges();

            dataGridViewGeneral.Rows[index].Selected = true;
            
        }

        private void buttonREfresh_Click(object sender, EventArgs e)
        {
            RefreshMonitoring();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Model33xx model = mib.Model as Model33xx;
            // Runs every 300 ms. Manual refresh is allowed only when continuous monitoring is off.
            buttonREfresh.Enabled = !model.Monitoring.Enabled;
        }
    }
}
