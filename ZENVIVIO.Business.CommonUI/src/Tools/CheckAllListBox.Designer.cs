namespace ZENVIVIO.Business.CommonUI.Tools
{
    partial class CheckAllListBox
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckAllListBox));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.cbListBoxTitle = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.clbListBox = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbListBoxTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.cbListBoxTitle);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // cbListBoxTitle
            // 
            resources.ApplyResources(this.cbListBoxTitle, "cbListBoxTitle");
            this.cbListBoxTitle.Name = "cbListBoxTitle";
            this.cbListBoxTitle.Properties.Caption = resources.GetString("cbListBoxTitle.Properties.Caption");
            this.cbListBoxTitle.CheckedChanged += new System.EventHandler(this.cbListBoxTitle_CheckedChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.clbListBox);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // clbListBox
            // 
            this.clbListBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clbListBox.CheckOnClick = true;
            resources.ApplyResources(this.clbListBox, "clbListBox");
            this.clbListBox.Name = "clbListBox";
            this.clbListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.clbListBox_ItemCheck);
            // 
            // CheckAllListBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnlTop);
            this.Name = "CheckAllListBox";
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbListBoxTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clbListBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlTop;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        public DevExpress.XtraEditors.CheckEdit cbListBoxTitle;
        public DevExpress.XtraEditors.CheckedListBoxControl clbListBox;
    }
}
