/*
 * Exposes localized strings as read-only static properties, one per resource entry, all built the
 * same way. Each getter passes a fixed key string, identical to the property's own name, together
 * with the class-wide resourceCulture field to ResourceManager.GetString, and returns whatever
 * that call yields. The getters cache nothing, so every read performs a new lookup. Because all
 * getters share resourceCulture, changing it affects the next read of every property at once. The
 * keys cover patch management schedules, policy data, deployment scopes and settings, ports,
 * process protection, proxy settings, scan schedules and installer limits, and they are kept in
 * case-insensitive alphabetical order.
 */
namespace Enterprise.Arsenal {
    internal partial class StringResources {
        
        /// <summary>
        /// Every key here has the same shape: the fixed prefix Enum_PropertyNameEnum_ followed by
        /// underscore-separated segments. For this entry the segments are PatchManagement,
        /// ManageByProduct and AllApprovedOrDisapproved, and the whole key string is exactly the
        /// property name. A new entry written in the same shape will read and sort in line with the
        /// others, and its property name can simply repeat its key.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_ManageByProduct_AllApprovedOrDisapproved {
            get {
                // The lookup uses the string literal, not the property name. Renaming the property
                // leaves the lookup unchanged. Editing the literal without also renaming the
                // matching resource entry means GetString is asked for a key that the resources no
                // longer contain.
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_ManageByProduct_AllApprovedOrDisapproved", resourceCulture);
            }
        }
        
        /// <summary>
        /// Approved and Disapproved are separate entries from the combined AllApprovedOrDisapproved
        /// key above. Each getter reads only its own key, so updating one localized text has no
        /// effect on the others in this ManageByProduct group.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_ManageByProduct_Approved {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_ManageByProduct_Approved", resourceCulture);
            }
        }
        
        /// <summary>
        /// The five ManageByProduct keys are ordered by their last segment:
        /// AllApprovedOrDisapproved, Approved, Disapproved, ManufacturerApprovedOrDisapproved,
        /// ProductApprovedOrDisapproved. Going letter by letter, "Al" comes before "Ap", which is
        /// why the combined key leads the group.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_ManageByProduct_Disapproved {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_ManageByProduct_Disapproved", resourceCulture);
            }
        }
        
        /// <summary>
        /// ManufacturerApprovedOrDisapproved sorts before ProductApprovedOrDisapproved on their
        /// first letters, M before P. A new ManageByProduct key belongs at its alphabetical place
        /// among these five.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_ManageByProduct_ManufacturerApprovedOrDisapproved {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_ManageByProduct_ManufacturerApprovedOrDisapproved", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_ManageByProduct_ProductApprovedOrDisapproved {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_ManageByProduct_ProductApprovedOrDisapproved", resourceCulture);
            }
        }
        
        /// <summary>
        /// NewManufacturer and NewProduct sit directly under PatchManagement, without the
        /// ManageByProduct segment, so their keys are one segment shorter. They still follow the
        /// group alphabetically, because "ManageByProduct" sorts before "NewManufacturer" on M
        /// before N.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_NewManufacturer {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_NewManufacturer", resourceCulture);
            }
        }
        
        /// <summary>
        /// NewProduct follows NewManufacturer because, after the shared "New", M sorts before P.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_NewProduct {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_NewProduct", resourceCulture);
            }
        }
        
        /// <summary>
        /// PatchInstallationSchedule has thirteen keys here: DayOfMonth, DayOfWeek, DayOfWeekOrder,
        /// Enabled, seven per-day Enabled keys, MonthlyScheduleBy, ScheduleBy and StartTime. Each
        /// one is looked up independently with the shared resourceCulture.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_DayOfMonth {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_DayOfMonth", resourceCulture);
            }
        }
        
        /// <summary>
        /// DayOfWeek and DayOfWeekOrder are distinct keys. The longer one sorts after the shorter
        /// because it begins with the whole shorter key, so DayOfWeekOrder always lands right after
        /// DayOfWeek.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_DayOfWeek {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_DayOfWeek", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_DayOfWeekOrder {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_DayOfWeekOrder", resourceCulture);
            }
        }
        
        /// <summary>
        /// The bare Enabled key is separate from the seven per-day keys that extend it with a day
        /// suffix. Because "Enabled" is a prefix of all seven, it sorts first.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_Enabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_Enabled", resourceCulture);
            }
        }
        
        /// <summary>
        /// The per-day keys run Fri, Mon, Sat, Sun, Thu, Tue, Wed, which is alphabetical order, not
        /// calendar order. A maintainer looking for a given day should search by letter: for
        /// example Thu comes before Tue because h sorts before u.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledFri {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledFri", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledMon {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledMon", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledSat {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledSat", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sun follows Sat because, after the shared S, a sorts before u. The same pair appears in
        /// the same order in every schedule group below.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledSun {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledSun", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledThu {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledThu", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledTue {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledTue", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledWed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_EnabledWed", resourceCulture);
            }
        }
        
        /// <summary>
        /// MonthlyScheduleBy sorts ahead of ScheduleBy on M before S, even though ScheduleBy is the
        /// shorter key. Both keys stay distinct entries with their own localized text.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_MonthlyScheduleBy {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_MonthlyScheduleBy", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_ScheduleBy {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_ScheduleBy", resourceCulture);
            }
        }
        
        /// <summary>
        /// StartTime ends the installation group because "St" sorts after "Sc" from ScheduleBy,
        /// since t comes after c.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_StartTime {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchInstallationSchedule_StartTime", resourceCulture);
            }
        }
        
        /// <summary>
        /// PatchScanSchedule repeats the installation group's members one for one under its own
        /// segment. These are separate entries, so the two groups can carry different localized
        /// text, and editing one group's text never changes the other's.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_DayOfMonth {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_DayOfMonth", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_DayOfWeek {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_DayOfWeek", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_DayOfWeekOrder {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_DayOfWeekOrder", resourceCulture);
            }
        }
        
        /// <summary>
        /// The scan group uses the same Enabled spelling as the installation group for the master
        /// switch and for the seven day keys. This differs from the QuickScanSchedule and
        /// ScanXmlData keys further down, which use Enable without the d.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_Enabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_Enabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledFri {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledFri", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledMon {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledMon", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledSat {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledSat", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledSun {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledSun", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledThu {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledThu", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledTue {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledTue", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledWed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_EnabledWed", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_MonthlyScheduleBy {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_MonthlyScheduleBy", resourceCulture);
            }
        }
        
        /// <summary>
        /// ScheduleBy and MonthlyScheduleBy sit in the same relative order as in the installation
        /// group, so any pair of counterpart keys can be compared position by position up to
        /// StartTime.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_ScheduleBy {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_ScheduleBy", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_StartTime {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_StartTime", resourceCulture);
            }
        }
        
        /// <summary>
        /// WeeklyRecurrence has no counterpart among the PatchInstallationSchedule keys above, so
        /// this group holds fourteen keys against the installation group's thirteen.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_WeeklyRecurrence {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PatchManagement_PatchScanSchedule_WeeklyRecurrence", resourceCulture);
            }
        }
        
        /// <summary>
        /// PolicyAccessXmlData has two keys, AccessLevelID and PolicyGuid. Note the casing: this
        /// key ends in PolicyGuid, while the PolicyXmlData key further down ends in PolicyGUID.
        /// Each property passes its own spelling exactly, so the two must not be treated as
        /// interchangeable.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PolicyAccessXmlData_AccessLevelID {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyAccessXmlData_AccessLevelID", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyAccessXmlData_PolicyGuid {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyAccessXmlData_PolicyGuid", resourceCulture);
            }
        }
        
        /// <summary>
        /// PolicyAssignmentConfig has four keys: one switch, EnabledAutoPolicyAssignment, followed
        /// by three policy keys ordered Laptops, Servers, Workstations by letter.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PolicyAssignmentConfig_EnabledAutoPolicyAssignment {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyAssignmentConfig_EnabledAutoPolicyAssignment", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyAssignmentConfig_LaptopsPolicy {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyAssignmentConfig_LaptopsPolicy", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyAssignmentConfig_ServersPolicy {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyAssignmentConfig_ServersPolicy", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyAssignmentConfig_WorkstationsPolicy {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyAssignmentConfig_WorkstationsPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ActiveDirectoryScopes deployment group has three keys: Added, Path and Removed. The
        /// IpRange and Subnet scope groups below have only Added and Removed, so there is no Path
        /// key for those two.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PolicyDeploymentActiveDirectoryScopes_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentActiveDirectoryScopes_Added", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyDeploymentActiveDirectoryScopes_Path {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentActiveDirectoryScopes_Path", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyDeploymentActiveDirectoryScopes_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentActiveDirectoryScopes_Removed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Added and Removed appear in several groups, but each group segment makes a distinct key.
        /// PolicyDeploymentIpRangeScopes_Added and PolicyDeploymentSubnetScopes_Added, for example,
        /// are separate resource entries.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PolicyDeploymentIpRangeScopes_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentIpRangeScopes_Added", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyDeploymentIpRangeScopes_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentIpRangeScopes_Removed", resourceCulture);
            }
        }
        
        /// <summary>
        /// PolicyDeploymentSettings has seven keys in letter order: CARTRebootDelay, DoCARTReboot,
        /// Enabled, PingableMachinesOnly, Redeploy, Resolve, UseCART. Redeploy comes before Resolve
        /// because d sorts before s after the shared "Re".
        /// </summary>
        internal static string Enum_PropertyNameEnum_PolicyDeploymentSettings_CARTRebootDelay {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentSettings_CARTRebootDelay", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyDeploymentSettings_DoCARTReboot {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentSettings_DoCARTReboot", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyDeploymentSettings_Enabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentSettings_Enabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyDeploymentSettings_PingableMachinesOnly {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentSettings_PingableMachinesOnly", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyDeploymentSettings_Redeploy {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentSettings_Redeploy", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyDeploymentSettings_Resolve {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentSettings_Resolve", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyDeploymentSettings_UseCART {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentSettings_UseCART", resourceCulture);
            }
        }
        
        /// <summary>
        /// PolicyDeploymentSettings sorts before PolicyDeploymentSubnetScopes because, after
        /// "PolicyDeploymentS", e comes before u.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PolicyDeploymentSubnetScopes_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentSubnetScopes_Added", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyDeploymentSubnetScopes_Removed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyDeploymentSubnetScopes_Removed", resourceCulture);
            }
        }
        
        /// <summary>
        /// PolicyXmlData has twelve keys, from Added to UpdatedBy. Its Added key is a separate
        /// entry from the Added keys in the deployment scope groups above, because the group
        /// segment differs.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PolicyXmlData_Added {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyXmlData_Added", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyXmlData_AllowedThreatsData {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyXmlData_AllowedThreatsData", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyXmlData_DaysToPurge {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyXmlData_DaysToPurge", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyXmlData_Deleted {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyXmlData_Deleted", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyXmlData_FirewallSettings {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyXmlData_FirewallSettings", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyXmlData_Name {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyXmlData_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GUID spelling here is upper case, in both PolicyGUID and SiteGUID, unlike
        /// PolicyAccessXmlData_PolicyGuid above. Each literal must match its own resource entry
        /// exactly.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PolicyXmlData_PolicyGUID {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyXmlData_PolicyGUID", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyXmlData_PolicyVersion {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyXmlData_PolicyVersion", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyXmlData_ProductCode {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyXmlData_ProductCode", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyXmlData_RegistrationCode {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyXmlData_RegistrationCode", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyXmlData_SiteGUID {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyXmlData_SiteGUID", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PolicyXmlData_UpdatedBy {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PolicyXmlData_UpdatedBy", resourceCulture);
            }
        }
        
        /// <summary>
        /// PortsXmlData sorts before PortXmlData only under a case-insensitive comparison. Compared
        /// that way, "ports" and "portx" differ at s versus x, and s comes first. An ordinal
        /// comparison would reverse them, because upper-case X (0x58) precedes lower-case s (0x73).
        /// </summary>
        internal static string Enum_PropertyNameEnum_PortsXmlData_Ports {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PortsXmlData_Ports", resourceCulture);
            }
        }
        
        /// <summary>
        /// PortXmlData has three keys, PortEnd, PortStart and PortType. E sorts before S, and "Sta"
        /// sorts before "Typ", which gives this order.
        /// </summary>
        internal static string Enum_PropertyNameEnum_PortXmlData_PortEnd {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PortXmlData_PortEnd", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PortXmlData_PortStart {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PortXmlData_PortStart", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_PortXmlData_PortType {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_PortXmlData_PortType", resourceCulture);
            }
        }
        
        /// <summary>
        /// ProcessProtectionXmlData has four keys: BlockCodeInjectionEnabled,
        /// LogCodeInjectionAttempts, NotifyUserOfInjectionAttempts and UnknownInjectorAction, in
        /// letter order B, L, N, U.
        /// </summary>
        internal static string Enum_PropertyNameEnum_ProcessProtectionXmlData_BlockCodeInjectionEnabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProcessProtectionXmlData_BlockCodeInjectionEnabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProcessProtectionXmlData_LogCodeInjectionAttempts {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProcessProtectionXmlData_LogCodeInjectionAttempts", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProcessProtectionXmlData_NotifyUserOfInjectionAttempts {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProcessProtectionXmlData_NotifyUserOfInjectionAttempts", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProcessProtectionXmlData_UnknownInjectorAction {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProcessProtectionXmlData_UnknownInjectorAction", resourceCulture);
            }
        }
        
        /// <summary>
        /// ProxySettingsXmlData has nine keys whose member segments carry no Proxy prefix, such as
        /// Address and Port. This sets them apart from the ProxyXmlData keys below, such as
        /// ProxyAddress and ProxyPort, which are separate entries.
        /// </summary>
        internal static string Enum_PropertyNameEnum_ProxySettingsXmlData_Address {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxySettingsXmlData_Address", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxySettingsXmlData_AuthType {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxySettingsXmlData_AuthType", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxySettingsXmlData_Domain {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxySettingsXmlData_Domain", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxySettingsXmlData_Enabled {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxySettingsXmlData_Enabled", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxySettingsXmlData_PasswordClearText {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxySettingsXmlData_PasswordClearText", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxySettingsXmlData_Port {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxySettingsXmlData_Port", resourceCulture);
            }
        }
        
        /// <summary>
        /// UseAuth, UserName and UseScript show the case-insensitive ordering: after "Use", the
        /// next letters compared are a, r and s, giving this order. An ordinal comparison would put
        /// UseScript before UserName, because upper-case S precedes lower-case r.
        /// </summary>
        internal static string Enum_PropertyNameEnum_ProxySettingsXmlData_UseAuth {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxySettingsXmlData_UseAuth", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxySettingsXmlData_UserName {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxySettingsXmlData_UserName", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxySettingsXmlData_UseScript {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxySettingsXmlData_UseScript", resourceCulture);
            }
        }
        
        /// <summary>
        /// ProxyXmlData has eleven keys. Six of them prefix the member with Proxy, while
        /// TestPassFail, TestResults, UseAuth, UseProxy and UseScript do not. UseAuth and UseScript
        /// also occur in ProxySettingsXmlData, but they are distinct keys here because the group
        /// segment differs.
        /// </summary>
        internal static string Enum_PropertyNameEnum_ProxyXmlData_ProxyAddress {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxyXmlData_ProxyAddress", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxyXmlData_ProxyAuthType {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxyXmlData_ProxyAuthType", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxyXmlData_ProxyDomain {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxyXmlData_ProxyDomain", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxyXmlData_ProxyPass {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxyXmlData_ProxyPass", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxyXmlData_ProxyPort {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxyXmlData_ProxyPort", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxyXmlData_ProxyUser {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxyXmlData_ProxyUser", resourceCulture);
            }
        }
        
        /// <summary>
        /// TestPassFail precedes TestResults on P before R, and both come before the three Use keys
        /// on T before U.
        /// </summary>
        internal static string Enum_PropertyNameEnum_ProxyXmlData_TestPassFail {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxyXmlData_TestPassFail", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxyXmlData_TestResults {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxyXmlData_TestResults", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxyXmlData_UseAuth {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxyXmlData_UseAuth", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxyXmlData_UseProxy {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxyXmlData_UseProxy", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ProxyXmlData_UseScript {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ProxyXmlData_UseScript", resourceCulture);
            }
        }
        
        /// <summary>
        /// QuickScanSchedule spells its day keys with Enable rather than Enabled, as in EnableFri.
        /// A lookup copied from a patch schedule property and written with Enabled would name a key
        /// these properties never pass.
        /// </summary>
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_EnableFri {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_EnableFri", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_EnableMon {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_EnableMon", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_EnableSat {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_EnableSat", resourceCulture);
            }
        }
        
        /// <summary>
        /// EnableScan sits between EnableSat and EnableSun because, compared letter by letter,
        /// "sat" comes before "scan" and "scan" comes before "sun". It is not grouped with the day
        /// keys by meaning, only by letter.
        /// </summary>
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_EnableScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_EnableScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_EnableSun {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_EnableSun", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_EnableThu {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_EnableThu", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_EnableTue {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_EnableTue", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_EnableWed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_EnableWed", resourceCulture);
            }
        }
        
        /// <summary>
        /// After the Enable keys, the QuickScanSchedule members continue alphabetically:
        /// FilesToScan, RandomizeWindow, RepeatHours, then the Scan keys. RandomizeWindow precedes
        /// RepeatHours on a before e.
        /// </summary>
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_FilesToScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_FilesToScan", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_RandomizeWindow {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_RandomizeWindow", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_RepeatHours {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_RepeatHours", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six Scan keys are ordered Archives, CommonSpywareFileTypesOnly, Cookies, Processes,
        /// Registry, Rootkits, ThreadPriority. Here "Com" sorts before "Coo" because m comes before
        /// o.
        /// </summary>
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_ScanArchives {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_ScanArchives", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_ScanCommonSpywareFileTypesOnly {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_ScanCommonSpywareFileTypesOnly", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_ScanCookies {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_ScanCookies", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_ScanProcesses {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_ScanProcesses", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_ScanRegistry {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_ScanRegistry", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_ScanRootkits {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_ScanRootkits", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_ScanThreadPriority {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_ScanThreadPriority", resourceCulture);
            }
        }
        
        /// <summary>
        /// StartTime precedes StopTime because, after the shared "St", a sorts before o.
        /// UseRapidScan follows them and closes the QuickScanSchedule group on U.
        /// </summary>
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_StartTime {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_StartTime", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_StopTime {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_StopTime", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_QuickScanSchedule_UseRapidScan {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_QuickScanSchedule_UseRapidScan", resourceCulture);
            }
        }
        
        /// <summary>
        /// RoamingAgentInstaller has four keys: InstallerActivated, InstallerDeactivated,
        /// InstallerExpirationDate and MaxInstallationsAllowed. The three Installer keys share a
        /// prefix and are ordered by their next segment, A, D and E.
        /// </summary>
        internal static string Enum_PropertyNameEnum_RoamingAgentInstaller_InstallerActivated {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_RoamingAgentInstaller_InstallerActivated", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_RoamingAgentInstaller_InstallerDeactivated {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_RoamingAgentInstaller_InstallerDeactivated", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_RoamingAgentInstaller_InstallerExpirationDate {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_RoamingAgentInstaller_InstallerExpirationDate", resourceCulture);
            }
        }
        
        /// <summary>
        /// MaxInstallationsAllowed follows the Installer keys because M sorts after I, and it is
        /// the last of the RoamingAgentInstaller group.
        /// </summary>
        internal static string Enum_PropertyNameEnum_RoamingAgentInstaller_MaxInstallationsAllowed {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_RoamingAgentInstaller_MaxInstallationsAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        /// ScanXmlData uses the same Enable day spelling as QuickScanSchedule, but under its own
        /// group segment. Its keys therefore never coincide with QuickScanSchedule_EnableFri and
        /// its siblings, even though the last segments match.
        /// </summary>
        internal static string Enum_PropertyNameEnum_ScanXmlData_EnableFri {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ScanXmlData_EnableFri", resourceCulture);
            }
        }
        
        internal static string Enum_PropertyNameEnum_ScanXmlData_EnableMon {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ScanXmlData_EnableMon", resourceCulture);
            }
        }
        
        /// <summary>
        /// EnableSat follows EnableFri and EnableMon in the same alphabetical order used by the
        /// other day keys. Like every getter here, it passes the shared resourceCulture with its
        /// own literal key.
        /// </summary>
        internal static string Enum_PropertyNameEnum_ScanXmlData_EnableSat {
            get {
                return ResourceManager.GetString("Enum_PropertyNameEnum_ScanXmlData_EnableSat", resourceCulture);
            }
        }
    }
}
