namespace Enterprise.Console.UI.AgentGrid
{
    partial class AgentDeviceControlTab
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdDeviceControl = new DevExpress.XtraGrid.GridControl();
            this.deviceControlAuditDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvDeviceControl = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPolicy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEventType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserSid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeviceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeviceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModelID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUniqueID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgentName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdDeviceControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceControlAuditDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceControl)).BeginInit();
            this.SuspendLayout();
            // 
            // grdDeviceControl
            // 
            this.grdDeviceControl.DataSource = this.deviceControlAuditDataBindingSource;
            this.grdDeviceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDeviceControl.Location = new System.Drawing.Point(0, 0);
            this.grdDeviceControl.MainView = this.gvDeviceControl;
            this.grdDeviceControl.Name = "grdDeviceControl";
            this.grdDeviceControl.Size = new System.Drawing.Size(861, 477);
            this.grdDeviceControl.TabIndex = 0;
            this.grdDeviceControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDeviceControl});
            // 
            // deviceControlAuditDataBindingSource
            // 
            this.deviceControlAuditDataBindingSource.DataSource = typeof(Enterprise.Arsenal.Data.DeviceControlAuditData);
            // 
            // gvDeviceControl
            // 
            this.gvDeviceControl.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPolicy,
            this.colTime,
            this.colEventType,
            this.colUserName,
            this.colUserSid,
            this.colDeviceType,
            this.colDeviceName,
            this.colModelID,
            this.colUniqueID,
            this.colAgentName});
            this.gvDeviceControl.GridControl = this.grdDeviceControl;
            this.gvDeviceControl.Name = "gvDeviceControl";
            this.gvDeviceControl.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDeviceControl.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDeviceControl.OptionsBehavior.Editable = false;
            this.gvDeviceControl.OptionsBehavior.ReadOnly = true;
            this.gvDeviceControl.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDeviceControl.OptionsView.ShowIndicator = false;
            this.gvDeviceControl.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTime, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gvDeviceControl.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvDeviceControl_CustomDrawCell);
            this.gvDeviceControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvDeviceControl_MouseUp);
            // 
            // colPolicy
            // 
            this.colPolicy.FieldName = "Policy";
            this.colPolicy.Name = "colPolicy";
            this.colPolicy.Visible = true;
            this.colPolicy.VisibleIndex = 0;
            // 
            // colTime
            // 
            this.colTime.FieldName = "Time";
            this.colTime.Name = "colTime";
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 1;
            // 
            // colEventType
            // 
            this.colEventType.Caption = "Event Type";
            this.colEventType.FieldName = "EventTypeDesc";
            this.colEventType.Name = "colEventType";
            this.colEventType.Visible = true;
            this.colEventType.VisibleIndex = 2;
            // 
            // colUserName
            // 
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 3;
            // 
            // colUserSid
            // 
            this.colUserSid.Caption = "User SID";
            this.colUserSid.FieldName = "UserSid";
            this.colUserSid.Name = "colUserSid";
            this.colUserSid.Visible = true;
            this.colUserSid.VisibleIndex = 4;
            // 
            // colDeviceType
            // 
            this.colDeviceType.Caption = "Device Type";
            this.colDeviceType.FieldName = "DeviceTypeDesc";
            this.colDeviceType.Name = "colDeviceType";
            this.colDeviceType.Visible = true;
            this.colDeviceType.VisibleIndex = 5;
            // 
            // colDeviceName
            // 
            this.colDeviceName.FieldName = "DeviceName";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.Visible = true;
            this.colDeviceName.VisibleIndex = 6;
            // 
            // colModelID
            // 
            this.colModelID.FieldName = "ModelID";
            this.colModelID.Name = "colModelID";
            this.colModelID.Visible = true;
            this.colModelID.VisibleIndex = 7;
            // 
            // colUniqueID
            // 
            this.colUniqueID.FieldName = "UniqueID";
            this.colUniqueID.Name = "colUniqueID";
            this.colUniqueID.Visible = true;
            this.colUniqueID.VisibleIndex = 8;
            // 
            // colAgentName
            // 
            this.colAgentName.FieldName = "AgentName";
            this.colAgentName.Name = "colAgentName";
            this.colAgentName.Visible = true;
            this.colAgentName.VisibleIndex = 9;
            // 
            // AgentDeviceControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdDeviceControl);
            this.Name = "AgentDeviceControlTab";
            this.Size = new System.Drawing.Size(861, 477);
            ((System.ComponentModel.ISupportInitialize)(this.grdDeviceControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceControlAuditDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeviceControl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdDeviceControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDeviceControl;
        private System.Windows.Forms.BindingSource deviceControlAuditDataBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicy;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private DevExpress.XtraGrid.Columns.GridColumn colEventType;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colUserSid;
        private DevExpress.XtraGrid.Columns.GridColumn colDeviceType;
        private DevExpress.XtraGrid.Columns.GridColumn colDeviceName;
        private DevExpress.XtraGrid.Columns.GridColumn colModelID;
        private DevExpress.XtraGrid.Columns.GridColumn colUniqueID;
        private DevExpress.XtraGrid.Columns.GridColumn colAgentName;
    }
}
