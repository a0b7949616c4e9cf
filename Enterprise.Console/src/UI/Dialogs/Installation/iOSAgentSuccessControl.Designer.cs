namespace Enterprise.Console.UI.Dialogs.Installation
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class iOSAgentSuccessControl : XtraUserControl
    {
        private IContainer components;
        private SimpleButton btnCopyInstructions;
        private SimpleButton btnCopyAccessCode;
        private LabelControl labelControl3;
        public LabelControl lblAccessCode;
        internal LabelControl lblCodeExpiration;
        private LabelControl labelControl1;
        private GroupBox gbInstructions;
        private LabelControl labelControl2;
        internal LabelControl lblWhatPolicyToAssign;
        private GroupBox gbAccessCode;
        private LabelControl labelControl5;
        internal LabelControl lbliOSUrl;

        // The URL to the app store.
        public string ZENVIVIOMobileAppleAppStoreURL { get; set; }   

        public iOSAgentSuccessControl()
        {
            InitializeComponent();
        }

        #region Clipboard

        private void btnCopyAccessCode_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this.lblAccessCode.Text);
        }

        // Puts both the URL and the instructions into the clipboard
        private void btnCopyInstructions_Click(object sender, EventArgs e)
        {                        
            string copyText = 
                string.Format("{1}{0}{0}{2}{0}{0}{3}{0}{0}{4}{0}{0}{5}{0}{0}{6}{0}",
                Environment.NewLine, // 0
                Enterprise.Console.StringResources.iOSAgentSuccessControl_InstallationInstructions1, // 1
                ZENVIVIOMobileAppleAppStoreURL, // 2
                Enterprise.Console.StringResources.iOSAgentSuccessControl_InstallationInstructions2, // 3
                this.lblAccessCode.Text, // 4
                Enterprise.Console.StringResources.iOSAgentSuccessControl_InstallationInstructions3, // 5
                this.lblCodeExpiration.Text); // 6

            Clipboard.SetText(copyText, TextDataFormat.Text);
        }

        #endregion

        #region Windows Form Designer generated code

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(iOSAgentSuccessControl));
            this.btnCopyInstructions = new SimpleButton();
            this.btnCopyAccessCode = new SimpleButton();
            this.labelControl3 = new LabelControl();
            this.lblAccessCode = new LabelControl();
            this.lblCodeExpiration = new LabelControl();
            this.gbInstructions = new GroupBox();
            this.lbliOSUrl = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.gbAccessCode = new GroupBox();
            this.lblWhatPolicyToAssign = new LabelControl();
            this.gbInstructions.SuspendLayout();
            this.gbAccessCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCopyInstructions
            //  
            resources.ApplyResources(this.btnCopyInstructions, "btnCopyInstructions");
            this.btnCopyInstructions.Name = "btnCopyInstructions";
            this.btnCopyInstructions.Click += new EventHandler(this.btnCopyInstructions_Click);
            // 
            // btnCopyAccessCode
            // 
            resources.ApplyResources(this.btnCopyAccessCode, "btnCopyAccessCode");
            this.btnCopyAccessCode.Name = "btnCopyAccessCode";
            this.btnCopyAccessCode.Click += new EventHandler(this.btnCopyAccessCode_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lblAccessCode
            // 
            this.lblAccessCode.Appearance.Font = ((Font)(resources.GetObject("lblAccessCode.Appearance.Font")));
            this.lblAccessCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblAccessCode, "lblAccessCode");
            this.lblAccessCode.Name = "lblAccessCode";
            // 
            // lblCodeExpiration
            // 
            this.lblCodeExpiration.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblCodeExpiration.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblCodeExpiration, "lblCodeExpiration");
            this.lblCodeExpiration.Name = "lblCodeExpiration";
            // 
            // gbInstructions
            //             
            this.gbInstructions.Controls.Add(this.lbliOSUrl);
            this.gbInstructions.Controls.Add(this.labelControl5);
            this.gbInstructions.Controls.Add(this.labelControl2);
            this.gbInstructions.Controls.Add(this.labelControl1);
            this.gbInstructions.Controls.Add(this.btnCopyInstructions);
            resources.ApplyResources(this.gbInstructions, "gbInstructions");
            this.gbInstructions.Name = "gbInstructions";
            this.gbInstructions.TabStop = false;
            // 
            // lbliOSUrl
            //  
            this.lbliOSUrl.Appearance.Font = ((Font)(resources.GetObject("lbliOSUrl.Appearance.Font")));
            this.lbliOSUrl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lbliOSUrl, "lbliOSUrl");
            this.lbliOSUrl.Name = "lbliOSUrl";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            //             
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // gbAccessCode
            // 
            this.gbAccessCode.Controls.Add(this.lblWhatPolicyToAssign);
            this.gbAccessCode.Controls.Add(this.labelControl3);
            this.gbAccessCode.Controls.Add(this.lblAccessCode);
            this.gbAccessCode.Controls.Add(this.lblCodeExpiration);
            this.gbAccessCode.Controls.Add(this.btnCopyAccessCode);
            resources.ApplyResources(this.gbAccessCode, "gbAccessCode");
            this.gbAccessCode.Name = "gbAccessCode";
            this.gbAccessCode.TabStop = false;
            // 
            // lblWhatPolicyToAssign
            // 
            this.lblWhatPolicyToAssign.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblWhatPolicyToAssign.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblWhatPolicyToAssign, "lblWhatPolicyToAssign");
            this.lblWhatPolicyToAssign.Name = "lblWhatPolicyToAssign";
            // 
            // iOSAgentSuccessControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbAccessCode);
            this.Controls.Add(this.gbInstructions);
            this.Name = "iOSAgentSuccessControl";
            this.gbInstructions.ResumeLayout(false);
            this.gbAccessCode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
