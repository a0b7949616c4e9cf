using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.PolicyConfiguration.DeviceControl
{
    /// <summary>
    /// Picks the directory users and groups a device control exclusion applies to. The list given
    /// to the constructor is the selection: it is changed only when the dialog closes with OK.
    /// </summary>
    public class PC_DeviceControlAddGroupOrUserExclusion : XtraForm
    {
        private IContainer components;
        private SiteAccessLayerClient _salc;
        private List<ActiveDirectoryEntity> _exclusionList;
        private LabelControl lblAvailable;
        private LabelControl lblSelected;
        private ListBoxControl lbAvailable;
        private ListBoxControl lbSelected;
        private SimpleButton btnAdd;
        private SimpleButton btnRemove;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public PC_DeviceControlAddGroupOrUserExclusion(SiteAccessLayerClient salc, List<ActiveDirectoryEntity> exclusionList)
        {
            this.InitializeComponent();
            this._salc = salc;
            // This list is the caller's own; it is rewritten only in btnOk_Click, so Cancel leaves
            // it unchanged.
            this._exclusionList = exclusionList;
            if (!this.DesignMode)
            {
                this.Text = StringResources.ExclusionWizard_DeviceControlExclusionTitle;
                this.lblAvailable.Text = StringResources.ExclusionControl_WhoAreTheUsers;
            }
        }

        private void PC_DeviceControlAddGroupOrUserExclusion_Load(object sender, EventArgs e)
        {
            // Skipping in the designer avoids a call to the site access layer.
            if (this.DesignMode)
            {
                return;
            }

            // Existing exclusions are shown in the order given, not sorted.
            foreach (ActiveDirectoryEntity entity in this._exclusionList)
            {
                this.lbSelected.Items.Add(entity);
            }

            try
            {
                using (new WaitCursorChanger(this))
                {
                    // Entries are matched by SID, not by reference, since those from the server
                    // are separate objects from those in the exclusion list.
                    foreach (ActiveDirectoryEntity entity in this._salc.GetADGroupsAndUsers().OrderBy(a => a.Name))
                    {
                        if (!this._exclusionList.Any(x => x.SID == entity.SID))
                        {
                            this.lbAvailable.Items.Add(entity);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure only the log shows it; the dialog stays open with the existing
                // exclusions and an empty or partial available list.
                Logger.Instance.Error(ex, "Failed to get the directory users and groups.");
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // ToList takes a snapshot because the loop removes items from lbAvailable, which would
            // change SelectedItems while it is enumerated.
            foreach (ActiveDirectoryEntity entity in this.lbAvailable.SelectedItems.Cast<ActiveDirectoryEntity>().ToList())
            {
                // A duplicate SID is warned about once per entity and stays in the available list.
                if (this.lbSelected.Items.Cast<ActiveDirectoryEntity>().Any(x => x.SID == entity.SID))
                {
                    XtraMessageBox.Show(this, StringResources.ExclusionWizard_DeviceControlDuplicateExclusion, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                this.lbSelected.Items.Add(entity);
                this.lbAvailable.Items.Remove(entity);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Snapshot again, since removing items changes SelectedItems.
            foreach (ActiveDirectoryEntity entity in this.lbSelected.SelectedItems.Cast<ActiveDirectoryEntity>().ToList())
            {
                this.lbSelected.Items.Remove(entity);
                // Returned entries go to the end of the available list and are not re-sorted.
                this.lbAvailable.Items.Add(entity);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty selection is refused, so OK never leaves the exclusion list empty.
            if (this.lbSelected.Items.Count == 0)
            {
                XtraMessageBox.Show(this, StringResources.ExclusionWizard_IncompleteExclusionPrompt, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Clearing and refilling in place, rather than assigning a new list, is what lets the
            // caller see the result through its own reference.
            this._exclusionList.Clear();
            this._exclusionList.AddRange(this.lbSelected.Items.Cast<ActiveDirectoryEntity>());
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblAvailable = new LabelControl();
            this.lblSelected = new LabelControl();
            this.lbAvailable = new ListBoxControl();
            this.lbSelected = new ListBoxControl();
            this.btnAdd = new SimpleButton();
            this.btnRemove = new SimpleButton();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((ISupportInitialize)(this.lbAvailable)).BeginInit();
            ((ISupportInitialize)(this.lbSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAvailable
            // 
            this.lblAvailable.Location = new System.Drawing.Point(12, 12);
            this.lblAvailable.Name = "lblAvailable";
            this.lblAvailable.Text = "Users and groups:";
            // 
            // lbAvailable
            // 
            this.lbAvailable.Location = new System.Drawing.Point(12, 32);
            this.lbAvailable.Name = "lbAvailable";
            this.lbAvailable.SelectionMode = SelectionMode.MultiExtended;
            this.lbAvailable.Size = new System.Drawing.Size(220, 250);
            this.lbAvailable.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(242, 120);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add >";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(242, 150);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "< Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // lblSelected
            // 
            this.lblSelected.Location = new System.Drawing.Point(327, 12);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Text = "Excluded:";
            // 
            // lbSelected
            // 
            this.lbSelected.Location = new System.Drawing.Point(327, 32);
            this.lbSelected.Name = "lbSelected";
            this.lbSelected.SelectionMode = SelectionMode.MultiExtended;
            this.lbSelected.Size = new System.Drawing.Size(220, 250);
            this.lbSelected.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(391, 294);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(472, 294);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // PC_DeviceControlAddGroupOrUserExclusion
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 329);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lbSelected);
            this.Controls.Add(this.lblSelected);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lbAvailable);
            this.Controls.Add(this.lblAvailable);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PC_DeviceControlAddGroupOrUserExclusion";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.PC_DeviceControlAddGroupOrUserExclusion_Load);
            ((ISupportInitialize)(this.lbAvailable)).EndInit();
            ((ISupportInitialize)(this.lbSelected)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
