/*
 * Shows one agent's environment, status, software and note details, and rearranges the rows by the
 * agent's device type and virtualization role. RefreshControlData finds the agent in SALC's agent
 * collection whose AGENTGUID equals AgentGuid and writes its values into labels. On the first pass
 * it also calls SetControlsLocationAndVisibility, which applies a device-type layout and then
 * SetVisibilityForHyperV for the VM role; host roles go on to SetVMLableFormatting. The
 * _NeedToMoveControls flag is the shared state that limits layout to that one pass. A right-click
 * opens the GridPopupMenu supplied from outside, and F5 or its Refresh item runs
 * RefreshControlData again.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.CommonUI;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;
using DevExpress.XtraBars;
using Enterprise.Logging;
using System;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors;
using ZENVIVIO.Foundation;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Console.UI.AgentGrid
{
	/// <summary>
	/// Details tab for one managed device. It fills labels from the agent cache in SALC, then lays
	/// out rows once by device type and VM role.
	/// </summary>
	public class AgentEnvironmentTab : DevExpress.XtraEditors.XtraUserControl, IAgentTabPage
	{
		/// <summary>
		/// Set once outside the designer and cleared after the first layout pass. The moves below
		/// read the current positions and subtract heights, so running them again on a later
		/// refresh would shift and shrink the groups a second time.
		/// </summary>
		private Boolean _NeedToMoveControls;

		/// <summary>
		/// Container for designer components, disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private LabelControl lblAgentName;
		/// <summary>
		/// Holds the identity rows (policy, OS, domain, IP, model and similar) and the host-name
		/// row. Row moves inside it copy positions between these labels only.
		/// </summary>
		private GroupControl grpEnvironment;
		/// <summary>
		/// Holds the status rows. The layout passes reshuffle these rows by copying one label's
		/// Location to another.
		/// </summary>
		private GroupControl gbStatus;
		private LabelControl lblStatus;
		private LabelControl lblNeedsReboot;
		private LabelControl lblLastScan;
		private LabelControl lblUpdatedDataLast;
		private LabelControl lblLastThreatDetection;
		private LabelControl lblLastContact;
		private LabelControl lblDispositioningNeeded;
		private LabelControl lblDeferredWork;
		private LabelControl lblStatusTitle;
		private LabelControl lblNeedsRebootTitle;
		private LabelControl lblLastScanTitle;
		private LabelControl lblUpdatedDataLastTitle;
		private LabelControl lblLastThreatDetectionTitle;
		private LabelControl lblLastContactTitle;
		private LabelControl lblDispositioningNeededTitle;
		private LabelControl lblDeferredWorkTitle;
		/// <summary>
		/// Parent of grpSoftwareUpdate, grpThreatUpdate and grpThreatDefs and of the version
		/// labels. The child groups' Locations are relative to this group, so copying one child's
		/// Location to another moves it inside gbSoftware.
		/// </summary>
		private GroupControl gbSoftware;
		private LabelControl lblAgentSoftwareVersion;
		private LabelControl lblAgentSoftwareVersionTitle;
		/// <summary>
		/// Top-level group below gbSoftware. Every compaction moves its Y up and adds the same
		/// amount to its Height, so its bottom edge stays put.
		/// </summary>
		private GroupControl grpNote;
		/// <summary>
		/// Read-only memo, filled from the agent's NOTE on each refresh.
		/// </summary>
		private MemoEdit txtNote;
		private GroupControl grpSoftwareUpdate;
		private LabelControl lblSoftwareUpdateAvailable;
		private LabelControl lblLastSoftwareCheck;
		private LabelControl labelControl34;
		private LabelControl labelControl35;
		private GroupControl grpThreatUpdate;
		private LabelControl lblThreatUpdateAvailable;
		private LabelControl labelControl40;
		private GroupControl grpThreatDefs;
		private LabelControl lblLastThreatDatabaseCheck;
		private LabelControl lblLastThreatDatabaseCheckTitle;
		private LabelControl lblThreatDatabaseVersion;
		private LabelControl labelControl39;
		private LabelControl lblWiFiMacAddress;
		private LabelControl lblWiFiMacAddressTitle;
		private LabelControl lblModelNumber;
		private LabelControl lblModelNumberTitle;
		private LabelControl lblProductName;
		private LabelControl lblProductNameTitle;
		private LabelControl lblDeviceModel;
		private LabelControl lblDeviceModelTitle;
		private LabelControl lblLanguage;
		private LabelControl lblLanguageTitle;
		private LabelControl lblAgentType;
		private LabelControl lblAgentTypeTitle;
		private LabelControl lblPolicy;
		private LabelControl lblAgentIp;
		private LabelControl lblDateAdded;
		private LabelControl lblLastUser;
		private LabelControl lblPolicyGuid;
		private LabelControl lblOsName;
		private LabelControl lblAgentGuid;
		private LabelControl lblDomain;
		private LabelControl lblPolicyTitle;
		private LabelControl lblAgentIpTitle;
		private LabelControl lblDateAddedTitle;
		private LabelControl lblLastUserTitle;
		private LabelControl lblPolicyGUIDTitle;
		private LabelControl lblOsNameTitle;
		private LabelControl lblAgentGuidTitle;
		private LabelControl lblDomainTitle;
		private LabelControl lblHostName;
		private LabelControl lblHostNameTitle;
		private LabelControl lblHostThreatDBVersion;
		private LabelControl lblHostThreatDBVersionTitle;
		private LabelControl lblHostSoftwareVersion;
		private LabelControl lblHostSoftwareVersionTitle;

		// Public Properties
		public String AgentGuid { get; set; }

		/// <summary>
		/// When null, right-clicks do nothing, because the MouseUp handler checks for it first.
		/// </summary>
		public PopupMenu GridPopupMenu { get; set; }

		/// <summary>
		/// Must be set before RefreshControlData runs. If it is null, the first access throws
		/// inside the try block and the failure is only logged.
		/// </summary>
		public Arsenal.SiteAccessLayer.SiteAccessLayerClient SALC { get; set; }

		/// <summary>
		/// Help topic for this tab, used wherever the host looks up help for the current page.
		/// </summary>
		public HelpTopicEnum HelpTopic
		{
			get { return HelpTopicEnum.HELP_POLICY_AGENT_DETAILS; }
		}

    /// <summary>
    /// Every layout offset is computed from the positions that InitializeComponent loads from
    /// resources, so those positions must be in place before any layout pass.
    /// </summary>
    public AgentEnvironmentTab()
		{
			InitializeComponent();
			// Fills the parent, so the tab takes the whole page area given to it.
			Dock = DockStyle.Fill;

			// The layout flag is set only outside design mode, so the designer surface never
			// reaches the one-time moves.
			if (!DesignMode)
			{
				_NeedToMoveControls = true;
			}
		}

		// Public Methods
		public void RefreshControlData()
		{
			// The wait cursor stays on for the whole refresh, including the error path.
			using (new WaitCursorChanger(this))
			{
				// Any failure while filling labels is logged and swallowed. Labels set before the
				// failure keep their new text, and the rest keep their old text.
				try
				{
          // When no agent matches AgentGuid, nothing below runs and every label keeps the text
          // from the previous refresh.
          var agent = SALC.Agents.Values.Where(a => a.AGENTGUID == AgentGuid).FirstOrDefault();

					// Layout and text depend on a found agent. A missing agent also leaves
					// _NeedToMoveControls set, so the layout waits for the first refresh that
					// finds one.
					if (agent != null)
					{
            // The raw SKU number is cast to the product-code enum, and its Description() text is
            // shown.
            lblAgentType.Text = ((AgentProductCodeEnum)agent.AGENTSKU).Description();
						// The language code is used as a resource name. ResourceManager.GetString
						// returns null when no resource has that name.
						lblLanguage.Text = InternalResources.ResourceManager.GetString(agent.LANGUAGECODE);
						lblAgentName.Text = agent.AGENTNAME;
						// Policy display name comes from SALC's policy collection keyed by the
						// agent's POLICYGUID. If this lookup throws, the catch below ends the
						// refresh here, and the labels after it keep their old text.
						lblPolicy.Text = SALC.Policies[agent.POLICYGUID].DisplayName;
						lblDomain.Text = agent.AGENTDOMAIN;
						lblAgentGuid.Text = agent.AGENTGUID;

						lblAgentIp.Text = agent.AGENTIP;

						// adjust length of OSName because it is too long
						if (agent.AGENTOS.Length > 44)
						{
							// Example: a 60-character OS name keeps its first 44 characters. The
							// shortened value is assigned back to agent.AGENTOS, not only to the
							// label.
							agent.AGENTOS = agent.AGENTOS.Substring(0, 44);
						}
						lblOsName.Text = agent.AGENTOS;
						lblDeviceModel.Text = agent.DEVICEMODEL;
						// Date added, last contact, updated-at and the two check times go through
						// GetLocalDateOrNever. Last scan and last detection use GetDateOrNever
						// instead.
						lblDateAdded.Text = (Utility.GetLocalDateOrNever(agent.CREATEDAT));
						lblPolicyGuid.Text = agent.POLICYGUID;
						lblLastUser.Text = agent.LOGGEDINUSER;

            // Raw status number is cast to AgentStatusEnum and shown through its Description().
            lblStatus.Text = ((AgentStatusEnum)agent.AGENTSTATUS).Description();

						// Only a value equal to true shows Pending. Any other value shows None.
						// The three flag rows below follow the same rule with True and False
						// texts.
						lblDeferredWork.Text = (agent.AGENTDWQSTATUS == true) ? StringResources.Enum_AgentDWQStatusEnum_Pending : StringResources.Enum_AgentDWQStatusEnum_None;

						lblDispositioningNeeded.Text = (agent.DISPOSITIONING_NEEDED == true) ? StringResources.AgentDetails_True : StringResources.AgentDetails_False;

						lblNeedsReboot.Text = (agent.NEEDSREBOOT == true) ? StringResources.AgentDetails_True : StringResources.AgentDetails_False;

						lblLastContact.Text = (Utility.GetLocalDateOrNever(agent.LASTCONTACTAT));

						lblLastScan.Text = (Utility.GetDateOrNever(agent.LASTSCANCOMPLETEAT));

						lblLastThreatDetection.Text = (Utility.GetDateOrNever(agent.LASTDETECTIONAT));

						lblUpdatedDataLast.Text = (Utility.GetLocalDateOrNever(agent.UPDATEDAT));
						lblWiFiMacAddress.Text = (agent.MACADDRESS);
						lblAgentSoftwareVersion.Text = agent.AGENTVERSION;

						// Shows both definition versions joined by " - ". Example: versions 5 and
						// 12 give "5 - 12".
						lblThreatDatabaseVersion.Text = String.Format("{0} - {1}", agent.THREATDEFVERSION, agent.BEETLE_THREATDEFVERSION);

						lblLastThreatDatabaseCheck.Text = (Utility.GetLocalDateOrNever(agent.LASTTHREATDEFVERSIONCHECKAT));

						lblThreatUpdateAvailable.Text = (agent.THREATDEFAVAILABLE == true) ? StringResources.AgentDetails_True : StringResources.AgentDetails_False;

						lblLastSoftwareCheck.Text = (Utility.GetLocalDateOrNever(agent.LASTAGENTVERSIONCHECKAT));

						lblSoftwareUpdateAvailable.Text = (agent.SOFTWAREAVAILABLE == true) ? StringResources.AgentDetails_True : StringResources.AgentDetails_False;

            // The parent's name is looked up only for host roles. For other roles, lblHostName
            // keeps the text it had before.
            if ((VMRoleEnum)agent.VMROLE == VMRoleEnum.HyperV_Host || (VMRoleEnum)agent.VMROLE == VMRoleEnum.HostDesktop)
            {
              // Looks up the agent whose AGENTGUID equals this agent's PARENTAGENTGUID and shows
              // its name. With no match, FirstOrDefault gives null and the row shows an empty
              // string.
              lblHostName.Text = SALC.Agents.Values.Where(x => x.AGENTGUID == agent.PARENTAGENTGUID).Select(x => x.AGENTNAME).FirstOrDefault() ?? string.Empty;
            }

            // Host version rows reuse this agent's own version values. They are filled on every
            // refresh but are shown only after the host layout makes them visible.
            lblHostSoftwareVersion.Text = agent.AGENTVERSION ?? string.Empty;

            lblHostThreatDBVersion.Text = agent.THREATDEFVERSION.ToString() ?? string.Empty;

						// Layout depends on the first agent shown, so it is applied after its
						// values are loaded.
						if (_NeedToMoveControls)
						{
							// Runs after all label text above is set, and before the note is
							// filled.
							SetControlsLocationAndVisibility(agent);
						}
						// A null note shows as empty text, so the memo's NullValuePrompt from
						// resources can appear.
						txtNote.Text = (agent.NOTE == null) ? String.Empty : agent.NOTE.ToString();
					}
				}
				catch (Exception ex)
				{
					// Errors end up in the log only. The user sees no message, and the wait cursor
					// is still restored by the using block.
					Logger.Instance.Error(ex, "Failed to refresh agent details tab.");
				}
			}
		}

		private void SetControlsLocationAndVisibility(Arsenal.Agent.AgentData agent)
		{
      // Raw DEVICETYPE number is cast to the enum to pick the layout. Values without a case of
      // their own fall into the standard layout.
      switch ((AgentDeviceTypeEnum)agent.DEVICETYPE)
			{
        case AgentDeviceTypeEnum.WindowsWorkstation:
				case AgentDeviceTypeEnum.Desktop:
				case AgentDeviceTypeEnum.Laptop:
				case AgentDeviceTypeEnum.WindowsServer:
				// Unknown device types get the same layout as the standard desktop and server
				// types.
				default:
					// all rows are standard both the Title and the actual information.
          lblProductNameTitle.Visible = false;
          lblProductName.Visible = false;
          lblModelNumberTitle.Visible = false;
          lblModelNumber.Visible = false;
          lblWiFiMacAddressTitle.Visible = false;
          lblWiFiMacAddress.Visible = false;
					break;

        // Android keeps every identity and status row, and only hides the update groups inside
        // gbSoftware.
        case AgentDeviceTypeEnum.android:
          {
            lblProductNameTitle.Visible = false;
            lblProductName.Visible = false;
            lblModelNumberTitle.Visible = false;
            lblModelNumber.Visible = false;
            lblWiFiMacAddressTitle.Visible = false;
            lblWiFiMacAddress.Visible = false;

            // Fix location of grpThreatDefs.  Its location will be exact the same as
            // grpSoftwareUpdate.

            grpThreatDefs.Location = grpSoftwareUpdate.Location;

            // Hidden before the height is measured. Height still reads the control's size while it
            // is hidden, so the sum below is the same.
            grpSoftwareUpdate.Visible = false;

            grpThreatUpdate.Visible = false;

            // The hidden groups' combined height is taken out of gbSoftware, and the note moves up
            // and grows by the same amount, so its bottom edge stays put. Example: 40 + 30 = 70
            // moves a note at Y 300, height 100, to Y 230, height 170.
            Int32 removedHeight = grpSoftwareUpdate.Height + grpThreatUpdate.Height;

            gbSoftware.Height -= removedHeight;
            grpNote.Location = new System.Drawing.Point(grpNote.Location.X, grpNote.Location.Y - removedHeight);
            grpNote.Height += removedHeight;
          }
          break;

        // Mac shows the Wi-Fi MAC row and hides most identity and status rows, then packs the
        // remaining rows into the freed slots.
        case AgentDeviceTypeEnum.Mac:
          {
            lblProductNameTitle.Visible = false;
            lblProductName.Visible = false;
            lblModelNumberTitle.Visible = false;
            lblModelNumber.Visible = false;
            lblWiFiMacAddressTitle.Visible = true;
            lblWiFiMacAddress.Visible = true;

            //
            // Hide controls we dont' need on iOS.
            //

            lblStatusTitle.Visible = false;
            lblStatus.Visible = false;
            // Device model is shown even though every row around it is hidden.
            lblDeviceModelTitle.Visible = true;
            lblDeviceModel.Visible = true;
            lblPolicyGUIDTitle.Visible = false;
            lblPolicyGuid.Visible = false;
            lblLastUserTitle.Visible = false;
            lblLastUser.Visible = false;
            lblAgentIpTitle.Visible = false;
            lblAgentIp.Visible = false;
            lblAgentGuidTitle.Visible = false;
            lblAgentGuid.Visible = false;
            lblDomainTitle.Visible = false;
            lblDomain.Visible = false;
            lblLanguageTitle.Visible = false;
            lblLanguage.Visible = false;
            lblAgentTypeTitle.Visible = false;
            lblAgentType.Visible = false;
            lblDeferredWorkTitle.Visible = false;
            lblDeferredWork.Visible = false;
            lblDispositioningNeededTitle.Visible = false;
            lblDispositioningNeeded.Visible = false;
            lblNeedsRebootTitle.Visible = false;
            lblNeedsReboot.Visible = false;
            lblLastScanTitle.Visible = false;
            lblLastScan.Visible = false;

            //
            // iOS agents don't update/don't need to update so we hide the following gorups.
            //

            grpSoftwareUpdate.Visible = false;
            grpThreatUpdate.Visible = false;

            // hide Threat DB Last Checked per request

            lblLastThreatDatabaseCheckTitle.Visible = false;
            lblLastThreatDatabaseCheck.Visible = false;

            //
            // Move up controls we need on iOS.
            //

            lblDateAddedTitle.Location = lblPolicyTitle.Location;
            lblDateAdded.Location = lblPolicy.Location;
            lblPolicyTitle.Location = lblAgentTypeTitle.Location;
            lblPolicy.Location = lblAgentType.Location;
            lblOsNameTitle.Location = lblLanguageTitle.Location;
            lblOsName.Location = lblLanguage.Location;
            // Last contact, last detection and updated-at move into the status, deferred-work and
            // dispositioning slots. Those rows were hidden above, so no two visible rows share a
            // position.
            lblLastContactTitle.Location = lblStatusTitle.Location;
            lblLastContact.Location = lblStatus.Location;
            lblLastThreatDetectionTitle.Location = lblDeferredWorkTitle.Location;
            lblLastThreatDetection.Location = lblDeferredWork.Location;
            lblUpdatedDataLastTitle.Location = lblDispositioningNeededTitle.Location;
            lblUpdatedDataLast.Location = lblDispositioningNeeded.Location;
            lblUpdatedDataLastTitle.Text = StringResources.AgentEnvironmentTab_LastRefreshed; // change the label title to "Last Refreshed"

            // Fix location of grpThreatDefs.  Its location will be exact the same as grpSoftwareUpdate.

            grpThreatDefs.Location = grpSoftwareUpdate.Location;

            // Here the height removed counts grpThreatDefs and grpSoftwareUpdate, not
            // grpThreatUpdate as in the Android case.
            Int32 removedHeight = grpThreatDefs.Height + grpSoftwareUpdate.Height;

            // Same shift as the Android case: with this sum, the note's top moves up and its
            // height grows, keeping the bottom edge in place.
            gbSoftware.Height -= removedHeight;
            grpNote.Location = new System.Drawing.Point(grpNote.Location.X, grpNote.Location.Y - removedHeight);
            grpNote.Height += removedHeight;

            lblOsNameTitle.Text = StringResources.AgentEnvironmentTab_OsVersionLabel;   // change the Os Title description to "OS Version"

            // The Wi-Fi MAC row takes the product-name slot, which stays hidden for Mac.
            lblWiFiMacAddressTitle.Location = lblProductNameTitle.Location;
            lblWiFiMacAddress.Location = lblProductName.Location;
          }
          break;

				// Guest VMs hide the whole software group and most status rows. The note is then
				// stretched over the freed area.
				case AgentDeviceTypeEnum.HyperVGuestVM:
				{
					// We need to hide a few rows.  Last Threat Detection is not supported at guest
					// VM level.

					lblLastThreatDetection.Visible = false;
					lblLastThreatDetectionTitle.Visible = false;

					lblStatusTitle.Visible = false;
					lblStatus.Visible = false;
					lblDeviceModelTitle.Visible = true;
					lblDeviceModel.Visible = true;
					lblPolicyGUIDTitle.Visible = false;
					lblPolicyGuid.Visible = false;
					lblLastUserTitle.Visible = false;
					lblLastUser.Visible = false;
					lblAgentIpTitle.Visible = false;
					lblAgentIp.Visible = false;
					lblAgentGuidTitle.Visible = false;
					lblAgentGuid.Visible = false;
					lblDomainTitle.Visible = false;
					lblDomain.Visible = false;
					lblLanguageTitle.Visible = false;
					lblLanguage.Visible = false;
					lblAgentTypeTitle.Visible = false;
					lblAgentType.Visible = false;
					lblDeferredWorkTitle.Visible = false;
					lblDeferredWork.Visible = false;
					lblDispositioningNeededTitle.Visible = false;
					lblDispositioningNeeded.Visible = false;
					lblNeedsRebootTitle.Visible = false;
					lblNeedsReboot.Visible = false;
					lblLastScanTitle.Visible = false;
					lblLastScan.Visible = false;
					grpSoftwareUpdate.Visible = false;
					grpThreatUpdate.Visible = false;
					grpThreatDefs.Visible = false;
					// The whole software group is hidden, so its child groups are hidden with it.
					// The move and height change below only feed the note's new size and position.
					gbSoftware.Visible = false;

					lblWiFiMacAddressTitle.Visible = true;
					lblWiFiMacAddress.Visible = true;

					// Move up controls we need at the guest VM level.

					lblDateAddedTitle.Location = lblPolicyTitle.Location;
					lblDateAdded.Location = lblPolicy.Location;
					lblPolicyTitle.Location = lblAgentTypeTitle.Location;
					lblPolicy.Location = lblAgentType.Location;
					lblOsNameTitle.Location = lblLanguageTitle.Location;
					lblOsName.Location = lblLanguage.Location;
					lblLastContactTitle.Location = lblStatusTitle.Location;
					lblLastContact.Location = lblStatus.Location;
					lblLastThreatDetectionTitle.Location = lblDeferredWorkTitle.Location;
					lblLastThreatDetection.Location = lblDeferredWork.Location;
					// This reads lblLastThreatDetectionTitle after it was moved just above, so it
					// lands in the deferred-work slot that the hidden threat-detection row would
					// have used. Reordering these lines changes the target.
					lblUpdatedDataLastTitle.Location = lblLastThreatDetectionTitle.Location;
					lblUpdatedDataLast.Location = lblLastThreatDetection.Location;
					lblUpdatedDataLastTitle.Text = StringResources.AgentEnvironmentTab_LastRefreshed; // change the label title to "Last Refreshed"

					// Fix location of grpThreatDefs.  Its location will be exact the same as grpSoftwareUpdate.

					grpThreatDefs.Location = grpSoftwareUpdate.Location;

					// Sum of all three child group heights. It is taken off gbSoftware only after
					// the note has read the full height.
					Int32 removedHeight = grpThreatDefs.Height + grpSoftwareUpdate.Height + grpThreatUpdate.Height;

					// The note grows by the software group's height plus the gap between the two
					// groups. Example: software at Y 200, height 150, note at Y 360 gives 150 +
					// (360 - 350) = 160. This must run before gbSoftware.Height changes below,
					// because it reads that height.
					grpNote.Height += (gbSoftware.Height + (grpNote.Location.Y - (gbSoftware.Location.Y + gbSoftware.Height)));


					gbSoftware.Height -= removedHeight;
					// The note is placed at the software group's top, so it covers the space of
					// the hidden gbSoftware. With the numbers above, the note starts at Y 200 and
					// its bottom edge stays where it was.
					grpNote.Location = new System.Drawing.Point(grpNote.Location.X, gbSoftware.Location.Y);

					lblOsNameTitle.Text = StringResources.AgentEnvironmentTab_OsVersionLabel;   // change the Os Title description to "OS Version"

					// In this layout, the model-number row shows the OS code and the product-name
					// row shows the domain.
					lblModelNumber.Text = agent.AGENTOSCODE;

					lblProductName.Text = agent.AGENTDOMAIN;

				}
				break;
			}

			// Runs after the device-type pass, so a VM role's visibility and moves override
			// whatever the device-type case set for the same labels.
			SetVisibilityForHyperV((VMRoleEnum)agent.VMROLE);
			// From here on, refreshes only rewrite label text. The layout stays as the first
			// agent's device type and role left it.
			_NeedToMoveControls = false;
		}

		/// <summary>
		/// Second layout pass, keyed on virtualization role. Standard agents and unknown roles
		/// leave the device-type layout as it is.
		/// </summary>
		private void SetVisibilityForHyperV(VMRoleEnum VMRole)
		{
			// Stays 0 for the roles that do not compact, so nothing moves for them.
			Int32 heightToRemove = 0;

			switch (VMRole)
			{
				// Standard agents keep whatever the device-type case left.
				case VMRoleEnum.StandardAgent:
					break;

				// Guest roles hide the definition-check row and both update groups, then pack
				// gbSoftware the same way.
				case VMRoleEnum.HyperV_VM:
				case VMRoleEnum.GuestDesktop:
					lblLastThreatDatabaseCheckTitle.Visible = false;
					lblLastThreatDatabaseCheck.Visible = false;

					grpSoftwareUpdate.Visible = false;
					grpThreatUpdate.Visible = false;

					// Same compaction as the device-type cases: threat definitions move into the
					// software-update slot and the note takes up the freed height.
					grpThreatDefs.Location = grpSoftwareUpdate.Location;

					// Example: threat definitions 50 high and software update 40 give 90.
					// gbSoftware shrinks by 90, and the note moves up 90 and grows by 90. This
					// adds to any shift already made by the device-type case, because both read
					// current positions.
					heightToRemove = grpThreatDefs.Height + grpSoftwareUpdate.Height;
					gbSoftware.Height -= heightToRemove;
					grpNote.Location = new System.Drawing.Point(grpNote.Location.X, grpNote.Location.Y - heightToRemove);
					grpNote.Height += heightToRemove;
					break;

				case VMRoleEnum.HyperV_Host:
				case VMRoleEnum.HostDesktop:
					// Both host roles get the same host layout. No height or group size changes
					// here, only row moves and visibility.
					SetVMLableFormatting();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Host layout. It hides the per-agent policy, language and update rows, shows the host
		/// name and host version rows, and moves the remaining rows into the freed slots.
		/// </summary>
		void SetVMLableFormatting()
		{

			// all rows for hosts are revised and will have a host name title and host name labels.

			lblHostNameTitle.Visible = true;
			// Host name text was set in RefreshControlData only for these two roles, which are the
			// roles that reach this method.
			lblHostName.Visible = true;

			lblAgentTypeTitle.Visible = false;
			lblAgentType.Visible = false;
			// Domain takes the language slot, agent GUID the policy slot, and IP the device-model
			// slot. The rows in those slots are hidden below, so they do not overlap. Device model
			// itself is not hidden here.
			lblDomainTitle.Location = lblLanguageTitle.Location;
			lblDomain.Location = lblLanguage.Location;
			lblAgentGuidTitle.Location = lblPolicyTitle.Location;
			lblAgentGuid.Location = lblPolicy.Location;
			lblAgentIpTitle.Location = lblDeviceModelTitle.Location;
			lblAgentIp.Location = lblDeviceModel.Location;

			// OS takes the product-name slot and date added the model-number slot, and both of
			// those rows are hidden below.
			lblOsNameTitle.Location = lblProductNameTitle.Location;
			lblOsName.Location = lblProductName.Location;

			lblDateAddedTitle.Location = lblModelNumberTitle.Location;
			lblDateAdded.Location = lblModelNumber.Location;

			lblLanguageTitle.Visible = false;
			lblLanguage.Visible = false;
			lblPolicyTitle.Visible = false;
			lblPolicy.Visible = false;
			lblPolicyGUIDTitle.Visible = false;
			lblPolicyGuid.Visible = false;
			lblProductNameTitle.Visible = false;
			lblProductName.Visible = false;
			lblModelNumberTitle.Visible = false;
			lblModelNumber.Visible = false;
			lblLastUserTitle.Visible = false;
			lblLastUser.Visible = false;

			// Status is shown again even where a device-type case hid it, because this pass runs
			// last.
			lblStatus.Visible = true;
			lblStatusTitle.Visible = true;

			// Move up and fill in the gap for the Last Threat Detection and Needs Reboot labels.

			lblLastScanTitle.Location = lblLastContactTitle.Location;
			lblLastScan.Location = lblLastContact.Location;
			// This reads lblLastContact's position before lblLastContact is moved below. Threat
			// detection takes over the last-contact slot.
			lblLastThreatDetectionTitle.Location = lblLastContactTitle.Location;
			lblLastThreatDetection.Location = lblLastContact.Location;

			// This move comes after threat detection has read last contact's old slot. Running it
			// first would send threat detection to the dispositioning slot instead.
			lblLastContactTitle.Location = lblDispositioningNeededTitle.Location;
			lblLastContact.Location = lblDispositioningNeeded.Location;

			// lblLastScan was placed at the last-contact slot above and is moved again here to the
			// needs-reboot slot, so only this second position takes effect.
			lblLastScan.Location = lblNeedsReboot.Location;
			lblLastScanTitle.Location = lblNeedsRebootTitle.Location;

			lblDispositioningNeeded.Visible = false;
			lblDispositioningNeededTitle.Visible = false;
			lblNeedsReboot.Visible = false;
			lblNeedsRebootTitle.Visible = false;

			// Updated-at is hidden for hosts, so whatever position the device-type case gave it no
			// longer matters.
			lblUpdatedDataLastTitle.Visible = false;
			lblUpdatedDataLast.Visible = false;

			// for hosts we don't think it is realistic to show the Agent Software Version or the threat definitions
			// so we will hide it.  Same for Last Threat Definition check and threat update available


			lblAgentSoftwareVersionTitle.Visible = false;
			lblAgentSoftwareVersion.Visible = false;

			// Host software and threat DB version rows replace the agent software version row.
			lblHostSoftwareVersionTitle.Visible = true;
			lblHostSoftwareVersion.Visible = true;
			lblHostThreatDBVersionTitle.Visible = true;
			lblHostThreatDBVersion.Visible = true;

			// All three child groups inside gbSoftware are hidden for hosts, but gbSoftware keeps
			// its height, so the note does not move.
			grpSoftwareUpdate.Visible = false;
			grpThreatDefs.Visible = false;
			grpThreatUpdate.Visible = false;
		}

		// Event Handlers
		private void AgentEnvironmentTab_MouseUp(object sender, MouseEventArgs e)
		{
			// Only right-clicks open the menu, and only when a menu has been supplied.
			if (e.Button == MouseButtons.Right && GridPopupMenu != null)
			{
				// The click handler is attached each time the menu opens and removed at CloseUp.
				// This keeps one click from running the refresh several times.
				GridPopupMenu.CloseUp += GridPopupMenu_CloseUp;

				// The popup menu is assigned from outside, so every link outside the Refresh
				// category is hidden while this tab shows it.
				foreach (BarItemLink barItemLink in GridPopupMenu.ItemLinks)
				{
					// Links are matched by the category's Name and the item's Name as plain
					// strings. Renaming either in the menu setup stops the match.
					if (barItemLink.Item.Category.Name == "Refresh")
					{
						barItemLink.Visible = true;

						switch (barItemLink.Item.Name)
						{
							case "barRefresh":
								// Refresh is enabled only when the license's NotJunkLicense flag
								// is true.
								barItemLink.Item.Enabled = SALC.VssLicense.NotJunkLicense;
								// Adds RefreshClick to the shared bar item itself, so it fires for
								// that item from wherever the menu is shown until CloseUp removes
								// it.
								barItemLink.Item.ItemClick += RefreshClick;
								break;
						}
					}
					else
					{
						// Hidden links are not restored at CloseUp, so whoever shows the menu next
						// has to set visibility again.
						barItemLink.Visible = false;
					}
				}

				// Opens at the current cursor position in screen coordinates.
				GridPopupMenu.ShowPopup(Control.MousePosition);
			}
		}

		/// <summary>
		/// Detaches what the MouseUp handler attached, so the next open starts with a single
		/// subscription.
		/// </summary>
		private void GridPopupMenu_CloseUp(object sender, EventArgs e)
		{
			if (GridPopupMenu != null)
			{
				// Removes itself first, so each open adds exactly one CloseUp handler and one
				// matching removal.
				GridPopupMenu.CloseUp -= GridPopupMenu_CloseUp;

				foreach (BarItemLink barItemLink in GridPopupMenu.ItemLinks)
				{
					if (barItemLink.Item.Category.Name == "Refresh")
					{
						switch (barItemLink.Item.Name)
						{
							case "barRefresh":
								// Removes the RefreshClick handler added when the menu opened.
								// Link visibility is left as the MouseUp handler set it.
								barItemLink.Item.ItemClick -= RefreshClick;
								break;
						}
					}
				}
			}
		}

		private void RefreshClick(object sender, ItemClickEventArgs e)
		{
			// Same path as F5: a full RefreshControlData, which rewrites label text and skips
			// layout once the flag has been cleared.
			RefreshControlData();
		}

		/// <summary>
		/// F5 refreshes the tab. The handler is wired to this control's KeyUp.
		/// </summary>
		private void LastScanSummaryTab_KeyUp(object sender, KeyEventArgs e)
		{
			// KeyData includes modifier keys, so only F5 alone matches. For example, Ctrl+F5 has a
			// different KeyData and does nothing.
			if (e.KeyData == Keys.F5)
			{
				RefreshControlData();
			}
		}

		/// <summary>
		/// Disposes designer components, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on an explicit dispose and only when the container was
			// created.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree. Each control's text, position and size come from resources
		/// through ApplyResources, and the layout passes later shift them. MouseUp is wired to the
		/// tab, the groups and many labels, so right-clicking most of the surface opens the menu.
		/// KeyUp goes to the F5 handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentEnvironmentTab));
			this.lblAgentName = new LabelControl();
			this.grpEnvironment = new GroupControl();
			this.lblWiFiMacAddress = new LabelControl();
			this.lblWiFiMacAddressTitle = new LabelControl();
			this.lblModelNumber = new LabelControl();
			this.lblModelNumberTitle = new LabelControl();
			this.lblProductName = new LabelControl();
			this.lblProductNameTitle = new LabelControl();
			this.lblDeviceModel = new LabelControl();
			this.lblDeviceModelTitle = new LabelControl();
			this.lblLanguage = new LabelControl();
			this.lblLanguageTitle = new LabelControl();
			this.lblAgentType = new LabelControl();
			this.lblAgentTypeTitle = new LabelControl();
			this.lblPolicy = new LabelControl();
			this.lblAgentIp = new LabelControl();
			this.lblDateAdded = new LabelControl();
			this.lblLastUser = new LabelControl();
			this.lblPolicyGuid = new LabelControl();
			this.lblOsName = new LabelControl();
			this.lblAgentGuid = new LabelControl();
			this.lblDomain = new LabelControl();
			this.lblPolicyTitle = new LabelControl();
			this.lblAgentIpTitle = new LabelControl();
			this.lblDateAddedTitle = new LabelControl();
			this.lblLastUserTitle = new LabelControl();
			this.lblPolicyGUIDTitle = new LabelControl();
			this.lblOsNameTitle = new LabelControl();
			this.lblAgentGuidTitle = new LabelControl();
			this.lblDomainTitle = new LabelControl();
			this.gbStatus = new GroupControl();
			this.lblStatus = new LabelControl();
			this.lblNeedsReboot = new LabelControl();
			this.lblLastScan = new LabelControl();
			this.lblUpdatedDataLast = new LabelControl();
			this.lblLastThreatDetection = new LabelControl();
			this.lblLastContact = new LabelControl();
			this.lblDispositioningNeeded = new LabelControl();
			this.lblDeferredWork = new LabelControl();
			this.lblStatusTitle = new LabelControl();
			this.lblNeedsRebootTitle = new LabelControl();
			this.lblLastScanTitle = new LabelControl();
			this.lblUpdatedDataLastTitle = new LabelControl();
			this.lblLastThreatDetectionTitle = new LabelControl();
			this.lblLastContactTitle = new LabelControl();
			this.lblDispositioningNeededTitle = new LabelControl();
			this.lblDeferredWorkTitle = new LabelControl();
			this.gbSoftware = new GroupControl();
			this.grpThreatDefs = new GroupControl();
			this.lblLastThreatDatabaseCheck = new LabelControl();
			this.lblLastThreatDatabaseCheckTitle = new LabelControl();
			this.lblThreatDatabaseVersion = new LabelControl();
			this.labelControl39 = new LabelControl();
			this.grpThreatUpdate = new GroupControl();
			this.lblThreatUpdateAvailable = new LabelControl();
			this.labelControl40 = new LabelControl();
			this.grpSoftwareUpdate = new GroupControl();
			this.lblSoftwareUpdateAvailable = new LabelControl();
			this.lblLastSoftwareCheck = new LabelControl();
			this.labelControl34 = new LabelControl();
			this.labelControl35 = new LabelControl();
			this.lblAgentSoftwareVersion = new LabelControl();
			this.lblAgentSoftwareVersionTitle = new LabelControl();
			this.grpNote = new GroupControl();
			this.txtNote = new MemoEdit();
			this.lblHostNameTitle = new LabelControl();
			this.lblHostName = new LabelControl();
			this.lblHostSoftwareVersionTitle = new LabelControl();
			this.lblHostSoftwareVersion = new LabelControl();
			this.lblHostThreatDBVersionTitle = new LabelControl();
			this.lblHostThreatDBVersion = new LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.grpEnvironment)).BeginInit();
			this.grpEnvironment.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbStatus)).BeginInit();
			this.gbStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbSoftware)).BeginInit();
			this.gbSoftware.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpThreatDefs)).BeginInit();
			this.grpThreatDefs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpThreatUpdate)).BeginInit();
			this.grpThreatUpdate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpSoftwareUpdate)).BeginInit();
			this.grpSoftwareUpdate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpNote)).BeginInit();
			this.grpNote.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).BeginInit();
			this.SuspendLayout();
			//
			// lblAgentName
			//
			this.lblAgentName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblAgentName.Appearance.Font")));
			resources.ApplyResources(this.lblAgentName, "lblAgentName");
			this.lblAgentName.Name = "lblAgentName";
			this.lblAgentName.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// grpEnvironment
			//
			this.grpEnvironment.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpEnvironment.AppearanceCaption.Font")));
			this.grpEnvironment.AppearanceCaption.Options.UseFont = true;
			this.grpEnvironment.Controls.Add(this.lblWiFiMacAddress);
			this.grpEnvironment.Controls.Add(this.lblWiFiMacAddressTitle);
			this.grpEnvironment.Controls.Add(this.lblModelNumber);
			this.grpEnvironment.Controls.Add(this.lblModelNumberTitle);
			this.grpEnvironment.Controls.Add(this.lblProductName);
			this.grpEnvironment.Controls.Add(this.lblProductNameTitle);
			this.grpEnvironment.Controls.Add(this.lblDeviceModel);
			this.grpEnvironment.Controls.Add(this.lblDeviceModelTitle);
			this.grpEnvironment.Controls.Add(this.lblLanguage);
			this.grpEnvironment.Controls.Add(this.lblLanguageTitle);
			this.grpEnvironment.Controls.Add(this.lblAgentType);
			this.grpEnvironment.Controls.Add(this.lblAgentTypeTitle);
			this.grpEnvironment.Controls.Add(this.lblPolicy);
			this.grpEnvironment.Controls.Add(this.lblAgentIp);
			this.grpEnvironment.Controls.Add(this.lblDateAdded);
			this.grpEnvironment.Controls.Add(this.lblLastUser);
			this.grpEnvironment.Controls.Add(this.lblPolicyGuid);
			this.grpEnvironment.Controls.Add(this.lblOsName);
			this.grpEnvironment.Controls.Add(this.lblAgentGuid);
			this.grpEnvironment.Controls.Add(this.lblDomain);
			this.grpEnvironment.Controls.Add(this.lblPolicyTitle);
			this.grpEnvironment.Controls.Add(this.lblAgentIpTitle);
			this.grpEnvironment.Controls.Add(this.lblDateAddedTitle);
			this.grpEnvironment.Controls.Add(this.lblLastUserTitle);
			this.grpEnvironment.Controls.Add(this.lblPolicyGUIDTitle);
			this.grpEnvironment.Controls.Add(this.lblOsNameTitle);
			this.grpEnvironment.Controls.Add(this.lblAgentGuidTitle);
			this.grpEnvironment.Controls.Add(this.lblDomainTitle);
			this.grpEnvironment.Controls.Add(this.lblHostNameTitle);
			this.grpEnvironment.Controls.Add(this.lblHostName);
			resources.ApplyResources(this.grpEnvironment, "grpEnvironment");
			this.grpEnvironment.Name = "grpEnvironment";
			this.grpEnvironment.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblWiFiMacAddress
			//
			this.lblWiFiMacAddress.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			resources.ApplyResources(this.lblWiFiMacAddress, "lblWiFiMacAddress");
			this.lblWiFiMacAddress.Name = "lblWiFiMacAddress";
			//
			// lblWiFiMacAddressTitle
			//
			resources.ApplyResources(this.lblWiFiMacAddressTitle, "lblWiFiMacAddressTitle");
			this.lblWiFiMacAddressTitle.Name = "lblWiFiMacAddressTitle";
			//
			// lblModelNumber
			//
			resources.ApplyResources(this.lblModelNumber, "lblModelNumber");
			this.lblModelNumber.Name = "lblModelNumber";
			//
			// lblModelNumberTitle
			//
			resources.ApplyResources(this.lblModelNumberTitle, "lblModelNumberTitle");
			this.lblModelNumberTitle.Name = "lblModelNumberTitle";
			//
			// lblProductName
			//
			resources.ApplyResources(this.lblProductName, "lblProductName");
			this.lblProductName.Name = "lblProductName";
			//
			// lblProductNameTitle
			//
			resources.ApplyResources(this.lblProductNameTitle, "lblProductNameTitle");
			this.lblProductNameTitle.Name = "lblProductNameTitle";
			//
			// lblDeviceModel
			//
			resources.ApplyResources(this.lblDeviceModel, "lblDeviceModel");
			this.lblDeviceModel.Name = "lblDeviceModel";
			//
			// lblDeviceModelTitle
			//
			resources.ApplyResources(this.lblDeviceModelTitle, "lblDeviceModelTitle");
			this.lblDeviceModelTitle.Name = "lblDeviceModelTitle";
			//
			// lblLanguage
			//
			resources.ApplyResources(this.lblLanguage, "lblLanguage");
			this.lblLanguage.Name = "lblLanguage";
			//
			// lblLanguageTitle
			//
			resources.ApplyResources(this.lblLanguageTitle, "lblLanguageTitle");
			this.lblLanguageTitle.Name = "lblLanguageTitle";
			//
			// lblAgentType
			//
			resources.ApplyResources(this.lblAgentType, "lblAgentType");
			this.lblAgentType.Name = "lblAgentType";
			//
			// lblAgentTypeTitle
			//
			resources.ApplyResources(this.lblAgentTypeTitle, "lblAgentTypeTitle");
			this.lblAgentTypeTitle.Name = "lblAgentTypeTitle";
			//
			// lblPolicy
			//
			resources.ApplyResources(this.lblPolicy, "lblPolicy");
			this.lblPolicy.Name = "lblPolicy";
			this.lblPolicy.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblAgentIp
			//
			resources.ApplyResources(this.lblAgentIp, "lblAgentIp");
			this.lblAgentIp.Name = "lblAgentIp";
			this.lblAgentIp.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblDateAdded
			//
			resources.ApplyResources(this.lblDateAdded, "lblDateAdded");
			this.lblDateAdded.Name = "lblDateAdded";
			this.lblDateAdded.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblLastUser
			//
			resources.ApplyResources(this.lblLastUser, "lblLastUser");
			this.lblLastUser.Name = "lblLastUser";
			this.lblLastUser.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblPolicyGuid
			//
			resources.ApplyResources(this.lblPolicyGuid, "lblPolicyGuid");
			this.lblPolicyGuid.Name = "lblPolicyGuid";
			this.lblPolicyGuid.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblOsName
			//
			this.lblOsName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			resources.ApplyResources(this.lblOsName, "lblOsName");
			this.lblOsName.Name = "lblOsName";
			this.lblOsName.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblAgentGuid
			//
			resources.ApplyResources(this.lblAgentGuid, "lblAgentGuid");
			this.lblAgentGuid.Name = "lblAgentGuid";
			this.lblAgentGuid.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblDomain
			//
			resources.ApplyResources(this.lblDomain, "lblDomain");
			this.lblDomain.Name = "lblDomain";
			this.lblDomain.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblPolicyTitle
			//
			resources.ApplyResources(this.lblPolicyTitle, "lblPolicyTitle");
			this.lblPolicyTitle.Name = "lblPolicyTitle";
			this.lblPolicyTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblAgentIpTitle
			//
			resources.ApplyResources(this.lblAgentIpTitle, "lblAgentIpTitle");
			this.lblAgentIpTitle.Name = "lblAgentIpTitle";
			this.lblAgentIpTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblDateAddedTitle
			//
			resources.ApplyResources(this.lblDateAddedTitle, "lblDateAddedTitle");
			this.lblDateAddedTitle.Name = "lblDateAddedTitle";
			this.lblDateAddedTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblLastUserTitle
			//
			resources.ApplyResources(this.lblLastUserTitle, "lblLastUserTitle");
			this.lblLastUserTitle.Name = "lblLastUserTitle";
			this.lblLastUserTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblPolicyGUIDTitle
			//
			resources.ApplyResources(this.lblPolicyGUIDTitle, "lblPolicyGUIDTitle");
			this.lblPolicyGUIDTitle.Name = "lblPolicyGUIDTitle";
			this.lblPolicyGUIDTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblOsNameTitle
			//
			resources.ApplyResources(this.lblOsNameTitle, "lblOsNameTitle");
			this.lblOsNameTitle.Name = "lblOsNameTitle";
			this.lblOsNameTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblAgentGuidTitle
			//
			resources.ApplyResources(this.lblAgentGuidTitle, "lblAgentGuidTitle");
			this.lblAgentGuidTitle.Name = "lblAgentGuidTitle";
			this.lblAgentGuidTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblDomainTitle
			//
			resources.ApplyResources(this.lblDomainTitle, "lblDomainTitle");
			this.lblDomainTitle.Name = "lblDomainTitle";
			this.lblDomainTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// gbStatus
			//
			this.gbStatus.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("gbStatus.AppearanceCaption.Font")));
			this.gbStatus.AppearanceCaption.Options.UseFont = true;
			this.gbStatus.Controls.Add(this.lblStatus);
			this.gbStatus.Controls.Add(this.lblNeedsReboot);
			this.gbStatus.Controls.Add(this.lblLastScan);
			this.gbStatus.Controls.Add(this.lblUpdatedDataLast);
			this.gbStatus.Controls.Add(this.lblLastThreatDetection);
			this.gbStatus.Controls.Add(this.lblLastContact);
			this.gbStatus.Controls.Add(this.lblDispositioningNeeded);
			this.gbStatus.Controls.Add(this.lblDeferredWork);
			this.gbStatus.Controls.Add(this.lblStatusTitle);
			this.gbStatus.Controls.Add(this.lblNeedsRebootTitle);
			this.gbStatus.Controls.Add(this.lblLastScanTitle);
			this.gbStatus.Controls.Add(this.lblUpdatedDataLastTitle);
			this.gbStatus.Controls.Add(this.lblLastThreatDetectionTitle);
			this.gbStatus.Controls.Add(this.lblLastContactTitle);
			this.gbStatus.Controls.Add(this.lblDispositioningNeededTitle);
			this.gbStatus.Controls.Add(this.lblDeferredWorkTitle);
			resources.ApplyResources(this.gbStatus, "gbStatus");
			this.gbStatus.Name = "gbStatus";
			this.gbStatus.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblStatus
			//
			resources.ApplyResources(this.lblStatus, "lblStatus");
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblNeedsReboot
			//
			resources.ApplyResources(this.lblNeedsReboot, "lblNeedsReboot");
			this.lblNeedsReboot.Name = "lblNeedsReboot";
			this.lblNeedsReboot.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblLastScan
			//
			resources.ApplyResources(this.lblLastScan, "lblLastScan");
			this.lblLastScan.Name = "lblLastScan";
			this.lblLastScan.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblUpdatedDataLast
			//
			resources.ApplyResources(this.lblUpdatedDataLast, "lblUpdatedDataLast");
			this.lblUpdatedDataLast.Name = "lblUpdatedDataLast";
			this.lblUpdatedDataLast.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblLastThreatDetection
			//
			resources.ApplyResources(this.lblLastThreatDetection, "lblLastThreatDetection");
			this.lblLastThreatDetection.Name = "lblLastThreatDetection";
			this.lblLastThreatDetection.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblLastContact
			//
			resources.ApplyResources(this.lblLastContact, "lblLastContact");
			this.lblLastContact.Name = "lblLastContact";
			this.lblLastContact.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblDispositioningNeeded
			//
			resources.ApplyResources(this.lblDispositioningNeeded, "lblDispositioningNeeded");
			this.lblDispositioningNeeded.Name = "lblDispositioningNeeded";
			this.lblDispositioningNeeded.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblDeferredWork
			//
			resources.ApplyResources(this.lblDeferredWork, "lblDeferredWork");
			this.lblDeferredWork.Name = "lblDeferredWork";
			this.lblDeferredWork.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblStatusTitle
			//
			resources.ApplyResources(this.lblStatusTitle, "lblStatusTitle");
			this.lblStatusTitle.Name = "lblStatusTitle";
			this.lblStatusTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblNeedsRebootTitle
			//
			resources.ApplyResources(this.lblNeedsRebootTitle, "lblNeedsRebootTitle");
			this.lblNeedsRebootTitle.Name = "lblNeedsRebootTitle";
			this.lblNeedsRebootTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblLastScanTitle
			//
			resources.ApplyResources(this.lblLastScanTitle, "lblLastScanTitle");
			this.lblLastScanTitle.Name = "lblLastScanTitle";
			this.lblLastScanTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblUpdatedDataLastTitle
			//
			resources.ApplyResources(this.lblUpdatedDataLastTitle, "lblUpdatedDataLastTitle");
			this.lblUpdatedDataLastTitle.Name = "lblUpdatedDataLastTitle";
			this.lblUpdatedDataLastTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblLastThreatDetectionTitle
			//
			resources.ApplyResources(this.lblLastThreatDetectionTitle, "lblLastThreatDetectionTitle");
			this.lblLastThreatDetectionTitle.Name = "lblLastThreatDetectionTitle";
			this.lblLastThreatDetectionTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblLastContactTitle
			//
			resources.ApplyResources(this.lblLastContactTitle, "lblLastContactTitle");
			this.lblLastContactTitle.Name = "lblLastContactTitle";
			this.lblLastContactTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblDispositioningNeededTitle
			//
			resources.ApplyResources(this.lblDispositioningNeededTitle, "lblDispositioningNeededTitle");
			this.lblDispositioningNeededTitle.Name = "lblDispositioningNeededTitle";
			this.lblDispositioningNeededTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblDeferredWorkTitle
			//
			resources.ApplyResources(this.lblDeferredWorkTitle, "lblDeferredWorkTitle");
			this.lblDeferredWorkTitle.Name = "lblDeferredWorkTitle";
			this.lblDeferredWorkTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// gbSoftware
			//
			this.gbSoftware.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("gbSoftware.AppearanceCaption.Font")));
			this.gbSoftware.AppearanceCaption.Options.UseFont = true;
			this.gbSoftware.Controls.Add(this.lblHostThreatDBVersion);
			this.gbSoftware.Controls.Add(this.lblHostThreatDBVersionTitle);
			this.gbSoftware.Controls.Add(this.grpThreatDefs);
			this.gbSoftware.Controls.Add(this.grpThreatUpdate);
			this.gbSoftware.Controls.Add(this.grpSoftwareUpdate);
			this.gbSoftware.Controls.Add(this.lblAgentSoftwareVersion);
			this.gbSoftware.Controls.Add(this.lblAgentSoftwareVersionTitle);
			this.gbSoftware.Controls.Add(this.lblHostSoftwareVersion);
			this.gbSoftware.Controls.Add(this.lblHostSoftwareVersionTitle);
			resources.ApplyResources(this.gbSoftware, "gbSoftware");
			this.gbSoftware.Name = "gbSoftware";
			this.gbSoftware.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// grpThreatDefs
			//
			this.grpThreatDefs.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpThreatDefs.Appearance.BackColor")));
			this.grpThreatDefs.Appearance.Options.UseBackColor = true;
			this.grpThreatDefs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.grpThreatDefs.Controls.Add(this.lblLastThreatDatabaseCheck);
			this.grpThreatDefs.Controls.Add(this.lblLastThreatDatabaseCheckTitle);
			this.grpThreatDefs.Controls.Add(this.lblThreatDatabaseVersion);
			this.grpThreatDefs.Controls.Add(this.labelControl39);
			resources.ApplyResources(this.grpThreatDefs, "grpThreatDefs");
			this.grpThreatDefs.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grpThreatDefs.Name = "grpThreatDefs";
			this.grpThreatDefs.ShowCaption = false;
			//
			// lblLastThreatDatabaseCheck
			//
			resources.ApplyResources(this.lblLastThreatDatabaseCheck, "lblLastThreatDatabaseCheck");
			this.lblLastThreatDatabaseCheck.Name = "lblLastThreatDatabaseCheck";
			//
			// lblLastThreatDatabaseCheckTitle
			//
			resources.ApplyResources(this.lblLastThreatDatabaseCheckTitle, "lblLastThreatDatabaseCheckTitle");
			this.lblLastThreatDatabaseCheckTitle.Name = "lblLastThreatDatabaseCheckTitle";
			//
			// lblThreatDatabaseVersion
			//
			resources.ApplyResources(this.lblThreatDatabaseVersion, "lblThreatDatabaseVersion");
			this.lblThreatDatabaseVersion.Name = "lblThreatDatabaseVersion";
			//
			// labelControl39
			//
			resources.ApplyResources(this.labelControl39, "labelControl39");
			this.labelControl39.Name = "labelControl39";
			//
			// grpThreatUpdate
			//
			this.grpThreatUpdate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.grpThreatUpdate.Controls.Add(this.lblThreatUpdateAvailable);
			this.grpThreatUpdate.Controls.Add(this.labelControl40);
			resources.ApplyResources(this.grpThreatUpdate, "grpThreatUpdate");
			this.grpThreatUpdate.Name = "grpThreatUpdate";
			this.grpThreatUpdate.ShowCaption = false;
			//
			// lblThreatUpdateAvailable
			//
			resources.ApplyResources(this.lblThreatUpdateAvailable, "lblThreatUpdateAvailable");
			this.lblThreatUpdateAvailable.Name = "lblThreatUpdateAvailable";
			//
			// labelControl40
			//
			resources.ApplyResources(this.labelControl40, "labelControl40");
			this.labelControl40.Name = "labelControl40";
			//
			// grpSoftwareUpdate
			//
			this.grpSoftwareUpdate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.grpSoftwareUpdate.Controls.Add(this.lblSoftwareUpdateAvailable);
			this.grpSoftwareUpdate.Controls.Add(this.lblLastSoftwareCheck);
			this.grpSoftwareUpdate.Controls.Add(this.labelControl34);
			this.grpSoftwareUpdate.Controls.Add(this.labelControl35);
			resources.ApplyResources(this.grpSoftwareUpdate, "grpSoftwareUpdate");
			this.grpSoftwareUpdate.Name = "grpSoftwareUpdate";
			this.grpSoftwareUpdate.ShowCaption = false;
			//
			// lblSoftwareUpdateAvailable
			//
			resources.ApplyResources(this.lblSoftwareUpdateAvailable, "lblSoftwareUpdateAvailable");
			this.lblSoftwareUpdateAvailable.Name = "lblSoftwareUpdateAvailable";
			//
			// lblLastSoftwareCheck
			//
			resources.ApplyResources(this.lblLastSoftwareCheck, "lblLastSoftwareCheck");
			this.lblLastSoftwareCheck.Name = "lblLastSoftwareCheck";
			//
			// labelControl34
			//
			resources.ApplyResources(this.labelControl34, "labelControl34");
			this.labelControl34.Name = "labelControl34";
			//
			// labelControl35
			//
			resources.ApplyResources(this.labelControl35, "labelControl35");
			this.labelControl35.Name = "labelControl35";
			//
			// lblAgentSoftwareVersion
			//
			resources.ApplyResources(this.lblAgentSoftwareVersion, "lblAgentSoftwareVersion");
			this.lblAgentSoftwareVersion.Name = "lblAgentSoftwareVersion";
			this.lblAgentSoftwareVersion.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// lblAgentSoftwareVersionTitle
			//
			resources.ApplyResources(this.lblAgentSoftwareVersionTitle, "lblAgentSoftwareVersionTitle");
			this.lblAgentSoftwareVersionTitle.Name = "lblAgentSoftwareVersionTitle";
			this.lblAgentSoftwareVersionTitle.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			//
			// grpNote
			//
			this.grpNote.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpNote.AppearanceCaption.Font")));
			this.grpNote.AppearanceCaption.Options.UseFont = true;
			this.grpNote.Controls.Add(this.txtNote);
			resources.ApplyResources(this.grpNote, "grpNote");
			this.grpNote.Name = "grpNote";
			//
			// txtNote
			//
			resources.ApplyResources(this.txtNote, "txtNote");
			this.txtNote.Name = "txtNote";
			this.txtNote.Properties.NullValuePrompt = resources.GetString("txtNote.Properties.NullValuePrompt");
			this.txtNote.Properties.ReadOnly = true;
			//
			// lblHostNameTitle
			//
			resources.ApplyResources(this.lblHostNameTitle, "lblHostNameTitle");
			this.lblHostNameTitle.Name = "lblHostNameTitle";
			//
			// lblHostName
			//
			resources.ApplyResources(this.lblHostName, "lblHostName");
			this.lblHostName.Name = "lblHostName";
			//
			// lblHostSoftwareVersionTitle
			//
			resources.ApplyResources(this.lblHostSoftwareVersionTitle, "lblHostSoftwareVersionTitle");
			this.lblHostSoftwareVersionTitle.Name = "lblHostSoftwareVersionTitle";
			//
			// lblHostSoftwareVersion
			//
			resources.ApplyResources(this.lblHostSoftwareVersion, "lblHostSoftwareVersion");
			this.lblHostSoftwareVersion.Name = "lblHostSoftwareVersion";
			//
			// lblHostThreatDBVersionTitle
			//
			resources.ApplyResources(this.lblHostThreatDBVersionTitle, "lblHostThreatDBVersionTitle");
			this.lblHostThreatDBVersionTitle.Name = "lblHostThreatDBVersionTitle";
			//
			// lblHostThreatDBVersion
			//
			resources.ApplyResources(this.lblHostThreatDBVersion, "lblHostThreatDBVersion");
			this.lblHostThreatDBVersion.Name = "lblHostThreatDBVersion";
			//
			// AgentEnvironmentTab
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.grpNote);
			this.Controls.Add(this.gbSoftware);
			this.Controls.Add(this.gbStatus);
			this.Controls.Add(this.grpEnvironment);
			this.Controls.Add(this.lblAgentName);
			this.Name = "AgentEnvironmentTab";
			this.KeyUp += new KeyEventHandler(this.LastScanSummaryTab_KeyUp);
			this.MouseUp += new MouseEventHandler(this.AgentEnvironmentTab_MouseUp);
			((System.ComponentModel.ISupportInitialize)(this.grpEnvironment)).EndInit();
			this.grpEnvironment.ResumeLayout(false);
			this.grpEnvironment.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbStatus)).EndInit();
			this.gbStatus.ResumeLayout(false);
			this.gbStatus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbSoftware)).EndInit();
			this.gbSoftware.ResumeLayout(false);
			this.gbSoftware.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpThreatDefs)).EndInit();
			this.grpThreatDefs.ResumeLayout(false);
			this.grpThreatDefs.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpThreatUpdate)).EndInit();
			this.grpThreatUpdate.ResumeLayout(false);
			this.grpThreatUpdate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpSoftwareUpdate)).EndInit();
			this.grpSoftwareUpdate.ResumeLayout(false);
			this.grpSoftwareUpdate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpNote)).EndInit();
			this.grpNote.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
