/*
 * A dialog that shows and edits an auxiliary input's type, line code, frame format and CRC setting
 * through an IGPS5230Mib. On load it fills the type list from the mib and then refreshes, which
 * makes two independent requests: one for type and code, one for frame and CRC. Each result is
 * read back from mib.Model.InOut into the controls. User edits set one of two dirty flags, and
 * ApplyChange sends only the flagged groups, clearing a flag only when its send succeeds. Every
 * retrieve, get and send call here passes the value 2.
 */
using CYMETRA;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Logical5230Family
{
    public partial class AuxInputFrameDetails : AdvForm
    {
        /// <summary>
        /// Source of device requests and of the cached model read after each successful retrieve.
        /// </summary>
        private IGPS5230Mib mib;
        /// <summary>
        /// Pending edit to input type or line code since the last successful refresh or send; set
        /// by the combo and code radios.
        /// </summary>
        private bool IsChanged;
        /// <summary>
        /// Pending edit to frame or CRC since the last successful refresh or send; kept apart so
        /// each group is sent only when it was touched.
        /// </summary>
        private bool IsFrameCRCChanged;

        public AuxInputFrameDetails(IGPS5230Mib mib)
        {
            InitializeComponent();

            this.mib = mib;
            IsChanged = false;
            IsFrameCRCChanged = false;

            // The panels and code radios get a lighter fill than the form background, and the
            // buttons take the AdvForm text and dark colours.
            radioAMI.BackColor = Color.FromArgb(180, 197, 207);
            radioHDB3.BackColor = Color.FromArgb(180, 197, 207);
            panelCode.BackColor = Color.FromArgb(180, 197, 207);
            panel1.BackColor = Color.FromArgb(180, 197, 207);
            panel2.BackColor = Color.FromArgb(180, 197, 207);
            buttonOK.ForeColor = TextColor;
            buttonCancel.ForeColor = TextColor;
            buttonApply.ForeColor = TextColor;
            buttonRefresh.ForeColor = TextColor;
            buttonOK.BackColor = DarkBackColor;
            buttonCancel.BackColor = DarkBackColor;
            buttonApply.BackColor = DarkBackColor;
            buttonRefresh.BackColor = DarkBackColor;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Clears the designer's placeholder items so the list holds only the types the mib
            // reports; a null list leaves the combo empty.
            comboInputType.Items.Clear();
            List<eFreqType> typeList = mib.GetAuxInputTypeList();
            if (typeList != null)
            {
                for (int index = 0; index < typeList.Count; index++)
                {
                    switch (typeList[index])
                    {
                        case eFreqType.Mhz:
                            comboInputType.Items.Add("MHz");
                            break;

                        // Kbit and Mbit share one "Mbit/s" entry, so a list holding both adds that
                        // text twice; SelectInputTypeForCombo picks the first match.
                        case eFreqType.Mbit:
                        case eFreqType.Kbit:
                            comboInputType.Items.Add("Mbit/s");
                            break;

                        case eFreqType.Pps:
                            comboInputType.Items.Add("PPS");
                            break;
                    }                    
                }
            }

            // Reads the current settings only after the combo items exist, because selecting the
            // type needs a matching item.
            OnRefresh(sender, e);        
        }

        private void OnOK(object sender, EventArgs e)
        {
            // The dialog stays open when a send fails, so the user can correct and retry; with no
            // pending edits ApplyChange returns true and the dialog closes.
            if (ApplyChange() == true)
                Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnApply(object sender, EventArgs e)
        {
            ApplyChange();
        }

        private  void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Get General
            CmdResult result =  mib.RetrieveInputConfig(2);

            // Initial values are required for the ref call; they are shown only if GetInputConfig
            // leaves them unchanged.
            eFreqType freqType = eFreqType.Mhz;
            eCode code = eCode.AMI;

            if (!result.HasError())
            {
                // Selecting the combo item raises OnSelectedIndexChanged, which sets IsChanged, so
                // IsChanged is reset to false only after the controls are filled.
                mib.Model.InOut.GetInputConfig(2, ref freqType, ref code);

                // Type
                SelectInputTypeForCombo(freqType);

                // Code
                if (code == eCode.AMI)
                {
                    // Setting Checked from code raises CheckedChanged, not Click, so these
                    // assignments do not mark the dialog as changed.
                    radioAMI.Checked = true;
                }
                else
                {
                    radioHDB3.Checked = true;
                }

                // The code choice applies only to bit-rate types, matching the enabling rule in
                // OnSelectedIndexChanged.
                if (freqType == eFreqType.Kbit || freqType == eFreqType.Mbit)
                {
                    radioAMI.Enabled = true;
                    radioHDB3.Enabled = true;
                }
                else
                {
                    radioAMI.Enabled = false;
                    radioHDB3.Enabled = false;
                }

                IsChanged = false;
            }
            else
            {
                // The cursor is reset before the message box so the wait cursor is not shown while
                // the error waits; the frame and CRC request still runs afterwards.
                Cursor.Current = Cursors.Default;
                ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Get Frame/CRC
            result = mib.RetrieveInputCode(2);

            // A failed retrieve leaves the radios as they were and keeps IsFrameCRCChanged
            // unchanged.
            eFrame frame = default(eFrame);
            eOnOff crc = eOnOff.On;

            if (!result.HasError())
            {
                mib.Model.InOut.GetInputFrame(2, ref frame, ref crc);

                // frame
                if (frame == eFrame.CAS)
                {
                    radioFrameCAS.Checked = true;
                }
                else
                {
                    radioFrameCCS.Checked = true;
                }

                // CRC
                if (crc == eOnOff.On)
                {
                    radioCrcOn.Checked = true;
                }
                else
                {
                    radioCrcOff.Checked = true;
                }

                IsFrameCRCChanged = false;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Maps a model type to the combo text and selects the first item with that text; an
        /// unmapped type, or text not in the list, leaves the selection unchanged.
        /// </summary>
        private void SelectInputTypeForCombo(eFreqType type)
        {
            string text = "";
            switch (type)
            {
                case eFreqType.Mhz:
                    text = "MHz";
                    break;

                case eFreqType.Kbit:
                case eFreqType.Mbit:
                    text = "Mbit/s";
                    break;

                case eFreqType.Pps:                
                    text = "PPS";
                    break;

                default:
                    return;
            }

            for (int index = 0; index < comboInputType.Items.Count; index++)
            {
                if (comboInputType.Items[index].ToString() == text)
                {
                    comboInputType.SelectedIndex = index;
                    return;
                }
            }
        }

        private void OnChangeCode(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        private bool ApplyChange()
        {
            // Nothing is sent when no group is pending, and the call counts as a success.
            if (IsChanged == false && IsFrameCRCChanged == false)
                return true;

            // Stays true only if every attempted send succeeds; a failed type/code send does not
            // stop the frame/CRC send.
            bool result = true;

            // Send Input Type/Code
            if (IsChanged == true)
            {
                eCode code;
                eFreqType type;

                // Type
                eFreqType modelType = eFreqType.Mhz;
                eCode modelCode = eCode.AMI;
                mib.Model.InOut.GetInputConfig(2, ref modelType, ref modelCode);
                // With nothing selected the text is empty, which falls through to keeping the
                // model's current type.
                string text = comboInputType.SelectedIndex >= 0 ? comboInputType.Items[comboInputType.SelectedIndex].ToString() : "";
                // Kbit is shown as "Mbit/s" when loading, so a device set to Kbit keeps Kbit when
                // "Mbit/s" is sent back.
                if (text == "Mbit/s")
                {
                    type = modelType == eFreqType.Kbit ? eFreqType.Kbit : eFreqType.Mbit;
                }
                else if (comboInputType.SelectedIndex < 0)
                {
                    type = modelType;
                }
                else if (text == "MHz")
                {
                    type = eFreqType.Mhz;
                }
                else if (text == "PPS")
                {
                    type = eFreqType.Pps;
                }
                else
                    return false;

                // Code
                if (radioAMI.Checked == true)
                {
                    // A disabled code radio still keeps its checked state, so the code is always
                    // sent together with the type.
                    code = eCode.AMI;
                }
                else
                {
                    code = eCode.HDB3;
                }

                Cursor.Current = Cursors.WaitCursor;
                CmdResult resultVal = mib.SendInputConfig(2, type, code);
                if (!resultVal.HasError())
                {
                    // On failure the flag stays set, so the next Apply or OK sends this group
                    // again.
                    IsChanged = false;
                }
                else
                {
                    ShowMessageBox(resultVal.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result = false;
                }
            }

            // Send Input Frame/CRC
            if (IsFrameCRCChanged == true)
            {
                eFrame frame;
                eOnOff crc;

                // Exactly one radio per panel is checked after a successful refresh; if CAS is not
                // checked, CCS is sent, and if On is not checked, Off is sent.
                if (radioFrameCAS.Checked == true)
                {
                    frame = eFrame.CAS;
                }
                else
                {
                    frame = eFrame.CCS;
                }

                if (radioCrcOn.Checked == true)
                {
                    crc = eOnOff.On;
                }
                else
                {
                    crc = eOnOff.Off;
                }

                Cursor.Current = Cursors.WaitCursor;
                CmdResult resultVal = mib.SendInputCode(2, frame, crc);
                if (!resultVal.HasError())
                {
                    IsFrameCRCChanged = false;
                }
                else
                {
                    ShowMessageBox(resultVal.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result = false;
                }
            }

            Cursor.Current = Cursors.Default;

            return result;
        }

        /// <summary>
        /// Enables the code radios only for "Mbit/s" and disables them for MHz and PPS, then marks
        /// the type and code as changed, including when the change comes from
        /// SelectInputTypeForCombo during a refresh.
        /// </summary>
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Select Code
            if (comboInputType.Items[comboInputType.SelectedIndex].ToString() == "Mbit/s")
            {
                radioAMI.Enabled = true;
                radioHDB3.Enabled = true;

                // If no code has been chosen yet, for example after a failed refresh, the model's
                // code is used: AMI stays AMI, HDB3 and NONE select HDB3, and any other value
                // selects AMI.
                if (!(radioAMI.Checked || radioHDB3.Checked))
                {
                    eCode code = eCode.AMI;
                    eFreqType freqType = eFreqType.Mhz;
                    mib.Model.InOut.GetInputConfig(2, ref freqType, ref code);
                    if (code == eCode.AMI)
                    {
                        radioAMI.Checked = true;
                    }
                    else if (code == eCode.HDB3)
                    {
                        radioHDB3.Checked = true;
                    }
                    else if (code == eCode.NONE)
                    {
                        radioHDB3.Checked = true;
                    }
                    else
                        radioAMI.Checked = true;
                }
            }
            else
            {
                radioAMI.Enabled = false;
                radioHDB3.Enabled = false;
            }

            IsChanged = true;
        }

        /// <summary>
        /// Clicking either CRC radio marks the frame/CRC group as pending, even if the setting did
        /// not change.
        /// </summary>
        private void OnChangeCRC(object sender, EventArgs e)
        {
            IsFrameCRCChanged = true;
        }

        private void OnChangeFrame(object sender, EventArgs e)
        {
            IsFrameCRCChanged = true;
        }
    }
}
