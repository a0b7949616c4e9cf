/*
 * A modal dialog for entering the start and end IP addresses of one range scope. It checks the
 * typed text and writes it into the scope object only when every check passes. The caller sets
 * IpRangeScope to prefill the two boxes and IpRangeScopes to supply the ranges used for duplicate
 * checks, then reads IpRangeScope back after an OK result. Each failed check shows a warning and
 * clears DialogResult, so the form stays open.
 */
namespace Enterprise.Console.UI.PolicyConfiguration.SiteService
{
    using System;
    using DevExpress.XtraEditors;
    using Arsenal;
    using System.Windows.Forms;
    using System.ComponentModel;
    using DevExpress.Utils;
    using System.Net;

    public class PC_IpRangeDialog : XtraForm
    {
        /// <summary>
        /// The scope being edited. A passing OK writes into this same instance, so the object the
        /// caller assigned is the one changed.
        /// </summary>
        PolicyDeploymentIpRangeScope _ipRangeScope = new PolicyDeploymentIpRangeScope();
        PolicyDeploymentIpRangeScopes _ipRangeScopes = new PolicyDeploymentIpRangeScopes();
        bool _isEditing;

        public PolicyDeploymentIpRangeScope IpRangeScope
        {
            get
            {
                return _ipRangeScope;
            }
            set
            {
                // A null value installs an empty scope but leaves whatever text the boxes already
                // hold.
                if (value != null)
                {
                    _ipRangeScope = value;
                    txtFromIp.Text = _ipRangeScope.FromIp;
                    txtToIp.Text = _ipRangeScope.ToIp;
                }
                else
                {
                    _ipRangeScope = new PolicyDeploymentIpRangeScope();
                    return;
                }
            }
        }

        public PolicyDeploymentIpRangeScopes IpRangeScopes
        {
            set
            {
                // The ranges searched for duplicates in btnOK_Click. Null becomes an empty set, so
                // no entry is then refused as a duplicate.
                if (value != null)
                {
                    _ipRangeScopes = value.Clone();
                    return;
                }
                _ipRangeScopes = new PolicyDeploymentIpRangeScopes();
                return;
            }
        }

        public bool IsEditing
        {
            set
            {
                _isEditing = value;
            }
        }

        public PC_IpRangeDialog()
        {
            this.InitializeComponent();

            if (!DesignMode)
            {
                this.Icon = Brand.BrandedIcon;

                // Assigning an empty menu replaces the text box's default right-click menu.
                this.txtFromIp.ContextMenu = new ContextMenu();
                this.txtToIp.ContextMenu = new ContextMenu();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string fromIp = txtFromIp.Text;
            string toIp = txtToIp.Text;

            IPAddress ipStart;
            IPAddress ipEnd;

            if (!IPAddress.TryParse(fromIp, out ipStart))
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_IpRangeDialog_FromIPPrompt, StringResources.RES_PC_IpRangeDialog_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // btnOK has DialogResult OK, which would close the form. Resetting it to None
                // cancels that close.
                DialogResult = DialogResult.None;
                return;
            }

            if (!IPAddress.TryParse(toIp, out ipEnd))
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_IpRangeDialog_ToIPPrompt, StringResources.RES_PC_IpRangeDialog_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }

            if (ipStart.AddressFamily != ipEnd.AddressFamily)
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_IpRangeDialog_DifferentIPAddressTypes, StringResources.RES_PC_IpRangeDialog_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }

            // This range check is reached only once both addresses share one family.
            if (!IPAddressExtension.IsValidIPRange(ipStart, ipEnd))
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_IpRangeDialog_InvalidRangePrompt, StringResources.RES_PC_IpRangeDialog_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }

            // Receives the strings as typed, not the parsed addresses.
            if (_ipRangeScopes.Contains(fromIp, toIp))
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_IpRangeDialog_DuplicateRangePrompt, StringResources.RES_PC_IpRangeDialog_MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }


            // The scope is changed only here, after every check has passed, so a cancelled dialog
            // or a failed check leaves it untouched.
            _ipRangeScope.FromIp = fromIp;
            _ipRangeScope.ToIp = toIp;
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit txtFromIp;
        private TextEdit txtToIp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton sends Enter through the same btnOK_Click path. The limit of 45 characters
        /// fits the longest text form of an IPv6 address.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PC_IpRangeDialog));
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.txtFromIp = new TextEdit();
            this.txtToIp = new TextEdit();
            ((ISupportInitialize)(this.txtFromIp.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtToIp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtFromIp
            // 
            this.txtFromIp.CausesValidation = false;
            resources.ApplyResources(this.txtFromIp, "txtFromIp");
            this.txtFromIp.Name = "txtFromIp";
            this.txtFromIp.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFromIp.Properties.Mask.ShowPlaceHolders")));
            this.txtFromIp.Properties.MaxLength = 45;
            // 
            // txtToIp
            // 
            this.txtToIp.CausesValidation = false;
            resources.ApplyResources(this.txtToIp, "txtToIp");
            this.txtToIp.Name = "txtToIp";
            this.txtToIp.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtToIp.Properties.Mask.ShowPlaceHolders")));
            this.txtToIp.Properties.MaxLength = 45;
            // 
            // PC_IpRangeDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.txtToIp);
            this.Controls.Add(this.txtFromIp);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PC_IpRangeDialog";
            this.ShowInTaskbar = false;
            ((ISupportInitialize)(this.txtFromIp.Properties)).EndInit();
            ((ISupportInitialize)(this.txtToIp.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
