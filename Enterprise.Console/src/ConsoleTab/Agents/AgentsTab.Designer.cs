namespace Enterprise.Console.ConsoleTab.Agents
{
  partial class AgentsTab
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
      if (disposing && (components != null)) {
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentsTab));
      this.agentsControl1 = new Enterprise.Console.UI.AgentGrid.AgentsControl();
      this.SuspendLayout();
      // 
      // agentsControl1
      // 
      resources.ApplyResources(this.agentsControl1, "agentsControl1");
      this.agentsControl1.LayoutFileName = "AgentsGridLayout.xml";
      this.agentsControl1.Name = "agentsControl1";
      this.agentsControl1.PolicyGuids = ((System.Collections.Generic.List<string>)(resources.GetObject("agentsControl1.PolicyGuids")));
      this.agentsControl1.Query = Enterprise.Arsenal.Data.AgentControlQueryEnum.AllAgentsOnPolicy;
      this.agentsControl1.QuerySeverity = ZENVIVIO.Business.CommonSDK.Enums.ThreatSeverityEnum.NoneFound;
      this.agentsControl1.SALC = null;
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.agentsControl1);
      this.Name = "AgentsTab";
      this.ResumeLayout(false);

    }

    #endregion

    private Enterprise.Console.UI.AgentGrid.AgentsControl agentsControl1;
  }
}
