namespace ZENVIVIO.Business.CommonUI.Tools
{
    partial class PatchManagementSettings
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
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbTurnOnAutoWindowsUpdates = new DevExpress.XtraEditors.CheckEdit();
            this.cbInstallPatchesAutomatically = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTurnOnAutoWindowsUpdates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInstallPatchesAutomatically.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(75, 247);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(456, 26);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "If you would like to change these settings later, they can be found in the Patch " +
    "Management section of the policy properties.";
            // 
            // cbTurnOnAutoWindowsUpdates
            // 
            this.cbTurnOnAutoWindowsUpdates.EditValue = true;
            this.cbTurnOnAutoWindowsUpdates.Location = new System.Drawing.Point(191, 213);
            this.cbTurnOnAutoWindowsUpdates.Name = "cbTurnOnAutoWindowsUpdates";
            this.cbTurnOnAutoWindowsUpdates.Properties.AutoWidth = true;
            this.cbTurnOnAutoWindowsUpdates.Properties.Caption = "Turn on automatic Windows Updates";
            this.cbTurnOnAutoWindowsUpdates.Size = new System.Drawing.Size(199, 19);
            this.cbTurnOnAutoWindowsUpdates.TabIndex = 4;
            // 
            // cbInstallPatchesAutomatically
            // 
            this.cbInstallPatchesAutomatically.EditValue = true;
            this.cbInstallPatchesAutomatically.Location = new System.Drawing.Point(191, 188);
            this.cbInstallPatchesAutomatically.Name = "cbInstallPatchesAutomatically";
            this.cbInstallPatchesAutomatically.Properties.AutoWidth = true;
            this.cbInstallPatchesAutomatically.Properties.Caption = "Install missing patches automatically";
            this.cbInstallPatchesAutomatically.Size = new System.Drawing.Size(196, 19);
            this.cbInstallPatchesAutomatically.TabIndex = 3;
            // 
            // PatchManagementSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cbTurnOnAutoWindowsUpdates);
            this.Controls.Add(this.cbInstallPatchesAutomatically);
            this.Name = "PatchManagementSettings";
            this.Size = new System.Drawing.Size(607, 460);
            ((System.ComponentModel.ISupportInitialize)(this.cbTurnOnAutoWindowsUpdates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInstallPatchesAutomatically.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit cbTurnOnAutoWindowsUpdates;
        private DevExpress.XtraEditors.CheckEdit cbInstallPatchesAutomatically;
    }
}
