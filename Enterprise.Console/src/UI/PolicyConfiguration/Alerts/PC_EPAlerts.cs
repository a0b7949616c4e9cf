using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Alerts
{
    /// <summary>
    /// The e-mail addresses notified when the policy's agents find a threat in e-mail.
    /// </summary>
    public class PC_EPAlerts : PC_BasePolicyControl
    {
        private LabelControl lblEmailAlerts;
        private ListBoxControl lbNotifications;
        private SimpleButton btnAdd;
        private SimpleButton btnEdit;
        private SimpleButton btnRemove;

        public override HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_POLICY_EMAIL_ALERTS_EMAIL_AV; } }

        public PC_EPAlerts()
        {
            InitializeComponent();

            lblPageTitle.Text = StringResources.RES_PC_EPAlerts_PageTitle;
        }

        private void PC_EPAlerts_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                pb32x32.Image = Brand.AlertsEP32;
            }
        }

        /// <summary>
        /// The list box entries as strings, in display order. This is what gets saved and compared.
        /// </summary>
        private List<string> Addresses
        {
            get { return lbNotifications.Items.Cast<object>().Select(i => i.ToString()).ToList(); }
        }

        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            lbNotifications.Items.Clear();
            // Expects _currentPolicy to be set.
            foreach (EmailAVNotificationXmlData notification in _currentPolicy.ActiveProtectionSettings.EmailAVNotifications.List)
            {
                lbNotifications.Items.Add(notification.EmailAddress);
            }

            EnableControls();
        }

        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            // A new collection is built on every save, so removed entries do not carry over and
            // the display order is kept.
            EmailAVNotificationsXmlData notifications = new EmailAVNotificationsXmlData();
            foreach (string address in Addresses)
            {
                notifications.Add(address);
            }
            _localPolicy.ActiveProtectionSettings.EmailAVNotifications = notifications;
        }

        public override void EnableControls()
        {
            base.EnableControls();

            if (!IsReadOnly)
            {
                btnAdd.Enabled = true;
                // Edit and Remove need a selected entry.
                btnEdit.Enabled = btnRemove.Enabled = lbNotifications.SelectedIndex >= 0;
            }
        }

        public override bool IsDirty()
        {
            base.IsDirty();

            if (_currentPolicy == null)
            {
                return false;
            }
            List<string> saved = _currentPolicy.ActiveProtectionSettings.EmailAVNotifications.List.Select(n => n.EmailAddress).ToList();
            // Order and case both count. Editing an entry to the same text does not make the page
            // dirty.
            return !saved.SequenceEqual(Addresses);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The dialog checks the address and shows the given error text. An address already in
            // the list is not rejected.
            using (PC_EmailNotificationDialog dialog = new PC_EmailNotificationDialog(StringResources.RES_PC_EPAlerts_PageTitle, StringResources.RES_PC_EmailAVEmailNotificationDialog_EMailError))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    lbNotifications.Items.Add(dialog.EmailAddress);
                    EnableControls();
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            int index = lbNotifications.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            using (PC_EmailNotificationDialog dialog = new PC_EmailNotificationDialog(StringResources.RES_PC_EPAlerts_PageTitle, StringResources.RES_PC_EmailAVEmailNotificationDialog_EMailError))
            {
                // The dialog starts with the selected address. OK replaces it at the same index,
                // so the order is kept.
                dialog.EmailAddress = lbNotifications.Items[index].ToString();
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    lbNotifications.Items[index] = dialog.EmailAddress;
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lbNotifications.SelectedIndex >= 0)
            {
                // Removing changes the selection, so the buttons are re-evaluated.
                lbNotifications.Items.RemoveAt(lbNotifications.SelectedIndex);
                EnableControls();
            }
        }

        private void lbNotifications_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblEmailAlerts = new LabelControl();
            this.lbNotifications = new ListBoxControl();
            this.btnAdd = new SimpleButton();
            this.btnEdit = new SimpleButton();
            this.btnRemove = new SimpleButton();
            ((ISupportInitialize)(this.lbNotifications)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEmailAlerts
            // 
            this.lblEmailAlerts.Location = new System.Drawing.Point(19, 57);
            this.lblEmailAlerts.Name = "lblEmailAlerts";
            this.lblEmailAlerts.Text = "Send an e-mail to these addresses when a threat is found in e-mail:";
            // 
            // lbNotifications
            // 
            this.lbNotifications.Location = new System.Drawing.Point(19, 77);
            this.lbNotifications.Name = "lbNotifications";
            this.lbNotifications.Size = new System.Drawing.Size(340, 200);
            this.lbNotifications.TabIndex = 0;
            this.lbNotifications.SelectedIndexChanged += new EventHandler(this.lbNotifications_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(367, 77);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add...";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(367, 106);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit...";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(367, 135);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // PC_EPAlerts
            // 
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lbNotifications);
            this.Controls.Add(this.lblEmailAlerts);
            this.Name = "PC_EPAlerts";
            this.ImageName = "AlertsEP16";
            this.ImageNameSelected = "AlertsEP16";
            this.Load += new EventHandler(this.PC_EPAlerts_Load);
            ((ISupportInitialize)(this.lbNotifications)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
