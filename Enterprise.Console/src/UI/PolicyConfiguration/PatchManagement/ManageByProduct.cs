using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;

namespace Enterprise.Console.UI.PolicyConfiguration.PatchManagement
{
  /// <summary>
  /// Patch management by product: the policy's products, each approved (checked) or not. Updates
  /// of an approved product are installed.
  /// </summary>
  public class ManageByProduct : BaseManageBy
  {
    private LabelControl lblProducts;
    private CheckedListBox clbProducts;
    private SimpleButton btnScanNow;
    private SimpleButton btnInstallNow;

    public ManageByProduct()
    {
      InitializeComponent();
    }

    public override void LoadPolicyValues()
    {
      clbProducts.Items.Clear();
      // Items are CurrentPolicy's own product objects, sorted by name, so IsDirty compares the
      // checks with their IsApproved.
      foreach (ProductXmlData product in CurrentPolicy.PatchManagement.Products.OrderBy(p => p.Name))
      {
        clbProducts.Items.Add(product, product.IsApproved);
      }
      EnableControls();
    }

    public override void SavePolicyValues()
    {
      for (int i = 0; i < clbProducts.Items.Count; i++)
      {
        ProductXmlData shown = (ProductXmlData)clbProducts.Items[i];
        // The shown item belongs to CurrentPolicy, so its match in LocalPolicy is found by the
        // ManufacturerID and ProductID pair. A product with no match is skipped.
        ProductXmlData local = LocalPolicy.PatchManagement.Products.FirstOrDefault(p => p.ManufacturerID == shown.ManufacturerID && p.ProductID == shown.ProductID);
        if (local != null)
        {
          local.IsApproved = clbProducts.GetItemChecked(i);
        }
      }
    }

    public override bool IsDirty()
    {
      for (int i = 0; i < clbProducts.Items.Count; i++)
      {
        if (((ProductXmlData)clbProducts.Items[i]).IsApproved != clbProducts.GetItemChecked(i))
        {
          return true;
        }
      }
      return false;
    }

    public override void EnableControls()
    {
      clbProducts.Enabled = !IsReadOnly;
      btnScanNow.Enabled = !IsReadOnly;
      btnInstallNow.Enabled = !IsReadOnly;
    }

    private void btnScanNow_Click(object sender, EventArgs e)
    {
      ScanNow();
    }

    private void btnInstallNow_Click(object sender, EventArgs e)
    {
      InstallNow();
    }

    private void InitializeComponent()
    {
      this.lblProducts = new LabelControl();
      this.clbProducts = new CheckedListBox();
      this.btnScanNow = new SimpleButton();
      this.btnInstallNow = new SimpleButton();
      this.SuspendLayout();
      // 
      // lblProducts
      // 
      this.lblProducts.Location = new System.Drawing.Point(3, 3);
      this.lblProducts.Name = "lblProducts";
      this.lblProducts.Text = "Install the updates of the checked products:";
      // 
      // clbProducts
      // 
      this.clbProducts.CheckOnClick = true;
      this.clbProducts.Location = new System.Drawing.Point(3, 23);
      this.clbProducts.Name = "clbProducts";
      this.clbProducts.Size = new System.Drawing.Size(560, 400);
      this.clbProducts.TabIndex = 0;
      // 
      // btnScanNow
      // 
      this.btnScanNow.Location = new System.Drawing.Point(3, 433);
      this.btnScanNow.Name = "btnScanNow";
      this.btnScanNow.Size = new System.Drawing.Size(100, 23);
      this.btnScanNow.TabIndex = 1;
      this.btnScanNow.Text = "Scan Now";
      this.btnScanNow.Click += new EventHandler(this.btnScanNow_Click);
      // 
      // btnInstallNow
      // 
      this.btnInstallNow.Location = new System.Drawing.Point(109, 433);
      this.btnInstallNow.Name = "btnInstallNow";
      this.btnInstallNow.Size = new System.Drawing.Size(100, 23);
      this.btnInstallNow.TabIndex = 2;
      this.btnInstallNow.Text = "Install Now";
      this.btnInstallNow.Click += new EventHandler(this.btnInstallNow_Click);
      // 
      // ManageByProduct
      // 
      this.Controls.Add(this.btnInstallNow);
      this.Controls.Add(this.btnScanNow);
      this.Controls.Add(this.clbProducts);
      this.Controls.Add(this.lblProducts);
      this.Name = "ManageByProduct";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
