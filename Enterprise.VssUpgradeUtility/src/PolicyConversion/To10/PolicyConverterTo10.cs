/*
 * Brings a policy up to version 10.0.0 by editing the PolicyXmlData object in place. Convert first
 * sets the product code to the target SKU, then branches on policy type. Every Windows policy has
 * its URL content filtering list either loaded from the database or emptied. It then has its web
 * traffic protection flags cleared, an "htmle" known extension corrected to "html", and its
 * reporting server copied from its policy server. Premium-or-better Windows policies additionally
 * get default web filter ports, have placeholder site exceptions and ad filters dropped, and have
 * Prompt firewall actions turned into Block. Every other policy type only has its URL filtering
 * list emptied.
 */
using System.Linq;
using Enterprise.Arsenal;
using PolicyTypeEnum = Enterprise.Arsenal.Data.PolicyTypeEnum;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.VssUpgradeUtility.PolicyConversion.To10
{
    public class PolicyConverterTo10 : IUpgradePolicyConverter
    {
        public System.Version ToVersion
        {
            get { return new System.Version(10, 0, 0); }
        }

        public void Convert(System.Version fromVersion, string toBeUpgradedPolicyXML, PolicyXmlData policy, IDBAL databaseAccessLayer, ProductCodeEnum fromSKU, ProductCodeEnum toSKU)
        {
            // assume they want the new SKU "Premium", regardless of which SKU they started from
            // they can downgrade to "Standard" from the UI, but might as well start them off at "Premium" since it's the primary new SKU, and most customers are coming from Endpoint/BSO/Core
            policy.ProductCode = (int)toSKU;

            // Only Windows policies take this full path; the else branch empties the URL filtering
            // list and nothing more.
            if (policy.PolicyType == (int)PolicyTypeEnum.Windows)
            {
                if (policy.IsEndpointSecurity)
                {
                    // Assigning here swaps in the list object returned by the database layer and
                    // discards the old one, whereas the other branch empties the existing list in
                    // place.
                    policy.FirewallSettings.WebFilterSettings.URLContentFiltering.List = databaseAccessLayer.GetURLFilteringCategories(); // create a new default object
                }
                else
                {
                    policy.FirewallSettings.WebFilterSettings.URLContentFiltering.List.Clear(); // clear out all SKUPolicyValue objects
                }

                // Port defaults, placeholder removal and the Prompt-to-Block rewrite run only for
                // premium-or-better policies. Edge protection, extension fixing and the reporting
                // copy below run for every Windows policy.
                if (policy.IsPremiumOrBetter)
                {
                    policy.SetDefaultWebFilterPorts();
                    RemoveAnyBadFirewallRules(policy);
                    RemovePromptEnumFromFWRules(policy);
                }

                DisableEdgeProtection(policy);
                FixBadAPExtensions(policy);

                // Any earlier reporting server name and port are overwritten. Afterwards reporting
                // uses the same service name and port as policy service.
                policy.Servers.ReportingServiceName = policy.Servers.PolicyServiceName;
                policy.Servers.ReportingServicePort = policy.Servers.PolicyServicePort;
            }
            else
            {
                policy.FirewallSettings.WebFilterSettings.URLContentFiltering.List.Clear(); // clear out all SKUPolicyValue objects
            }
        }

        /// <summary>
        /// Only the first entry whose extension is exactly "htmle" is renamed, since FirstOrDefault
        /// stops at one match, and a later duplicate stays as it is. The match is case-sensitive,
        /// so "HTMLE" is left alone.
        /// </summary>
        private void FixBadAPExtensions(PolicyXmlData policy)
        {
            if(policy.PolicyType == (int)PolicyTypeEnum.Windows
                || policy.PolicyType == (int)PolicyTypeEnum.Windows)
            {
                var htmleExtension = policy.ActiveProtectionSettings.ZenvivioKnownExtensions.List.FirstOrDefault(x => x.Extension == "htmle");
                if(htmleExtension != null)
                {
                    Logger.Instance.Verbose("Corrected policy {0}, found htmle extension in ZenvivioKnownExtensions.", policy.DisplayName);
                    htmleExtension.Extension = "html";
                }
            }
        }

        /// <summary>
        /// Both flags end up false whatever their starting values. The checks only skip writing a
        /// value that is already false.
        /// </summary>
        private void DisableEdgeProtection(PolicyXmlData policy)
        {
            //get rid of WT settings that are now in AP
            if (policy.WebTrafficProtection.BlockPotentialThreats)
            {
                policy.WebTrafficProtection.BlockPotentialThreats = false;
            }

            if (policy.WebTrafficProtection.AllowUserToConfigureWebTrafficProtection)
            {
                policy.WebTrafficProtection.AllowUserToConfigureWebTrafficProtection = false;
            }
        }

        /// <summary>
        /// Each list is rebuilt into a new container that keeps entries whose lower-cased URL
        /// differs from the Const_String_NEWURL resource, and the new container replaces the old
        /// one. Building a new container avoids removing from a list while enumerating it. The
        /// order of the kept entries is preserved.
        /// </summary>
        private void RemoveAnyBadFirewallRules(PolicyXmlData policy)
        {
            // remove any new SKU firewall rules that may already sit in there accidently
            SiteExceptionsXmlData tempSiteExceptionsXmlData = new SiteExceptionsXmlData();
            foreach (var siteException in policy.FirewallSettings.WebFilterSettings.SiteExceptions.List)
            {
                if (siteException.URL.ToLower() != Arsenal.Resource.ResourceManager["Const_String_NEWURL"]) //skip site exceptions that were newly created during the clone operation
                {
                    tempSiteExceptionsXmlData.List.Add(siteException);
                }
            }
            policy.FirewallSettings.WebFilterSettings.SiteExceptions = tempSiteExceptionsXmlData;

            // filter adds
            {
                // Admin-defined advertisement filters get the same rebuild, keeping every filter
                // whose lower-cased URL is not the placeholder string.
                AdvertisementFiltersXmlData tempAdvertisementFiltersXmlData = new AdvertisementFiltersXmlData();
                foreach (var advertisementFilter in policy.FirewallSettings.WebFilterSettings.AdminDefinedAdvertisementFilters.List)
                {
                    if (advertisementFilter.URL.ToLower() != Arsenal.Resource.ResourceManager["Const_String_NEWURL"]) //skip site exceptions that were newly created during the clone operation
                    {
                        tempAdvertisementFiltersXmlData.List.Add(advertisementFilter);
                    }
                }
                policy.FirewallSettings.WebFilterSettings.AdminDefinedAdvertisementFilters = tempAdvertisementFiltersXmlData;
            }
        }

        /// <summary>
        /// Every Prompt action on application and network exceptions, checked in all four trusted
        /// and not-trusted inbound and outbound slots, is set to Block. The single Action of each
        /// advanced exception is handled the same way. Other values are kept, so an application
        /// exception with TrustedInbound Prompt and NotTrustedOutbound Block ends with Block in
        /// both.
        /// </summary>
        private void RemovePromptEnumFromFWRules(PolicyXmlData policy)
        {
            //new Firewall UI removed "user prompt" options. Just switch them to corresponding "block" option.
            FirewallExceptionActionEnum defaultFirewallExceptionAction = FirewallExceptionActionEnum.Block;

            var audList = policy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.ApplicationExceptions.List;
            for (int i = 0; i < audList.Count; i++)
            {
                if (audList[i].NotTrustedInboundAction == (int)FirewallExceptionActionEnum.Prompt)
                {
                    audList[i].NotTrustedInboundAction = (int)defaultFirewallExceptionAction;
                }
                if (audList[i].NotTrustedOutboundAction == (int)FirewallExceptionActionEnum.Prompt)
                {
                    audList[i].NotTrustedOutboundAction = (int)defaultFirewallExceptionAction;
                }
                if (audList[i].TrustedInboundAction == (int)FirewallExceptionActionEnum.Prompt)
                {
                    audList[i].TrustedInboundAction = (int)defaultFirewallExceptionAction;
                }
                if (audList[i].TrustedOutboundAction == (int)FirewallExceptionActionEnum.Prompt)
                {
                    audList[i].TrustedOutboundAction = (int)defaultFirewallExceptionAction;
                }
            }

            // Network exceptions carry the same four action slots as application exceptions, so
            // they are rewritten the same way.
            var aulList = policy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.NetworkExceptions.List;
            for (int i = 0; i < aulList.Count; i++)
            {
                if (aulList[i].NotTrustedInboundAction == (int)FirewallExceptionActionEnum.Prompt)
                {
                    aulList[i].NotTrustedInboundAction = (int)defaultFirewallExceptionAction;
                }
                if (aulList[i].NotTrustedOutboundAction == (int)FirewallExceptionActionEnum.Prompt)
                {
                    aulList[i].NotTrustedOutboundAction = (int)defaultFirewallExceptionAction;
                }
                if (aulList[i].TrustedInboundAction == (int)FirewallExceptionActionEnum.Prompt)
                {
                    aulList[i].TrustedInboundAction = (int)defaultFirewallExceptionAction;
                }
                if (aulList[i].TrustedOutboundAction == (int)FirewallExceptionActionEnum.Prompt)
                {
                    aulList[i].TrustedOutboundAction = (int)defaultFirewallExceptionAction;
                }
            }

            // Advanced exceptions have one Action field instead of four directional slots.
            var advList = policy.FirewallSettings.BasicFirewallSettings.FirewallExceptions.AdvancedExceptions.List;
            for (int i = 0; i < advList.Count; i++)
            {
                if (advList[i].Action == (int)FirewallExceptionActionEnum.Prompt)
                {
                    advList[i].Action = (int)defaultFirewallExceptionAction;
                }
            }
        }
    }
}
