using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;

namespace Enterprise.Console.Dialogs.Deployment
{
    /// <summary>
    /// Shown when approving roaming installations went past the number of installations the
    /// installer allows: lists the installations of that installer still pending or rejected, and
    /// offers to deactivate the installer.
    /// </summary>
    public class ExcessInstallations : XtraForm
    {
        private SiteAccessLayerClient _salc;
        private string _installerGUID = string.Empty;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private GridControl grdInstalls;
        private GridView gvInstalls;
        private GridColumn colComputer;
        private GridColumn colPolicy;
        private GridColumn colCreatedAt;
        private DevExpress.XtraEditors.SimpleButton btnDeactivateInstaller;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        public ExcessInstallations(SiteAccessLayerClient salc, string installerGUID)
        {
            this.InitializeComponent();
            this._salc = salc;
            this._installerGUID = installerGUID;
        }

        private void ExcessInstallations_Load(object sender, EventArgs e)
        {
            // The designer has no client, so nothing is loaded there.
            if (this.DesignMode)
            {
                return;
            }

            this.Text = Brand.ProductName;
            try
            {
                // If loading fails, the grid stays empty and the error is only logged.
                // Deactivation still works.
                this.grdInstalls.DataSource = this._salc.GetPendingAndRejectedRoamingInstallationsPerInstaller(this._installerGUID);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to get the installations of roaming installer {0}.", this._installerGUID);
            }
        }

        private void btnDeactivateInstaller_Click(object sender, EventArgs e)
        {
            // There is no confirmation here. Close() on a modal form returns Cancel, while the
            // Close button returns OK, so the caller can tell the two apart. If the call throws,
            // the dialog stays open.
            this._salc.DeactivateRoamingInstallers(this._installerGUID);
            Close();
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
        /// The column field names must match the upper-case property names of the returned rows
        /// exactly, or those columns stay empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.grdInstalls = new GridControl();
            this.gvInstalls = new GridView();
            this.colComputer = new GridColumn();
            this.colPolicy = new GridColumn();
            this.colCreatedAt = new GridColumn();
            this.btnDeactivateInstaller = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdInstalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInstalls)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(460, 32);
            this.lblMessage.Text = "This roaming installer has reached the number of installations it allows. These installations of it were not approved:";
            // 
            // grdInstalls
            // 
            this.grdInstalls.Location = new System.Drawing.Point(12, 50);
            this.grdInstalls.MainView = this.gvInstalls;
            this.grdInstalls.Name = "grdInstalls";
            this.grdInstalls.Size = new System.Drawing.Size(460, 220);
            this.grdInstalls.TabIndex = 2;
            this.grdInstalls.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvInstalls });
            // 
            // gvInstalls
            // 
            this.gvInstalls.Columns.AddRange(new GridColumn[] { this.colComputer, this.colPolicy, this.colCreatedAt });
            this.gvInstalls.GridControl = this.grdInstalls;
            this.gvInstalls.Name = "gvInstalls";
            this.gvInstalls.OptionsBehavior.Editable = false;
            this.gvInstalls.OptionsView.ShowGroupPanel = false;
            // 
            // colComputer
            // 
            this.colComputer.Caption = "Computer";
            this.colComputer.FieldName = "AGENTNAMEORIP";
            this.colComputer.Name = "colComputer";
            this.colComputer.Visible = true;
            this.colComputer.VisibleIndex = 0;
            // 
            // colPolicy
            // 
            this.colPolicy.Caption = "Policy";
            this.colPolicy.FieldName = "POLICYNAME";
            this.colPolicy.Name = "colPolicy";
            this.colPolicy.Visible = true;
            this.colPolicy.VisibleIndex = 1;
            // 
            // colCreatedAt
            // 
            this.colCreatedAt.Caption = "Created";
            this.colCreatedAt.FieldName = "CREATEDAT";
            this.colCreatedAt.Name = "colCreatedAt";
            this.colCreatedAt.Visible = true;
            this.colCreatedAt.VisibleIndex = 2;
            // 
            // btnDeactivateInstaller
            // 
            this.btnDeactivateInstaller.Location = new System.Drawing.Point(12, 282);
            this.btnDeactivateInstaller.Name = "btnDeactivateInstaller";
            this.btnDeactivateInstaller.Size = new System.Drawing.Size(140, 23);
            this.btnDeactivateInstaller.TabIndex = 1;
            this.btnDeactivateInstaller.Text = "Deactivate Installer";
            this.btnDeactivateInstaller.Click += new System.EventHandler(this.btnDeactivateInstaller_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(397, 282);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            // 
            // ExcessInstallations
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 317);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDeactivateInstaller);
            this.Controls.Add(this.grdInstalls);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExcessInstallations";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ExcessInstallations_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdInstalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInstalls)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
