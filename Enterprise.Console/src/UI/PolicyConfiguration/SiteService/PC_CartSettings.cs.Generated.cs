/*
 * Builds the designer layout: it creates the cart settings child control with starting values that
 * LoadPolicyValues later overwrites, applies localized resources, wires the Load handler and sets
 * the child controls' stacking order.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.PolicyConfiguration.SiteService
{
    partial class PC_CartSettings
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
            // The components container stays null unless the designer adds components, so the
            // check prevents a null dereference.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_CartSettings));
            this.ctlCartSettings = new ZENVIVIO.Business.CommonUI.Tools.CartSettings();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Properties.AccessibleDescription = resources.GetString("pb32x32.Properties.AccessibleDescription");
            this.pb32x32.Properties.AccessibleName = resources.GetString("pb32x32.Properties.AccessibleName");
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.Appearance.Options.UseFont = true;
            // 
            // lblUserManagedText
            // 
            resources.ApplyResources(this.lblUserManagedText, "lblUserManagedText");
            // 
            // ctlCartSettings
            // 
            resources.ApplyResources(this.ctlCartSettings, "ctlCartSettings");
            this.ctlCartSettings.CartForceReboot = false;
            this.ctlCartSettings.CartOptionSelected = true;
            this.ctlCartSettings.CartRebootDelay = 600;
            this.ctlCartSettings.CartRebootOptionSelected = true;
            this.ctlCartSettings.Name = "ctlCartSettings";
            this.ctlCartSettings.IncompatiblePrograms = null;
            this.ctlCartSettings.UseCart = true;
            // 
            // PC_CartSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctlCartSettings);
            this.ImageName = "IncompatibleSoftwareRemoval16";
            this.ImageNameSelected = "IncompatibleSoftwareRemoval16";
            this.Name = "PC_CartSettings";
            this.Load += new System.EventHandler(this.PC_CartSettings_Load);
            this.Controls.SetChildIndex(this.ctlCartSettings, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The policy load, save and dirty-check methods read and write this control's UseCart,
        /// CartForceReboot and CartRebootDelay.
        /// </summary>
        private ZENVIVIO.Business.CommonUI.Tools.CartSettings ctlCartSettings;
    }
}
