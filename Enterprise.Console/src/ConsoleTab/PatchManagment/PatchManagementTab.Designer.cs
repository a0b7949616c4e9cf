namespace Enterprise.Console.ConsoleTab.PatchManagment
{
    partial class PatchManagementTab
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatchManagementTab));
            DevExpress.XtraCharts.SimpleDiagram simpleDiagram1 = new DevExpress.XtraCharts.SimpleDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel1 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions1 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView3 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel3 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView4 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.SimpleDiagram simpleDiagram2 = new DevExpress.XtraCharts.SimpleDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel2 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PiePointOptions piePointOptions3 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PiePointOptions piePointOptions4 = new DevExpress.XtraCharts.PiePointOptions();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView5 = new DevExpress.XtraCharts.PieSeriesView();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel4 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView6 = new DevExpress.XtraCharts.PieSeriesView();
            this.patchManagementData1 = new Enterprise.Arsenal.Data.PatchManagementSummaryData();
            this.btnProperties = new DevExpress.XtraEditors.SimpleButton();
            this.lblAlerts = new DevExpress.XtraEditors.LabelControl();
            this.lbAlerts = new DevExpress.XtraEditors.ListBoxControl();
            this.chartUnpatchedToPatchedComputers = new DevExpress.XtraCharts.ChartControl();
            this.chartSeverityOfUnappliedPatches = new DevExpress.XtraCharts.ChartControl();
            this.lblUnpatchedToPatched = new DevExpress.XtraEditors.LabelControl();
            this.lblSeverityOfUnapplied = new DevExpress.XtraEditors.LabelControl();
            this.lblSeverityChartEmptyText = new DevExpress.XtraEditors.LabelControl();
            this.lblPatchLevelChartEmptyText = new DevExpress.XtraEditors.LabelControl();
            this.btnPatchDetails = new DevExpress.XtraEditors.SimpleButton();
            this.pbWarning = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.patchManagementData1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAlerts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartUnpatchedToPatchedComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartSeverityOfUnappliedPatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // patchManagementData1
            // 
            this.patchManagementData1.DataSetName = "PatchManagementData";
            this.patchManagementData1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnProperties
            // 
            this.btnProperties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnProperties.Appearance.Font")));
            this.btnProperties.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // lblAlerts
            // 
            resources.ApplyResources(this.lblAlerts, "lblAlerts");
            this.lblAlerts.Name = "lblAlerts";
            // 
            // lbAlerts
            // 
            resources.ApplyResources(this.lbAlerts, "lbAlerts");
            this.lbAlerts.Name = "lbAlerts";
            // 
            // chartUnpatchedToPatchedComputers
            // 
            this.chartUnpatchedToPatchedComputers.BorderOptions.Visible = false;
            simpleDiagram1.EqualPieSize = false;
            this.chartUnpatchedToPatchedComputers.Diagram = simpleDiagram1;
            this.chartUnpatchedToPatchedComputers.Legend.Border.Visible = false;
            resources.ApplyResources(this.chartUnpatchedToPatchedComputers, "chartUnpatchedToPatchedComputers");
            this.chartUnpatchedToPatchedComputers.Name = "chartUnpatchedToPatchedComputers";
            series1.ArgumentDataMember = "UnpatchedVsPatched.PatchLevelDesc";
            series1.DataSource = this.patchManagementData1;
            pieSeriesLabel1.LineVisible = true;
            piePointOptions1.PercentOptions.ValueAsPercent = false;
            piePointOptions1.PointView = DevExpress.XtraCharts.PointView.Argument;
            piePointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
            piePointOptions1.ValueNumericOptions.Precision = 0;
            pieSeriesLabel1.PointOptions = piePointOptions1;
            series1.Label = pieSeriesLabel1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(series1, "series1");
            series1.ValueDataMembersSerializable = "UnpatchedVsPatched.ComputersCount";
            pieSeriesView3.RuntimeExploding = false;
            series1.View = pieSeriesView3;
            this.chartUnpatchedToPatchedComputers.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            pieSeriesLabel3.LineVisible = true;
            this.chartUnpatchedToPatchedComputers.SeriesTemplate.Label = pieSeriesLabel3;
            pieSeriesView4.RuntimeExploding = false;
            this.chartUnpatchedToPatchedComputers.SeriesTemplate.View = pieSeriesView4;
            // 
            // chartSeverityOfUnappliedPatches
            // 
            this.chartSeverityOfUnappliedPatches.BorderOptions.Visible = false;
            simpleDiagram2.EqualPieSize = false;
            this.chartSeverityOfUnappliedPatches.Diagram = simpleDiagram2;
            this.chartSeverityOfUnappliedPatches.Legend.Border.Visible = false;
            this.chartSeverityOfUnappliedPatches.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            resources.ApplyResources(this.chartSeverityOfUnappliedPatches, "chartSeverityOfUnappliedPatches");
            this.chartSeverityOfUnappliedPatches.Name = "chartSeverityOfUnappliedPatches";
            series2.ArgumentDataMember = "MissingPatchesBySeverity.SeverityDesc";
            series2.DataSource = this.patchManagementData1;
            pieSeriesLabel2.LineVisible = true;
            piePointOptions3.PercentOptions.ValueAsPercent = false;
            piePointOptions3.PointView = DevExpress.XtraCharts.PointView.Argument;
            piePointOptions3.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.General;
            pieSeriesLabel2.PointOptions = piePointOptions3;
            series2.Label = pieSeriesLabel2;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
            piePointOptions4.PercentOptions.ValueAsPercent = false;
            piePointOptions4.PointView = DevExpress.XtraCharts.PointView.Argument;
            piePointOptions4.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.FixedPoint;
            piePointOptions4.ValueNumericOptions.Precision = 0;
            series2.LegendPointOptions = piePointOptions4;
            series2.SynchronizePointOptions = false;
            series2.ValueDataMembersSerializable = "MissingPatchesBySeverity.PatchCount";
            pieSeriesView5.RuntimeExploding = false;
            series2.View = pieSeriesView5;
            this.chartSeverityOfUnappliedPatches.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            pieSeriesLabel4.LineVisible = true;
            this.chartSeverityOfUnappliedPatches.SeriesTemplate.Label = pieSeriesLabel4;
            pieSeriesView6.RuntimeExploding = false;
            this.chartSeverityOfUnappliedPatches.SeriesTemplate.View = pieSeriesView6;
            // 
            // lblUnpatchedToPatched
            // 
            this.lblUnpatchedToPatched.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblUnpatchedToPatched.Appearance.Font")));
            this.lblUnpatchedToPatched.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblUnpatchedToPatched, "lblUnpatchedToPatched");
            this.lblUnpatchedToPatched.Name = "lblUnpatchedToPatched";
            // 
            // lblSeverityOfUnapplied
            // 
            this.lblSeverityOfUnapplied.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSeverityOfUnapplied.Appearance.Font")));
            this.lblSeverityOfUnapplied.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblSeverityOfUnapplied, "lblSeverityOfUnapplied");
            this.lblSeverityOfUnapplied.Name = "lblSeverityOfUnapplied";
            // 
            // lblSeverityChartEmptyText
            // 
            this.lblSeverityChartEmptyText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSeverityChartEmptyText.Appearance.Font")));
            this.lblSeverityChartEmptyText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSeverityChartEmptyText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblSeverityChartEmptyText, "lblSeverityChartEmptyText");
            this.lblSeverityChartEmptyText.Name = "lblSeverityChartEmptyText";
            // 
            // lblPatchLevelChartEmptyText
            // 
            this.lblPatchLevelChartEmptyText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPatchLevelChartEmptyText.Appearance.Font")));
            this.lblPatchLevelChartEmptyText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblPatchLevelChartEmptyText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblPatchLevelChartEmptyText, "lblPatchLevelChartEmptyText");
            this.lblPatchLevelChartEmptyText.Name = "lblPatchLevelChartEmptyText";
            // 
            // btnPatchDetails
            // 
            this.btnPatchDetails.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnPatchDetails.Appearance.Font")));
            this.btnPatchDetails.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnPatchDetails, "btnPatchDetails");
            this.btnPatchDetails.Name = "btnPatchDetails";
            this.btnPatchDetails.Click += new System.EventHandler(this.btnPatchDetails_Click);
            // 
            // pbWarning
            // 
            resources.ApplyResources(this.pbWarning, "pbWarning");
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.Properties.AllowFocused = false;
            this.pbWarning.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pbWarning.Properties.Appearance.BackColor")));
            this.pbWarning.Properties.Appearance.Options.UseBackColor = true;
            this.pbWarning.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pbWarning.Properties.ShowMenu = false;
            // 
            // PatchManagementTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbWarning);
            this.Controls.Add(this.btnPatchDetails);
            this.Controls.Add(this.lblPatchLevelChartEmptyText);
            this.Controls.Add(this.lblSeverityChartEmptyText);
            this.Controls.Add(this.lblSeverityOfUnapplied);
            this.Controls.Add(this.lblUnpatchedToPatched);
            this.Controls.Add(this.chartSeverityOfUnappliedPatches);
            this.Controls.Add(this.chartUnpatchedToPatchedComputers);
            this.Controls.Add(this.lblAlerts);
            this.Controls.Add(this.lbAlerts);
            this.Controls.Add(this.btnProperties);
            this.Name = "PatchManagementTab";
            ((System.ComponentModel.ISupportInitialize)(this.patchManagementData1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAlerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartUnpatchedToPatchedComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartSeverityOfUnappliedPatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnProperties;
        private DevExpress.XtraEditors.LabelControl lblAlerts;
        private DevExpress.XtraEditors.ListBoxControl lbAlerts;
        private Enterprise.Arsenal.Data.PatchManagementSummaryData patchManagementData1;
        private DevExpress.XtraCharts.ChartControl chartUnpatchedToPatchedComputers;
        private DevExpress.XtraCharts.ChartControl chartSeverityOfUnappliedPatches;
        private DevExpress.XtraEditors.LabelControl lblUnpatchedToPatched;
        private DevExpress.XtraEditors.LabelControl lblSeverityOfUnapplied;
        private DevExpress.XtraEditors.LabelControl lblSeverityChartEmptyText;
        private DevExpress.XtraEditors.LabelControl lblPatchLevelChartEmptyText;
        private DevExpress.XtraEditors.SimpleButton btnPatchDetails;
        private DevExpress.XtraEditors.PictureEdit pbWarning;
    }
}
