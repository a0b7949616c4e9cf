using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BypassKeyInsertionTool;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Licensing;
using Enterprise.SupportTools.CustomerTools.InfoServer;
using Gatherer;
using ZENVIVIO.Business.ServiceLibrary.Audit;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using Xunit;
using static Security.Tests.FormReach;

namespace Security.Tests
{
    /// <summary>
    /// The support tools (002 BypassKeyInsertionTool, 009 Gatherer, 010 InfoServer), each driven
    /// through its own form or controller the way its Main joins them.
    /// </summary>
    [Collection("ServiceSite")]
    public class ToolsTests
    {
        [Fact]
        public void BypassToolRefusesABadPasteAndA40KeyAndTakesTheServicesLicenceAsABypassKey()
        {
            // The licence cache is static, so the evaluation licence is made in a domain of its
            // own and this domain's cache stays as it was.
            AppDomain domain = AppDomain.CreateDomain("EvaluationLicense", null, AppDomain.CurrentDomain.SetupInformation);
            var probe = (EvaluationLicenseProbe)domain.CreateInstanceAndUnwrap(typeof(EvaluationLicenseProbe).Assembly.FullName, typeof(EvaluationLicenseProbe).FullName);
            string dataFolder = ProductRegistryValue.NewTempFolder();
            string evaluationXml = probe.LicenseXml(dataFolder);
            // The folder is needed only while the licence is made.
            Directory.Delete(dataFolder, true);
            CseLicense fortyKey = CseLicense.FromXmlString(evaluationXml);
            // The same licence with key 40: it parses, but the tool refuses it.
            fortyKey.LicenseKey = "40";

            using (var form = new BypassKeyInsertionToolForm())
            {
                var key = Field<Control>(form, "txtBypassKey");
                var ok = Field<Control>(form, "btnOK");

                // Text that is no licence leaves OK off and no licence held.
                key.Text = "not a licence";
                Assert.False(ok.Enabled);
                Assert.Null(Field<CseLicense>(form, "_license"));

                // The refusal opens one modal dialog. Without something to close it, setting the
                // text would block.
                List<string> dialogs = AnswerDialogs(() => key.Text = SecureRegistry.EncryptString(fortyKey.ToXmlString()));
                Assert.Single(dialogs);
                Assert.False(ok.Enabled);
                Assert.Null(Field<CseLicense>(form, "_license"));

                // Encrypted the way the tool decrypts the pasted key.
                key.Text = SecureRegistry.EncryptString(evaluationXml);
                Assert.True(ok.Enabled);
                CseLicense accepted = Field<CseLicense>(form, "_license");
                Assert.True(accepted.IsBypassKey);
            }
        }

        [Fact]
        public void GathererRefusesAnEmptyLastNameThenZipsTheInfoServerOutputWithTheCaseLocally()
        {
            string dataFolder = ProductRegistryValue.NewTempFolder();
            try
            {
                using (new ProductRegistryValue("InstallDir", AppDomain.CurrentDomain.BaseDirectory))
                using (new ProductRegistryValue("VolatileDataRepository", dataFolder))
                {
                    var controller = new GathererController(true);
                    var view = new CustomerFormView();
                    // Routes the controller's messages and the local-only answer to the view
                    // below.
                    controller.SetTestingMode(view);
                    using (Form progress = controller.StartForm())
                    {
                        progress.Show();

                        // The empty last name is refused with a message, and nothing is gathered.
                        controller.Submit(new CustomerInfo("Ann", string.Empty, "ann@example.com", "", "", "123456", "United States", "English"));
                        Assert.Equal(new[] { "Please enter your last name." }, view.Messages);

                        // The zip is kept locally instead of sent.
                        view.LocalOnly = true;
                        controller.Submit(new CustomerInfo("Ann", "Smith", "ann@example.com", "", "", "123456", "United States", "English"));
                        // Succeeded: the OK button shows and the "how to send by FTP" link of a failure does not.
                        Assert.True(Field<Button>(progress, "btnOK").Visible);
                        Assert.False(Field<LinkLabel>(progress, "lnkHowTo").Visible);
                    }

                    string support = Path.Combine(dataFolder, "ZENVIVIO Business", "Support");
                    // Named with the case number first, and exactly one zip is expected.
                    string zip = Directory.GetFiles(support, "123456_*.zip").Single();
                    using (ZipArchive archive = ZipFile.OpenRead(zip))
                    {
                        var names = archive.Entries.Select(e => e.FullName).ToList();
                        Assert.Contains("CustomerInfo.txt", names);
                        Assert.Contains("Registry.txt", names);
                        // InfoServer -Gatherer filled Support\Temp, which the gatherer copied in.
                        Assert.Contains("InfoServer.log", names);
                        Assert.Contains("UserInfo.txt", names);
                    }
                    // The temporary folder is removed once zipped.
                    Assert.False(Directory.Exists(Path.Combine(support, "Temp")));
                }
            }
            finally
            {
                Directory.Delete(dataFolder, true);
            }
        }

        [Fact]
        public void InfoServerSendWritesTheSupportZipWithWhatThisMachineHas()
        {
            // Put back in finally, so later tests in this domain see the value they began with.
            bool wasService = Utility.IsService;
            string dataFolder = ProductRegistryValue.NewTempFolder();
            try
            {
                using (new ProductRegistryValue("VolatileDataRepository", dataFolder))
                using (var form = new InfoServer())
                {
                    // The site's settings, which the window loads for the gatherers that need them.
                    Directory.CreateDirectory(Path.Combine(dataFolder, "ZENVIVIO Business", "ConfigFiles"));
                    File.WriteAllText(Path.Combine(dataFolder, "ZENVIVIO Business", "ConfigFiles", "VssConfig.xml"), new Enterprise.Arsenal.Configuration.VssConfig().ToXmlString());
                    form.Show();
                    Field<TextBox>(form, "tbTicket").Text = "654321";
                    Field<RadioButton>(form, "rbNo").Checked = true;
                    Field<RadioButton>(form, "rbFtpYes").Checked = false;
                    // Calls the handler directly, so it runs to the end before the next line.
                    Click(form, "btnSend");

                    string support = Path.Combine(dataFolder, "ZENVIVIO Business", "Support");
                    string zip = Directory.GetFiles(support, "654321_*.zip").Single();
                    using (ZipArchive archive = ZipFile.OpenRead(zip))
                    {
                        var names = archive.Entries.Select(e => e.FullName).ToList();
                        Assert.Contains("UserInfo.txt", names);
                        Assert.Contains("ProcessReport.xls", names);
                        Assert.Contains("InfoServer.log", names);
                        Assert.Contains("VssConfig.xml", names);
                    }
                    Assert.False(Directory.Exists(Path.Combine(support, "Temp")));
                }
            }
            finally
            {
                Utility.IsService = wasService;
                Directory.Delete(dataFolder, true);
            }
        }

        /// <summary>
        /// Calls the private handler named "&lt;button&gt;_Click" with the button as sender. A
        /// handler named any other way is not found.
        /// </summary>
        private static void Click(Form form, string button)
        {
            form.GetType().GetMethod(button + "_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { Field<Button>(form, button), EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action and closes each modal dialog it opens, answering the captions seen.
        /// </summary>
        private static List<string> AnswerDialogs(Action action)
        {
            // The Windows Forms timer ticks on this thread's message loop, so it runs while a
            // modal dialog pumps messages. Any modal form open at a tick is closed and its caption
            // kept, whoever opened it.
            var captions = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Copied with ToList first, since closing a form changes OpenForms.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        captions.Add(dialog.Text);
                        dialog.Close();
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        /// <summary>
        /// The customer form as the controller sees it (its testing hook): what it is told to show
        /// and whether the customer asked for local only.
        /// </summary>
        private class CustomerFormView : IGathererView
        {
            public List<string> Messages = new List<string>();
            public bool LocalOnly;
            public IGathererController Controller { get; set; }
            public void ShowMessageBox(string message) { Messages.Add(message); }
            public void FocusEmail() { }
            public void FocusLastName() { }
            public bool LocalOnlyRequest() { return LocalOnly; }
            public void Show() { }
            public void Hide() { }
            public void UpdateFormLanguageText() { }
            public void Dispose() { }
        }
    }

    /// <summary>
    /// The bypass tool as its Main starts it, on the port of a running site.
    /// </summary>
    [Collection("ServiceSite")]
    public class BypassToolSiteTests : IClassFixture<RemotedService>
    {
        private readonly RemotedService _service;

        public BypassToolSiteTests(RemotedService service)
        {
            _service = service;
        }

        [Fact]
        public void BypassToolShowsTheSitesLicenceOnceConnectedAndSavesItAsABypassKey()
        {
            Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient salc = null;
            try
            {
                // The form connects to the running site through its data layer port.
                using (var form = new BypassKeyInsertionToolForm { PortNumber = _service.Host.DalPort })
                {
                    form.Show();
                    salc = (Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient)typeof(BypassKeyInsertionToolForm).GetField("SALC", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    var key = (Control)typeof(BypassKeyInsertionToolForm).GetField("txtBypassKey", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    var sw = System.Diagnostics.Stopwatch.StartNew();
                    // Messages are pumped for up to 20 seconds so the form can fill in the site's
                    // licence once connected.
                    while (key.Text.Length == 0 && sw.Elapsed.TotalSeconds < 20)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    // Compared as XML, since the key holds the licence encrypted.
                    Assert.Equal(salc.VssLicense.ToXmlString(), CseLicense.FromXmlString(SecureRegistry.DecryptString(key.Text)).ToXmlString());

                    ((DevExpress.XtraEditors.SimpleButton)typeof(BypassKeyInsertionToolForm).GetField("btnOK", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();
                    Assert.False(form.Visible);
                }
                // The client reloads the licence from the site after the save.
                Assert.True(salc.VssLicense.IsBypassKey);
            }
            finally
            {
                // Disconnected even when an assertion fails.
                if (salc != null)
                    salc.Disconnect();
            }
        }
    }

    /// <summary>
    /// The licence the service holds on a new site (its evaluation licence), made by the service's
    /// licence cache in its own domain; the product's registry values are put back afterwards (an
    /// empty licence record reads as none).
    /// </summary>
    public class EvaluationLicenseProbe : MarshalByRefObject
    {
        /// <summary>
        /// The licence records are empty, which reads as no licence, so the cache makes an
        /// evaluation licence from an install date of now. Each value is put back as its scope
        /// ends, in reverse order.
        /// </summary>
        public string LicenseXml(string dataFolder)
        {
            using (new ProductRegistryValue("VolatileDataRepository", dataFolder))
            using (new ProductRegistryValue("841B7E30-CFB4-4615-B01B-D29E50DFC8AE", string.Empty))
            using (new ProductRegistryValue("EAFE5196-4F7A-49D5-89D1-47BEBCCDCA9A", string.Empty))
            using (new ProductRegistryValue("RegistrationCode", string.Empty))
            using (new ProductRegistryValue(InstallationDate.INSTALLATION_DATE, DateTime.Now.ToString("o", CultureInfo.InvariantCulture)))
            {
                CseLicenseCache.Init(AuditCache.Instance);
                return ((CseLicense)CseLicenseCache.License).ToXmlString();
            }
        }
    }
}
