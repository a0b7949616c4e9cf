/*
 * Sets out the controller contract behind the agent service methods. Every dependency comes in as
 * a parameter on each call: configuration, database access, site guid, policy list, license, email
 * sender and incoming-path provider. Callers can therefore supply the shared caches or substitutes
 * of their own.
 */
using System;
using System.Collections.Generic;

using ZENVIVIO.Business.Contracts;
using ZENVIVIO.Business.Contracts.DTOs;
using ZENVIVIO.Business.Contracts.DTOs.HyperV;
using ZENVIVIO.Business.Contracts.DTOs.DeferredWork;
using ZENVIVIO.Business.Contracts.DTOs.Reporting;

using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Licensing;
using ZENVIVIO.Business.ServiceLibrary.Policy;

namespace ZENVIVIO.Business.HyperVAgentLibrary
{
    public interface IHyperVAgentController
    {
        SiteConfigDTO Test(IVssConfig vssConfig, HyperVHostIdentityDTO hostInfo);
        /// <summary>
        /// Returns deferred work for the calling host; sendEmailFunc takes server settings and
        /// three strings.
        /// </summary>
        List<DeferredWorkDTO> Hello(
            IDBAL dbal, 
            string siteGUID, 
            IPolicyList policyList, 
            ICseLicense license, 
            HelloCallDTO message, 
            Action<EmailServerSettingsXmlData, string, string, string> sendEmailFunc);
        HyperVPolicyDTO GetPolicy(IDBAL dbal, IPolicyList policyList, VMInformationDTO VMInfo);
        void PostEvent(
            IDBAL dbal,
            string siteGUID,
            ICseLicense license,
            HyperVHostIdentityDTO hostIdentity, 
            VMInformationDTO VMIdentity,
            AgentEventDTO eventData, 
            Func<string> GetIncomingPathFunc, 
            Action<EmailServerSettingsXmlData, string, string, string> sendEmailFunc);
    }
}
