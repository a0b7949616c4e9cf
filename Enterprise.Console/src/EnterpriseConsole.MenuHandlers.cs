/*
 * Menu, toolbar and context-menu handlers of the main console form, all acting on the selected
 * site connection (_currentSALC) and, for policy menus, the selected policy (_currentPolicy). They
 * launch external programs, start or stop the remote service, recompute popup item visibility and
 * enabled state each time a popup is about to open, switch the UI language by saving the culture
 * and relaunching, order the site tree, and turn agent drag-and-drop onto a policy into deployment
 * or reassignment. Starting and stopping share one retry pattern: an access-denied failure prompts
 * for credentials, impersonates that account on the thread, retries, and reverts the identity once
 * the loop ends.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraWizard;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.AgentInstallation;
using Enterprise.Console.ConsoleTab;
using Enterprise.Console.ConsoleTab.Dashboard;
using Enterprise.Console.UI;
using Enterprise.Console.UI.AgentGrid;
using Enterprise.Console.UI.AgentInstallation;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Console.UI.Dialogs.Installation;
using Enterprise.Logging;
using Enterprise.MSSQL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Dialogs;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console
{
	public partial class EnterpriseConsole : XtraForm
	{
		/// <summary>
		/// Opens the support address through the shell under a wait cursor; a launch failure is
		/// logged and shown in a message box instead of propagating.
		/// </summary>
		private void btnSupport_ItemClick( object sender, ItemClickEventArgs e )
		{
			using ( new WaitCursorChanger( this ) )
			{
				try
				{
					System.Diagnostics.Process.Start( Brand.SupportURI );
				}
				catch ( Exception ex )
				{
					Logger.Instance.Error( ex, "Failed to launch research center." );
					XtraMessageBox.Show( this, ex.Message, StringResources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
		}

		/// <summary>
		/// The handler to handle the site properties context menu event.
		/// </summary>
		/// <param name="sender">The button clicked.</param>
		/// <param name="e">The args from the event.</param>
		private void btnSiteProperties_ItemClick( object sender, ItemClickEventArgs e )
		{
			// Delegates to the shared site-properties routine so this context-menu item shows the
			// same dialog as other entry points.
			ShowSiteProperties();
		}

		/// <summary>
		/// Starts up ZENVIVIO Business Service (using SiteName) on Site or Policy Node.
		/// </summary>
		/// <param name="sender">passed in parameter!</param>
		/// <param name="e">passed in parameter!</param>
		private void popSiteStartVSS_ItemClick( object sender, ItemClickEventArgs e )
		{
			// Passing null makes StartVssService target the host of the currently selected site.
			StartVssService( null );
		}

		/// <summary>
		/// start vss service
		/// </summary>
		/// <param name="siteName">site name</param>
		private void StartVssService( string siteName )
		{
			// Drives the retry loop: it becomes true only when the start attempt fails with access
			// denied, so the next pass asks for credentials before trying again.
			var shouldLogin = false;
			// Records that impersonation began so the thread identity is reverted after the loop.
			var isImpersonating = false;
			var intPtrLogonToken = IntPtr.Zero;

			// A null name means the current site's host; callers can pass an explicit host to
			// target a different machine.
			if ( siteName == null )
			{
				siteName = this._currentSALC.SiteHost;
			}

			// The body always runs at least once; every outcome except access denied or a failed
			// logon leaves shouldLogin false, which ends the loop.
			do
			{
				if ( shouldLogin )
				{
					// Cancelling this dialog clears shouldLogin, and continue jumps to the while
					// test, which then exits without another start attempt.
					using ( var dialog = new EnterCredentialsDialog() )
					{
						dialog.Title = StringResources.CredentialsErrorTitle;
						dialog.PutTextHere = StringResources.EnterCredentialsErrorMessage;

						if ( DialogResult.OK == dialog.ShowDialog() )
						{
							Logger.Instance.Trace( "Impersonating user: {0}\\{1} ", dialog.Domain, dialog.Username );

							// Interactive logon with the default provider; on success the
							// account's token comes back through the out parameter.
							var isLoggedIn = LogonUser( dialog.Username, dialog.Domain, dialog.Password, (uint)NativeConstants.LogonType.LOGON32_LOGON_INTERACTIVE, (uint)NativeConstants.LogonProvider.LOGON32_PROVIDER_DEFAULT, out intPtrLogonToken );

							if ( !isLoggedIn )
							{
								// shouldLogin is still true here, so continue goes back to the
								// prompt; for example, a wrong password logs the Win32 code and
								// shows the credentials dialog again until the user succeeds or
								// cancels.
								Logger.Instance.Error( "Failed to impersonate deployment thread. User: {0} Win32 Error Code: {1}", dialog.Username, Marshal.GetLastWin32Error().ToString() );
								continue;
							}
							else
							{
								// Switches the calling thread to the entered account so the
								// service-control request below reaches the remote machine under
								// that identity.
								WindowsIdentity.Impersonate( intPtrLogonToken );
								isImpersonating = true;
							}
						}
						else
						{
							shouldLogin = false;
							continue;
						}
					}
				}

				try
				{
					// Targets the named service on the siteName machine; Start issues the request
					// and does not wait for the service to reach the running state.
					ServiceController svcController = new ServiceController( "ZENVIVIO Business Service" );
					svcController.MachineName = siteName;
					svcController.Start();
					// Clearing the flag ends the loop after a successful start, including a retry
					// that followed a credentials prompt.
					shouldLogin = false;

					using ( var notification = new NotificationControl() )
					{
						notification.Show( this, StringResources.VSSStartTitle, String.Format( StringResources.VssStartMessage, siteName ), false );
					}
				}
				catch ( Win32Exception we )
				{
					// A Win32Exception from Start is reported to the user and ends the loop
					// without asking for credentials.
					MessageBox.Show( this, StringResources.VSSStartErrorMessage, StringResources.VSSRestartTitle );
					Logger.Instance.Error( we, "The ZENVIVIO Business Service failed to start." );
					shouldLogin = false;
				}
				catch ( InvalidOperationException ioe )
				{
					// Service-control failures arrive wrapped in InvalidOperationException, and
					// the branch taken depends on an exact match of the inner exception's message
					// text.
					if ( ioe.InnerException.Message == "Access is denied" )
					{
						shouldLogin = true;
					}
					else if ( ioe.InnerException.Message == "An instance of the service is already running" )
					{
						// An already-running service is reported as waking up, and no retry
						// follows.
						XtraMessageBox.Show( this, StringResources.VSSWakingUpMessage, StringResources.VSSRestartTitle );
						shouldLogin = false;
					}
					else
					{
						// Any other inner message is extracted, shown with a line break, and
						// logged, and the loop ends.
						var message = Utility.GetExMessage( ioe );						
						XtraMessageBox.Show( this, String.Format( StringResources.VSSStartGeneralErrorMessage, Environment.NewLine, message ), StringResources.VSSRestartTitle );
						Logger.Instance.Error( "An error occurred, unable to start VSS. EX: {0}", message );
						shouldLogin = false;
					}
				}
				catch ( Exception ex )
				{
					// Any other exception is logged only; no message box is shown for it.
					Logger.Instance.Error( ex, "Failed to start VSS from console." );
					shouldLogin = false;
				}
			} while ( shouldLogin );

			// Restores the thread's own identity; it runs once after the loop, so all retries keep
			// the impersonated account.
			if ( isImpersonating )
			{
				RevertToSelf();
			}
		}

		/// <summary>
		/// Stops the ZENVIVIO Business Service.
		/// </summary>
		/// <param name="sender">passed in parameter!</param>
		/// <param name="e">passed in parameter!</param>
		private void popSiteStopVSS_ItemClick( object sender, ItemClickEventArgs e )
		{
			// Same credentials-and-retry loop as StartVssService, but it always targets the
			// current site's host and calls Stop.
			bool shouldLogin = false;
			bool isImpersonating = false;
			IntPtr intPtrLogonToken = IntPtr.Zero;

			do
			{
				if ( shouldLogin )
				{
					using ( EnterCredentialsDialog dialog = new EnterCredentialsDialog() )
					{
						dialog.Title = StringResources.CredentialsErrorTitle;
						// Uses a stop-specific prompt text; otherwise the logon and impersonation
						// steps match the start path.
						dialog.PutTextHere = StringResources.VSSStopCredentialErrorMessage;

						if ( DialogResult.OK == dialog.ShowDialog() )
						{
							Logger.Instance.Trace( "Impersonating user: {0}\\{1} ", dialog.Domain, dialog.Username );

							var isLoggedIn = LogonUser( dialog.Username, dialog.Domain, dialog.Password, (uint)NativeConstants.LogonType.LOGON32_LOGON_INTERACTIVE, (uint)NativeConstants.LogonProvider.LOGON32_PROVIDER_DEFAULT, out intPtrLogonToken );

							if ( !isLoggedIn )
							{
								Logger.Instance.Error( "Failed to impersonate deployment thread. User: {0} Win32 Error Code: {1}", dialog.Username, Marshal.GetLastWin32Error().ToString() );
								continue;
							}
							else
							{
								// From here on the Stop call below runs under the entered account.
								WindowsIdentity.Impersonate( intPtrLogonToken );
								isImpersonating = true;
							}
						}
						else
						{
							shouldLogin = false;
							continue;
						}
					}
				}

				try
				{
					ServiceController svcController = new ServiceController( "ZENVIVIO Business Service" );
					svcController.MachineName = this._currentSALC.SiteHost;
					// Stop issues the request and does not wait for the service to reach the
					// stopped state.
					svcController.Stop();
					shouldLogin = false;

					using ( var notification = new NotificationControl() )
					{
						// The notification names the site by SiteName while the controller
						// addressed SiteHost.
						notification.Show( this, StringResources.VSSStopTitle, String.Format( StringResources.VssStopMessage, this._currentSALC.SiteName ), false );
					}
				}
				catch ( Win32Exception we )
				{
					MessageBox.Show( this, StringResources.VSSSTopGeneralErrorMessage, StringResources.VSSStopTitle );
					Logger.Instance.Error( we, "The ZENVIVIO Business Service failed to stop." );
					shouldLogin = false;
				}
				catch ( InvalidOperationException ioe )
				{
					// Only an access-denied inner message leads to a credentials prompt; every
					// other inner message is shown formatted and ends the loop.
					if ( ioe.InnerException.Message == "Access is denied" )
					{
						shouldLogin = true;
					}
					else
					{
						var message = Utility.GetExMessage( ioe );
						XtraMessageBox.Show( this, String.Format( StringResources.UnableToStopVSSErrorMessage, Environment.NewLine, message ), StringResources.VSSStopTitle );
						Logger.Instance.Error( "An error occurred, unable to stop VSS. EX: {0}", message );
						shouldLogin = false;
					}
				}
				catch ( Exception ex )
				{
					// Unexpected exceptions are logged only and end the loop.
					Logger.Instance.Error( ex, "Failed to stop VSS from console." );
					shouldLogin = false;					
				}
			} while ( shouldLogin );

			// Reverts impersonation once, after the loop has finished.
			if ( isImpersonating )
			{
				RevertToSelf();
			}
		}

		/// <summary>
		/// Handles the ENABLE or DISABLE of VSS based on VSS license context
		/// call before the popup is to set VSS job access rights
		/// </summary>
		private void HandlePopupStatusBeforePopupEvent()
		{
			// True only when the site is connected and the site-level access is exactly ReadWrite;
			// it gates the management items below.
			bool vssConnectedAndReallyWriteSiteRights = ( this._currentSALC.IsConnected && this._currentSALC.AccessControlList.SiteAccess == AccessLevelEnum.ReadWrite );
			// Compares access levels by their integer enum values, so any level ranked above
			// ReadOnly passes and ReadOnly itself does not.
			bool siteConnectedAndReadSiteRights = ( this._currentSALC.IsConnectedToVSS && (int)this._currentSALC.AccessControlList.SiteAccess > (int)AccessLevelEnum.ReadOnly );

			popSiteAllAgents.Visibility = vssConnectedAndReallyWriteSiteRights ? BarItemVisibility.Always : BarItemVisibility.Never;
			popSiteAddPolicy.Visibility = vssConnectedAndReallyWriteSiteRights ? BarItemVisibility.Always : BarItemVisibility.Never;
			popSiteProperties.Visibility = siteConnectedAndReadSiteRights ? BarItemVisibility.Always : BarItemVisibility.Never;

			// Exactly one of Start and Stop is visible, chosen by whether the service connection
			// is live.
			popSiteStartVSS.Visibility = !this._currentSALC.IsConnectedToVSS ? BarItemVisibility.Always : BarItemVisibility.Never;
			popSiteStopVSS.Visibility = this._currentSALC.IsConnectedToVSS ? BarItemVisibility.Always : BarItemVisibility.Never;

			// The full feature set needs write rights plus a license that passes NotLockedDown;
			// these items are disabled, not hidden, when it fails.
			var canUseFullFeatureSet = vssConnectedAndReallyWriteSiteRights && this._currentSALC.VssLicense.NotLockedDown;
			popSiteAgentsSoftwareUpdate.Enabled = canUseFullFeatureSet;
			popSiteAgentsScheduleAgentUpgrades.Enabled = canUseFullFeatureSet;
			popSiteAgentsThreatUpdate.Enabled = canUseFullFeatureSet;
			popSiteAgentsForceFull.Enabled = canUseFullFeatureSet;

			// The limited set checks NotSemiLockedDown instead, with the same write-rights
			// requirement.
			var canUseLimitedFeatureSet = vssConnectedAndReallyWriteSiteRights && this._currentSALC.VssLicense.NotSemiLockedDown;
			popSiteAgentsPurgeDeferredWork.Enabled = canUseLimitedFeatureSet;
			popSiteAgentsSayHello.Enabled = canUseLimitedFeatureSet;
			popSiteAgentsPolicyUpdate.Enabled = canUseLimitedFeatureSet;
			popSiteAgentsStartAgents.Enabled = canUseLimitedFeatureSet;
			popSiteAgentsShutdownAgents.Enabled = canUseLimitedFeatureSet;
			popSiteIssueRemoteRestart.Enabled = canUseLimitedFeatureSet;

			// Evaluates to the same value as canUseLimitedFeatureSet, since that value already
			// includes the write-rights test.
			popSiteAddPolicy.Enabled = !canUseLimitedFeatureSet ? false : vssConnectedAndReallyWriteSiteRights;
			popSiteImportPolicy.Enabled = canUseLimitedFeatureSet;

			// Rename is visible whenever the site is connected but enabled only with read-write
			// site access.
			popSiteRename.Visibility = this._currentSALC.IsConnected ? BarItemVisibility.Always : BarItemVisibility.Never;
			popSiteRename.Enabled = vssConnectedAndReallyWriteSiteRights;
		}

		/// <summary>
		/// Handles the view / no view of policy pop-up due to site/policy access rights
		/// </summary>
		/// <param name="itemLinks">The policy pop-up.</param>
		private void SetPopupPolicyContextLinkItemVisibility( BarItemLinkCollection itemLinks )
		{
			// Every link is first reset to visible, so items the switch doesn't name stay shown
			// and a hide made for one policy doesn't carry over to the next popup.
			foreach ( BarItemLink itemLink in itemLinks )
			{
				itemLink.Visible = true;

				switch ( itemLink.Item.Name )
				{
					case ( "popPolicyAgents" ):
						// Most items here depend on write permission for the current policy's
						// GUID, looked up in the site's access-control list.
						itemLink.Visible = this._currentSALC.AccessControlList.CanWritePolicy( this._currentPolicy.GUID );
						break;
					case ( "popPolicyAgentUpdates" ):
						// Agent updates additionally need a license that passes NotLockedDown.
						itemLink.Visible = this._currentSALC.AccessControlList.CanWritePolicy( this._currentPolicy.GUID ) && this._currentSALC.VssLicense.NotLockedDown;
						break;
					case ( "popPolicyCopy" ):
						itemLink.Visible = this._currentSALC.AccessControlList.CanWritePolicy( this._currentPolicy.GUID );
						// Captions are reassigned from string resources each time the popup opens.
						itemLink.Caption = StringResources.PolicyRightClick_Copy;
						break;
					case ( "popPolicyDelete" ):
						// A policy that cannot be deleted hides both Delete and Rename regardless
						// of the user's rights.
						if ( !this._currentPolicy.CanBeDeleted )
						{
							itemLink.Visible = false;
						}
						else
						{
							itemLink.Visible = this._currentSALC.AccessControlList.CanWritePolicy( this._currentPolicy.GUID );
						}
						itemLink.Caption = StringResources.PolicyRightClick_Delete;
						break;
					case ( "popPolicyRename" ):
						if ( !this._currentPolicy.CanBeDeleted )
						{
							itemLink.Visible = false;
						}
						else
						{
							itemLink.Visible = this._currentSALC.AccessControlList.CanWritePolicy( this._currentPolicy.GUID );
						}
						itemLink.Caption = StringResources.PolicyRightClick_RenamePolicy;
						break;
					case ( "popPolicyExport" ):
						itemLink.Visible = this._currentSALC.AccessControlList.CanWritePolicy( this._currentPolicy.GUID );
						itemLink.Caption = StringResources.PolicyRightClick_ExportPolicy;
						break;
					case ( "popPolicyConfigurationWizard" ):
						itemLink.Visible = this._currentSALC.AccessControlList.CanWritePolicy( this._currentPolicy.GUID );
						break;
					case ( "popPolicyProperties" ):
						itemLink.Visible = this._currentSALC.AccessControlList.CanWritePolicy( this._currentPolicy.GUID );
						break;
				}

			}
		}

		#region Handlers

		/// <summary>
		/// Each platform's policy popup runs the same visibility routine on its own item links just
		/// before it opens.
		/// </summary>
		private void popupPolicyMac_BeforePopup( object sender, CancelEventArgs e )
		{
			SetPopupPolicyContextLinkItemVisibility( this.popupPolicyMac.ItemLinks );
		}

		private void popupPolicyAndroid_BeforePopup( object sender, CancelEventArgs e )
		{
			SetPopupPolicyContextLinkItemVisibility( this.popupPolicyAndroid.ItemLinks );
		}

		private void popupPolicy_BeforePopup( object sender, CancelEventArgs e )
		{
			SetPopupPolicyContextLinkItemVisibility( this.popupPolicy.ItemLinks );
		}

		private void popupPolicyHyperV_BeforePopup( object sender, CancelEventArgs e )
		{
			SetPopupPolicyContextLinkItemVisibility( this.popupPolicyHyperV.ItemLinks );
		}

		private void mnuHelpGettingStarted_ItemClick( object sender, ItemClickEventArgs e )
		{
			// Opens the dashboard help topic for this form.
			HelpManager.ShowHelp( this, HelpTopicEnum.HELP_CONSOLE_DASHBOARD );
		}

		private void mnuEnglish_ItemClick( object sender, ItemClickEventArgs e )
		{
			// Logs the language being left, read from the culture code stored in the registry.
			Logger.Instance.Verbose( "Switching languages: from {0} to English.", GetLanguage( Utility.GetCultureCodeFromRegistry() ) );
			// The new culture is saved before the new console starts, so the relaunched process
			// can pick it up; this instance then shuts down.
			ConsoleConfigCache.Instance.Config.CultureCode = "en-US";
			ConsoleConfigCache.Save();

			// Relaunches the console executable from the install path; the same sequence repeats
			// in each language handler below.
			System.Diagnostics.Process.Start( System.IO.Path.Combine( Arsenal.Utility.GetInstallPath(), "EnterpriseConsole.exe" ) );
			Shutdown();
		}

		private void mnuGerman_ItemClick( object sender, ItemClickEventArgs e )
		{
			Logger.Instance.Verbose( "Switching languages: from {0} to German.", GetLanguage( Utility.GetCultureCodeFromRegistry() ) );
			ConsoleConfigCache.Instance.Config.CultureCode = "de-DE";
			ConsoleConfigCache.Save();
			System.Diagnostics.Process.Start( System.IO.Path.Combine( Arsenal.Utility.GetInstallPath(), "EnterpriseConsole.exe" ) );
			Shutdown();
		}

		private void mnuPiglatin_ItemClick( object sender, ItemClickEventArgs e )
		{
			Logger.Instance.Verbose( "Switching languages: from {0} to Pig Latin.", GetLanguage( Utility.GetCultureCodeFromRegistry() ) );
			ConsoleConfigCache.Instance.Config.CultureCode = "en-TT";
			ConsoleConfigCache.Save();
			System.Diagnostics.Process.Start( System.IO.Path.Combine( Arsenal.Utility.GetInstallPath(), "EnterpriseConsole.exe" ) );
			Shutdown();
		}

		private void mnuItalian_ItemClick( object sender, ItemClickEventArgs e )
		{
			Logger.Instance.Verbose( "Switching languages: from {0} to Italian.", GetLanguage( Utility.GetCultureCodeFromRegistry() ) );
			ConsoleConfigCache.Instance.Config.CultureCode = "it-IT";
			ConsoleConfigCache.Save();
			System.Diagnostics.Process.Start( System.IO.Path.Combine( Arsenal.Utility.GetInstallPath(), "EnterpriseConsole.exe" ) );
			Shutdown();
		}

		/// <summary>
		/// Maps the four culture codes the language handlers write to names used in log text; any
		/// other code, null included, yields "No language defined".
		/// </summary>
		private string GetLanguage( string LanguageCode )
		{
			if ( LanguageCode == "en-US" )
				return "English";
			else if ( LanguageCode == "en-TT" )
				return "Pig Latin";
			else if ( LanguageCode == "de-DE" )
				return "German";
			else if ( LanguageCode == "it-IT" )
				return "Italian";
			else
				return "No language defined";
		}

		/// <summary>
		/// Runs the log gatherer with its own folder as working directory, so relative paths it
		/// uses resolve there; launch failures are logged only.
		/// </summary>
		private void barServerDiagnostics_ItemClick( object sender, ItemClickEventArgs e )
		{
			var filePath = String.Empty;
			try
			{
				// FileInfo is used only to obtain the executable's directory.
				var logGathererFile = new System.IO.FileInfo( this.LogGathererFullPath );
				var startInfo = new System.Diagnostics.ProcessStartInfo()
				{
					FileName = this.LogGathererFullPath,
					WorkingDirectory = logGathererFile.Directory.FullName
				};

				System.Diagnostics.Process.Start( startInfo );
			}
			catch ( System.Exception ex )
			{
				Logger.Instance.Error( ex, "Failed to launch Gatherer. FilePath: {0}", filePath );
			}
		}

		/// <summary>
		/// Sort node in the display site tree
		/// Default policies first then the other policies
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">passed on event argument</param>
		private void tlSites_CompareNodeValues( object sender, DevExpress.XtraTreeList.CompareNodeValuesEventArgs e )
		{
			// Orders only pairs where both nodes are policies, putting defaults first: default vs
			// custom gives -1, custom vs default gives 1, two defaults give 0; other pairs leave
			// e.Result unchanged.
			if ( e.Node1.Tag is Arsenal.PolicyXmlData && e.Node2.Tag is Arsenal.PolicyXmlData )
			{
				if ( ( e.Node1.Tag as PolicyXmlData ).IsDefault )
				{
					if ( ( e.Node2.Tag as PolicyXmlData ).IsDefault )
					{
						e.Result = 0;
						return;
					}
					else
					{
						e.Result = -1;
						return;
					}
				}
				else
				{
					// Two non-default policies fall through without setting e.Result.
					if ( ( e.Node2.Tag as PolicyXmlData ).IsDefault )
					{
						e.Result = 1;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Handles the remote Quarantine context both on left and right click.
		/// </summary>
		/// <param name="sender">The Quarantine toolbar item.</param>
		/// <param name="e">The args.</param>
		private void btnQuarantine_ItemClick( object sender, ItemClickEventArgs e )
		{
			// Does nothing unless a connected site is selected; otherwise it remembers the
			// quarantine tab index in the config, selects that tab, and focuses the site's tree
			// node.
			if ( this._currentSALC != null && this._currentSALC.IsConnected )
			{
				int quarantineIndex = resultTabs.TabPages.IndexOf( this.tabQuarantine );
				ConsoleConfigCache.Instance.Config.CurrentSiteTabIndex = quarantineIndex;
				resultTabs.SelectedTabPageIndex = quarantineIndex;
				// _siteNodes is looked up by site host name.
				tlSites.FocusedNode = this._siteNodes[this._currentSALC.SiteHost].SiteNode;
			}
		}

		/// <summary>
		/// Do agent creation and deployment
		/// </summary>
		private void AgentDeploymentDialog()
		{
			// Windows is used when no connected site or focused node exists.
			PolicyTypeEnum _policyType = PolicyTypeEnum.Windows;

			if ( this._currentSALC != null && this._currentSALC.IsConnected && tlSites.FocusedNode != null )
			{
				// The focused node's position in the tree decides which platform the deployment
				// dialog is opened for.
				_policyType = GetPolicyTypeForTreeLevel( tlSites.FocusedNode );

				if ( _policyType == PolicyTypeEnum.Android )
				{
					// For Android, if the license allows no more evaluation-mode Android agents,
					// the limit dialog is shown and the deployment dialog is never opened.
					if ( !this._currentSALC.CanAddEvaluationModeMobileAgents( AgentDeviceTypeEnum.android ) )
					{
						using ( var dlg = new AndroidExceededLicense( this._currentSALC ) )
						{
							dlg.ShowDialog( this );
						}
						return;
					}
				}
			}

			// Receives the chosen platform plus the current site and policy, which may be null
			// when nothing is connected.
			using ( AgentDeployment dialog = new AgentDeployment( _policyType, this._currentSALC, this._currentPolicy ) )
			{
				dialog.ShowDialog( this );
			}
		}

		private void btnAgentInstallation_ItemClick( object sender, ItemClickEventArgs e )
		{
			AgentDeploymentDialog();
		}

		/// <summary>
		/// Handles the dashboard action.
		/// </summary>
		/// <param name="sender">The trigger button.</param>
		/// <param name="e">The event args.</param>
		private void btnDashboard_ItemClick( object sender, ItemClickEventArgs e )
		{
			// The dashboard gets the tree and a name up front; the popup grid and site connection
			// are assigned only when a connected site exists, and then the site node is focused
			// and the first results tab selected.
			IConsoleTabPage dashboard = new DashboardControl() { SiteTreeList = this.tlSites, DashboardName = "EnterpriseConsole" };
			if ( dashboard != null && this._currentSALC != null && this._currentSALC.IsConnected )
			{
				dashboard.PopupGrid = this.popupGrid;
				dashboard.SALC = this._currentSALC;
				tlSites.FocusedNode = this._siteNodes[this._currentSALC.SiteHost].SiteNode;
				resultTabs.SelectedTabPageIndex = 0;
			}
		}

		/// <summary>
		/// Rename Site in Site Tree List Control
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">passed in parameter!</param>
		private void popSiteRename_ItemClick( object sender, ItemClickEventArgs e )
		{
			// Writes the new name in two places: the service configuration through SaveConfig,
			// then the site record found via the SiteGUID of the first policy; any exception is
			// logged and shown with the resource message.
			try
			{
				using ( RenameSiteDialog dialog = new RenameSiteDialog() )
				{
					dialog.SiteName = this._currentSALC.SiteName;
					if ( dialog.ShowDialog() == DialogResult.OK )
					{
						VssConfig config = this._currentSALC.VssConfig;
						config.SiteName = dialog.SiteName;
						this._currentSALC.SaveConfig( config );

						// The site GUID is read from the first entry of the Policies collection.
						string siteGuid = this._currentSALC.Policies.FirstOrDefault().Value.SiteGUID;
						SiteData site = this._currentSALC.GetSite( siteGuid );
						site.SITENAME = config.SiteName;
						this._currentSALC.SaveSite( site );
					}
				}
			}
			catch ( Exception ex )
			{
				Logger.Instance.Error( ex, "Failed to rename site." );
				XtraMessageBox.Show( this, Resource.ResourceManager["SiteRenameFailed", new object[] { Utility.GetExMessage( ex ) }], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Handles the event while dragging an agent over a node in the Add and Install Agents Dialog
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">passed in parameter!</param>
		private void tlSites_DragDrop( object sender, DragEventArgs e )
		{
			// Reacts only to AgentsDragDropList payloads; the drop must land on a cell of a node
			// tagged with a policy.
			if ( e.Data.GetDataPresent( typeof( AgentsDragDropList ) ) )
			{
				try
				{
					var hitInfo = tlSites.CalcHitInfo( tlSites.PointToClient( new System.Drawing.Point( e.X, e.Y ) ) );

					if ( hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell && hitInfo.Node.Tag is PolicyXmlData )
					{
						var agents = e.Data.GetData( typeof( AgentsDragDropList ) ) as AgentsDragDropList;

						var policy = (PolicyXmlData)hitInfo.Node.Tag;
						// The node two levels above the policy node carries the site connection
						// used for deployment or reassignment.
						var datasource = (SiteAccessLayerClient)hitInfo.Node.ParentNode.ParentNode.Tag;

						using ( new WaitCursorChanger( this ) )
						{
							// A right-button-only drag always reassigns; the last argument is true
							// unless some dropped agent has the MAV product code.
							if ( this._isOnlyRightMouseButtonPressed )
							{
								ReassignAgentsToPolicy( datasource, policy, agents, !( agents.Agents.Any( a => a.AGENTSKU == (int)ZENVIVIO.Business.CommonSDK.Enums.AgentProductCodeEnum.MAV ) ) );
							}
							else
							{
								// With the left button, any unprotected agent and no MAV agent
								// means deploy, after checking that the unprotected agents match
								// the policy's type.
								if ( agents.Agents.Any( a => a.IsUnprotected ) && !agents.Agents.Any( a => a.AGENTSKU == (int)ZENVIVIO.Business.CommonSDK.Enums.AgentProductCodeEnum.MAV ) )
								{
									if ( Arsenal.Utility.CheckAgentListForPolicyTypeMismatch( agents.Agents.Where( x => x.IsUnprotected ).ToList(), policy.PolicyType ) )
									{
										// Under an evaluation or ChangedToPid license, all dropped
										// agents count toward a limit of five: 3 active plus 3
										// dropped is 6, so the warning shows and the method
										// returns before polling the site.
										if ( this._currentSALC.VssLicense.LicenseStatus == LicenseStatusEnum.NoKeyEvaluation || this._currentSALC.VssLicense.LicenseStatus == LicenseStatusEnum.ChangedToPid )
										{
											if ( this._currentSALC.GetActiveAgentsCount() + agents.Agents.Count > 5 )
											{
												XtraMessageBox.Show( this, String.Format( StringResources.AddAndInstallAgents_TrialErrorDialogTooMany, Environment.NewLine ), StringResources.AddAndInstallAgents_TrialErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning );
												return;
											}
										}

										var helper = new AgentInstallationHelper( this, datasource, policy );
										// This branch passes every dropped agent to the helper,
										// not only the unprotected ones.
										helper.DeployAgents( agents.Agents );
									}
									else
									{
										// A type mismatch shows the mismatch alert for this
										// policy's type and deploys nothing.
										AlertMismatchedPolicy( policy.PolicyType );
									}
								}
								else if ( policy.PolicyType == (int)PolicyTypeEnum.Windows && !agents.Agents.First().IsProtected )
								{
									var helper = new AgentInstallationHelper( this, datasource, policy );
									helper.DeployAgents( agents.Agents.Where( a => a.IsUnprotected == true ).ToList() );
								}
								else
								{
									// Every remaining case reassigns the agents to the target
									// policy.
									ReassignAgentsToPolicy( datasource, policy, agents, true );
								}
							}

							// Wakes and polls the site after deployment or reassignment; the
							// trial-limit return and exceptions skip it.
							datasource.WakeupAndPollSite();
						}
					}
				}
				catch ( Exception ex )
				{
					// Drag-drop failures are logged only; the user sees no message box.
					Logger.Instance.Error( ex, "Failed to drag and drop agents." );
				}
			}
		}

		#endregion
	}
}
