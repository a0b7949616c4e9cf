namespace Enterprise.Console.UI.PolicyConfiguration.PatchManagement
{
  partial class BaseManageBy
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // BaseManageBy
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "BaseManageBy";
      this.Size = new System.Drawing.Size(695, 470);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
