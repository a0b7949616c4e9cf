namespace Enterprise.Console.UI.Dialogs.Installation
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Resources;

    public class iOSAgentInstallDialog : XtraForm
    {
        private IContainer components;
        private Enterprise.Arsenal.Data.MobileDevices.MobileDeviceAccountDAO _iOSAccountData;
        private SimpleButton btnCancelOrClose;
        private BackgroundWorker accessCodeRetriever;
        private AndroidAgentStartControl startPanel;
        private AndroidAgentErrorControl errorPanel;
        private iOSAgentSuccessControl successPanel;

        public Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient SALC { get; private set; }

        public iOSAgentInstallDialog(Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient salc, Enterprise.Arsenal.PolicyXmlData focusedPolicy)
        {
            InitializeComponent();

            this.SALC = salc;

            // Get the assigned policy. Either a policy selected in the grid as specified in the arguments or one of the mobile policies.
            if (focusedPolicy != null)
            {
                PolicyToAssign = focusedPolicy;
            }
            else
            {
                var mobilePolicies = SALC.Policies.Values.Where(p => p.PolicyType == (int)Enterprise.Arsenal.Data.PolicyTypeEnum.Android).ToList();
                var defaultPolicy = mobilePolicies.Where(p => p.IsiOSDefault).FirstOrDefault();

                if (defaultPolicy != null)
                {
                    PolicyToAssign = defaultPolicy;
                }
                else // Pick the first that comes up
                {
                    PolicyToAssign = mobilePolicies.First();
                }
            }
        }

        #region Properties

        public Enterprise.Arsenal.PolicyXmlData PolicyToAssign { get; private set; }

        #endregion

        #region Events

        #region Form Buttons

        private void btnCancelOrClose_Click(object sender, EventArgs e)
        {
            if (!accessCodeRetriever.CancellationPending)
            {
                accessCodeRetriever.CancelAsync();
            }

            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion

        #region Background Worker

        private void accessCodeRetriever_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (!e.Cancel)
            {
                try
                {
                    _iOSAccountData = SALC.GetMobileDeviceSignupKey(PolicyToAssign.GUID, Enterprise.Arsenal.Data.AgentDeviceTypeEnum.android);

                    if (_iOSAccountData.SuccessfulRequest)
                    {
                        e.Result = true;                        
                    }
                    else
                    {
                        e.Result = false;
                    }
                }
                catch (Exception ex) // This has to be in case of a communication failure
                {
                    Enterprise.Logging.Logger.Instance.Error(ex, "Could not get iOS account data.");
                    e.Result = false;
                }
            }
            else
            {
                e.Result = false;
            }
        }

        // Handle the results
        private void accessCodeRetriever_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                startPanel.Visible = false;

                if ((bool)e.Result)
                {
                    // Save the URL to the app store on this connected machine
                    this.successPanel.ZENVIVIOMobileAppleAppStoreURL = SALC.VssConfig.ZENVIVIOMobileAppleAppStoreURL;

                    // Get & set the data needed to show the user
                    this.successPanel.lblAccessCode.Text = _iOSAccountData.signup_key;
                    this.successPanel.lbliOSUrl.Text = SALC.VssConfig.ZENVIVIOMobileAppleAppStoreURL;
                    this.successPanel.lblWhatPolicyToAssign.Text = string.Format(Enterprise.Console.StringResources.iOSAgentSuccessControl_AssignedToPolicyText, PolicyToAssign.Name);
                    this.successPanel.lblCodeExpiration.Text = string.Format(Enterprise.Console.StringResources.iOSAgentSuccessControl_ExpirationText,
                                                        (_iOSAccountData.ExpirationDate - DateTime.Now).Days, // # of days until expiration
                                                        Enterprise.Arsenal.Utility.GetLocalDateOrNever(_iOSAccountData.ExpirationDate)); // Formatted expiration date

                    successPanel.Visible = true;
                }
                else
                {
                    this.errorPanel.Visible = true;
                }
            }
        }

        #endregion

        #region Dialog

        private void iOSAgentInstallDialog_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.errorPanel.btnTryAgain.MouseClick += btnTryAgain_MouseClick;

                accessCodeRetriever.RunWorkerAsync();
            }            
        }

        #region Error Panel 

        private void btnTryAgain_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Make the error control not visible
            errorPanel.Visible = false;

            // Show the start control
            this.startPanel.Visible = true;

            // Retry
            accessCodeRetriever.RunWorkerAsync();
        }

        #endregion

        #endregion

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(iOSAgentInstallDialog));
            this.btnCancelOrClose = new DevExpress.XtraEditors.SimpleButton();
            this.accessCodeRetriever = new System.ComponentModel.BackgroundWorker();
            this.startPanel = new AndroidAgentStartControl();
            this.errorPanel = new AndroidAgentErrorControl();
            this.successPanel = new iOSAgentSuccessControl();
            this.SuspendLayout();

            // 
            // btnCancelOrClose
            //
            resources.ApplyResources(this.btnCancelOrClose, "btnCancelOrClose");
            this.btnCancelOrClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelOrClose.Name = "btnCancelOrClose";
            this.btnCancelOrClose.Click += new System.EventHandler(this.btnCancelOrClose_Click);
            // 
            // accessCodeRetriever
            //  
            this.accessCodeRetriever.WorkerSupportsCancellation = true;
            this.accessCodeRetriever.DoWork += new System.ComponentModel.DoWorkEventHandler(this.accessCodeRetriever_DoWork);
            this.accessCodeRetriever.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.accessCodeRetriever_RunWorkerCompleted);
            // 
            // startPanel
            // 
            resources.ApplyResources(this.startPanel, "startPanel");
            this.startPanel.Name = "startPanel";
            // 
            // errorPanel
            //             
            resources.ApplyResources(this.errorPanel, "errorPanel");
            this.errorPanel.Name = "errorPanel";
            //
            // successPanel
            //
            resources.ApplyResources(this.successPanel, "successPanel");
            this.successPanel.Name = "successPanel";
            this.successPanel.ZENVIVIOMobileAppleAppStoreURL = null;
            // 
            // iOSAgentInstallDialog
            // 
            this.AcceptButton = this.btnCancelOrClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelOrClose;
            this.Controls.Add(this.successPanel);
            this.Controls.Add(this.errorPanel);
            this.Controls.Add(this.startPanel);
            this.Controls.Add(this.btnCancelOrClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "iOSAgentInstallDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.iOSAgentInstallDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
