namespace Enterprise.Console.UI.VssConfiguration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Enterprise.Arsenal.SiteAccessLayer;

    /// <summary>
    /// Picks the account to add as a console user: one of AvailableUsers, or a name typed in
    /// (DOMAIN\user). A name already in ExistingUsers is refused.
    /// </summary>
    public class VC_AddConsoleUserDialog : XtraForm
    {
        private IContainer components;
        private LabelControl lblUserName;
        private ComboBoxEdit cboUserName;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public VC_AddConsoleUserDialog()
        {
            this.InitializeComponent();
            // ExistingUsers starts empty so that btnOk_Click can call Any on it. Setting it to
            // null would make OK throw.
            this.ExistingUsers = new List<string>();
            if (!this.DesignMode)
            {
                this.Text = Brand.ProductName;
            }
        }

        public SiteAccessLayerClient SALC { get; set; }

        public List<string> ExistingUsers { get; set; }

        public List<string> AvailableUsers
        {
            set
            {
                this.cboUserName.Properties.Items.Clear();
                // The setter replaces the list rather than appending to it. Names are sorted with
                // the default string comparison, and a null list throws.
                this.cboUserName.Properties.Items.AddRange(value.OrderBy(u => u).ToArray());
            }
        }

        public string ConsoleUserName
        {
            get { return this.cboUserName.Text.Trim(); }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Case is ignored, so "DOM\Bob" and "dom\bob" are the same account.
            if (this.ExistingUsers.Any(u => string.Equals(u, this.ConsoleUserName, StringComparison.OrdinalIgnoreCase)))
            {
                XtraMessageBox.Show(this, StringResources.RES_VC_AddConsoleUserDialog_DuplicateUser, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cboUserName.Focus();
                return;
            }
            // OK has no DialogResult of its own, so the dialog closes only when this line runs. A
            // refused name leaves it open.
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
            this.lblUserName = new LabelControl();
            this.cboUserName = new ComboBoxEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)(this.cboUserName.Properties)).BeginInit();
            base.SuspendLayout();
            this.lblUserName.Location = new System.Drawing.Point(12, 15);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User:";
            this.cboUserName.Location = new System.Drawing.Point(80, 12);
            this.cboUserName.Name = "cboUserName";
            this.cboUserName.Size = new System.Drawing.Size(262, 20);
            this.cboUserName.TabIndex = 0;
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
            base.Controls.Add(this.cboUserName);
            base.Controls.Add(this.lblUserName);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "VC_AddConsoleUserDialog";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.cboUserName.Properties)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
