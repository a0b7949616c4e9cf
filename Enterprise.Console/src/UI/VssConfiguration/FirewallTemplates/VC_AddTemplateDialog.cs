namespace Enterprise.Console.UI.VssConfiguration.FirewallTemplates
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Asks for the name of a new firewall template: not empty, a valid file name and not one of
    /// ExistingTemplateNames.
    /// </summary>
    public class VC_AddTemplateDialog : XtraForm
    {
        private IContainer components;
        private LabelControl lblTemplateName;
        private TextEdit txtTemplateName;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public VC_AddTemplateDialog()
        {
            this.InitializeComponent();
            // The empty default lets the duplicate check run when the caller sets no names.
            this.ExistingTemplateNames = new List<string>();
            if (!this.DesignMode)
            {
                this.Text = Brand.ProductName;
            }
        }

        public List<string> ExistingTemplateNames { get; set; }

        public string TemplateName
        {
            // Trimmed on every read, so the checks and the caller both see the name without
            // surrounding spaces.
            get { return this.txtTemplateName.Text.Trim(); }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string message = null;
            // The checks run in order and only the first failure is shown.
            if (this.TemplateName.Length == 0)
            {
                message = StringResources.RES_VC_AddTemplateDialog_EnterTemplateNamePrompt;
            }
            else if (!Arsenal.Utility.IsValidFileName(this.TemplateName))
            {
                message = StringResources.RES_VC_AddTemplateDialog_InvalidCharacterPrompt;
            }
            else if (this.ExistingTemplateNames.Any(n => string.Equals(n, this.TemplateName, StringComparison.OrdinalIgnoreCase)))
            {
                message = StringResources.RES_VC_AddTemplateDialog_DuplicateNamePrompt;
            }

            if (message != null)
            {
                XtraMessageBox.Show(this, message, StringResources.RES_VC_AddTemplateDialog_TemplateNameErrrorMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // btnOk has no DialogResult of its own, so returning here keeps the dialog open
                // for correction.
                this.txtTemplateName.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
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
            this.lblTemplateName = new LabelControl();
            this.txtTemplateName = new TextEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)(this.txtTemplateName.Properties)).BeginInit();
            base.SuspendLayout();
            this.lblTemplateName.Location = new System.Drawing.Point(12, 15);
            this.lblTemplateName.Name = "lblTemplateName";
            this.lblTemplateName.Text = "Template name:";
            this.txtTemplateName.Location = new System.Drawing.Point(110, 12);
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Properties.MaxLength = 255;
            this.txtTemplateName.Size = new System.Drawing.Size(232, 20);
            this.txtTemplateName.TabIndex = 0;
            this.btnOk.Location = new System.Drawing.Point(186, 46);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(267, 46);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            base.AcceptButton = this.btnOk;
            base.CancelButton = this.btnCancel;
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(354, 81);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.txtTemplateName);
            base.Controls.Add(this.lblTemplateName);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "VC_AddTemplateDialog";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.txtTemplateName.Properties)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
