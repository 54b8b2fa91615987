/*
 * Renders the contents of a BackupData record as plain text in the form's multiline text box, with
 * one section per data group. Each Update method builds its section in a StringBuilder (a title
 * line, then either the values or a placeholder when the data is missing or flagged invalid, then
 * a dashed separator) and appends it to the text box, so the order of the calls fixes the order of
 * the sections. The record given to the constructor is rendered when the form loads.
 * UpdateWithData clears the box and renders another record into the same form.
 */
namespace LogicalCesiumFamily
{
    using System;
    using System.Text;
    using System.Windows.Forms;

    using CYMETRA;

    public partial class InformationDetails : AdvForm
    {
        /// <summary>
        /// Record captured at construction. OnLoad reads it; UpdateWithData does not read it or
        /// replace it.
        /// </summary>
        BackupData data;

        public InformationDetails(BackupData data)
        {
            // InitializeComponent creates buttonClose, so it has to run before the colour
            // assignments below, or they would dereference a null field.
            this.InitializeComponent();
            this.data = data;
            this.buttonClose.ForeColor = TextColor;
            this.buttonClose.BackColor = DarkBackColor;
        }

        /// <summary>
        /// Wired to the form's Load event by the designer code. It appends to whatever the text box
        /// already holds rather than clearing it first, unlike UpdateWithData.
        /// </summary>
        void OnLoad(object sender, EventArgs e)
        {
            // Same ten sections in the same order as UpdateWithData. A section added or moved in
            // one of the two lists must be changed in the other to keep both views alike.
            this.UpdateInventory(this.data.Inventory, this.data.ValidInventory);
            this.UpdateAccuracy(this.data.Accuracy, this.data.ValidAccuracy);
            this.UpdateDac(this.data.Dac, this.data.ValidDac);
            this.UpdateDacSettings(this.data.DacSettings, this.data.ValidDacSettings);
            this.UpdateEEPROM(this.data.Eeprom, this.data.ValidEeprom);
            this.UpdatePidCFieldCoarseTuning(this.data.PidCFieldCoarseTuning, this.data.ValidPidCFieldCoarseTuning);
            this.UpdatePidCFieldLocked(this.data.PidCFieldLocked, this.data.ValidPidCFieldLocked);
            this.UpdatePidMELocked(this.data.PidMELocked, this.data.ValidPidMELocked);
            this.UpdatePidOcxoCoarseTuning(this.data.PidOcxoCoarseTuning, this.data.ValidPidOcxoCoarseTuning);
            this.UpdatePidOcxoLocked(this.data.PidOcxoLocked, this.data.ValidPidOcxoLocked);
        }

        /// <summary>
        /// Labels inventory entries by position, so the array order is the contract: index 0 is the
        /// name, index 2 the serial number, and so on up to index 10.
        /// </summary>
        void UpdateInventory(string[] inventory, bool valid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Inventory");
            sb.Append(Environment.NewLine);

            // Only null is checked here, not length. An empty array that is flagged valid gives a
            // title followed directly by the separator, with no placeholder line.
            if (inventory != null && valid)
            {
                // With 12 entries, indices 0 to 10 each print a labelled line and index 11 hits
                // the default branch and is dropped. With 5 entries, only the first five labels
                // appear.
                for (int i = 0; i < inventory.Length; ++i)
                {
                    string str;
                    switch (i)
                    {
                        case 0:
                            str = "Name\t\t\t: ";
                            break;
                        case 1:
                            str = "Article Number\t\t: ";
                            break;
                        case 2:
                            str = "Serial Number\t\t: ";
                            break;
                        case 3:
                            str = "Layout Version\t\t: ";
                            break;
                        case 4:
                            str = "Firmware Article Number\t: ";
                            break;
                        case 5:
                            str = "Firmware Version\t\t: ";
                            break;
                        case 6:
                            str = "Date of Test\t\t: ";
                            break;
                        case 7:
                            str = "Oscillator Type\t\t: ";
                            break;
                        case 8:
                            str = "FPGA Version\t\t: ";
                            break;
                        case 9:
                            str = "Cesium Type\t\t: ";
                            break;
                        case 10:
                            str = "Cesium Serial Number\t: ";
                            break;
                        // Inside a switch nested in a for loop, continue moves on to the next
                        // index, so the append below is skipped for any position past 10.
                        default:
                            continue;
                    }
                    // The labels carry different numbers of tab characters so that the colons line
                    // up in a fixed-width layout when each entry is shown under its label.
                    sb.Append(str);
                    sb.Append(inventory[i]);
                    sb.Append(Environment.NewLine);
                }
            }
            else
            {
                sb.Append("No Valid Informations");
                sb.Append(Environment.NewLine);
            }

            // The 30-dash separator closes every section, whichever branch ran, so readers can
            // tell where one block ends and the next begins.
            sb.Append("------------------------------");
            sb.Append(Environment.NewLine);

            // Appending with += keeps earlier sections. Each call rebuilds the whole Text string,
            // which is why each section is built first in a StringBuilder and appended in a single
            // step.
            this.textBox.Text += sb.ToString();
        }

        void UpdateAccuracy(string accuracy, bool valid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Accuracy");
            sb.Append(Environment.NewLine);

            // The placeholder appears when the string is null or empty, or when the validity flag
            // is false, even if text is present.
            if (!string.IsNullOrEmpty(accuracy) && valid)
            {
                sb.Append(accuracy);
                sb.Append(Environment.NewLine);
            }
            else
            {
                sb.Append("No Valid Informations");
                sb.Append(Environment.NewLine);
            }

            sb.Append("------------------------------");
            sb.Append(Environment.NewLine);

            this.textBox.Text += sb.ToString();
        }

        void UpdateDac(string[] dac, bool valid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("DAC");
            sb.Append(Environment.NewLine);

            // Unlike the inventory check, this one also rejects an empty array, so an empty but
            // valid array shows the placeholder.
            if (dac != null && dac.Length > 0 && valid)
            {
                for (int i = 0; i < dac.Length; ++i)
                {
                    // Entries are numbered from 1, so an array of three values prints lines
                    // numbered 1, 2 and 3.
                    string str = Utilities.Format("{0} : ", i + 1);
                    sb.Append(str);
                    sb.Append(dac[i]);
                    sb.Append(Environment.NewLine);
                }
            }
            else
            {
                sb.Append("No Valid Informations");
                sb.Append(Environment.NewLine);
            }

            sb.Append("------------------------------");
            sb.Append(Environment.NewLine);

            this.textBox.Text += sb.ToString();
        }

        /// <summary>
        /// Validity here is per entry rather than for the whole section. valid[i] pairs with
        /// dacSettings[i].
        /// </summary>
        void UpdateDacSettings(string[] dacSettings, bool[] valid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("DAC Settings");
            sb.Append(Environment.NewLine);

            // Both arrays must be non-null and non-empty. The loop then indexes valid with every
            // index of dacSettings, so valid needs at least as many entries as dacSettings, or
            // reading valid[i] throws IndexOutOfRangeException.
            if (dacSettings != null && dacSettings.Length > 0 &&
                valid != null && valid.Length > 0)
            {
                for (int i = 0; i < dacSettings.Length; ++i)
                {
                    string str = Utilities.Format("{0} : ", i + 1);
                    // An invalid entry keeps its number and shows a singular placeholder, so
                    // numbering stays aligned with array positions. For values {"a","b"} and flags
                    // {true,false}, the output is "1 : a" and then "2 : No Valid Information".
                    if (valid[i])
                    {
                        sb.Append(str);
                        sb.Append(dacSettings[i]);
                        sb.Append(Environment.NewLine);
                    }
                    else
                    {
                        sb.Append(str);
                        sb.Append("No Valid Information");
                        sb.Append(Environment.NewLine);
                    }
                }
            }
            else
            {
                sb.Append("No Valid Informations");
                sb.Append(Environment.NewLine);
            }

            sb.Append("------------------------------");
            sb.Append(Environment.NewLine);

            this.textBox.Text += sb.ToString();
        }

        /// <summary>
        /// Same per-entry validity scheme as UpdateDacSettings, with the same need for valid to be
        /// at least as long as eeprom.
        /// </summary>
        void UpdateEEPROM(string[] eeprom, bool[] valid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("EEPROM");
            sb.Append(Environment.NewLine);

            if (eeprom != null && eeprom.Length > 0 &&
                valid != null && valid.Length > 0)
            {
                for (int i = 0; i < eeprom.Length; ++i)
                {
                    string str = Utilities.Format("{0} : ", i + 1);
                    // An entry flagged invalid still takes a numbered line, so a reader can match
                    // line numbers to EEPROM positions.
                    if (valid[i])
                    {
                        sb.Append(str);
                        sb.Append(eeprom[i]);
                        sb.Append(Environment.NewLine);
                    }
                    else
                    {
                        sb.Append(str);
                        sb.Append("No Valid Information");
                        sb.Append(Environment.NewLine);
                    }
                }
            }
            else
            {
                sb.Append("No Valid Informations");
                sb.Append(Environment.NewLine);
            }

            sb.Append("------------------------------");
            sb.Append(Environment.NewLine);

            this.textBox.Text += sb.ToString();
        }

        /// <summary>
        /// One validity flag covers the whole array: if it is false, every value is hidden behind a
        /// single placeholder line, even when the array holds data.
        /// </summary>
        void UpdatePidCFieldCoarseTuning(string[] pidCFieldCoarseTuning, bool valid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("PID C-Field Coarse Tuning");
            sb.Append(Environment.NewLine);

            if (pidCFieldCoarseTuning != null && pidCFieldCoarseTuning.Length > 0 && valid)
            {
                for (int i = 0; i < pidCFieldCoarseTuning.Length; ++i)
                {
                    string str = Utilities.Format("{0} : ", i + 1);
                    sb.Append(str);
                    sb.Append(pidCFieldCoarseTuning[i]);
                    sb.Append(Environment.NewLine);
                }
            }
            else
            {
                sb.Append("No Valid Informations");
                sb.Append(Environment.NewLine);
            }

            sb.Append("------------------------------");
            sb.Append(Environment.NewLine);

            this.textBox.Text += sb.ToString();
        }

        /// <summary>
        /// Same rule as the other single-flag sections: a null array, an empty array or a false
        /// flag gives the placeholder instead of numbered values.
        /// </summary>
        void UpdatePidCFieldLocked(string[] pidCFieldLocked, bool valid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("PID C-Field Locked");
            sb.Append(Environment.NewLine);

            if (pidCFieldLocked != null && pidCFieldLocked.Length > 0 && valid)
            {
                for (int i = 0; i < pidCFieldLocked.Length; ++i)
                {
                    string str = Utilities.Format("{0} : ", i + 1);
                    sb.Append(str);
                    sb.Append(pidCFieldLocked[i]);
                    sb.Append(Environment.NewLine);
                }
            }
            else
            {
                sb.Append("No Valid Informations");
                sb.Append(Environment.NewLine);
            }

            sb.Append("------------------------------");
            sb.Append(Environment.NewLine);

            this.textBox.Text += sb.ToString();
        }

        /// <summary>
        /// Entries are printed in array order and numbered from 1, with no filtering of individual
        /// values.
        /// </summary>
        void UpdatePidMELocked(string[] pidMELocked, bool valid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("PID ME Locked");
            sb.Append(Environment.NewLine);

            if (pidMELocked != null && pidMELocked.Length > 0 && valid)
            {
                for (int i = 0; i < pidMELocked.Length; ++i)
                {
                    string str = Utilities.Format("{0} : ", i + 1);
                    sb.Append(str);
                    sb.Append(pidMELocked[i]);
                    sb.Append(Environment.NewLine);
                }
            }
            else
            {
                sb.Append("No Valid Informations");
                sb.Append(Environment.NewLine);
            }

            sb.Append("------------------------------");
            sb.Append(Environment.NewLine);

            this.textBox.Text += sb.ToString();
        }

        /// <summary>
        /// Formats a whole-array-validity section, numbering its values from 1, in the same layout
        /// as the other PID sections.
        /// </summary>
        void UpdatePidOcxoCoarseTuning(string[] pidOcxoCoarseTuning, bool valid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("PID OCXO Coarse Tuning");
            sb.Append(Environment.NewLine);

            if (pidOcxoCoarseTuning != null && pidOcxoCoarseTuning.Length > 0 && valid)
            {
                for (int i = 0; i < pidOcxoCoarseTuning.Length; ++i)
                {
                    string str = Utilities.Format("{0} : ", i + 1);
                    sb.Append(str);
                    sb.Append(pidOcxoCoarseTuning[i]);
                    sb.Append(Environment.NewLine);
                }
            }
            else
            {
                sb.Append("No Valid Informations");
                sb.Append(Environment.NewLine);
            }

            sb.Append("------------------------------");
            sb.Append(Environment.NewLine);

            this.textBox.Text += sb.ToString();
        }

        /// <summary>
        /// Last section in both rendering sequences, so its separator ends the text.
        /// </summary>
        void UpdatePidOcxoLocked(string[] pidOcxoLocked, bool valid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("PID OCXO Locked");
            sb.Append(Environment.NewLine);

            if (pidOcxoLocked != null && pidOcxoLocked.Length > 0 && valid)
            {
                for (int i = 0; i < pidOcxoLocked.Length; ++i)
                {
                    string str = Utilities.Format("{0} : ", i + 1);
                    sb.Append(str);
                    sb.Append(pidOcxoLocked[i]);
                    sb.Append(Environment.NewLine);
                }
            }
            else
            {
                sb.Append("No Valid Informations");
                sb.Append(Environment.NewLine);
            }

            sb.Append("------------------------------");
            sb.Append(Environment.NewLine);

            this.textBox.Text += sb.ToString();
        }

        /// <summary>
        /// Wired to the Close button's Click event by the designer code.
        /// </summary>
        void OnClose(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Renders the given record instead of the stored one. A later OnLoad would still append
        /// the record from the constructor.
        /// </summary>
        public void UpdateWithData(BackupData data)
        {
            // Clearing first is needed because every section appends, and without it the new
            // report would follow the previous one.
            this.textBox.Text = string.Empty;

            this.UpdateInventory(data.Inventory, data.ValidInventory);
            this.UpdateAccuracy(data.Accuracy, data.ValidAccuracy);
            this.UpdateDac(data.Dac, data.ValidDac);
            this.UpdateDacSettings(data.DacSettings, data.ValidDacSettings);
            this.UpdateEEPROM(data.Eeprom, data.ValidEeprom);
            this.UpdatePidCFieldCoarseTuning(data.PidCFieldCoarseTuning, data.ValidPidCFieldCoarseTuning);
            this.UpdatePidCFieldLocked(data.PidCFieldLocked, data.ValidPidCFieldLocked);
            this.UpdatePidMELocked(data.PidMELocked, data.ValidPidMELocked);
            this.UpdatePidOcxoCoarseTuning(data.PidOcxoCoarseTuning, data.ValidPidOcxoCoarseTuning);
            this.UpdatePidOcxoLocked(data.PidOcxoLocked, data.ValidPidOcxoLocked);
        }
    }
}
