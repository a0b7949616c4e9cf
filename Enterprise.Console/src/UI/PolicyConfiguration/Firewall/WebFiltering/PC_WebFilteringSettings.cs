/*
 * Edits the web-filtering part of a firewall policy on a page derived from PC_BasePolicyControl,
 * working with the base class's _currentPolicy and _localPolicy. ResetPolicyValues sets the check
 * boxes from _currentPolicy and binds the port list box straight to _localPolicy's MonitoredPorts
 * list. The add and remove handlers then change that list in place. SavePolicyValues copies only
 * the check box states into _localPolicy, and IsDirty compares _currentPolicy against the check
 * boxes and the local port set. EnableControls runs after a reset, whenever the page becomes
 * visible and when the allow-configure box changes, keeping the heading and user-managed text in
 * step with that box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZENVIVIO.Business.Common;

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering
{
    public partial class PC_WebFilteringSettings : PC_BasePolicyControl
    {
        /// <summary>
        /// Returns the web filtering help topic, whatever the state of the page.
        /// </summary>
        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get { return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_FW_WEB_FILTERING; }
        }

        public PC_WebFilteringSettings()
        {
            InitializeComponent();

            // The design-mode check keeps string resources from being read while the designer
            // builds the control.
            if (!this.DesignMode)
            {
                lblPageTitle.Text = StringResources.RES_PC_WebFilteringSettings_PageTitle;
            }
        }

        private void PC_WebFiltering_Load(object sender, EventArgs e)
        {
            // The brand image is set on load rather than in the designer, and only at run time.
            if (!this.DesignMode)
            {
                pb32x32.Image = Brand.WebFiltering32;
            }
        }

        public override void LoadPolicyValues()
        {
            // Base values load first, then ResetPolicyValues fills this page's controls from them.
            base.LoadPolicyValues();
            this.ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            // Check boxes are read from _currentPolicy, while the port list further down is read
            // from _localPolicy.
            cbWebFilteringEnabled.Checked = _currentPolicy.FirewallSettings.WebFilterSettings.WebFilterEnabled;
            cbFilterPersistentCookies.Checked = _currentPolicy.FirewallSettings.WebFilterSettings.FilterPersistentCookies;
            cbFilterSessionCookies.Checked = _currentPolicy.FirewallSettings.WebFilterSettings.FilterSessionCookies;
            cbFilterForeignCookies.Checked = _currentPolicy.FirewallSettings.WebFilterSettings.FilterForeignCookies;
            cbFilterTraceLocation.Checked = _currentPolicy.FirewallSettings.WebFilterSettings.FilterTraceLocation;
            cbLogBlockedConnection.Checked = _currentPolicy.FirewallSettings.WebFilterSettings.LogBlockedConnection;
            // Sorting before binding shows the ports in ascending order; the add handler re-sorts
            // after each insert to keep that order.
            _localPolicy.FirewallSettings.WebFilterSettings.MonitoredPorts.Sort();
            // The list box is bound to the live list, so callers must refresh its binding after
            // changing the list.
            listboxPorts.DataSource = _localPolicy.FirewallSettings.WebFilterSettings.MonitoredPorts;
            cbAllowConfigure.Checked = _currentPolicy.FirewallSettings.WebFilterSettings.AllowUsersToConfigure;
            
            this.EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            // Ports are not copied here because the add and remove handlers already edit
            // _localPolicy's list directly.
            _localPolicy.FirewallSettings.WebFilterSettings.WebFilterEnabled = cbWebFilteringEnabled.Checked;
            _localPolicy.FirewallSettings.WebFilterSettings.EnableBadURLBlocking = cbWebFilteringEnabled.Checked; // Ensure Bad URL is enabled whenever Web filtering is enabled
            _localPolicy.FirewallSettings.WebFilterSettings.FilterPersistentCookies = cbFilterPersistentCookies.Checked;
            _localPolicy.FirewallSettings.WebFilterSettings.FilterSessionCookies = cbFilterSessionCookies.Checked;
            _localPolicy.FirewallSettings.WebFilterSettings.FilterForeignCookies = cbFilterForeignCookies.Checked;
            _localPolicy.FirewallSettings.WebFilterSettings.FilterTraceLocation = cbFilterTraceLocation.Checked;
            _localPolicy.FirewallSettings.WebFilterSettings.LogBlockedConnection = cbLogBlockedConnection.Checked;
            _localPolicy.FirewallSettings.WebFilterSettings.AllowUsersToConfigure = cbAllowConfigure.Checked;
        }


        public override void EnableControls()
        {
            base.EnableControls();

            // When users may configure, the user-managed text is shown and the heading uses its
            // user-managed label; otherwise the text is hidden and the plain label is used.
            ShowUserManagedText = cbAllowConfigure.Checked;
            if (cbAllowConfigure.Checked)
            {
                lblWebFilteringSettings.Text = StringResources.RES_PC_WebFilteringSettings_UserManagedSettingsLabel;
            }
            else
            {
                lblWebFilteringSettings.Text = StringResources.RES_PC_WebFilteringSettings_SettingsLabel;
            }
        }

        /// <summary>
        /// Returns true when any check box differs from _currentPolicy or the monitored port sets
        /// differ, and returns false whenever _currentPolicy is null.
        /// </summary>
        public override bool IsDirty()
        {
            bool portsChanged = false;

            base.IsDirty();

            if (_currentPolicy != null)
            {
                // The count check catches lists that differ only in length, and the two Contains
                // loops catch a swapped port at equal counts. For example, saved {80, 443, 8080}
                // and local {80, 443, 8081} have equal counts, but 8081 is missing from the saved
                // list, so portsChanged becomes true. Order is ignored, so sorting alone never
                // marks the page dirty.
                if (_currentPolicy.FirewallSettings.WebFilterSettings.MonitoredPorts.Count != _localPolicy.FirewallSettings.WebFilterSettings.MonitoredPorts.Count)
                {
                    portsChanged = true;
                }

                foreach (int port in _localPolicy.FirewallSettings.WebFilterSettings.MonitoredPorts)
                {
                    if (!_currentPolicy.FirewallSettings.WebFilterSettings.MonitoredPorts.Contains(port))
                    {
                        portsChanged = true;
                    }
                }

                foreach (int port in _currentPolicy.FirewallSettings.WebFilterSettings.MonitoredPorts)
                {
                    if (!_localPolicy.FirewallSettings.WebFilterSettings.MonitoredPorts.Contains(port))
                    {
                        portsChanged = true;
                    }
                }

                // Check boxes are compared with the saved policy rather than with _localPolicy, so
                // unsaved box changes count as dirty before SavePolicyValues runs.
                return (
                            _currentPolicy.FirewallSettings.WebFilterSettings.WebFilterEnabled != cbWebFilteringEnabled.Checked ||
                            _currentPolicy.FirewallSettings.WebFilterSettings.FilterPersistentCookies != cbFilterPersistentCookies.Checked ||
                            _currentPolicy.FirewallSettings.WebFilterSettings.FilterSessionCookies != cbFilterSessionCookies.Checked ||
                            _currentPolicy.FirewallSettings.WebFilterSettings.FilterForeignCookies != cbFilterForeignCookies.Checked ||
                            _currentPolicy.FirewallSettings.WebFilterSettings.FilterTraceLocation != cbFilterTraceLocation.Checked ||
                            _currentPolicy.FirewallSettings.WebFilterSettings.LogBlockedConnection != cbLogBlockedConnection.Checked ||
                            _currentPolicy.FirewallSettings.WebFilterSettings.AllowUsersToConfigure != cbAllowConfigure.Checked ||
                            portsChanged
                      );
            }

            return (false);
        }


        private void PC_WebFilteringSettings_VisibleChanged(object sender, EventArgs e)
        {
            // Controls are refreshed each time the page is shown, so the heading again matches the
            // allow-configure box.
            if (!this.DesignMode && Visible)
            {
                EnableControls();
            }
        }

        private void btnAddPort_Click(object sender, EventArgs e)
        {
            using (Dialogs.AddPortPrompt prompt = new Dialogs.AddPortPrompt())
            {
                // A cancelled dialog or a negative port adds nothing; port 0 passes this check.
                if ((DialogResult.OK == prompt.ShowDialog()) && (prompt.NewPort > -1))
                {
                    // A port above 65535 only raises a warning. A port already in the list is
                    // skipped without notice, so this path never adds duplicates.
                    if (prompt.NewPort > 65535)
                    {
                        MessageBox.Show(StringResources.RES_PC_WebFilterSeetings_PortTooHighWarning, StringResources.RES_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    } else if (!_localPolicy.FirewallSettings.WebFilterSettings.MonitoredPorts.Contains(prompt.NewPort))
                    {
                        _localPolicy.FirewallSettings.WebFilterSettings.MonitoredPorts.Add(prompt.NewPort);
                        // Re-sorting puts the new port in its ascending place before the bound
                        // list box is refreshed.
                        _localPolicy.FirewallSettings.WebFilterSettings.MonitoredPorts.Sort();
                        ((CurrencyManager)this.listboxPorts.BindingContext[this.listboxPorts.DataSource]).Refresh();
                    }
                }
            }
        }


        private void listboxPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ports 80 and 443 cannot be removed, so the remove button is disabled while either
            // one is selected. With no selection, the button keeps its last state.
            if (this.listboxPorts.SelectedValue != null)
            {
                // The selected value is parsed from its text form, so the bound list must hold
                // integers.
                int selectedPort = int.Parse(this.listboxPorts.SelectedValue.ToString());
                if ((selectedPort == 80) || (selectedPort == 443))
                {
                    this.btnRemovePort.Enabled = false;
                }
                else
                {
                    this.btnRemovePort.Enabled = true;
                }
            }
        }

        private void btnRemovePort_Click(object sender, EventArgs e)
        {
            if (this.listboxPorts.SelectedValue != null)
            {
                int selectedPort = int.Parse(this.listboxPorts.SelectedValue.ToString());

                // Ports 80 and 443 are skipped here as well, so they stay even if the button is
                // enabled when this runs. For example, selecting 8080 removes it and refreshes the
                // list, while selecting 443 does nothing.
                switch (selectedPort)
                {
                    case 80:
                    case 443:
                        break;
                    default:
                        _localPolicy.FirewallSettings.WebFilterSettings.MonitoredPorts.Remove(selectedPort);
                        ((CurrencyManager)this.listboxPorts.BindingContext[this.listboxPorts.DataSource]).Refresh();
                        break;
                }
            }
        }

        private void cbAllowConfigure_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the box updates the heading and user-managed text at once, before any save.
            this.EnableControls();
        }
    }
}
