/*
 * Shows the agents that are in one state for a single product chosen in a tree: out of date,
 * scheduled for installation, or up to date. The constructor captures the product and the node's
 * checked flag. The Load handler needs SALC and CurrentPolicy already set by the caller; it picks
 * the agent GUIDs and texts for the state, then RefreshGridData resolves each GUID through SALC
 * into the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;

namespace Enterprise.Console.UI.Dialogs
{
    public partial class ProductAgentDetails : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Both must be assigned before the form is shown, because the Load handler reads them.
        /// </summary>
        public SiteAccessLayerClient SALC { get; set; }
        public PolicyXmlData CurrentPolicy { get; set; }

        private List<string> _agentGuids { get; set; }
        private ProductData _product { get; set; }
        private AgentStateForProductEnum _agentStateForProduct { get; set; }
        /// <summary>
        /// Snapshot of the node's check box taken at construction; later changes to the node are
        /// not seen.
        /// </summary>
        private bool _isChecked { get; set; }

        public ProductAgentDetails(AgentStateForProductEnum agentStateForProduct, DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            InitializeComponent();
            DevExpressHelper.InitializeGrid(gvAgents, "ProductAgentDetailsGrid.xml");

            _agentGuids = new List<string>();
            // The node's Tag must hold a ProductData, since the as-cast gives null otherwise and
            // the Load handler reads the product's fields.
            _product = (node.Tag as ProductData);
            _agentStateForProduct = agentStateForProduct;
            _isChecked = node.Checked;
        }

        private void ProductDetails_Load(object sender, EventArgs e)
        {
            Icon = Brand.BrandedIcon;

            // The manufacturer's own entry is the product row with ProductID 0. If the policy has
            // no such row, the label is left empty.
            var manufacturer = CurrentPolicy.PatchManagement.Products.Where(m => m.ManufacturerID == _product.ManufacturerID && m.ProductID == 0).FirstOrDefault();
            lblManufacturer.Text = manufacturer != null ? manufacturer.Name : string.Empty;
            lblProduct.Text = _product.ProductName;

            if(_agentStateForProduct == AgentStateForProductEnum.OutOfDate)
            {
                // The out-of-date agents appear in exactly one of two views. They are listed here
                // unless the product is checked and the schedule is enabled, in which case the
                // scheduled view lists them instead. For example, a checked product with the
                // schedule disabled still lists them here.
                if(!_isChecked || !CurrentPolicy.PatchManagement.PatchInstallationSchedule.Enabled)
                {
                    _agentGuids.AddRange(_product.AgentGuidsOutOfDate);
                }
                
                Text = StringResources.ProductAgentDetailsDialog_OutOfDate_TitleText;
                lblInfo.Text = StringResources.ProductAgentDetailsDialog_OutOfDate_InfoLabelText;
            }

            if(_agentStateForProduct == AgentStateForProductEnum.ScheduledForInstallation)
            {
                // Mirror of the out-of-date test, so the same GUID list shows here only when both
                // conditions hold.
                if(_isChecked && CurrentPolicy.PatchManagement.PatchInstallationSchedule.Enabled)
                {
                    _agentGuids.AddRange(_product.AgentGuidsOutOfDate);
                }

                Text = StringResources.ProductAgentDetailsDialog_ScheduledForInstallation_TitleText;
                // With the schedule disabled, the text says installations are off instead of
                // giving a next run time.
                lblInfo.Text = CurrentPolicy.PatchManagement.PatchInstallationSchedule.Enabled ? 
                                string.Format(StringResources.ProductAgentDetailsDialog_ScheduledForInstallation_InfoLabelText, CurrentPolicy.PatchManagement.PatchInstallationSchedule.NextRunAt.ToString()) :
                                StringResources.PC_PatchManagement_InstallationsDisabled;
            }

            if(_agentStateForProduct == AgentStateForProductEnum.UpToDate)
            {
                // Up-to-date agents are listed whatever the check box or schedule state.
                _agentGuids.AddRange(_product.AgentGuidsUpToDate);

                Text = StringResources.ProductAgentDetailsDialog_UpToDate_TitleText;
                lblInfo.Text = StringResources.ProductAgentDetailsDialog_UpToDate_InfoLabelText;
            }

            RefreshGridData();
        }

        /// <summary>
        /// Builds a new list by looking up each gathered GUID in SALC.Agents and binds it to the
        /// grid, whose columns read AGENTNAME and NOTE.
        /// </summary>
        private void RefreshGridData()
        {
            List<AgentData> agentData = new List<AgentData>();
            foreach(string agentGuid in _agentGuids)
            {
                agentData.Add(SALC.Agents[agentGuid]);
            }
            
            grdAgents.DataSource = agentData;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
