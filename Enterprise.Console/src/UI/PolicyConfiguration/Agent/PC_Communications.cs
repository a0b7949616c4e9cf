/*
 * Runs a WinForms policy page for agent communication settings: heartbeat intervals, the agent
 * inactivity timeout, removal of inactive or shut-down agents, the policy and update server
 * addresses, and two site server options. LoadPolicyValues calls ResetPolicyValues, which copies
 * _currentPolicy into the controls and then calls EnableControls to show, hide and stack the
 * groups for the policy type. SavePolicyValues writes the controls into _localPolicy, and IsDirty
 * compares them with _currentPolicy. Three event handlers keep the inactivity timeout at no less
 * than three times the hello interval. The two server name fields share one Validating handler,
 * which checks the text's format and asks for confirmation when it differs from the address in
 * SALC.VssConfig.
 */
using System;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using ZENVIVIO.Business.CommonUI.Help;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Enterprise.Console.UI.PolicyConfiguration.Agent
{
    /// <summary>
    /// Builds on PC_BasePolicyControl and uses its _localPolicy, _currentPolicy, lblPageTitle and
    /// pb32x32. Each override calls its base method before doing its own work.
    /// </summary>
    public class PC_Communications : PC_BasePolicyControl
    {
        /// <summary>
        /// Dispose disposes this container when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblIntervals;
        private DevExpress.XtraEditors.LabelControl lblHelloInterval;
        private DevExpress.XtraEditors.LabelControl lblContactRetryInterval;
        /// <summary>
        /// Integer spin editor limited to 1 through 10080. Any change to it resets the inactivity
        /// timeout to three times its value.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtHelloInterval;
        /// <summary>
        /// Integer spin editor limited to 1 through 365.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtContactRetryInterval;
        private DevExpress.XtraEditors.LabelControl lblUpdateServerName;
        /// <summary>
        /// Limited to 1 through 65535, so the int cast in SavePolicyValues and IsDirty always fits.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtUpdateServerPort;
        /// <summary>
        /// At most 255 characters. It uses the same Validating handler as txtPolicyServiceName.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtUpdateServerName;
        private DevExpress.XtraEditors.LabelControl lblUpdateServerPort;
        /// <summary>
        /// Hidden for global policies. In the other layouts it is the anchor the rest of the groups
        /// are stacked under.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpAgentHeartbeat;
        private DevExpress.XtraEditors.GroupControl grpUpdateServer;
        private DevExpress.XtraEditors.GroupControl grpAgentInteractions;
        private DevExpress.XtraEditors.LabelControl lblSiteServerSettings;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.CheckEdit cbNotifyAgentsOfPendingWork;
        private DevExpress.XtraEditors.CheckEdit cbArchiveAgentEventFiles;
        private DevExpress.XtraEditors.GroupControl grpAgentCommon;
        /// <summary>
        /// Limited to 7 through 3650 days, the same range as txtRemoveInactiveAgentsInDays.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtRemoveShutdownedAgentsInDays;
        private DevExpress.XtraEditors.CheckEdit cbRemoveShutdownedAgents;
        private DevExpress.XtraEditors.SpinEdit txtRemoveInactiveAgentsInDays;
        private DevExpress.XtraEditors.CheckEdit cbRemoveInactiveAgents;
        /// <summary>
        /// Limited to 3 through 30240, exactly three times the hello interval range, so the 3x
        /// value the handlers write always fits.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtAgentInactivityTimeoutInMinutes;
        private DevExpress.XtraEditors.LabelControl lblAgentInactivityTimeoutInMinutes;
        private DevExpress.XtraEditors.GroupControl grpServer;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl lblPolicyServer;
        /// <summary>
        /// Limited to 1 through 65535, the same as the update server port.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtPolicyServicePort;
        private DevExpress.XtraEditors.LabelControl lblServersTitle;
        private DevExpress.XtraEditors.LabelControl lblPolicyServerPort;
        private DevExpress.XtraEditors.TextEdit txtPolicyServiceName;
        /// <summary>
        /// Toggles whether the update server name and port can be edited.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbPreferInternetAsUpdateSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        //Help Topic
        public override HelpTopicEnum HelpTopic
        {
            // Reads _localPolicy, so a policy must be loaded before the help topic is requested.
            get
            {
                // Datacenter policies open a different help topic from all other policy types.
                if (_localPolicy.PolicyType == (int)PolicyTypes.PolicyType.DataCenter)
                {
                    return HelpTopicEnum.HELP_POLICY_AGENT_COMMUNICATION;
                }
                else
                {
                    return HelpTopicEnum.HELP_POLICY_AGENT_COMMUNICATION;
                }
            }
        }

        /// <summary>
        /// InitializeComponent creates the controls and wires up every event handler, so it must
        /// run before anything touches a control.
        /// </summary>
        public PC_Communications()
        {
            InitializeComponent();

            // Resource strings are not loaded in the designer.
            if (!this.DesignMode)
            {
                lblPageTitle.Text = StringResources.RES_PC_Communications_PageTitle;
            }
        }

        #region Control Events
        /// <summary>
        /// Sets the page icon once the control loads. The empty context menus cover only the
        /// editors and checkboxes listed below.
        /// </summary>
        private void PC_Communications_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                pb32x32.Image = Brand.AgentCommunication32;

                //prevent the right click from showing cut/paste etc
                txtHelloInterval.ContextMenuStrip = new ContextMenuStrip();
                txtContactRetryInterval.ContextMenuStrip = new ContextMenuStrip();
                txtAgentInactivityTimeoutInMinutes.ContextMenuStrip = new ContextMenuStrip();
                cbRemoveInactiveAgents.ContextMenuStrip = new ContextMenuStrip();
                txtRemoveInactiveAgentsInDays.ContextMenuStrip = new ContextMenuStrip();
                cbRemoveShutdownedAgents.ContextMenuStrip = new ContextMenuStrip();
                txtRemoveShutdownedAgentsInDays.ContextMenuStrip = new ContextMenuStrip();
                txtPolicyServiceName.ContextMenuStrip = new ContextMenuStrip();
                txtPolicyServicePort.ContextMenuStrip = new ContextMenuStrip();
                txtUpdateServerName.ContextMenuStrip = new ContextMenuStrip();
                txtUpdateServerPort.ContextMenuStrip = new ContextMenuStrip();
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Loading and resetting share one path, so the first load fills the controls in the same
        /// way as a later reset.
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            ResetPolicyValues();
        }

        /// <summary>
        /// Copies _currentPolicy into the controls. If the stored timeout is below three times the
        /// hello interval, for example hello 10 with timeout 20, the handlers leave 30 showing and
        /// IsDirty then reports a change.
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            // Values are read from _currentPolicy but written to _localPolicy in SavePolicyValues.
            // IsDirty compares the controls against _currentPolicy.
            txtHelloInterval.Value = _currentPolicy.AgentSettings.HelloInterval;
            txtContactRetryInterval.Value = _currentPolicy.AgentSettings.ContactRetryInterval;
            cbRemoveInactiveAgents.Checked = _currentPolicy.SiteServiceSettings.RemoveInactiveAgents;
            txtRemoveInactiveAgentsInDays.Value = _currentPolicy.SiteServiceSettings.RemoveInactiveAgentsInDays;
            cbRemoveShutdownedAgents.Checked = _currentPolicy.SiteServiceSettings.RemoveShutdownedAgents;
            txtRemoveShutdownedAgentsInDays.Value = _currentPolicy.SiteServiceSettings.RemoveShutdownedAgentsInDays;
            cbArchiveAgentEventFiles.Checked = _currentPolicy.SiteServiceSettings.ArchiveAgentEventFiles;
            cbNotifyAgentsOfPendingWork.Checked = _currentPolicy.SiteServiceSettings.NotifyAgentsOfPendingWork;
            txtPolicyServiceName.Text = _currentPolicy.Servers.PolicyServiceName;
            txtPolicyServicePort.Value = _currentPolicy.Servers.PolicyServicePort;
            txtUpdateServerName.Text = _currentPolicy.Servers.UpdateServiceName;
            cbPreferInternetAsUpdateSource.Checked = _currentPolicy.Servers.PreferInternetForUpdates;
            txtUpdateServerPort.Value = _currentPolicy.Servers.UpdateServicePort;
            // This must stay after the hello interval assignment. Setting the hello interval
            // overwrites the timeout with 3x, so loading the timeout last keeps the stored value
            // as long as it is at least that large.
            txtAgentInactivityTimeoutInMinutes.Value = _currentPolicy.SiteServiceSettings.AgentInactivityTimeoutInMinutes;
            // Runs last so that the layout and the enabled state of the update server fields match
            // the prefer-internet value that was just loaded.
            EnableControls();
        }

        /// <summary>
        /// Writes to _localPolicy, not to _currentPolicy, so IsDirty still compares against the
        /// values as they were before the save.
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            // The spin editors are integer-only, so the cast from decimal drops nothing.
            _localPolicy.AgentSettings.HelloInterval = (int)txtHelloInterval.Value;
            _localPolicy.AgentSettings.ContactRetryInterval = (int)txtContactRetryInterval.Value;
            // Both names are trimmed here in the same way as in IsDirty, so leading or trailing
            // spaces never reach the policy.
            _localPolicy.Servers.PolicyServiceName = txtPolicyServiceName.Text.Trim();
            _localPolicy.Servers.PolicyServicePort = (int)txtPolicyServicePort.Value;
            _localPolicy.Servers.UpdateServiceName = txtUpdateServerName.Text.Trim();
            _localPolicy.Servers.PreferInternetForUpdates = cbPreferInternetAsUpdateSource.Checked;
            _localPolicy.Servers.UpdateServicePort = (int)txtUpdateServerPort.Value;
            _localPolicy.SiteServiceSettings.AgentInactivityTimeoutInMinutes = (int)txtAgentInactivityTimeoutInMinutes.Value;
            _localPolicy.SiteServiceSettings.RemoveInactiveAgents = cbRemoveInactiveAgents.Checked;
            _localPolicy.SiteServiceSettings.RemoveInactiveAgentsInDays = (int)txtRemoveInactiveAgentsInDays.Value;
            _localPolicy.SiteServiceSettings.RemoveShutdownedAgents = cbRemoveShutdownedAgents.Checked;
            _localPolicy.SiteServiceSettings.RemoveShutdownedAgentsInDays = (int)txtRemoveShutdownedAgentsInDays.Value;
            _localPolicy.SiteServiceSettings.ArchiveAgentEventFiles = cbArchiveAgentEventFiles.Checked;
            _localPolicy.SiteServiceSettings.NotifyAgentsOfPendingWork = cbNotifyAgentsOfPendingWork.Checked;
        }

        /// <summary>
        /// Decides visibility and vertical position from _localPolicy's type. Each Top is computed
        /// from the group placed above it, so these assignments must keep their order.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();
            this.SuspendLayout();
            // Layout is suspended while several groups are hidden and moved, then resumed once at
            // the end.
            bool isDataCenter = _localPolicy.PolicyType == (int)PolicyTypes.PolicyType.DataCenter;
            bool isGlobal = _localPolicy.PolicyType == (int)PolicyTypes.PolicyType.Global;

            // The global policy hides the heartbeat group. The datacenter policy hides the update
            // server group and the pending-work option.
            grpAgentHeartbeat.Visible = !isGlobal;
            // The update server group is shown only when the policy is neither global nor
            // datacenter.
            grpUpdateServer.Visible = !isGlobal && !isDataCenter;
            cbNotifyAgentsOfPendingWork.Visible = !isDataCenter;

            //datacenter policy
            if (isDataCenter)
            {
                // Groups are stacked top to bottom, each placed directly under the previous one.
                // Heartbeat, common, server, then interactions.
                grpAgentCommon.Top = grpAgentHeartbeat.Top + grpAgentHeartbeat.Height;
                grpServer.Top = grpAgentCommon.Top + grpAgentCommon.Height;
                grpAgentInteractions.Top = grpServer.Top + grpServer.Height;
            }
            else if (isGlobal)//global policy
            {
                // With the heartbeat group hidden, the common group takes over its position so no
                // gap is left.
                grpAgentCommon.Top = grpAgentHeartbeat.Location.Y;
                // The update server group is hidden here, so the interactions group follows the
                // server group directly.
                grpServer.Top = grpAgentCommon.Top + grpAgentCommon.Height;
                grpAgentInteractions.Top = grpServer.Top + grpServer.Height;
            }
            else
            {
                // Only the standard policy shows the update server group. Its name and port are
                // editable only when the internet is not preferred as the update source.
                EnableUpdateServerControls(!cbPreferInternetAsUpdateSource.Checked);
                // Measured from the heartbeat group's Top plus its Height, so the common group
                // sits directly below it.
                grpAgentCommon.Top = grpAgentHeartbeat.Top + grpAgentHeartbeat.Height;
                grpServer.Top = grpAgentCommon.Top + grpAgentCommon.Height;
                // The update server group sits between the server and interactions groups here, so
                // the interactions group is placed after it.
                grpUpdateServer.Top = grpServer.Top + grpServer.Height;
                grpAgentInteractions.Top = grpUpdateServer.Top + grpUpdateServer.Height;
            }
            // Passing true forces one layout pass that applies all of the moves made above.
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Called from EnableControls for standard policies and from the prefer-internet checkbox
        /// handler.
        /// </summary>
        private void EnableUpdateServerControls(bool enabled)
        {
            txtUpdateServerName.Enabled = enabled;
            txtUpdateServerPort.Enabled = enabled;
        }

        /// <summary>
        /// Returns true as soon as any one of the fourteen values differs from _currentPolicy.
        /// These are the same fourteen fields SavePolicyValues writes, converted in the same way.
        /// </summary>
        public override bool IsDirty()
        {
            base.IsDirty();
            // Names are trimmed before comparing, the same way they are trimmed on save, so
            // surrounding spaces alone do not mark the page dirty. With no current policy the page
            // is never dirty.
            return _currentPolicy != null &&
                (_currentPolicy.AgentSettings.HelloInterval != (int)txtHelloInterval.Value ||
                _currentPolicy.AgentSettings.ContactRetryInterval != (int)txtContactRetryInterval.Value ||
                _currentPolicy.Servers.PolicyServiceName != txtPolicyServiceName.Text.Trim() ||
                _currentPolicy.Servers.PolicyServicePort != (int)txtPolicyServicePort.Value ||
                _currentPolicy.Servers.UpdateServiceName != txtUpdateServerName.Text.Trim() ||
                _currentPolicy.Servers.PreferInternetForUpdates != cbPreferInternetAsUpdateSource.Checked ||
                _currentPolicy.Servers.UpdateServicePort != (int)txtUpdateServerPort.Value ||
                _currentPolicy.SiteServiceSettings.RemoveShutdownedAgents != cbRemoveShutdownedAgents.Checked ||
                _currentPolicy.SiteServiceSettings.RemoveShutdownedAgentsInDays != (int)txtRemoveShutdownedAgentsInDays.Value ||
                _currentPolicy.SiteServiceSettings.RemoveInactiveAgentsInDays != (int)txtRemoveInactiveAgentsInDays.Value ||
                _currentPolicy.SiteServiceSettings.RemoveInactiveAgents != cbRemoveInactiveAgents.Checked ||
                _currentPolicy.SiteServiceSettings.ArchiveAgentEventFiles != cbArchiveAgentEventFiles.Checked ||
                _currentPolicy.SiteServiceSettings.NotifyAgentsOfPendingWork != cbNotifyAgentsOfPendingWork.Checked ||
                _currentPolicy.SiteServiceSettings.AgentInactivityTimeoutInMinutes != (int)txtAgentInactivityTimeoutInMinutes.Value);
        }

        /// <summary>
        /// This replaces any timeout the user has entered. Setting hello to 20 makes the timeout
        /// 60, even if it was 100 before. The largest possible result, 30240, equals the timeout's
        /// maximum.
        /// </summary>
        private void txtHelloInterval_EditValueChanged(object sender, EventArgs e)
        {
            //update the countdown interval with the ratio 1:3
            txtAgentInactivityTimeoutInMinutes.Value = txtHelloInterval.Value * 3;
        }

        /// <summary>
        /// Parses the proposed value as text, so it compares the same number the editor is about to
        /// accept.
        /// </summary>
        private void txtAgentInactivityTimeoutInMinutes_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Rejects any typed timeout below three times the hello interval and keeps the old
            // value. With a hello interval of 10, typing 25 is refused and 30 stays.
            if ((txtHelloInterval.Value * 3) > decimal.Parse(e.NewValue.ToString()))
            {
                // Cancelling stops the change, and restoring the old value keeps the editor's text
                // in step with it.
                e.Cancel = true;
                e.NewValue = e.OldValue;
            }
        }

        /// <summary>
        /// Writing Value here raises this event again, but the new value is no longer below the
        /// limit, so the recursion stops after one step. With hello 10, a timeout of 25 becomes 30.
        /// </summary>
        private void txtAgentInactivityTimeoutInMinutes_EditValueChanged(object sender, System.EventArgs e)
        {
            // Second guard for values that bypass the Changing event. It lifts the timeout back to
            // 3x the hello interval.
            if((txtHelloInterval.Value * 3) > txtAgentInactivityTimeoutInMinutes.Value)
            {
                txtAgentInactivityTimeoutInMinutes.Value = 3 * txtHelloInterval.Value;
            }
        }
        /// <summary>
        /// Runs two checks in sequence. The first is a format check that reverts bad text to the
        /// stored value. The second compares the text with the configured service address and asks
        /// the user when it differs.
        /// </summary>
        private void txtServiceName_Validating(object sender, CancelEventArgs e)
        {
            // The sender is one of the two server name TextEdits, because only they subscribe to
            // this handler.
            TextEdit te = sender as TextEdit;
            // The same handler serves both server name fields. The sender decides which saved
            // value to restore and which caption to show.
            string serviceHostName = te.Text.Trim();
            IPAddress address = null;

            // A successful parse accepts both IPv4 and IPv6 text.
            bool isIpAddress = IPAddress.TryParse(serviceHostName, out address);
            // Fully qualified name: 1 to 254 characters in total and labels of 1 to 63 characters.
            // A label may not start with a hyphen or be digits followed by a dot, and may not end
            // with a hyphen. The last label must be at least two letters.
            bool isFQN = Regex.IsMatch(serviceHostName, @"(?=^.{1,254}$)(^(?:(?!\d+\.|-)[a-zA-Z0-9_\-]{1,63}(?<!-)\.?)+(?:[a-zA-Z]{2,})$)");
            // Single-label host name with no dots, for example "srv01".
            bool isHostName = Regex.IsMatch(serviceHostName, @"^[a-zA-Z0-9_\-]{1,63}$");
            // Chooses which stored name to restore and which caption the confirmation box uses.
            bool isUpdateServiceName = te == txtUpdateServerName;

            //invalid address
            if (!isIpAddress && !isFQN && !isHostName)
            {
                // Shown when the text is none of the three accepted forms, including when it is
                // empty.
                XtraMessageBox.Show(this, StringResources.ServiceNameCannotBeValidated, StringResources.RES_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Reverts to the value from the loaded policy, not the last typed text, so the
                // field returns to what is stored.
                te.Text = isUpdateServiceName ? _currentPolicy.Servers.UpdateServiceName : _currentPolicy.Servers.PolicyServiceName;
                te.Focus();
            }

            //check if the service name is still the same as what the user configured
            if ((isFQN && serviceHostName != SALC.VssConfig.ServiceFQN) ||
                (IsIPDifferentFromConfig(serviceHostName, SALC.VssConfig.ServiceIp, SALC.VssConfig.ServiceIPv6)) ||
                (isHostName && !SALC.VssConfig.ServiceFQN.StartsWith(serviceHostName + ".")))
            {
                // A prompt appears for an FQN other than the configured one, an IP that differs
                // from the configured address of its family, or a single-label name that is not
                // the first label of the configured FQN. Typing only that first label passes
                // without a prompt. Answering No restores the stored value; answering Yes keeps
                // the typed text.
                if (XtraMessageBox.Show(this, string.Format(StringResources.ConfirmServerAddress, serviceHostName), isUpdateServiceName ? StringResources.UpdateServer : StringResources.PolicyServer, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    // Restores the value from _currentPolicy, not from the last text that passed
                    // validation.
                    te.Text = isUpdateServiceName ? _currentPolicy.Servers.UpdateServiceName : _currentPolicy.Servers.PolicyServiceName;
                    te.Focus();
                }
            }
        }

        /// <summary>
        /// Returns true only for a parseable IP whose family's configured address differs. Non-IP
        /// text always returns false, so host names are judged by the other two checks. The parsed
        /// form is compared, so differently written IPv6 forms of one address compare equal.
        /// </summary>
        private bool IsIPDifferentFromConfig(string ip, string configIPv4, string configIPv6)
        {
            IPAddress address = null;

            // Text that fails to parse skips both family checks and falls through to return false.
            if (IPAddress.TryParse(ip, out address))
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    // ToString produces the canonical form of the address, which is compared as
                    // plain text with the configured string.
                    return address.ToString() != configIPv4;
                }
                else if (address.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    return address.ToString() != configIPv6;
                }
            }

            return false;
        }

        /// <summary>
        /// CheckedChanged also fires when ResetPolicyValues changes Checked, so the enabled state
        /// follows a load as well as a click.
        /// </summary>
        private void cbPreferInternetAsUpdateSource_CheckedChanged(object sender, EventArgs e)
        {
            // Checking "prefer internet" disables the update server name and port.
            EnableUpdateServerControls(!((CheckEdit)sender).Checked);
        }

        #endregion

        /// <summary>
        /// Standard dispose pattern. The base Dispose runs last, so the base class cleans up after
        /// the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_Communications));
            this.lblIntervals = new DevExpress.XtraEditors.LabelControl();
            this.lblHelloInterval = new DevExpress.XtraEditors.LabelControl();
            this.lblContactRetryInterval = new DevExpress.XtraEditors.LabelControl();
            this.txtHelloInterval = new DevExpress.XtraEditors.SpinEdit();
            this.txtContactRetryInterval = new DevExpress.XtraEditors.SpinEdit();
            this.lblUpdateServerName = new DevExpress.XtraEditors.LabelControl();
            this.txtUpdateServerPort = new DevExpress.XtraEditors.SpinEdit();
            this.txtUpdateServerName = new DevExpress.XtraEditors.TextEdit();
            this.lblUpdateServerPort = new DevExpress.XtraEditors.LabelControl();
            this.grpAgentHeartbeat = new DevExpress.XtraEditors.GroupControl();
            this.grpUpdateServer = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbPreferInternetAsUpdateSource = new DevExpress.XtraEditors.CheckEdit();
            this.grpAgentInteractions = new DevExpress.XtraEditors.GroupControl();
            this.lblSiteServerSettings = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbNotifyAgentsOfPendingWork = new DevExpress.XtraEditors.CheckEdit();
            this.cbArchiveAgentEventFiles = new DevExpress.XtraEditors.CheckEdit();
            this.grpAgentCommon = new DevExpress.XtraEditors.GroupControl();
            this.txtRemoveShutdownedAgentsInDays = new DevExpress.XtraEditors.SpinEdit();
            this.cbRemoveShutdownedAgents = new DevExpress.XtraEditors.CheckEdit();
            this.txtRemoveInactiveAgentsInDays = new DevExpress.XtraEditors.SpinEdit();
            this.cbRemoveInactiveAgents = new DevExpress.XtraEditors.CheckEdit();
            this.txtAgentInactivityTimeoutInMinutes = new DevExpress.XtraEditors.SpinEdit();
            this.lblAgentInactivityTimeoutInMinutes = new DevExpress.XtraEditors.LabelControl();
            this.grpServer = new DevExpress.XtraEditors.GroupControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblPolicyServer = new DevExpress.XtraEditors.LabelControl();
            this.txtPolicyServicePort = new DevExpress.XtraEditors.SpinEdit();
            this.lblServersTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblPolicyServerPort = new DevExpress.XtraEditors.LabelControl();
            this.txtPolicyServiceName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHelloInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactRetryInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateServerPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateServerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAgentHeartbeat)).BeginInit();
            this.grpAgentHeartbeat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpUpdateServer)).BeginInit();
            this.grpUpdateServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPreferInternetAsUpdateSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAgentInteractions)).BeginInit();
            this.grpAgentInteractions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbNotifyAgentsOfPendingWork.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbArchiveAgentEventFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAgentCommon)).BeginInit();
            this.grpAgentCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoveShutdownedAgentsInDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRemoveShutdownedAgents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoveInactiveAgentsInDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRemoveInactiveAgents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentInactivityTimeoutInMinutes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpServer)).BeginInit();
            this.grpServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolicyServicePort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolicyServiceName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // lblIntervals
            // 
            this.lblIntervals.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblIntervals.Appearance.Font")));
            resources.ApplyResources(this.lblIntervals, "lblIntervals");
            this.lblIntervals.Name = "lblIntervals";
            // 
            // lblHelloInterval
            // 
            resources.ApplyResources(this.lblHelloInterval, "lblHelloInterval");
            this.lblHelloInterval.Name = "lblHelloInterval";
            // 
            // lblContactRetryInterval
            // 
            resources.ApplyResources(this.lblContactRetryInterval, "lblContactRetryInterval");
            this.lblContactRetryInterval.Name = "lblContactRetryInterval";
            // 
            // txtHelloInterval
            // 
            resources.ApplyResources(this.txtHelloInterval, "txtHelloInterval");
            this.txtHelloInterval.Name = "txtHelloInterval";
            this.txtHelloInterval.Properties.IsFloatValue = false;
            this.txtHelloInterval.Properties.Mask.EditMask = resources.GetString("txtHelloInterval.Properties.Mask.EditMask");
            this.txtHelloInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtHelloInterval.Properties.Mask.MaskType")));
            this.txtHelloInterval.Properties.MaxLength = 5;
            this.txtHelloInterval.Properties.MaxValue = new decimal(new int[] {
            10080,
            0,
            0,
            0});
            this.txtHelloInterval.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtHelloInterval.Properties.NullValuePrompt = resources.GetString("txtHelloInterval.Properties.NullValuePrompt");
            this.txtHelloInterval.EditValueChanged += new System.EventHandler(this.txtHelloInterval_EditValueChanged);
            // 
            // txtContactRetryInterval
            // 
            resources.ApplyResources(this.txtContactRetryInterval, "txtContactRetryInterval");
            this.txtContactRetryInterval.Name = "txtContactRetryInterval";
            this.txtContactRetryInterval.Properties.IsFloatValue = false;
            this.txtContactRetryInterval.Properties.Mask.EditMask = resources.GetString("txtContactRetryInterval.Properties.Mask.EditMask");
            this.txtContactRetryInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtContactRetryInterval.Properties.Mask.MaskType")));
            this.txtContactRetryInterval.Properties.MaxLength = 3;
            this.txtContactRetryInterval.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.txtContactRetryInterval.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtContactRetryInterval.Properties.NullValuePrompt = resources.GetString("txtContactRetryInterval.Properties.NullValuePrompt");
            // 
            // lblUpdateServerName
            // 
            resources.ApplyResources(this.lblUpdateServerName, "lblUpdateServerName");
            this.lblUpdateServerName.Name = "lblUpdateServerName";
            // 
            // txtUpdateServerPort
            // 
            resources.ApplyResources(this.txtUpdateServerPort, "txtUpdateServerPort");
            this.txtUpdateServerPort.Name = "txtUpdateServerPort";
            this.txtUpdateServerPort.Properties.IsFloatValue = false;
            this.txtUpdateServerPort.Properties.Mask.EditMask = resources.GetString("txtUpdateServerPort.Properties.Mask.EditMask");
            this.txtUpdateServerPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtUpdateServerPort.Properties.Mask.MaskType")));
            this.txtUpdateServerPort.Properties.MaxLength = 5;
            this.txtUpdateServerPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txtUpdateServerPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtUpdateServerPort.Properties.NullValuePrompt = resources.GetString("txtUpdateServerPort.Properties.NullValuePrompt");
            // 
            // txtUpdateServerName
            // 
            resources.ApplyResources(this.txtUpdateServerName, "txtUpdateServerName");
            this.txtUpdateServerName.Name = "txtUpdateServerName";
            this.txtUpdateServerName.Properties.Mask.EditMask = resources.GetString("txtUpdateServerName.Properties.Mask.EditMask");
            this.txtUpdateServerName.Properties.MaxLength = 255;
            this.txtUpdateServerName.Properties.NullValuePrompt = resources.GetString("txtUpdateServerName.Properties.NullValuePrompt");
            this.txtUpdateServerName.Validating += new System.ComponentModel.CancelEventHandler(this.txtServiceName_Validating);
            // 
            // lblUpdateServerPort
            // 
            resources.ApplyResources(this.lblUpdateServerPort, "lblUpdateServerPort");
            this.lblUpdateServerPort.Name = "lblUpdateServerPort";
            // 
            // grpAgentHeartbeat
            // 
            this.grpAgentHeartbeat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpAgentHeartbeat.Controls.Add(this.txtHelloInterval);
            this.grpAgentHeartbeat.Controls.Add(this.lblContactRetryInterval);
            this.grpAgentHeartbeat.Controls.Add(this.lblHelloInterval);
            this.grpAgentHeartbeat.Controls.Add(this.txtContactRetryInterval);
            resources.ApplyResources(this.grpAgentHeartbeat, "grpAgentHeartbeat");
            this.grpAgentHeartbeat.Name = "grpAgentHeartbeat";
            this.grpAgentHeartbeat.ShowCaption = false;
            // 
            // grpUpdateServer
            // 
            this.grpUpdateServer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpUpdateServer.Controls.Add(this.labelControl3);
            this.grpUpdateServer.Controls.Add(this.labelControl2);
            this.grpUpdateServer.Controls.Add(this.labelControl1);
            this.grpUpdateServer.Controls.Add(this.cbPreferInternetAsUpdateSource);
            this.grpUpdateServer.Controls.Add(this.lblUpdateServerName);
            this.grpUpdateServer.Controls.Add(this.lblUpdateServerPort);
            this.grpUpdateServer.Controls.Add(this.txtUpdateServerName);
            this.grpUpdateServer.Controls.Add(this.txtUpdateServerPort);
            resources.ApplyResources(this.grpUpdateServer, "grpUpdateServer");
            this.grpUpdateServer.Name = "grpUpdateServer";
            this.grpUpdateServer.ShowCaption = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // cbPreferInternetAsUpdateSource
            // 
            resources.ApplyResources(this.cbPreferInternetAsUpdateSource, "cbPreferInternetAsUpdateSource");
            this.cbPreferInternetAsUpdateSource.Name = "cbPreferInternetAsUpdateSource";
            this.cbPreferInternetAsUpdateSource.Properties.Caption = resources.GetString("cbPreferInternetAsUpdateSource.Properties.Caption");
            this.cbPreferInternetAsUpdateSource.CheckedChanged += new System.EventHandler(this.cbPreferInternetAsUpdateSource_CheckedChanged);
            // 
            // grpAgentInteractions
            // 
            this.grpAgentInteractions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpAgentInteractions.Controls.Add(this.lblSiteServerSettings);
            this.grpAgentInteractions.Controls.Add(this.groupBox1);
            this.grpAgentInteractions.Controls.Add(this.cbNotifyAgentsOfPendingWork);
            this.grpAgentInteractions.Controls.Add(this.cbArchiveAgentEventFiles);
            resources.ApplyResources(this.grpAgentInteractions, "grpAgentInteractions");
            this.grpAgentInteractions.Name = "grpAgentInteractions";
            this.grpAgentInteractions.ShowCaption = false;
            // 
            // lblSiteServerSettings
            // 
            this.lblSiteServerSettings.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSiteServerSettings.Appearance.Font")));
            resources.ApplyResources(this.lblSiteServerSettings, "lblSiteServerSettings");
            this.lblSiteServerSettings.Name = "lblSiteServerSettings";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbNotifyAgentsOfPendingWork
            // 
            resources.ApplyResources(this.cbNotifyAgentsOfPendingWork, "cbNotifyAgentsOfPendingWork");
            this.cbNotifyAgentsOfPendingWork.Name = "cbNotifyAgentsOfPendingWork";
            this.cbNotifyAgentsOfPendingWork.Properties.Caption = resources.GetString("cbNotifyAgentsOfPendingWork.Properties.Caption");
            // 
            // cbArchiveAgentEventFiles
            // 
            resources.ApplyResources(this.cbArchiveAgentEventFiles, "cbArchiveAgentEventFiles");
            this.cbArchiveAgentEventFiles.Name = "cbArchiveAgentEventFiles";
            this.cbArchiveAgentEventFiles.Properties.Caption = resources.GetString("cbArchiveAgentEventFiles.Properties.Caption");
            // 
            // grpAgentCommon
            // 
            this.grpAgentCommon.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpAgentCommon.Controls.Add(this.txtRemoveShutdownedAgentsInDays);
            this.grpAgentCommon.Controls.Add(this.cbRemoveShutdownedAgents);
            this.grpAgentCommon.Controls.Add(this.txtRemoveInactiveAgentsInDays);
            this.grpAgentCommon.Controls.Add(this.cbRemoveInactiveAgents);
            this.grpAgentCommon.Controls.Add(this.txtAgentInactivityTimeoutInMinutes);
            this.grpAgentCommon.Controls.Add(this.lblAgentInactivityTimeoutInMinutes);
            resources.ApplyResources(this.grpAgentCommon, "grpAgentCommon");
            this.grpAgentCommon.Name = "grpAgentCommon";
            this.grpAgentCommon.ShowCaption = false;
            // 
            // txtRemoveShutdownedAgentsInDays
            // 
            resources.ApplyResources(this.txtRemoveShutdownedAgentsInDays, "txtRemoveShutdownedAgentsInDays");
            this.txtRemoveShutdownedAgentsInDays.Name = "txtRemoveShutdownedAgentsInDays";
            this.txtRemoveShutdownedAgentsInDays.Properties.IsFloatValue = false;
            this.txtRemoveShutdownedAgentsInDays.Properties.Mask.EditMask = resources.GetString("txtRemoveShutdownedAgentsInDays.Properties.Mask.EditMask");
            this.txtRemoveShutdownedAgentsInDays.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRemoveShutdownedAgentsInDays.Properties.Mask.MaskType")));
            this.txtRemoveShutdownedAgentsInDays.Properties.MaxValue = new decimal(new int[] {
            3650,
            0,
            0,
            0});
            this.txtRemoveShutdownedAgentsInDays.Properties.MinValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.txtRemoveShutdownedAgentsInDays.Properties.NullValuePrompt = resources.GetString("txtRemoveShutdownedAgentsInDays.Properties.NullValuePrompt");
            // 
            // cbRemoveShutdownedAgents
            // 
            resources.ApplyResources(this.cbRemoveShutdownedAgents, "cbRemoveShutdownedAgents");
            this.cbRemoveShutdownedAgents.Name = "cbRemoveShutdownedAgents";
            this.cbRemoveShutdownedAgents.Properties.Caption = resources.GetString("cbRemoveShutdownedAgents.Properties.Caption");
            // 
            // txtRemoveInactiveAgentsInDays
            // 
            resources.ApplyResources(this.txtRemoveInactiveAgentsInDays, "txtRemoveInactiveAgentsInDays");
            this.txtRemoveInactiveAgentsInDays.Name = "txtRemoveInactiveAgentsInDays";
            this.txtRemoveInactiveAgentsInDays.Properties.IsFloatValue = false;
            this.txtRemoveInactiveAgentsInDays.Properties.Mask.EditMask = resources.GetString("txtRemoveInactiveAgentsInDays.Properties.Mask.EditMask");
            this.txtRemoveInactiveAgentsInDays.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRemoveInactiveAgentsInDays.Properties.Mask.MaskType")));
            this.txtRemoveInactiveAgentsInDays.Properties.MaxValue = new decimal(new int[] {
            3650,
            0,
            0,
            0});
            this.txtRemoveInactiveAgentsInDays.Properties.MinValue = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.txtRemoveInactiveAgentsInDays.Properties.NullValuePrompt = resources.GetString("txtRemoveInactiveAgentsInDays.Properties.NullValuePrompt");
            // 
            // cbRemoveInactiveAgents
            // 
            resources.ApplyResources(this.cbRemoveInactiveAgents, "cbRemoveInactiveAgents");
            this.cbRemoveInactiveAgents.Name = "cbRemoveInactiveAgents";
            this.cbRemoveInactiveAgents.Properties.Caption = resources.GetString("cbRemoveInactiveAgents.Properties.Caption");
            // 
            // txtAgentInactivityTimeoutInMinutes
            // 
            resources.ApplyResources(this.txtAgentInactivityTimeoutInMinutes, "txtAgentInactivityTimeoutInMinutes");
            this.txtAgentInactivityTimeoutInMinutes.Name = "txtAgentInactivityTimeoutInMinutes";
            this.txtAgentInactivityTimeoutInMinutes.Properties.IsFloatValue = false;
            this.txtAgentInactivityTimeoutInMinutes.Properties.Mask.EditMask = resources.GetString("txtAgentInactivityTimeoutInMinutes.Properties.Mask.EditMask");
            this.txtAgentInactivityTimeoutInMinutes.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtAgentInactivityTimeoutInMinutes.Properties.Mask.MaskType")));
            this.txtAgentInactivityTimeoutInMinutes.Properties.MaxLength = 5;
            this.txtAgentInactivityTimeoutInMinutes.Properties.MaxValue = new decimal(new int[] {
            30240,
            0,
            0,
            0});
            this.txtAgentInactivityTimeoutInMinutes.Properties.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.txtAgentInactivityTimeoutInMinutes.Properties.NullValuePrompt = resources.GetString("txtAgentInactivityTimeoutInMinutes.Properties.NullValuePrompt");
            this.txtAgentInactivityTimeoutInMinutes.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.txtAgentInactivityTimeoutInMinutes_EditValueChanging);
            this.txtAgentInactivityTimeoutInMinutes.EditValueChanged += new System.EventHandler(this.txtAgentInactivityTimeoutInMinutes_EditValueChanged);
            // 
            // lblAgentInactivityTimeoutInMinutes
            // 
            resources.ApplyResources(this.lblAgentInactivityTimeoutInMinutes, "lblAgentInactivityTimeoutInMinutes");
            this.lblAgentInactivityTimeoutInMinutes.Name = "lblAgentInactivityTimeoutInMinutes";
            // 
            // grpServer
            // 
            this.grpServer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpServer.Controls.Add(this.groupBox2);
            this.grpServer.Controls.Add(this.lblPolicyServer);
            this.grpServer.Controls.Add(this.txtPolicyServicePort);
            this.grpServer.Controls.Add(this.lblServersTitle);
            this.grpServer.Controls.Add(this.lblPolicyServerPort);
            this.grpServer.Controls.Add(this.txtPolicyServiceName);
            resources.ApplyResources(this.grpServer, "grpServer");
            this.grpServer.Name = "grpServer";
            this.grpServer.ShowCaption = false;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblPolicyServer
            // 
            resources.ApplyResources(this.lblPolicyServer, "lblPolicyServer");
            this.lblPolicyServer.Name = "lblPolicyServer";
            // 
            // txtPolicyServicePort
            // 
            resources.ApplyResources(this.txtPolicyServicePort, "txtPolicyServicePort");
            this.txtPolicyServicePort.Name = "txtPolicyServicePort";
            this.txtPolicyServicePort.Properties.IsFloatValue = false;
            this.txtPolicyServicePort.Properties.Mask.EditMask = resources.GetString("txtPolicyServicePort.Properties.Mask.EditMask");
            this.txtPolicyServicePort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPolicyServicePort.Properties.Mask.MaskType")));
            this.txtPolicyServicePort.Properties.MaxLength = 5;
            this.txtPolicyServicePort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txtPolicyServicePort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPolicyServicePort.Properties.NullValuePrompt = resources.GetString("txtPolicyServicePort.Properties.NullValuePrompt");
            // 
            // lblServersTitle
            // 
            this.lblServersTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblServersTitle.Appearance.Font")));
            resources.ApplyResources(this.lblServersTitle, "lblServersTitle");
            this.lblServersTitle.Name = "lblServersTitle";
            // 
            // lblPolicyServerPort
            // 
            resources.ApplyResources(this.lblPolicyServerPort, "lblPolicyServerPort");
            this.lblPolicyServerPort.Name = "lblPolicyServerPort";
            // 
            // txtPolicyServiceName
            // 
            resources.ApplyResources(this.txtPolicyServiceName, "txtPolicyServiceName");
            this.txtPolicyServiceName.Name = "txtPolicyServiceName";
            this.txtPolicyServiceName.Properties.Mask.EditMask = resources.GetString("txtPolicyServiceName.Properties.Mask.EditMask");
            this.txtPolicyServiceName.Properties.MaxLength = 255;
            this.txtPolicyServiceName.Properties.NullValuePrompt = resources.GetString("txtPolicyServiceName.Properties.NullValuePrompt");
            this.txtPolicyServiceName.Validating += new System.ComponentModel.CancelEventHandler(this.txtServiceName_Validating);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpServer);
            this.Controls.Add(this.grpAgentCommon);
            this.Controls.Add(this.grpAgentInteractions);
            this.Controls.Add(this.grpUpdateServer);
            this.Controls.Add(this.grpAgentHeartbeat);
            this.Controls.Add(this.lblIntervals);
            this.ImageName = "AgentCommunication16";
            this.ImageNameSelected = "AgentCommunication16";
            this.Name = "PC_Communications";
            this.Load += new System.EventHandler(this.PC_Communications_Load);
            this.Controls.SetChildIndex(this.lblIntervals, 0);
            this.Controls.SetChildIndex(this.grpAgentHeartbeat, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.grpUpdateServer, 0);
            this.Controls.SetChildIndex(this.grpAgentInteractions, 0);
            this.Controls.SetChildIndex(this.grpAgentCommon, 0);
            this.Controls.SetChildIndex(this.grpServer, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHelloInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactRetryInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateServerPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateServerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAgentHeartbeat)).EndInit();
            this.grpAgentHeartbeat.ResumeLayout(false);
            this.grpAgentHeartbeat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpUpdateServer)).EndInit();
            this.grpUpdateServer.ResumeLayout(false);
            this.grpUpdateServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPreferInternetAsUpdateSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAgentInteractions)).EndInit();
            this.grpAgentInteractions.ResumeLayout(false);
            this.grpAgentInteractions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbNotifyAgentsOfPendingWork.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbArchiveAgentEventFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAgentCommon)).EndInit();
            this.grpAgentCommon.ResumeLayout(false);
            this.grpAgentCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoveShutdownedAgentsInDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRemoveShutdownedAgents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoveInactiveAgentsInDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRemoveInactiveAgents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgentInactivityTimeoutInMinutes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpServer)).EndInit();
            this.grpServer.ResumeLayout(false);
            this.grpServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolicyServicePort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolicyServiceName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
