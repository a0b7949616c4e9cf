using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal.DatabaseAccessLayer;

namespace Enterprise.Console.Dialogs.Deployment
{
    /// <summary>
    /// Lists roaming installations, read-only: computer, policy and when each was made.
    /// </summary>
    public class OtherPendingInstalls : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private GridControl grdInstalls;
        private GridView gvInstalls;
        private GridColumn colComputer;
        private GridColumn colPolicy;
        private GridColumn colCreatedAt;
        private SimpleButton btnClose;

        /// <summary>
        /// The list is bound directly. Its items must expose AGENTNAMEORIP, POLICYNAME and
        /// CREATEDAT for the columns to fill.
        /// </summary>
        public OtherPendingInstalls(List<AgentDeployStatusDAO> agentDeployStatuses)
        {
            this.InitializeComponent();
            this.grdInstalls.DataSource = agentDeployStatuses;
            if (!this.DesignMode)
            {
                this.Text = Brand.ProductName;
            }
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
        /// Close is both the accept and cancel button, so Enter and Esc both return OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdInstalls = new GridControl();
            this.gvInstalls = new GridView();
            this.colComputer = new GridColumn();
            this.colPolicy = new GridColumn();
            this.colCreatedAt = new GridColumn();
            this.btnClose = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdInstalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInstalls)).BeginInit();
            this.SuspendLayout();
            // 
            // grdInstalls
            // 
            this.grdInstalls.Location = new System.Drawing.Point(12, 12);
            this.grdInstalls.MainView = this.gvInstalls;
            this.grdInstalls.Name = "grdInstalls";
            this.grdInstalls.Size = new System.Drawing.Size(460, 260);
            this.grdInstalls.TabIndex = 1;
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
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(397, 284);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            // 
            // OtherPendingInstalls
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 319);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grdInstalls);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OtherPendingInstalls";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.grdInstalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInstalls)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
