/*
 * A modal dialog that offers the policies a new one can inherit from and accepts a new policy
 * name. The constructor stores the site client and policy type that Load later reads, when
 * FillWithPolicies binds the filtered, ordered list and enables or disables OK. The OK handler
 * checks the name in turn against the local rules and then the client, and it closes the dialog
 * only if every check passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZENVIVIO.Business.CommonUI.Tools;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;

namespace Enterprise.Console.UI.Dialogs
{
    /// <summary>
    /// Collects a name for a new policy and the existing policy it inherits from. The caller reads
    /// PolicyName and InheritedPolicy after an OK result.
    /// </summary>
    public class AddPolicy : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set once in the constructor. It picks which branch of FillWithPolicies builds the list.
        /// </summary>
        private PolicyTypeEnum _currentPolicyType;

        private System.ComponentModel.IContainer components;
        private LabelControl lblPolicyNamePrompt;
        private TextEdit txtPolicyName;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private LabelControl labelControl1;
        private ListBoxControl lbPolicies;

        /// <summary>
        /// The same client feeds the list on Load and answers the default-name and duplicate-name
        /// checks on OK. It must be set before the form is shown, because Load reads SALC.Policies.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }
        public string PolicyName
        {
            // Returns the raw text with no trimming, so leading or trailing spaces reach the
            // caller as typed.
            get { return txtPolicyName.Text; }
        }
        public PolicyXmlData InheritedPolicy
        {
            get
            {
                // The selected index maps straight into the bound list, so this depends on
                // DataSource being the List<PolicyXmlData> set by FillWithPolicies. With no
                // selection it returns a new PolicyXmlData, never null.
                return (lbPolicies.SelectedIndex != -1) ? ((List<PolicyXmlData>)lbPolicies.DataSource)[lbPolicies.SelectedIndex] : new PolicyXmlData();
            }
        }

        /// <summary>
        /// InitializeComponent runs first so the controls and the Load handler exist. The two
        /// arguments are stored before Load can fire.
        /// </summary>
        public AddPolicy(SiteAccessLayerClient siteAccessLayerClient, PolicyTypeEnum currentPolicyType)
        {
            InitializeComponent();
            SALC = siteAccessLayerClient;
            _currentPolicyType = currentPolicyType;
        }

        private void AddPolicy_Load(object sender, EventArgs e)
        {
            // The title comes from Brand.ProductName, not from the resources applied in
            // InitializeComponent.
            Text = Brand.ProductName;
            FillWithPolicies();
        }

        private void FillWithPolicies()
        {
            var policies = SALC.Policies.Values.ToList();
            // With no policies there is nothing to inherit from. OK stays disabled and the list is
            // left unbound.
            if (policies.Count == 0)
            {
                XtraMessageBox.Show(StringResources.RES_AddPolicy_NoneAvailable);
                btnOk.Enabled = false;
                lbPolicies.DataSource = null;
                return;
            }

            // Each typed branch lists that type's default policy first, then its other policies by
            // DisplayName. For example, a default plus "Beta" and "Alpha" shows as [Default,
            // Alpha, Beta].
            List<PolicyXmlData> sortedPolicies;
            // In each typed branch, the type's default policy is listed whatever its PolicyType.
            // The others must match the chosen type through an int comparison. The default branch
            // puts Windows and Mac defaults first, then every policy whose IsDefault is false, of
            // any type.
            switch (_currentPolicyType)
            {
                case PolicyTypeEnum.Windows:
                    sortedPolicies = policies.Where(p => p.IsDefault).ToList();
                    sortedPolicies.AddRange(policies.Where(p => !p.IsDefault && p.PolicyType == (int)PolicyTypeEnum.Windows).OrderBy(p => p.DisplayName));
                    break;
                case PolicyTypeEnum.Mac:
                    sortedPolicies = policies.Where(p => p.IsMacDefault).ToList();
                    sortedPolicies.AddRange(policies.Where(p => !p.IsMacDefault && p.PolicyType == (int)PolicyTypeEnum.Mac).OrderBy(p => p.DisplayName));
                    break;
                case PolicyTypeEnum.iOS:
                    sortedPolicies = policies.Where(p => p.IsiOSDefault).ToList();
                    sortedPolicies.AddRange(policies.Where(p => !p.IsiOSDefault && p.PolicyType == (int)PolicyTypeEnum.iOS).OrderBy(p => p.DisplayName));
                    break;
                case PolicyTypeEnum.Android:
                    sortedPolicies = policies.Where(p => p.IsAndroidDefault).ToList();
                    sortedPolicies.AddRange(policies.Where(p => !p.IsAndroidDefault && p.PolicyType == (int)PolicyTypeEnum.Android).OrderBy(p => p.DisplayName));
                    break;
                case PolicyTypeEnum.HyperV:
                    sortedPolicies = policies.Where(p => p.IsHyperVDefault).ToList();
                    sortedPolicies.AddRange(policies.Where(p => !p.IsHyperVDefault && p.PolicyType == (int)PolicyTypeEnum.HyperV).OrderBy(p => p.DisplayName));
                    break;
                default:
                    sortedPolicies = policies.Where(p => p.IsDefault || p.IsMacDefault).ToList();
                    sortedPolicies.AddRange(policies.Where(p => !p.IsDefault).OrderBy(p => p.DisplayName));
                    break;
            }

            // InheritedPolicy casts DataSource back to List<PolicyXmlData>, so this must stay a
            // List of that type.
            lbPolicies.DataSource = sortedPolicies;
            // OK is enabled only on this path, after a non-empty list has been bound.
            btnOk.Enabled = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Disposing the WaitCursorChanger at the end of the using block restores the cursor,
            // on every early return as well.
            using (new WaitCursorChanger(this))
            {
                // Only an exactly empty name is rejected here. A name made only of spaces goes on
                // to the later checks.
                if (txtPolicyName.Text == String.Empty)
                {
                    XtraMessageBox.Show(StringResources.RES_AddPolicy_EnterName, StringResources.RES_AddPolicy_PolicyNameError,
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtPolicyName.Focus();
                    return;
                }

                // Both sides go through ToUpper, so "default" and "DEFAULT" both clash with a
                // default policy named "Default".
                if (txtPolicyName.Text.ToUpper() == SALC.GetDefaultPolicy().Name.ToUpper())
                {
                    XtraMessageBox.Show(StringResources.RES_AddPolicy_NoManualDefault, StringResources.RES_AddPolicy_PolicyNameError,
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtPolicyName.Focus();
                    return;
                }

                // Names longer than 255 characters are already blocked by the MaxLength set in
                // InitializeComponent. This check covers the characters.
                if (Utility.IsValidFileName(txtPolicyName.Text) == false)
                {
                    XtraMessageBox.Show(StringResources.RES_AddPolicy_InvalidChars, StringResources.RES_AddPolicy_PolicyNameError,
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtPolicyName.Focus();
                    return;
                }

                // Unlike the checks above, a duplicate name leaves focus where it is.
                if (SALC.DoesPolicyNameExist(txtPolicyName.Text))
                {
                    XtraMessageBox.Show(StringResources.RES_AddPolicy_DuplicateName, StringResources.RES_AddPolicy_PolicyNameError,
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // This is reached only after every check passes. The wait cursor is restored before
            // the dialog result is set.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Releases the designer's component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and text come from the resource file. Enter triggers btnOk_Click through
        /// AcceptButton. btnCancel closes the dialog through its Cancel result, with no handler.
        /// With ControlBox off and no CancelButton set, that button is the only way out other than
        /// OK. The Load handler is wired here, which is what makes FillWithPolicies run when the
        /// form first shows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPolicy));
            this.lblPolicyNamePrompt = new LabelControl();
            this.txtPolicyName = new TextEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.lbPolicies = new ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolicyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbPolicies)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPolicyNamePrompt
            // 
            resources.ApplyResources(this.lblPolicyNamePrompt, "lblPolicyNamePrompt");
            this.lblPolicyNamePrompt.Name = "lblPolicyNamePrompt";
            // 
            // txtPolicyName
            // 
            resources.ApplyResources(this.txtPolicyName, "txtPolicyName");
            this.txtPolicyName.Name = "txtPolicyName";
            this.txtPolicyName.Properties.MaxLength = 255;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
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
            // lbPolicies
            // 
            resources.ApplyResources(this.lbPolicies, "lbPolicies");
            this.lbPolicies.Name = "lbPolicies";
            // 
            // AddPolicy
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lbPolicies);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtPolicyName);
            this.Controls.Add(this.lblPolicyNamePrompt);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddPolicy";
            this.Load += new EventHandler(this.AddPolicy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtPolicyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbPolicies)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
