/*
 * Shows a device's TCP/IP settings (static address, DHCP mode and VLAN tagging) and writes edits
 * back to it, all through the mib object. On load, OnRefresh calls the mib Retrieve methods and,
 * after each one succeeds, copies the matching values from the Model33xx Tcp settings into the
 * controls. Apply and OK run ApplyChange, which compares the form with those cached settings. It
 * sends only what differs: VLAN settings first, then static IP and DHCP mode. When a change will
 * drop a TCP link it asks the user to confirm first, and it raises TCPSettingsChanged after
 * sending. Send timeouts are not reported as errors, while any read error is shown.
 */
using CYMETRA;
using System;
using System.Windows.Forms;
using System.Net;

namespace Logical3300Family
{
    public partial class TCPDetails : AdvForm
    {
        /// <summary>
        /// Every read and send goes through this object; the settings shown and compared are read
        /// from its Model cast to Model33xx.
        /// </summary>
        ITorvalix33xxMib mib;

        /// <summary>
        /// Raised by CloseTcpConnection, with this form as sender and null event arguments, only
        /// when the link is not RS.
        /// </summary>
        public event TCPSettingsChangedEventHandler TCPSettingsChanged;

        /// <summary>
        /// The title is windowText plus the element name in brackets when one is given; for
        /// example, "Settings" and "A1" give "Settings [A1]".
        /// </summary>
        public TCPDetails(string windowText, ITorvalix33xxMib mib, string elementName)
        {
            // Must run first because it sets Text to "TCP/IP"; the assignment below then replaces
            // it.
            InitializeComponent();
            this.Text = windowText;
            this.mib = mib;
            if (!String.IsNullOrEmpty(elementName))
                this.Text += " [" + elementName + "]";
        }

        // -----------------
        // Events management
        // -----------------

        void OnLoad(object sender, EventArgs e)
        {
            ApplyAdvaControlFormat(this);
            // Passes the logged user's authority level, the Apply and OK buttons and the Presetter
            // level to SetEditAccessLevel before the controls are filled.
            SetEditAccessLevel(mib.LoggedUser.AutorityLevel, new Button[] { buttonApply, buttonOK }, eUserAuthority.Presetter);
            // The refresh also fills the values that ApplyChange later compares against, so it
            // must run before any apply.
            OnRefresh(sender, e);
        }

        /// <summary>
        /// Closes only when ApplyChange returns true. The dialog stays open after a refused
        /// confirmation, a validation or send error, or a VLAN change that drops the connection.
        /// </summary>
        void OnOK(object sender, EventArgs e)
        {
            if (ApplyChange())
                this.Close();
        }
        
        /// <summary>
        /// Closes without sending anything; edits reach the device only through Apply or OK.
        /// </summary>
        void OnCancel(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The result is ignored, and the dialog stays open either way.
        /// </summary>
        void OnApply(object sender, EventArgs e)
        {
            ApplyChange();
        }

        // -----------------------------------------------
        // Check the subnetwork mask from static ip address parameters
        // -----------------------------------------------
        private Boolean CheckStaticIpMaskValidity(String pNetmask)
        {
            byte[] maskaddr = IPAddress.Parse(pNetmask).GetAddressBytes();
            Array.Reverse(maskaddr);
            uint mask = ~BitConverter.ToUInt32(maskaddr, 0);
            if ((mask + 1 & mask) != 0)
            {
                // Not a correct mask: mask shape check failed 
                AdvForm.ShowMessageBox("Please check Netmask address", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        // -----------------------------------------------
        // Check the Gateway is consistent from static ip address & mask parameters
        // -----------------------------------------------
        private Boolean CheckSameSubnet(uint pIpAddress, uint pNetmask, uint pGateway)
        {
            if (pGateway != 0)
            {
                if ((pGateway & pNetmask) != (pIpAddress & pNetmask))
                {
                    AdvForm.ShowMessageBox("Gateway IP Address and Equipment IP Address are not in the same subnetwork", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        // -----------------------------------------------
        // Check the inconsistence address cases
        // -----------------------------------------------
        private Boolean CheckReservedAddress(uint pIpAddress, uint pNetmask)
        {
            if (((pIpAddress & (~pNetmask)) == 0 /* Subnetwork address case check */)
              || ((pIpAddress | pNetmask) == 0xFFFFFFFF /* Broadcast address case check */))
            {
                AdvForm.ShowMessageBox("IP address cannot be Broadcast or the Subnetwork address", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        // -----------------------------------------------
        // Do static ip address config checking
        // -----------------------------------------------
        private Boolean CheckStaticIpConfig(string pIpAddress, string pNetmask, string pGateway)
        {
            // These values are built without reversing the bytes. That works here because the
            // checks below only AND, OR and compare them, which acts on each byte alike.
            byte[] gatewayaddr = IPAddress.Parse(pGateway).GetAddressBytes();
            uint gateway = BitConverter.ToUInt32(gatewayaddr, 0);

            byte[] ipaddr = IPAddress.Parse(pIpAddress).GetAddressBytes();
            uint ipaddress = BitConverter.ToUInt32(ipaddr, 0);
 
            byte[] maskaddr = IPAddress.Parse(pNetmask).GetAddressBytes();
            uint mask = BitConverter.ToUInt32(maskaddr, 0);

            // The && operator stops at the first failing check, so at most one warning is shown.
            // The mask shape is verified before the mask is used for the subnet and
            // reserved-address tests.
            return CheckStaticIpMaskValidity(pNetmask) &&
                   CheckSameSubnet(ipaddress, mask, gateway) &&
                   CheckReservedAddress(ipaddress, mask);
        }

        /// <summary>
        /// Used by the refresh methods, where any error, including a timeout, is shown. It also
        /// resets the cursor, so any later reads in the same refresh run without the wait cursor.
        /// </summary>
        private Boolean HasError(CmdResult pResult)
        {
            if (pResult.HasError())
            {
                Cursor.Current = Cursors.Default;
                AdvForm.ShowMessageBox(pResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Timeout and ReceiveOnTimeout count as success with no message; any other error is shown.
        /// It does not touch the cursor, so callers reset it before calling.
        /// </summary>
        private Boolean HasErrorOtherThanTimeout(CmdResult pResult)
        {
            if (pResult.HasError())
            {
                if (pResult.ErrorCode != eResult.Timeout && pResult.ErrorCode != eResult.ReceiveOnTimeout)
                {
                    AdvForm.ShowMessageBox(pResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends the mode, then raises the connection notice when the send succeeds or only times
        /// out.
        /// </summary>
        private Boolean SendToggleDhcp(eOnOff pToggle)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.SendDHCPMode(pToggle);
            Cursor.Current = Cursors.Default;

            if (!HasErrorOtherThanTimeout(result))
            {
                CloseTcpConnection();
                return true;
            }
            return false;
        }

        private void CloseTcpConnection()
        {
            Cursor.Current = Cursors.Default;
            // Over an RS link nothing is raised, since the TCP settings do not affect that
            // connection.
            if (!mib.GetComm().IsRS)
            {
                TCPSettingsChanged.Invoke(this, null);
            }
        }

        /// <summary>
        /// Because &amp;&amp; stops at the first false, static and DHCP changes are not applied
        /// when the VLAN step returns false. That includes after a VLAN change that drops the
        /// connection, so any IP edit then needs another apply.
        /// </summary>
        private bool ApplyChange()
        {
            // We need to apply VLAN settings before static & dhcp settings because:
            // - we may loose the connection when modifying the static & dhcp settings
            //   so we need to do that at last
            // - change the VLAN settings doesn't change the connection
            return ApplyChangeVlan() && ApplyChangeStaticAndDhcp();
        }

        /// <summary>
        /// domain1_* hold the form's values and domain4_* the values cached in model.Tcp. Only the
        /// untagged flag and the tag are compared and sent; priority and Ethernet type are shown
        /// only. The connection counts as lost on a non-RS link unless both the old and new states
        /// are untagged. For example, untagged before and after with the tag changing from 5 to 7
        /// sends without asking and returns true.
        /// </summary>
        private bool ApplyChangeVlan()
        {
            eOnOff domain1_untagged = checkBoxVlanUntagged.Checked ? eOnOff.On : eOnOff.Off;
            // The designer limits this control to 0 through 4094.
            int domain1_tag = (int)numericUpDownVlanTag.Value;
            Model33xx model = mib.Model as Model33xx;
            eOnOff domain4_untagged = model.Tcp.VlanUntagged;
            int domain4_tag = model.Tcp.VlanTag;

            bool changed = (domain1_untagged != domain4_untagged) || (domain1_tag != domain4_tag);
            if (changed)
            {
                bool lostConnection =
                    (!mib.GetComm().IsRS)
                    &&
                        (
                           (domain4_untagged != eOnOff.On)
                        || (domain1_untagged != eOnOff.On)
                        );
                if (lostConnection)
                {
                    DialogResult confirmed = AdvForm.ShowMessageBox("TCP connection will be lost after configuration change, are you sure ?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (confirmed == DialogResult.No)
                        return false;
                }

                Cursor.Current = Cursors.WaitCursor;
                CmdResult result = mib.SendVlanParameters(domain1_untagged, domain1_tag);
                Cursor.Current = Cursors.Default;

                if (HasErrorOtherThanTimeout(result))
                {
                    return false;
                }

                // The close notification is raised only after the parameters were sent, so the
                // send still goes over the current connection. Nothing more is sent after it.
                if (lostConnection)
                {
                    // Returning false after the notice stops ApplyChange before any static or DHCP
                    // send.
                    CloseTcpConnection();
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Changes are found by plain string equality with model.Tcp. While DHCP stays on, edits to
        /// the static fields are neither checked nor sent. The connection counts as lost on a
        /// non-RS link when the DHCP mode changes, or when static mode is kept or chosen and an
        /// address changed. The confirmation is asked before validation runs.
        /// </summary>
        private bool ApplyChangeStaticAndDhcp()
        {
            string static_ipaddress = ipStaticIpAddress.Text;
            string static_netmask = ipStaticNetMask.Text;
            string static_gateway = ipStaticGateway.Text;

            eOnOff dhcpmode = radioDHCPEnabled.Checked ? eOnOff.On : eOnOff.Off;
            Model33xx model = mib.Model as Model33xx;
            TCPSettings tcp = model.Tcp;
            string domain1_ipaddress = tcp.IPAddress;
            string domain1_netmask = tcp.NetMask;
            string domain1_gateway = tcp.Gateway;
            eOnOff domain1_dhcpmode = tcp.DHCPMode;

            Boolean ipchanged = (static_ipaddress != domain1_ipaddress) || (static_netmask != domain1_netmask) || (static_gateway != domain1_gateway);
            Boolean dhcpchanged = (dhcpmode != domain1_dhcpmode);

            Boolean lostConnection =
                (!mib.GetComm().IsRS)
                &&
                (
                    (dhcpchanged)
                    || (dhcpmode == eOnOff.Off && ipchanged)
                );

            if (lostConnection)
            {
                DialogResult confirmed = AdvForm.ShowMessageBox("TCP connection will be lost after configuration change, are you sure ?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (confirmed == DialogResult.No)
                    return false;
            }

            // Validation runs whenever DHCP is off, even if nothing changed. A rejected static
            // configuration therefore makes ApplyChange return false, after any VLAN change was
            // already sent.
            if (dhcpmode == eOnOff.Off)
            {
                // The dhcpmode changes (-> static), check parameters from static part
                if (!CheckStaticIpConfig(static_ipaddress, static_netmask, static_gateway))
                {
                    return false;
                }

                // check if static ip address parameters have changed
                if (ipchanged)
                {
                    // If we have changed ipaddress, netmask, gateway parameters
                    if (!SendStaticIpConfig(static_ipaddress, static_gateway, static_netmask, dhcpchanged))
                    {
                        return false;
                    }
                }
            }

            // Runs after the static send, so a switch to static sends the addresses first and then
            // the mode. Only this call raises the connection notice in that case.
            if (dhcpchanged)
            {
                return SendToggleDhcp(dhcpmode);
            }
            return true;
        }

        /// <summary>
        /// The caller passes dhcpchanged, which here can only mean a switch to Off. The notice is
        /// then left to SendToggleDhcp so that it is raised only once.
        /// </summary>
        private Boolean SendStaticIpConfig(string pIpAddress, string pGateway, string pNetMask, bool pHasDhcpModeTurnOff)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.SendIpConfig(pIpAddress, pGateway, pNetMask);
            Cursor.Current = Cursors.Default;

            if (HasErrorOtherThanTimeout(result))
            {
                return false;
            }
            else
            {
                if (!pHasDhcpModeTurnOff)
                {
                    CloseTcpConnection();
                }
                return true;
            }
        }
        /// <summary>
        /// Refresh labels appearing readonly
        /// </summary>
        void OnVlanUntaggedChange(object sender, EventArgs e)
        {
            // Untagged makes the tag editor read-only and disabled. When tagged, priority and
            // Ethernet type are enabled but stay read-only, as set in the designer.
            bool untagged = checkBoxVlanUntagged.Checked;
            numericUpDownVlanTag.ReadOnly = untagged;
            numericUpDownVlanTag.Enabled = !untagged;
            textBoxVlanPriority.Enabled = !untagged;
            textBoxVlanEthernetType.Enabled = !untagged;
        }

        /// <summary>
        /// Refreshes the static, DHCP and VLAN settings in that order, each from the same
        /// TCPSettings object, which is read after each successful Retrieve call.
        /// </summary>
        void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // get tcp settings
            Model33xx model = mib.Model as Model33xx;
            TCPSettings tcp = model.Tcp;

            // static ip settings
            RefreshStatic(tcp);

            // dhcp settings
            RefreshDhcp(tcp);

            // VLAN settings
            RefreshVlan(tcp);

            Cursor.Current = Cursors.Default;
        }

        private void RefreshVlan(TCPSettings pTcp)
        {
            // On error a message is shown and the VLAN controls keep their current values. Setting
            // Checked raises OnVlanUntaggedChange only when the value actually changes.
            CmdResult result = mib.RetrieveVlanParameters();
            if (!HasError(result))
            {
                // Domain1Untagged
                eOnOff untagged = pTcp.VlanUntagged;
                if (untagged == eOnOff.On)
                {
                    checkBoxVlanUntagged.Checked = true;
                    numericUpDownVlanTag.ReadOnly = true;
                }
                else
                {
                    checkBoxVlanUntagged.Checked = false;
                    numericUpDownVlanTag.ReadOnly = false;
                }

                // numericUpDown label is displayed with no disabled state 
                numericUpDownVlanTag.Enabled = !checkBoxVlanUntagged.Checked;

                // Tag, Priority and Ethernet Type
                numericUpDownVlanTag.Value = pTcp.VlanTag;
                textBoxVlanPriority.Text = pTcp.VlanPriority.ToString();
                textBoxVlanEthernetType.Text = pTcp.VlanEthernetType;
            }
        }

        private void RefreshDhcp(TCPSettings pTcp)
        {
            // Setting either radio's Checked raises radioDHCPD_CheckedChanged, which enables the
            // static fields only when DHCP is off.
            CmdResult result = mib.RetrieveDHCPMode();
            if (!HasError(result))
            {
                // DHCPMode
                eOnOff dhcpmode = pTcp.DHCPMode;
                if (dhcpmode == eOnOff.On)
                {
                    radioDHCPEnabled.Checked = true;
                    textDHCPIpAddress.Enabled = true;
                    textDHCPGateway.Enabled = true;
                    textDHCPNetMask.Enabled = true;
                }
                else
                {
                    radioDHCPDisabled.Checked = true;
                    textDHCPIpAddress.Enabled = false;
                    textDHCPGateway.Enabled = false;
                    textDHCPNetMask.Enabled = false;

                    // dyn ip settings
                    textDHCPIpAddress.Enabled = false;
                    textDHCPGateway.Enabled = false;
                    textDHCPNetMask.Enabled = false;
                }

                // Retrieve DHCP Info
                result = mib.RetrieveDHCPInfo();
                // Unlike the other reads, a failure here shows no message; it just clears the
                // three fields.
                if (!result.HasError())
                {
                    textDHCPIpAddress.Text = pTcp.DHCPIpAddress;
                    textDHCPGateway.Text = pTcp.DHCPGateway;
                    textDHCPNetMask.Text = pTcp.DHCPNetMask;
                }
                else
                {
                    textDHCPIpAddress.Text = String.Empty;
                    textDHCPGateway.Text = String.Empty;
                    textDHCPNetMask.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// The four reads are independent. A failed read shows its own message and leaves its field
        /// as it was, so one refresh can show up to four messages.
        /// </summary>
        private void RefreshStatic(TCPSettings pTcp)
        {
            string tempString;

            // ip address
            CmdResult result = mib.RetrieveIPAddress();
            if (!HasError(result))
            {
                tempString = pTcp.IPAddress;
                ipStaticIpAddress.Text = tempString;
            }

            // gateway
            result = mib.RetrieveIPGateway();
            if (!HasError(result))
            {
                tempString = pTcp.Gateway;
                ipStaticGateway.Text = tempString;
            }

            // netmask
            result = mib.RetrieveIPNetMask();
            if (!HasError(result))
            {
                tempString = pTcp.NetMask;
                ipStaticNetMask.Text = tempString;
            }

            // mac address
            result = mib.RetrieveMACAddress();
            if (!HasError(result))
            {
                tempString = pTcp.MACAddress;
                textMACAddress.Text = tempString;
            }
        }

        /// <summary>
        /// Both radios share this handler, so a switch calls it twice, and each call gives the same
        /// result. The static editors are enabled only while Disabled is checked.
        /// </summary>
        private void radioDHCPD_CheckedChanged(object sender, EventArgs e)
        {
            if (radioDHCPDisabled.Checked)
            {
                ipStaticIpAddress.Enabled = true;
                ipStaticGateway.Enabled = true;
                ipStaticNetMask.Enabled = true;
            }
            else
            {
                ipStaticIpAddress.Enabled = false;
                ipStaticGateway.Enabled = false;
                ipStaticNetMask.Enabled = false;
            }
        }

        private void ngGroup2_Click(object sender, EventArgs e)
        {

        }
    }
}
