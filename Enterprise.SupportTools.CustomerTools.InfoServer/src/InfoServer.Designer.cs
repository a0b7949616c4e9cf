namespace Enterprise.SupportTools.CustomerTools.InfoServer
{
    partial class InfoServer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoServer));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbFailProcessXML = new System.Windows.Forms.CheckBox();
            this.cbProcessingXML = new System.Windows.Forms.CheckBox();
            this.cbIncomingXML = new System.Windows.Forms.CheckBox();
            this.rbNo = new System.Windows.Forms.RadioButton();
            this.rbFtpYes = new System.Windows.Forms.RadioButton();
            this.tbTicket = new System.Windows.Forms.TextBox();
            this.lblFtp = new System.Windows.Forms.Label();
            this.lblTicket = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.elApplicationLogs = new System.Diagnostics.EventLog();
            this.elSystemLogs = new System.Diagnostics.EventLog();
            this.btnSend = new System.Windows.Forms.Button();
            this.rtbProgress = new System.Windows.Forms.RichTextBox();
            this.btHelp = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elApplicationLogs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elSystemLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.rbNo);
            this.panel1.Controls.Add(this.rbFtpYes);
            this.panel1.Controls.Add(this.tbTicket);
            this.panel1.Controls.Add(this.lblFtp);
            this.panel1.Controls.Add(this.lblTicket);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbFailProcessXML);
            this.groupBox1.Controls.Add(this.cbProcessingXML);
            this.groupBox1.Controls.Add(this.cbIncomingXML);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbFailProcessXML
            // 
            resources.ApplyResources(this.cbFailProcessXML, "cbFailProcessXML");
            this.cbFailProcessXML.Checked = true;
            this.cbFailProcessXML.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFailProcessXML.Name = "cbFailProcessXML";
            this.cbFailProcessXML.UseVisualStyleBackColor = true;
            // 
            // cbProcessingXML
            // 
            resources.ApplyResources(this.cbProcessingXML, "cbProcessingXML");
            this.cbProcessingXML.Checked = true;
            this.cbProcessingXML.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbProcessingXML.Name = "cbProcessingXML";
            this.cbProcessingXML.UseVisualStyleBackColor = true;
            // 
            // cbIncomingXML
            // 
            resources.ApplyResources(this.cbIncomingXML, "cbIncomingXML");
            this.cbIncomingXML.Checked = true;
            this.cbIncomingXML.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncomingXML.Name = "cbIncomingXML";
            this.cbIncomingXML.UseVisualStyleBackColor = true;
            // 
            // rbNo
            // 
            resources.ApplyResources(this.rbNo, "rbNo");
            this.rbNo.Name = "rbNo";
            this.rbNo.UseVisualStyleBackColor = true;
            // 
            // rbFtpYes
            // 
            resources.ApplyResources(this.rbFtpYes, "rbFtpYes");
            this.rbFtpYes.Checked = true;
            this.rbFtpYes.Name = "rbFtpYes";
            this.rbFtpYes.TabStop = true;
            this.rbFtpYes.UseVisualStyleBackColor = true;
            // 
            // tbTicket
            // 
            resources.ApplyResources(this.tbTicket, "tbTicket");
            this.tbTicket.Name = "tbTicket";
            // 
            // lblFtp
            // 
            resources.ApplyResources(this.lblFtp, "lblFtp");
            this.lblFtp.Name = "lblFtp";
            // 
            // lblTicket
            // 
            resources.ApplyResources(this.lblTicket, "lblTicket");
            this.lblTicket.Name = "lblTicket";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // elApplicationLogs
            // 
            this.elApplicationLogs.Log = "Application";
            this.elApplicationLogs.SynchronizingObject = this;
            // 
            // elSystemLogs
            // 
            this.elSystemLogs.Log = "System";
            this.elSystemLogs.SynchronizingObject = this;
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // rtbProgress
            // 
            resources.ApplyResources(this.rtbProgress, "rtbProgress");
            this.rtbProgress.BackColor = System.Drawing.Color.White;
            this.rtbProgress.Name = "rtbProgress";
            this.rtbProgress.ReadOnly = true;
            this.rtbProgress.TabStop = false;
            // 
            // btHelp
            // 
            resources.ApplyResources(this.btHelp, "btHelp");
            this.btHelp.Name = "btHelp";
            this.btHelp.UseVisualStyleBackColor = true;
            this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
            // 
            // InfoServer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.rtbProgress);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoServer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InfoServer_FormClosing);
            this.Load += new System.EventHandler(this.InfoServer_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InfoServer_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elApplicationLogs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elSystemLogs)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTicket;
        private System.Windows.Forms.Button btnExit;
        private System.Diagnostics.EventLog elApplicationLogs;
        private System.Diagnostics.EventLog elSystemLogs;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.RichTextBox rtbProgress;
        private System.Windows.Forms.TextBox tbTicket;
        private System.Windows.Forms.RadioButton rbNo;
        private System.Windows.Forms.RadioButton rbFtpYes;
        private System.Windows.Forms.Label lblFtp;
        private System.Windows.Forms.CheckBox cbIncomingXML;
        private System.Windows.Forms.CheckBox cbProcessingXML;
        private System.Windows.Forms.CheckBox cbFailProcessXML;
        private System.Windows.Forms.Button btHelp;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
