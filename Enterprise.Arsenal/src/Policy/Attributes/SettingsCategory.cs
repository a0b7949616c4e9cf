/*
 * Lists the categories of policy settings as an int-backed enum whose values run without gaps from
 * None at 0 to ZipFiles at 80. Members 1 to 49 are numbered by hand, and each carries a
 * Description attribute whose text is a PolicySettingsCopyTo_ key rather than display text; the
 * members after them take implicit values and have no Description. Keys repeat: Scanning and
 * EmailAlerts_Scanning share one, as do ActiveProtection and EmailAlerts_ActiveProtection, and
 * EmailProtection and EmailAlerts_EmailProtection, so a key alone cannot tell which member it came
 * from. Any stored or compared number for a member after 49 depends on where that member sits in
 * the list.
 */
using System.ComponentModel;

namespace Enterprise.Arsenal.Policy.Attributes
{
    /// <summary>
    /// Categories of policy settings.
    /// </summary>
    public enum SettingsCategory
    { 
        /// <summary>
        /// None is 0, the default of an unset value, and has no label, so it is not a category.
        /// </summary>
        None = 0,

        // Agent        
        [Description("PolicySettingsCopyTo_AgentNodeLabel")]
        Agent = 1,

        // Agent_UserInteraction    
        [Description("PolicySettingsCopyTo_UserInteractionNodeLabel")]
        Agent_UserInteraction = 2,

        // Agent_UserPrompts    
        [Description("PolicySettingsCopyTo_UserPromptsNodeLabel")]
        Agent_UserPrompts = 3,

        // Agent_Actions
        [Description("PolicySettingsCopyTo_ActionsNodeLabel")]
        Agent_Actions = 4,

        // Agent_Updates    
        [Description("PolicySettingsCopyTo_UpdatesNodeLabel")]
        Agent_Updates = 5,

        // Agent_Communication  
        [Description("PolicySettingsCopyTo_CommunicationNodeLabel")]
        Agent_Communication = 6,

        // Agent_RoamingAgents  
        [Description("PolicySettingsCopyTo_RoamingAgentsLabel")]
        Agent_RoamingAgents = 7,

        // Agent_Proxy      
        [Description("PolicySettingsCopyTo_ProxyNodeLabel")]
        Agent_Proxy = 8,

        // Agent_Power      
        [Description("PolicySettingsCopyTo_PowerNodeLabel")]
        Agent_Power = 9,

        // Scanning     
        [Description("PolicySettingsCopyTo_ScanningNodeLabel")]
        Scanning = 10,

        // Scanning_Settings    
        [Description("PolicySettingsCopyTo_SettingsNodeLabel")]
        Scanning_Settings = 11,

        // Scanning_DeepScan    
        [Description("PolicySettingsCopyTo_DeepScanNodeLabel")]
        Scanning_DeepScan = 12,

        // Scanning_CustomScan  
        [Description("PolicySettingsCopyTo_CustomScanNodeLabel")]
        Scanning_CustomScan = 13,

        // Scanning_QuickScan
        [Description("PolicySettingsCopyTo_QuickScanNodeLabel")]
        Scanning_QuickScan = 14,

        // Core Protection      
        [Description("PolicySettingsCopyTo_ActiveProtectionNodeLabel")]
        ActiveProtection = 15,

        // Email Protection     
        [Description("PolicySettingsCopyTo_EmailAntiVirusNodeLabel")]
        EmailProtection = 16,

        // Browser Protection   
        [Description("PolicySettingsCopyTo_BrowserProtectionNodeLabel")]
        BrowserProtection = 17,

        // WebFiltering_AllowedWebSites 
        [Description("PolicySettingsCopyTo_AllowedWebSitesNodeLabel")]
        WebFiltering_AllowedWebSites = 18,

        // WebFiltering_AdvertisementWebSites   
        [Description("PolicySettingsCopyTo_AdvertisementWebSitesNodeLabel")]
        WebFiltering_AdvertisementWebSites = 19,

        // Malicious URL Blocking           
        [Description("PolicySettingsCopyTo_MaliciousUrlBlockingNodeLabel")]
        MaliciousUrlBlocking = 20,

        // Remediation          
        [Description("PolicySettingsCopyTo_RemediationNodeLabel")]
        Remediation = 21,

        // Exceptions           
        [Description("PolicySettingsCopyTo_ExceptionsNodeLabel")]
        Exceptions = 22,

        // Exceptions_AlwaysBlocked     
        [Description("PolicySettingsCopyTo_AlwaysBlockedNodeLabel")]
        Exceptions_AlwaysBlocked = 23,

        // Exceptions_Exclusions    
        [Description("PolicySettingsCopyTo_AlwaysAllowedNodeLabel")]
        Exceptions_Exclusions = 24,

        // EmailAlerts      
        [Description("PolicySettingsCopyTo_EmailAlertsNodeLabel")]
        EmailAlerts = 25,

        // EmailAlerts_Scanning     
        [Description("PolicySettingsCopyTo_ScanningNodeLabel")]
        EmailAlerts_Scanning = 26,

        // EmailAlerts_ActiveProtection     
        [Description("PolicySettingsCopyTo_ActiveProtectionNodeLabel")]
        EmailAlerts_ActiveProtection = 27,

        // EmailAlerts_EmailProtection
        [Description("PolicySettingsCopyTo_EmailAntiVirusNodeLabel")]
        EmailAlerts_EmailProtection = 28,

        // AllowedThreats       
        [Description("PolicySettingsCopyTo_AllowedThreatsNodeLabel")]
        AllowedThreats = 29,

        // Firewall     
        [Description("PolicySettingsCopyTo_FirewallNodeLabel")]
        Firewall = 30,

        // Firewall_BasicFirewallProtection     
        [Description("PolicySettingsCopyTo_BasicFirewallProtectionNodeLabel")]
        Firewall_BasicFirewallProtection = 31,

        // BasicFirewallProtection_ApplicationExceptions    
        [Description("PolicySettingsCopyTo_ApplicationExceptionsNodeLabel")]
        Firewall_BasicFirewallProtection_ApplicationExceptions = 32,

        // BasicFirewallProtection_NetworkExceptions    
        [Description("PolicySettingsCopyTo_NetworkExceptionsNodeLabel")]
        Firewall_BasicFirewallProtection_NetworkExceptions = 33,

        // BasicFirewallProtection_AdvancedExceptions   
        [Description("PolicySettingsCopyTo_AdvancedExceptionsNodeLabel")]
        Firewall_BasicFirewallProtection_AdvancedExceptions = 34,

        // BasicFirewallProtection_IDS      
        [Description("PolicySettingsCopyTo_IntrusionDetectionSystemNodeLabel")]
        Firewall_BasicFirewallProtection_IDS = 35,

        // BasicFirewallProtection_TrustedZones 
        [Description("PolicySettingsCopyTo_TrustedZonesNodeLabel")]
        Firewall_BasicFirewallProtection_TrustedZones = 36,

        // Firewall_AdvancedFirewallProtection  
        [Description("PolicySettingsCopyTo_AdvancedFirewallProtectionNodeLabel")]
        Firewall_AdvancedFirewallProtection = 37,

        // AdvancedFirewallProtection_ProcessProtection     
        [Description("PolicySettingsCopyTo_ProcessProtectionNodeLabel")]
        Firewall_AdvancedFirewallProtection_ProcessProtection = 38,

        // Firewall_AssignedFirewallTemplates   
        [Description("PolicySettingsCopyTo_AssignedFirewallTemplatesNodeLabel")]
        Firewall_AssignedFirewallTemplates = 39,

        // Device Control           
        [Description("PolicySettingsCopyTo_DeviceControlNodeLabel")]
        DeviceControl = 40,

        // Patch Management         
        [Description("PolicySettingsCopyTo_PatchManagementNodeLabel")]
        PatchManagement = 41,

        // PatchManagement_PatchScheduling  
        [Description("PolicySettingsCopyTo_PatchSchedulingNodeLabel")]
        PatchManagement_PatchScheduling = 42,

        // Installation Management      
        [Description("PolicySettingsCopyTo_SiteServiceAutoAgentInstallationNodeLabel")]
        InstallationManagement = 43,

        // InstallationManagement_Configuration     
        [Description("PolicySettingsCopyTo_ConfigurationNodeLabel")]
        InstallationManagement_Configuration = 44,

        // InstallationManagement_Computers     
        [Description("PolicySettingsCopyTo_AutoAgentInstallationScopesNodeLabel")]
        InstallationManagement_Computers = 45,

        // InstallationManagement_IncompatibleSoftware  
        [Description("PolicySettingsCopyTo_IncompatibleSoftwareNodeLabel")]
        InstallationManagement_IncompatibleSoftware = 46,

        //AndroidNodeLabel -->
        [Description("PolicySettingsCopyTo_AndroidNodeLabel")]
        AndroidDeviceManagement = 47,

        // PasscodeSettingsNodeLabel -->
        [Description("PolicySettingsCopyTo_PasscodeSettingsNodeLabel")]
        MobileDeviceManagement_PasscodeSettings = 48,

        // WiFiSettingsNodeLabel -->
        [Description("PolicySettingsCopyTo_WiFiSettingsNodeLabel")]
        MobileDeviceManagement_WiFiSettings = 49,
        /// <summary>
        /// ActiveProtectionActions gets no explicit value, so it takes 50, one past
        /// MobileDeviceManagement_WiFiSettings at 49, and every member below counts up by one from
        /// here. None of these members has a Description attribute, so reading one through
        /// reflection returns no attribute and no resource key.
        /// </summary>
        ActiveProtectionActions,
        AlertSettings,
        AntiPhishing,
        ArchiveFiles,
        AwarenessSettings,
        /// <summary>
        /// These members are numbered by position, so inserting a name here, for example before
        /// BrowserControl, would move BrowserControl from 55 to 56 and shift every later member by
        /// one; adding new names after ZipFiles keeps the existing numbers.
        /// </summary>
        BrowserControl,
        ClientDetectionSettings,
        ClientUIOptions,
        /// <summary>
        /// CustomSignatures, CustomSignaturesBOP and CustomSignaturesURL take 58, 59 and 60 and are
        /// separate values, with no numeric link between them beyond being adjacent.
        /// </summary>
        CustomSignatures,
        CustomSignaturesBOP,
        CustomSignaturesURL,
        EmailScannerActions,
        EmailScanning,
        /// <summary>
        /// EnableActiveProtection is 63 and is a separate value from ActiveProtection at 15 and
        /// EmailAlerts_ActiveProtection at 27; matching on one does not match the others.
        /// </summary>
        EnableActiveProtection,
        EnableZeroDay,
        ExcludeThirdPartyScanners,
        FlagAsVirusOutbreak,
        /// <summary>
        /// FullScan at 67 and IncrementalScan at 69 are separate from the hand-numbered Scanning
        /// members 10 to 14, such as Scanning_DeepScan at 12.
        /// </summary>
        FullScan,
        GeneralSettings,
        IncrementalScan,
        /// <summary>
        /// IntrusionPreventionSystem takes 70 and does not share a value with
        /// Firewall_BasicFirewallProtection_IDS at 35.
        /// </summary>
        IntrusionPreventionSystem,
        LogSettings,
        PolicyAssignmentValidationOptions,
        /// <summary>
        /// RealTime takes 73; counting from ActiveProtectionActions at 50, it is the twenty-fourth
        /// implicitly numbered member.
        /// </summary>
        RealTime,
        ScanFiles,
        TCPDetectionSettings,
        ThreatEngines,
        TrustedPrograms,
        VirtualExecutionSettings,
        VulnerabilityShield,
        /// <summary>
        /// ZipFiles is last at 80, which makes 81 members counting None; because 0 through 80 are
        /// all used, casting any int in that range gives a named member, while 81 or above, or any
        /// negative number, gives an unnamed value.
        /// </summary>
        ZipFiles
    }
}
