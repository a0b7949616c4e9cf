namespace Enterprise.Console.UI.PolicyConfiguration.SiteService
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Arsenal;
    using Arsenal.Deployment;
    using ZENVIVIO.Business.CommonUI.Tools;

    /// <summary>
    /// Shows the machines the policy's deployment scopes resolve to now. Machines checked here
    /// are added to the exclusion list, which the caller takes back on OK.
    /// </summary>
    public class ResolvedMachines : XtraForm
    {
        /// <summary>
        /// Holds a copy. Machines are added to it only in btnOK_Click, so after Close it still
        /// equals the list passed in.
        /// </summary>
        private PolicyDeploymentMachineListScopes _exclusionScopes = new PolicyDeploymentMachineListScopes();

        public PolicyXmlData CurrentPolicy { get; set; }

        public PolicyDeploymentMachineListScopes ExclusionScopes
        {
            get
            {
                return _exclusionScopes;
            }
            set
            {
                // The dialog edits a copy; the caller's list changes only through OK.
                _exclusionScopes = value != null ? value.Clone() : new PolicyDeploymentMachineListScopes();
            }
        }

        public ResolvedMachines()
        {
            this.InitializeComponent();

            if (!DesignMode)
            {
                this.Icon = Brand.BrandedIcon;
                this.Text = Brand.ProductName;
            }
        }

        private void ResolvedMachines_Load(object sender, EventArgs e)
        {
            // Without a policy the list stays empty and the count label shows no text.
            if (DesignMode || CurrentPolicy == null)
            {
                return;
            }

            Hashtable resolved;
            // The wait cursor covers only the resolve call and ends when the using block is left.
            using (new WaitCursorChanger(this))
            {
                resolved = Scopes.Resolve(CurrentPolicy);
            }
            // Only the keys are used, as strings sorted with the default comparer. The count label
            // uses resolved.Count, which equals the number of items added.
            foreach (string machine in resolved.Keys.Cast<object>().Select(k => k.ToString()).OrderBy(k => k))
            {
                clbMachines.Items.Add(machine);
            }
            lblCount.Text = string.Format("{0} computers", resolved.Count);
        }

        /// <summary>
        /// btnOK has no DialogResult of its own, so the dialog closes only through the assignment
        /// below.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (object item in clbMachines.CheckedItems)
            {
                string machine = item.ToString();
                // A machine already in the exclusion list is not added a second time.
                if (!_exclusionScopes.Contains(machine))
                {
                    _exclusionScopes.AddScope(machine);
                }
            }
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private LabelControl lblCount;
        private CheckedListBox clbMachines;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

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
            this.lblCount = new LabelControl();
            this.clbMachines = new CheckedListBox();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(12, 12);
            this.lblCount.Name = "lblCount";
            // 
            // clbMachines
            // 
            this.clbMachines.CheckOnClick = true;
            this.clbMachines.Location = new System.Drawing.Point(12, 32);
            this.clbMachines.Name = "clbMachines";
            this.clbMachines.Size = new System.Drawing.Size(360, 274);
            this.clbMachines.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(176, 316);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(115, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Exclude Checked";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 316);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Close";
            // 
            // ResolvedMachines
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 351);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.clbMachines);
            this.Controls.Add(this.lblCount);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResolvedMachines";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.ResolvedMachines_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
