namespace Enterprise.Console.UI.PolicyConfiguration.PatchManagement
{
    partial class PC_PatchManagement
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_PatchManagement));
            this.hlManageBy = new DevExpress.XtraEditors.HyperLinkEdit();
            this.manageByPatch = new Enterprise.Console.UI.PolicyConfiguration.PatchManagement.ManageByPatch();
            this.manageByProduct = new Enterprise.Console.UI.PolicyConfiguration.PatchManagement.ManageByProduct();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlManageBy.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // hlManageBy
            // 
            this.hlManageBy.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.hlManageBy, "hlManageBy");
            this.hlManageBy.Name = "hlManageBy";
            this.hlManageBy.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hlManageBy.Properties.Appearance.BackColor")));
            this.hlManageBy.Properties.Appearance.Options.UseBackColor = true;
            this.hlManageBy.Properties.AutoHeight = ((bool)(resources.GetObject("hlManageBy.Properties.AutoHeight")));
            this.hlManageBy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlManageBy.Properties.Mask.EditMask = resources.GetString("hlManageBy.Properties.Mask.EditMask");
            this.hlManageBy.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("hlManageBy.Properties.Mask.IgnoreMaskBlank")));
            this.hlManageBy.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("hlManageBy.Properties.Mask.SaveLiteral")));
            this.hlManageBy.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("hlManageBy.Properties.Mask.ShowPlaceHolders")));
            this.hlManageBy.Properties.NullValuePrompt = resources.GetString("hlManageBy.Properties.NullValuePrompt");
            this.hlManageBy.Properties.ReadOnly = true;
            this.hlManageBy.Properties.UseParentBackground = true;
            this.hlManageBy.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hlManageBy_OpenLink);
            // 
            // manageByPatch
            // 
            this.manageByPatch.CurrentPolicy = null;
            this.manageByPatch.LocalPolicy = null;
            resources.ApplyResources(this.manageByPatch, "manageByPatch");
            this.manageByPatch.Name = "manageByPatch";
            this.manageByPatch.PatchIDsNeedingStatusUpdate = null;
            this.manageByPatch.SALC = null;
            // 
            // manageByProduct
            // 
            this.manageByProduct.CurrentPolicy = null;
            this.manageByProduct.LocalPolicy = null;
            resources.ApplyResources(this.manageByProduct, "manageByProduct");
            this.manageByProduct.Name = "manageByProduct";
            this.manageByProduct.SALC = null;
            // 
            // PC_PatchManagement
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hlManageBy);
            this.Controls.Add(this.manageByProduct);
            this.Controls.Add(this.manageByPatch);
            this.ImageName = "PatchManagement16";
            this.ImageNameSelected = "PatchManagement16";
            this.Name = "PC_PatchManagement";
            this.Load += new System.EventHandler(this.PC_PatchManagement_Load);
            this.Controls.SetChildIndex(this.manageByPatch, 0);
            this.Controls.SetChildIndex(this.manageByProduct, 0);
            this.Controls.SetChildIndex(this.hlManageBy, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);

            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlManageBy.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.HyperLinkEdit hlManageBy;
        private ManageByPatch manageByPatch;
        private ManageByProduct manageByProduct;
    }
}
