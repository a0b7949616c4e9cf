using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Enterprise.Logging;

namespace Enterprise.Console.Dialogs.Deployment
{
    /// <summary>
    /// Informational notice that deployment failed because the agent type does not run on the
    /// computer's operating system, with a link to read more; it has no return value beyond
    /// closing.
    /// </summary>
    public class DeploymentFailed_SkuNotSupported : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblErrorText;
        private DevExpress.XtraEditors.HyperLinkEdit hlLearnMore;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        protected DevExpress.XtraEditors.PictureEdit pb32x32;

        public DeploymentFailed_SkuNotSupported()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                Text = StringResources.DeploymentFailed_SkuNotSupported_Caption;
                lblErrorText.Text = StringResources.DeploymentFailed_SkuNotSupported_Text;
            }
        }

        private void DeploymentFailed_SkuNotSupported_Load(object sender, EventArgs e)
        {
            // Uses the system error (hand) icon, converted to a 32x32 bitmap.
            this.pb32x32.Image = SystemIcons.Hand.ToBitmap();
        }

        private void hlLearnMore_OpenLink(object sender, OpenLinkEventArgs e)
        {
            try
            {
                // Opens the link from string resources. A failure is logged with that link and the
                // dialog stays open.
                Process.Start(StringResources.DeploymentFailed_SkuNotSupported_LearnMoreLink);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, StringResources.DeploymentFailed_SkuNotSupported_LearnMoreLink);
            }
            // Marking the event handled stops the hyperlink from also trying to start its "Learn
            // more" text as a link.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// OK is both the accept and cancel button, so Enter and Esc both close the dialog with
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblErrorText = new DevExpress.XtraEditors.LabelControl();
            this.hlLearnMore = new DevExpress.XtraEditors.HyperLinkEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pb32x32 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.hlLearnMore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Location = new System.Drawing.Point(12, 12);
            this.pb32x32.Name = "pb32x32";
            this.pb32x32.Properties.BorderStyle = BorderStyles.NoBorder;
            this.pb32x32.Size = new System.Drawing.Size(32, 32);
            // 
            // lblErrorText
            // 
            this.lblErrorText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblErrorText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblErrorText.Location = new System.Drawing.Point(56, 12);
            this.lblErrorText.Name = "lblErrorText";
            this.lblErrorText.Size = new System.Drawing.Size(316, 48);
            // 
            // hlLearnMore
            // 
            this.hlLearnMore.EditValue = "Learn more";
            this.hlLearnMore.Location = new System.Drawing.Point(56, 68);
            this.hlLearnMore.Name = "hlLearnMore";
            this.hlLearnMore.Properties.BorderStyle = BorderStyles.NoBorder;
            this.hlLearnMore.Size = new System.Drawing.Size(150, 18);
            this.hlLearnMore.OpenLink += new OpenLinkEventHandler(this.hlLearnMore_OpenLink);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(297, 96);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // DeploymentFailed_SkuNotSupported
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 131);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.hlLearnMore);
            this.Controls.Add(this.lblErrorText);
            this.Controls.Add(this.pb32x32);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeploymentFailed_SkuNotSupported";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.DeploymentFailed_SkuNotSupported_Load);
            ((System.ComponentModel.ISupportInitialize)(this.hlLearnMore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
