using Enterprise;
namespace Enterprise.Console.UI.AgentInstallation
{
  public partial class FewerOptions
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Wizard code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FewerOptions));
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.lblProtectThisComputer = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.grdComputers = new DevExpress.XtraGrid.GridControl();
      this.gvComputers = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.ComputerName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Description = new DevExpress.XtraGrid.Columns.GridColumn();
      this.lblSelectedComputerCount = new DevExpress.XtraEditors.LabelControl();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.lblFooter = new DevExpress.XtraEditors.LabelControl();
      this.btnInstall = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.grdComputers)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvComputers)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControl1
      // 
      this.labelControl1.Appearance.Options.UseTextOptions = true;
      this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // labelControl2
      // 
      this.labelControl2.Appearance.Options.UseTextOptions = true;
      this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // lblProtectThisComputer
      // 
      this.lblProtectThisComputer.Appearance.Options.UseTextOptions = true;
      this.lblProtectThisComputer.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lblProtectThisComputer.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.lblProtectThisComputer, "lblProtectThisComputer");
      this.lblProtectThisComputer.Name = "lblProtectThisComputer";
      // 
      // labelControl4
      // 
      this.labelControl4.Appearance.Options.UseTextOptions = true;
      this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.Name = "labelControl4";
      // 
      // grdComputers
      // 
      resources.ApplyResources(this.grdComputers, "grdComputers");
      this.grdComputers.MainView = this.gvComputers;
      this.grdComputers.Name = "grdComputers";
      this.grdComputers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvComputers});
      this.grdComputers.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.grdComputers_ProcessGridKey);
      // 
      // gvComputers
      // 
      this.gvComputers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ComputerName,
            this.Description});
      this.gvComputers.GridControl = this.grdComputers;
      this.gvComputers.Name = "gvComputers";
      this.gvComputers.OptionsBehavior.Editable = false;
      this.gvComputers.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gvComputers.OptionsSelection.MultiSelect = true;
      this.gvComputers.OptionsSelection.UseIndicatorForSelection = false;
      this.gvComputers.OptionsView.ShowGroupPanel = false;
      this.gvComputers.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
      this.gvComputers.OptionsView.ShowIndicator = false;
      this.gvComputers.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.Default;
      this.gvComputers.OptionsFilter.AllowFilterEditor = false;
      this.gvComputers.OptionsFind.AllowFindPanel = false;
      this.gvComputers.OptionsMenu.ShowAutoFilterRowItem = false;
      this.gvComputers.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvComputers_SelectionChanged);
      // 
      // ComputerName
      // 
      resources.ApplyResources(this.ComputerName, "ComputerName");
      this.ComputerName.FieldName = "ComputerName";
      this.ComputerName.Name = "ComputerName";
      // 
      // Description
      // 
      resources.ApplyResources(this.Description, "Description");
      this.Description.FieldName = "Description";
      this.Description.Name = "Description";
      // 
      // lblSelectedComputerCount
      // 
      this.lblSelectedComputerCount.Appearance.Options.UseTextOptions = true;
      this.lblSelectedComputerCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lblSelectedComputerCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.lblSelectedComputerCount, "lblSelectedComputerCount");
      this.lblSelectedComputerCount.Name = "lblSelectedComputerCount";
      // 
      // groupBox2
      // 
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // lblFooter
      // 
      this.lblFooter.Appearance.Options.UseTextOptions = true;
      this.lblFooter.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lblFooter.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.lblFooter, "lblFooter");
      this.lblFooter.Name = "lblFooter";
      // 
      // btnInstall
      // 
      resources.ApplyResources(this.btnInstall, "btnInstall");
      this.btnInstall.Name = "btnInstall";
      this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
      // 
      // FewerOptions
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnInstall);
      this.Controls.Add(this.lblFooter);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.lblSelectedComputerCount);
      this.Controls.Add(this.grdComputers);
      this.Controls.Add(this.labelControl4);
      this.Controls.Add(this.lblProtectThisComputer);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.labelControl1);
      this.Name = "FewerOptions";
      this.VisibleChanged += new System.EventHandler(this.FewerOptions_VisibleChanged);
      ((System.ComponentModel.ISupportInitialize)(this.grdComputers)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvComputers)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl lblProtectThisComputer;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraGrid.GridControl grdComputers;
    private DevExpress.XtraGrid.Views.Grid.GridView gvComputers;
    private DevExpress.XtraGrid.Columns.GridColumn ComputerName;
    private DevExpress.XtraGrid.Columns.GridColumn Description;
    private DevExpress.XtraEditors.LabelControl lblSelectedComputerCount;
    private System.Windows.Forms.GroupBox groupBox2;
    private DevExpress.XtraEditors.LabelControl lblFooter;
    private DevExpress.XtraEditors.SimpleButton btnInstall;
  }
}
