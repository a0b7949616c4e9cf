namespace ZENVIVIO.Business.CommonUI.Configuration
{
    partial class AutoPolicyAssignment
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbWorkstationsPolicy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblWorkstations = new DevExpress.XtraEditors.LabelControl();
            this.cbLaptopsPolicy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLaptops = new DevExpress.XtraEditors.LabelControl();
            this.cbServersPolicy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbTurnOnAutoPolicyAssignment = new DevExpress.XtraEditors.CheckEdit();
            this.lblExplanation = new DevExpress.XtraEditors.LabelControl();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cbWorkstationsPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLaptopsPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbServersPolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTurnOnAutoPolicyAssignment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(10, 79);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(456, 13);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "Use the lists below to choose which policies should be used for each computer typ" +
    "e.";
            // 
            // cbWorkstationsPolicy
            // 
            this.cbWorkstationsPolicy.Location = new System.Drawing.Point(122, 105);
            this.cbWorkstationsPolicy.Name = "cbWorkstationsPolicy";
            this.cbWorkstationsPolicy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbWorkstationsPolicy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbWorkstationsPolicy.Size = new System.Drawing.Size(219, 20);
            this.cbWorkstationsPolicy.TabIndex = 11;
            // 
            // lblWorkstations
            // 
            this.lblWorkstations.Location = new System.Drawing.Point(10, 108);
            this.lblWorkstations.Name = "lblWorkstations";
            this.lblWorkstations.Size = new System.Drawing.Size(67, 13);
            this.lblWorkstations.TabIndex = 10;
            this.lblWorkstations.Text = "Workstations:";
            // 
            // cbLaptopsPolicy
            // 
            this.cbLaptopsPolicy.Location = new System.Drawing.Point(122, 140);
            this.cbLaptopsPolicy.Name = "cbLaptopsPolicy";
            this.cbLaptopsPolicy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLaptopsPolicy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbLaptopsPolicy.Size = new System.Drawing.Size(219, 20);
            this.cbLaptopsPolicy.TabIndex = 13;
            // 
            // lblLaptops
            // 
            this.lblLaptops.Location = new System.Drawing.Point(10, 143);
            this.lblLaptops.Name = "lblLaptops";
            this.lblLaptops.Size = new System.Drawing.Size(42, 13);
            this.lblLaptops.TabIndex = 12;
            this.lblLaptops.Text = "Laptops:";
            // 
            // cbServersPolicy
            // 
            this.cbServersPolicy.Location = new System.Drawing.Point(122, 177);
            this.cbServersPolicy.Name = "cbServersPolicy";
            this.cbServersPolicy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbServersPolicy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbServersPolicy.Size = new System.Drawing.Size(219, 20);
            this.cbServersPolicy.TabIndex = 15;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 180);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(41, 13);
            this.labelControl2.TabIndex = 14;
            this.labelControl2.Text = "Servers:";
            // 
            // cbTurnOnAutoPolicyAssignment
            // 
            this.cbTurnOnAutoPolicyAssignment.Location = new System.Drawing.Point(3, 45);
            this.cbTurnOnAutoPolicyAssignment.Name = "cbTurnOnAutoPolicyAssignment";
            this.cbTurnOnAutoPolicyAssignment.Properties.AutoWidth = true;
            this.cbTurnOnAutoPolicyAssignment.Properties.Caption = "Automatically assign my computers to a policy";
            this.cbTurnOnAutoPolicyAssignment.Size = new System.Drawing.Size(242, 19);
            this.cbTurnOnAutoPolicyAssignment.TabIndex = 16;
            this.cbTurnOnAutoPolicyAssignment.CheckedChanged += new System.EventHandler(this.cbTurnOnAutoPolicyAssignment_CheckedChanged);
            // 
            // lblExplanation
            // 
            this.lblExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExplanation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblExplanation.Location = new System.Drawing.Point(2, 2);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(602, 26);
            this.lblExplanation.TabIndex = 17;
            this.lblExplanation.Text = "{0} can automatically assign computers to a policy during agent installation. If " +
    "you tell us to, we will choose the appropriate policy for computers we are prote" +
    "cting.";
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblRemark.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblRemark.Location = new System.Drawing.Point(0, 333);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(607, 26);
            this.lblRemark.TabIndex = 18;
            this.lblRemark.Text = "We will only do this for computers that are currently on the \"Default\" policy or n" +
    "ot in our catalogue.  If we are not sure about a computer, we will leave it on t" +
    "he \"Default\" policy.";
            // 
            // AutoPolicyAssignment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.cbTurnOnAutoPolicyAssignment);
            this.Controls.Add(this.cbServersPolicy);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cbLaptopsPolicy);
            this.Controls.Add(this.lblLaptops);
            this.Controls.Add(this.cbWorkstationsPolicy);
            this.Controls.Add(this.lblWorkstations);
            this.Controls.Add(this.labelControl1);
            this.Name = "AutoPolicyAssignment";
            this.Size = new System.Drawing.Size(607, 359);
            ((System.ComponentModel.ISupportInitialize)(this.cbWorkstationsPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLaptopsPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbServersPolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTurnOnAutoPolicyAssignment.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbWorkstationsPolicy;
        private DevExpress.XtraEditors.LabelControl lblWorkstations;
        private DevExpress.XtraEditors.ComboBoxEdit cbLaptopsPolicy;
        private DevExpress.XtraEditors.LabelControl lblLaptops;
        private DevExpress.XtraEditors.ComboBoxEdit cbServersPolicy;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit cbTurnOnAutoPolicyAssignment;
        private DevExpress.XtraEditors.LabelControl lblExplanation;
        private DevExpress.XtraEditors.LabelControl lblRemark;
    }
}
