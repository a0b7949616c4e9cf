/*
 * Lists rejected agent deployment records in a grid with a check column bound to each record's
 * CheckedToBeRestored flag. The flags on the caller's list are the only selection state: the
 * select-all box, the per-cell handler and the Restore button all read or write them. Records are
 * deleted through the site access client only when the form is closing, any row is checked and the
 * user answers Yes. The dialog then returns OK; No, or closing with nothing checked, leaves Cancel
 * or whatever result was already set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using Enterprise.Console.Helpers;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteAccessLayer;

namespace Enterprise.Console.Dialogs.Deployment
{
    public class RejectedComputers:XtraForm
    {
        /// <summary>
        /// The same list object the caller passed in. The grid edits its items through the binding
        /// source, so the caller sees the flags this dialog sets.
        /// </summary>
        private List<AgentDeployStatusDAO> Computers;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit cbSelectAll;
        private DevExpress.XtraGrid.GridControl grdRejectedComputers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRejectedComputers;
        private DevExpress.XtraEditors.SimpleButton btnRestore;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.Columns.GridColumn colSelect;
        private BindingSource rejectedComputersBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colPOLICYNAME;
        private DevExpress.XtraGrid.Columns.GridColumn colAGENTNAMEORIP;
        private DevExpress.XtraGrid.Columns.GridColumn colCREATEDAT;
        /// <summary>
        /// Used only by RestoreComputers to delete records.
        /// </summary>
        private SiteAccessLayerClient _SALC { get; set; }

        public RejectedComputers(SiteAccessLayerClient SALC, List<AgentDeployStatusDAO> rejectedComputers)
        {
            InitializeComponent();
            _SALC = SALC;

            // Clears flags left on these objects from an earlier use so no row starts checked.
            rejectedComputers.ForEach(fc => fc.CheckedToBeRestored = false);
            Computers = rejectedComputers;

        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Every record follows the box. RefreshData redraws the grid so the check column shows
            // the new flags.
            Computers.ForEach(rejectedComputer => rejectedComputer.CheckedToBeRestored = cbSelectAll.Checked);

            gvRejectedComputers.RefreshData();
            btnRestore.Enabled = Computers.Any(c => c.CheckedToBeRestored);
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing. If any row is checked, the prompt there runs and can
            // replace this OK or cancel the close.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Restore the selected computers
        /// </summary>
        private void RestoreComputers()
        {
            //Get selected computers
            IEnumerable<AgentDeployStatusDAO> selectedComputers = Computers.Where(c => c.CheckedToBeRestored);

            //foreach selected computers, remove it from the rejected computers table
            foreach (AgentDeployStatusDAO selectedComputer in selectedComputers)
            {
                // One call per record, keyed by both ID and policy GUID. An exception here stops
                // the loop, so later records are not deleted.
                _SALC.DeleteAgentDeployStatusByID(selectedComputer.AGENTDEPLOYSTATUSID, selectedComputer.POLICYGUID);
            }
        }

        private void RejectedComputers_Load(object sender, EventArgs e)
        {
            // Skips branding, saved layout and data binding in the designer.
            if (DesignMode == false)
            {
                //Set form branding
                Icon = Brand.BrandedIcon;

                //Grid layout
                DevExpressHelper.InitializeGrid(gvRejectedComputers, "RejectedComputersGridLayout.xml");

                //Populate Rejected computers Grid
                grdRejectedComputers.DataSource = rejectedComputersBindingSource;
                // Binding the list shows the records. Edits in the check column write
                // CheckedToBeRestored back to these objects.
                rejectedComputersBindingSource.DataSource = Computers;
            }
        }

        private void gvRejectedComputers_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only the check column changes selection state. Other columns are read-only in the
            // designer.
            if (e.Column == colSelect)
            {
                //When a computer is selected, activate the btnRestore and set the row to CheckedToBeRestored = true on Computers collection.

                //Get AgentDeployStatusData for the current row
                AgentDeployStatusDAO selectedComputer = (AgentDeployStatusDAO)gvRejectedComputers.GetRow(gvRejectedComputers.GetSelectedRows()[0]);

                // CellValueChanging fires before the grid commits, so the new value is copied into
                // the record now. Counts below then include it.
                selectedComputer.CheckedToBeRestored = (bool)e.Value;

                //Get the number of computers that are currently checked
                cbSelectAll.CheckedChanged -= cbSelectAll_CheckedChanged;
                // The handler is detached so this assignment does not run
                // cbSelectAll_CheckedChanged and overwrite every row. Example: 3 rows with 2
                // checked gives 2 != 3, so the box clears while the 2 rows stay checked.
                cbSelectAll.Checked = Computers.Where(c => c.CheckedToBeRestored).Count() == gvRejectedComputers.RowCount;
                cbSelectAll.CheckedChanged += cbSelectAll_CheckedChanged;
            }

            btnRestore.Enabled = Computers.Any(c => c.CheckedToBeRestored);
        }

        private void RejectedComputers_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Check if there's any rejected computer check to be restored
            if(Computers.Any(c => c.CheckedToBeRestored))
            {
                //Prompt the Yes/No/Cancel MessageBox and ask to restore the computers before exiting the form
                int selectedComputerCount = Computers.Where(c => c.CheckedToBeRestored).Count();

                // With 1 checked record the singular text is used, otherwise the plural. The count
                // is passed as the format argument.
                DialogResult msgBoxResult = DevExpress.XtraEditors.XtraMessageBox.Show(
                    string.Format(selectedComputerCount == 1 ? StringResources.RejectedComputersDialog_TextSingular : StringResources.RejectedComputersDialog_TextPlural, selectedComputerCount), 
                    StringResources.RejectedComputersDialog_TitleText, 
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);

                if (msgBoxResult == DialogResult.Cancel)
                {
                    // Keeps the dialog open with all checks kept.
                    e.Cancel = true;
                }
                else if (msgBoxResult == DialogResult.Yes)
                {
                    // Deletes only the checked records, then returns OK.
                    RestoreComputers();

                    //Computers were restored, set return value to OK.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // Closes without deleting anything, even if the close came from the Restore
                    // button.
                    DialogResult = DialogResult.Cancel;
                }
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Enterprise.Console.Dialogs.Deployment.RejectedComputers));
            this.cbSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.grdRejectedComputers = new DevExpress.XtraGrid.GridControl();
            this.rejectedComputersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvRejectedComputers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPOLICYNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAGENTNAMEORIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCREATEDAT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.btnRestore = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRejectedComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejectedComputersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRejectedComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // cbSelectAll
            // 
            resources.ApplyResources(this.cbSelectAll, "cbSelectAll");
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Properties.Caption = resources.GetString("cbSelectAll.Properties.Caption");
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // grdRejectedComputers
            // 
            resources.ApplyResources(this.grdRejectedComputers, "grdRejectedComputers");
            this.grdRejectedComputers.DataSource = this.rejectedComputersBindingSource;
            this.grdRejectedComputers.MainView = this.gvRejectedComputers;
            this.grdRejectedComputers.Name = "grdRejectedComputers";
            this.grdRejectedComputers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit});
            this.grdRejectedComputers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRejectedComputers});
            // 
            // rejectedComputersBindingSource
            // 
            this.rejectedComputersBindingSource.DataSource = typeof(Enterprise.Arsenal.DatabaseAccessLayer.AgentDeployStatusDAO);
            // 
            // gvRejectedComputers
            // 
            this.gvRejectedComputers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelect,
            this.colPOLICYNAME,
            this.colAGENTNAMEORIP,
            this.colCREATEDAT});
            this.gvRejectedComputers.GridControl = this.grdRejectedComputers;
            this.gvRejectedComputers.Name = "gvRejectedComputers";
            this.gvRejectedComputers.OptionsFilter.AllowFilterEditor = false;
            this.gvRejectedComputers.OptionsFind.AllowFindPanel = false;
            this.gvRejectedComputers.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvRejectedComputers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvRejectedComputers.OptionsView.ShowGroupPanel = false;
            this.gvRejectedComputers.OptionsView.ShowIndicator = false;
            this.gvRejectedComputers.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvRejectedComputers_CellValueChanging);
            // 
            // colSelect
            // 
            this.colSelect.AppearanceHeader.Options.UseTextOptions = true;
            this.colSelect.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colSelect, "colSelect");
            this.colSelect.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colSelect.FieldName = "CheckedToBeRestored";
            this.colSelect.MinWidth = 45;
            this.colSelect.Name = "colSelect";
            this.colSelect.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colPOLICYNAME
            // 
            resources.ApplyResources(this.colPOLICYNAME, "colPOLICYNAME");
            this.colPOLICYNAME.FieldName = "POLICYNAME";
            this.colPOLICYNAME.Name = "colPOLICYNAME";
            this.colPOLICYNAME.OptionsColumn.AllowEdit = false;
            // 
            // colAGENTNAMEORIP
            // 
            resources.ApplyResources(this.colAGENTNAMEORIP, "colAGENTNAMEORIP");
            this.colAGENTNAMEORIP.FieldName = "AGENTNAMEORIP";
            this.colAGENTNAMEORIP.Name = "colAGENTNAMEORIP";
            this.colAGENTNAMEORIP.OptionsColumn.AllowEdit = false;
            // 
            // colCREATEDAT
            // 
            resources.ApplyResources(this.colCREATEDAT, "colCREATEDAT");
            this.colCREATEDAT.FieldName = "CREATEDAT";
            this.colCREATEDAT.Name = "colCREATEDAT";
            this.colCREATEDAT.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemHyperLinkEdit
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit, "repositoryItemHyperLinkEdit");
            this.repositoryItemHyperLinkEdit.Name = "repositoryItemHyperLinkEdit";
            // 
            // btnRestore
            // 
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            // 
            // RejectedComputers
            // 
            this.AcceptButton = this.btnRestore;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.grdRejectedComputers);
            this.Controls.Add(this.cbSelectAll);
            this.MinimizeBox = false;
            this.Name = "RejectedComputers";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RejectedComputers_FormClosing);
            this.Load += new System.EventHandler(this.RejectedComputers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRejectedComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rejectedComputersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRejectedComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
