namespace Enterprise.Console.ConsoleTab.Dashboard
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    ///		Summary description for MessageOfTheDayWidget.
    /// </summary>
    public class MessageOfTheDayWidget : WidgetControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WebBrowser wbMessageOfTheDay;
        private Panel panel1;

        public MessageOfTheDayWidget()
        {            
            InitializeComponent();
        }

        public override void LoadControlsData()
        {
            base.LoadControlsData();

            string messageOfTheDayUri = "http://www.elvetosoftware.com";
            try
            {
                messageOfTheDayUri = Brand.MessageOfTheDayUri;
                if ((SALC.VssLicense.LicenseStatus == Arsenal.Licensing.LicenseStatusEnum.NoKeyEvaluation) ||
                    (SALC.VssLicense.LicenseStatus == Arsenal.Licensing.LicenseStatusEnum.NoKeyEvaluationExpired) ||
                     (SALC.VssLicense.LicenseStatus == Arsenal.Licensing.LicenseStatusEnum.AntiVirusExpired ||
                     (SALC.VssLicense.LicenseStatus == Arsenal.Licensing.LicenseStatusEnum.AntiVirusOnlyExpired))) //Messy, but license objects keep changing.
                {
                    messageOfTheDayUri = messageOfTheDayUri.Replace("<License>", "eval");
                }
                else
                {
                    messageOfTheDayUri = messageOfTheDayUri.Replace("<License>", SALC.VssLicense.LicenseKey);
                }
                var localeLang = Arsenal.Utility.GetCultureCodeFromRegistry().Substring(0, 2).ToUpper();
                messageOfTheDayUri = messageOfTheDayUri.Replace("<Version>", Application.ProductVersion)
                    .Replace("<ProductCode>", ((int)SALC.ProductCode).ToString())
                    .Replace("<Language>", localeLang);



            }
            catch
            {
                // Ignore
            }
            wbMessageOfTheDay.AllowNavigation = true;
            wbMessageOfTheDay.Url = new Uri(messageOfTheDayUri);
            wbMessageOfTheDay.Navigate(messageOfTheDayUri);

            wbMessageOfTheDay.AllowNavigation = false; //You should not need to navigate from message of the day...
        }
        void wbMessageOfTheDay_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            var browser = sender as WebBrowser;
            Enterprise.Logging.Logger.Instance.Verbose("MOTD Loaded with Document Title: {0}", browser.DocumentTitle);
            if (browser.DocumentTitle == "Navigation Canceled")
            {
                browser.Document.Write("<p><font face=\"tahoma\" style=\"font-size:13px\">Message of the Day Widget failed to load. Please make sure you can reach <a href=\"http://www.galderelsecurity.com\" target='_blank'>http://www.galderelsecurity.com</a> using Internet Explorer. If you can, save any required proxy credentials. Then refresh this widget</font></p>");
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageOfTheDayWidget));
            this.wbMessageOfTheDay = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWidgetTitle
            // 
            this.lblWidgetTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidgetTitle.Appearance.Options.UseFont = true;
            this.lblWidgetTitle.Appearance.Options.UseTextOptions = true;
            this.lblWidgetTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.lblWidgetTitle, "lblWidgetTitle");
            // 
            // wbMessageOfTheDay
            // 
            this.wbMessageOfTheDay.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.wbMessageOfTheDay, "wbMessageOfTheDay");
            this.wbMessageOfTheDay.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbMessageOfTheDay.Name = "wbMessageOfTheDay";
            this.wbMessageOfTheDay.ScriptErrorsSuppressed = true;
            this.wbMessageOfTheDay.Url = new System.Uri("http://www.elvetosoftware.com", System.UriKind.Absolute);
            this.wbMessageOfTheDay.WebBrowserShortcutsEnabled = false;
            this.wbMessageOfTheDay.DocumentCompleted += wbMessageOfTheDay_DocumentCompleted;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.wbMessageOfTheDay);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // MessageOfTheDayWidget
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.DisplayName = "Message of the day";
            this.Name = "MessageOfTheDayWidget";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.lblWidgetTitle, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
