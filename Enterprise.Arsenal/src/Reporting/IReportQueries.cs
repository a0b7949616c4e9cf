/*
 * Each report query takes a ReportCriteria and follows one pattern: it returns a bool, delivers
 * its rows through an out parameter and passes error text back through a ref string. All of these
 * out parameters are lists, except the patch management summary, which is a single object. Several
 * reports share one row type, so changing such a class affects each report that uses it. Two
 * members at the end return license information and an active agent count, and they take no
 * criteria.
 */
using System.Collections.Generic;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Reporting.UI;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.Reporting
{
    /// <summary>
    /// Contains the methods necessary to query the database and populate data entities in preparation of report rendering.
    /// </summary>
    public interface IReportQueries
    {
        /// <summary>
        /// Because errorMessage is ref, the caller must assign it before calling; reportData is
        /// out, so an implementation must assign it on every return path, including failure.
        /// </summary>
        bool GetAgentListByPolicyReportData(ReportCriteria criteria, out List<AgentListByPolicyReportData> reportData,
                                              ref string errorMessage);
        bool GetExecutiveSummaryReportData(ReportCriteria criteria,
                                             out List<ExecutiveSummaryReportData> reportData, ref string errorMessage);

        /// <summary>
        /// This parameter is named Criteria here but criteria in other members; a caller using
        /// named arguments through this interface must match each member's casing.
        /// </summary>
        bool GetFirewallDailyIntrusionsBlockedData(ReportCriteria Criteria,
                                                    out List<FirewallDailyIntrusionsBlockedReportData> reportData,
                                                    ref string errorMessage);

        bool GetFirewallNetworkActivityDailyActivityReportData(ReportCriteria Criteria,
                                                                 out
                                                                     List<FirewallNetworkDailyActivityReportData>
                                                                     reportData, ref string errorMessage);

        bool GetFirewallWebFilteringReportData(ReportCriteria Criteria,
                                                out List<FirewallWebFilteringReportData> reportData,
                                                ref string errorMessage);

        bool GetInfectedMachineDetailReportData(ReportCriteria Criteria,
                                                 out List<InfectedMachineDetailReportData> reportData,
                                                 ref string errorMessage);

        bool GetInfectedMachineSummaryReportData(ReportCriteria Criteria,
                                                  out List<InfectedMachineSummaryReportData> reportData,
                                                  ref string errorMessage);

        /// <summary>
        /// Uses Top25InfectedMachinesReportData, the same row type as
        /// GetTop25InfectedMachinesReportData.
        /// </summary>
        bool GetThreatCountByMachineReportData(ReportCriteria Criteria,
                                                out List<Top25InfectedMachinesReportData> reportData,
                                                ref string errorMessage);

        bool GetThreatFoundDetailReportData(ReportCriteria criteria,
                                             out List<ThreatFoundDetailReportData> reportData, ref string errorMessage);

        /// <summary>
        /// Shares ThreatFoundDetailReportData with GetThreatFoundDetailReportData.
        /// </summary>
        bool GetThreatSeverityDetailReportData(ReportCriteria criteria,
                                                out List<ThreatFoundDetailReportData> reportData,
                                                ref string errorMessage);

        bool GetThreatSeveritySummaryReportData(ReportCriteria criteria,
                                                 out List<ThreatSeveritySummaryReportData> reportData,
                                                 ref string errorMessage);

        bool GetTop25InfectedMachinesReportData(ReportCriteria criteria,
                                                 out List<Top25InfectedMachinesReportData> reportData,
                                                 ref string errorMessage);

        bool GetManagedProductsReportData(ReportCriteria criteria, out List<ManagedProductsReportData> reportData,
                                           ref string errorMessage);


        bool GetAppliedPatchesSummaryReportData(ReportCriteria criteria, out List<AppliedPatchesSummaryReportData> reportData,
                                         ref string errorMessage);

        /// <summary>
        /// Missing-patch summary rows reuse AppliedPatchesSummaryReportData.
        /// </summary>
        bool GetMissingPatchesSummaryReportData(ReportCriteria criteria, out List<AppliedPatchesSummaryReportData> reportData,
                                         ref string errorMessage);


        bool GetAppliedPatchesDetailReportData(ReportCriteria criteria, out List<PatchesDetailReportData> reportData,
                                         ref string errorMessage);

        /// <summary>
        /// Shares PatchesDetailReportData with GetAppliedPatchesDetailReportData.
        /// </summary>
        bool GetMissingPatchesDetailReportData(ReportCriteria criteria, out List<PatchesDetailReportData> reportData,
                                         ref string errorMessage);

        bool GetPatchManagementAlertsReportData(ReportCriteria criteria, out List<PatchAlertsReportData> reportData,
                                         ref string errorMessage);


        /// <summary>
        /// The only query whose out parameter is a single object rather than a list.
        /// </summary>
        bool GetPatchManagementSummaryReportData(ReportCriteria criteria, out PatchManagementSummaryData reportData,
                                         ref string errorMessage);


        bool GetDeviceControlDetailReportData(ReportCriteria Criteria,
                                               out List<DeviceControlDetailReportData> reportData,
                                               ref string errorMessage);

        bool GetURLsBlockedPerAgentReportData(ReportCriteria Criteria,
                                               out List<URLsBlockedPerAgentReportData> reportData,
                                               ref string errorMessage);

        /// <summary>
        /// Returns the license through ICseLicense, so reports read its fields without depending on
        /// the concrete class.
        /// </summary>
        ICseLicense GetLicenseInformation();

        /// <summary>
        /// Returns a plain count with no error message parameter, unlike the report queries.
        /// </summary>
        int GetActiveAgentsCount();
    }
}
