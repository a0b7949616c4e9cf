using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;

namespace ZENVIVIO.Business.CommonUI.Dialogs
{
    /// <summary>
    /// Offers the stand-alone installer of the Hyper-V host agent. On OK the site builds the MSI
    /// and it is saved where the user chooses; the folder is remembered per site.
    /// </summary>
    public class HyperVInstallerDialog : XtraForm
    {
        private IContainer components;
        private LabelControl lblDescription;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public HyperVInstallerDialog()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                Text = Brand.ProductName;
            }
        }

        /// <summary>
        /// Asks, builds the Hyper-V host agent MSI on the site and saves it.
        /// </summary>
        public static void CreateStandAloneHyperVMSIPackage(SiteAccessLayerClient salc)
        {
            using (var dialog = new HyperVInstallerDialog())
            {
                // The dialog is disposed before the site is contacted. Any result other than OK
                // ends here, so the site never builds a package the user declined.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // This runs before the save dialog, so a failed build shows its error without
                // first asking for a path.
                byte[] downloadData = salc.CreateStandAloneHyperVMsiInstaller();
                Cursor.Current = Cursors.Default;

                string siteGuid = salc.GetDefaultPolicy().SiteGUID;
                var installSavePath = ConsoleConfigCache.Instance.Config.InstallPackageSavePaths.Where(p => p.VSSSiteGuid == siteGuid).FirstOrDefault();
                // The first time a site is used, its folder defaults to the desktop. The new entry
                // lives only in the cache until Save below writes it.
                if (installSavePath == null)
                {
                    installSavePath = new VSSInstallPackageSavePath() { VSSSiteGuid = siteGuid, InstallPackageSavePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) };
                    ConsoleConfigCache.Instance.Config.InstallPackageSavePaths.Add(installSavePath);
                }

                using (var saveDialog = new SaveFileDialog())
                {
                    saveDialog.FileName = "HyperVAgentInstaller.msi";
                    saveDialog.Filter = "msi|*.msi";
                    // This gives ".msi", so a name typed without an extension still gets one.
                    saveDialog.DefaultExt = Path.GetExtension(saveDialog.FileName);
                    saveDialog.InitialDirectory = installSavePath.InstallPackageSavePath;
                    saveDialog.OverwritePrompt = true;

                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        File.WriteAllBytes(saveDialog.FileName, downloadData);
                        // The folder is remembered only after the file has been written.
                        // Cancelling the save dialog leaves the stored folder unchanged.
                        installSavePath.InstallPackageSavePath = Path.GetDirectoryName(saveDialog.FileName);
                        ConsoleConfigCache.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether from the site call or the file write, is logged and shown
                // to the user.
                Logger.Instance.Error(ex, "Failed to create the stand-alone Hyper-V agent installer.");
                XtraMessageBox.Show(ex.Message, Brand.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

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
            this.lblDescription = new LabelControl();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblDescription.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lblDescription.Location = new System.Drawing.Point(12, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(360, 48);
            this.lblDescription.Text = "Create the installer of the Hyper-V host agent. Run it on each Hyper-V host to protect its virtual machines.";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(216, 72);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // HyperVInstallerDialog
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 107);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblDescription);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HyperVInstallerDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
