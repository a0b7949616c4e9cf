namespace Enterprise.Arsenal {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class StringResources {

        internal static string Sort_Order_Descend {
            get {
                return ResourceManager.GetString("Sort_Order_Descend", resourceCulture);
            }
        }
        
        internal static string ElvetoLabs {
            get {
                return ResourceManager.GetString("ElvetoLabs", resourceCulture);
            }
        }
        
        internal static string SurveillanceTool_Desc {
            get {
                return ResourceManager.GetString("SurveillanceTool_Desc", resourceCulture);
            }
        }
        
        internal static string SurveillanceTool_Name {
            get {
                return ResourceManager.GetString("SurveillanceTool_Name", resourceCulture);
            }
        }
        
        internal static string TemplatedPolicyLabel {
            get {
                return ResourceManager.GetString("TemplatedPolicyLabel", resourceCulture);
            }
        }
        
        internal static string TemplatePolicy_Default {
            get {
                return ResourceManager.GetString("TemplatePolicy_Default", resourceCulture);
            }
        }
        
        internal static string TemplatePolicy_RoadWarrior {
            get {
                return ResourceManager.GetString("TemplatePolicy_RoadWarrior", resourceCulture);
            }
        }
        
        internal static string TemplatePolicy_Servers2003 {
            get {
                return ResourceManager.GetString("TemplatePolicy_Servers2003", resourceCulture);
            }
        }
        
        internal static string TemplatePolicy_Servers2008 {
            get {
                return ResourceManager.GetString("TemplatePolicy_Servers2008", resourceCulture);
            }
        }
        
        internal static string TemplatePolicy_Servers2011 {
            get {
                return ResourceManager.GetString("TemplatePolicy_Servers2011", resourceCulture);
            }
        }
        
        internal static string TemplatePolicy_ServersGeneral {
            get {
                return ResourceManager.GetString("TemplatePolicy_ServersGeneral", resourceCulture);
            }
        }
        
        internal static string TemplatePolicy_Workstations {
            get {
                return ResourceManager.GetString("TemplatePolicy_Workstations", resourceCulture);
            }
        }
        
        internal static string TestProxySettings_Test1 {
            get {
                return ResourceManager.GetString("TestProxySettings_Test1", resourceCulture);
            }
        }
        
        internal static string TestProxySettings_Test1Success {
            get {
                return ResourceManager.GetString("TestProxySettings_Test1Success", resourceCulture);
            }
        }
        
        internal static string TestProxySettings_Test2 {
            get {
                return ResourceManager.GetString("TestProxySettings_Test2", resourceCulture);
            }
        }
        
        internal static string TestProxySettings_Test2Success {
            get {
                return ResourceManager.GetString("TestProxySettings_Test2Success", resourceCulture);
            }
        }
        
        internal static string TestProxySettings_Test3 {
            get {
                return ResourceManager.GetString("TestProxySettings_Test3", resourceCulture);
            }
        }
        
        internal static string TestProxySettings_Test3Fail {
            get {
                return ResourceManager.GetString("TestProxySettings_Test3Fail", resourceCulture);
            }
        }
        
        internal static string TestProxySettings_Test3Success {
            get {
                return ResourceManager.GetString("TestProxySettings_Test3Success", resourceCulture);
            }
        }
        
        internal static string UnableToLoginUserWithService {
            get {
                return ResourceManager.GetString("UnableToLoginUserWithService", resourceCulture);
            }
        }
        
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        internal static string URLCategoryAllowed {
            get {
                return ResourceManager.GetString("URLCategoryAllowed", resourceCulture);
            }
        }
        
        internal static string URLCategoryBlocked {
            get {
                return ResourceManager.GetString("URLCategoryBlocked", resourceCulture);
            }
        }
        
        internal static string VC_AddConsoleUserDialog_Domain {
            get {
                return ResourceManager.GetString("VC_AddConsoleUserDialog_Domain", resourceCulture);
            }
        }
        
        internal static string VC_AddConsoleUserDialog_UserName {
            get {
                return ResourceManager.GetString("VC_AddConsoleUserDialog_UserName", resourceCulture);
            }
        }
        
        internal static string VC_AddConsoleUserToRolecbListBoxTitle {
            get {
                return ResourceManager.GetString("VC_AddConsoleUserToRolecbListBoxTitle", resourceCulture);
            }
        }
        
        internal static string VC_AddRolesToConsoleUsercbListBoxTitle {
            get {
                return ResourceManager.GetString("VC_AddRolesToConsoleUsercbListBoxTitle", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_AuthenticationNotMixedMode {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_AuthenticationNotMixedMode", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_CannotReadSQLScript {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_CannotReadSQLScript", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_ConnectionFailed {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_ConnectionFailed", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_ConnectionSuccessful {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_ConnectionSuccessful", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_ConnectionTestTitle {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_ConnectionTestTitle", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_DatabaseDoesNotExistMessage {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_DatabaseDoesNotExistMessage", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_DBCreated {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_DBCreated", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_DBDoesNotExist {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_DBDoesNotExist", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_FileAccessDenied {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_FileAccessDenied", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_InvalidCredentials {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_InvalidCredentials", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_InvalidSQLVersion {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_InvalidSQLVersion", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_MasterDBFileNotFound {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_MasterDBFileNotFound", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_NeedsUpgrade {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_NeedsUpgrade", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_SchemaDoesNotExist {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_SchemaDoesNotExist", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_SeeServiceLogMessage {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_SeeServiceLogMessage", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_ServerDoesNotExist {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_ServerDoesNotExist", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_SQLDataFileAlreadyExists {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_SQLDataFileAlreadyExists", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_SQLException {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_SQLException", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_TestConnectionPassed {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_TestConnectionPassed", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_UnSpecifiedFailure {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_UnSpecifiedFailure", resourceCulture);
            }
        }
        
        internal static string VC_AdvancedSettings_DatabaseSelector_VersionTooHigh {
            get {
                return ResourceManager.GetString("VC_AdvancedSettings_DatabaseSelector_VersionTooHigh", resourceCulture);
            }
        }
        
        internal static string VC_Languages_LastUnchecked {
            get {
                return ResourceManager.GetString("VC_Languages_LastUnchecked", resourceCulture);
            }
        }
        
        internal static string Virus_Desc {
            get {
                return ResourceManager.GetString("Virus_Desc", resourceCulture);
            }
        }
        
        internal static string VMRoleEnum_HyperV_Host {
            get {
                return ResourceManager.GetString("VMRoleEnum_HyperV_Host", resourceCulture);
            }
        }
        
        internal static string VMRoleEnum_HyperV_VM {
            get {
                return ResourceManager.GetString("VMRoleEnum_HyperV_VM", resourceCulture);
            }
        }
        
        internal static string VMRoleEnum_None {
            get {
                return ResourceManager.GetString("VMRoleEnum_None", resourceCulture);
            }
        }
        
        internal static string VMRoleEnum_VMWare_Host {
            get {
                return ResourceManager.GetString("VMRoleEnum_VMWare_Host", resourceCulture);
            }
        }
        
        internal static string VMRoleEnum_VMWare_VM {
            get {
                return ResourceManager.GetString("VMRoleEnum_VMWare_VM", resourceCulture);
            }
        }
        
        internal static string VSS_TrustedIP_Description {
            get {
                return ResourceManager.GetString("VSS_TrustedIP_Description", resourceCulture);
            }
        }
        
        internal static string VssSubSystemController_TestEmailBody {
            get {
                return ResourceManager.GetString("VssSubSystemController_TestEmailBody", resourceCulture);
            }
        }
        
        internal static string VssSubSystemController_TestEmailSubject {
            get {
                return ResourceManager.GetString("VssSubSystemController_TestEmailSubject", resourceCulture);
            }
        }
        
        internal static string WUAStatusEnum_Disabled {
            get {
                return ResourceManager.GetString("WUAStatusEnum_Disabled", resourceCulture);
            }
        }
        
        internal static string WUAStatusEnum_DisabledByGroupPolicy {
            get {
                return ResourceManager.GetString("WUAStatusEnum_DisabledByGroupPolicy", resourceCulture);
            }
        }
        
        internal static string WUAStatusEnum_Enabled {
            get {
                return ResourceManager.GetString("WUAStatusEnum_Enabled", resourceCulture);
            }
        }
        
        internal static string WUAStatusEnum_Unknown {
            get {
                return ResourceManager.GetString("WUAStatusEnum_Unknown", resourceCulture);
            }
        }
    }
}
