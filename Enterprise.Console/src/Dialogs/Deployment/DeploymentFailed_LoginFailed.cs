/*
 * Modal error dialog shown when a deployment login fails: it loads a stop icon on open, and its OK
 * button and Escape key close it with Cancel while its credentials link closes it with Retry, so
 * ShowDialog's result tells the caller which choice was made.
 */
namespace Enterprise.Console.Dialogs.Deployment
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DeploymentFailed_LoginFailed : XtraForm
    {
        private IContainer components;
        private LabelControl lblErrorText;
        private SimpleButton btnOK;
        private HyperLinkEdit hlEditCredentials;
        protected PictureEdit pb32x32;
        private LabelControl labelControl1;

        public DeploymentFailed_LoginFailed()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// OK is both AcceptButton and CancelButton, so Enter, Escape and a click all end here,
        /// leaving the Cancel result set on the button.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void DeploymentFailed_LoginFailed_Load(object sender, EventArgs e)
        {
            this.pb32x32.Image = SystemIcons.Hand.ToBitmap();
        }

        /// <summary>
        /// Retry is set before Close so ShowDialog returns it instead of Cancel.
        /// </summary>
        private void hlEditCredentials_OpenLink(object sender, OpenLinkEventArgs e)
        {
            base.DialogResult = DialogResult.Retry;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeploymentFailed_LoginFailed));
            this.lblErrorText = new LabelControl();
            this.btnOK = new SimpleButton();
            this.hlEditCredentials = new HyperLinkEdit();
            this.pb32x32 = new PictureEdit();
            this.labelControl1 = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.hlEditCredentials.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            base.SuspendLayout();
            this.lblErrorText.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            resources.ApplyResources(this.lblErrorText, "lblErrorText");
            this.lblErrorText.Name = "lblErrorText";
            this.btnOK.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            resources.ApplyResources(this.hlEditCredentials, "hlEditCredentials");
            this.hlEditCredentials.Name = "hlEditCredentials";
            this.hlEditCredentials.Properties.Appearance.BackColor = (Color) resources.GetObject("hlEditCredentials.Properties.Appearance.BackColor");
            this.hlEditCredentials.Properties.Appearance.Options.UseBackColor = true;
            this.hlEditCredentials.Properties.BorderStyle = BorderStyles.NoBorder;
            this.hlEditCredentials.OpenLink += new OpenLinkEventHandler(this.hlEditCredentials_OpenLink);
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Name = "pb32x32";
            this.pb32x32.Properties.AllowFocused = false;
            this.pb32x32.Properties.Appearance.BackColor = (Color) resources.GetObject("pb32x32.Properties.Appearance.BackColor");
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            this.pb32x32.Properties.BorderStyle = BorderStyles.NoBorder;
            this.pb32x32.Properties.ShowMenu = false;
            this.labelControl1.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            base.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnOK;
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.pb32x32);
            base.Controls.Add(this.hlEditCredentials);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.lblErrorText);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DeploymentFailed_LoginFailed";
            base.ShowInTaskbar = false;
            base.Load += new EventHandler(this.DeploymentFailed_LoginFailed_Load);
            ((System.ComponentModel.ISupportInitialize)(this.hlEditCredentials.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
