/*
 * Tracks four steps of a post-install wizard page: downloading threat definitions, downloading
 * agent software, building an agent installer package and writing it to disk. LoadConfigValues
 * resets every task to NotStarted with its status texts, and asks _salc to start an update check
 * for each download that still reads NotStarted after a refresh. ItsAlive starts a background
 * thread that polls once a second and maps _salc's data and reconciler states onto the download
 * tasks. Outside push-install mode, it also builds and saves the package once both downloads
 * finish and a Policy is set. Status changes raise TaskStatusChanged with the combined download
 * status, often from that background thread.
 */
#region

using System;
using System.Collections.Generic;

using System.Linq;
using System.Threading;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonUI.Help;

#endregion

namespace Enterprise.Console.UI.VssConfiguration
{
	public partial class VC_AgentPackageStatus : VC_BaseConfigurationControl
	{
		public override HelpTopicEnum HelpTopic
		{
			get { return HelpTopicEnum.HELP_DEPLOYMENT; }
		}


		public delegate void TaskStatusChangedHandler(VC_PostInstallWizardTask.TaskStatus status);
		public event TaskStatusChangedHandler TaskStatusChanged;
		/// <summary>
		/// Passes the combined Status, not the task that changed; callers include the polling
		/// thread, so handlers can run off the UI thread.
		/// </summary>
		protected void OnTaskStatusChanged() { if(TaskStatusChanged != null) TaskStatusChanged(Status); }

		/// <summary>
		/// Polling thread started by ItsAlive; _statusCheckerSyncRoot serialises replacing it.
		/// </summary>
		private Thread _statusChecker;
		private object _statusCheckerSyncRoot = new object();

		public VC_AgentPackageStatus()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// Only the two download tasks count, by precedence Error, then Running, then NotStarted,
		/// then Finished. Example: Finished plus Running gives Running; both Finished gives
		/// Finished. The package tasks never change this value.
		/// </summary>
		public VC_PostInstallWizardTask.TaskStatus Status
		{
			get
			{
				var taskStatuses = new List<VC_PostInstallWizardTask.TaskStatus>(4)
				                   	{
				                   		taskAgentDownload.Status,
				                   		taskDefinitionDownload.Status,
				                   	};
				var status = VC_PostInstallWizardTask.TaskStatus.NotStarted;
				if(taskStatuses.Contains(VC_PostInstallWizardTask.TaskStatus.Error))
				{
					status = VC_PostInstallWizardTask.TaskStatus.Error;
				} else if(taskStatuses.Contains(VC_PostInstallWizardTask.TaskStatus.Running))
				{
					status = VC_PostInstallWizardTask.TaskStatus.Running;
				} else if(taskStatuses.Contains(VC_PostInstallWizardTask.TaskStatus.NotStarted))
				{
					status = VC_PostInstallWizardTask.TaskStatus.NotStarted;
				} else if (taskStatuses.Contains(VC_PostInstallWizardTask.TaskStatus.Finished))
				{
					status = VC_PostInstallWizardTask.TaskStatus.Finished;
				}

				return status;
			}
		}
		
		private bool _PushInstall = false;
		/// <summary>
		/// Push mode hides the package tasks, and the poller then stops as soon as both downloads
		/// are Finished without building a package.
		/// </summary>
		public bool PushInstall
		{
			get
			{
				return _PushInstall;
			}
			set
			{
				_PushInstall = value;
				this.taskCreatePackage.Visible = !value;
				this.taskSavePackage.Visible = !value;
			}
		}

		/// <summary>
		/// Target file for the package bytes; FileMode.Create replaces any existing file there.
		/// </summary>
		public String PackagePath
		{
			get;
			set;
		}

		public VC_AgentPackageCreation.AgentPackageFormat PackageType
		{
			get;
			set;
		}

		public VC_AgentPackageCreation.AgentWrapper AgentType
		{
			get;
			set;
		}

		public String AgentLanguageCode
		{
			get;
			set;
		}

		public PolicyXmlData Policy
		{
			get;
			set;
		}

		/// <summary>
		/// Resets all four tasks, so calling it again restarts the package step: the poller only
		/// builds when creation reads NotStarted.
		/// </summary>
		public override void LoadConfigValues()
		{
			this.taskDefinitionDownload.NotStartedStatusText = StringResources.VC_PostInstallWizard_DefinitionDownload_NotStarted;
			this.taskDefinitionDownload.RunningStatusText = StringResources.VC_PostInstallWizard_DefinitionDownload_Running;
			this.taskDefinitionDownload.FinishedStatusText = StringResources.VC_PostInstallWizard_DefinitionDownload_Finished;
			this.taskDefinitionDownload.ErrorStatusText = StringResources.VC_PostInstallWizard_DefinitionDownload_Error;
			this.taskDefinitionDownload.Status = VC_PostInstallWizardTask.TaskStatus.NotStarted;
			// The refresh runs first, so a check is requested only when no definition version
			// exists yet and the reconciler state is Unknown; a failed request is logged and the
			// page carries on.
			if(UpdateDefinitionDownloadTaskStatus() == VC_PostInstallWizardTask.TaskStatus.NotStarted && _salc != null && _salc.IsConnected)
			{
				try
				{
					_salc.CheckForThreatDefUpdates();
				}
				catch(Exception ex)
				{
					Logger.Instance.Error(ex, "Error forcing threat definition update check");
				}
			}

			this.taskAgentDownload.NotStartedStatusText = StringResources.VC_PostInstallWizard_AgentDownload_NotStarted;
			this.taskAgentDownload.RunningStatusText = StringResources.VC_PostInstallWizard_AgentDownload_Running;
			this.taskAgentDownload.FinishedStatusText = StringResources.VC_PostInstallWizard_AgentDownload_Finished;
			this.taskAgentDownload.ErrorStatusText = StringResources.VC_PostInstallWizard_AgentDownload_Error;
			this.taskAgentDownload.Status = VC_PostInstallWizardTask.TaskStatus.NotStarted;
			if(this.UpdateAgentDownloadTaskStatus() == VC_PostInstallWizardTask.TaskStatus.NotStarted && _salc != null && _salc.IsConnected)
			{
				try
				{
					_salc.CheckForSoftwareUpdates();
				}
				catch (Exception ex)
				{
					Logger.Instance.Error(ex, "Error forcing agent software update check");
				}
			}

			this.taskCreatePackage.NotStartedStatusText = StringResources.VC_PostInstallWizard_CreatePackage_NotStarted;
			this.taskCreatePackage.RunningStatusText = StringResources.VC_PostInstallWizard_CreatePackage_Running;
			this.taskCreatePackage.FinishedStatusText = StringResources.VC_PostInstallWizard_CreatePackage_Finished;
			this.taskCreatePackage.ErrorStatusText = StringResources.VC_PostInstallWizard_CreatePackage_Error;
			this.taskCreatePackage.Status = VC_PostInstallWizardTask.TaskStatus.NotStarted;

			this.taskSavePackage.NotStartedStatusText = StringResources.VC_PostInstallWizard_SavePackage_NotStarted;
			this.taskSavePackage.RunningStatusText = StringResources.VC_PostInstallWizard_SavePackage_Running;
			this.taskSavePackage.FinishedStatusText = StringResources.VC_PostInstallWizard_SavePackage_Finished;
			this.taskSavePackage.ErrorStatusText = StringResources.VC_PostInstallWizard_SavePackage_Error;
			this.taskSavePackage.Status = VC_PostInstallWizardTask.TaskStatus.NotStarted;

			// One event after all four resets, so listeners see the combined status once.
			OnTaskStatusChanged();

			this.ClearFinishedMessage();
		}

		/// <summary>
		/// Checks the thread outside the lock for speed, then again inside so two concurrent
		/// callers cannot both start a poller. A dead thread is replaced, and any exception from
		/// Abort is ignored.
		/// </summary>
		public void ItsAlive()
		{
			if(_statusChecker == null || !_statusChecker.IsAlive)
			{
				lock(_statusCheckerSyncRoot)
				{
					if(_statusChecker == null || !_statusChecker.IsAlive)
					{
						if(_statusChecker != null)
						{
							try
							{
								_statusChecker.Abort();
								_statusChecker = null;
							}
							catch
							{

							}
						}
						_statusChecker = new Thread(UpdateTaskStatus);
						_statusChecker.IsBackground = true;
						_statusChecker.Name = "Agent Task Status Updater";
						_statusChecker.Start();
					}
				}
			}
		}

		/// <summary>
		/// The page holds no settings, so saving always succeeds and IsDirty always reports false.
		/// </summary>
		public override bool SaveConfigValues()
		{
			
			return true;
		}
		
		public override bool IsDirty()
		{
			return false;
		}

		/// <summary>
		/// Finished is sticky: once reached, _salc is no longer queried. Definitions count as
		/// present when the first AgentSoftwareRows row has ThreatDefVersion above zero.
		/// </summary>
		private VC_PostInstallWizardTask.TaskStatus UpdateDefinitionDownloadTaskStatus()
		{
			var status = this.taskDefinitionDownload.Status;
			if(status != VC_PostInstallWizardTask.TaskStatus.Finished && _salc.IsConnected)
			{
				if(this._salc.AgentSoftwareRows.Count > 0 && this._salc.AgentSoftwareRows[0].ThreatDefVersion > 0)
				{
					status = VC_PostInstallWizardTask.TaskStatus.Finished;
				} else
				{
					// Unknown maps to NotStarted and InProgress to Running, both hiding the retry
					// button. ComponentUpdateRequired, Error and Idle map to Error and show it,
					// because the reconciler has stopped without producing definitions. Other
					// states keep the previous status.
					switch(this._salc.ServiceStatus.ThreatDefUpdateReconciler)
					{
							case Arsenal.Data.VssSubSystemStatusEnum.Unknown:
								status = VC_PostInstallWizardTask.TaskStatus.NotStarted;
								this.btnRetryDefinitionDownload.SetPropertyThreadSafe(() => this.btnRetryDefinitionDownload.Visible, false);
								this.btnRetryDefinitionDownload.SetPropertyThreadSafe(() => this.btnRetryDefinitionDownload.Enabled, false);
							break;
							case Arsenal.Data.VssSubSystemStatusEnum.InProgress:
								status = VC_PostInstallWizardTask.TaskStatus.Running;
								this.btnRetryDefinitionDownload.SetPropertyThreadSafe(() => this.btnRetryDefinitionDownload.Visible, false);
								this.btnRetryDefinitionDownload.SetPropertyThreadSafe(() => this.btnRetryDefinitionDownload.Enabled, false);
							break;
							case Arsenal.Data.VssSubSystemStatusEnum.ComponentUpdateRequired:
							case Arsenal.Data.VssSubSystemStatusEnum.Error:
							case Arsenal.Data.VssSubSystemStatusEnum.Idle:
								status = VC_PostInstallWizardTask.TaskStatus.Error;
								this.btnRetryDefinitionDownload.SetPropertyThreadSafe(() => this.btnRetryDefinitionDownload.Visible, true);
								this.btnRetryDefinitionDownload.SetPropertyThreadSafe(() => this.btnRetryDefinitionDownload.Enabled, true);
							break;
							default:
								break;
					}
				}

				// Writes and raises the event only on change, so the one-second poll does not fire
				// repeated events for an unchanged state.
				if(status != this.taskDefinitionDownload.Status)
				{
					this.taskDefinitionDownload.SetPropertyThreadSafe(() => this.taskDefinitionDownload.Status, status);
					OnTaskStatusChanged();
				}
			}

			return this.taskDefinitionDownload.Status;
		}

		private VC_PostInstallWizardTask.TaskStatus UpdateAgentDownloadTaskStatus()
		{
			var status = this.taskAgentDownload.Status;
			if(status != VC_PostInstallWizardTask.TaskStatus.Finished && _salc.IsConnected)
			{
				// Any failure to read or parse the first row's AgentVersion leaves 0.0. Example:
				// "2.1.5" gives Major 2 and counts as Finished; "0.9" or no row stays unfinished.
				var versionNumber = new Version(0,0);
				try
				{
					versionNumber = new Version(this._salc.AgentSoftwareRows[0].AgentVersion);
				}
				catch{ }

				if(versionNumber.Major > 0)
				{
					status = VC_PostInstallWizardTask.TaskStatus.Finished;
				} else
				{
					// Same mapping as the definition task, driven by the software update
					// reconciler and its own retry button.
					switch (this._salc.ServiceStatus.SoftwareUpdateReconciler)
					{
						case Arsenal.Data.VssSubSystemStatusEnum.Unknown:
							status = VC_PostInstallWizardTask.TaskStatus.NotStarted;
							this.btnRetryAgentDownload.SetPropertyThreadSafe(() => this.btnRetryAgentDownload.Visible, false);
							this.btnRetryAgentDownload.SetPropertyThreadSafe(() => this.btnRetryAgentDownload.Enabled, false);
							break;
						case Arsenal.Data.VssSubSystemStatusEnum.InProgress:
							status = VC_PostInstallWizardTask.TaskStatus.Running;
							this.btnRetryAgentDownload.SetPropertyThreadSafe(() => this.btnRetryAgentDownload.Visible, false);
							this.btnRetryAgentDownload.SetPropertyThreadSafe(() => this.btnRetryAgentDownload.Enabled, false);
							break;
						case Arsenal.Data.VssSubSystemStatusEnum.ComponentUpdateRequired:
						case Arsenal.Data.VssSubSystemStatusEnum.Error:
						case Arsenal.Data.VssSubSystemStatusEnum.Idle:
							status = VC_PostInstallWizardTask.TaskStatus.Error;
							this.btnRetryAgentDownload.SetPropertyThreadSafe(() => this.btnRetryAgentDownload.Visible, true);
							this.btnRetryAgentDownload.SetPropertyThreadSafe(() => this.btnRetryAgentDownload.Enabled, true);
							break;
						default:
							break;
					}
				}

				if (status != this.taskAgentDownload.Status)
				{
					this.taskAgentDownload.SetPropertyThreadSafe(() => this.taskAgentDownload.Status, status);
					OnTaskStatusChanged();
				}

			}

			// Returns the local value, which matches the task after an update; when not connected
			// or already Finished it is the task's unchanged status.
			return status;
		}

		/// <summary>
		/// These two only read the current status; both package tasks are driven by
		/// CreateAndSaveAgentPackage, not by polling _salc.
		/// </summary>
		private VC_PostInstallWizardTask.TaskStatus UpdatePackageCreationTaskStatus()
		{
			return this.taskCreatePackage.Status;
		}
		private VC_PostInstallWizardTask.TaskStatus UpdatePackageDownloadTaskStatus()
		{
			return this.taskSavePackage.Status;
		}

		/// <summary>
		/// Body of the polling thread; it runs until its exit condition holds, then the thread ends
		/// and ItsAlive can start a new one.
		/// </summary>
		private void UpdateTaskStatus()
		{
			var agentDownloadTaskStatus = VC_PostInstallWizardTask.TaskStatus.NotStarted;
			var definitionDownloadTaskStatus = VC_PostInstallWizardTask.TaskStatus.NotStarted;
			var loop = false;
			do
			{
				definitionDownloadTaskStatus = this.UpdateDefinitionDownloadTaskStatus();
				agentDownloadTaskStatus = this.UpdateAgentDownloadTaskStatus();
				if(this.PushInstall)
				{
					if(definitionDownloadTaskStatus != VC_PostInstallWizardTask.TaskStatus.Finished ||
					   agentDownloadTaskStatus != VC_PostInstallWizardTask.TaskStatus.Finished)
					{
						loop = true;
					} else
					{
						loop = false;
					}
				} else
				{

					// Builds at most once per reset: after a build attempt creation is no longer
					// NotStarted, so a package error keeps the loop polling without rebuilding
					// until LoadConfigValues resets it.
					if(definitionDownloadTaskStatus == VC_PostInstallWizardTask.TaskStatus.Finished &&
					   agentDownloadTaskStatus == VC_PostInstallWizardTask.TaskStatus.Finished &&
					   this.UpdatePackageCreationTaskStatus() == VC_PostInstallWizardTask.TaskStatus.NotStarted &&
					   this.Policy != null)
					{
						this.CreateAndSaveAgentPackage();
					}
					// Outside push mode the loop ends only when all four tasks are Finished.
					if (
						definitionDownloadTaskStatus != VC_PostInstallWizardTask.TaskStatus.Finished ||
						agentDownloadTaskStatus != VC_PostInstallWizardTask.TaskStatus.Finished ||
						this.UpdatePackageCreationTaskStatus() != VC_PostInstallWizardTask.TaskStatus.Finished ||
						this.UpdatePackageDownloadTaskStatus() != VC_PostInstallWizardTask.TaskStatus.Finished)
					{
						loop = true;
					}
					else
					{
						loop = false;
					}
				}
				if (loop)
				{
					// One-second polling interval; the loop does not sleep on its final pass.
					Thread.Sleep(1000);
				}

			} while (loop);
		}

		/// <summary>
		/// Both updates go through SetPropertyThreadSafe because callers include the polling
		/// thread.
		/// </summary>
		private void SetFinishedMessage(string message)
		{
			this.lblFinished.SetPropertyThreadSafe(() => lblFinished.Text, message);
			this.lblFinished.SetPropertyThreadSafe(() => lblFinished.Visible, true);
		}

		private void ClearFinishedMessage()
		{
			this.lblFinished.SetPropertyThreadSafe(() => lblFinished.Text, null);
			this.lblFinished.SetPropertyThreadSafe(() => lblFinished.Visible, false);
		}

		private void SetPackageError()
		{
			SetFinishedMessage(StringResources.VC_PostInstallWizard_PackageError);
		}

		private void SetPackageSuccess()
		{
			SetFinishedMessage(StringResources.VC_PostInstallWizard_PackageSuccess);
		}


		private void SetScanError()
		{
			SetFinishedMessage(StringResources.VC_PostInstallWizard_ScanError);
		}

		/// <summary>
		/// A successful scan shows no message, only the cleared label.
		/// </summary>
		private void SetScanSuccess()
		{
			ClearFinishedMessage();
		}

		/// <summary>
		/// Marks creation Running and saving NotStarted before the slow installer call, so the page
		/// shows progress. It records a Pending, manual-push deploy entry built from AgentType,
		/// Policy and AgentLanguageCode.
		/// </summary>
		private void CreateAndSaveAgentPackage()
		{
			var createStatus = VC_PostInstallWizardTask.TaskStatus.Running;
			this.taskCreatePackage.SetPropertyThreadSafe(() => this.taskCreatePackage.Status, createStatus);
			this.taskSavePackage.SetPropertyThreadSafe(() => this.taskSavePackage.Status, VC_PostInstallWizardTask.TaskStatus.NotStarted);
			OnTaskStatusChanged();
			this.ClearFinishedMessage();

			byte[] pkgData = null;
			try
			{
				AgentDeployStatusDAO dao = new AgentDeployStatusDAO()
				                           	{
				                           		AGENTNAMEORIP = AgentType.AgentName,
				                           		CREATEDAT = DateTime.UtcNow,
				                           		LASTDEPLOYSTATUSID = (int)Arsenal.Data.LastAgentDeployStatusEnum.Pending,
				                           		MANUALPUSH = true,
				                           		POLICYNAME = this.Policy.Name,
				                           		POLICYGUID = this.Policy.GUID,
				                           		AGENTSKU = (int)this.AgentType.AgentSku,
				                           		AGENTLANGUAGE = this.AgentLanguageCode,
				                           		ISBETA = this.AgentType.IsBeta,
				                           	};
				
				// EXE and MSI pick the installer call; any other format leaves pkgData null, which
				// the check below turns into Error.
				switch(this.PackageType)
				{
						case VC_AgentPackageCreation.AgentPackageFormat.EXE:
							pkgData = _salc.CreateExeInstaller(dao, this.Policy);
							break;
						case VC_AgentPackageCreation.AgentPackageFormat.MSI:
							pkgData = _salc.CreateStandAloneMsiInstaller(dao, this.Policy);
							break;
						default:
							this.taskCreatePackage.SetPropertyThreadSafe(() => this.taskCreatePackage.Status, createStatus);
							break;
				}
				// A null or empty result counts as a failed build and shows the package error
				// message.
				if(pkgData == null || pkgData.Length == 0)
				{
					this.taskCreatePackage.SetPropertyThreadSafe(() => this.taskCreatePackage.Status, VC_PostInstallWizardTask.TaskStatus.Error);
					SetPackageError();
					OnTaskStatusChanged();
				} else
				{
					this.taskCreatePackage.SetPropertyThreadSafe(() => this.taskCreatePackage.Status, VC_PostInstallWizardTask.TaskStatus.Finished);
					OnTaskStatusChanged();
				}
			} catch(Exception ex)
			{
				// ErrorMessage is set directly here, unlike Status, which goes through
				// SetPropertyThreadSafe.
				this.taskCreatePackage.ErrorMessage = ex.Message;
				this.taskCreatePackage.SetPropertyThreadSafe(() => this.taskCreatePackage.Status, VC_PostInstallWizardTask.TaskStatus.Error);
				SetPackageError();
				OnTaskStatusChanged();
			}
			
			// Saving runs only after a successful build, so pkgData is non-empty here. A write
			// failure marks the save task Error and shows the package error, while creation stays
			// Finished.
			if(this.taskCreatePackage.Status == VC_PostInstallWizardTask.TaskStatus.Finished)
			{
				try
				{
					this.taskSavePackage.SetPropertyThreadSafe(() => this.taskSavePackage.Status, VC_PostInstallWizardTask.TaskStatus.Running);
					using(var writer = new System.IO.FileStream(this.PackagePath, System.IO.FileMode.Create))
					{
						writer.Write(pkgData, 0, pkgData.Length);
						writer.Flush();
						writer.Close();
					}
					this.taskSavePackage.SetPropertyThreadSafe(() => this.taskSavePackage.Status, VC_PostInstallWizardTask.TaskStatus.Finished);
					SetPackageSuccess();
					OnTaskStatusChanged();
				} catch (Exception ex)
				{
					this.taskSavePackage.ErrorMessage = ex.Message;
					this.taskSavePackage.SetPropertyThreadSafe(() => this.taskSavePackage.Status, VC_PostInstallWizardTask.TaskStatus.Error);
					SetPackageError();
					OnTaskStatusChanged();
				}
			}
		}

		/// <summary>
		/// The button disables itself; the poller shows and re-enables it while the reconciler
		/// still reports an error state.
		/// </summary>
		private void btnRetryDefinitionDownload_Click(object sender, EventArgs e)
		{
			btnRetryDefinitionDownload.Enabled = false;
			_salc.CheckForThreatDefUpdates();
		}

		private void btnRetryAgentDownload_Click(object sender, EventArgs e)
		{
			btnRetryAgentDownload.Enabled = false;
			_salc.CheckForSoftwareUpdates();
		}

	}
}
