namespace Enterprise.Console.ConsoleTab.Dashboard
{
    public partial class Last10AgentsWThreatsWidget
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Last10AgentsWThreatsWidget));
            this.dashboardData1 = new Enterprise.Arsenal.Data.DashboardData();
            this.redYellowGreenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.imgIndicators = new DevExpress.Utils.ImageCollection(this.components);
            this.agentsControl1 = new Enterprise.Console.UI.AgentGrid.AgentsControl();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardData1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.redYellowGreenBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgIndicators)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWidgetTitle
            // 
            this.lblWidgetTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblWidgetTitle.Appearance.Options.UseFont = true;
            this.lblWidgetTitle.Appearance.Options.UseTextOptions = true;
            this.lblWidgetTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblWidgetTitle, "lblWidgetTitle");
            // 
            // dashboardData1
            // 
            this.dashboardData1.DataSetName = "DashboardData";
            this.dashboardData1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // redYellowGreenBindingSource
            // 
            this.redYellowGreenBindingSource.DataMember = "RedYellowGreen";
            this.redYellowGreenBindingSource.DataSource = this.dashboardData1;
            // 
            // imgIndicators
            // 
            this.imgIndicators.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgIndicators.ImageStream")));
            // 
            // agentsControl1
            // 
            this.agentsControl1.LayoutFileName = "Last10AgentsWThreats.xml";
            resources.ApplyResources(this.agentsControl1, "agentsControl1");
            this.agentsControl1.Name = "agentsControl1";
            this.agentsControl1.PolicyGuids = new System.Collections.Generic.List<string>();
            // 
            // Last10AgentsWThreatsWidget
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.agentsControl1);
            this.Name = "Last10AgentsWThreatsWidget";
            this.Controls.SetChildIndex(this.agentsControl1, 0);
            this.Controls.SetChildIndex(this.lblWidgetTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dashboardData1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redYellowGreenBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgIndicators)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Enterprise.Arsenal.Data.DashboardData dashboardData1;
        private System.Windows.Forms.BindingSource redYellowGreenBindingSource;
        private DevExpress.Utils.ImageCollection imgIndicators;
        private Enterprise.Console.UI.AgentGrid.AgentsControl agentsControl1;
    }
}
