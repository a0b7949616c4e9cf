using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.Data.MobileDevices;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.AgentGrid
{
    /// <summary>
    /// Agent details page for a lost Android device: its most recent location (with a map link),
    /// and the commands to locate it again, sound its alarm, lock it or wipe it. Lock and wipe ask
    /// first.
    /// </summary>
    public class LostDeviceTab : XtraUserControl, IAgentTabPage
    {
        private IContainer components;
        protected LabelControl lblLocationCaption;
        protected LabelControl lblLocation;
        protected HyperLinkEdit hlMap;
        protected SimpleButton btnLocate;
        protected SimpleButton btnSoundAlarm;
        protected SimpleButton btnLock;
        protected SimpleButton btnWipe;
        protected SimpleButton btnClearPasscode;

        public string AgentGuid { get; set; }

        public PopupMenu GridPopupMenu { get; set; }

        public SiteAccessLayerClient SALC { get; set; }

        public virtual HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_POLICY_LOST_DEVICE; }
        }

        public LostDeviceTab()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // Hidden for Android; the iOS page shows it.
            this.btnClearPasscode.Visible = false;
        }

        public virtual void RefreshControlData()
        {
            using (new WaitCursorChanger(this))
            {
                try
                {
                    // With no location, the label is cleared and the map link hidden, so an
                    // earlier result is not left showing.
                    AndroidLocationDAO location = SALC.GetDeviceLocationByGuid(AgentGuid);
                    if (location != null)
                    {
                        // Reads as: street, city (latitude, longitude) time located.
                        lblLocation.Text = string.Format("{0}, {1} ({2}, {3}) {4}", location.street, location.city, location.latitude, location.longitude, location.DateLocated);
                        // The resource is a format string: {0} is the latitude and {1} the
                        // longitude.
                        hlMap.EditValue = string.Format(StringResources.LostDeviceTab_HaveLocationControl_BaseURL, location.latitude, location.longitude);
                        hlMap.Visible = true;
                    }
                    else
                    {
                        lblLocation.Text = string.Empty;
                        hlMap.Visible = false;
                    }
                }
                catch (Exception ex)
                {
                    // On failure, the label and map link keep whatever they showed before.
                    Logger.Instance.Error(ex, "Failed to get the location of device {0}.", AgentGuid);
                }
            }
        }

        private void hlMap_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            try
            {
                // A non-string or empty value makes Process.Start throw, which is logged below.
                Process.Start(hlMap.EditValue as string);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to open the map of device {0}.", AgentGuid);
            }
            // Handled stops the hyperlink from opening the address a second time itself.
            e.Handled = true;
        }

        private void btnLocate_Click(object sender, EventArgs e)
        {
            // This only sends the request. The new location shows only after RefreshControlData
            // runs again.
            SALC.GetCurrentDeviceLocation(AgentGuid);
        }

        private void btnSoundAlarm_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == XtraMessageBox.Show(this, StringResources.LostDeviceTab_SoundAlarmConfirmationText, StringResources.LostDeviceTab_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                SALC.ActivateDeviceAlarm(AgentGuid);
            }
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
            // Goes through the virtual LockDevice, so the iOS page changes the call but keeps the
            // confirmation.
            if (DialogResult.Yes == XtraMessageBox.Show(this, StringResources.LostDeviceTab_ConfirmationText, StringResources.LostDeviceTab_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                LockDevice();
            }
        }

        private void btnWipe_Click(object sender, EventArgs e)
        {
            // Wipe asks with a warning icon and a two-line text.
            if (DialogResult.Yes == XtraMessageBox.Show(this, StringResources.LostDeviceTab_DeleteConfirmationText1 + Environment.NewLine + StringResources.LostDeviceTab_DeleteConfirmationText2, StringResources.LostDeviceTab_DeleteConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                WipeDevice();
            }
        }

        private void btnClearPasscode_Click(object sender, EventArgs e)
        {
            // There is no confirmation here. The user is told the outcome either way, and
            // exceptions are not caught.
            bool cleared = SALC.ClearPasscodeForDevice(AgentGuid);
            XtraMessageBox.Show(this, cleared ? StringResources.LostDeviceTab_ClearPasscodeSuccess : StringResources.LostDeviceTab_ClearPasscodeFailure, StringResources.LostDeviceTab_ClearPasscodeTitle, MessageBoxButtons.OK, cleared ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        protected virtual void LockDevice()
        {
            SALC.LockAndroidDevice(AgentGuid);
        }

        protected virtual void WipeDevice()
        {
            SALC.WipeAndroidDevice(AgentGuid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons sit at x 12, each 23 high with a 6-pixel gap: y 84, 113, 142, 171, 200.
        /// </summary>
        private static SimpleButton Button(string name, string text, int y, int tabIndex)
        {
            return new SimpleButton { Name = name, Text = text, Location = new System.Drawing.Point(12, y), Size = new System.Drawing.Size(140, 23), TabIndex = tabIndex };
        }

        private void InitializeComponent()
        {
            this.lblLocationCaption = new LabelControl();
            this.lblLocation = new LabelControl();
            this.hlMap = new HyperLinkEdit();
            this.btnLocate = Button("btnLocate", "Locate Device", 84, 1);
            this.btnSoundAlarm = Button("btnSoundAlarm", "Sound Alarm", 113, 2);
            this.btnLock = Button("btnLock", "Lock Device", 142, 3);
            this.btnWipe = Button("btnWipe", "Wipe Device", 171, 4);
            this.btnClearPasscode = Button("btnClearPasscode", "Clear Passcode", 200, 5);
            ((ISupportInitialize)(this.hlMap.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLocationCaption
            // 
            this.lblLocationCaption.Location = new System.Drawing.Point(12, 12);
            this.lblLocationCaption.Name = "lblLocationCaption";
            this.lblLocationCaption.Text = StringResources.LostDeviceTabLocationControl_MostRecentLocation;
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(12, 32);
            this.lblLocation.Name = "lblLocation";
            // 
            // hlMap
            // 
            this.hlMap.Location = new System.Drawing.Point(12, 52);
            this.hlMap.Name = "hlMap";
            this.hlMap.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlMap.Size = new System.Drawing.Size(400, 18);
            this.hlMap.Visible = false;
            this.hlMap.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hlMap_OpenLink);
            this.btnLocate.Click += new EventHandler(this.btnLocate_Click);
            this.btnSoundAlarm.Click += new EventHandler(this.btnSoundAlarm_Click);
            this.btnLock.Click += new EventHandler(this.btnLock_Click);
            this.btnWipe.Click += new EventHandler(this.btnWipe_Click);
            this.btnClearPasscode.Click += new EventHandler(this.btnClearPasscode_Click);
            // 
            // LostDeviceTab
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnClearPasscode);
            this.Controls.Add(this.btnWipe);
            this.Controls.Add(this.btnLock);
            this.Controls.Add(this.btnSoundAlarm);
            this.Controls.Add(this.btnLocate);
            this.Controls.Add(this.hlMap);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblLocationCaption);
            this.Name = "LostDeviceTab";
            ((ISupportInitialize)(this.hlMap.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Agent details page for a lost iOS device: lock, wipe and clear its passcode. iOS devices
    /// report no location here.
    /// </summary>
    public class iOSLostDeviceTab : LostDeviceTab
    {
        /// <summary>
        /// The map link also stays hidden, because it starts hidden and RefreshControlData does
        /// nothing here.
        /// </summary>
        public iOSLostDeviceTab()
        {
            this.Name = "iOSLostDeviceTab";
            this.lblLocationCaption.Visible = false;
            this.lblLocation.Visible = false;
            this.btnLocate.Visible = false;
            this.btnSoundAlarm.Visible = false;
            this.btnClearPasscode.Visible = true;
        }

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_POLICY_IOS_LOST_DEVICE; }
        }

        /// <summary>
        /// No location is requested for iOS.
        /// </summary>
        public override void RefreshControlData()
        {
        }

        protected override void LockDevice()
        {
            SALC.LockIOSDevice(AgentGuid);
        }

        protected override void WipeDevice()
        {
            SALC.WipeIOSDevice(AgentGuid);
        }
    }
}
