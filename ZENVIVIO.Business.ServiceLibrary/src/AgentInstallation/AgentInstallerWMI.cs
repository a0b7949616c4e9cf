/*
 * Pushes the agent MSI to a remote Windows machine over WMI and turns the outcome into a
 * LastAgentDeployStatusEnum plus a result string. Push first connects to the target's root\cimv2
 * namespace with the deployment credential. If that connect throws a ManagementException, it
 * retries once with default connection options. It then calls Win32_Product.Install twice on the
 * same scope: first with REMOVE="ALL" to remove an earlier copy, then with the policy's settings
 * as installer properties, adding a forced reinstall when the first call reported a version
 * conflict. Exceptions are caught and turned into failure statuses, and deployResultsText is
 * assigned on every return path.
 */
#region

using System;
using System.Management;

using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;

#endregion

namespace ZENVIVIO.Business.ServiceLibrary.AgentInstallation
{
    public class AgentInstallerWMI
    {
        #region Public Methods

        /// <summary>
        /// Returns the deploy status and sets deployResultsText to the status's numeric value as
        /// text, an enum name, a download-failure message or an exception message, depending on
        /// which path ends the call.
        /// </summary>
        public static LastAgentDeployStatusEnum Push(AgentDeployStatusDAO agentDeployStatusData,
            DeploymentCredential credential, Enterprise.Arsenal.PolicyXmlData policyData, out string deployResultsText)
        {
            try
            {
                // Uses packet-level authentication with impersonation and a 30 s connect timeout.
                // When the credential has no domain, the target's own name or IP stands in as the
                // domain: Domain empty, AGENTNAMEORIP "pc01" and Username "admin" give
                // "pc01\admin", a local account on the target.
                var options = new ConnectionOptions
                {
                    Authentication = AuthenticationLevel.Packet,
                    Impersonation = ImpersonationLevel.Impersonate,
                    Timeout = new TimeSpan(0, 0, 30),
                    Username =
                        string.Format("{0}\\{1}",
                            (string.IsNullOrEmpty(credential.Domain) ? agentDeployStatusData.AGENTNAMEORIP : credential.Domain),
                            credential.Username),
                    Password = credential.PasswordClearText
                };

                // The WMI path is \\<target>\root\cimv2, built from AGENTNAMEORIP, which may be a
                // host name or an IP.
                var scope = new ManagementScope(string.Format("\\\\{0}\\root\\cimv2", agentDeployStatusData.AGENTNAMEORIP),
                    options);

                try
                {
                    try
                    {
                        scope.Connect();
                    }
                    catch (ManagementException)
                    {
                        // On a ManagementException the scope is rebuilt with only a timeout and no
                        // username or password, so the retry connects under the identity of the
                        // calling process. An exception from this retry is not caught here and
                        // falls to the handlers below.
                        scope = new ManagementScope(string.Format("\\\\{0}\\root\\cimv2", agentDeployStatusData.AGENTNAMEORIP),
                            new ConnectionOptions
                            {
                                Timeout = new TimeSpan(0, 0, 30)
                            });
                        scope.Connect();
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    // An access-denied failure from either connect attempt is reported as
                    // BadUsernamePassword, with the enum's numeric value as the result text.
                    Logger.Instance.Verbose("WMI Login to {0} failed. {1}",
                        agentDeployStatusData.AGENTNAMEORIP, ex.Message);
                    deployResultsText = ((int)LastAgentDeployStatusEnum.BadUsernamePassword).ToString();
                    return LastAgentDeployStatusEnum.BadUsernamePassword;
                }
                catch (Exception ex)
                {
                    // Any other connect failure maps to FailedToConnect; here the result text is
                    // the enum name rather than its number.
                    Logger.Instance.Verbose("WMI connection to {0} failed. {1}",
                        agentDeployStatusData.AGENTNAMEORIP, ex.Message);
                    deployResultsText = LastAgentDeployStatusEnum.FailedToConnect.ToString();
                    return LastAgentDeployStatusEnum.FailedToConnect;
                }


                try
                {
                    // needsReinstall carries the outcome of the removal call into the install
                    // options of the second call.
                    var needsReinstall = false;
                    const string managementPathText = "Win32_Product";
                    var managementPath = new ManagementPath(managementPathText);
                    var objGetOptions = new ObjectGetOptions();

                    // First Install call: the same package URL with REMOVE="ALL" asks Windows
                    // Installer to remove an installed copy of the product before the fresh
                    // install.
                    using (var classInstance1 = new ManagementClass(scope, managementPath, objGetOptions))
                    {
                        using (var inParams = classInstance1.GetMethodParameters("Install"))
                        {
                            inParams["PackageLocation"] = string.Format("http://{0}:{1}/ZenvivioDeploy/SBEMI.msi",
                                policyData.Servers.PolicyServiceName,
                                ZENVIVIO.Business.ServiceLibrary.Configuration.VssConfigCache.Config.DeployPackagePort);
                            inParams["Options"] = "REMOVE=\"ALL\"";
                            inParams["AllUsers"] = true;
                            var invokeMethodOptions = new InvokeMethodOptions();
                            // Each Install call may run up to 60 s before the WMI call times out.
                            invokeMethodOptions.Timeout = TimeSpan.FromSeconds(60.0);
                            var result = classInstance1.InvokeMethod("Install", inParams, invokeMethodOptions);
                            using (result)
                            {
                                var returnValue = (uint)result["returnValue"];
                                // A version conflict means the removal did not happen, so the
                                // second call adds REINSTALL="ALL" with REINSTALLMODE="vams" to
                                // force every feature over the existing copy. Success and
                                // unknown-product (nothing installed) pass silently; any other
                                // code is only traced, and the install still goes ahead.
                                if (returnValue == 1638)  // ERROR_PRODUCT_VERSION
                                {
                                    needsReinstall = true;
                                }
                                else if (returnValue != 0 && // ERROR_SUCCESS
                                         returnValue != 1605) // ERROR_UNKNOWN_PRODUCT
                                {
                                    Logger.Instance.Trace("WMI uninstall of old SBEMI.msi returned {0}.", returnValue);
                                }
                            }
                        }
                    }

                    // Second Install call, using a fresh ManagementClass on the same scope and
                    // class path.
                    using (var classInstance = new ManagementClass(scope, managementPath, objGetOptions))
                    {
                        using (var inParams = classInstance.GetMethodParameters("Install"))
                        {
                            var useBetaAgentBool = agentDeployStatusData.ISBETA;
                            var agentLanguage = agentDeployStatusData.AGENTLANGUAGE;
                            // A per-agent SKU above 1 overrides the policy's agent type. A null
                            // AGENTSKU compares false, so AGENTSKU 3 gives 3, while null or 1 give
                            // policy.AgentSettings.AgentType.
                            var agentType = agentDeployStatusData.AGENTSKU > 1 ? agentDeployStatusData.AGENTSKU.Value : policyData.AgentSettings.AgentType;

                            inParams["PackageLocation"] = String.Format("http://{0}:{1}/ZenvivioDeploy/SBEMI.msi",
                                policyData.Servers.PolicyServiceName,
                                ZENVIVIO.Business.ServiceLibrary.Configuration.VssConfigCache.Config.DeployPackagePort);

                            // Placeholder {7} comes first, so in the reinstall case the REINSTALL
                            // properties lead the string and end with a space; otherwise the
                            // string starts at PGUID. Every other value becomes a quoted installer
                            // property, including a fixed SOAPTIMEOUTINSECONDS of 45.
                            inParams["Options"] =
                                String.Format(
                                    "{7}PGUID=\"{0}\" POLICYSVCNAME=\"{1}\" POLICYSVCPORT=\"{2}\" MAGICNUMBER=\"{3}\" CHUNKDELAYINTERVAL=\"{4}\" SOAPTIMEOUTINSECONDS=\"{5}\" HIDEAGENTFROMARP=\"{6}\" USEBETAAGENT=\"{8}\" SKUCODE=\"{9}\" AGENTLANGUAGE=\"{10}\"",
                                    policyData.GUID,
                                    policyData.Servers.PolicyServiceName,
                                    policyData.Servers.PolicyServicePort,
                                    Enterprise.Arsenal.DefaultMagicNumber.SiteSpecificMagicNumber,
                                    policyData.AgentSettings.ChunkDelayInterval,
                                    45,
                                    policyData.AgentSettings.HideARP,
                                    needsReinstall ? "REINSTALL=\"ALL\" REINSTALLMODE=\"vams\" " : string.Empty,
                                    useBetaAgentBool,
                                    agentType,
                                    agentLanguage);

                            inParams["AllUsers"] = true;

                            var invokeMethodOptions = new InvokeMethodOptions();
                            invokeMethodOptions.Timeout = TimeSpan.FromSeconds(60.0);

                            var result = classInstance.InvokeMethod("Install", inParams, invokeMethodOptions);
                            using (result)
                            {
                                var returnValue = (uint)result["returnValue"];

                                Logger.Instance.Verbose("WMI Deploy to {0} returned {1}.",
                                    agentDeployStatusData.AGENTNAMEORIP,
                                    returnValue);

                                // Both plain success and reboot-initiated count as a successful
                                // deploy.
                                if (returnValue == 0 || // ERROR_SUCCESS
                                    returnValue == 1641) // ERROR_SUCCESS_REBOOT_INITIATED
                                {
                                    deployResultsText = ((int)LastAgentDeployStatusEnum.Success).ToString();
                                    return LastAgentDeployStatusEnum.Success;
                                }

                                // File-not-found is taken to mean the target failed to download
                                // the MSI from PackageLocation, and the result text names the host
                                // and URL instead of a status code.
                                if (returnValue == 2) // ERROR_FILE_NOT_FOUND
                                {
                                    deployResultsText = String.Format(
                                        "{0} failed to download software from {1}",
                                        agentDeployStatusData.AGENTNAMEORIP,
                                        inParams["PackageLocation"]);

                                    Logger.Instance.Trace("{0} failed to download software from {1}",
                                        agentDeployStatusData.AGENTNAMEORIP,
                                        inParams["PackageLocation"]);


                                    return LastAgentDeployStatusEnum.FailedToFindAgent;
                                }

                                // Any other installer code becomes GeneralRemoteInstallerFailure,
                                // with the text being the status number, a space and the raw
                                // installer code, for example the status value followed by "
                                // 1603".
                                deployResultsText = ((int)LastAgentDeployStatusEnum.GeneralRemoteInstallerFailure).ToString() + " " +
                                                    returnValue.ToString();
                                return LastAgentDeployStatusEnum.GeneralRemoteInstallerFailure;
                            }
                        }
                    }
                }
                catch (ManagementException ex)
                {
                    // WMI failures during either Install call put the inner exception's message,
                    // when there is one, in the result text; the method then falls through to
                    // FailedToRemoteInstall.
                    deployResultsText = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                    Logger.Instance.Verbose("Failed to remote install SBEMI.msi via WMI on {0}... {1}",
                        agentDeployStatusData.AGENTNAMEORIP, deployResultsText);
                }
                catch (Exception ex)
                {
                    // Other exceptions in the install phase fill the result text by the same rule,
                    // though the log line carries the outer message.
                    deployResultsText = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                    Logger.Instance.Verbose("Failed to remote install SBEMI.msi via WMI to {0}... {1}",
                        agentDeployStatusData.AGENTNAMEORIP, ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the connect and install handlers, such as those raised
                // while building the connection options or the scope from the inputs.
                deployResultsText = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                Logger.Instance.Verbose("WMI Deploy failed to {0}... {1}",
                    agentDeployStatusData.AGENTNAMEORIP, ex.Message);
            }

            // Reached only after one of the three catch blocks above; every other path returns
            // earlier.
            return LastAgentDeployStatusEnum.FailedToRemoteInstall;
        }

        #endregion
    }
}
