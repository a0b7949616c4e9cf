/*
 * Shows a fixed modal dialog for choosing firewall templates from a checklist and a destination
 * file path. The dialog does not write the file itself. Save is enabled by checking templates, and
 * Browse changes the path. Save closes the dialog with OK once any existing file is confirmed for
 * overwrite, leaving the chosen path in FilePath and the selection in the public checklist.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.VssConfiguration.FirewallTemplates
{
    public class VC_FirewallTemplateExport : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private SimpleButton btnBrowse;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;
        public CheckAllListBox clbFirewallTemplates;
        private LabelControl lblFilePath;

        public string FilePath
        {
            get { return lblFilePath.Text; }
            set { lblFilePath.Text = value; }
        }

        public VC_FirewallTemplateExport()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                clbFirewallTemplates.Title = StringResources.RES_FirewallTemplatesNodeLabel;

                // Each check change recomputes whether at least one template is checked, and Save
                // follows that result.
                clbFirewallTemplates.clbListBox.ItemCheck += clbSites_clbListBox_ItemCheck;

                // The default target is EnterpriseFirewallTemplates.xml on the current user's
                // desktop.
                lblFilePath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "EnterpriseFirewallTemplates.xml");
            }
        }

        private void clbSites_clbListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            btnSave.Enabled = clbFirewallTemplates.clbListBox.CheckedItems.Count > 0;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.AddExtension = true;
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.DefaultExt = "xml";
                saveFileDialog.FileName = lblFilePath.Text;
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.CreatePrompt = false;
                // No overwrite prompt is shown here, because btnSave_Click asks once the path is
                // final.
                saveFileDialog.OverwritePrompt = false;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    lblFilePath.Text = saveFileDialog.FileName;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Answering No leaves DialogResult unset, so the form stays open for another path.
            // Setting it to OK closes the modal dialog.
            if (File.Exists(FilePath))
            {
                if (DialogResult.Yes == XtraMessageBox.Show(this, 
                   StringResources.RES_VC_FirewallTemplateExport_FileOverwritePrompt, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Pressing Enter runs the same Save check because Save is the AcceptButton, while Cancel
        /// closes the form with DialogResult.Cancel without any prompt.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_FirewallTemplateExport));
            this.btnBrowse = new SimpleButton();
            this.btnSave = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.clbFirewallTemplates = new CheckAllListBox();
            this.lblFilePath = new LabelControl();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // clbFirewallTemplates
            // 
            resources.ApplyResources(this.clbFirewallTemplates, "clbFirewallTemplates");
            this.clbFirewallTemplates.Name = "clbFirewallTemplates";
            this.clbFirewallTemplates.Title = "Firewall Templates";
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoEllipsis = true;
            resources.ApplyResources(this.lblFilePath, "lblFilePath");
            this.lblFilePath.Name = "lblFilePath";
            // 
            // VC_FirewallTemplateExport
            // 
            this.AcceptButton = this.btnSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblFilePath);
            this.Controls.Add(this.clbFirewallTemplates);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBrowse);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VC_FirewallTemplateExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
