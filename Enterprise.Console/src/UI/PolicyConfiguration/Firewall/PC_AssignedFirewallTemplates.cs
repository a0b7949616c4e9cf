using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Enterprise;
using Enterprise.Arsenal;
using Enterprise.Arsenal.FirewallTemplate;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall
{
    /// <summary>
    /// Policy control to handle the Firewall Templates assignment.
    /// 
    /// This control displays a list of all firewall templates not assigned to the current policy (on the left)
    /// and a list of firewall templates assigned to the current policy (on the right). There are also some buttons
    /// that allow moving one or all templates from one list to another and vice versa.
    /// </summary>
    public class PC_AssignedFirewallTemplates : PC_BasePolicyControl
    {
        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_FW_ASSIGNED_TEMPLATES; }
        }

        //List of all templates that are not assigned to the current policy. This list will be displayed in the listbox lbAvailableFWTemplates.
        private List<FirewallTemplateDataRow> _availableTemplates;

        //List of all templates assigned to the current policy. This list will be displayed in the listbox lbSelectedFWTemplates
        private List<FirewallTemplateDataRow> _selectedTemplates;

        public override SiteAccessLayerClient SALC
        {
            get
            {
                return base.SALC;
            }
            set
            {
                base.SALC = value;
            }
        }

        public PC_AssignedFirewallTemplates()
        {
            InitializeComponent();

            lblPageTitle.Text = StringResources.RES_PC_AssignedFirewallTEmplates_PageTitle;
        }

        /// <summary>
        /// Loads PC policy values into UI controls
        /// </summary>
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();

            ResetPolicyValues();
        }

        /// <summary>
        /// Load UI with Local Policy values.
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();

            // Fresh lists on every reset drop any moves made since the last load or save.
            _availableTemplates = new List<FirewallTemplateDataRow>();
            _selectedTemplates = new List<FirewallTemplateDataRow>();

            //Fill in the list of available templates and the list of selected templates based on the assigned templates for "Local Policy".

            foreach (var template in SALC.FirewallTemplates.Values)
            {
                // A template counts as assigned if its GUID appears at least once in
                // AssignedTemplates, so every template lands in exactly one of the two lists. A
                // GUID with no entry in SALC.FirewallTemplates lands in neither list, so
                // SavePolicyValues will not write it back.
                if (_localPolicy.FirewallSettings.AssignedTemplates.Where(tg => tg == template.TemplateGuid).Count() == 0)
                {
                    //Template is not assigned: add it to the list of available templates.
                    _availableTemplates.Add(template);
                }
                else
                {
                    //Template is assigned: add it to the list of selected templates.
                    _selectedTemplates.Add(template);
                }
            }

            //Bind the result fetched above to the user interface.
            lbAvailableFWTemplates.DataSource = this._availableTemplates;
            // The fields and the DataSource must stay the same List instances: MoveTemplates edits
            // the fields, and UpdateLocalPolicyFirewallRules reads the assigned list back through
            // lbSelectedFWTemplates.DataSource.
            lbSelectedFWTemplates.DataSource = this._selectedTemplates;

            //Determine whether the buttons controlling the list boxes need to be enabled or disabled based on the contents of the listboxes.
            EnableControls();
        }

        /// <summary>
        /// Save local policy values.
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();

            //Update the assigned templates for the policy.
            _localPolicy.FirewallSettings.AssignedTemplates.Clear();
            // Clearing first means templates moved back to the available list are dropped. The
            // saved order is the order of _selectedTemplates, not the sorted display order.
            _localPolicy.FirewallSettings.AssignedTemplates.AddRange(_selectedTemplates.Select(t => t.TemplateGuid));
        }

        /// <summary>
        /// Enable/Disable control based on what is changed.
        /// </summary>
        public override void EnableControls()
        {
            base.EnableControls();

            // In read-only mode the move buttons are not changed here.
            if (!IsReadOnly)
            {
                //The buttons to move templates make sense only when one or both lists have at least one template in it.
                btnMoveAllRight.Enabled = this.lbAvailableFWTemplates.ItemCount > 0;
                btnMoveOneRight.Enabled = this.lbAvailableFWTemplates.ItemCount > 0;
                btnMoveAllLeft.Enabled = this.lbSelectedFWTemplates.ItemCount > 0;
                btnMoveOneLeft.Enabled = this.lbSelectedFWTemplates.ItemCount > 0;
            }
        }

        /// <summary>
        /// Move the selected template(s) from the left list to the right list.
        /// </summary>
        private void btnMoveOneRight_Click(object sender, EventArgs e)
        {
            MoveTemplates(lbAvailableFWTemplates, lbSelectedFWTemplates, _availableTemplates, _selectedTemplates);
        }

        /// <summary>
        /// Move all templates from the left list to the right list.
        /// </summary>
        private void btnMoveAllRight_Click(object sender, EventArgs e)
        {
            // MoveTemplates moves only selected items, so selecting everything first turns it into
            // a move-all.
            lbAvailableFWTemplates.SelectAll();
            MoveTemplates(lbAvailableFWTemplates, lbSelectedFWTemplates, _availableTemplates, _selectedTemplates);
        }

        /// <summary>
        /// Move all templates from the right listbox to the left listbox.
        /// </summary>
        private void btnMoveAllLeft_Click(object sender, EventArgs e)
        {
            // MoveTemplates moves only selected items, so selecting everything first turns it into
            // a move-all.
            lbSelectedFWTemplates.SelectAll();
            MoveTemplates(lbSelectedFWTemplates, lbAvailableFWTemplates, _selectedTemplates, _availableTemplates);
        }

        /// <summary>
        /// Move the selected template(s) from the right list to the left list.
        /// </summary>
        private void btnMoveOneLeft_Click(object sender, EventArgs e)
        {
            MoveTemplates(lbSelectedFWTemplates, lbAvailableFWTemplates, _selectedTemplates, _availableTemplates);
        }

        /// <summary>
        /// Move selected templates from one listbox to another.
        /// </summary>
        private void MoveTemplates(ListBoxControl lbSource, ListBoxControl lbDestination, List<FirewallTemplateDataRow> sourceList, List<FirewallTemplateDataRow> destinationList)
        {
            List<FirewallTemplateDataRow> selectedTemplates = new List<FirewallTemplateDataRow>(); //A list of the selected templates to be moved.
            try
            {
                //Move all items in the selected templates collection to the other list.
                foreach (FirewallTemplateDataRow selectedItem in lbSource.SelectedItems)
                {
                    // Only non-null items are collected, so the add and remove steps always work
                    // on the same set.
                    if (selectedItem != null)
                    {
                        destinationList.Add(selectedItem);
                        selectedTemplates.Add(selectedItem);
                    }
                }

                //Remove all the selected items from this list.
                //The items removed should exactly equal the items added above.
                foreach (FirewallTemplateDataRow selectedItem in selectedTemplates)
                {
                    // Removal waits until the loop above ends, so the list backing lbSource does
                    // not change while its SelectedItems are being read.
                    sourceList.Remove(selectedItem);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, and the finally block still runs. The
                // button state and the policy rules are therefore refreshed even after a failed
                // move.
                Logger.Instance.Error(ex, "Failed to assign/remove firewall templates from policy.");
            }
            finally
            {

                //Clean up.
                lbSource.DataSource = null;
                lbSource.DataSource = sourceList;
                lbDestination.DataSource = null;
                lbDestination.DataSource = destinationList;
                EnableControls();
                // EnableControls runs after the lists change, so the buttons reflect the new item
                // counts. Both selections are then cleared and only the moved templates are
                // reselected in the destination, so the same move can be undone straight away.
                lbSource.UnSelectAll();
                lbDestination.UnSelectAll();
                //select all moved items on the destination list
                foreach (FirewallTemplateDataRow itm in selectedTemplates)
                    lbDestination.SetSelected(lbDestination.FindItem(itm), true);

                //Update the rules in the Local Policy.
                UpdateLocalPolicyFirewallRules();
            }
        }

        /// <summary>
        /// Update the rules of the Local Policy based on the templates assigned to it.
        /// </summary>
        private void UpdateLocalPolicyFirewallRules()
        {
            // The cast relies on the DataSource being the List bound in ResetPolicyValues.
            _localPolicy.UpdateFirewallTemplateRulesFromTemplates((List<FirewallTemplateDataRow>)lbSelectedFWTemplates.DataSource);
        }

        /// <summary>
        /// Handle the keyboard input on the left listbox. If the Enter key is pressed, move the selected template(s) from the left to the right list.
        /// </summary>
        private void lbAvailableTemplates_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a move from this list; other keys are ignored.
            if (e.KeyValue == (int)Keys.Enter)
            {
                MoveTemplates(lbAvailableFWTemplates, lbSelectedFWTemplates, _availableTemplates, _selectedTemplates);
            }
        }

        /// <summary>
        /// Handle the keyboard input on the right listbox. If the Enter key is pressed, move the selected template(s) from the right to the left list.
        /// </summary>
        private void lbSelectedTemplates_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                MoveTemplates(lbSelectedFWTemplates, lbAvailableFWTemplates, _selectedTemplates, _availableTemplates);
            }
        }

        /// <summary>
        /// Handle the double click on the left listbox (move the selected template(s) to the right list).
        /// </summary>
        private void lbAvailableTemplates_DoubleClick(object sender, EventArgs e)
        {
            MoveTemplates(lbAvailableFWTemplates, lbSelectedFWTemplates, _availableTemplates, _selectedTemplates);
        }

        /// <summary>
        /// Handle the double click on the right listbox (move the selected template(s) to the left list).
        /// </summary>
        private void lbSelectedTemplates_DoubleClick(object sender, EventArgs e)
        {
            MoveTemplates(lbSelectedFWTemplates, lbAvailableFWTemplates, _selectedTemplates, _availableTemplates);
        }

        /// <summary>
        /// Check whether the selected templates have changed using the information stored in the current policy.
        /// </summary>
        public override bool IsDirty()
        {
            if (_currentPolicy != null)
            {
                base.IsDirty();

                // This compares against _currentPolicy, not _localPolicy. With no current policy
                // the page always reports clean.
                if (_selectedTemplates.Count != _currentPolicy.FirewallSettings.AssignedTemplates.Count)
                {
                    return true;
                }

                //Make sure each one of the templates are in the current policy.
                foreach (string templateGuid in _currentPolicy.FirewallSettings.AssignedTemplates)
                {
                    // Once the counts match, a GUID that is missing means a template was swapped.
                    // For example, current {A,B} and selected {A,C} both have count 2, but B is
                    // not found, so the page is dirty.
                    if (_selectedTemplates.Where(h => h.TemplateGuid == templateGuid).Count() == 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private void PC_AssignedFirewallTemplates_Load(object sender, EventArgs e)
        {
            // The Brand image is not loaded at design time, so the designer can open the control.
            if (!this.DesignMode)
            {
                pb32x32.Image = Brand.AssignedFirewallTemplates32;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_AssignedFirewallTemplates));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lbSelectedFWTemplates = new DevExpress.XtraEditors.ListBoxControl();
            this.lbAvailableFWTemplates = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnMoveAllLeft = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveAllRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveOneRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveOneLeft = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSelectedFWTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAvailableFWTemplates)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.Appearance.Options.UseFont = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lbSelectedFWTemplates
            // 
            resources.ApplyResources(this.lbSelectedFWTemplates, "lbSelectedFWTemplates");
            this.lbSelectedFWTemplates.Name = "lbSelectedFWTemplates";
            this.lbSelectedFWTemplates.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSelectedFWTemplates.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.lbSelectedFWTemplates.DoubleClick += new System.EventHandler(this.lbSelectedTemplates_DoubleClick);
            // 
            // lbAvailableFWTemplates
            // 
            resources.ApplyResources(this.lbAvailableFWTemplates, "lbAvailableFWTemplates");
            this.lbAvailableFWTemplates.Name = "lbAvailableFWTemplates";
            this.lbAvailableFWTemplates.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbAvailableFWTemplates.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.lbAvailableFWTemplates.DoubleClick += new System.EventHandler(this.lbAvailableTemplates_DoubleClick);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // btnMoveAllLeft
            // 
            resources.ApplyResources(this.btnMoveAllLeft, "btnMoveAllLeft");
            this.btnMoveAllLeft.Name = "btnMoveAllLeft";
            this.btnMoveAllLeft.Click += new System.EventHandler(this.btnMoveAllLeft_Click);
            // 
            // btnMoveAllRight
            // 
            resources.ApplyResources(this.btnMoveAllRight, "btnMoveAllRight");
            this.btnMoveAllRight.Name = "btnMoveAllRight";
            this.btnMoveAllRight.Click += new System.EventHandler(this.btnMoveAllRight_Click);
            // 
            // btnMoveOneRight
            // 
            resources.ApplyResources(this.btnMoveOneRight, "btnMoveOneRight");
            this.btnMoveOneRight.Name = "btnMoveOneRight";
            this.btnMoveOneRight.Click += new System.EventHandler(this.btnMoveOneRight_Click);
            // 
            // btnMoveOneLeft
            // 
            resources.ApplyResources(this.btnMoveOneLeft, "btnMoveOneLeft");
            this.btnMoveOneLeft.Name = "btnMoveOneLeft";
            this.btnMoveOneLeft.Click += new System.EventHandler(this.btnMoveOneLeft_Click);
            // 
            // PC_AssignedFirewallTemplates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbSelectedFWTemplates);
            this.Controls.Add(this.lbAvailableFWTemplates);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btnMoveAllLeft);
            this.Controls.Add(this.btnMoveAllRight);
            this.Controls.Add(this.btnMoveOneRight);
            this.Controls.Add(this.btnMoveOneLeft);
            this.Controls.Add(this.labelControl1);
            this.ImageName = "AssignedFirewallTemplates16";
            this.ImageNameSelected = "AssignedFirewallTemplates16";
            this.Name = "PC_AssignedFirewallTemplates";
            this.Load += new System.EventHandler(this.PC_AssignedFirewallTemplates_Load);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.btnMoveOneLeft, 0);
            this.Controls.SetChildIndex(this.btnMoveOneRight, 0);
            this.Controls.SetChildIndex(this.btnMoveAllRight, 0);
            this.Controls.SetChildIndex(this.btnMoveAllLeft, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.lbAvailableFWTemplates, 0);
            this.Controls.SetChildIndex(this.lbSelectedFWTemplates, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSelectedFWTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAvailableFWTemplates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ListBoxControl lbSelectedFWTemplates;
        private DevExpress.XtraEditors.ListBoxControl lbAvailableFWTemplates;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnMoveAllLeft;
        private DevExpress.XtraEditors.SimpleButton btnMoveAllRight;
        private DevExpress.XtraEditors.SimpleButton btnMoveOneRight;
        private DevExpress.XtraEditors.SimpleButton btnMoveOneLeft;
    }
}
