/*
 * Fetches data for scheduled reports. Each report method passes the caller's criteria and the
 * stored LanguageCode to the matching IDBAL call. On success it returns true and leaves
 * errorMessage as it was; on any exception it nulls the out data, sets errorMessage through
 * TranslateException and returns false. The patch management summary method also fills readable
 * description columns after fetching. The license and the active agent count are not queried per
 * report: the license is the object given to the constructor, and the count comes from DBAL using
 * SiteGuid.
 */
using System;
using System.Collections.Generic;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Reporting.UI;
using ZENVIVIO.Business.Common;
using ZENVIVIO.Business.CommonUI;
using Enterprise.Arsenal.Licensing;
using Enterprise.Logging;

namespace Enterprise.Arsenal.Reporting
{
    /// <summary>
    /// Uses no locking. Because LanguageCode and SiteGuid have public setters, changing them on a
    /// shared instance changes every later call made through that instance.
    /// </summary>
    public class ScheduledReportQueries : IReportQueries
    {
        /// <summary>
        /// Passed as the last argument of every DBAL report call, so it controls the language of
        /// the report rows returned.
        /// </summary>
        public string LanguageCode { get; set; }
        /// <summary>
        /// Read only by GetActiveAgentsCount; the report methods take their scope from the
        /// ReportCriteria instead.
        /// </summary>
        public string SiteGuid { get; set; }
        
        /// <summary>
        /// Set only in the constructor. If it is null, each report method fails inside its try
        /// block and reports the generic failure message, while GetActiveAgentsCount throws to its
        /// caller.
        /// </summary>
        public IDBAL DBAL { get; private set; }
        public ICseLicense CseLicense { get; private set; }

        /// <summary>
        /// Stores the arguments as given, with no null checks, so a bad dependency only shows up
        /// when a query runs.
        /// </summary>
        public ScheduledReportQueries(string language, string siteGuid, IDBAL dbal, ICseLicense license)
        {
            LanguageCode = language;
            SiteGuid = siteGuid;
            DBAL = dbal;
            CseLicense = license;
        }

        /// <summary>
        /// All report methods share this shape. reportData comes from the DBAL out parameter.
        /// errorMessage is ref, so on success it keeps whatever the caller passed in.
        /// </summary>
        public bool GetAgentListByPolicyReportData(ReportCriteria criteria, out List<AgentListByPolicyReportData> reportData, ref string errorMessage)
        {
            try
            {
                // Every exception thrown here is caught below, so a failing query never escapes to
                // the caller.
                DBAL.GetAgentListByPolicyReportData(criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                // If DBAL throws, its out argument may never have been assigned, and C# requires
                // an out parameter to be assigned on every path. Setting it to null also tells
                // callers there is no data.
                reportData = null;
                // The report name is only used in the log text; the message given back to the
                // caller depends only on the exception.
                errorMessage = TranslateException(ex, "Agent List by Policy");
                return false;
            }
            return true;
        }

        public bool GetExecutiveSummaryReportData(ReportCriteria criteria, out List<ExecutiveSummaryReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetExecutiveSummaryReportData(criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Executive Summary");
                return false;
            }
            return true;
        }

        public bool GetFirewallDailyIntrusionsBlockedData(ReportCriteria Criteria, out List<FirewallDailyIntrusionsBlockedReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetFirewallDailyIntrusionsBlockedData(Criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Firewall Daily Intrusion");
                return false;
            }
            return true;
        }

        public bool GetFirewallNetworkActivityDailyActivityReportData(ReportCriteria Criteria, out List<FirewallNetworkDailyActivityReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetFirewallNetworkActivityDailyActivityReportData(Criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Firewall Network Activity Daily Activity");
                return false;
            }
            return true;
        }

        public bool GetFirewallWebFilteringReportData(ReportCriteria Criteria, out List<FirewallWebFilteringReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetFirewallWebFilteringReportData(Criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Firewall Web Filtering");
                return false;
            }
            return true;
        }

        public bool GetInfectedMachineDetailReportData(ReportCriteria Criteria, out List<InfectedMachineDetailReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetInfectedMachineDetailReportData(Criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Infected Machine Detail");
                return false;
            }
            return true;
        }

        public bool GetInfectedMachineSummaryReportData(ReportCriteria Criteria, out List<InfectedMachineSummaryReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetInfectedMachineSummaryReportData(Criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Infected Machine Summary");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the same row type as GetTop25InfectedMachinesReportData, so both can share the
        /// same row handling.
        /// </summary>
        public bool GetThreatCountByMachineReportData(ReportCriteria Criteria, out List<Top25InfectedMachinesReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetThreatCountByMachineReportData(Criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Threat Count by Machine");
                return false;
            }
            return true;
        }

        public bool GetThreatFoundDetailReportData(ReportCriteria criteria, out List<ThreatFoundDetailReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetThreatFoundDetailReportData(criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Threat Found Detail");
                return false; 
            }
            return true;
        }

        /// <summary>
        /// Returns ThreatFoundDetailReportData rows, the same type as the threat found detail
        /// report, but from a different DBAL query.
        /// </summary>
        public bool GetThreatSeverityDetailReportData(ReportCriteria criteria, out List<ThreatFoundDetailReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetThreatSeverityDetailReportData(criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Threat Severity Detail");
                return false; 
            }
            return true;
        }

        public bool GetThreatSeveritySummaryReportData(ReportCriteria criteria, out List<ThreatSeveritySummaryReportData> reportData, ref string errorMessage) 
        {
            try
            {
                DBAL.GetThreatSeveritySummaryReportData(criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Threat Severity Summary");
                return false;
            }
            return true;
        }

        public bool GetAppliedPatchesSummaryReportData(ReportCriteria criteria, out List<AppliedPatchesSummaryReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetAppliedPatchesSummaryReportData(criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Applied Patches Summary");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the applied-patches summary row type for missing patches, so one row type serves
        /// both reports.
        /// </summary>
        public bool GetMissingPatchesSummaryReportData(ReportCriteria criteria, out List<AppliedPatchesSummaryReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetMissingPatchesSummaryReportData(criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Missing Patches Summary");
                return false;
            }
            return true;
        }

        public bool GetAppliedPatchesDetailReportData(ReportCriteria criteria, out List<PatchesDetailReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetAppliedPatchesDetailReportData(criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Applied Patches Detail");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shares PatchesDetailReportData with the applied patches detail report; only the DBAL
        /// query differs.
        /// </summary>
        public bool GetMissingPatchesDetailReportData(ReportCriteria criteria, out List<PatchesDetailReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetMissingPatchesDetailReportData(criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Missing Patches Detail");
                return false;
            }
            return true;
        }

        public bool GetManagedProductsReportData(ReportCriteria Criteria, out List<ManagedProductsReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetManagedProductsReportData(Criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Managed Products");
                return false;
            }
            return true;
        }

        public bool GetPatchManagementAlertsReportData(ReportCriteria Criteria, out List<PatchAlertsReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetPatchManagementAlertsReportData(Criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Patch Management Alerts");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike the other reports, the result is a single PatchManagementSummaryData with several
        /// row tables, not a list. It is also changed after it is fetched.
        /// </summary>
        public bool GetPatchManagementSummaryReportData(ReportCriteria criteria, out PatchManagementSummaryData reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetPatchManagementSummaryReportData(criteria, out reportData, LanguageCode);
                // Turns each row's numeric PatchLevel into text by casting it to PatchLevelEnum
                // and storing its description in PatchLevelDesc. If DBAL returned null or a table
                // is missing, the resulting exception is caught and becomes the generic failure
                // message.
                foreach (PatchManagementSummaryData.UnpatchedVsPatchedRow item in reportData.UnpatchedVsPatched.Rows)
                {
                    item.PatchLevelDesc = Utility.GetEnumDescription((PatchLevelEnum)item.PatchLevel);
                }
                // Does the same for severity: each row's PatchSeverity is cast to
                // PatchSeverityEnum and its description is written to SeverityDesc. This loop runs
                // only after the patch-level loop has finished without throwing.
                foreach (PatchManagementSummaryData.MissingPatchesBySeverityRow item in reportData.MissingPatchesBySeverity.Rows)
                {
                    item.SeverityDesc = Utility.GetEnumDescription((PatchSeverityEnum)item.PatchSeverity);
                }
            }
            catch (Exception ex)
            {
                // Drops the whole result even if some rows were already given descriptions, so
                // callers never get partly filled data.
                reportData = null;
                errorMessage = TranslateException(ex, "Patch Management Summary");
                return false;
            }
            return true;
        }

        public bool GetTop25InfectedMachinesReportData(ReportCriteria criteria, out List<Top25InfectedMachinesReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetTop25InfectedMachinesReportData(criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Top 25 Infected Machines");
                return false;
            }
            return true;
        }

        public bool GetDeviceControlDetailReportData(ReportCriteria Criteria, out List<DeviceControlDetailReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetDeviceControlDetailReportData(Criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "Device Control Details");
                return false;
            }
            return true;
        }

        public bool GetURLsBlockedPerAgentReportData(ReportCriteria Criteria, out List<URLsBlockedPerAgentReportData> reportData, ref string errorMessage)
        {
            try
            {
                DBAL.GetURLsBlockedPerAgentReportData(Criteria, out reportData, LanguageCode);
            }
            catch (Exception ex)
            {
                reportData = null;
                errorMessage = TranslateException(ex, "URLs Blocked Per Agent");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the license object given to the constructor unchanged; nothing is looked up
        /// again.
        /// </summary>
        public ICseLicense GetLicenseInformation()
        {
            return CseLicense; 
        }


        /// <summary>
        /// Has no try/catch, unlike the report methods, so any DBAL exception goes straight to the
        /// caller.
        /// </summary>
        public int GetActiveAgentsCount()
        {
            return DBAL.GetActiveAgentsCount(SiteGuid);
        }

        /// <summary>
        /// Sorts an exception into one of three user-facing messages by checking only the start of
        /// its Message text; the exception type is ignored. For example, a message beginning
        /// "Timeout expired." gives the timed-out message, one beginning "A transport-level" gives
        /// the cannot-connect message, and anything else gives the generic failure message.
        /// </summary>
        private static string TranslateException(Exception ex, string reportInfo)
        {
            // Every branch below replaces this starting value, so an empty string is never
            // returned.
            string errorMessage = string.Empty;
            // StartsWith(string) is case-sensitive, so a message with different wording or casing
            // falls through to the generic branch.
            if (ex.Message.StartsWith("Timeout expired"))
            {
                // Connection problems are logged at Verbose level and without the exception
                // object, so they do not add error entries or stack traces to the log.
                Logger.Instance.Verbose("{0} Report, database connection timed out.", reportInfo);
                errorMessage = PublicStringResources.RDAL_DB_Connection_TimedOut;
            }
            else if (ex.Message.StartsWith("A transport-level"))
            {
                Logger.Instance.Verbose("{0} Report, unable to connect to database.", reportInfo);
                errorMessage = PublicStringResources.RDAL_Unable_To_Connect_To_Database;
            }
            else
            {
                // Only unrecognised failures are logged at Error level with the full exception,
                // which keeps the details needed to diagnose them.
                Logger.Instance.Error(ex, "Failed to get {0} report data.", reportInfo);
                errorMessage = PublicStringResources.RDAL_Failed_To_Generate_Report;
            }
            return errorMessage;
        }
    }
}
