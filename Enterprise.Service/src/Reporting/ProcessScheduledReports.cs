/*
 * Runs scheduled reports on a background thread: after each one-minute wait it reads pending
 * schedules from the database, builds each report and delivers it by saving it to disk, sending it
 * over SMTP or posting it as JSON to the address built from the CARLUrl setting. Startup creates
 * and starts the worker thread, and Shutdown signals it, waits up to five seconds for it to stop,
 * then aborts it. RunScheduledReports chooses ProcessRegularReport or ProcessHealthSummaryReport
 * by report type, and both reach WriteReportToStream to export in the chosen format. Health
 * summary reports render an HTML body from XSLT templates and use SMTP when it is configured,
 * otherwise the HTTP post. Each handled report's success flag and last-run time are saved back
 * after its attempt.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;
using System.Xml.Xsl;
using Newtonsoft.Json;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Service;
using Enterprise.Logging;
using ZENVIVIO.Business.Reporting;
using ZENVIVIO.Business.Reporting.Reports;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Service;
using ZENVIVIO.Business.ServiceLibrary.UpdateService;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
using ZENVIVIO.Foundation.Entities;

namespace Enterprise.Service.Reporting
{
    /// <summary>
    /// Holds the worker thread and its two events. Process creates the events on the worker thread,
    /// so Startup must run before Shutdown can signal them.
    /// </summary>
    public class ProcessScheduledReports
    {
        /// <summary>
        /// Assigned by Startup and read by Shutdown and by the catch in Process to tell an abort
        /// apart from a real failure.
        /// </summary>
        Thread processScheduledReportsThread;
        ManualResetEvent ShutdownEvent;
        ManualResetEvent WaitForShutdownCompleteEvent;
        /// <summary>
        /// Static, so every instance shares one client, and Process sets its BaseAddress when the
        /// worker starts.
        /// </summary>
        static HttpClient client = new HttpClient();
        /// <summary>
        /// Interval the loop waits before each pass, including the first, so no report runs until
        /// one interval after Startup.
        /// </summary>
        private int sleepMinutes = 1;

        public ProcessScheduledReports()
        {
        }

        /// <summary>
        /// Worker loop. WaitOne returns false on timeout, which runs one pass, and true once
        /// Shutdown sets the event, which ends the loop.
        /// </summary>
        private void Process()
        {
            ShutdownEvent = new ManualResetEvent(initialState: false);
            WaitForShutdownCompleteEvent = new ManualResetEvent(initialState: false);

            // GetLeftPart(UriPartial.Path) drops any query string and fragment. The relative
            // "api/notification" request then resolves against this base by standard URI rules, so
            // a base with no trailing slash has its last path segment replaced.
            var carlUri = new Uri(VssConfigCache.Config.CARLUrl);
            client.BaseAddress = new Uri(carlUri.GetLeftPart(UriPartial.Path));

            // Only the folder name is kept here; it is joined to the app-data path on each pass.
            var xslTemplates = new XSLTemplatesPackage().DestinationFolderName;

            while (!ShutdownEvent.WaitOne(TimeSpan.FromMinutes(sleepMinutes), false))
            {
                try
                {
                    // Status moves to InProgress and back to Idle around each pass. A crash leaves
                    // Crashed until the next clean pass resets it.
                    ServiceStatusCache.Status.ScheduledReportProcessor = VssSubSystemStatusEnum.InProgress;

                    // Built fresh on each pass from the config as read at that moment, so mail
                    // settings changed between passes are picked up.
                    EmailController ec = new EmailController(VssConfigCache.Config);
                    string templatesFolderPath = Path.Combine(Utility.GetAppDataPath(), xslTemplates);
                    RunScheduledReports(DBALCache.SiteGuid, DBALCache.DBAL, VssConfigCache.Config, CseLicenseCache.License, ec, client, templatesFolderPath);

                    ServiceStatusCache.Status.ScheduledReportProcessor = VssSubSystemStatusEnum.Idle;
                }
                catch (Exception ex)
                {
                    try
                    {
                        // Shutdown may abort this thread, and that abort reaches this catch. In
                        // that case the status is set to Idle instead of logging an error and
                        // marking the processor Crashed.
                        if (processScheduledReportsThread.ThreadState != System.Threading.ThreadState.AbortRequested)
                        {
                            Logger.Instance.Error(ex, "Process scheduled reports failed.");
                            ServiceStatusCache.Status.ScheduledReportProcessor = VssSubSystemStatusEnum.Crashed;
                        }
                        else
                        {
                            ServiceStatusCache.Status.ScheduledReportProcessor = VssSubSystemStatusEnum.Idle;
                        }
                    }
                    catch (Exception ex2)
                    {
                        Logger.Instance.Error(ex2, "Failed to update ScheduledReports status in Site Status table.");
                    }
                }
            }

            // Set only after the loop exits normally on the shutdown signal.
            WaitForShutdownCompleteEvent.Set();
        }

        public virtual void Startup()
        {
            // A background thread does not keep the process alive on exit, and the name makes it
            // easy to find in logs and debuggers.
            processScheduledReportsThread = new Thread(Process);
            processScheduledReportsThread.IsBackground = true;
            processScheduledReportsThread.Name = "SCHEDREP";
            try
            {
                // The culture set on this thread controls the "d" short-date strings in health
                // summary file names and subjects. If building the culture fails, the error is
                // logged and the thread starts with the default culture.
                CultureInfo culture = new CultureInfo(Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage));
                processScheduledReportsThread.CurrentCulture = culture;
                processScheduledReportsThread.CurrentUICulture = culture;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Error setting culture code on ProcessScheduledReports thread: {0}", Utility.GetExMessage(ex));
            }
            Logger.Instance.Trace("Thread Start ProcessScheduledReportsThread");
            processScheduledReportsThread.Start();
        }

        public void Shutdown()
        {
            // Does nothing if Startup was never called.
            if (processScheduledReportsThread != null)
            {
                // Wakes the WaitOne in Process at once, so an idle worker exits without waiting
                // out its interval; a worker in the middle of a pass exits after that pass.
                ShutdownEvent.Set();

                // Gives the worker 5000 ms to finish its current pass before falling back to
                // Abort.
                if (!processScheduledReportsThread.Join(5000))
                {
                    try
                    {
                        Logger.Instance.Trace("Join failed, Aborting ProcessScheduledReportsThread");
                        processScheduledReportsThread.Abort();
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "Failed to abort ProcessScheduledReportsThread");
                    }
                }
                else
                {
                    Logger.Instance.Trace("Thread Join ProcessScheduledReportsThread");
                }
            }
        }

        private void RunScheduledReports(string siteGuid, IDBAL dbal, IVssConfig config, ICseLicense license, IEmailController ec, HttpClient client, string templatesFolderPath)
        {
            try
            {
                //Process Scheduled/Pending reports
                var reports = dbal.GetPendingScheduledReports(DateTime.Now);
                // Each pending report is handled in turn. The two processors catch their own
                // errors, so only failures from the reads or saves here end the rest of the pass,
                // through the outer catch.
                foreach (var report in reports)
                {
                    // TYPE is stored as an integer and cast to the enum, so any value other than
                    // Regular or HealthSummary falls to the skip branch.
                    ScheduledReportTypeEnum reportType = (ScheduledReportTypeEnum)report.TYPE;
                    if (reportType == ScheduledReportTypeEnum.Regular)
                    {
                        report.LastRunSuccessfull = ProcessRegularReport(config, siteGuid, dbal, license, ec, report);
                    }
                    else if (reportType == ScheduledReportTypeEnum.HealthSummary)
                    {
                        report.LastRunSuccessfull = ProcessHealthSummaryReport(config, siteGuid, dbal, license, ec, client, templatesFolderPath, report);
                    }
                    else
                    {
                        Logger.Instance.Verbose("Unknown report type - skip it.");
                        // Skipped reports are not saved, so their LastRunAt and LastRunSuccessfull
                        // stay unchanged.
                        continue;
                    }

                    // A run-once report records its scheduled time as the last run, while a
                    // recurring one records the actual time of this run.
                    if (report.RunOnce)
                    {
                        report.LastRunAt = report.NextScheduledRunAt;
                    }
                    else
                    {
                        report.LastRunAt = DateTime.Now;
                    }

                    // Saved whether or not the run succeeded, with the outcome in
                    // LastRunSuccessfull.
                    dbal.SaveScheduledReport(report);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to process scheduled report.");
            }
        }

        /// <summary>
        /// Builds the health summary data, renders an HTML body from the XSLT template, and
        /// delivers it by SMTP when a server is configured, otherwise by posting to the
        /// notification endpoint. Returns false when the data cannot be built, the fill fails,
        /// delivery fails or anything throws.
        /// </summary>
        private bool ProcessHealthSummaryReport(IVssConfig config, string siteGuid, IDBAL dbal, ICseLicense license, IEmailController ec, HttpClient client, string templatesFolderPath, ScheduledReport report)
        {
            bool returnValue = true;

            try
            {

                string errorMessage = string.Empty;

                // Generates the health summary report data
                var reportEngine = new HealthSummary();
                reportEngine.Initialize();
                reportEngine.Criteria = report.ReportCriteria;
                // The window ends 20 ms before now and starts NumberOfDays earlier. For example,
                // NumberOfDays 7 at 10:00:00.000 gives a start seven days back at 09:59:59.980.
                reportEngine.Criteria.EndDate = DateTime.Now.AddMilliseconds(-20D);
                reportEngine.Criteria.StartDate = reportEngine.Criteria.EndDate.AddDays(-report.NumberOfDays);

                // Keeps the first two characters of the culture code, so a code beginning "en-US"
                // yields "en". A code shorter than two characters throws, and the outer catch
                // turns that into a false result.
                var queries = new ScheduledReportQueries(Utility.GetCultureCodeFromVSSConfig(config.InstalledLanguage).Substring(0, 2), siteGuid, dbal, license);
                var reportData = reportEngine.GetReportData(ref errorMessage, queries);
                if (reportData != null)
                {
                    // The single data item is wrapped in a list for Fill, whose boolean result
                    // decides whether anything is sent.
                    var subjMailPart = reportEngine.Fill(ref errorMessage, new List<HealthSummaryReportData> { reportData });
                    if (subjMailPart)
                    {
                        // Gives names like "Health Summary <start>-<end>.pdf", with dates in the
                        // thread's short-date format and the extension from the lower-cased export
                        // format name.
                        string attchmentName = string.Format("{0} {1}-{2}.{3}",
                                                             "Health Summary",
                                                             reportEngine.Criteria.StartDate.ToString("d"),
                                                             reportEngine.Criteria.EndDate.ToString("d"),
                                                             ((ReportExportFormatEnum)report.OutputFormat).ToString().ToLower());

                        string subject = string.Format("{0} for {1} {2}-{3}", "Health Summary",
                            reportData.SiteName,
                            reportEngine.Criteria.StartDate.ToString("d"),
                            reportEngine.Criteria.EndDate.ToString("d"));

                        List<string> cids;
                        // The SMTP flag is passed as includeFullPath. SMTP needs full image paths
                        // that LinkedResource can open, while the HTTP path sends the bare names
                        // from the .cids file.
                        string messageBody = GenerateMessageBody(config.InstalledLanguage, reportData, templatesFolderPath, "HealthSummary", ec.IsSMTPServerConfigured, out cids);

                        if (ec.IsSMTPServerConfigured)
                        {
                            returnValue = EmailReportAsAttachment(config, ec, report, reportEngine, subject, messageBody, attchmentName, cids, true);
                        }
                        else
                        {
                            returnValue = SendReportThroughCARLandMARY(config, client, report, reportEngine, subject, messageBody, attchmentName, cids);
                        }
                    }
                    else
                    {
                        returnValue = false;
                        Logger.Instance.Error("Failed to fill base report data: {0}", errorMessage);
                    }
                }
                else
                {
                    returnValue = false;
                    Logger.Instance.Error("Failed to fill base report data: {0}", errorMessage);
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                Logger.Instance.Error(ex, "Failed to process Weekly Health email report.");
            }

            return returnValue;
        }

        /// <summary>
        /// Exports the report into memory and wraps it, Base64 encoded, with the message fields in
        /// a JSON payload posted to api/notification. The result is true only when the HTTP status
        /// is a success code.
        /// </summary>
        private bool SendReportThroughCARLandMARY(IVssConfig config, HttpClient client, ScheduledReport report, HealthSummary reportEngine,
            string subject, string messageBody, string fileName, List<string> cids)
        {
            bool returnValue = true;

            try
            {
                using (var reportFile = new MemoryStream())
                {
                    //Write report to a stream
                    WriteReportToStream(report, reportEngine, reportFile);

                    //Create HostEmailXmlData
                    reportFile.Seek(0, SeekOrigin.Begin);
                    var hostedEmailData = new HostedEmailAlertsXmlData
                    {
                        Body = messageBody,
                        Subject = subject,
                        MailType = MailType.VESReport,
                        ComputerName = string.Empty,
                        FoundAt = string.Empty,
                        MailFrom = config.EmailServerParameters.FromAddress,
                        MailTo = report.Recipient,
                        PolicyName = string.Empty,
                        SiteName = config.SiteName,
                        LanguageCode = config.InstalledLanguage,
                        CIDs = cids
                    };
                    // ToArray copies the whole buffer, so the attachment holds every byte the
                    // export wrote.
                    hostedEmailData.Attachments.Add(new AttachmentData { Name = fileName, Base64Data = Convert.ToBase64String(reportFile.ToArray()) });
                    string jsonResult = JsonConvert.SerializeObject(hostedEmailData);

                    //Post request to CARL
                    string digest = Utility.CreateUnicodeDigest(new[] { jsonResult.Length > 300 ? jsonResult.Substring(0, 300) : jsonResult });
                    string request = string.Format("api/notification?digest={0}", HttpUtility.UrlEncode(digest));
                    // Result blocks the worker thread until the post completes. Transport errors
                    // surface as an exception that the catch below turns into false.
                    var response = client.PostAsync(request, new StringContent(jsonResult, Encoding.UTF8)).Result;
                    returnValue = response.IsSuccessStatusCode;
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                Logger.Instance.Error(ex, "Failed to email scheduled report. JobName: {0}", report.JobName);
            }

            return returnValue;
        }

        /// <summary>
        /// Serializes the report data to XML and runs it through a per-stylesheet, per-SKU,
        /// per-language XSLT file; the output becomes the HTML message body. It also fills cids
        /// from an optional matching .cids file.
        /// </summary>
        private string GenerateMessageBody(string language, HealthSummaryReportData reportData, string templatesFolderPath, string reportStylesheet, bool includeFullPath, out List<string> cids)
        {
            cids = new List<string>();

            var content = new XmlDocument();
            string portalData = SerializableBase<HealthSummaryReportData>.ToXmlString(reportData);
            content.LoadXml(portalData);

            var xslt = new XslCompiledTransform();
            // A name like "HealthSummary_<SKU code>_<language>.xslt". A missing template makes
            // Load throw, and the caller's catch reports the run as failed.
            string templateName = string.Format("{0}_{1}_{2}.xslt", reportStylesheet, SKU.CodeAsIntToString, language);
            string xsltFile = Path.Combine(templatesFolderPath, templateName);
            xslt.Load(xsltFile);

            var results = new StringBuilder();
            var writer = new StringWriter(results);
            xslt.Transform(content, null, writer);

            //Include the list of cids
            string cidsFile = string.Format("{0}_{1}_{2}.cids", reportStylesheet, SKU.CodeAsIntToString, language);
            string fullcidsPath = Path.Combine(templatesFolderPath, cidsFile);
            if (File.Exists(fullcidsPath))
            {
                // The .cids file lists one image name per line. If the file is missing, cids stays
                // empty and no images are linked.
                string[] taskWorkerCidArray = File.ReadAllLines(fullcidsPath);
                if (includeFullPath)
                {
                    // With full paths, names whose files are not in the templates folder are
                    // dropped, so LinkedResource is never given a missing file.
                    foreach (var cidName in taskWorkerCidArray)
                    {
                        string fullName = Path.Combine(templatesFolderPath, cidName);
                        if (File.Exists(fullName))
                        {
                            cids.Add(fullName);
                        }
                    }
                }
                else
                {
                    cids.AddRange(taskWorkerCidArray);
                }
            }

            return results.ToString();
        }

        /// <summary>
        /// Picks the report class by its name, fills it for the schedule's time window, and then
        /// optionally saves it and optionally emails it. These two steps are independent, and
        /// either one failing makes the result false without skipping the other.
        /// </summary>
        private static bool ProcessRegularReport(IVssConfig config, string siteGuid, IDBAL dbal, ICseLicense license, IEmailController ec, ScheduledReport report)
        {
            bool returnValue = true;

            try
            {

                string errorMessage = string.Empty;
                BaseReport br = BaseReport.GetBaseReportByReportName(report.ReportName);
                br.Initialize();
                br.Criteria = report.ReportCriteria;

                DateTime startTime;
                DateTime endTime;
                // The start and end of the window come from the schedule itself rather than from a
                // day count as in the health summary.
                Utility.GetScheduledReportStartTime(report, out startTime, out endTime);
                br.Criteria.StartDate = startTime;
                br.Criteria.EndDate = endTime;


                //Fill data
                var queries = new ScheduledReportQueries(Utility.GetCultureCodeFromVSSConfig(config.InstalledLanguage).Substring(0, 2), siteGuid, dbal, license);

                if (br.Fill(ref errorMessage, queries))
                {
                    // The timestamp uses the sortable "s" pattern with colons replaced, because
                    // colons are not valid in Windows file names, giving "Name
                    // yyyy-MM-ddTHH-mm-ss.pdf".
                    string fileName = report.ReportName + " " + DateTime.Now.ToString("s").Replace(':', '-') + "." + ((ReportExportFormatEnum)report.OutputFormat).ToString().ToLower();

                    //Save
                    if (report.SaveToDisk)
                    {
                        if (!SaveReportToDisk(report, returnValue, br, fileName))
                        {
                            returnValue = false;
                        }
                    }

                    //Email
                    if (report.EmailAsAttachment)
                    {
                        // Regular reports pass no cids and send plain text, using the subject and
                        // body stored on the schedule.
                        if (!EmailReportAsAttachment(config, ec, report, br, report.Subject, report.MessageBody, fileName, null, false))
                        {
                            returnValue = false;
                        }
                    }
                }
                else
                {
                    returnValue = false;
                    Logger.Instance.Error("Failed to fill base report data: {0}", errorMessage);
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                Logger.Instance.Error(ex, "Failed to process scheduled report.");
            }

            return returnValue;
        }

        /// <summary>
        /// Writes the export to SaveToLocation, creating that folder if needed, and falls back to
        /// the logs folder when it still does not exist.
        /// </summary>
        private static bool SaveReportToDisk(
            ScheduledReport report,
            bool lastRunSuccessFull,
            BaseReport br,
            string fileName)
        {
            bool returnValue = true;
            try
            {
                string folder;
                if (Directory.Exists(report.SaveToLocation))
                {
                    folder = report.SaveToLocation;
                }
                else
                {
                    //try to create it
                    try
                    {
                        // Creation errors are swallowed on purpose; the Exists check below decides
                        // between the target folder and the fallback.
                        Directory.CreateDirectory(report.SaveToLocation);
                    }
                    catch { }

                    if (Directory.Exists(report.SaveToLocation))
                    {
                        folder = report.SaveToLocation;
                    }
                    else
                    {
                        folder = Utility.GetLogsPath();
                    }
                }

                // FileMode.Create overwrites any file with the same name.
                using (var reportFile = new FileStream(Path.Combine(folder, fileName), FileMode.Create))
                {
                    WriteReportToStream(report, br, reportFile);
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                Logger.Instance.Error(ex, "Failed to save scheduled report to disk. JobName: {0}", report.JobName);
            }

            return returnValue;
        }

        /// <summary>
        /// Exports the report into memory and sends it as an attachment through the email
        /// controller. Returns false when the address handler says sending is impossible or when
        /// anything throws.
        /// </summary>
        private static bool EmailReportAsAttachment(
            IVssConfig config,
            IEmailController ec,
            ScheduledReport report,
            BaseReport br,
            string subject, string body,
            string fileName, List<string> cids, bool isHtml)
        {
            bool returnValue = true;
            try
            {
                using (Stream reportFile = new MemoryStream())
                {
                    //Write report to a stream
                    WriteReportToStream(report, br, reportFile);
                    // Rewinds after the export so the attachment reads from the first byte instead
                    // of from the end of the stream.
                    reportFile.Seek(0, SeekOrigin.Begin);

                    var addresses = new EmailAddressHandler(config.EmailServerParameters.FromAddress, report.Recipient);
                    if (!addresses.CanSendEmail)
                    {
                        returnValue = false;
                        Logger.Instance.Verbose("Failed to email scheduled report. JobName: {0}", report.JobName);
                    }
                    else
                    {
                        //Build email message
                        MailMessage message = new MailMessage(addresses.FromEmail, addresses.ToEmail);
                        message.Subject = subject;
                        message.BodyEncoding = Encoding.UTF8;
                        message.SubjectEncoding = Encoding.UTF8;
                        message.IsBodyHtml = isHtml;
                        // Create  the file attachment for this e-mail message.
                        message.Attachments.Add(new Attachment(reportFile, fileName));
                        if (isHtml)
                        {
                            // Create a plain-text view - inkase any email clients cant handle the HTML one.
                            AlternateView av = AlternateView.CreateAlternateViewFromString("Please view as HTML-Mail.", Encoding.UTF8, "text/plain");
                            av.TransferEncoding = System.Net.Mime.TransferEncoding.QuotedPrintable;
                            message.AlternateViews.Add(av);

                            // Create the HTML view
                            AlternateView htmlView = AlternateView.CreateAlternateViewFromString(body, Encoding.UTF8, "text/html");
                            // Set the encoding.
                            htmlView.TransferEncoding = System.Net.Mime.TransferEncoding.QuotedPrintable;

                            //Include Media
                            if (null != cids && cids.Count > 0)
                            {
                                foreach (string cid in cids)
                                {
                                    // Each cid is a full file path loaded as a PNG. Its ContentId
                                    // is the file name without extension, so a path ending
                                    // "logo.png" must be referenced as cid:logo in the HTML.
                                    var linkRes = new LinkedResource(cid, "image/png");
                                    linkRes.ContentId = Path.GetFileNameWithoutExtension(cid);
                                    linkRes.TransferEncoding = System.Net.Mime.TransferEncoding.Base64;
                                    htmlView.LinkedResources.Add(linkRes);
                                }
                            }

                            message.AlternateViews.Add(htmlView);
                        }
                        else
                        {
                            message.Body = body;
                        }
                        ec.SendTheMailMessage(message);
                    }
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                Logger.Instance.Error(ex, "Failed to email scheduled report. JobName: {0}", report.JobName);
            }

            return returnValue;
        }

        private static void WriteReportToStream(ScheduledReport report, BaseReport br, Stream reportFile)
        {
            // The CSV case shares its branch with default, so an unknown OutputFormat value still
            // exports as CSV.
            switch ((ReportExportFormatEnum)report.OutputFormat)
            {
                case ReportExportFormatEnum.CSV:
                default:
                    br.ExportToCsv(reportFile);
                    break;
                case ReportExportFormatEnum.XLS:
                    br.ExportToXls(reportFile);
                    break;
                case ReportExportFormatEnum.HTML:
                    br.ExportToHtml(reportFile);
                    break;
                case ReportExportFormatEnum.MHT:
                    br.ExportToMht(reportFile);
                    break;
                case ReportExportFormatEnum.PDF:
                    br.ExportToPdf(reportFile);
                    break;
                case ReportExportFormatEnum.PNG:
                    br.ExportToImage(reportFile, System.Drawing.Imaging.ImageFormat.Png);
                    break;
                case ReportExportFormatEnum.RTF:
                    br.ExportToRtf(reportFile);
                    break;
                case ReportExportFormatEnum.TXT:
                    br.ExportToText(reportFile);
                    break;
            }
        }
    }
}
