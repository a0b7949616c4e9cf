/*
 * Serves the calls a Hyper-V host agent makes to the server, and each call receives its data
 * layer, policy list, license and email sender as arguments. Test echoes the site name and server
 * version. Hello checks the license, records the host and its VMs, and then collects pending
 * deferred work for each VM. SaveOrUpdateHyperVHostInformation must run first because it fills in
 * each VM's server-side GUID, which the work lookup uses as its key. PostEvent converts a VM's
 * event to XML and writes it to an incoming folder, and GetPolicy shares the policy conversion
 * used by Hello's UpdatePolicy work.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.Licensing;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using ZENVIVIO.Business.Common.Cryptography;
using ZENVIVIO.Business.Contracts.DTOs;
using ZENVIVIO.Business.Contracts.DTOs.DeferredWork;
using ZENVIVIO.Business.Contracts.DTOs.HyperV;
using ZENVIVIO.Business.Contracts.DTOs.Policy;
using ZENVIVIO.Business.Contracts.DTOs.Reporting;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.Deployment;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.EventTypes;
using ComputerDiscoverer = Enterprise.Arsenal.ComputerDiscovery.ADComputerDiscoverer;
using System.ServiceModel;
using System.IO;


namespace ZENVIVIO.Business.HyperVAgentLibrary
{
	/// <summary>
	/// Holds no per-call state apart from the static version string, so one instance can serve
	/// every host.
	/// </summary>
	public class HyperVAgentController : IHyperVAgentController
	{

		/// <summary>
		/// Read once from the executing assembly when the type initializes; Test returns it so a
		/// host can compare it with its own version.
		/// </summary>
		private static string ZENVIVIOBusinessVersion = Assembly.GetExecutingAssembly()
								.GetName()
								.Version
								.ToString();
		#region IHyperVAgentController implementation
		/// <summary>
		/// hostInfo may be null, in which case only logging is skipped; vssConfig is dereferenced
		/// unconditionally.
		/// </summary>
		public SiteConfigDTO Test(IVssConfig vssConfig, HyperVHostIdentityDTO hostInfo)
		{
			if (hostInfo != null)
			{
				Logger.Instance.Verbose("HyperVAgentController.Test invoked by {0}:"
								+ Environment.NewLine
								+ " Name <{1}> Domain <{2}> Version <{3}> MACAddreses <{4}> Engine(version) <{5}>(<{6}>) ThreatDef <{7}>"
										, hostInfo.GUID
										, hostInfo.Name
										, hostInfo.Domain
										, hostInfo.Version
										, hostInfo.MACAddresses
										, hostInfo.AVEngineName
										, hostInfo.AVEngineVersion
										, hostInfo.AVEngineThreatDefVersion);
			}
			return new SiteConfigDTO()
			{
				SiteName = vssConfig.SiteName,
				Version = ZENVIVIOBusinessVersion
			};
		}

		/// <summary>
		/// The license check comes first, so a host over its license gets an empty list and is
		/// neither saved nor handed work. Saving comes before the work lookup because it writes
		/// each VM's ZENVIVIO_GUID, the key used to read and purge queued work.
		/// </summary>
		public List<DeferredWorkDTO> Hello(IDBAL dbal,
							string siteGUID,
							IPolicyList policyList,
							ICseLicense license,
							HelloCallDTO message,
							Action<EmailServerSettingsXmlData, string, string, string> sendEmailFunc)
		{
			Logger.Instance.Verbose("Invoked HyperVAgentController.Hello by {0}.", message.HostIdentity.GUID);
			TraceHello(message);
			if (HasHostExceededLicense(dbal, siteGUID, message.HostIdentity, license, sendEmailFunc))
			{
				Logger.Instance.Verbose("Hyper-V Host {0} exceeded license.", message.HostIdentity.Name);
				return new List<DeferredWorkDTO>();
			}
			// Exceptions from saving the host are rethrown, so Hello fails instead of returning
			// work.
			SaveOrUpdateHyperVHostInformation(dbal, message, policyList);
			List<DeferredWorkDTO> deferredWorkList = new List<DeferredWorkDTO>();
			// One list is shared across all VMs so that host-addressed items can be de-duplicated
			// over the whole report.
			foreach (VMInformationDTO vm in message.VMInfo)
			{
				GetAllDeferredWorkForAgent(dbal, policyList, message.HostIdentity, vm, deferredWorkList);
			}
			Logger.Instance.Verbose("Return {0} deferred work to host.", deferredWorkList.Count);
			// The cast to the enum only makes the type readable in the log.
			deferredWorkList.ForEach(dw => Logger.Instance.Verbose("Deferred work:  AgentGUID: {0} Type: {1} Desc: {2} Data: {3}", dw.AgentGUID, (DeferredWorkItemTypeEnum)dw.TypeID, dw.Description, dw.Data));
			return deferredWorkList;
		}

		/// <summary>
		/// Maps the queued work of one VM into the shared response and then purges that VM's queue.
		/// Errors are logged and swallowed, so one failing VM does not stop Hello for the rest.
		/// Because the purge comes after the loop, an exception while mapping leaves the items
		/// queued for the next Hello.
		/// </summary>
		private void GetAllDeferredWorkForAgent(IDBAL dbal, IPolicyList policyList, HyperVHostIdentityDTO host, VMInformationDTO vmi, List<DeferredWorkDTO> response)
		{
			try
			{
				var deferredWorkList = dbal.GetDeferredWorkByAgentGuid(vmi.ZENVIVIO_GUID);
				if (deferredWorkList != null && deferredWorkList.Count > 0)
				{
					foreach (var dw in deferredWorkList)
					{
						// UpdatePolicy items carry the complete policy built from the policy list,
						// not just the stored Data.
						if (dw.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.UpdatePolicy)
						{
							var updatePolicyDeferredWork = CreateUpdatePolicyDeferredWork(dbal, dw, vmi, policyList);
							response.Add(updatePolicyDeferredWork);
						}
						else
						{
							// By default an item is addressed to the VM by its host-reported GUID,
							// not the server-side one.
							var deferredWork = new DeferredWorkDTO()
							{
								AgentGUID = vmi.GUID,
								TypeID = dw.DeferredWorkItemTypeID,
								Data = dw.Data,
								Description = dw.Description
							};
							// These two types are readdressed to the host, since the host acts on
							// them once for all its VMs.
							if (dw.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.ThreatUpdate || dw.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.UpdateSoftware)
							{
								// Every host may require the given deferred work one time. Deferred works sent to VMs are duplicates created for success reporting.
								deferredWork.AgentGUID = host.GUID;
								// Example: three VMs each have a ThreatUpdate queued. The first
								// inserts one host item at index 0, and the other two find it and
								// add nothing, so the host receives a single ThreatUpdate.
								var item = response.Where(r => r.AgentGUID == host.GUID && r.TypeID == dw.DeferredWorkItemTypeID).FirstOrDefault();
								// Inserting at the front puts host-wide work ahead of per-VM items
								// in the returned order.
								if (item == null)
								{
									response.Insert(0, deferredWork); // Add to the begining of the collection so Hyper-V Agent can process it first
								}
								else if (dw.DeferredWorkItemTypeID == (int)DeferredWorkItemTypeEnum.ThreatUpdate && dw.Data.Equals("ForceFull", StringComparison.CurrentCultureIgnoreCase))
								{
									// Make sure ForceFull data stays as it may be already set by Task Completion Agent Reporter
									item.Data = dw.Data;
								}
							}
							else
							{
								response.Add(deferredWork);
							}
						}
					}
					// Runs only when something was queued, and only after every item for this VM
					// has been mapped.
					dbal.DeferredWorkPurge(vmi.ZENVIVIO_GUID, String.Empty);
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to retrieve deferred work for {0} host/VM.", vmi.ZENVIVIO_GUID);
			}
		}

		/// <summary>
		/// Copies Type, Data and Description from the stored item and attaches a Hyper-V policy
		/// built from the policy the item names.
		/// </summary>
		private UpdatePolicyDeferredWorkDTO CreateUpdatePolicyDeferredWork(IDBAL dbal, DeferredWork dw, VMInformationDTO vmi, IPolicyList policyList)
		{
			UpdatePolicyDeferredWorkDTO updatePolicyDeferredWork = new UpdatePolicyDeferredWorkDTO()
			{
				AgentGUID = vmi.GUID,
				TypeID = dw.DeferredWorkItemTypeID,
				Data = dw.Data,
				Description = dw.Description,
				Policy = new HyperVPolicyDTO()
			};
			// The policy XML is looked up by the work item's PolicyGUID and parsed anew for each
			// item.
			var policy = PolicyXmlData.FromXmlString(policyList.AgentPolicies[dw.PolicyGUID]);
			FillupPolicyDeferredWork(dbal, policy, updatePolicyDeferredWork.Policy);
			return updatePolicyDeferredWork;
		}

		/// <summary>
		/// Shared by Hello's UpdatePolicy work and GetPolicy. FillupActiveProtectionSettings
		/// replaces the CustomKnownGood list, so the site-wide exclusions must be appended after
		/// it; appending them first would lose them.
		/// </summary>
		public void FillupPolicyDeferredWork(IDBAL dbal, PolicyXmlData policy, HyperVPolicyDTO hyperVPolicyDTO)
		{
			hyperVPolicyDTO.GUID = policy.GUID;
			hyperVPolicyDTO.Name = policy.Name;
			hyperVPolicyDTO.HelloInterval = policy.AgentSettings.HelloInterval;
			hyperVPolicyDTO.PolicyServer = policy.Servers.PolicyServiceName;
			hyperVPolicyDTO.RemoveHyperVSnapshotAfterScan = policy.ScanSchedules.RemoveHyperVSnapshotAfterScan;
			// Only the threat id of each allowed threat is sent, cast to int.
			hyperVPolicyDTO.AllowedThreats = policy.AllowedThreats.List.Select(at => new AllowedThreatDTO() { ThreatId = (int)at.ThreatId }).ToList();
			hyperVPolicyDTO.ActiveProtectionSettings = new ActiveProtectionSettingsDTO();
			FillupActiveProtectionSettings(policy.ActiveProtectionSettings, hyperVPolicyDTO.ActiveProtectionSettings);
			AppendCustomKnownGoodExclusions(dbal, hyperVPolicyDTO.ActiveProtectionSettings.CustomKnownGood);
			// When the policy has no schedules, ScanSchedules keeps whatever value the new DTO
			// started with.
			if (policy.ScanSchedules.List.Any())
			{
				hyperVPolicyDTO.ScanSchedules = new ScanScheduleSettingsDTO();
				// A field-by-field copy that also renames the abbreviated day and description
				// fields to the DTO's full names.
				hyperVPolicyDTO.ScanSchedules.List = policy.ScanSchedules.List.Select(x => new ScanScheduleDTO()
				{
					EnableFridays = x.EnableFri,
					EnableMondays = x.EnableMon,
					EnableSaturdays = x.EnableSat,
					EnableScanning = x.EnableScan,
					EnableSundays = x.EnableSun,
					EnableThursdays = x.EnableThu,
					EnableTuesdays = x.EnableTue,
					EnableWednesdays = x.EnableWed,
					FilesToScan = x.FilesToScan,
					FilesToScanDescription = x.FilesToScanDesc,
					RandomizeWindow = x.RandomizeWindow,
					RepeatHours = x.RepeatHours,
					ScanArchives = x.ScanArchives,
					ScanCommonSpywareFileTypesOnly = x.ScanCommonSpywareFileTypesOnly,
					ScanCookies = x.ScanCookies,
					ScanProcesses = x.ScanProcesses,
					ScanRegistry = x.ScanRegistry,
					ScanRootkits = x.ScanRootkits,
					ScanThreadPriority = x.ScanThreadPriority,
					ScanThreadPriorityDescription = x.ScanThreadPriorityDesc,
					StartTime = x.StartTime,
					StopTime = x.StopTime,
					Type = x.Type,
					TypeDescription = x.TypeDesc
				}).ToList();
			}
		}

		/// <summary>
		/// Adds the database's custom known-good exclusions after the policy's own entries. The
		/// lists are not merged by value, so an entry present in both appears twice.
		/// </summary>
		private void AppendCustomKnownGoodExclusions(IDBAL dbal, List<CustomKnownItemSettingsDTO> customKnownGoodList)
		{
			var customGoodExclusions = dbal.GetCustomKnownGoodExclusions();
			if (customGoodExclusions.Count > 0)
			{
				customGoodExclusions.ForEach(exclusion => customKnownGoodList.Add(new CustomKnownItemSettingsDTO
				{
					Type = exclusion.Type,
					TypeDescription = exclusion.TypeDesc,
					Data = exclusion.Base64Data
				}));
			}
		}

		/// <summary>
		/// Every list property is rebuilt as a new list, replacing whatever the DTO held before.
		/// </summary>
		private void FillupActiveProtectionSettings(ActiveProtectionSettingsXmlData policyAPSettings, ActiveProtectionSettingsDTO hyperVPolicyAPSettings)
		{
			hyperVPolicyAPSettings.Enabled = policyAPSettings.Enabled;
			hyperVPolicyAPSettings.AllowUsersToDeactivate = policyAPSettings.AllowUsersToDeactivate;
			hyperVPolicyAPSettings.AllowUsersToConfigure = policyAPSettings.AllowUsersToConfigure;
			hyperVPolicyAPSettings.NotifyUserOnBlockOrQuarantineOfKnownRisk = policyAPSettings.NotifyUserOnBlockOrQuarantineOfKnownRisk;
			hyperVPolicyAPSettings.AVCEnabled = policyAPSettings.AVCEnabled;
			hyperVPolicyAPSettings.PromptForActionOnSuspiciousFile = policyAPSettings.PromptForActionOnSuspiciousFile;
			hyperVPolicyAPSettings.OnAccessScanning = policyAPSettings.OnAccessScanning;
			hyperVPolicyAPSettings.OnAccessMonitorAllFiles = policyAPSettings.OnAccessMonitorAllFiles;
			hyperVPolicyAPSettings.AllowUsersToDeactivate = policyAPSettings.AllowUsersToDeactivate;
			hyperVPolicyAPSettings.Monitors = policyAPSettings.Monitors.List.Select(m => new APMonitorSettingsDTO
			{
				ActionType = m.ActionType,
				ActionTypeDescription = m.ActionTypeDesc,
				Type = m.Type,
				TypeDescription = m.TypeDesc
			}).ToList();
			hyperVPolicyAPSettings.CustomKnownBad = policyAPSettings.CustomKnownBad.List.Select(ckb => new CustomKnownItemSettingsDTO()
			{
				Type = ckb.Type,
				TypeDescription = ckb.TypeDesc,
				Data = ckb.Base64Data
			}).ToList();
			hyperVPolicyAPSettings.CustomKnownGood = policyAPSettings.CustomKnownGood.List.Select(ckg => new CustomKnownItemSettingsDTO()
			{
				Type = ckg.Type,
				TypeDescription = ckg.TypeDesc,
				Data = ckg.Base64Data
			}).ToList();
			hyperVPolicyAPSettings.ZenvivioKnownExtensions = policyAPSettings.ZenvivioKnownExtensions.List.Select(vke => new OnAccessExtensionsItemDTO()
			{
				Enabled = vke.Enabled,
				Extension = vke.Extension
			}).ToList();
			hyperVPolicyAPSettings.AdminKnownExtensions = policyAPSettings.AdminKnownExtensions.List.Select(ake => new OnAccessExtensionsItemDTO()
			{
				Enabled = ake.Enabled,
				Extension = ake.Extension
			}).ToList();
		}

		/// <summary>
		/// Finds or creates the host's agent row by its reported GUID, stamps it with host role
		/// values that differ from those set for VMs, and saves it. It then saves each reported VM
		/// and marks the host's VMs that are absent from this report as dead. Failures are logged
		/// and rethrown to Hello.
		/// </summary>
		private static void SaveOrUpdateHyperVHostInformation(IDBAL dbal, HelloCallDTO message, IPolicyList policyList)
		{
			HyperVHostIdentityDTO hostInfo = message.HostIdentity;
			try
			{
				var netbiosDomainName = ComputerDiscoverer.GetNetbiosDomainName(hostInfo.Domain);
				// The name is upper-cased, and the domain is converted to its NetBIOS form before
				// lookup; a newly created row gets the site's default policy.
				var agent = ComputerInquirerController.LookupForAgentUsingForeignID(
						dbal, hostInfo.GUID, hostInfo.Name.ToUpper(), netbiosDomainName, hostInfo.IPAddress, policyList.DefaultPolicyGUID);
				// Written back onto the message, and SaveOrUpdateVMInformation later reads it as
				// each VM's parent GUID.
				hostInfo.ZENVIVIO_GUID = agent.AGENTGUID;
				agent.AGENTOS = hostInfo.OSName??string.Empty;
				agent.DEVICETYPE = 3;
				agent.VMROLE = 1;
				dbal.SaveAgent(agent);
				foreach (VMInformationDTO vmInfo in message.VMInfo)
				{
					SaveOrUpdateVMInformation(dbal, hostInfo, vmInfo, policyList);
				}

				//really wanted to use json here, but json encoding of strings gives double quotations rather than single quotations required bt sql in statement
				string guidsCSV = string.Join(",", message.VMInfo.Select(vm => string.Format("'{0}'", (vm.GUID ?? string.Empty).Replace("'", "''"))).ToArray());
				// Keyed by the host's own reported GUID, which is the same value VMs store as
				// FOREIGNPARENTAGENTGUID.
				dbal.MarkDisappearedVMsAsDead(agent.FOREIGNAGENTGUID, guidsCSV);

			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to save host {0} info.", hostInfo.GUID);
				throw ex;
			}
		}
		/// <summary>
		/// The body is the resource text, a blank line, then one host name per line; a null or
		/// empty list yields only the first two parts.
		/// </summary>
		private static string CreateExceededLicenseEmailBody(List<string> hostNames)
		{
			StringBuilder emailBody = new StringBuilder();
			emailBody.AppendLine(StringResources.ExpiredHyperVLicenseEmailBody);
			emailBody.AppendLine();
			if (hostNames != null && hostNames.Count > 0)
			{
				foreach (string name in hostNames)
				{
					emailBody.AppendLine(name);
				}
			}
			return emailBody.ToString();
		}

		/// <summary>
		/// Returns true when the host must be refused. After the expiration date every host is
		/// refused, and one email is sent per license object. Before it, a host already in the
		/// protected list is always accepted, and a new host is refused once used seats reach the
		/// licensed count. Example: with 5 seats and 5 protected hosts, a new GUID is refused
		/// because 5 &lt;= 5, while any of the five is accepted.
		/// </summary>
		private static bool HasHostExceededLicense(IDBAL dbal, string siteGUID, HyperVHostIdentityDTO hostIdentity, ICseLicense license, Action<EmailServerSettingsXmlData, string, string, string> sendEmailFunc)
		{
			// Queried on every call, so the seat count reflects the database at that moment.
			List<string> protectedHosts = dbal.GetProtectedHyperVHostGUIDs(siteGUID);
			if (license.HyperVHostExpirationDate < DateTime.Now)
			{
				if (!license.SentEmailForExpiredHyperVLicense)
				{
					Logger.Instance.Trace("The Hyper-V license has expired. Expiration date: {0}", license.HyperVHostExpirationDate);
					string emailSubject = StringResources.ExpiredHyperVLicenseEmailSubject;
					List<string> hostNames = new List<string>();
					if (protectedHosts.Count > 0)
					{
						hostNames = dbal.GetHyperVHostNamesByForeignAgentGUID(protectedHosts);
					}
					// The calling host is added so the email names it even when it is not yet
					// protected.
					if (!hostNames.Contains(hostIdentity.Name))
					{
						hostNames.Add(hostIdentity.Name);
					}
					string emailBody = CreateExceededLicenseEmailBody(hostNames);
					// The last argument is the host names joined by commas.
					sendEmailFunc(VssConfigCache.Config.EmailServerParameters, emailSubject, emailBody, String.Join(",", hostNames.ToArray()));
					// The flag is set only after the send returns; if the send throws, the
					// exception reaches the caller and a later call retries the email.
					license.SentEmailForExpiredHyperVLicense = true;
				}
				return true;
			}
			// The membership test uses the host-reported GUID, the same form passed to
			// GetHyperVHostNamesByForeignAgentGUID above.
			if (!protectedHosts.Contains(hostIdentity.GUID) && license.NumberOfLicensedHyperVSeats <= protectedHosts.Count)
			{
				Logger.Instance.Trace("Exceeded number of licensed Hyper-V seats. Available: {0}, used: {1}", 
					license.NumberOfLicensedHyperVSeats, protectedHosts.Count);
				// At most one email per refused host GUID is sent for each license object.
				if (!license.SentEmailForHyperVHostGUIDs.Contains(hostIdentity.GUID))
				{
					string emailSubject = StringResources.ExceededHyperVLicenseEmailSubject;
					string emailBody = string.Format(StringResources.ExceededHyperVLicenseEmailBody, hostIdentity.Name);
					sendEmailFunc(VssConfigCache.Config.EmailServerParameters, emailSubject, emailBody, hostIdentity.Name);
					license.SentEmailForHyperVHostGUIDs.Add(hostIdentity.GUID);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Links the VM row to its host and, for Hyper-V policies, updates status, version and
		/// contact time from the report. Failures are logged and swallowed, so the remaining VMs
		/// and the dead-VM marking still run.
		/// </summary>
		private static void SaveOrUpdateVMInformation(IDBAL dbal, HyperVHostIdentityDTO hostInfo, VMInformationDTO vmi, IPolicyList policyList)
		{
			try
			{
				var netbiosDomainName = ComputerDiscoverer.GetNetbiosDomainName(vmi.Domain);
				var agent = ComputerInquirerController.LookupForAgentUsingForeignID(
								dbal, vmi.GUID, vmi.Name.ToUpper(), netbiosDomainName, vmi.IPAddress, policyList.DefaultHyperVPolicyGUID);
				vmi.ZENVIVIO_GUID = agent.AGENTGUID;
				agent.PARENTAGENTGUID = hostInfo.ZENVIVIO_GUID;
				agent.FOREIGNPARENTAGENTGUID = hostInfo.GUID;
				agent.AGENTOS = vmi.OSName ?? string.Empty;
				// A VM is moved to the default Hyper-V policy only when all three conditions hold;
				// an installing or already Hyper-V VM keeps its policy.
				if (agent.IsUnprotected // UNPROTECTED VMs are orphan VMs which were unprotected and removed from a Hyper-V host.
					&& policyList.GetPolicyType(agent.POLICYGUID) != PolicyTypeEnum.HyperV
					&& !agent.IsInstalling)
				{
					Logger.Instance.Verbose("Reassign VM: <{0}> from non-Hyper-V policy to default Hyper-V: {1}.", agent.AGENTGUID, policyList.DefaultHyperVPolicyGUID);
					agent.POLICYGUID = policyList.DefaultHyperVPolicyGUID;
				}
				if (policyList.GetPolicyType(agent.POLICYGUID) == PolicyTypeEnum.HyperV)
				{
					// The threat definition version comes from the host's engine. A non-numeric
					// string throws here, and the catch then skips saving this VM.
					agent.THREATDEFVERSION = Convert.ToInt32(hostInfo.AVEngineThreatDefVersion);
					agent.AGENTVERSION = hostInfo.Version ?? string.Empty;
					agent.AGENTSKU = 435;

					// Example: if the stored status is AvOnDavDisabled and AvOnApOn is reported,
					// the stored status is kept. If AvOnApOff is reported, an AvOnDavDisabled row
					// becomes AvOnApOn, a protected row becomes AvOnApOff, and any other row is
					// left unchanged.
					if (vmi.Status != (int)AgentStatusEnum.AvOnApOff)
					{
						if (agent.AGENTSTATUSENUM != AgentStatusEnum.AvOnDavDisabled ||
							vmi.Status != (int)AgentStatusEnum.AvOnApOn)
						{
							agent.AGENTSTATUS = vmi.Status;
						}
					}
					else if (agent.IsProtected || agent.AGENTSTATUSENUM == AgentStatusEnum.AvOnDavDisabled)
					{
						agent.AGENTSTATUSENUM = agent.AGENTSTATUSENUM == AgentStatusEnum.AvOnDavDisabled ? AgentStatusEnum.AvOnApOn : AgentStatusEnum.AvOnApOff;
					}
					agent.VMROLE = 2;
					agent.DEVICETYPE = 1;
					agent.VMENABLEDSTATE = vmi.EnabledState;
					// Derived before the rewrite below, which only turns AvOnDisabled_APUnknown
					// into AvOnApOn and so never changes this flag.
					agent.NEEDSREBOOT = agent.AGENTSTATUSENUM == AgentStatusEnum.AvOnApOnRebootPending;
					agent.LASTCONTACTAT = DateTime.UtcNow;

					if (agent.AGENTSTATUSENUM == AgentStatusEnum.AvOnDisabled_APUnknown)
					{
						agent.AGENTSTATUSENUM = AgentStatusEnum.AvOnApOn;
					}
				}
				// Saved even for non-Hyper-V policies, so the parent link, OS and any policy
				// reassignment still persist.
				dbal.SaveAgent(agent);

			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "Failed to save virtual machine {0} info.", vmi.GUID);
			}
		}

		/// <summary>
		/// Builds one multi-line log entry for the whole Hello; in each format string {0} is the
		/// line break.
		/// </summary>
		private void TraceHello(HelloCallDTO message)
		{
			StringBuilder sb = new StringBuilder(512);
			HyperVHostIdentityDTO hostInfo = message.HostIdentity;
			sb.AppendFormat("{0}Hello from Hyper-V host: <{1}> Guid: <{2}>{0}", Environment.NewLine, hostInfo.Name, hostInfo.GUID);
			sb.AppendFormat("Domain: <{1}> MACAddress(es): <{2}> OS: <{3}> IP: <{4}> Agent Version: <{5}>{0}",
							Environment.NewLine, hostInfo.Domain, hostInfo.MACAddresses, hostInfo.OSName, hostInfo.IPAddress, hostInfo.Version);
			sb.AppendFormat("AVEngineName: <{1}> AV Engine Version: <{2}> ThreatDefVersion: <{3}>{0}{0}", Environment.NewLine,
							hostInfo.AVEngineName, hostInfo.AVEngineVersion, hostInfo.AVEngineThreatDefVersion);
			sb.AppendFormat("Host reported information about <{1}> virtual machines.{0}", Environment.NewLine, message.VMInfo.Count);
			AgentStatusEnum status;
			foreach (VMInformationDTO vmi in message.VMInfo)
			{
				// Each VM's numeric status is cast so the log shows its enum name.
				status = (AgentStatusEnum)vmi.Status;
				sb.AppendFormat(" GUID: <{1}> Name: <{2}>{0}\tDomain: <{3}> IP: <{4}> MAC Addr: <{5}> Status: <{6}> OS: <{7}> AV version: <{8}> Needs reboot: <{9}>{0}",
								Environment.NewLine, vmi.GUID, vmi.Name, vmi.Domain, vmi.IPAddress, vmi.MACAddresses, status, vmi.OSName, vmi.AVAgentVersion, vmi.NeedsReboot);
			}
			Logger.Instance.Verbose("{0}", sb.ToString());
		}

		/// <summary>
		/// Refuses events from hosts over their license, then converts the event and writes it as a
		/// new UTF-16 XML file in the folder the delegate returns. An unknown VM raises
		/// KeyNotFoundException, which is logged at trace level so the event is dropped without
		/// faulting the caller; any other failure becomes a WCF fault carrying the message.
		/// </summary>
		public void PostEvent(IDBAL dbal, string siteGUID, ICseLicense license, HyperVHostIdentityDTO hostIdentity, VMInformationDTO VMIdentity, AgentEventDTO eventData, Func<string> GetIncomingPathFunc, Action<EmailServerSettingsXmlData, string, string, string> sendEmailFunc)
		{
			try
			{
				if (HasHostExceededLicense(dbal, siteGUID, hostIdentity, license, sendEmailFunc))
				{
					Logger.Instance.Verbose("Hyper-V Host {0} exceeded license.", hostIdentity.Name);
					return;
				}
				AgentEventXmlData converted = ConvertAgentEvent(dbal, hostIdentity, VMIdentity, eventData);
				// A fresh GUID names each file, so every event gets its own file in the incoming
				// folder.
				string eventFilePath = Path.Combine(GetIncomingPathFunc(), Hashing.NewGuid + ".xml");
				// false means the file is created or overwritten, never appended to.
				using (StreamWriter sw = new StreamWriter(eventFilePath, false, Encoding.Unicode))
				{
					sw.Write(converted.ToXmlString());
					sw.Flush();
				}
				Logger.Instance.Verbose("PostEvent invoked by agent {0}. Saved {1} file.", VMIdentity.GUID, eventFilePath);
			}
			catch (KeyNotFoundException ex)
			{
				Logger.Instance.Trace(ex.Message);
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex, "PostEvent() failed. AgentGuid: {0}", VMIdentity.GUID);
				throw new FaultException<CustomFaultMessage>(new CustomFaultMessage() { CustomErrorMessage = ex.Message });
			}
		}

		/// <summary>
		/// Resolves the VM by its reported GUID and throws KeyNotFoundException when it is absent.
		/// Common fields are copied, and the event type selects which payload is converted. An
		/// unknown type is only logged, so the partly filled event is still returned and written.
		/// </summary>
		public AgentEventXmlData ConvertAgentEvent(IDBAL dbal, HyperVHostIdentityDTO host, VMInformationDTO vm, AgentEventDTO agentEventDTO)
		{
			AgentEventXmlData converted = new AgentEventXmlData();
			var agent = dbal.GetAgentByForeignGuid(vm.GUID);
			if (agent != null)
			{
				converted.AgentIdentity = CreateAgentIdentity(host, vm, agent);
				converted.Desc = agentEventDTO.Description;
				converted.EventType = agentEventDTO.EventType;
				// A null QuarantineId becomes empty, and any other value is upper-cased; threats
				// below follow the same rule.
				converted.QuarantineId = agentEventDTO.QuarantineId != null ? agentEventDTO.QuarantineId.ToUpper() : string.Empty;
				converted.ResultCode = agentEventDTO.ResultCode;
				converted.ScanDate = agentEventDTO.ScanDate;
				converted.ThreatId = agentEventDTO.ThreatId;
				AgentEventTypeEnum eventType = (AgentEventTypeEnum)agentEventDTO.EventType;
				switch (eventType)
				{
					case AgentEventTypeEnum.OnAccessScanResults:
					case AgentEventTypeEnum.OnDemandScanResults:
					case AgentEventTypeEnum.ScheduledScanResults:
						converted.GARDAZOThreatEngineResults = ConvertScanResults(agentEventDTO);
						break;
					case AgentEventTypeEnum.OnAccessQuarantineResults:
					case AgentEventTypeEnum.OnDemandQuarantineResults:
					case AgentEventTypeEnum.ScheduledQuarantineResults:
						converted.GARDAZOQuarantineRecord = ConvertQuarantineResults(agentEventDTO);
						break;
					case AgentEventTypeEnum.AntiMalwareSecuritySecurityResults:
						// AP results arrive as an XML string and are parsed as they are.
						converted.APEvent = APEventXmlData.FromXmlString(agentEventDTO.APEventResults);
						break;
					case AgentEventTypeEnum.InstallationStatus:
						converted.InstallationResults = ConvertInstallationResults(agentEventDTO);
						break;
					default:
						Logger.Instance.Error("The incoming Hyper-V agent event is invalid and cannot be processed Type: {0}", agentEventDTO.EventType);
						break;
				}
			}
			else
			{
				Logger.Instance.Trace("Could not save event from agent with GUID {0}. Agent is not in the database.", vm.GUID);
				throw new KeyNotFoundException("Agent not found in database");
			}
			return converted;
		}

		/// <summary>
		/// Expects InstallationResults to be present whenever the event type is InstallationStatus.
		/// </summary>
		private InstallationStatusEventXmlData ConvertInstallationResults(AgentEventDTO agentEventDTO)
		{
			return new InstallationStatusEventXmlData
			{
				ProductCode = agentEventDTO.InstallationResults.ProductCode,
				Installed = agentEventDTO.InstallationResults.Installed,
				ErrorCode = agentEventDTO.InstallationResults.ErrorCode,
				ErrorMessage = agentEventDTO.InstallationResults.ErrorMessage
			};
		}

		/// <summary>
		/// When no AP quarantine XML is supplied, the record is built from the structured traces,
		/// keeping only DispValue and Type. Otherwise the XML is deserialized with
		/// GARDAZOQuarantineRecordXML as the root name.
		/// </summary>
		private GARDAZOQuarantineRecordXmlData ConvertQuarantineResults(AgentEventDTO agentEvent)
		{
			GARDAZOQuarantineRecordXmlData converted = null;
			if (string.IsNullOrEmpty(agentEvent.APQuarantineEventResults))
			{
				converted = new GARDAZOQuarantineRecordXmlData
				{
					Traces = new GARDAZOTracesXmlData
					{
						List = agentEvent.QuarantineResults.Traces.List.Select(t => new GARDAZOTraceXmlData
						{
							DispValue = t.DispValue,
							Type = t.Type
						}).ToList()
					}
				};
			}
			else
			{
				Logger.Instance.Trace("Attempt to convert AP Quarantine Results");
				converted = agentEvent.APQuarantineEventResults.FromXmlString<GARDAZOQuarantineRecordXmlData>("GARDAZOQuarantineRecordXML");
			}

			return converted;
		}

		/// <summary>
		/// Summary = { ... } without new sets members on the instance the constructor created, so
		/// that instance must already exist; the nested converters rely on the same rule.
		/// </summary>
		private GARDAZOThreatEngineResultsXmlData ConvertScanResults(AgentEventDTO agentEvent)
		{
			return new GARDAZOThreatEngineResultsXmlData()
			{
				Summary =
				{
					ThreatDefinitionVersion = agentEvent.ScanResults.Summary.ThreatDefinitionVersion,
					CleanerResults = ConvertCleanerResults(agentEvent.ScanResults.Summary.CleanerResults),
					ScannerResults = ConvertScannerResults(agentEvent.ScanResults.Summary.ScannerResults)
				},
				Threats = ConvertScanResultThreats(agentEvent.ScanResults.Threats)
			};
		}

		/// <summary>
		/// Copies the five cleaner counters into the NumThreats object that already exists on the
		/// new result.
		/// </summary>
		private CleanerResultsXmlData ConvertCleanerResults(CleanerResultsDTO cleanerResults)
		{
			return new CleanerResultsXmlData()
			{
				NumThreats =
				{
					Deleted = cleanerResults.Numbers.Deleted,
					Ignored = cleanerResults.Numbers.Ignored,
					Quarantined = cleanerResults.Numbers.Quarantined,
					ReportOnly = cleanerResults.Numbers.ReportOnly,
					Total = cleanerResults.Numbers.Total
				}
			};
		}

		/// <summary>
		/// Copies timestamps and counters into the sub-objects that already exist on the new
		/// result, again relying on the constructor to create them.
		/// </summary>
		private ScannerResultsXmlData ConvertScannerResults(ScannerResultsDTO scannerResults)
		{
			return new ScannerResultsXmlData()
			{
				DateTimeStampUTC =
				{
					Start = scannerResults.DateTimeStampUTC.Start,
					End = scannerResults.DateTimeStampUTC.End
				},
				NumThreats =
				{
					Found = scannerResults.NumberOfThreats.Found,
					Ignored = scannerResults.NumberOfThreats.Ignored
				},
				NumTracesFound =
				{
					Archives = scannerResults.NumberOfTracesFound.Archives,
					Cookies = scannerResults.NumberOfTracesFound.Cookies,
					Files = scannerResults.NumberOfTracesFound.Files,
					Processes = scannerResults.NumberOfTracesFound.Processes,
					Registry = scannerResults.NumberOfTracesFound.Registry,
					RootKits = scannerResults.NumberOfTracesFound.RootKits,
					Total = scannerResults.NumberOfTracesFound.Total
				},
				NumTracesScanned =
				{
					Archives = scannerResults.NumberOfTracesScanned.Archives,
					Cookies = scannerResults.NumberOfTracesScanned.Cookies,
					Files = scannerResults.NumberOfTracesScanned.Files,
					Processes = scannerResults.NumberOfTracesScanned.Processes,
					Registry = scannerResults.NumberOfTracesScanned.Registry,
					RootKits = scannerResults.NumberOfTracesScanned.RootKits,
					Total = scannerResults.NumberOfTracesScanned.Total
				}
			};
		}

		/// <summary>
		/// A null or empty input yields an empty container plus a trace message, never null.
		/// </summary>
		private ScanThreatsXmlData ConvertScanResultThreats(ScanThreatsDTO foundThreats)
		{
			ScanThreatsXmlData converted = new ScanThreatsXmlData();

			if (foundThreats != null && foundThreats.List != null && foundThreats.List.Count > 0)
			{
				foreach (ScanThreatDTO threat in foundThreats.List)
				{
					ScanThreatXmlData scanThreat = new ScanThreatXmlData()
					{
						Category = threat.Category,
						CleanerResult = threat.CleanerResult,
						Id = threat.Id,
						Level = threat.Level,
						Name = threat.Name,
						QuarantineId = threat.QuarantineId != null ? threat.QuarantineId.ToUpper() : string.Empty
					};
					scanThreat.Traces = ConvertScanResultTraces(threat.Traces);
					converted.List.Add(scanThreat);
				}
			}
			else
			{
				Logger.Instance.Trace("List of found threats is empty.");
			}
			return converted;
		}

		/// <summary>
		/// Mirrors the threat conversion: a missing or empty trace list gives an empty container.
		/// Unlike the quarantine path, every trace field is copied.
		/// </summary>
		private GARDAZOTracesXmlData ConvertScanResultTraces(ScanTracesDTO foundTraces)
		{
			GARDAZOTracesXmlData converted = new GARDAZOTracesXmlData();
			if (foundTraces != null && foundTraces.List != null && foundTraces.List.Count > 0)
			{
				foreach (ScanTraceDTO trace in foundTraces.List)
				{
					GARDAZOTraceXmlData gardazoTrace = new GARDAZOTraceXmlData()
					{
						DispValue = trace.DispValue,
						Hive = trace.Hive,
						Key = trace.Key,
						MD5 = trace.MD5,
						Path = trace.Path,
						Type = trace.Type,
						ValueData = trace.ValueData,
						ValueName = trace.ValueName
					};
					converted.List.Add(gardazoTrace);
				}
			}
			else
			{
				Logger.Instance.Trace("List of found traces is empty.");
			}
			return converted;
		}

		/// <summary>
		/// Mixes three sources: the GUID and policy come from the database row, the version and
		/// threat database version from the host, and the name, address, OS, domain and user from
		/// the VM report.
		/// </summary>
		private static AgentIdentityXmlData CreateAgentIdentity(HyperVHostIdentityDTO host, VMInformationDTO vm, AgentData agent)
		{
			AgentIdentityXmlData agentIdentity = new AgentIdentityXmlData()
			{
				AgentGuid = agent.AGENTGUID,
				AgentIp = vm.IPAddress,
				AgentVersion = host.Version,
				MachineName = vm.Name,
				OS = vm.OSName,
				PolicyGuid = agent.POLICYGUID,
				TheDomain = vm.Domain,
				ThreatDBVersion = host.AVEngineThreatDefVersion,
				UserName = vm.LoggedInUser
			};
			return agentIdentity;
		}

		/// <summary>
		/// Returns null when the VM's reported GUID has no row. Otherwise the policy is chosen by
		/// the row's POLICYGUID and converted with the same routine Hello uses.
		/// </summary>
		public HyperVPolicyDTO GetPolicy(IDBAL dbal, IPolicyList policyList, VMInformationDTO VMInfo)
		{
			HyperVPolicyDTO Policy = null;
			Logger.Instance.Verbose("Invoked HyperVAgentController.GetPolicy by {0}.", VMInfo.GUID);
			var agent = dbal.GetAgentByForeignGuid(VMInfo.GUID);
			if (agent != null)
			{
				var policy = PolicyXmlData.FromXmlString(policyList.AgentPolicies[agent.POLICYGUID]);
				Logger.Instance.Verbose("Convert <{0}> policy to Hyper-V policy DTO.", policy.Name);
				Policy = new HyperVPolicyDTO();
				FillupPolicyDeferredWork(dbal, policy, Policy);
			}
			return Policy;
		}
		#endregion IHyperVAgentController implementation
	}
}
