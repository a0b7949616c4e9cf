namespace Enterprise.Console.UI.PolicyConfiguration.AdminKnown
{
    partial class PC_KnownGoodBadPathDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_KnownGoodBadPathDialog));
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.txtPath = new DevExpress.XtraEditors.TextEdit();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lblInstructions = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            this.txtPath.Properties.AccessibleDescription = resources.GetString("txtPath.Properties.AccessibleDescription");
            this.txtPath.Properties.AccessibleName = resources.GetString("txtPath.Properties.AccessibleName");
            this.txtPath.Properties.AutoHeight = ((bool)(resources.GetObject("txtPath.Properties.AutoHeight")));
            this.txtPath.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPath.Properties.Mask.AutoComplete")));
            this.txtPath.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPath.Properties.Mask.BeepOnError")));
            this.txtPath.Properties.Mask.EditMask = resources.GetString("txtPath.Properties.Mask.EditMask");
            this.txtPath.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPath.Properties.Mask.IgnoreMaskBlank")));
            this.txtPath.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPath.Properties.Mask.MaskType")));
            this.txtPath.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPath.Properties.Mask.PlaceHolder")));
            this.txtPath.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPath.Properties.Mask.SaveLiteral")));
            this.txtPath.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPath.Properties.Mask.ShowPlaceHolders")));
            this.txtPath.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPath.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPath.Properties.MaxLength = 255;
            this.txtPath.Properties.NullValuePrompt = resources.GetString("txtPath.Properties.NullValuePrompt");
            this.txtPath.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPath.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // lblInstructions
            // 
            resources.ApplyResources(this.lblInstructions, "lblInstructions");
            this.lblInstructions.Appearance.Options.UseTextOptions = true;
            this.lblInstructions.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblInstructions.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblInstructions.Name = "lblInstructions";
            // 
            // PC_KnownGoodBadPathDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PC_KnownGoodBadPathDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.KnownGoodBadPathDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.TextEdit txtPath;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.LabelControl lblInstructions;
    }
}
