/*
 * Asks the user what to do with a list of pending roaming installations tied to one installer
 * GUID, all three supplied by the caller along with a site access client. On load the form shows
 * how many entries there are and enables the approve button from the first entry's policy. The
 * link opens a child dialog over the same list. Approve sends each entry to the client and may
 * then show an excess dialog, while deactivate sends only the GUID; both handlers then close the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteAccessLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Enterprise.Console.Dialogs.Deployment
{
    /// <summary>
    /// Offers to approve all pending roaming installations in the list, or to deactivate the
    /// installer identified by the GUID.
    /// </summary>
    public class RelatedRoamingInstallations : XtraForm
    {
        /// <summary>
        /// Client used for the policy lookup, approvals, deactivation and the excess dialog.
        /// </summary>
        private SiteAccessLayerClient _salc;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblPendingInstallations;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnApproveAllPending;
        private DevExpress.XtraEditors.SimpleButton btnDeactivateInstaller;
        private DevExpress.XtraEditors.HyperLinkEdit hlRelatedInstalls;
        /// <summary>
        /// Used by the deactivate call and by the excess dialog.
        /// </summary>
        string _installerGUID = string.Empty;
        /// <summary>
        /// The constructor replaces this initial list with the caller's list, so the caller's list
        /// is the one counted, shown and approved.
        /// </summary>
        List<AgentDeployStatusDAO> _agentDeployStatuses = new List<AgentDeployStatusDAO>();

        /// <summary>
        /// Controls are built first, so the Load handler finds the label and button ready.
        /// </summary>
        public RelatedRoamingInstallations(SiteAccessLayerClient salc, List<AgentDeployStatusDAO> agentDeployStatuses, string installerGUID)
        {
            this.InitializeComponent();
            this._salc = salc;
            this._agentDeployStatuses = agentDeployStatuses;
            _installerGUID = installerGUID;
        }

        /// <summary>
        /// The child dialog is modal and is disposed by the using block once it closes.
        /// </summary>
        private void hlRelatedInstalls_OpenLink(object sender, OpenLinkEventArgs e)
        {
            using (OtherPendingInstalls installs = new OtherPendingInstalls(_agentDeployStatuses))
            {
                installs.ShowDialog();
            }
        }

        private void btnApproveAllPending_Click(object sender, EventArgs e)
        {
            // Set when any single approval reports an excess, so the excess dialog is shown at
            // most once after the loop.
            bool bShowExcessInstalletDlg = false;
            bool bIsExcess;
            foreach (AgentDeployStatusDAO dep in this._agentDeployStatuses)
            {
                // Reset per item so one entry's result never carries over to the next.
                bIsExcess = false;
                // A false out value leaves the shared flag unchanged, so one excess among many
                // entries is enough to show the dialog.
                this._salc.ApprovePendingRoamingInstallation(dep, out bIsExcess);
                if (bIsExcess)
                {
                    bShowExcessInstalletDlg = true;
                }
            }
            if (bShowExcessInstalletDlg)
            {
                // Uses the installer GUID given to the constructor, not one taken from the
                // approved entries.
                using (ExcessInstallations eInstalls = new ExcessInstallations(_salc, _installerGUID))
                {
                    eInstalls.ShowDialog();
                }
            }
            // Runs after the excess dialog is closed, whether or not it was shown.
            Close();
        }

        private void btnDeactivateInstaller_Click(object sender, EventArgs e)
        {
            // Acts on the whole installer GUID rather than on any entry in the list.
            this._salc.DeactivateRoamingInstallers(this._installerGUID);
            Close();
        }

        private void RelatedRoamingInstallations_Load(object sender, EventArgs e)
        {
            // Exactly one selects the singular text; zero and larger counts use the plural.
            if (this._agentDeployStatuses.Count == 1)
            {
                // The count fills the format placeholder, so a list of 3 uses the plural text with
                // 3.
                this.lblPendingInstallations.Text = string.Format(StringResources.RelatedRoamingInstallers_Singular, this._agentDeployStatuses.Count);
            }
            else
            {
                this.lblPendingInstallations.Text = string.Format(StringResources.RelatedRoamingInstallers_Plural, this._agentDeployStatuses.Count);
            }
            // With an empty list the button keeps its designer state, as there is no policy to
            // read.
            if (this._agentDeployStatuses.Count > 0)
            {
                // Only the first entry's policy is checked, so the list is assumed to share one
                // policy.
                if (this._salc.GetPolicyByGuid(this._agentDeployStatuses[0].POLICYGUID).AgentSettings.RoamingAccessEnabled)
                {
                    this.btnApproveAllPending.Enabled = true;
                }
                else
                {
                    this.btnApproveAllPending.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Disposing the designer container also disposes the components it holds.
        /// </summary>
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
        /// Both buttons carry a Cancel dialog result, so a modal caller sees Cancel after either
        /// action, and with no cancel button Escape is bound to neither.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelatedRoamingInstallations));
            this.lblPendingInstallations = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnApproveAllPending = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeactivateInstaller = new DevExpress.XtraEditors.SimpleButton();
            this.hlRelatedInstalls = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.hlRelatedInstalls.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPendingInstallations
            // 
            this.lblPendingInstallations.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblPendingInstallations.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.lblPendingInstallations, "lblPendingInstallations");
            this.lblPendingInstallations.Name = "lblPendingInstallations";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // btnApproveAllPending
            // 
            this.btnApproveAllPending.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnApproveAllPending, "btnApproveAllPending");
            this.btnApproveAllPending.Name = "btnApproveAllPending";
            this.btnApproveAllPending.Click += new System.EventHandler(this.btnApproveAllPending_Click);
            // 
            // btnDeactivateInstaller
            // 
            this.btnDeactivateInstaller.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnDeactivateInstaller, "btnDeactivateInstaller");
            this.btnDeactivateInstaller.Name = "btnDeactivateInstaller";
            this.btnDeactivateInstaller.Click += new System.EventHandler(this.btnDeactivateInstaller_Click);
            // 
            // hlRelatedInstalls
            // 
            resources.ApplyResources(this.hlRelatedInstalls, "hlRelatedInstalls");
            this.hlRelatedInstalls.Name = "hlRelatedInstalls";
            this.hlRelatedInstalls.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hlRelatedInstalls.Properties.Appearance.BackColor")));
            this.hlRelatedInstalls.Properties.Appearance.Options.UseBackColor = true;
            this.hlRelatedInstalls.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlRelatedInstalls.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hlRelatedInstalls_OpenLink);
            // 
            // RelatedRoamingInstallations
            // 
            this.AcceptButton = this.btnApproveAllPending;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.Controls.Add(this.hlRelatedInstalls);
            this.Controls.Add(this.btnDeactivateInstaller);
            this.Controls.Add(this.btnApproveAllPending);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblPendingInstallations);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "RelatedRoamingInstallations";
            this.Load += new System.EventHandler(this.RelatedRoamingInstallations_Load);
            ((System.ComponentModel.ISupportInitialize)(this.hlRelatedInstalls.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
