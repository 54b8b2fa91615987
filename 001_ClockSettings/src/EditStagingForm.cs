/*
 * Dialog that reads and sets a clock id, and starts or stops a staging measurement on the
 * connected equipment through a CommandInterface. Each action ends by calling buttonRefresh_Click,
 * which reads CESIUM_CLOCK_ID, STAGING_MEASURE and, while measuring, SYSLOG_MONITORING_DATA_PERIOD
 * back from the equipment and redraws the controls. The text of buttonOK is the form's only record
 * of state: refresh sets it to START or STOP MEASURE, and OnUpdate chooses its action from that
 * text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Connector33xx;

namespace ClockSettings
{
    public partial class EditStagingForm : Form
    {
        /// <summary>
        /// Supplied by the caller and used for every read and write; the form never creates or
        /// disposes it.
        /// </summary>
        private CommandInterface m_CommandInterface;

        public EditStagingForm(CommandInterface cmdInterface,string clockName)
        {
            InitializeComponent();

            m_CommandInterface = cmdInterface;
            textBoxClockId.Text = clockName;

            //apply application color to buttons
            foreach (Control ctrl in Controls)
            {
                // Runs after InitializeComponent, so it overrides the designer colors; only direct
                // children of the form are visited.
                if (ctrl is Button)
                {
                    ctrl.BackColor = Color.FromArgb(120, 156, 176);
                    ctrl.ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Loads the equipment state as soon as the form opens, so the button text and status label
        /// are set before the first click.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            //initialize the controls
            this.buttonRefresh_Click(null, null);
        }

        private void OnClose(object sender, EventArgs e)
        {           
            this.Close();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            string buttonLabel = this.buttonOK.Text;

            // Stop path: the syslog period is set to 0 first, and STAGING_MEASURE is disabled only
            // if that succeeds.
            if (buttonLabel.Equals("STOP MEASURE") == true)
            {
                //close SYSLOG display
                if (m_CommandInterface.SetValues("SYSLOG_MONITORING_DATA_PERIOD=0,ENABLED") == true)
                {
                    //this is to stop the measurement
                    if (m_CommandInterface.SetValues("STAGING_MEASURE=DISABLED,DISABLED") == false)
                    {
                        MessageBox.Show("Disabling STAGING_MEASURE failed!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Disabling SYSLOG_MONITORING_DATA_PERIOD failed!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (buttonLabel.Equals("START MEASURE") == true)
            {
                // The control keeps the value within 10 to 3600; a value of 60 is sent as
                // SYSLOG_MONITORING_DATA_PERIOD=60,ENABLED.
                string strNumericUpDownRate = this.numericUpDownRate.Value.ToString();

                //before starting the measure, the enabled flag should be disable
                if (m_CommandInterface.SetValues("STAGING_MEASURE=DISABLED,ENABLED") == true)
                {
                    //wait at least 1 second, otherwise the equipment may be not synch with the PC
                    Thread.Sleep(1100);

                    // Sent only after STAGING_MEASURE was accepted and the pause above has passed.
                    if (m_CommandInterface.SetValues("SYSLOG_MONITORING_DATA_PERIOD=" + strNumericUpDownRate + ",ENABLED") == false)
                    {
                        MessageBox.Show("Enabling SYSLOG_MONITORING_DATA_PERIOD failed!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Enabling STAGING_MEASURE failed!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            //refresh the display
            this.buttonRefresh_Click(null, null);

            // The refresh above runs whether the commands succeeded or failed, so the display
            // follows what the equipment reports, not what was requested.
            this.Cursor = Cursors.Default;
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            // The trimmed text is sent as is, an empty box included; the display is read again
            // only on success.
            string strVal = this.textBoxClockId.Text.Trim();

            if (m_CommandInterface.SetValues("CESIUM_CLOCK_ID=" + strVal) == true)
            {
                this.buttonRefresh_Click(null, null);
            }
            else
            {
                MessageBox.Show(" Setting CESIUM_CLOCK_ID failed!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            //initialize the control
            this.numericUpDownRate.Value = 10;

            // The rate was reset just above, so a disabled or unknown measure shows the minimum
            // rate of 10.
            string[] values = null;

            //Get Clock ID
            values = m_CommandInterface.GetValues("CESIUM_CLOCK_ID");
            // The text box changes only when the reply has a second, non-empty element; otherwise
            // the typed id stays.
            if ((values.Length > 1) && (values[1].Length > 0))
            {
                this.textBoxClockId.Text = values[1];
            }

            //Get the measure status
            values = m_CommandInterface.GetValues("STAGING_MEASURE");
            // The status is the third reply element. Any other value than ENABLED or DISABLED, or
            // a shorter reply, shows UNKNOWN and leaves the button text unchanged, so the next
            // click repeats the last action.
            if (values.Length > 2)
            {
                string measureStatus = values[2].Trim();

                this.labelStatus.Text = measureStatus;

                if (measureStatus.Equals("ENABLED") == true)
                {
                    this.buttonOK.Text = "STOP MEASURE";
                    this.labelStatus.ForeColor = Color.LightGreen;

                    //get the current data rate only when measure enable
                    values = m_CommandInterface.GetValues("SYSLOG_MONITORING_DATA_PERIOD");
                    if (values.Length > 1)
                    {
                        // A value that cannot be parsed falls back to 0. That is below the
                        // control's Minimum of 10, so the value is kept within the control's
                        // range before it is assigned.
                        int rate = Connector33xx.HelperControls.ConvertFromWithDefault<int>(values[1], 0);
                        // Example: a reported 5000 becomes 3600, 0 becomes 10, and 60 stays 60.
                        this.numericUpDownRate.Value = Math.Min(this.numericUpDownRate.Maximum, Math.Max(this.numericUpDownRate.Minimum, rate));
                    }
                }
                else if (measureStatus.Equals("DISABLED") == true)
                {
                    this.buttonOK.Text = "START MEASURE";
                    this.labelStatus.ForeColor = Color.Red;
                }
                else
                {
                    this.labelStatus.Text = "UNKNOWN";
                    this.labelStatus.ForeColor = Color.Black;
                }
            }
            else
            {
                this.labelStatus.Text = "UNKNOWN";
                this.labelStatus.ForeColor = Color.Black;
            }
        }
    }
}
