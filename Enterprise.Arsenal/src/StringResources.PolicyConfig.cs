/*
 * Supplies the policy configuration screens with localized text through a set of read-only static
 * properties on the partial StringResources class, one property per resource entry. Every getter
 * forwards its own key literal, together with the shared resourceCulture value, to the shared
 * ResourceManager, and returns whatever string that lookup yields. No field is declared in this
 * part, so the only state involved is those two shared members; a getter keeps nothing between
 * calls. No call order is needed among the getters, but each read performs a fresh lookup and so
 * relies on ResourceManager being usable at that moment.
 */
namespace Enterprise.Arsenal
{
    internal partial class StringResources
    {
        /// <summary>
        /// Each read calls ResourceManager.GetString with the key and resourceCulture. Under the
        /// standard .NET fallback, that call searches the requested culture, then its parent
        /// cultures, then the neutral resources. It returns null when the key is absent from all of
        /// them, so a caller that formats or measures the result should allow for null. The
        /// property has no setter, and its text can only change through the resources or the
        /// culture.
        /// </summary>
        internal static string RES_PC_AdvancedExceptionsSettings_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AdvancedExceptionsSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The key is a plain string literal rather than nameof(...). Renaming this property
        /// therefore leaves the lookup unchanged. Editing the literal instead requires the resource
        /// entry to carry the new name, or the getter starts returning null.
        /// </summary>
        internal static string RES_PC_AdvancedFirewallSettings_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AdvancedFirewallSettings_PageTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Nothing is cached here. Assigning a different value to resourceCulture changes what the
        /// next read of this property returns, with no need to reset anything in this class.
        /// </summary>
        internal static string RES_PC_AdvancedFirewallSettings_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AdvancedFirewallSettings_SettingsLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The four settings pages in this part each follow the same pattern: a PageTitle, a
        /// SettingsLabel and a UserManagedSettingsLabel, each with its own key. A translation can
        /// therefore differ between the label variants, and a missing variant falls back on its
        /// own, independently of the others.
        /// </summary>
        internal static string RES_PC_AdvancedFirewallSettings_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AdvancedFirewallSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }

        /// <summary>
        /// This starts a run of keys sharing the AdvertisementBlocking prefix. Only the key text
        /// links them, since no getter calls another or shares any local state with it.
        /// </summary>
        internal static string RES_PC_AdvertisementBlocking_AdminLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_AdminLabel", resourceCulture);
            }
        }

        internal static string RES_PC_AdvertisementBlocking_DefinitionLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_DefinitionLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The duplicate and empty-name messages for this page are separate entries. A validation
        /// path that can report both conditions reads two independent lookups, each subject to its
        /// own culture fallback.
        /// </summary>
        internal static string RES_PC_AdvertisementBlocking_DuplicateURLPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_DuplicateURLPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_AdvertisementBlocking_NoNamePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_NoNamePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_AdvertisementBlocking_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_AdvertisementBlocking_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_SettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_AdvertisementBlocking_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AdvertisementBlocking_UserManagedSettingsLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The getter returns the raw resource text and applies no String.Format. Any placeholder
        /// inside the text reaches the caller unchanged, and so do any argument counts the caller
        /// must match.
        /// </summary>
        internal static string RES_PC_AllowedThreats_DisplayDetailError
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AllowedThreats_DisplayDetailError", resourceCulture);
            }
        }

        internal static string RES_PC_AllowedThreats_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AllowedThreats_PageTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The title and prompt for the remove action are fetched by separate properties. A dialog
        /// built from both performs two lookups, and the two texts can come from different cultures
        /// if one entry is missing in the requested satellite.
        /// </summary>
        internal static string RES_PC_AllowedThreats_RemoveDialogTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AllowedThreats_RemoveDialogTitle", resourceCulture);
            }
        }

        internal static string RES_PC_AllowedThreats_RemoveThreatsPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AllowedThreats_RemoveThreatsPrompt", resourceCulture);
            }
        }

        /// <summary>
        /// These getters follow the same duplicate, empty and page-label grouping as the blocking
        /// keys above, under their own key prefix.
        /// </summary>
        internal static string RES_PC_AllowedWebSites_DuplicateAddressPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AllowedWebSites_DuplicateAddressPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_AllowedWebSites_NoAddressPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AllowedWebSites_NoAddressPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_AllowedWebSites_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AllowedWebSites_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_AllowedWebSites_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AllowedWebSites_SettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_AllowedWebSites_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AllowedWebSites_UserManagedSettingsLabel", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single key with the PageTitle suffix. It is looked up the same way as the
        /// others, and nothing here distinguishes it from them.
        /// </summary>
        internal static string RES_PC_AndroidPolicySettings_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AndroidPolicySettings_PageTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The lookup compares names exactly, and by default case-sensitively unless IgnoreCase is
        /// set on the shared manager. This literal must therefore match the stored entry name
        /// character for character, as spelled here.
        /// </summary>
        internal static string RES_PC_APEmailNotificationDialog_EmailErrorr
        {
            get
            {
                return ResourceManager.GetString("RES_PC_APEmailNotificationDialog_EmailErrorr", resourceCulture);
            }
        }

        internal static string RES_PC_APKnowBadPrograms_OnAccessTextI
        {
            get
            {
                return ResourceManager.GetString("RES_PC_APKnowBadPrograms_OnAccessTextI", resourceCulture);
            }
        }

        internal static string RES_PC_APKnowBadPrograms_OnAccessTextII
        {
            get
            {
                return ResourceManager.GetString("RES_PC_APKnowBadPrograms_OnAccessTextII", resourceCulture);
            }
        }

        /// <summary>
        /// This is the third numbered part. It gets the same per-call culture read and per-key
        /// fallback as the other parts.
        /// </summary>
        internal static string RES_PC_APKnowBadPrograms_OnAccessTextIII
        {
            get
            {
                return ResourceManager.GetString("RES_PC_APKnowBadPrograms_OnAccessTextIII", resourceCulture);
            }
        }

        internal static string RES_PC_APKnowBadPrograms_OnAccessTextIV
        {
            get
            {
                return ResourceManager.GetString("RES_PC_APKnowBadPrograms_OnAccessTextIV", resourceCulture);
            }
        }

        /// <summary>
        /// This is the fifth numbered part. A null result here does not affect the results of the
        /// other parts.
        /// </summary>
        internal static string RES_PC_APKnowBadPrograms_OnAccessTextV
        {
            get
            {
                return ResourceManager.GetString("RES_PC_APKnowBadPrograms_OnAccessTextV", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last numbered part, VI. No getter in this part defines a seventh, so a
        /// consumer that walks the sequence stops here.
        /// </summary>
        internal static string RES_PC_APKnowBadPrograms_OnAccessTextVI
        {
            get
            {
                return ResourceManager.GetString("RES_PC_APKnowBadPrograms_OnAccessTextVI", resourceCulture);
            }
        }

        /// <summary>
        /// The key prefix here, APKnownBadPrograms, differs from the APKnowBadPrograms prefix of
        /// the six parts above. Each getter uses its own literal exactly as written, so the two
        /// prefixes are not interchangeable.
        /// </summary>
        internal static string RES_PC_APKnownBadPrograms_PageTitleText
        {
            get
            {
                return ResourceManager.GetString("RES_PC_APKnownBadPrograms_PageTitleText", resourceCulture);
            }
        }

        internal static string RES_PC_APMonitorsDialog_DialogText
        {
            get
            {
                return ResourceManager.GetString("RES_PC_APMonitorsDialog_DialogText", resourceCulture);
            }
        }

        /// <summary>
        /// This page has two duplicate-related keys, one qualified by FilePath and one general. A
        /// caller chooses between them; these getters do not decide which condition applies.
        /// </summary>
        internal static string RES_PC_ApplicationExceptionSettings_DuplicateFilePathPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_DuplicateFilePathPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_ApplicationExceptionSettings_DuplicatePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_DuplicatePrompt", resourceCulture);
            }
        }

        /// <summary>
        /// The empty-path and empty-name messages are separate entries, matching the duplicate pair
        /// above.
        /// </summary>
        internal static string RES_PC_ApplicationExceptionSettings_NoFilePathPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_NoFilePathPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_ApplicationExceptionSettings_NoNamePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_NoNamePrompt", resourceCulture);
            }
        }

        /// <summary>
        /// These are the page title and the two settings labels for the same page prefix. Each is
        /// looked up independently.
        /// </summary>
        internal static string RES_PC_ApplicationExceptionSettings_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_ApplicationExceptionSettings_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_SettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_ApplicationExceptionSettings_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ApplicationExceptionSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_APUnknownPrograms_DialogTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_APUnknownPrograms_DialogTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The mixed casing in this key is part of the literal, and the default case-sensitive
        /// lookup needs it kept as is to find the entry.
        /// </summary>
        internal static string RES_PC_AssignedFirewallTEmplates_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_AssignedFirewallTEmplates_PageTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Two read-only title variants sit side by side. This getter and the next only fetch text,
        /// and picking the variant, for example by license state, happens in whatever code reads
        /// them.
        /// </summary>
        internal static string RES_PC_BasePolicyControl_ReadOnlyInvalidLicensePageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_BasePolicyControl_ReadOnlyInvalidLicensePageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_BasePolicyControl_ReadOnlyPageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_BasePolicyControl_ReadOnlyPageTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This group repeats the title and two-label pattern of the advanced firewall page with
        /// its own prefix, so edits to one group do not touch the other.
        /// </summary>
        internal static string RES_PC_BasicFirewallSettings_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_BasicFirewallSettings_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_BasicFirewallSettings_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_BasicFirewallSettings_SettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_BasicFirewallSettings_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_BasicFirewallSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }

        /// <summary>
        /// Each property stands alone: it takes no parameters and has no dependencies beyond the
        /// shared manager and culture.
        /// </summary>
        internal static string RES_PC_Communications_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Communications_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_DeepScan_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeepScan_PageTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The deployment scopes keys come as Add, Edit and Remove sets for the same five kinds of
        /// entry: AD query paths, exclusions, IP ranges, machines and subnets. The sets are
        /// parallel in naming only, and adding a new kind means adding each of its getters and
        /// entries separately.
        /// </summary>
        internal static string RES_PC_DeploymentScopes_AddADQueryPathsPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_AddADQueryPathsPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_AddExclusionsPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_AddExclusionsPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_AddIPRangePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_AddIPRangePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_AddMachinePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_AddMachinePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_AddSubnetPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_AddSubnetPrompt", resourceCulture);
            }
        }

        /// <summary>
        /// The Edit prompts mirror the Add prompts above, one key per entry kind. A kind without an
        /// Edit entry in the resources returns null rather than falling back to its Add text.
        /// </summary>
        internal static string RES_PC_DeploymentScopes_EditADQueryPathPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_EditADQueryPathPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_EditExclusionsPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_EditExclusionsPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_EditIPRangePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_EditIPRangePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_EditMachinePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_EditMachinePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_EditSubnetPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_EditSubnetPrompt", resourceCulture);
            }
        }

        /// <summary>
        /// The page title sits between the Edit and Remove sets and is otherwise unrelated to them.
        /// </summary>
        internal static string RES_PC_DeploymentScopes_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_PageTitle", resourceCulture);
            }
        }

        /// <summary>
        /// From here on the Remove keys come in Prompt and Title pairs per entry kind. The Title
        /// key for AD queries uses a differently spelled stem from its Prompt key, and each literal
        /// must stay as written to resolve.
        /// </summary>
        internal static string RES_PC_DeploymentScopes_RemoveADQueryPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveADQueryPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_RemoveADQureyTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveADQureyTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The Prompt and Title pair for exclusions is looked up separately, like the other Remove
        /// pairs.
        /// </summary>
        internal static string RES_PC_DeploymentScopes_RemoveExclusionsPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveExclusionsPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_RemoveExclusionsTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveExclusionsTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The Prompt and Title pair for IP ranges follows the same Remove pattern.
        /// </summary>
        internal static string RES_PC_DeploymentScopes_RemoveIPRangePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveIPRangePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_RemoveIPRangeTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveIPRangeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The Prompt and Title pair for machines follows the same Remove pattern.
        /// </summary>
        internal static string RES_PC_DeploymentScopes_RemoveMachinePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveMachinePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_RemoveMachineTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveMachineTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The Prompt and Title pair for subnets is the last Remove pair in this group.
        /// </summary>
        internal static string RES_PC_DeploymentScopes_RemoveSubnetPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveSubnetPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopes_RemoveSubnetTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_RemoveSubnetTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This is the first half of a two-part save prompt. Neither half getter knows of the
        /// other, so reading both, their order and how they are joined are left to the caller. The
        /// caveat about mixed cultures and null parts that applies to any multi-part text applies
        /// here too.
        /// </summary>
        internal static string RES_PC_DeploymentScopes_SavePromptPartI
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_SavePromptPartI", resourceCulture);
            }
        }

        /// <summary>
        /// This is the second half of the save prompt, with a separate key and a separate fallback
        /// from part I.
        /// </summary>
        internal static string RES_PC_DeploymentScopes_SavePromptPartII
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_SavePromptPartII", resourceCulture);
            }
        }

        /// <summary>
        /// This single warning title stands apart from the per-kind Remove titles above.
        /// </summary>
        internal static string RES_PC_DeploymentScopes_WarningTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopes_WarningTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This is the start of the AD browser keys. The first literal keeps its own spelling,
        /// which the exact-match lookup depends on.
        /// </summary>
        internal static string RES_PC_DeploymentScopesADBrowser_DulplicateQuereyPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_DulplicateQuereyPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopesADBrowser_EnterValidPathPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_EnterValidPathPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopesADBrowser_MessageBoxTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_MessageBoxTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The multi-select and single-select prompts are separate keys, and choosing between them
        /// depends on the caller's selection count, not on anything in these getters. The
        /// multi-select literal keeps its own spelling.
        /// </summary>
        internal static string RES_PC_DeploymentScopesADBrowser_MulitSelectPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_MulitSelectPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopesADBrowser_NoDirectoryPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_NoDirectoryPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopesADBrowser_SingleSelectPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_SingleSelectPrompt", resourceCulture);
            }
        }

        /// <summary>
        /// This message for an unresolved query is the last AD browser key before the computer
        /// browser group.
        /// </summary>
        internal static string RES_PC_DeploymentScopesADBrowser_UnableToResolveQueryPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesADBrowser_UnableToResolveQueryPrompt", resourceCulture);
            }
        }

        /// <summary>
        /// The computer browser keys parallel the AD browser ones, with duplicate, multi-select,
        /// single-select and unresolved prompts. The two groups still share no entries, so each
        /// needs its own translation.
        /// </summary>
        internal static string RES_PC_DeploymentScopesComputerBrowser_ADErrorMessage
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_ADErrorMessage", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopesComputerBrowser_ComputerBrowserTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_ComputerBrowserTitle", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopesComputerBrowser_DuplicateComputerPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_DuplicateComputerPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopesComputerBrowser_MultiSelectPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_MultiSelectPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopesComputerBrowser_NoNamePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_NoNamePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_DeploymentScopesComputerBrowser_SingleSelectPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_SingleSelectPrompt", resourceCulture);
            }
        }

        /// <summary>
        /// This key names IP resolution, whereas the AD browser counterpart names query resolution.
        /// The texts are separate entries even though the roles are similar.
        /// </summary>
        internal static string RES_PC_DeploymentScopesComputerBrowser_UnableToResolveIPPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_DeploymentScopesComputerBrowser_UnableToResolveIPPrompt", resourceCulture);
            }
        }

        /// <summary>
        /// The email notification error keys differ by their AV and PM prefixes and by the casing
        /// of EMailError versus EmailErrorr above. Each getter fetches only its own entry.
        /// </summary>
        internal static string RES_PC_EmailAVEmailNotificationDialog_EMailError
        {
            get
            {
                return ResourceManager.GetString("RES_PC_EmailAVEmailNotificationDialog_EMailError", resourceCulture);
            }
        }

        internal static string RES_PC_EmailPMEmailNotificationDialog_EMailError
        {
            get
            {
                return ResourceManager.GetString("RES_PC_EmailPMEmailNotificationDialog_EMailError", resourceCulture);
            }
        }

        /// <summary>
        /// Only the PM email dialog has a Title key in this part, so any other dialog that needs a
        /// title gets it from somewhere else.
        /// </summary>
        internal static string RES_PC_EmailPMEmailNotificationDialog_Title
        {
            get
            {
                return ResourceManager.GetString("RES_PC_EmailPMEmailNotificationDialog_Title", resourceCulture);
            }
        }

        internal static string RES_PC_EPAlerts_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_EPAlerts_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_EPSettings_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_EPSettings_PageTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The port number appears only in the key name. The getter inserts no number and checks no
        /// port; it returns whatever text the entry holds.
        /// </summary>
        internal static string RES_PC_EPSettings_Port80Warning
        {
            get
            {
                return ResourceManager.GetString("RES_PC_EPSettings_Port80Warning", resourceCulture);
            }
        }

        internal static string RES_PC_Exclusions_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Exclusions_PageTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The Exclusions and Inclusions pages use matching PageTitle, RemovePrompt and RemoveTitle
        /// keys, but each has its own entries, so a translation fixed in one is not picked up by
        /// the other.
        /// </summary>
        internal static string RES_PC_Exclusions_RemovePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Exclusions_RemovePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_Exclusions_RemoveTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Exclusions_RemoveTitle", resourceCulture);
            }
        }

        internal static string RES_PC_FirewallOverview_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_FirewallOverview_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_FirewallOverview_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_FirewallOverview_SettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_FirewallOverview_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_FirewallOverview_UserManagedSettingsLabel", resourceCulture);
            }
        }

        /// <summary>
        /// This begins the Inclusions counterpart of the three Exclusions keys above.
        /// </summary>
        internal static string RES_PC_Inclusions_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Inclusions_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_Inclusions_RemovePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Inclusions_RemovePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_Inclusions_RemoveTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_Inclusions_RemoveTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The three iOS keys and the Android key earlier each supply only a page title in this
        /// part.
        /// </summary>
        internal static string RES_PC_iOSDevicePasscode_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_iOSDevicePasscode_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_iOSPolicySettings_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_iOSPolicySettings_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_iOSWiFiNetworks_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_iOSWiFiNetworks_PageTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The IP range dialog keys cover a duplicate range, the From and To endpoints, an invalid
        /// range, and a shared message box title. They are all independent lookups, so a caller
        /// that combines an endpoint prompt with the title makes two calls.
        /// </summary>
        internal static string RES_PC_IpRangeDialog_DuplicateRangePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_IpRangeDialog_DuplicateRangePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_IpRangeDialog_FromIPPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_IpRangeDialog_FromIPPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_IpRangeDialog_InvalidRangePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_IpRangeDialog_InvalidRangePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_IpRangeDialog_MessageBoxTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_IpRangeDialog_MessageBoxTitle", resourceCulture);
            }
        }

        internal static string RES_PC_IpRangeDialog_ToIPPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_IpRangeDialog_ToIPPrompt", resourceCulture);
            }
        }

        /// <summary>
        /// The known good and bad path dialog keys come in Good and Bad mirror sets: Folder, plain,
        /// and WithPath label texts. A caller picks the set; adding a new label variant means
        /// adding it on both sides.
        /// </summary>
        internal static string RES_PC_KnownGoodBadPathDialog_BadFolderLabelText
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_BadFolderLabelText", resourceCulture);
            }
        }

        internal static string RES_PC_KnownGoodBadPathDialog_BadLabelText
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_BadLabelText", resourceCulture);
            }
        }

        internal static string RES_PC_KnownGoodBadPathDialog_BadWithPathLabelText
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_BadWithPathLabelText", resourceCulture);
            }
        }

        /// <summary>
        /// The error titles for file names, folders and paths are separate from the matching
        /// Invalid prompts further down, so a title and its prompt are two reads.
        /// </summary>
        internal static string RES_PC_KnownGoodBadPathDialog_FileNameErrorTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_FileNameErrorTitle", resourceCulture);
            }
        }

        internal static string RES_PC_KnownGoodBadPathDialog_FolderErrorTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_FolderErrorTitle", resourceCulture);
            }
        }

        internal static string RES_PC_KnownGoodBadPathDialog_GoodFolderLabelText
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_GoodFolderLabelText", resourceCulture);
            }
        }

        internal static string RES_PC_KnownGoodBadPathDialog_GoodLabelText
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_GoodLabelText", resourceCulture);
            }
        }

        internal static string RES_PC_KnownGoodBadPathDialog_GoodWithPathLabelText
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_GoodWithPathLabelText", resourceCulture);
            }
        }

        internal static string RES_PC_KnownGoodBadPathDialog_InvalidFileNamePrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_InvalidFileNamePrompt", resourceCulture);
            }
        }

        internal static string RES_PC_KnownGoodBadPathDialog_InvalidFolderPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_InvalidFolderPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_KnownGoodBadPathDialog_InvalidPathPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_InvalidPathPrompt", resourceCulture);
            }
        }

        /// <summary>
        /// This instructions key has no Good or Bad variant and serves both sides of the dialog.
        /// </summary>
        internal static string RES_PC_KnownGoodBadPathDialog_LabelInstructions
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_LabelInstructions", resourceCulture);
            }
        }

        internal static string RES_PC_KnownGoodBadPathDialog_PathErrorTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_PathErrorTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The two type label keys differ only in their File and Folder suffix. They are looked up
        /// the same way and share nothing at run time.
        /// </summary>
        internal static string RES_PC_KnownGoodBadPathDialog_TypeLabelText_File
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_TypeLabelText_File", resourceCulture);
            }
        }

        internal static string RES_PC_KnownGoodBadPathDialog_TypeLabelText_Folder
        {
            get
            {
                return ResourceManager.GetString("RES_PC_KnownGoodBadPathDialog_TypeLabelText_Folder", resourceCulture);
            }
        }

        /// <summary>
        /// This is the title and two-label pattern again, for the network exception page.
        /// </summary>
        internal static string RES_PC_NetworkExceptionSettings_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_NetworkExceptionSettings_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_NetworkExceptionSettings_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_NetworkExceptionSettings_SettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_NetworkExceptionSettings_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_NetworkExceptionSettings_UserManagedSettingsLabel", resourceCulture);
            }
        }

        /// <summary>
        /// This is the same three-key pattern for the network traffic protection page.
        /// </summary>
        internal static string RES_PC_NetworkTrafficProtection_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_NetworkTrafficProtection_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_NetworkTrafficProtection_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_NetworkTrafficProtection_SettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_NetworkTrafficProtection_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_NetworkTrafficProtection_UserManagedSettingsLabel", resourceCulture);
            }
        }

        /// <summary>
        /// The key prefix for the extensions dialog keeps its own spelling in all five keys below,
        /// and each key must stay as written. The two InList keys distinguish an administrator list
        /// from a second named list, and only the key text tells them apart.
        /// </summary>
        internal static string RES_PC_OnAccessExtenssionsDialog_DuplicateExtensionErrorLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_OnAccessExtenssionsDialog_DuplicateExtensionErrorLabel", resourceCulture);
            }
        }

        internal static string RES_PC_OnAccessExtenssionsDialog_FileExtensionError
        {
            get
            {
                return ResourceManager.GetString("RES_PC_OnAccessExtenssionsDialog_FileExtensionError", resourceCulture);
            }
        }

        internal static string RES_PC_OnAccessExtenssionsDialog_FileExtensionErrorDialogLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_OnAccessExtenssionsDialog_FileExtensionErrorDialogLabel", resourceCulture);
            }
        }

        internal static string RES_PC_OnAccessExtenssionsDialog_FileExtensionInAdminList
        {
            get
            {
                return ResourceManager.GetString("RES_PC_OnAccessExtenssionsDialog_FileExtensionInAdminList", resourceCulture);
            }
        }

        internal static string RES_PC_OnAccessExtenssionsDialog_FileExtensionInZenvivioList
        {
            get
            {
                return ResourceManager.GetString("RES_PC_OnAccessExtenssionsDialog_FileExtensionInZenvivioList", resourceCulture);
            }
        }

        /// <summary>
        /// The patch management, patch management alerts and patch scheduling titles are three
        /// separate entries despite their shared stem.
        /// </summary>
        internal static string RES_PC_PatchManagement_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_PatchManagement_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_PatchManagementAlerts_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_PatchManagementAlerts_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_PatchScheduling_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_PatchScheduling_PageTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The wizard's cancel and save-error prompts are fetched separately, and nothing here
        /// decides when either one is shown.
        /// </summary>
        internal static string RES_PC_PolicyConfigurationWizard_CancelPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_PolicyConfigurationWizard_CancelPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_PolicyConfigurationWizard_PolicySaveErrorPrompt
        {
            get
            {
                return ResourceManager.GetString("RES_PC_PolicyConfigurationWizard_PolicySaveErrorPrompt", resourceCulture);
            }
        }

        internal static string RES_PC_PowerManagement_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_PowerManagement_PageTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The process protection page pairs duplicate and empty-name errors with the usual title
        /// and two labels, five keys in all.
        /// </summary>
        internal static string RES_PC_ProcessProtection_DuplicateError
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ProcessProtection_DuplicateError", resourceCulture);
            }
        }

        internal static string RES_PC_ProcessProtection_NoNameError
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ProcessProtection_NoNameError", resourceCulture);
            }
        }

        internal static string RES_PC_ProcessProtection_PageTitle
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ProcessProtection_PageTitle", resourceCulture);
            }
        }

        internal static string RES_PC_ProcessProtection_SettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ProcessProtection_SettingsLabel", resourceCulture);
            }
        }

        internal static string RES_PC_ProcessProtection_UserManagedSettingsLabel
        {
            get
            {
                return ResourceManager.GetString("RES_PC_ProcessProtection_UserManagedSettingsLabel", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last accessor in this part. It follows the same GetString pattern with the
        /// shared culture and may likewise return null if the entry is absent.
        /// </summary>
        internal static string RES_PC_PropertyPage_SaveExceptionText
        {
            get
            {
                return ResourceManager.GetString("RES_PC_PropertyPage_SaveExceptionText", resourceCulture);
            }
        }
    }
}
