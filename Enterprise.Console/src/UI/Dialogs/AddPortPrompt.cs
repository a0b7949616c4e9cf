/*
 * Modal prompt that asks for a port number and returns it through NewPort, with OK or Cancel as
 * the dialog result.
 */
using System;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.Dialogs
{
    public class AddPortPrompt : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private TextEdit txtPortNumber;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;

        public int NewPort { get; set; }

        public AddPortPrompt()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Empty text gives -1 instead of an exception; any other text goes to Int32.Parse,
            // which throws on text it can't read.
            if (txtPortNumber.Text != "")
                NewPort = Int32.Parse(txtPortNumber.Text);
            else
                NewPort = -1;

            // The designer gives btnOK a Cancel result, so this line is what lets OK reach the
            // caller.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPortPrompt));
            this.labelControl1 = new LabelControl();
            this.txtPortNumber = new TextEdit();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtPortNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtPortNumber
            // 
            resources.ApplyResources(this.txtPortNumber, "txtPortNumber");
            this.txtPortNumber.Name = "txtPortNumber";
            this.txtPortNumber.Properties.EditFormat.FormatString = "####0;";
            this.txtPortNumber.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPortNumber.Properties.Mask.EditMask = resources.GetString("txtPortNumber.Properties.Mask.EditMask");
            this.txtPortNumber.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPortNumber.Properties.Mask.MaskType")));
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // AddPortPrompt
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtPortNumber);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddPortPrompt";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.txtPortNumber.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
