namespace ZENVIVIO.Business.CommonUI.Dialogs
{
    partial class IncompatibleProgramsDisplay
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncompatibleProgramsDisplay));
            this.btnRight = new DevExpress.XtraEditors.SimpleButton();
            this.lbCartList = new DevExpress.XtraEditors.ListBoxControl();
            this.lblExplanation = new DevExpress.XtraEditors.LabelControl();
            this.btnLeft = new DevExpress.XtraEditors.SimpleButton();
            this.chkDoNotDisplay = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lbCartList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotDisplay.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRight
            // 
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRight.Name = "btnRight";
            this.btnRight.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lbCartList
            // 
            this.lbCartList.HorizontalScrollbar = true;
            resources.ApplyResources(this.lbCartList, "lbCartList");
            this.lbCartList.Name = "lbCartList";
            this.lbCartList.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // lblExplanation
            // 
            this.lblExplanation.AllowHtmlString = true;
            this.lblExplanation.Appearance.Options.UseTextOptions = true;
            this.lblExplanation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblExplanation.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblExplanation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblExplanation, "lblExplanation");
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblExplanation_MouseDown);
            this.lblExplanation.MouseLeave += new System.EventHandler(this.lblExplanation_MouseLeave);
            this.lblExplanation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblExplanation_MouseMove);
            // 
            // btnLeft
            // 
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.Name = "btnLeft";
            // 
            // chkDoNotDisplay
            // 
            resources.ApplyResources(this.chkDoNotDisplay, "chkDoNotDisplay");
            this.chkDoNotDisplay.Name = "chkDoNotDisplay";
            this.chkDoNotDisplay.Properties.Caption = resources.GetString("chkDoNotDisplay.Properties.Caption");
            this.chkDoNotDisplay.CheckedChanged += new System.EventHandler(this.chkDoNotDisplay_CheckedChanged);
            // 
            // IncompatibleProgramsDisplay
            // 
            this.AcceptButton = this.btnRight;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnRight;
            this.ControlBox = false;
            this.Controls.Add(this.chkDoNotDisplay);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.lbCartList);
            this.Controls.Add(this.btnRight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IncompatibleProgramsDisplay";
            this.Load += new System.EventHandler(this.IncompatibleProgramsDisplay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lbCartList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoNotDisplay.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnRight;
        private DevExpress.XtraEditors.ListBoxControl lbCartList;
        private DevExpress.XtraEditors.LabelControl lblExplanation;
        private DevExpress.XtraEditors.SimpleButton btnLeft;
        private DevExpress.XtraEditors.CheckEdit chkDoNotDisplay;
    }
}
