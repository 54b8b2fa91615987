/*
 * Shows and edits the telecom output settings of one output, kept in the model's Telu object and
 * exchanged with the device through the mib. On load the type and SSM lists are bound, then
 * OnRefresh reads the device settings into the model and RefreshBitOutPutType copies model values
 * into the controls, enabling those that apply to the selected output type. On OK or Apply,
 * ApplyChange compares the control values with the model and sends one SendTELUBitsConfig command
 * only when something differs. The output type combo drives both which controls are enabled and
 * which code and frame lists are bound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYMETRA;
using Connector33xx;

namespace Logical3300Family
{
    public partial class TELUBitsE1T1Details : AdvForm
    {
        #region Member variables

        /// <summary>
        /// Gives access to the model, the logged-in user and the retrieve and send commands; output
        /// is the index passed to every Telu getter and every command.
        /// </summary>
        private ITorvalix33xxMib mib;
        private int output;

        #endregion

        /// <summary>
        /// The window text is supplied by the caller; the mib and output index must be set before
        /// the form loads, because every handler reads them.
        /// </summary>
        public TELUBitsE1T1Details(string windowText, int output, ITorvalix33xxMib mib)
        {
            InitializeComponent();
            this.Text = windowText;
            this.mib = mib;
            this.output = output;

            AdvForm.ApplySelmevoControlFormat(this);
        }

        /// <summary>
        /// The lists are bound before OnRefresh so that the SelectedItem assignments it triggers
        /// can find matching entries; Apply and OK are subject to the user's authority level via
        /// SetEditAccessLevel.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            Model33xx model = mib.Model as Model33xx;

            AdvForm.SetEditAccessLevel(mib.LoggedUser.AutorityLevel,
                    new Button[] { buttonApply, buttonOK },
                    eUserAuthority.User);
            
            comboType.DataSource = model.Telu.FreqTypeList;
            comboSSMBit.DataSource = model.Telu.E1SSMList;

            OnRefresh(sender, e);
        }

        /// <summary>
        /// The dialog closes only when ApplyChange reports no error, so a failed send leaves the
        /// edits on screen.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            if (ApplyChange())
                Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            Close();
        }

        private void OnApply(object sender, EventArgs e)
        {
            ApplyChange();
        }

        /// <summary>
        /// Returns true when nothing was sent or the send succeeded; result starts as successful,
        /// so an unchanged form sends no command and returns true.
        /// </summary>
        private bool ApplyChange()
        {
            Cursor.Current = Cursors.WaitCursor;

            CmdResult result = new CmdResult("Send TELU Bits Config", eResult.Command_Successful);

            Model33xx model = mib.Model as Model33xx;

            string outputType = comboType.Text;
            // freqDif is true when the selected type differs from the type stored in the model for
            // this output.
            bool freqDif = !outputType.Equals(model.Telu.GetFreqType(output));

            // For 2048KHZ only the type matters; the other arguments are sent as "NA", NOP, 0 or
            // null.
            if (outputType.Equals("2048KHZ"))
            {
                if (freqDif)
                {
                    result = mib.SendTELUBitsConfig(output, outputType, "NA", "NA",
                        eOnOff.NOP, 0, eOnOff.NOP, null, "NA");
                }
            }
            else if (outputType.Equals("E1") || outputType.Equals("T1"))
            {
                string format = comboCode.Text;
                string frame = comboFrame.Text;
                eOnOff ais = eOnOff.OFF;
                if (checkAis.Checked) ais = eOnOff.ON;
                int idleCode = (int)numericIdleCode.Value;
                
                // Despite its name, aisDif also covers a change of code, frame or idle code.
                bool aisDif = (!format.Equals(model.Telu.GetCode(output))
                    || !frame.Equals(model.Telu.GetFrame(output))
                    || ais != model.Telu.GetAIS(output)
                    || idleCode != model.Telu.GetIdleCode(output));

                // T1 sends the shared fields but passes NOP for CRC4, null for the Sa bits and
                // "NA" for the SSM bit.
                if (outputType.Equals("T1"))
                {
                    if (freqDif || aisDif)
                    {
                        result = mib.SendTELUBitsConfig(output, outputType, format, frame, ais, idleCode,
                            eOnOff.NOP, null, "NA");
                    }
                }
                else if (outputType.Equals("E1"))
                {
                    eOnOff crc4 = eOnOff.OFF;
                    if (checkCrc4.Checked) crc4 = eOnOff.ON;

                    // Entries 0 to 4 hold Sa4 to Sa8; combo index 0 ("ON") maps to ON, 1 ("OFF")
                    // to OFF, and no selection (-1) to NOP. For example, comboSa6 at index 1 sets
                    // entry 2 to OFF.
                    List<eOnOff> sa4to8 = new List<eOnOff> {
                        eOnOff.NOP, eOnOff.NOP, eOnOff.NOP, eOnOff.NOP, eOnOff.NOP
                    };
                    sa4to8[0] = comboSa4.SelectedIndex == 0 ? eOnOff.ON :
                        (comboSa4.SelectedIndex == 1 ? eOnOff.OFF : eOnOff.NOP);
                    sa4to8[1] = comboSa5.SelectedIndex == 0 ? eOnOff.ON :
                        (comboSa5.SelectedIndex == 1 ? eOnOff.OFF : eOnOff.NOP);
                    sa4to8[2] = comboSa6.SelectedIndex == 0 ? eOnOff.ON :
                        (comboSa6.SelectedIndex == 1 ? eOnOff.OFF : eOnOff.NOP);
                    sa4to8[3] = comboSa7.SelectedIndex == 0 ? eOnOff.ON :
                        (comboSa7.SelectedIndex == 1 ? eOnOff.OFF : eOnOff.NOP);
                    sa4to8[4] = comboSa8.SelectedIndex == 0 ? eOnOff.ON :
                        (comboSa8.SelectedIndex == 1 ? eOnOff.OFF : eOnOff.NOP);
                    string sSMBits = comboSSMBit.Text;

                    // Any single difference sends the full E1 set, including unchanged fields.
                    bool outputDif = freqDif || aisDif || !sSMBits.Equals(model.Telu.GetSSMBit(output))
                        || model.Telu.SaBitDifferent(output, sa4to8) || crc4 != model.Telu.GetCRC4(output);
                    
                    if (outputDif)
                    {
                        result = mib.SendTELUBitsConfig(output, outputType, format, frame, ais, idleCode,
                            crc4, sa4to8, sSMBits);
                    }
                }
            }

            // The error message comes from the device command; the cursor is restored only after
            // the message box closes.
            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;
            return !result.HasError();
        }

        /// <summary>
        /// Even when retrieval fails, the controls are refilled from whatever the model currently
        /// holds. RefreshBitOutPutType is called directly because setting SelectedItem in code does
        /// not raise SelectionChangeCommitted.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            CmdResult result = mib.RetrieveTELUBitsConfig(output);
            Model33xx model = mib.Model as Model33xx;

            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;

            comboType.SelectedItem = model.Telu.GetFreqType(output);
            RefreshBitOutPutType();
        }

        /// <summary>
        /// Runs when the user commits a new type; it reloads every other control from the model, so
        /// unsaved edits to them are replaced.
        /// </summary>
        private void OnOutputType(object sender, EventArgs e)
        {
            RefreshBitOutPutType();
        }

        /// <summary>
        /// Enables controls and binds the code and frame lists for the type shown in comboType,
        /// then loads the stored values for this output from Telu.
        /// </summary>
        private void RefreshBitOutPutType()
        {
            Model33xx model = mib.Model as Model33xx;
            TELU telu = model.Telu;

            string outputType = comboType.Text;

            if (outputType.Equals("E1") || outputType.Equals("T1"))
            {
                labelCode.Enabled = true;
                comboCode.Enabled = true;
                labelFrame.Enabled = true;
                comboFrame.Enabled = true;
                labelIdleCode.Enabled = true;
                numericIdleCode.Enabled = true;
                checkAis.Enabled = true;

                if (outputType.Equals("E1"))
                {
                    comboCode.DataSource = telu.E1CodeList;
                    comboFrame.DataSource = telu.E1FrameList;
                }
                else if (outputType.Equals("T1"))
                {
                    comboCode.DataSource = telu.T1CodeList;
                    comboFrame.DataSource = telu.T1FrameList;
                }
            }
            else if (outputType.Equals("2048KHZ"))
            {
                labelCode.Enabled = false;
                comboCode.Enabled = false;
                labelFrame.Enabled = false;
                comboFrame.Enabled = false;
                labelIdleCode.Enabled = false;
                numericIdleCode.Enabled = false;
                checkAis.Enabled = false;

                string frame = telu.GetFrame(output);
                if (telu.E1FrameList.Contains(frame))
                {
                    comboCode.DataSource = telu.E1CodeList;
                    comboFrame.DataSource = telu.E1FrameList;
                }
                else if (telu.T1FrameList.Contains(frame))
                {
                    comboCode.DataSource = telu.T1CodeList;
                    comboFrame.DataSource = telu.T1FrameList;
                }
                else // 2048KHz
                {
                    comboCode.DataSource = telu.E1CodeList;
                    comboFrame.DataSource = telu.E1FrameList;
                }
            }

            // Selections are set after rebinding, because assigning a new DataSource resets the
            // selection.
            comboCode.SelectedItem = telu.GetCode(output);
            comboFrame.SelectedItem = telu.GetFrame(output);

            int idleCode = telu.GetIdleCode(output);
            eOnOff ais = telu.GetAIS(output);
            // Defaults apply when the model holds 2048KHZ but the user picked E1 or T1: an idle
            // code of 0 becomes 255, and for T1 an AIS of ON becomes OFF. For example, stored
            // 2048KHZ with idle code 0, switched to T1, shows 255.
            bool freqDif = model.Telu.GetFreqType(output).Equals("2048KHZ") && !outputType.Equals("2048KHZ");
            if (freqDif)
            {
                if (idleCode == 0) idleCode = 255;
                if (outputType.Equals("T1"))
                {
                    if (ais == eOnOff.ON) ais = eOnOff.OFF;
                }
            }
            // NumericUpDown.Value throws outside Minimum..Maximum (0..255 here), so an
            // out-of-range value leaves the previous value in place.
            if (idleCode >= numericIdleCode.Minimum && idleCode <= numericIdleCode.Maximum)
            {
                numericIdleCode.Value = idleCode;
            }
            if (ais == eOnOff.ON)
            {
                checkAis.Checked = true;
            }
            else
                checkAis.Checked = false;

            // The list holds Sa4 to Sa8 at indexes 0 to 4; ON selects index 0, OFF index 1, and
            // any other value clears the selection with -1.
            List<eOnOff> e4to8 = telu.GetSaBit(output);
            comboSa4.SelectedIndex = e4to8[0] == eOnOff.ON ? 0 : (e4to8[0] == eOnOff.OFF ? 1 : -1);
            comboSa5.SelectedIndex = e4to8[1] == eOnOff.ON ? 0 : (e4to8[1] == eOnOff.OFF ? 1 : -1);
            comboSa6.SelectedIndex = e4to8[2] == eOnOff.ON ? 0 : (e4to8[2] == eOnOff.OFF ? 1 : -1);
            comboSa7.SelectedIndex = e4to8[3] == eOnOff.ON ? 0 : (e4to8[3] == eOnOff.OFF ? 1 : -1);
            comboSa8.SelectedIndex = e4to8[4] == eOnOff.ON ? 0 : (e4to8[4] == eOnOff.OFF ? 1 : -1);

            // checkCrc4 stays disabled throughout, so it only shows the stored CRC4 value that
            // ApplyChange reads back.
            eOnOff crc4 = telu.GetCRC4(output);
            if (crc4 == eOnOff.ON) checkCrc4.Checked = true; else checkCrc4.Checked = false;

            comboSSMBit.SelectedItem = telu.GetSSMBit(output);

            // Sa bits and the SSM bit are editable only for E1; for T1 and 2048KHZ they show
            // stored values but are disabled.
            if (outputType.Equals("E1"))
            {
                labelSa4.Enabled = true;
                comboSa4.Enabled = true;
                labelSa5.Enabled = true;
                comboSa5.Enabled = true;
                labelSa6.Enabled = true;
                comboSa6.Enabled = true;
                labelSa7.Enabled = true;
                comboSa7.Enabled = true;
                labelSa8.Enabled = true;
                comboSa8.Enabled = true;
                labelSSMBit.Enabled = true;
                comboSSMBit.Enabled = true;
            }
            else
            {
                labelSa4.Enabled = false;
                comboSa4.Enabled = false;
                labelSa5.Enabled = false;
                comboSa5.Enabled = false;
                labelSa6.Enabled = false;
                comboSa6.Enabled = false;
                labelSa7.Enabled = false;
                comboSa7.Enabled = false;
                labelSa8.Enabled = false;
                comboSa8.Enabled = false;
                labelSSMBit.Enabled = false;
                comboSSMBit.Enabled = false;
            }
        }
    }
}
