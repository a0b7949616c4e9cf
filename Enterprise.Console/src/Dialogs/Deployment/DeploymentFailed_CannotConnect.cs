/*
 * Shows a fixed-size error dialog whose texts and layout come from the form's resources. At load
 * it puts the system error icon in the picture box. A single OK button closes it: the button is
 * both the accept and the cancel button, so Enter and Escape do the same, and the dialog returns
 * Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;

namespace Enterprise.Console.Dialogs.Deployment
{
    public class DeploymentFailed_CannotConnect : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblYouHaveReachedTheLimit;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        /// <summary>
        /// Filled at load, not from resources, so the icon follows the system's Hand icon.
        /// </summary>
        protected DevExpress.XtraEditors.PictureEdit pb32x32;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        public DeploymentFailed_CannotConnect()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The designer gives btnOK DialogResult.Cancel, so the dialog ends with Cancel
            // whichever way it closes.
            Close();
        }

        private void DeploymentFailed_CannotConnect_Load(object sender, EventArgs e)
        {
            // SystemIcons.Hand is an Icon, and the PictureEdit needs a Bitmap.
            this.pb32x32.Image = SystemIcons.Hand.ToBitmap();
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeploymentFailed_CannotConnect));
            this.lblYouHaveReachedTheLimit = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pb32x32 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblYouHaveReachedTheLimit
            // 
            this.lblYouHaveReachedTheLimit.AllowHtmlString = true;
            this.lblYouHaveReachedTheLimit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.lblYouHaveReachedTheLimit, "lblYouHaveReachedTheLimit");
            this.lblYouHaveReachedTheLimit.Name = "lblYouHaveReachedTheLimit";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pb32x32
            // 
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Name = "pb32x32";
            this.pb32x32.Properties.AllowFocused = false;
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            this.pb32x32.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pb32x32.Properties.ShowMenu = false;
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.AllowHtmlString = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // DeploymentFailed_CannotConnect
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.pb32x32);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblYouHaveReachedTheLimit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeploymentFailed_CannotConnect";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DeploymentFailed_CannotConnect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
