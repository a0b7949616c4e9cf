namespace Enterprise.Console.UI.VssConfiguration
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using Enterprise.Arsenal.Configuration;
    using Enterprise.Console.UI;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class VC_DeploymentCredentials
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Enterprise.Console.UI.VssConfiguration.VC_DeploymentCredentials));
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tlCredentials = new DevExpress.XtraTreeList.TreeList();
            this.colChecked = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colUsername = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPasswordClearText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPassword = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDomain = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.credentialsBindingSource = new System.Windows.Forms.BindingSource();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbEnableScheduledDeployment = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtDeployPackagePort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtDailySchedule = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlCredentials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.credentialsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableScheduledDeployment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeployPackagePort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDailySchedule.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pb32x32, "pb32x32");
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // tlCredentials
            // 
            this.tlCredentials.CausesValidation = false;
            this.tlCredentials.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colChecked,
            this.colIndex,
            this.colUsername,
            this.colPasswordClearText,
            this.colPassword,
            this.colDomain});
            this.tlCredentials.DataSource = this.credentialsBindingSource;
            resources.ApplyResources(this.tlCredentials, "tlCredentials");
            this.tlCredentials.Name = "tlCredentials";
            this.tlCredentials.OptionsMenu.EnableColumnMenu = false;
            this.tlCredentials.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlCredentials.OptionsSelection.MultiSelect = true;
            this.tlCredentials.OptionsView.ShowFocusedFrame = false;
            this.tlCredentials.OptionsView.ShowIndicator = false;
            this.tlCredentials.OptionsView.ShowRoot = false;
            this.tlCredentials.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.tlCredentials.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlCredentials_FocusedNodeChanged);
            this.tlCredentials.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tlCredentials_CellValueChanging);
            // 
            // colChecked
            // 
            this.colChecked.AppearanceHeader.Options.UseTextOptions = true;
            this.colChecked.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colChecked, "colChecked");
            this.colChecked.FieldName = "Checked";
            this.colChecked.Name = "colChecked";
            this.colChecked.OptionsColumn.AllowMove = false;
            this.colChecked.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colChecked.OptionsColumn.AllowSize = false;
            this.colChecked.OptionsColumn.AllowSort = false;
            this.colChecked.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colIndex
            // 
            resources.ApplyResources(this.colIndex, "colIndex");
            this.colIndex.FieldName = "Index";
            this.colIndex.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIndex.Name = "colIndex";
            // 
            // colUsername
            // 
            resources.ApplyResources(this.colUsername, "colUsername");
            this.colUsername.FieldName = "Username";
            this.colUsername.Name = "colUsername";
            this.colUsername.OptionsColumn.AllowEdit = false;
            this.colUsername.OptionsColumn.AllowFocus = false;
            this.colUsername.OptionsColumn.AllowMove = false;
            this.colUsername.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colUsername.OptionsColumn.AllowSize = false;
            this.colUsername.OptionsColumn.AllowSort = false;
            this.colUsername.OptionsColumn.ReadOnly = true;
            this.colUsername.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colPasswordClearText
            // 
            resources.ApplyResources(this.colPasswordClearText, "colPasswordClearText");
            this.colPasswordClearText.FieldName = "PasswordClearText";
            this.colPasswordClearText.Name = "colPasswordClearText";
            // 
            // colPassword
            // 
            resources.ApplyResources(this.colPassword, "colPassword");
            this.colPassword.FieldName = "Password";
            this.colPassword.Name = "colPassword";
            // 
            // colDomain
            // 
            resources.ApplyResources(this.colDomain, "colDomain");
            this.colDomain.FieldName = "Domain";
            this.colDomain.Name = "colDomain";
            this.colDomain.OptionsColumn.AllowEdit = false;
            this.colDomain.OptionsColumn.AllowFocus = false;
            this.colDomain.OptionsColumn.AllowMove = false;
            this.colDomain.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDomain.OptionsColumn.AllowSize = false;
            this.colDomain.OptionsColumn.AllowSort = false;
            this.colDomain.OptionsColumn.ReadOnly = true;
            this.colDomain.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // credentialsBindingSource
            // 
            this.credentialsBindingSource.DataSource = typeof(Enterprise.Arsenal.Configuration.DeploymentCredential);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnMoveUp
            // 
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // cbEnableScheduledDeployment
            // 
            resources.ApplyResources(this.cbEnableScheduledDeployment, "cbEnableScheduledDeployment");
            this.cbEnableScheduledDeployment.Name = "cbEnableScheduledDeployment";
            this.cbEnableScheduledDeployment.Properties.Caption = ((string)(resources.GetObject("cbEnableScheduledDeployment.Properties.Caption")));
            this.cbEnableScheduledDeployment.CheckedChanged += new System.EventHandler(this.cbEnableScheduledDeployment_CheckedChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // txtDeployPackagePort
            // 
            resources.ApplyResources(this.txtDeployPackagePort, "txtDeployPackagePort");
            this.txtDeployPackagePort.Name = "txtDeployPackagePort";
            this.txtDeployPackagePort.Properties.IsFloatValue = false;
            this.txtDeployPackagePort.Properties.Mask.EditMask = ((string)(resources.GetObject("txtDeployPackagePort.Properties.Mask.EditMask")));
            this.txtDeployPackagePort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDeployPackagePort.Properties.Mask.MaskType")));
            this.txtDeployPackagePort.Properties.MaxLength = 5;
            this.txtDeployPackagePort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txtDeployPackagePort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtDeployPackagePort.Properties.NullValuePrompt = ((string)(resources.GetObject("txtDeployPackagePort.Properties.NullValuePrompt")));
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // txtDailySchedule
            // 
            resources.ApplyResources(this.txtDailySchedule, "txtDailySchedule");
            this.txtDailySchedule.Name = "txtDailySchedule";
            this.txtDailySchedule.Properties.Mask.EditMask = ((string)(resources.GetObject("txtDailySchedule.Properties.Mask.EditMask")));
            this.txtDailySchedule.Properties.NullValuePrompt = ((string)(resources.GetObject("txtDailySchedule.Properties.NullValuePrompt")));
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtDailySchedule);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.txtDeployPackagePort);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cbEnableScheduledDeployment);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tlCredentials);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnRemove);
            this.ImageName = "SiteDeploymentCredentials16";
            this.ImageNameSelected = "SiteDeploymentCredentials16";
            this.Name = "VC_DeploymentCredentials";
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnMoveUp, 0);
            this.Controls.SetChildIndex(this.btnMoveDown, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.tlCredentials, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cbEnableScheduledDeployment, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.labelControl11, 0);
            this.Controls.SetChildIndex(this.txtDeployPackagePort, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.txtDailySchedule, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlCredentials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.credentialsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnableScheduledDeployment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeployPackagePort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDailySchedule.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
