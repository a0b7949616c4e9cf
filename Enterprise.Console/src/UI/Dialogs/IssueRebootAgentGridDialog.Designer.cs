namespace Enterprise.Console.UI.Dialogs
{
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Resources;
    using System.Windows.Forms;

    public class IssueRebootAgentGridDialog : XtraForm
    {
        private IContainer components;
        private string _rebootMessage;
        private int _rebootInSeconds;
        private List<Enterprise.Arsenal.Agent.AgentData> _agents;
        private SimpleButton btnCancel;
        private LabelControl lblStatus;
        private Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient _salc;

        public IssueRebootAgentGridDialog(Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient salc, List<Enterprise.Arsenal.Agent.AgentData> Agents, string RebootMessage, int RebootInSeconds)
        {
            this.InitializeComponent();
            this._salc = salc;
            this._rebootMessage = RebootMessage;
            this._rebootInSeconds = RebootInSeconds;
            this._agents = Agents;
        }

        private void IssueRebootAgentGridDialog_Load(object sender, EventArgs e)
        {
            this.lblStatus.Text = string.Format(StringResources.RES_LoadStatusText, this._agents.Count);
            Application.Idle += new EventHandler(this.IssueRebootAgentGridDialog_OnLoaded);
        }

        private void IssueRebootAgentGridDialog_OnLoaded(object sender, EventArgs e)
        {
            Application.Idle -= new EventHandler(this.IssueRebootAgentGridDialog_OnLoaded);
            int num = 0;
            List<Enterprise.Arsenal.Audit.AuditXmlData> auditList = new List<Enterprise.Arsenal.Audit.AuditXmlData>();

            foreach (Enterprise.Arsenal.Agent.AgentData data in this._agents)
            {
                num++;

                if (data.AGENTNAME.Length > 0)
                {
                    Process process;
                    try
                    {
                        process = new Process();
                        process.StartInfo.FileName = "shutdown.exe";
                        process.StartInfo.Arguments = string.Format("-r -t {0} -c \"{1}\" -m \\\\{2} ", this._rebootInSeconds, SanitizeArgument(this._rebootMessage, true), SanitizeArgument(data.AGENTNAME, false));
                        Enterprise.Logging.Logger.Instance.Verbose(process.StartInfo.FileName + " " + process.StartInfo.Arguments + "(" + data.AGENTNAME + ")");
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.RedirectStandardOutput = true;
                        process.StartInfo.CreateNoWindow = true;
                        process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        process.EnableRaisingEvents = true;
                        process.OutputDataReceived += new DataReceivedEventHandler(this.Scan_OutputDataReceived);
                        process.Start();
                        process.BeginOutputReadLine();

                        if (process.WaitForExit(240000))
                        {
                            process.WaitForExit();
                        }
                        else
                        {
                            process.Kill();
                            Enterprise.Logging.Logger.Instance.Verbose("Error: Unable send shutdown command to agent");
                        }

                        auditList.Add(new Enterprise.Arsenal.Audit.AuditXmlData() { Target = data.AGENTNAME, UserID = System.Security.Principal.WindowsIdentity.GetCurrent().Name, ChangedAt = DateTime.UtcNow, OldValue = string.Empty, NewValue = string.Empty, ObjectGuid = data.AGENTGUID, ObjectTypeID = (int)Enterprise.Arsenal.Data.ObjectTypeEnum.Agent, FieldType = Enterprise.Arsenal.Data.PropertyNameEnum.Reboot });
                    }
                    catch (Exception ex)
                    {
                        Enterprise.Logging.Logger.Instance.Error("Unable to shutdown agent machine: Agent Name: {0} Error Message: {1}", data.AGENTNAME, ex.Message);
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, StringResources.Error_Sending_Reboot_Command_message, StringResources.RES_Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }

                lblStatus.Text = string.Format(Enterprise.Console.StringResources.RES_StatusText, num, _agents.Count);
                Application.DoEvents();

                if (base.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    this.UpdateAuditing(auditList);
                    return;
                }
            }

            this.UpdateAuditing(auditList);
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        // Keeps a value from breaking out of its place in the shutdown.exe command line
        private static string SanitizeArgument(string value, bool keepSpaces)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var builder = new System.Text.StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (ch == '"' || (!keepSpaces && char.IsWhiteSpace(ch)))
                {
                    continue;
                }
                builder.Append(ch);
            }

            return builder.ToString().TrimEnd('\\');
        }

        private void UpdateAuditing(List<Enterprise.Arsenal.Audit.AuditXmlData> auditList)
        {
            if (auditList.Count > 0)
            {
                if (this._salc != null)
                {
                    this._salc.SaveAudits(auditList);
                }
            }
        }

        private void Scan_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null)
            {
                Enterprise.Logging.Logger.Instance.Verbose(e.Data);
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IssueRebootAgentGridDialog));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // IssueRebootAgentGridDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IssueRebootAgentGridDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.IssueRebootAgentGridDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
