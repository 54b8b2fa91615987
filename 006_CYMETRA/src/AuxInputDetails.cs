/*
 * A dialog for viewing and changing the type and line code of input 2 through the mib. On load it
 * fills the type combo from mib.GetAuxInputTypeList and then runs a refresh, which reads the
 * device configuration into the controls. The line-code radio buttons are enabled only for the
 * "Mbit/s" type. IsChanged is set only by the user click handlers, so OK and Apply send a
 * configuration only after the user has made an edit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYMETRA
{
    public partial class AuxInputDetails : AdvForm
    {
        private ICommonMib mib;
        /// <summary>
        /// Set by OnChange and OnChangeCode, and cleared after a successful refresh or send.
        /// </summary>
        private bool IsChanged;

        public AuxInputDetails(ICommonMib mib)
        {
            InitializeComponent();
            this.mib = mib;
            IsChanged = false;
            ApplySelmevoControlFormat(this);
        }

        private void OnOK(object sender, EventArgs e)
        {
            if (ApplyChange()) Close();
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
        /// The code radios are set from the model after RetrieveInputConfig succeeds; any code
        /// other than AMI checks HDB3.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = mib.RetrieveInputConfig(2);
            if (!res.HasError())
            {
                eFreqType type = eFreqType.Na;
                eCode code = eCode.Na;
                mib.Model.InOut.GetInputConfig(2, ref type, ref code);
                SelectInputTypeForCombo(type);
                if (code == eCode.AMI) radioAMI.Checked = true; else radioHDB3.Checked = true;
                if (type == eFreqType.MbitE1 || type == eFreqType.MBitDS1)
                {
                    radioAMI.Enabled = true;
                    radioHDB3.Enabled = true;
                }
                else
                {
                    radioAMI.Enabled = false;
                    radioHDB3.Enabled = false;
                }

                // Setting controls in code does not fire the Click handlers, so the values loaded
                // here are not treated as user edits.
                IsChanged = false;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The items placed by the designer are cleared here. Both MbitE1 and MBitDS1 map to
        /// "Mbit/s", so that entry can appear twice if the device lists both types.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            comboInputType.Items.Clear();
            List<eFreqType> list = mib.GetAuxInputTypeList();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    switch (list[i])
                    {
                        case eFreqType.MbitE1:
                        case eFreqType.MBitDS1:
                            comboInputType.Items.Add("Mbit/s");
                            break;
                        case eFreqType.Mhz: comboInputType.Items.Add("MHz"); break;
                        case eFreqType.Pps: comboInputType.Items.Add("PPS"); break;
                        default: break;
                    }
                }
            }

            OnRefresh(sender, e);
        }

        /// <summary>
        /// Selects the first item whose text matches the type; for an unmapped type such as Na, the
        /// selection stays as it is.
        /// </summary>
        private void SelectInputTypeForCombo(eFreqType type)
        {
            string name;
            switch (type)
            {
                case eFreqType.MbitE1:
                case eFreqType.MBitDS1:
                    name = "Mbit/s";
                    break;
                case eFreqType.Mhz: name = "MHz"; break;
                case eFreqType.Pps: name = "PPS"; break;
                default: return;
            }
            for (int i = 0; i < comboInputType.Items.Count; i++)
            {
                if (comboInputType.Items[i].ToString() == name)
                {
                    comboInputType.SelectedIndex = i;
                    break;
                }
            }
        }

        private void OnChangeCode(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        /// <summary>
        /// Returns true without sending anything when there was no edit, so OK just closes. It
        /// returns false when no item is selected or the text is not recognised.
        /// </summary>
        private bool ApplyChange()
        {
            if (!IsChanged) return true;

            eCode code;
            eFreqType type;
            if (comboInputType.SelectedIndex < 0) return false;
            string text = comboInputType.Items[comboInputType.SelectedIndex].ToString();
            // "Mbit/s" is sent as DS1 when the device reported DS1, otherwise as E1.
            if (text == "Mbit/s")
            {
                eFreqType current = eFreqType.MbitE1;
                eCode currentCode = eCode.HDB3;
                mib.Model.InOut.GetInputConfig(2, ref current, ref currentCode);
                // Example: if the device currently reports MBitDS1, choosing "Mbit/s" sends DS1;
                // if the read leaves the preset MbitE1, E1 is sent.
                type = current == eFreqType.MBitDS1 ? eFreqType.MBitDS1 : eFreqType.MbitE1;
            }
            else if (text == "MHz") type = eFreqType.Mhz;
            else if (text == "PPS") type = eFreqType.Pps;
            else return false;
            if (radioAMI.Checked) code = eCode.AMI; else code = eCode.HDB3;

            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = mib.SendInputConfig(2, type, code);
            if (!res.HasError())
            {
                IsChanged = false;
                Cursor.Current = Cursors.Default;
                return true;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// This handler is attached to both SelectedIndexChanged and SelectedValueChanged. When
        /// neither radio is checked, a code is chosen from the model: B8ZS and HDB3 check HDB3, and
        /// any other code checks AMI.
        /// </summary>
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboInputType.Items[comboInputType.SelectedIndex].ToString() == "Mbit/s")
            {
                radioAMI.Enabled = true;
                radioHDB3.Enabled = true;
                if (!radioAMI.Checked && !radioHDB3.Checked)
                {
                    eFreqType type = eFreqType.Na;
                    eCode code = eCode.Na;
                    mib.Model.InOut.GetInputConfig(2, ref type, ref code);
                    switch (code)
                    {
                        case eCode.AMI:
                            radioAMI.Checked = true;
                            break;
                        case eCode.B8ZS:
                            radioHDB3.Checked = true;
                            break;
                        case eCode.HDB3:
                            radioHDB3.Checked = true;
                            break;
                        default:
                            radioAMI.Checked = true;
                            break;
                    }
                }
            }
            else
            {
                radioAMI.Enabled = false;
                radioHDB3.Enabled = false;
            }
        }

        private void OnChange(object sender, EventArgs e)
        {
            IsChanged = true;
        }
    }
}
