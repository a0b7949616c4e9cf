namespace BattleEnterprise.PolicyService {
  using System;
  using System.Diagnostics;
  using System.Security.Cryptography;
  using System.IO;
  using System.Net;
  using System.Text;
  using System.Runtime.Remoting;
  using System.Runtime.Remoting.Channels;
  using System.Runtime.Remoting.Messaging;
  using System.Runtime.Remoting.Metadata;
  using System.Runtime.Remoting.Metadata.W3cXsd2001;
  using CseCryptoLibrary = Enterprise.Arsenal.CseTripleDES;
  using CseMessage;
  using DeferredWorkQueue = Enterprise.Arsenal.DeferredWorkQueue;
  using DefaultMagicNumber = Enterprise.Arsenal.DefaultMagicNumber;
  using EventData = Enterprise.Arsenal.EventData;
  using Hashing = ZENVIVIO.Business.Common.Cryptography.Hashing;
  using DBAL = ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
  using Hall = ZENVIVIO.Business.DAL.HallCache;
  using HallMessage = ZENVIVIO.Business.Entities.Message;
  using Logger = Enterprise.Logging.Logger;
  using PolicyService = Enterprise.Arsenal.PolicyService;
  using UpdateService = Enterprise.Arsenal.UpdateService;
  using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
  using Enterprise.Arsenal;
  using ZENVIVIO.Business.EventTypes;
  using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
  using ZENVIVIO.Business.ServiceLibrary.Service.RemotedObjects;

  /// <summary>
  /// Remoting endpoint for agent calls. Each method returns before any lookup when DBALCache is not
  /// connected.
  /// </summary>
  public class AgentPolicyServiceRpc : MarshalByRefObject, PolicyService.IAgentPolicyServiceRpc {

    [SoapMethod]    
    public int CseHelloEx(string helloXmlData, string agentGuid, string digest, out string deferredWorkXml) {
      int statusCode = 0;
      deferredWorkXml = "";

      if (!DBALCache.IsConnected) {
        return statusCode;
      }

      try {
        Enterprise.Arsenal.Service.HelloXmlData data = Enterprise.Arsenal.Service.HelloXmlData.FromXmlString(helloXmlData);

        //
        // IP Address will be not valid with IPv6. 
        // If IP address is not valid, it is ok just to clear it out.
        //
        try {
          // Parse is used only as a check. A null AgentIp also throws and lands in the catch, so
          // Hello always receives a parseable address.
          IPAddress.Parse(data.AgentIp);
        }
        catch {
          Logger.Instance.Error("INVALID IP ADDRESS, Setting to '0.0.0.0' - CseHello: " +
              "Domain: {0}, Name: {1}, IP: {2}, GUID: {3}, OsVersion: {4}, AgentVersion: {5}, ThreatVersion: {6}",
            data.AgentDomain == null ? "NULL" : data.AgentDomain,             // {0}
            data.AgentName == null ? "NULL" : data.AgentName,                 // {1}
            data.AgentIp == null ? "NULL" : data.AgentIp,                     // {2}
            agentGuid == null ? "NULL" : agentGuid,                           // {3}
            Utility.ConvertOsVersion((int)data.OsVersion).ToString(),       // {4}
            data.AgentSoftwareVersion == null ? "NULL" : data.AgentSoftwareVersion,   // {5}
            data.AgentThreatDefVersion == null ? "NULL" : data.AgentThreatDefVersion  // {6}
          );

          // This replaces any value Parse rejects, including a null address.
          data.AgentIp = "0.0.0.0";

        }


        //
        // Invoke Agent Hello. 
        //
        statusCode = AgentClientController.Instance.Hello(
            DateTime.Now,
            data.AgentDomain,
            data.AgentName,
            data.AgentIp,
            data.OsVersion,
            data.AgentSoftwareVersion,
            data.AgentThreatDefVersion,
            data.NeedsReboot,
            data.LoggedInUser,
            data.Status,
            data.ScanPercent,
            agentGuid,
            helloXmlData,
            digest,
            data.AgentOSName,
            data.LanguageCode
        );

        // IF the agent states that it is OK to check the responses to see what we have to send back to the daemon
        if (statusCode == (int)Agent.AgentHelloResponseCode.Ok) {
          //
          // Retrieve the deferred work, if applicable
          // BECB0041
          //
          // If the needs reboot flag is set, we need to respond with the message that makes it so
          // UNLESS the agent has rebooted OS, we are in Quarantine or Virus

          // OR if the agent has a virus.
          if (data.Status != (int)Agent.ServiceStatus.Quarantien &&
              data.Status != (int)Agent.ServiceStatus.Reboot &&  // reboot needed
              data.Status != (int)Agent.ServiceStatus.ServeeVirus &&
              data.Status != (int)Agent.ServiceStatus.ServeeVersionMigration &&
              data.Status != (int)Agent.ServiceStatus.ServeeConfigMigration &&
              data.Status != (int)Agent.ServiceStatus.InconsistentState &&
              data.Status != (int)Agent.ServiceStatus.SynchronizedNeedUpdate &&
              data.Status != (int)Agent.ServiceStatus.CantRegisterWithSpyNetSubmit &&
              data.Status != (int)Agent.ServiceStatus.CantRegisterWithQuarantineSubmit &&
              data.Status != (int)Agent.ServiceStatus.SelectiveScanRecommendResult &&
              data.Status != (int)Agent.ServiceStatus.SmartScanRecommendResult) {

            // Deferred work is sent only when the agent reports none of the statuses listed above.
            Enterprise.Arsenal.Service.ServiceRequestResponse resp = new Enterprise.Arsenal.Service.ServiceRequestResponse();
            resp.Type = "Hello";
            resp.Service = "Policy";

            // We want the deferred work item sent to the agent to be the most favored item for need.
            // The server also cleans up the work that's not needed anymore.  This can change the favored item.
            // For that reason we move the query for the deferred work after the UpdateLastCheckIn so the favored item
            // is not changed after the query.
            foreach (DeferredWorkQueue.DeferredWork dw in DBALCache.DBAL.GetDeferredWorkByAgentGuid(agentGuid)) {
              // The key is the work item type ID as text.
              resp.DeferredWorkItems.Add(dw.DeferredWorkItemTypeID.ToString(),
                dw.Description,
                dw.Data);
            }

            // The XML is produced even when the agent has no deferred work.
            deferredWorkXml = resp.ToXmlString();

            //BECB0050
            // Clean up all of the old deferred work items
            DBALCache.DBAL.DeferredWorkPurge(agentGuid, string.Empty);

          }

          // Now let's see if the Agent even needs anything besides deferred work, but only if it IS authorized to update
          if (!CseLicenseCache.License.LicenseAllowsUpdates) {
            // This replaces the Ok from Hello. The agent always gets one of these two codes after
            // a successful hello.
            statusCode = (int)Agent.AgentHelloResponseCode.IsCentral;
          }
          else {
            statusCode = (int)Communication.CommonStatusCode.Success;
          }
        }
      }

      catch {
        // Bad hello XML, a Hello failure or a database error all become GeneralError.
        statusCode = (int)Communication.CommonStatusCode.GeneralError;
      }

      return statusCode;
    }

    [SoapMethod]
    public int CseGetPolicy(
      string agentGuid,
      string digest,
      out string policy) {
      // Returns -1 when disconnected, 1 on any failure, and 0 with the encrypted policy.
      int retVal = 0;
      string tmpPolicy = "";
      policy = "";

      if (!DBALCache.IsConnected) {
        return -1;
      }

      try {
        // A non-GUID agentGuid throws at the Guid constructor below and is caught, returning 1.
        tmpPolicy = AgentClientController.Instance.GetPolicy(agentGuid, digest);
        //encrypt policy
        CseCryptoLibrary.Instance.SetPassword(new Guid(agentGuid), DBALCache.DBAL.GetMagicNumberByAgentGuid(agentGuid));
        // SetPassword must run first, because encryption is keyed by the same agent Guid.
        policy = CseCryptoLibrary.EncryptDecryptString(true,
          new System.Guid(agentGuid),
          tmpPolicy);
      }
      catch (Exception exe) {
        Logger.Instance.Error(exe, "CseGetPolicy - Failed for {0}", agentGuid);
        retVal = 1; //error
      }

      return retVal;
    }


    [SoapMethod]
    public int CseGetSSMN(string agentGuid, string digest, out string SSMN) {
      // This method has no try block. Lookup errors or a malformed agentGuid reach the remoting
      // caller as exceptions.
      SSMN = "";
      int retval = 0;

      if (!DBALCache.IsConnected) {
        return -1;
      }

      //
      // Get the guid from the message
      //
      string magicNumber = DBALCache.DBAL.GetMagicNumberByAgentGuid(agentGuid);

      // make sure we found the uuid (AND it's an agent)
      if (magicNumber != null) {
        // AUTHENTICATE AGENT HERE!!!  Just check the digest we got to see this is an authenticated caller
        if (Utility.ValidateCaller(magicNumber, digest, agentGuid)) {
          // The site value is sent only after the digest has been checked against the agent's own
          // magic number.
          string sitespecificmn = DefaultMagicNumber.SiteSpecificMagicNumber;
          // The password is set from that agent's magic number before encrypting.
          CseCryptoLibrary.Instance.SetPassword(new System.Guid(agentGuid), magicNumber);
          SSMN = CseCryptoLibrary.EncryptDecryptString(true,
            new System.Guid(agentGuid),
            sitespecificmn);
          Logger.Instance.Trace("CseGetSSMN - Sending encrypted SSMN to Agent {0}", agentGuid);
        }
        else {
          Logger.Instance.Error("CseGetSSMN - Authentication Error, Agent={0}", agentGuid);
          // A bad digest and an unknown agent both return 1, so the caller cannot tell them apart.
          retval = 1; // The digest we were given was wrong
        }
      }
      else {
        Logger.Instance.Error("Authentication Error, Agent Unknown, Agent={0}", agentGuid);
        retval = 1; // Unrecognized agent.
      }

      return retval;
    }


    [SoapMethod]
    public int CseGetAgentConfig(
      // BECB0063 - added policyGuid, agentName, agentIp for ASI/database connection.
      string policyGuid,
      string agentGuid,
      string agentName,
      string agentIp,
      string digest,
      out string agentConfig) {
      int retVal = 0;
      // Unlike the other methods, the out value stays null on a disconnect or a failure.
      agentConfig = null;

      if (!DBALCache.IsConnected) {
        return -1;
      }

      try {
        agentConfig = AgentClientController.Instance.GetAgentConfig(true,
          policyGuid,
          agentGuid,
          agentName,
          agentIp,
          digest);
      }
      catch (Exception exe) {
        Logger.Instance.Error("CseGetAgentConfig failed. Ex: {0}", Utility.GetExMessage(exe));
        retVal = 1; //error
      }

      return retVal;
    }

    [SoapMethod]
    public int CsePostAgentEvent(
      string agentGuid,
      string policyGuid,
      string xmlStr,
      string base64Digest) {
      if (!DBALCache.IsConnected) {
        return -1;
      }

      // Incoming events are stored as files under IncomingXml in the app data path.
      string outputPath = Path.Combine(Utility.GetAppDataPath(), "IncomingXml");

      try {
        string event_data = string.Empty;

        string magicNumber = DBALCache.DBAL.GetMagicNumberByAgentGuid(agentGuid);

        if (magicNumber == null) {
          Logger.Instance.Error("Agent not found: {0}", agentGuid);
          // An unknown agent gets -1, the same value as a disconnected database.
          return -1; // Bad Return value, but unknown agent.
        }

        // The digest covers both GUIDs and the still-encrypted payload, so it is checked before
        // any decryption.
        if (Utility.ValidateCaller(magicNumber, base64Digest, agentGuid, policyGuid, xmlStr)) {
          //decrypt data
          CseCryptoLibrary.Instance.SetPassword(new System.Guid(agentGuid), magicNumber);
          event_data = CseCryptoLibrary.EncryptDecryptString(false,
                                                        new System.Guid(agentGuid),
                                                        xmlStr, Encoding.Unicode);

          // A null or empty decryption result is treated as a decryption failure.
          if (event_data != null && event_data.Length > 0) {
            //save event to the specified path specified
            outputPath = Path.Combine(outputPath, ZENVIVIO.Business.Common.Cryptography.Hashing.NewGuid + ".xml");
            // If IncomingXml does not exist, this throws and falls to the catch.
            using (StreamWriter sw = new StreamWriter(outputPath, false, Encoding.Unicode)) {
              sw.Write(event_data);
              sw.Flush();
            }

            //no cse event return back to client with "0" meaning OK
            return 0;
          }
          else // Error Decrypting
          {
            Logger.Instance.Error("Decryption Error");
            return (int)AgentClientController.ErrorCode.AgentErrorInvalidInput;
          }
        }
        else {
          Logger.Instance.Error("CsePostAgentEvent(): Digest failure for Agent Guid {0}", agentGuid);
          return (int)AgentClientController.ErrorCode.AgentErrorInvalidDigest; // Digest Failed
        }
      }
      catch (Exception ex) {
        Logger.Instance.Error(ex, "CsePostAgentEvent() failed:");

        // The folder is created only after a failure. The current event is lost and still reported
        // as invalid input, but the next post can be written.
        if (!Directory.Exists(Path.Combine(Utility.GetAppDataPath(), "IncomingXml"))) {
          try {
            Directory.CreateDirectory(Path.Combine(Utility.GetAppDataPath(), "IncomingXml"));
          }
          catch (Exception e) {
            Logger.Instance.Error(e, "Failed to create the IncomingXmlPath: {0}", Path.Combine(Utility.GetAppDataPath(), "IncomingXml"));
          }
        }

      }
      
      // Reached only through the catch.
      return (int)AgentClientController.ErrorCode.AgentErrorInvalidInput;
    }

  }
}
