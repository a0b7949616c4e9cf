/*
 * Serves agent calls by passing each one to a controller, along with the shared caches the
 * controller needs: database access, site guid, policy list, license and site config. The
 * controller gets these as arguments and does not hold them. The controller is created on first
 * use. Hello returns an empty work list when the database is not connected. The email sender
 * handed to the controller is picked anew on each call from the license's Hyper-V host expiration
 * date.
 */
using System;
using System.Collections.Generic;
using ZENVIVIO.Business.Contracts;
using ZENVIVIO.Business.Contracts.DTOs;
using ZENVIVIO.Business.Contracts.DTOs.HyperV;
using ZENVIVIO.Business.Contracts.DTOs.DeferredWork;
using ZENVIVIO.Business.Contracts.DTOs.Reporting;

using ZENVIVIO.Business.ServiceLibrary;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;

using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;


namespace ZENVIVIO.Business.HyperVAgentLibrary
{
    public class HyperVAgentMethods : IHyperVAgentMethods
    {
        /// <summary>
        /// Stays null until the Controller getter first runs, which then stores a default
        /// HyperVAgentController.
        /// </summary>
        private IHyperVAgentController _controller;
        public IHyperVAgentController Controller
        {
            get
            {
                if (_controller == null)
                {
                    _controller = new HyperVAgentController();
                }
                return _controller;
            }
        }

        #region SITE IS READY TO GO
        public SiteConfigDTO Test(HyperVHostIdentityDTO hostInfo)
        {
            return Controller.Test(VssConfigCache.Config, hostInfo);
        }
        #endregion

        #region DELAYED COMMUNICATION WORK
        public List<DeferredWorkDTO> Hello(HelloCallDTO message)
        {
            // When the database is not connected, the caller gets an empty work list and the
            // controller is never called.
            if (DBALCache.IsConnected == false)
            {
                return new List<DeferredWorkDTO>();
            }

            return Controller.Hello(
                DBALCache.DBAL,
                DBALCache.SiteGuid,
                PolicyListCache.Instance,
                CseLicenseCache.License,
                message,
                GetSendEmailFunc());
        }

        /// <summary>
        /// If the host expiration date is before the current local time, the controller gets the
        /// expired-license sender; otherwise it gets the ignored-host sender. For example, an
        /// expiration of yesterday selects the expired-license sender.
        /// </summary>
        private Action<EmailServerSettingsXmlData, string, string, string> GetSendEmailFunc()
        {
            if (CseLicenseCache.License.HyperVHostExpirationDate < DateTime.Now)
            {
                return EmailController.SendEmailForExpiredHyperVLicense;
            }

            return EmailController.SendEmailForIgnoredHyperVHost;
        }
        #endregion

        #region LOG EVENT
        public void PostEvent(HyperVHostIdentityDTO hostIdentity, VMInformationDTO VMIdentity, AgentEventDTO eventData)
        {
            // GetIncomingXmlPath is passed as a delegate, so the incoming path is looked up only
            // when the controller calls it.
            Controller.PostEvent(
                DBALCache.DBAL,
                DBALCache.SiteGuid,
                CseLicenseCache.License,
                hostIdentity,
                VMIdentity,
                eventData,
                Enterprise.Arsenal.Utility.GetIncomingXmlPath,
                GetSendEmailFunc());
        }

        #endregion

        #region POLICY MANAGEMENT
        public HyperVPolicyDTO GetPolicy(VMInformationDTO VMInfo)
        {
            return Controller.GetPolicy(DBALCache.DBAL, PolicyListCache.Instance, VMInfo);
        }
        #endregion
    }
}
