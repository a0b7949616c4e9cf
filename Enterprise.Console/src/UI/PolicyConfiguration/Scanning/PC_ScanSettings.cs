/*
 * Copies scan-related agent settings between a policy and the page's controls: ResetPolicyValues
 * fills the controls from _currentPolicy, SavePolicyValues writes them into _localPolicy, and
 * IsDirty compares the controls against _currentPolicy. LoadPolicyValues runs the base load, then
 * fills the values, then picks which controls are visible from the policy type. EnableControls
 * ties dependent inputs to their parent choices and runs again whenever those choices change. The
 * missed-scan radio group is turned into a MissedScanActionEnum value and back, with Ignore as the
 * fallback both ways.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ZENVIVIO.Business.CommonUI.Help;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;


namespace Enterprise.Console.UI.PolicyConfiguration.Scanning
{
	/// <summary>
	/// Control to display the Scan Settings policy template.
	/// </summary>
	public partial class PC_ScanSettings : PC_BasePolicyControl
	{
		/// <summary>
		/// Help Topic
		/// </summary>
		public override HelpTopicEnum HelpTopic
		{
			// Both branches return the same topic, so the result does not depend on policy type;
			// it still dereferences _localPolicy, which must be set before this is read.
			get
			{
                if (this._localPolicy.PolicyType == (int)PolicyTypeEnum.VDESktop)
                {
                    return HelpTopicEnum.HELP_POLICY_SCANNING_SETTINGS;
                }
				else
				{
					return HelpTopicEnum.HELP_POLICY_SCANNING_SETTINGS;
				}
			}
		}


		#region constructor

		/// <summary>
		/// Default Constructor
		/// </summary>
		public PC_ScanSettings()
		{
			InitializeComponent();

			this.lblPageTitle.Text = StringResources.RES_PC_ScanSettings_PageTitle;
		}

		private void PC_ScanSettings_Load(object sender, EventArgs e)
		{
			// Skipped in the designer so the brand image and menus are only set up at run time.
			if (!DesignMode)
			{
				this.pb32x32.Image = Enterprise.Brand.ScanSettings32;

				// An empty ContextMenuStrip takes the place of any other context menu on these
				// spin editors, so right-clicking them shows no items.
				this.txtRandomizeWindow.ContextMenuStrip = new ContextMenuStrip();
				this.txtMissedScanDelayIntervalMinutes.ContextMenuStrip = new ContextMenuStrip();
			}
		}
		#endregion 
		#region private methods
		/// <summary>
		/// Chooses one of three layouts. VDESktop keeps only the startup panel, minus its
		/// missed-scan radios, delay field and labelControl5. HyperV shows only the snapshot
		/// checkbox. Every other type shows everything except that checkbox.
		/// </summary>
		private void ResetOptionsForPolicy(PolicyTypeEnum policyType)
		{
			switch (policyType)
			{
				case PolicyTypeEnum.VDESktop:
					{
						this.cbRemoveHyperVSnapshot.Visible = false;
						this.pnlUSBDevices.Visible = false;
						this.pnlOnDemandScanning.Visible = false;
						this.groupBox1.Visible = false;
						this.groupBox2.Visible = false;
						this.labelControl5.Visible = false;
						this.cbPromptUserToPerformQuickScan.Visible = false;
						this.cbDoNotPerformQuickScan.Visible = false;
						this.cbPerformQuickScanIn5Minutes.Visible = false;
						this.txtMissedScanDelayIntervalMinutes.Visible = false;
						this.pnlScanStartUp.Visible = true;
						// Moves the panel up into the space left by the hidden groups; the default
						// case puts it back at 235, so switching policy types restores the layout.
						// HyperV hides the panel and leaves its position alone.
						this.pnlScanStartUp.Location = new System.Drawing.Point(19, 57);
						break;
					}
				case PolicyTypeEnum.HyperV:
					{
						this.cbRemoveHyperVSnapshot.Visible = true;
						this.pnlUSBDevices.Visible = false;
						this.pnlOnDemandScanning.Visible = false;
						this.pnlScanStartUp.Visible = false;
						this.groupBox1.Visible = false;
						this.groupBox2.Visible = false;
						this.labelControl5.Visible = false;
						this.cbPromptUserToPerformQuickScan.Visible = false;
						this.cbDoNotPerformQuickScan.Visible = false;
						this.cbPerformQuickScanIn5Minutes.Visible = false;
						this.txtMissedScanDelayIntervalMinutes.Visible = false;
						break;
					}
				default:
					{
						this.cbRemoveHyperVSnapshot.Visible = false;
						this.pnlOnDemandScanning.Visible = true;
						this.pnlUSBDevices.Visible = true;
						this.groupBox1.Visible = true;
						this.groupBox2.Visible = true;
						this.labelControl5.Visible = true;
						this.cbPromptUserToPerformQuickScan.Visible = true;
						this.cbDoNotPerformQuickScan.Visible = true;
						this.cbPerformQuickScanIn5Minutes.Visible = true;
						this.txtMissedScanDelayIntervalMinutes.Visible = true;
						this.pnlScanStartUp.Visible = true;
						this.pnlScanStartUp.Location = new System.Drawing.Point(19, 235);
						break;
					}



			}
		}
		#endregion

		#region overridden abstract methods

		/// <summary>
		/// Loads setting from Policy set by BaseControl into the controls provided by inherited classes. 
		/// </summary> 
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

			ResetPolicyValues();

			// Visibility is based on _localPolicy's type, while the values just filled come from
			// _currentPolicy.
			ResetOptionsForPolicy((PolicyTypeEnum)this._localPolicy.PolicyType);
        }

		/// <summary>
		/// Fills the controls provided by inherited classes with the settings of the current policy. 
		/// </summary>  
		public override void ResetPolicyValues()
		{
			base.ResetPolicyValues();

			this.cbRemoveHyperVSnapshot.Checked = this._currentPolicy.ScanSchedules.RemoveHyperVSnapshotAfterScan;
			this.cbAllowUsersToRightClickScan.Checked = this._currentPolicy.AgentSettings.AllowUsersToRightClickScan;
			this.cbScanUSBDrivesUponInsertion.Checked = this._currentPolicy.AgentSettings.ScanUSBDrivesUponInsertion;
			
			// Both USB radios share RadioGroupIndex 1, so checking one clears the other, and
			// exactly one is set here.
			if (this._currentPolicy.AgentSettings.InterruptActiveScanForUSBScan)
			{
				this.rbInterruptActiveScanForUSBScan.Checked = true;
			}
			else
			{
				this.rbDoNotInteruptActiveScanForUSBScan.Checked = true;
			}

			this.txtRandomizeWindow.Value = this._currentPolicy.AgentSettings.RandomizeWindow;

			// An unrecognised stored value checks the Ignore radio. For example, if the stored
			// value matches no case, it is saved back as Ignore, and IsDirty then reports a
			// change.
			switch ((MissedScanActionEnum)this._currentPolicy.AgentSettings.MissedScanOptionAtStartup)
			{
				case MissedScanActionEnum.Ignore:
					this.cbDoNotPerformQuickScan.Checked = true;
					break;
				case MissedScanActionEnum.DelayedStart:
					this.cbPerformQuickScanIn5Minutes.Checked = true;
					break;
				case MissedScanActionEnum.PromptUser:
					this.cbPromptUserToPerformQuickScan.Checked = true;
					break;
                default:
					this.cbDoNotPerformQuickScan.Checked = true;
					break;
			}
			// The designer limits this editor to the range 5 to 60.
			this.txtMissedScanDelayIntervalMinutes.Value = this._currentPolicy.AgentSettings.MissedScanDelayIntervalMinutes;

			//enable/disable controls
			this.EnableControls();
		}

		/// <summary>
		/// Updates the Policy with the settings captured by the controls provided by inherited classes. 
		/// </summary>  
		public override void SavePolicyValues()
		{
			// Every field is written whatever the layout, so controls hidden for the policy type
			// save the values they were loaded with.
			base.SavePolicyValues();
			this._localPolicy.AgentSettings.AllowUsersToRightClickScan = this.cbAllowUsersToRightClickScan.Checked;
			this._localPolicy.AgentSettings.ScanUSBDrivesUponInsertion = this.cbScanUSBDrivesUponInsertion.Checked;
			this._localPolicy.AgentSettings.InterruptActiveScanForUSBScan = this.rbInterruptActiveScanForUSBScan.Checked;
			this._localPolicy.AgentSettings.RandomizeWindow = (int)this.txtRandomizeWindow.Value;
			this._localPolicy.AgentSettings.MissedScanOptionAtStartup = getMissedScanOptionAtStartup();
			this._localPolicy.AgentSettings.MissedScanDelayIntervalMinutes = (int)this.txtMissedScanDelayIntervalMinutes.Value;
			this._localPolicy.ScanSchedules.RemoveHyperVSnapshotAfterScan = this.cbRemoveHyperVSnapshot.Checked;
		}
		#endregion 

		/// <summary>
		/// Enables or disables the dependent controls according to the current selections. 
		/// </summary>
		public override void EnableControls()
		{
			base.EnableControls();
			
			// On a read-only page the dependent controls keep whatever state the base class gave
			// them.
			if (!this.IsReadOnly)
			{
				// The delay only applies to the delayed-start choice, and the interrupt choice
				// only applies when USB drives are scanned on insertion.
				this.txtMissedScanDelayIntervalMinutes.Enabled = cbPerformQuickScanIn5Minutes.Checked;

				this.rbInterruptActiveScanForUSBScan.Enabled = this.cbScanUSBDrivesUponInsertion.Checked;
				this.rbDoNotInteruptActiveScanForUSBScan.Enabled = this.cbScanUSBDrivesUponInsertion.Checked;
			}
		}

		/// <summary>
		/// Returns true if the user has changed values in the policy. This is used to confirm
		/// they want to save changes.
		/// </summary>
		/// <returns>true if there are unsaved changes, false if not.</returns>
		public override bool IsDirty()
		{
			// The base result is ignored; only this page's fields decide the answer.
			base.IsDirty();

			if (this._currentPolicy != null)
			{ 
				// The startup option is compared through getMissedScanOptionAtStartup, so the same
				// fallback applies. A snapshot difference counts only for HyperV policies, the one
				// layout where that checkbox is shown.
				return (   (this._currentPolicy.AgentSettings.AllowUsersToRightClickScan != this.cbAllowUsersToRightClickScan.Checked)
						|| (this._currentPolicy.AgentSettings.ScanUSBDrivesUponInsertion != this.cbScanUSBDrivesUponInsertion.Checked) 
						|| (this._currentPolicy.AgentSettings.InterruptActiveScanForUSBScan != this.rbInterruptActiveScanForUSBScan.Checked)
						|| (this._currentPolicy.AgentSettings.RandomizeWindow != (int)this.txtRandomizeWindow.Value)
						|| (this._currentPolicy.AgentSettings.MissedScanOptionAtStartup != getMissedScanOptionAtStartup())
						|| ((this._currentPolicy.ScanSchedules.RemoveHyperVSnapshotAfterScan != this.cbRemoveHyperVSnapshot.Checked) && (this._currentPolicy.PolicyType == (int)PolicyTypeEnum.HyperV))
						|| (this._currentPolicy.AgentSettings.MissedScanDelayIntervalMinutes != (int)this.txtMissedScanDelayIntervalMinutes.Value)
					);
			}
			else
			{
				// With no current policy there is nothing to compare, so nothing is unsaved.
				return false;
			}
		}

		/// <summary>
		/// Basic Tab Event handlers
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbPerformQuickScanIn5Minutes_CheckedChanged(object sender, EventArgs e)
		{
			// The group 0 radios are exclusive, so choosing another option also clears this one
			// and raises this event, which disables the delay field.
			this.EnableControls();
		}

		/// <summary>
		/// Checks the radios in order Ignore, DelayedStart, PromptUser; the first checked one wins,
		/// and if none is checked the result is Ignore.
		/// </summary>
		private int getMissedScanOptionAtStartup()
		{
			if (this.cbDoNotPerformQuickScan.Checked)
			{
				return (int)MissedScanActionEnum.Ignore;
			}
			else if (this.cbPerformQuickScanIn5Minutes.Checked)
			{
				return (int)MissedScanActionEnum.DelayedStart;
			}
			else if (this.cbPromptUserToPerformQuickScan.Checked)
			{
				return (int)MissedScanActionEnum.PromptUser;
			}
            return (int)MissedScanActionEnum.Ignore;
		}

		private void cbScanUSBDrivesUponInsertion_CheckedChanged(object sender, EventArgs e)
		{
			// Turning insertion scanning on or off enables or disables both interrupt radios
			// through EnableControls.
			this.EnableControls();
		}
	}
}
