namespace Enterprise.Console.UI.Dialogs
{
    partial class ScheduleDefinitionUpdateTime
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleDefinitionUpdateTime));
            this.updateTimeeditLabel = new System.Windows.Forms.Label();
            this.updateTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.updateTimeEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // updateTimeeditLabel
            // 
            resources.ApplyResources(this.updateTimeeditLabel, "updateTimeeditLabel");
            this.updateTimeeditLabel.Name = "updateTimeeditLabel";
            // 
            // updateTimeEdit
            // 
            resources.ApplyResources(this.updateTimeEdit, "updateTimeEdit");
            this.updateTimeEdit.Name = "updateTimeEdit";
            this.updateTimeEdit.Properties.AccessibleDescription = resources.GetString("updateTimeEdit.Properties.AccessibleDescription");
            this.updateTimeEdit.Properties.AccessibleName = resources.GetString("updateTimeEdit.Properties.AccessibleName");
            this.updateTimeEdit.Properties.AutoHeight = ((bool)(resources.GetObject("updateTimeEdit.Properties.AutoHeight")));
            this.updateTimeEdit.Properties.DisplayFormat.FormatString = "HH:mm";
            this.updateTimeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.updateTimeEdit.Properties.EditFormat.FormatString = "HH:mm";
            this.updateTimeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.updateTimeEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("updateTimeEdit.Properties.Mask.AutoComplete")));
            this.updateTimeEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("updateTimeEdit.Properties.Mask.BeepOnError")));
            this.updateTimeEdit.Properties.Mask.EditMask = resources.GetString("updateTimeEdit.Properties.Mask.EditMask");
            this.updateTimeEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("updateTimeEdit.Properties.Mask.IgnoreMaskBlank")));
            this.updateTimeEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("updateTimeEdit.Properties.Mask.MaskType")));
            this.updateTimeEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("updateTimeEdit.Properties.Mask.PlaceHolder")));
            this.updateTimeEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("updateTimeEdit.Properties.Mask.SaveLiteral")));
            this.updateTimeEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("updateTimeEdit.Properties.Mask.ShowPlaceHolders")));
            this.updateTimeEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("updateTimeEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.updateTimeEdit.Properties.NullValuePrompt = resources.GetString("updateTimeEdit.Properties.NullValuePrompt");
            this.updateTimeEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("updateTimeEdit.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // ScheduleDefinitionUpdateTime
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.updateTimeEdit);
            this.Controls.Add(this.updateTimeeditLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleDefinitionUpdateTime";
            ((System.ComponentModel.ISupportInitialize)(this.updateTimeEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label updateTimeeditLabel;
        private DevExpress.XtraEditors.TimeEdit updateTimeEdit;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
