/*
 * Shows one agent's last scan in three parts: the last detection date for each severity level, the
 * threat counts of the last scan, and scanned/found counts per object category. The host sets SALC
 * and AgentGuid, and optionally GridPopupMenu, then calls RefreshControlData. That method copies
 * the agent record from SALC.Agents into the labels, then collapses rows for network devices by
 * moving labels inside gbLastScanSummary. A refresh can also come from F5 or from the Refresh item
 * of the shared grid popup menu. That menu's handlers are attached when it opens and removed when
 * it closes.
 */
using Enterprise.Arsenal;
using Enterprise.Logging;
using System;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Foundation;

namespace Enterprise.Console.UI.AgentGrid
{
	/// <summary>
	/// Docked to fill its parent. Apart from the three settable properties, all displayed state
	/// lives in the label texts and in the label positions and visibility.
	/// </summary>
	public class LastScanSummaryTab : XtraUserControl, IAgentTabPage
	{
		private IContainer components;

		private LabelControl lblAgentName;

		private GroupControl gbLastSeverityLevelDetection;

		private LabelControl lblLastElevatedDetection;

		private LabelControl lblLastLowDetection;

		private LabelControl lblLastModerateDetection;

		private LabelControl lblLastHighDetection;

		private LabelControl lblLastSevereDetection;

		/// <summary>
		/// Static captions of the severity-detection group. Their text and fonts come only from
		/// resources; no code here changes them.
		/// </summary>
		private LabelControl labelControl10;

		private LabelControl labelControl11;

		private LabelControl labelControl12;

		private LabelControl labelControl13;

		private LabelControl labelControl14;

		private GroupControl gbLastScanSummary;

		private LabelControl lblScanDate;

		private LabelControl lblThreatsFound;

		private LabelControl lblHighFound;

		private LabelControl lblModerateFound;

		private LabelControl lblElevatedFound;

		private LabelControl lblSevereFound;

		private LabelControl lblHighestRisk;

		private LabelControl lblDuration;

		private LabelControl lblLowFound;

		/// <summary>
		/// Static captions inside gbLastScanSummary. They are never hidden, but HideControl moves
		/// any of them that lies below a hidden row.
		/// </summary>
		private LabelControl labelControl42;

		private LabelControl labelControl43;

		private LabelControl labelControl44;

		private LabelControl labelControl45;

		private LabelControl labelControl46;

		private LabelControl labelControl47;

		private LabelControl labelControl48;

		private LabelControl labelControl49;

		private LabelControl lblDurationLabel;

		/// <summary>
		/// A captionless group with no children inside gbLastScanSummary. Like every child of that
		/// group, it is shifted by HideControl when it lies below a hidden row.
		/// </summary>
		private GroupControl groupControl1;

		private LabelControl lblTotalFound;

		private LabelControl lblRegistryFound;

		private LabelControl lblCookiesFound;

		private LabelControl lblRootkitsFound;

		private LabelControl lblArchiveMembersFound;

		private LabelControl lblFilesFound;

		private LabelControl lblProcessesFound;

		private LabelControl labelControl74;

		private LabelControl lblTotalScanned;

		private LabelControl lblRegistryScanned;

		private LabelControl lblCookiesScanned;

		private LabelControl lblRootkitsScanned;

		private LabelControl lblArchiveMembersScanned;

		private LabelControl lblFilesScanned;

		private LabelControl lblProcessesScanned;

		private LabelControl labelControl66;

		/// <summary>
		/// Row titles, passed to HideControl as titleLabel. Each title's current Y decides which
		/// controls move up.
		/// </summary>
		private LabelControl lblTotalLabel;

		private LabelControl lblRegistryLabel;

		private LabelControl lblCookiesLabel;

		private LabelControl lblRootkitsLabel;

		private LabelControl lblArchiveMembersLabel;

		private LabelControl labelControl56;

		private LabelControl lblProcessesLabel;

		private LabelControl labelControl9;

		/// <summary>
		/// Key into SALC.Agents. An unknown key makes RefreshControlData a no-op.
		/// </summary>
		public string AgentGuid
		{
			get;
			set;
		}

		/// <summary>
		/// May be null. Right-clicks then do nothing, and GridPopupMenu_CloseUp checks for null as
		/// well.
		/// </summary>
		public PopupMenu GridPopupMenu
		{
			get;
			set;
		}

		/// <summary>
		/// Supplies both the agent records and the license flag read by the popup. If it is null,
		/// RefreshControlData fails inside its try block and only logs the error.
		/// </summary>
		public Arsenal.SiteAccessLayer.SiteAccessLayerClient SALC
		{
			get;
			set;
		}

		/// <summary>
		/// Fixed value; it does not depend on the agent or on device type.
		/// </summary>
		public ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
		{
			get
			{
				return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_POLICY_AGENT_DETAILS_LAST_SCAN_SUMMARY;
			}
		}

		public LastScanSummaryTab()
		{
			this.InitializeComponent();
			// Set after InitializeComponent, so it overrides any dock value applied from the
			// "$this" resources.
			this.Dock = DockStyle.Fill;
		}

		public void RefreshControlData()
		{
			// The using block disposes the WaitCursorChanger when the method leaves, including
			// after an exception was caught and logged.
			using (new WaitCursorChanger(this))
			{
				try
				{
					// If the agent is not in SALC.Agents, nothing is updated and the labels keep
					// whatever they showed before. Any exception is logged rather than raised, so
					// a failed refresh also leaves stale values on screen.
					if (this.SALC.Agents.ContainsKey(this.AgentGuid))
					{
						// The record is fetched and then mutated below, so the SCANELAPSEDSECONDS
						// clamp lands in the shared agent collection.
						Arsenal.Agent.AgentData agentData = this.SALC.Agents[this.AgentGuid];
						this.lblAgentName.Text = agentData.AGENTNAME;
						this.lblLastSevereDetection.Text = Utility.GetDateOrNever(agentData.LASTSEVEREDETECTIONAT);
						this.lblLastHighDetection.Text = Utility.GetDateOrNever(agentData.LASTHIGHDETECTIONAT);
						this.lblLastElevatedDetection.Text = Utility.GetDateOrNever(agentData.LASTELEVATEDDETECTIONAT);
						this.lblLastModerateDetection.Text = Utility.GetDateOrNever(agentData.LASTMODERATEDETECTIONAT);
						this.lblLastLowDetection.Text = Utility.GetDateOrNever(agentData.LASTLOWDETECTIONAT);
						this.lblScanDate.Text = Utility.GetDateOrNever(agentData.LASTSCANCOMPLETEAT);
						// Elapsed times of one second or less, including negative values, are
						// shown as zero. This writes back into the cached agent record, so other
						// readers of SALC.Agents see the clamped value too.
						if (agentData.SCANELAPSEDSECONDS <= 1L)
						{
							agentData.SCANELAPSEDSECONDS = 0L;
						}
						this.lblDuration.Text = Utility.ConvertTimeSpanToTotalHours(TimeSpan.FromSeconds(agentData.SCANELAPSEDSECONDS));
						this.lblHighestRisk.Text = agentData.MOSTSEVERELEVELFOUNDENUM.Description();
						// Read from its own field, not summed from the five severity counts below,
						// so the figures shown can disagree with each other.
						this.lblThreatsFound.Text = agentData.THREATSFOUNDLASTSCAN.ToString();
						this.lblSevereFound.Text = agentData.SEVERETHREATSFOUND.ToString();
						this.lblHighFound.Text = agentData.HIGHTHREATSFOUND.ToString();
						this.lblElevatedFound.Text = agentData.ELEVATEDTHREATSFOUND.ToString();
						this.lblModerateFound.Text = agentData.MODERATETHREATSFOUND.ToString();
						this.lblLowFound.Text = agentData.LOWTHREATSFOUND.ToString();
						this.lblProcessesScanned.Text = agentData.PROCESSESSCANNED.ToString();
						this.lblProcessesFound.Text = agentData.PROCESSESFOUND.ToString();
						this.lblRegistryScanned.Text = agentData.REGISTRYSCANNED.ToString();
						this.lblRegistryFound.Text = agentData.REGISTRYFOUND.ToString();
						this.lblFilesScanned.Text = agentData.FILESSCANNED.ToString();
						this.lblFilesFound.Text = agentData.FILESFOUND.ToString();
						this.lblCookiesScanned.Text = agentData.COOKIESSCANNED.ToString();
						this.lblCookiesFound.Text = agentData.COOKIESFOUND.ToString();
						this.lblArchiveMembersScanned.Text = agentData.ARCHIVESSCANNED.ToString();
						this.lblArchiveMembersFound.Text = agentData.ARCHIVESFOUND.ToString();
						this.lblRootkitsScanned.Text = agentData.ROOTKITSSCANNED.ToString();
						this.lblRootkitsFound.Text = agentData.ROOTKITSFOUND.ToString();
						// The totals are computed here from the six category counts, not read from
						// the agent record. A new category must be added to both sums and to
						// HideControlsBasedOnAgentDeviceType.
						this.lblTotalScanned.Text = (agentData.PROCESSESSCANNED + agentData.REGISTRYSCANNED + agentData.FILESSCANNED + agentData.COOKIESSCANNED + agentData.ARCHIVESSCANNED + agentData.ROOTKITSSCANNED).ToString();
						this.lblTotalFound.Text = (agentData.PROCESSESFOUND + agentData.REGISTRYFOUND + agentData.FILESFOUND + agentData.COOKIESFOUND + agentData.ARCHIVESFOUND + agentData.ROOTKITSFOUND).ToString();
						// Runs after every label text is written, so hidden labels still hold
						// current values.
						this.HideControlsBasedOnAgentDeviceType(agentData);
					}
				}
				catch (Exception exception)
				{
					// The exception object goes to the logger along with a fixed message; nothing
					// is shown to the user.
					Logger.Instance.Error(exception, "Failed to refresh agent details tab.", new object[0]);
				}
			}
		}

		/// <summary>
		/// Rows are only ever hidden, for network devices. Layout is suspended so the many row
		/// moves in HideControl are applied as one layout pass.
		/// </summary>
		private void HideControlsBasedOnAgentDeviceType(Arsenal.Agent.AgentData agent)
		{
			base.SuspendLayout();
			// Any device type other than kNetworkDevice leaves the layout exactly as it is.
			Arsenal.Data.AgentDeviceTypeEnum deviceType = (Arsenal.Data.AgentDeviceTypeEnum)agent.DEVICETYPE;
			if (deviceType == Arsenal.Data.AgentDeviceTypeEnum.kNetworkDevice)
			{
				this.HideControl(this.lblDurationLabel, null, null);
				this.HideControl(this.lblDuration, null, null);
				// Calls run in order, and each reads its title's Y after the earlier moves. The
				// files row is never hidden, which the height calculation below relies on.
				this.HideControl(this.lblProcessesLabel, this.lblProcessesFound, this.lblProcessesScanned);
				this.HideControl(this.lblRegistryLabel, this.lblRegistryFound, this.lblRegistryScanned);
				this.HideControl(this.lblCookiesLabel, this.lblCookiesFound, this.lblCookiesScanned);
				this.HideControl(this.lblArchiveMembersLabel, this.lblArchiveMembersFound, this.lblArchiveMembersScanned);
				this.HideControl(this.lblRootkitsLabel, this.lblRootkitsFound, this.lblRootkitsScanned);
				this.HideControl(this.lblTotalLabel, this.lblTotalFound, this.lblTotalScanned);
				// Once the rows are collapsed, the files row is the last one still visible. The
				// group is cut to end 22 px below it, which is one row height.
				this.gbLastScanSummary.Height = this.lblFilesScanned.Location.Y + 22;
			}
			// Passing false skips an immediate layout pass. The Location changes were already set
			// directly on the controls.
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Hides one row (title, value and optional extra column) and moves every gbLastScanSummary
		/// control lying below the title up by the row height. That is 19 px for a title-only row
		/// and 22 px for a row with a value label. Example: hiding the duration title and then the
		/// duration value moves a control at Y=100 up twice, to 62.
		/// </summary>
		private void HideControl(LabelControl titleLabel, LabelControl valueLabel, LabelControl additionalLabel)
		{
			// The Visible check makes repeated refreshes idempotent. A row already hidden is
			// skipped, so the controls below it are never shifted a second time.
			if (titleLabel.Visible)
			{
				// A title-only row is 19 px tall and a row with a value label is 22 px;
				// additionalLabel does not change the amount.
				int moveUpBy = (valueLabel == null) ? 19 : 22;
				titleLabel.Visible = false;
				if (valueLabel != null)
				{
					valueLabel.Visible = false;
				}
				if (additionalLabel != null)
				{
					additionalLabel.Visible = false;
				}
				// Only controls inside gbLastScanSummary are moved, so every row passed to this
				// method must belong to that group.
				foreach (Control control in this.gbLastScanSummary.Controls)
				{
					// The test is strictly greater, so controls at exactly the title's Y keep
					// their place. Only this row's own value and extra labels share that Y, and
					// they have just been hidden.
					if (control.Location.Y > titleLabel.Location.Y)
					{
						// Point is a struct, so Location must be assigned a new Point; changing
						// Location.Y on its own would not compile.
						control.Location = new Point(control.Location.X, control.Location.Y - moveUpBy);
					}
				}
			}
		}

		/// <summary>
		/// GridPopupMenu is shared with the agent grid. Only the items in the "Refresh" category
		/// are shown here, and every other link is hidden for this popup. InitializeComponent wires
		/// this handler to every label and group, so a right-click anywhere in the tab opens the
		/// menu.
		/// </summary>
		private void LastScanSummaryTab_MouseUp(object sender, MouseEventArgs e)
		{
			// Left and middle button releases are ignored.
			if (e.Button == MouseButtons.Right && this.GridPopupMenu != null)
			{
				// The CloseUp and ItemClick handlers are attached each time the menu opens and
				// removed in GridPopupMenu_CloseUp. Without that removal, one click would fire
				// RefreshClick once per earlier opening.
				this.GridPopupMenu.CloseUp += new EventHandler(this.GridPopupMenu_CloseUp);
				foreach (BarItemLink barItemLink in this.GridPopupMenu.ItemLinks)
				{
					if (barItemLink.Item.Category.Name == "Refresh")
					{
						barItemLink.Visible = true;
						string name = barItemLink.Item.Name;
						if (name != null && name == "barRefresh")
						{
							// Refresh is enabled only when the license reports NotJunkLicense. The
							// click handler is attached either way.
							barItemLink.Item.Enabled = this.SALC.VssLicense.NotJunkLicense;
							// The item's Enabled flag is set again on every opening, so a change
							// of license state shows the next time the menu opens.
							barItemLink.Item.ItemClick += new ItemClickEventHandler(this.RefreshClick);
						}
					}
					else
					{
						barItemLink.Visible = false;
					}
				}
				// Control.MousePosition gives screen coordinates, which ShowPopup takes.
				// e.Location would be relative to the clicked label or group.
				Point mousePosition = Control.MousePosition;
				this.GridPopupMenu.ShowPopup(mousePosition);
			}
		}

		/// <summary>
		/// Undoes the subscriptions made when the menu opened. Links hidden there are not made
		/// visible again here.
		/// </summary>
		private void GridPopupMenu_CloseUp(object sender, EventArgs e)
		{
			if (this.GridPopupMenu != null)
			{
				// A new delegate for the same target and method matches the one added on opening,
				// so this removes that subscription.
				this.GridPopupMenu.CloseUp -= new EventHandler(this.GridPopupMenu_CloseUp);
				foreach (BarItemLink barItemLink in this.GridPopupMenu.ItemLinks)
				{
					if (barItemLink.Item.Category.Name == "Refresh")
					{
						string name = barItemLink.Item.Name;
						if (name != null)
						{
							if (name == "barRefresh")
							{
								// Same matching as for CloseUp. Each opening adds one ItemClick
								// subscription, and each close removes one.
								barItemLink.Item.ItemClick -= new ItemClickEventHandler(this.RefreshClick);
							}
						}
					}
				}
			}
		}

		private void RefreshClick(object sender, ItemClickEventArgs e)
		{
			// Reloads from whatever SALC.Agents holds now; this handler does not ask SALC for
			// fresh data.
			this.RefreshControlData();
		}

		/// <summary>
		/// F5 is matched against KeyData exactly, so F5 with Shift, Ctrl or Alt held does not
		/// refresh.
		/// </summary>
		private void AgentDetailsTab_KeyUp(object sender, KeyEventArgs e)
		{
			// Attached only to the control itself in InitializeComponent, unlike MouseUp, which is
			// attached to every label and group.
			if (e.KeyData == Keys.F5)
			{
				this.RefreshControlData();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Text, sizes and every Location come from resources through ApplyResources. Those Y
		/// values are what HideControl compares, so any control added to gbLastScanSummary below a
		/// row will also be moved. lblRegistryLabel, lblCookiesLabel, lblProcessesLabel and
		/// lblDurationLabel read their fonts from resource keys under other names (labelControl52,
		/// 53, 57 and 50). Those keys must stay as they are in the resource file.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LastScanSummaryTab));
			this.lblAgentName = new LabelControl();
			this.gbLastSeverityLevelDetection = new GroupControl();
			this.lblLastElevatedDetection = new LabelControl();
			this.lblLastLowDetection = new LabelControl();
			this.lblLastModerateDetection = new LabelControl();
			this.lblLastHighDetection = new LabelControl();
			this.lblLastSevereDetection = new LabelControl();
			this.labelControl10 = new LabelControl();
			this.labelControl11 = new LabelControl();
			this.labelControl12 = new LabelControl();
			this.labelControl13 = new LabelControl();
			this.labelControl14 = new LabelControl();
			this.gbLastScanSummary = new GroupControl();
			this.labelControl9 = new LabelControl();
			this.lblTotalFound = new LabelControl();
			this.lblRegistryFound = new LabelControl();
			this.lblCookiesFound = new LabelControl();
			this.lblRootkitsFound = new LabelControl();
			this.lblArchiveMembersFound = new LabelControl();
			this.lblFilesFound = new LabelControl();
			this.lblProcessesFound = new LabelControl();
			this.labelControl74 = new LabelControl();
			this.lblTotalScanned = new LabelControl();
			this.lblRegistryScanned = new LabelControl();
			this.lblCookiesScanned = new LabelControl();
			this.lblRootkitsScanned = new LabelControl();
			this.lblArchiveMembersScanned = new LabelControl();
			this.lblFilesScanned = new LabelControl();
			this.lblProcessesScanned = new LabelControl();
			this.labelControl66 = new LabelControl();
			this.lblTotalLabel = new LabelControl();
			this.lblRegistryLabel = new LabelControl();
			this.lblCookiesLabel = new LabelControl();
			this.lblRootkitsLabel = new LabelControl();
			this.lblArchiveMembersLabel = new LabelControl();
			this.labelControl56 = new LabelControl();
			this.lblProcessesLabel = new LabelControl();
			this.groupControl1 = new GroupControl();
			this.labelControl42 = new LabelControl();
			this.labelControl43 = new LabelControl();
			this.labelControl44 = new LabelControl();
			this.labelControl45 = new LabelControl();
			this.labelControl46 = new LabelControl();
			this.labelControl47 = new LabelControl();
			this.labelControl48 = new LabelControl();
			this.labelControl49 = new LabelControl();
			this.lblDurationLabel = new LabelControl();
			this.lblLowFound = new LabelControl();
			this.lblScanDate = new LabelControl();
			this.lblThreatsFound = new LabelControl();
			this.lblHighFound = new LabelControl();
			this.lblModerateFound = new LabelControl();
			this.lblElevatedFound = new LabelControl();
			this.lblSevereFound = new LabelControl();
			this.lblHighestRisk = new LabelControl();
			this.lblDuration = new LabelControl();
			((ISupportInitialize)this.gbLastSeverityLevelDetection).BeginInit();
			this.gbLastSeverityLevelDetection.SuspendLayout();
			((ISupportInitialize)this.gbLastScanSummary).BeginInit();
			this.gbLastScanSummary.SuspendLayout();
			((ISupportInitialize)this.groupControl1).BeginInit();
			base.SuspendLayout();
			this.lblAgentName.Appearance.Font = (Font)componentResourceManager.GetObject("lblAgentName.Appearance.Font");
			componentResourceManager.ApplyResources(this.lblAgentName, "lblAgentName");
			this.lblAgentName.Name = "lblAgentName";
			this.lblAgentName.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.gbLastSeverityLevelDetection.AppearanceCaption.Font = (Font)componentResourceManager.GetObject("gbLastSeverityLevelDetection.AppearanceCaption.Font");
			this.gbLastSeverityLevelDetection.AppearanceCaption.Options.UseFont = true;
			this.gbLastSeverityLevelDetection.Controls.Add(this.lblLastElevatedDetection);
			this.gbLastSeverityLevelDetection.Controls.Add(this.lblLastLowDetection);
			this.gbLastSeverityLevelDetection.Controls.Add(this.lblLastModerateDetection);
			this.gbLastSeverityLevelDetection.Controls.Add(this.lblLastHighDetection);
			this.gbLastSeverityLevelDetection.Controls.Add(this.lblLastSevereDetection);
			this.gbLastSeverityLevelDetection.Controls.Add(this.labelControl10);
			this.gbLastSeverityLevelDetection.Controls.Add(this.labelControl11);
			this.gbLastSeverityLevelDetection.Controls.Add(this.labelControl12);
			this.gbLastSeverityLevelDetection.Controls.Add(this.labelControl13);
			this.gbLastSeverityLevelDetection.Controls.Add(this.labelControl14);
			componentResourceManager.ApplyResources(this.gbLastSeverityLevelDetection, "gbLastSeverityLevelDetection");
			this.gbLastSeverityLevelDetection.Name = "gbLastSeverityLevelDetection";
			this.gbLastSeverityLevelDetection.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblLastElevatedDetection.Appearance.Font = (Font)componentResourceManager.GetObject("lblLastElevatedDetection.Appearance.Font");
			componentResourceManager.ApplyResources(this.lblLastElevatedDetection, "lblLastElevatedDetection");
			this.lblLastElevatedDetection.Name = "lblLastElevatedDetection";
			this.lblLastElevatedDetection.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblLastLowDetection.Appearance.Font = (Font)componentResourceManager.GetObject("lblLastLowDetection.Appearance.Font");
			componentResourceManager.ApplyResources(this.lblLastLowDetection, "lblLastLowDetection");
			this.lblLastLowDetection.Name = "lblLastLowDetection";
			this.lblLastLowDetection.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblLastModerateDetection.Appearance.Font = (Font)componentResourceManager.GetObject("lblLastModerateDetection.Appearance.Font");
			componentResourceManager.ApplyResources(this.lblLastModerateDetection, "lblLastModerateDetection");
			this.lblLastModerateDetection.Name = "lblLastModerateDetection";
			this.lblLastModerateDetection.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblLastHighDetection.Appearance.Font = (Font)componentResourceManager.GetObject("lblLastHighDetection.Appearance.Font");
			componentResourceManager.ApplyResources(this.lblLastHighDetection, "lblLastHighDetection");
			this.lblLastHighDetection.Name = "lblLastHighDetection";
			this.lblLastHighDetection.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblLastSevereDetection.Appearance.Font = (Font)componentResourceManager.GetObject("lblLastSevereDetection.Appearance.Font");
			componentResourceManager.ApplyResources(this.lblLastSevereDetection, "lblLastSevereDetection");
			this.lblLastSevereDetection.Name = "lblLastSevereDetection";
			this.lblLastSevereDetection.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl10.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl10.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl10, "labelControl10");
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl11.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl11.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl11, "labelControl11");
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl12.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl12.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl12, "labelControl12");
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl13.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl13.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl13, "labelControl13");
			this.labelControl13.Name = "labelControl13";
			this.labelControl13.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl14.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl14.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl14, "labelControl14");
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.gbLastScanSummary.AppearanceCaption.Font = (Font)componentResourceManager.GetObject("gbLastScanSummary.AppearanceCaption.Font");
			this.gbLastScanSummary.AppearanceCaption.Options.UseFont = true;
			this.gbLastScanSummary.Controls.Add(this.labelControl9);
			this.gbLastScanSummary.Controls.Add(this.lblTotalFound);
			this.gbLastScanSummary.Controls.Add(this.lblRegistryFound);
			this.gbLastScanSummary.Controls.Add(this.lblCookiesFound);
			this.gbLastScanSummary.Controls.Add(this.lblRootkitsFound);
			this.gbLastScanSummary.Controls.Add(this.lblArchiveMembersFound);
			this.gbLastScanSummary.Controls.Add(this.lblFilesFound);
			this.gbLastScanSummary.Controls.Add(this.lblProcessesFound);
			this.gbLastScanSummary.Controls.Add(this.labelControl74);
			this.gbLastScanSummary.Controls.Add(this.lblTotalScanned);
			this.gbLastScanSummary.Controls.Add(this.lblRegistryScanned);
			this.gbLastScanSummary.Controls.Add(this.lblCookiesScanned);
			this.gbLastScanSummary.Controls.Add(this.lblRootkitsScanned);
			this.gbLastScanSummary.Controls.Add(this.lblArchiveMembersScanned);
			this.gbLastScanSummary.Controls.Add(this.lblFilesScanned);
			this.gbLastScanSummary.Controls.Add(this.lblProcessesScanned);
			this.gbLastScanSummary.Controls.Add(this.labelControl66);
			this.gbLastScanSummary.Controls.Add(this.lblTotalLabel);
			this.gbLastScanSummary.Controls.Add(this.lblRegistryLabel);
			this.gbLastScanSummary.Controls.Add(this.lblCookiesLabel);
			this.gbLastScanSummary.Controls.Add(this.lblRootkitsLabel);
			this.gbLastScanSummary.Controls.Add(this.lblArchiveMembersLabel);
			this.gbLastScanSummary.Controls.Add(this.labelControl56);
			this.gbLastScanSummary.Controls.Add(this.lblProcessesLabel);
			this.gbLastScanSummary.Controls.Add(this.groupControl1);
			this.gbLastScanSummary.Controls.Add(this.labelControl42);
			this.gbLastScanSummary.Controls.Add(this.labelControl43);
			this.gbLastScanSummary.Controls.Add(this.labelControl44);
			this.gbLastScanSummary.Controls.Add(this.labelControl45);
			this.gbLastScanSummary.Controls.Add(this.labelControl46);
			this.gbLastScanSummary.Controls.Add(this.labelControl47);
			this.gbLastScanSummary.Controls.Add(this.labelControl48);
			this.gbLastScanSummary.Controls.Add(this.labelControl49);
			this.gbLastScanSummary.Controls.Add(this.lblDurationLabel);
			this.gbLastScanSummary.Controls.Add(this.lblLowFound);
			this.gbLastScanSummary.Controls.Add(this.lblScanDate);
			this.gbLastScanSummary.Controls.Add(this.lblThreatsFound);
			this.gbLastScanSummary.Controls.Add(this.lblHighFound);
			this.gbLastScanSummary.Controls.Add(this.lblModerateFound);
			this.gbLastScanSummary.Controls.Add(this.lblElevatedFound);
			this.gbLastScanSummary.Controls.Add(this.lblSevereFound);
			this.gbLastScanSummary.Controls.Add(this.lblHighestRisk);
			this.gbLastScanSummary.Controls.Add(this.lblDuration);
			componentResourceManager.ApplyResources(this.gbLastScanSummary, "gbLastScanSummary");
			this.gbLastScanSummary.Name = "gbLastScanSummary";
			this.gbLastScanSummary.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			componentResourceManager.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblTotalFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblTotalFound.Appearance.Font");
			this.lblTotalFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblTotalFound, "lblTotalFound");
			this.lblTotalFound.Name = "lblTotalFound";
			this.lblTotalFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblRegistryFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblRegistryFound.Appearance.Font");
			this.lblRegistryFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblRegistryFound, "lblRegistryFound");
			this.lblRegistryFound.Name = "lblRegistryFound";
			this.lblRegistryFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblCookiesFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblCookiesFound.Appearance.Font");
			this.lblCookiesFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblCookiesFound, "lblCookiesFound");
			this.lblCookiesFound.Name = "lblCookiesFound";
			this.lblCookiesFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblRootkitsFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblRootkitsFound.Appearance.Font");
			this.lblRootkitsFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblRootkitsFound, "lblRootkitsFound");
			this.lblRootkitsFound.Name = "lblRootkitsFound";
			this.lblRootkitsFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblArchiveMembersFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblArchiveMembersFound.Appearance.Font");
			this.lblArchiveMembersFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblArchiveMembersFound, "lblArchiveMembersFound");
			this.lblArchiveMembersFound.Name = "lblArchiveMembersFound";
			this.lblArchiveMembersFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblFilesFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblFilesFound.Appearance.Font");
			this.lblFilesFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblFilesFound, "lblFilesFound");
			this.lblFilesFound.Name = "lblFilesFound";
			this.lblFilesFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblProcessesFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblProcessesFound.Appearance.Font");
			this.lblProcessesFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblProcessesFound, "lblProcessesFound");
			this.lblProcessesFound.Name = "lblProcessesFound";
			this.lblProcessesFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl74.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl74.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl74, "labelControl74");
			this.labelControl74.Name = "labelControl74";
			this.labelControl74.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblTotalScanned.Appearance.Font = (Font)componentResourceManager.GetObject("lblTotalScanned.Appearance.Font");
			this.lblTotalScanned.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblTotalScanned, "lblTotalScanned");
			this.lblTotalScanned.Name = "lblTotalScanned";
			this.lblTotalScanned.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblRegistryScanned.Appearance.Font = (Font)componentResourceManager.GetObject("lblRegistryScanned.Appearance.Font");
			this.lblRegistryScanned.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblRegistryScanned, "lblRegistryScanned");
			this.lblRegistryScanned.Name = "lblRegistryScanned";
			this.lblRegistryScanned.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblCookiesScanned.Appearance.Font = (Font)componentResourceManager.GetObject("lblCookiesScanned.Appearance.Font");
			this.lblCookiesScanned.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblCookiesScanned, "lblCookiesScanned");
			this.lblCookiesScanned.Name = "lblCookiesScanned";
			this.lblCookiesScanned.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblRootkitsScanned.Appearance.Font = (Font)componentResourceManager.GetObject("lblRootkitsScanned.Appearance.Font");
			this.lblRootkitsScanned.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblRootkitsScanned, "lblRootkitsScanned");
			this.lblRootkitsScanned.Name = "lblRootkitsScanned";
			this.lblRootkitsScanned.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblArchiveMembersScanned.Appearance.Font = (Font)componentResourceManager.GetObject("lblArchiveMembersScanned.Appearance.Font");
			this.lblArchiveMembersScanned.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblArchiveMembersScanned, "lblArchiveMembersScanned");
			this.lblArchiveMembersScanned.Name = "lblArchiveMembersScanned";
			this.lblArchiveMembersScanned.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblFilesScanned.Appearance.Font = (Font)componentResourceManager.GetObject("lblFilesScanned.Appearance.Font");
			this.lblFilesScanned.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblFilesScanned, "lblFilesScanned");
			this.lblFilesScanned.Name = "lblFilesScanned";
			this.lblFilesScanned.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblProcessesScanned.Appearance.Font = (Font)componentResourceManager.GetObject("lblProcessesScanned.Appearance.Font");
			this.lblProcessesScanned.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblProcessesScanned, "lblProcessesScanned");
			this.lblProcessesScanned.Name = "lblProcessesScanned";
			this.lblProcessesScanned.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl66.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl66.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl66, "labelControl66");
			this.labelControl66.Name = "labelControl66";
			this.labelControl66.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			componentResourceManager.ApplyResources(this.lblTotalLabel, "lblTotalLabel");
			this.lblTotalLabel.Name = "lblTotalLabel";
			this.lblTotalLabel.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblRegistryLabel.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl52.Appearance.Font");
			componentResourceManager.ApplyResources(this.lblRegistryLabel, "lblRegistryLabel");
			this.lblRegistryLabel.Name = "lblRegistryLabel";
			this.lblRegistryLabel.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblCookiesLabel.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl53.Appearance.Font");
			componentResourceManager.ApplyResources(this.lblCookiesLabel, "lblCookiesLabel");
			this.lblCookiesLabel.Name = "lblCookiesLabel";
			this.lblCookiesLabel.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			componentResourceManager.ApplyResources(this.lblRootkitsLabel, "lblRootkitsLabel");
			this.lblRootkitsLabel.Name = "lblRootkitsLabel";
			this.lblRootkitsLabel.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			componentResourceManager.ApplyResources(this.lblArchiveMembersLabel, "lblArchiveMembersLabel");
			this.lblArchiveMembersLabel.Name = "lblArchiveMembersLabel";
			this.lblArchiveMembersLabel.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl56.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl56.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl56, "labelControl56");
			this.labelControl56.Name = "labelControl56";
			this.labelControl56.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblProcessesLabel.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl57.Appearance.Font");
			componentResourceManager.ApplyResources(this.lblProcessesLabel, "lblProcessesLabel");
			this.lblProcessesLabel.Name = "lblProcessesLabel";
			this.lblProcessesLabel.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			componentResourceManager.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.ShowCaption = false;
			this.groupControl1.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl42.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl42.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl42, "labelControl42");
			this.labelControl42.Name = "labelControl42";
			this.labelControl42.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl43.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl43.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl43, "labelControl43");
			this.labelControl43.Name = "labelControl43";
			this.labelControl43.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl44.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl44.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl44, "labelControl44");
			this.labelControl44.Name = "labelControl44";
			this.labelControl44.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl45.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl45.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl45, "labelControl45");
			this.labelControl45.Name = "labelControl45";
			this.labelControl45.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl46.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl46.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl46, "labelControl46");
			this.labelControl46.Name = "labelControl46";
			this.labelControl46.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl47.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl47.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl47, "labelControl47");
			this.labelControl47.Name = "labelControl47";
			this.labelControl47.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl48.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl48.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl48, "labelControl48");
			this.labelControl48.Name = "labelControl48";
			this.labelControl48.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.labelControl49.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl49.Appearance.Font");
			componentResourceManager.ApplyResources(this.labelControl49, "labelControl49");
			this.labelControl49.Name = "labelControl49";
			this.labelControl49.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblDurationLabel.Appearance.Font = (Font)componentResourceManager.GetObject("labelControl50.Appearance.Font");
			componentResourceManager.ApplyResources(this.lblDurationLabel, "lblDurationLabel");
			this.lblDurationLabel.Name = "lblDurationLabel";
			this.lblDurationLabel.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblLowFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblLowFound.Appearance.Font");
			this.lblLowFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblLowFound, "lblLowFound");
			this.lblLowFound.Name = "lblLowFound";
			this.lblLowFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblScanDate.Appearance.Font = (Font)componentResourceManager.GetObject("lblScanDate.Appearance.Font");
			componentResourceManager.ApplyResources(this.lblScanDate, "lblScanDate");
			this.lblScanDate.Name = "lblScanDate";
			this.lblScanDate.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblThreatsFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblThreatsFound.Appearance.Font");
			this.lblThreatsFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblThreatsFound, "lblThreatsFound");
			this.lblThreatsFound.Name = "lblThreatsFound";
			this.lblThreatsFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblHighFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblHighFound.Appearance.Font");
			this.lblHighFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblHighFound, "lblHighFound");
			this.lblHighFound.Name = "lblHighFound";
			this.lblHighFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblModerateFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblModerateFound.Appearance.Font");
			this.lblModerateFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblModerateFound, "lblModerateFound");
			this.lblModerateFound.Name = "lblModerateFound";
			this.lblModerateFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblElevatedFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblElevatedFound.Appearance.Font");
			this.lblElevatedFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblElevatedFound, "lblElevatedFound");
			this.lblElevatedFound.Name = "lblElevatedFound";
			this.lblElevatedFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblSevereFound.Appearance.Font = (Font)componentResourceManager.GetObject("lblSevereFound.Appearance.Font");
			this.lblSevereFound.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblSevereFound, "lblSevereFound");
			this.lblSevereFound.Name = "lblSevereFound";
			this.lblSevereFound.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblHighestRisk.Appearance.Font = (Font)componentResourceManager.GetObject("lblHighestRisk.Appearance.Font");
			this.lblHighestRisk.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblHighestRisk, "lblHighestRisk");
			this.lblHighestRisk.Name = "lblHighestRisk";
			this.lblHighestRisk.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			this.lblDuration.Appearance.Font = (Font)componentResourceManager.GetObject("lblDuration.Appearance.Font");
			componentResourceManager.ApplyResources(this.lblDuration, "lblDuration");
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.gbLastScanSummary);
			base.Controls.Add(this.gbLastSeverityLevelDetection);
			base.Controls.Add(this.lblAgentName);
			base.Name = "LastScanSummaryTab";
			this.KeyUp += new KeyEventHandler(this.AgentDetailsTab_KeyUp);
			this.MouseUp += new MouseEventHandler(this.LastScanSummaryTab_MouseUp);
			((ISupportInitialize)this.gbLastSeverityLevelDetection).EndInit();
			this.gbLastSeverityLevelDetection.ResumeLayout(false);
			this.gbLastSeverityLevelDetection.PerformLayout();
			((ISupportInitialize)this.gbLastScanSummary).EndInit();
			this.gbLastScanSummary.ResumeLayout(false);
			this.gbLastScanSummary.PerformLayout();
			((ISupportInitialize)this.groupControl1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
