/*
 * Runs an agent deployment wizard on a DevExpress tab control. The user picks a device type,
 * usually a policy, and then, for Windows, an MSI or EXE package, a roaming EXE, or a push to
 * chosen computers. Page sequences are held as arrays and appended after the tab control is
 * trimmed; only the current page is enabled, and Forward and Back walk the visible pages.
 * Page-bound work runs during navigation: the SKU dialog, package creation, the push install and a
 * background mobile signup-key fetch. The site access client from SetPolicyTypeAndCartUsage
 * supplies policies, agents and licence data, and returns the installer bytes that are written to
 * disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Enterprise;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.MobileDevices;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal.UpdateService.CacheHandlers;
using Enterprise.Console.AgentInstallation;
using Enterprise.Logging;
using ZENVIVIO.Business.Common;
using ZENVIVIO.Business.Common.Cryptography;
using ZENVIVIO.Business.Common.Enums;
using ZENVIVIO.Business.CommonUI.Dialogs;
using ZENVIVIO.Business.CommonUI.Tools;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;

namespace Enterprise.Console.UI.AgentInstallation.DeploymentControls
{
    /// <summary>
    /// Hosted directly on a Form, since btnFinish casts Parent to Form. Wizard state lives in
    /// fields rather than being passed between pages, so each page's handler reads what earlier
    /// pages left behind.
    /// </summary>
    public class DeploymentControl : XtraUserControl
    {
        #region TabSets

        /// <summary>
        /// Each array is a page sequence that the handlers append after trimming the tab control.
        /// The Windows and mobile sets begin with the policy page, while the Mac and Hyper-V sets
        /// skip it.
        /// </summary>
        private XtraTabPage[] WinPushTabs;
        private XtraTabPage[] WinMSITabs;
        private XtraTabPage[] MacTabSet;
        private XtraTabPage[] MobileSendToOthersTabs;
        private XtraTabPage[] HyperVTabSet;
        #endregion

        /// <summary>
        /// Set only by SetPolicyTypeAndCartUsage. Nearly every step reads it for policies, agents,
        /// licence data, signup keys and installer creation.
        /// </summary>
        private SiteAccessLayerClient _currentSALC;
        /// <summary>
        /// The policy that packages, pushes and signup keys are built for. It is set by
        /// SetPolicyTypeAndCartUsage, swapped for the client's own instance in
        /// PopulatePolicySelection, and replaced on every policy combo change.
        /// </summary>
        private PolicyXmlData _selectedPolicy;
        /// <summary>
        /// Null unless a left press on a data row may turn into a drag. It is cleared on each press
        /// and again once a drag starts.
        /// </summary>
        private GridHitInfo downHitInfo;
        private TreeListNode _focusedNode;
        /// <summary>
        /// Mac agent version found by PopulateMacDetails. It stays empty until then and feeds both
        /// the zip file name and the Mac detail text.
        /// </summary>
        private string _version = string.Empty;
        private string _defaultSaveMacFileName = string.Empty;
        /// <summary>
        /// Desktop path built in the constructor. The Hyper-V browse button falls back to it when
        /// the path box is empty.
        /// </summary>
        private string _defaultHyperVAgentFileName = string.Empty;
        /// <summary>
        /// Loaded by PopulateMacDetails and used by the save button to build the Mac package, so
        /// saving relies on the Mac details page having been reached first.
        /// </summary>
        private PolicyXmlData _macDefaultPolicy;
        /// <summary>
        /// Starts as a new object and is replaced by the background worker with the server's
        /// answer. The mobile labels read its signup key and expiry date.
        /// </summary>
        private MobileDeviceAccountDAO _mobileAccountData = new MobileDeviceAccountDAO();
        /// <summary>
        /// Last accepted install limit. The spin edit's text handler writes it, or restores it when
        /// the text starts with zero, and roaming package creation reads it through CurNumInstalls.
        /// </summary>
        private decimal curNumInstalls = 0;
        /// <summary>
        /// These four are filled by the SKU dialog shown when leaving the installation-choice page.
        /// Package creation and the push read the type, language and target OS from them.
        /// </summary>
        private int _installAgentType;
        private string _installAgentLanguageCode;
        private bool _installAgentIsBeta;
        private string _installSupportedOS = string.Empty;
        /// <summary>
        /// Queue of computers shown in gcComputersToAdd. Adding swaps in a rebuilt list, while
        /// removing edits this list in place. Both paths rebind the grid and refresh the source
        /// grid, so queued names drop out of it.
        /// </summary>
        private List<ComputersEligibleForInstall> _computersToInstall = new List<ComputersEligibleForInstall>();
        /// <summary>
        /// These values match the FilterIndex positions in the MSI/MST/EXE save dialog filter,
        /// which is 1-based: MSI is entry 1 and EXE is entry 3. That lets FilterIndex be cast
        /// straight to this enum. ToString() of a value ("MSI", "EXE") is also used as the file
        /// extension.
        /// </summary>
        private enum FileExtensionsEnum
        {
            MSI = 1,
            EXE = 3
        }
        /// <summary>
        /// Which package kind CreateInstallerPackage builds. It is set by the three install-choice
        /// handlers and by both browse dialogs, which share it.
        /// </summary>
        private FileExtensionsEnum SelectedFileExtension;
        /// <summary>
        /// Filters the policy combo and picks the mobile platform for the signup key and
        /// instruction labels. The Hyper-V device choice sets it to Windows.
        /// </summary>
        private PolicyTypeEnum _policyType;

        #region Designer Fields

        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The designer adds all fourteen pages in a fixed order. The control then trims them and
        /// appends the sequence for the chosen device and install method.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl DeployAgentTabControl;
        private DevExpress.XtraTab.XtraTabPage tabChooseDevice;
        private DevExpress.XtraEditors.SimpleButton btnNavigateBack;
        private DevExpress.XtraEditors.SimpleButton btnNavigateForward;
        private DevExpress.XtraTab.XtraTabPage tabChoosePolicy;
        private DevExpress.XtraEditors.LabelControl lblWelcomeText;
        private DevExpress.XtraEditors.LabelControl lblSelectDeviceTypeText;
        private DevExpress.XtraEditors.LabelControl lblChooseDeviceText;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelectDeviceType;
        private DevExpress.XtraEditors.LabelControl lblChoosePolicyHeader;
        private DevExpress.XtraEditors.LabelControl lblSelectPolicyText;
        private DevExpress.XtraEditors.ComboBoxEdit cbChoosePolicy;
        private DevExpress.XtraEditors.LabelControl lblChoosePolicyText;
        private DevExpress.XtraTab.XtraTabPage tabWinChooseInstallation;
        private DevExpress.XtraEditors.LabelControl lblCreateInstallationPackage;
        private DevExpress.XtraEditors.HyperLinkEdit lnkViewMinRequirements;
        private DevExpress.XtraEditors.LabelControl lblPushInstallationText;
        private DevExpress.XtraTab.XtraTabPage tabMSIDetails;
        private DevExpress.XtraTab.XtraTabPage tabPushDetails;
        private DevExpress.XtraTab.XtraTabPage tabIOSSendToOthersDetail;
        private DevExpress.XtraEditors.LabelControl lblLocationLabel;
        private DevExpress.XtraEditors.LabelControl lblCreateMSIText;
        private DevExpress.XtraTab.XtraTabPage tabMSIFinished;
        private DevExpress.XtraEditors.SimpleButton btnFileLocationBrowse;
        /// <summary>
        /// Read-only in the designer, so only code sets the package path. Its TextChanged handler
        /// toggles Forward.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtFileLocation;
        private DevExpress.XtraEditors.CheckEdit chkCreateInstallPackage;
        private DevExpress.XtraEditors.CheckEdit chkPushInstallation;
        private DevExpress.XtraTab.XtraTabPage tabPushFinished;
        private DevExpress.XtraEditors.LabelControl txtWinPushDetailsText;
        private DevExpress.XtraEditors.CheckEdit cbShowComputersWithInstalledAgent;
        private DevExpress.XtraEditors.SimpleButton btnPushInstall;
        /// <summary>
        /// Shows a grey placeholder text while empty. The push code treats that exact text as no
        /// input.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPushIPAddress;
        private DevExpress.XtraEditors.LabelControl lblPushFinishedText;
        private DevExpress.XtraEditors.LabelControl txtPackageFinished;
        private DevExpress.XtraTab.XtraTabPage tabMobileChooseInstallation;
        private DevExpress.XtraEditors.CheckEdit chkMobileViewInstallInstructions;
        private DevExpress.XtraEditors.CheckEdit chkMobileSendToOthers;
        private DevExpress.XtraEditors.LabelControl txtMobileViewInstructions;
        private DevExpress.XtraEditors.LabelControl txtMobileSendInstructions;
        private DevExpress.XtraEditors.SimpleButton btnCopyInstructionsForSend;
        private DevExpress.XtraEditors.LabelControl txtCopyInstructions;
        private DevExpress.XtraTab.XtraTabPage tabIOSFinished;
        private DevExpress.XtraEditors.LabelControl txtMobileSendInstructionsFinished;
        private DevExpress.XtraEditors.LabelControl lblCartText;
        private DevExpress.XtraEditors.SimpleButton btnShowCartList;
        /// <summary>
        /// Each Active Directory node's Tag holds the DirectoryEntry that the source grid lists
        /// computers from.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlDomains;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDomain;
        /// <summary>
        /// Source grid of the computers under the focused tree node, minus those already queued.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdComputers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvComputers;
        private DevExpress.XtraGrid.Columns.GridColumn ComputerName;
        private DevExpress.XtraGrid.Columns.GridColumn Description;
        /// <summary>
        /// Queue grid bound to _computersToInstall. Every row in it, selected or not, is pushed on
        /// reaching the push finished page.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcComputersToAdd;
        private DevExpress.XtraGrid.Views.Grid.GridView gvComputersToAdd;
        /// <summary>
        /// Bound to the ComputerName field. The push reads its target names from this column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.SimpleButton btnRemoveComputers;
        private DevExpress.XtraEditors.HyperLinkEdit lnkViewPolicyProperties;
        private DevExpress.XtraEditors.SimpleButton btnFinish;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevExpress.XtraEditors.LabelControl txtiOSSendInstructionsDetails;
        /// <summary>
        /// Fetches the mobile signup key off the UI thread. Its DoWork and RunWorkerCompleted
        /// handlers are wired in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker accessCodeRetriever;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DevExpress.XtraEditors.SimpleButton btniOSTryAgain;
        private DevExpress.XtraEditors.LabelControl txtiOSActivationErrorText;
        private System.Windows.Forms.PictureBox pctiOSSpinner;
        private System.Windows.Forms.Panel pnlMobileSendInstructionsToOthers;
        private System.Windows.Forms.Panel pnlMobileTryAgain;
        private System.Windows.Forms.Panel pnlMobileViewInstructions;
        private DevExpress.XtraEditors.SimpleButton btnCopyInstructionsForView;
        private DevExpress.XtraEditors.LabelControl txtFollowInstructions;
        private DevExpress.XtraEditors.LabelControl txtiOSViewInstructionsDetails;
        private DevExpress.XtraEditors.LabelControl txtMobileViewInstructionsFinished;
        private DevExpress.XtraEditors.LabelControl txtAndroidViewInstructionsDetails;
        private DevExpress.XtraEditors.LabelControl txtAndroidSendInstructionsDetails;
        private DevExpress.XtraEditors.PanelControl pnlCartPolicies;
        private DevExpress.XtraTab.XtraTabPage tabMacDetails;
        private DevExpress.XtraTab.XtraTabPage tabMacFinished;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCopyMacInfoToClipboard;
        private System.Windows.Forms.SaveFileDialog saveMacFileDialog;
        private DevExpress.XtraEditors.SimpleButton btnSaveMacInstallFile;
        private DevExpress.XtraEditors.LabelControl txtMacInstallDetailsText;
        private System.Windows.Forms.PictureBox pictureBox4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTab.XtraTabPage tabHyperVMSIDetails;
        private DevExpress.XtraEditors.SimpleButton btnFileLocationHyperVBrowse;
        private DevExpress.XtraEditors.TextEdit txtHyperVFileLocation;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraTab.XtraTabPage tabHyperVFinished;
        private System.Windows.Forms.PictureBox pictureBox5;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtHyperVInstallerLocation;
        private DevExpress.XtraEditors.TextEdit txtPackageFinishedLocation;
        private DevExpress.XtraEditors.CheckEdit chkCreateRoamingPackage;
        /// <summary>
        /// Enabled only while the roaming option is chosen. Its checked state becomes the roaming
        /// package's expiry flag.
        /// </summary>
        private System.Windows.Forms.CheckBox chkRomaingPackageExpires;
        private DevExpress.XtraEditors.LabelControl lblCreateRoamingPackage;
        private System.Windows.Forms.Label txtMaxInstallsEnding;
        /// <summary>
        /// Whole numbers from 1 to 99999, per the designer settings. Its value is copied into
        /// CurNumInstalls.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit seNumberOfInstalls;
        /// <summary>
        /// When ticked together with the roaming option, the spin edit's value is written into the
        /// package as the maximum install count.
        /// </summary>
        private System.Windows.Forms.CheckBox cbSetMaxInstalls;

        #endregion

        /// <summary>
        /// Install limit written into roaming packages when the limit checkbox is ticked. It is
        /// also the fallback value the spin edit is reset to.
        /// </summary>
        public decimal CurNumInstalls
        {
            get { return curNumInstalls; }
            set { curNumInstalls = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DeploymentControl()
        {
            // Must run first, because every later step in the constructor touches designer
            // controls.
            InitializeComponent();
            // Cuts the designer's pages down to the device and policy pages, then appends the
            // Windows MSI sequence.
            LoadDefaultTabs();
            LoadTabArrays();
            // Matches the device combo to _policyType. SetPolicyTypeAndCartUsage runs it again
            // once the caller's type is set.
            SetInitialDeviceType();

            // The wizard starts in MSI mode, matching the MSI text and the Windows MSI page set
            // loaded above.
            SelectedFileExtension = FileExtensionsEnum.MSI;

            tlDomains.TreeLineStyle = LineStyle.Dashed;

            // Both grids share the drag handlers, and downHitInfo carries the pressed row from
            // MouseDown to MouseMove.
            gvComputers.MouseMove += HandleGridMouseMove;
            gvComputers.MouseDown += HandleGridMouseDown;

            gvComputersToAdd.MouseMove += HandleGridMouseMove;
            gvComputersToAdd.MouseDown += HandleGridMouseDown;

            // The page text is a shared template, filled here with the MSI wording. The roaming
            // handler fills the same template with roaming wording instead.
            lblCreateMSIText.Text = string.Format(StringResources.DeploymentControl_MSIDetails,
                                                  StringResources.DeploymentControl_MSIDetails_MSI);
            // Roaming expiry applies only to roaming packages, so it starts disabled until that
            // option is chosen.
            chkRomaingPackageExpires.Enabled = false;

            // The Hyper-V default path is a fixed desktop file name that the user can change on
            // the details page.
            _defaultHyperVAgentFileName =
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                             string.Format("ZENVIVIO Business Hyper-V Agent_{0}_{1}.msi", 435, "EN"));

            // Assigning a different text raises TextChanged, so txtHyperVFileLocation_TextChanged
            // enables Forward here.
            txtHyperVFileLocation.Text = _defaultHyperVAgentFileName;
        }

        #region UI Interaction

        /// <summary>
        /// The name comes from the combo's selected item and the language from _selectedPolicy.
        /// Both are dereferenced, so a policy must be selected when this runs.
        /// </summary>
        private void SetInitialFileLocationText()
        {
            // The file name is "AgentInstaller-{policy display name}-{language}.{EXE|MSI}" on the
            // desktop. Example: "AgentInstaller-Sales-EN.MSI". Roaming packages get EXE and all
            // others MSI.
            if (chkCreateRoamingPackage.Checked)
            {
                txtFileLocation.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                                                    string.Format("AgentInstaller-{0}-{1}.{2}",
                                                                  ((PolicyXmlData)cbChoosePolicy.SelectedItem).DisplayName,
                                                                  _selectedPolicy.AgentSettings.LanguageCode, "EXE"));

            }
            else
            {
                txtFileLocation.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                                                    string.Format("AgentInstaller-{0}-{1}.{2}",
                                                                  ((PolicyXmlData)cbChoosePolicy.SelectedItem).DisplayName,
                                                                  _selectedPolicy.AgentSettings.LanguageCode, "MSI"));
            }
        }

        /// <summary>
        /// Sets internal policy type and cart usage, this will enable the user to never see the platform page
        /// </summary>
        /// <param name="policyType"></param>
        /// <param name="salc"></param>
        /// <param name="selectedPolicy"></param>
        public void SetPolicyTypeAndCartUsage(PolicyTypeEnum policyType, SiteAccessLayerClient salc, PolicyXmlData selectedPolicy)
        {
            // Stored first so that PopulatePolicySelection can find it again and reselect it.
            _selectedPolicy = selectedPolicy;
            // Unknown is treated as Endpoint, so the policy list is never filtered on Unknown.
            _policyType = policyType == PolicyTypeEnum.Undefined ? PolicyTypeEnum.Windows : policyType;
            _currentSALC = salc;
            // The policy list is rebuilt whenever the client reports a policy change.
            _currentSALC.PolicyChanged += OnPolicyChanged;
            // Runs after the type is normalised, so the device combo reflects the caller's type.
            SetInitialDeviceType();

            // Fills the combo and picks the preselected or a default policy, then refreshes the
            // cart panel and the default file name.
            PopulatePolicySelection();
        }

        private void OnPolicyChanged(object sender, PolicyChangedEventArgs e)
        {
            // A policy change on the client rebuilds the combo from scratch. The current policy is
            // reselected by GUID when it is still of the current type.
            PopulatePolicySelection();
        }

        private void CheckForPolicyCartUsage()
        {
            // Reads the combo rather than _selectedPolicy, because
            // cbChoosePolicy_SelectedIndexChanged calls this before it updates _selectedPolicy.
            PolicyXmlData newPol = (PolicyXmlData)cbChoosePolicy.SelectedItem;
            // The cart panel shows only for Endpoint policies that have cart usage enabled.
            if (newPol.DeploymentSettings.UseCART && newPol.PolicyType == (int)PolicyTypeEnum.Windows)
            {
                pnlCartPolicies.Visible = true;
            }
            else
            {
                pnlCartPolicies.Visible = false;
            }
        }


        private void PopulatePolicySelection()
        {
            // The combo is rebuilt from the client's policy values, keeping only those whose
            // PolicyType equals _policyType.
            cbChoosePolicy.Properties.Items.Clear();
            cbChoosePolicy.Properties.Items.AddRange(
                                                        (from x in _currentSALC.Policies
                                                         where x.Value.PolicyType == (int)_policyType
                                                         select x.Value).ToArray());
            if (_selectedPolicy != null)
            {
                // A preselected policy of the current type is looked up again by GUID, so the
                // combo holds the client's current instance and not a stale copy.
                if ((int)_policyType == _selectedPolicy.PolicyType)
                {
                    // Policies is indexed by GUID here. The lookup returns the client's current
                    // object for the same policy, which is then selected.
                    _selectedPolicy = _currentSALC.Policies[_selectedPolicy.GUID];
                    cbChoosePolicy.SelectedItem = _selectedPolicy;

                }
                else
                {
                    // When the preselected policy belongs to another device type, the first policy
                    // of this type flagged as any platform's default is used. This is null when no
                    // such policy exists.
                    cbChoosePolicy.SelectedItem =
                    (from x in _currentSALC.Policies
                     where x.Value.PolicyType == (int)_policyType && (x.Value.IsAndroidDefault || x.Value.IsDefault || x.Value.IsiOSDefault || x.Value.IsMacDefault)
                     select x.Value).FirstOrDefault();
                }
            }
            else
            {
                cbChoosePolicy.SelectedItem =
                (from x in _currentSALC.Policies
                 where x.Value.PolicyType == (int)_policyType && (x.Value.IsAndroidDefault || x.Value.IsDefault || x.Value.IsiOSDefault || x.Value.IsMacDefault)
                 select x.Value).FirstOrDefault();
            }
            // The cart panel and default file name depend on the newly selected policy, so they
            // are refreshed after the selection is made.
            CheckForPolicyCartUsage();
            SetInitialFileLocationText();
        }

        /// <summary>
        /// Loads initial tabs
        /// </summary>
        private void LoadDefaultTabs()
        {
            // Pages are kept up to index 2, which in designer order is tabChooseDevice and
            // tabChoosePolicy, and the Windows MSI set is appended after them.
            RemoveAllTabPagesAfterIndex(2);
            LoadTabArrays();
            DeployAgentTabControl.TabPages.AddRange(WinMSITabs);
            // The selected page is still tabChooseDevice, so after this call only that page is
            // enabled.
            DisableNonSelectedTabs();
        }

        /// <summary>
        /// Sets the initial device type if a policy type was set explicitly
        /// </summary>
        private void SetInitialDeviceType()
        {
            // Windows and Undefined both select the Windows item. A type with no case leaves the
            // combo as it is.
            switch (_policyType)
            {
                case PolicyTypeEnum.Windows:
                case PolicyTypeEnum.Undefined:
                    cbSelectDeviceType.SelectedItem = "Windows";
                    break;
                case PolicyTypeEnum.Mac:
                    cbSelectDeviceType.SelectedItem = "Mac";
                    break;
                case PolicyTypeEnum.Android:
                    cbSelectDeviceType.SelectedItem = "Android";
                    break;
                case PolicyTypeEnum.iOS:
                    cbSelectDeviceType.SelectedItem = "iOS";
                    break;
                case PolicyTypeEnum.HyperV:
                    // These item strings must match the case labels in
                    // cbSelectDeviceType_SelectedIndexChanged, which switches on the combo's
                    // displayed text.
                    cbSelectDeviceType.SelectedItem = "Hyper-V Host";
                    break;
            }
        }

        /// <summary>
        /// Disables any tab that isn't selected
        /// </summary>
        private void DisableNonSelectedTabs()
        {
            // Only the current page stays enabled, so pages can be reached only through the
            // navigation buttons, which enable the target page first.
            DeployAgentTabControl.TabPages.Where(x => x != DeployAgentTabControl.SelectedTabPage).ToList()
                .ForEach(y => y.PageEnabled = false);
        }

        /// <summary>
        /// Loads tab arrays
        /// </summary>
        private void LoadTabArrays()
        {
            // The sets reference designer-created pages. They are rebuilt after every page exists,
            // because the constructor fills them through LoadDefaultTabs before its own call here.
            WinPushTabs = new[] { tabChoosePolicy, tabWinChooseInstallation, tabPushDetails, tabPushFinished };
            WinMSITabs = new[] { tabChoosePolicy, tabWinChooseInstallation, tabMSIDetails, tabMSIFinished };
            MobileSendToOthersTabs = new[] { tabChoosePolicy, tabMobileChooseInstallation, tabIOSSendToOthersDetail, tabIOSFinished };
            // The Mac and Hyper-V sequences are only a details page and a finished page.
            MacTabSet = new[] { tabMacDetails, tabMacFinished };
            HyperVTabSet = new[] { tabHyperVMSIDetails, tabHyperVFinished };
        }

        /// <summary>
        /// Removes all tabs starting at the selected index
        /// </summary>
        /// <param name="startIndex"></param>
        private void RemoveAllTabPagesAfterIndex(int startIndex)
        {
            // Pages are removed from the end position repeatedly until only startIndex pages
            // remain. A startIndex at or above the count removes nothing.
            while (DeployAgentTabControl.TabPages.Count > startIndex)
            {
                DeployAgentTabControl.TabPages.RemoveAt(startIndex);
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Handles navigational options on the left
        /// If there are more tabs, it will show the next tab in succession
        /// If there are no more tabs, it will show the finish button
        /// Additionally it handles any processing that should run before showing the new tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNavigateForward_Click(object sender, EventArgs e)
        {
            // Starting position for the forward search below. It is updated once a page is chosen.
            int index = DeployAgentTabControl.SelectedTabPageIndex;

            XtraTabPage selectedTab = DeployAgentTabControl.SelectedTabPage;
            // The SKU and language dialog runs before leaving the installation-choice page. If it
            // is cancelled, the wizard stays on this page and nothing below runs.
            if (selectedTab == tabWinChooseInstallation)
            {
                // The flag passed is true for plain and roaming packages and false for a push. On
                // OK, the four out values replace the _installAgent fields that package creation
                // and the push read later.
                if (!EnterpriseConsole.ShowGetAgentSku(this.Parent, _currentSALC, _selectedPolicy, (chkCreateInstallPackage.Checked || chkCreateRoamingPackage.Checked),
                    out _installAgentType, out _installAgentLanguageCode, out _installAgentIsBeta, out _installSupportedOS))
                {
                    return;
                }
            }

            // The wizard moves to the next page whose PageVisible is true and enables only that
            // page. Hidden pages are skipped.
            for (int i = index + 1; i < DeployAgentTabControl.TabPages.Count; i++)
            {
                if (DeployAgentTabControl.TabPages[i].PageVisible)
                {
                    DeployAgentTabControl.TabPages[i].PageEnabled = true;
                    DeployAgentTabControl.SelectedTabPage = DeployAgentTabControl.TabPages[i];
                    // index tracks the page just reached. When no visible page follows, it stays
                    // on the current page, and the button checks below use that position.
                    index = DeployAgentTabControl.SelectedTabPageIndex;
                    DisableNonSelectedTabs();
                    break;
                }
            }

            // Back is shown once the wizard is past the first page. Finish replaces Forward on the
            // last page.
            if (index != 0)
            {
                btnNavigateBack.Visible = true;
            }
            if (index == DeployAgentTabControl.TabPages.Count - 1)
            {
                btnNavigateForward.Visible = false;
                btnFinish.Visible = true;

                //If this is the push finished page we should kick off the push installation
                if (DeployAgentTabControl.SelectedTabPage == tabPushFinished)
                {
                    // Every row in the queue grid is pushed, not only the selected rows. Names are
                    // read from gridColumn1 in grid order and upper-cased.
                    List<string> machineNamesOrIPs = new List<string>();
                    for (int i = 0; i < gvComputersToAdd.DataRowCount; i++)
                    {
                        string computerName = ((string)gvComputersToAdd.GetRowCellValue(i, gridColumn1)).ToUpper();
                        machineNamesOrIPs.Add(computerName);
                    }
                    // Runs synchronously on the UI thread before this click handler returns.
                    InstallAgentByNameOrIP(machineNamesOrIPs);
                }
            }

            // selectedTab still holds the page that was left, so the package is built only after
            // the wizard has already moved to the finished page. A failure shows an error dialog
            // but leaves the user on the finished page.
            if (selectedTab == tabMSIDetails)
            {
                CreateInstallerPackage();
            }
            else if (selectedTab == tabHyperVMSIDetails)
            {
                CreateHyperVAgentInstallerPackage();
            }
            // The signup key is fetched in the background while the detail page shows a spinner.
            // IsBusy prevents a second run while one is still in progress.
            if (selectedTab == tabMobileChooseInstallation && !this.DesignMode)
            {
                pctiOSSpinner.Visible = true;
                if (!accessCodeRetriever.IsBusy)
                {
                    accessCodeRetriever.RunWorkerAsync();
                }
            }

            // Unlike the checks above, these two test the page just arrived at, not the page that
            // was left.
            if (DeployAgentTabControl.SelectedTabPage == tabMacDetails)
            {
                PopulateMacDetails();
            }

            if (DeployAgentTabControl.SelectedTabPage == tabMobileChooseInstallation)
            {
                // On arrival at the mobile choice page, the key for this pass has not yet been
                // fetched, so the detail texts use the account data already held. The worker's
                // completion fills them again.
                ReplaceTextStringForMobileDevices();
            }
        }

        /// <summary>
        /// Builds the Hyper-V MSI through the client and writes it to the chosen path. Any error,
        /// including an empty result, only shows a dialog and leaves the finished page's path box
        /// unset.
        /// </summary>
        private void CreateHyperVAgentInstallerPackage()
        {
            try
            {
                var data = _currentSALC.CreateStandAloneHyperVMsiInstaller();

                // An empty result is turned into an exception so the user gets the error dialog.
                if (data.Length == 0)
                    throw new Exception("Unable to create Hyper-V agent installer package.");

                // WriteAllBytes creates or overwrites the file at the path in the box.
                File.WriteAllBytes(txtHyperVFileLocation.Text, data);
                txtHyperVInstallerLocation.Text = txtHyperVFileLocation.Text;
                Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
                // The skin's control colour makes the read-only path box blend in with the page.
                txtHyperVInstallerLocation.BackColor = skin.TranslateColor(SystemColors.Control);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(Utility.GetExMessage(ex), StringResources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the Mac details page from the client's software rows and its default Mac policy.
        /// It runs each time that page is reached.
        /// </summary>
        private void PopulateMacDetails()
        {
            // The last software row with SKU 500 sets the version and the default zip name.
            // Without such a row both stay empty.
            foreach (var software in _currentSALC.AgentSoftwareRows)
            {
                if (software.AgentSKU == (int)AgentProductCodeEnum.MAC)
                {
                    _version = software.AgentVersion;
                    _defaultSaveMacFileName = "ZENVIVIO Business Mac Agent_500_" + _version + ".zip";
                }
            }

            // The Mac sequence has no policy page, so the package uses the client's default Mac
            // policy rather than the combo's selection.
            _macDefaultPolicy = _currentSALC.GetMacDefaultPolicy();

            // The label's current text is the format template: policy server name, port, then
            // version. A second call formats text whose placeholders are already filled.
            txtMacInstallDetailsText.Text = string.Format(txtMacInstallDetailsText.Text,_macDefaultPolicy.Servers.PolicyServiceName,
                                                           _macDefaultPolicy.Servers.PolicyServicePort.ToString(), _version);
        }

        /// <summary>
        /// Turns each target into a saved agent record and hands the batch to
        /// AgentInstallationHelper. Apart from the licence and loopback dialogs, anything thrown is
        /// only logged.
        /// </summary>
        private void InstallAgentByNameOrIP(List<string> machineNamesOrIPs)
        {
            // An empty or null list does nothing, so no licence check or save takes place.
            if (machineNamesOrIPs == null || machineNamesOrIPs.Count == 0)
            {
                return;
            }

            try
            {
                // The licence status decides whether the seat check below applies. All other
                // statuses skip it.
                var lic = _currentSALC.VssLicense;
                // Trial licences block the whole push when the active agent count has already
                // reached the licensed seats. The new batch size is not counted.
                if (lic.LicenseStatus == LicenseStatusEnum.NoKeyEvaluation || lic.LicenseStatus == LicenseStatusEnum.TrialWithLimitedAccess)
                {
                    if (_currentSALC.GetActiveAgentsCount() >= lic.NumberOfLicensedSeats)
                    {
                        XtraMessageBox.Show(this,
                            string.Format(StringResources.UnprotectedComputersTab_InstallAgent_TrialErrorDialogTooMany,
                                          Environment.NewLine),
                            StringResources.UnprotectedComputersTab_InstallAgent_TrialErrorDialogTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Reused for each target. It holds either a new record or the existing agent being
                // reused.
                AgentData data;
                List<AgentData> agents = new List<AgentData>();
                foreach (string machineNameOrIP in machineNamesOrIPs)
                {
                    // Loopback targets abort the whole batch with an error. Entries processed
                    // earlier in the loop have already been saved by SaveAgent but are not passed
                    // on for install. The literal "LOCALHOST" matches because the push path
                    // upper-cases names.
                    if (machineNameOrIP == "127.0.0.1" || machineNameOrIP == "LOCALHOST")
                    {
                        XtraMessageBox.Show(
                            StringResources.UnprotectedComputersTab_InstallAgent_BadIP,
                            StringResources.RES_Error);
                        return;
                    }

                    string machineName = string.Empty;
                    string IP = string.Empty;

                    // The two ref strings start empty, and the lookup fills them from the typed or
                    // listed value.
                    ComputerIdentificationRepo.GetNameAndIPAddress(machineNameOrIP, ref machineName, ref IP);

                    var existingAgent =
                        _currentSALC.Agents.Values.Where(a => a.AGENTNAME == machineName || a.AGENTIP == machineName).
                            FirstOrDefault() ?? _currentSALC.Agents.Values.Where(a => !string.IsNullOrEmpty(IP) && a.AGENTIP == IP).FirstOrDefault();

                    // A known agent is reused only when it is ready for installation. Other known
                    // agents are left out without a message.
                    if (existingAgent == null || existingAgent.IsReadyForInstallation)
                    {
                        if (existingAgent == null)
                        {
                            // A new agent gets a fresh GUID and magic key, the resolved name and
                            // IP, an empty domain and UpdateNeeded status, so the install helper
                            // treats it as pending.
                            data = new AgentData();
                            data.AGENTGUID = Hashing.NewGuid;
                            data.AGENTMAGICNUMBER = Hashing.Base64KeyGenerator();
                            data.AGENTNAME = machineName;
                            data.AGENTIP = IP;
                            data.AGENTSTATUSENUM = AgentStatusEnum.UpdateNeeded;
                            data.POLICYGUID = _selectedPolicy.GUID;
                            data.AGENTDOMAIN = string.Empty;
                            data.CREATEDAT = DateTime.UtcNow;

                        }
                        else
                        {
                            // A reused agent is unhidden, set back to UpdateNeeded and moved to
                            // the selected policy before saving.
                            data = existingAgent;
                            data.HIDDEN = false;
                            data.AGENTSTATUSENUM = AgentStatusEnum.UpdateNeeded;
                            data.POLICYGUID = _selectedPolicy.GUID;
                        }

                        // Saved before the helper runs, so every accepted target is already stored
                        // with UpdateNeeded status if the install step later throws.
                        _currentSALC.SaveAgent(data);
                        agents.Add(data);
                    }
                }
                // The helper gets this control as its owner, along with the client and the
                // selected policy.
                AgentInstallationHelper helper = new AgentInstallationHelper(this, _currentSALC, _selectedPolicy);
                // Only agents that passed the checks above are in the list. If every target was
                // skipped, an empty list is still passed on.
                helper.InstallAgents(agents, _selectedPolicy, _installAgentType, _installAgentLanguageCode);
                
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Exception occured in UnprotectedComputersTab.InstallAgentByNameOrIP.");
            }
        }

        /// <summary>
        /// Navigates to the previous tab until you reach the first one.
        /// It will also hide the backbutton if you are on the first tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNavigateBack_Click(object sender, EventArgs e)
        {
            // The loop walks backwards to the nearest visible page. Its bound is the page count,
            // so it stops only by finding a visible page.
            int index = DeployAgentTabControl.SelectedTabPageIndex;
            for (int i = index - 1; i < DeployAgentTabControl.TabPages.Count; i--)
            {
                if (DeployAgentTabControl.TabPages[i].PageVisible)
                {
                    DeployAgentTabControl.TabPages[i].PageEnabled = true;
                    DeployAgentTabControl.SelectedTabPage = DeployAgentTabControl.TabPages[i];
                    DisableNonSelectedTabs();
                    // index follows the page just reached, so the button checks below use it.
                    index = DeployAgentTabControl.SelectedTabPageIndex;
                    break;
                }
            }

            if (index == 0)
            {
                btnNavigateBack.Visible = false;
            }
            // Leaving the last page restores Forward, re-enables it and hides Finish.
            if (index != DeployAgentTabControl.TabPages.Count - 1)
            {
                btnNavigateForward.Visible = true;
                btnNavigateForward.Enabled = true;
                btnFinish.Visible = false;
            }
        }

        /// <summary>
        /// Opens up a dialog to set the file location of the Hyper-V agent MSI to be created.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileLocationHyperVBrowse_Click(object sender, EventArgs e)
        {
            // An empty path is reset to the desktop default so the dialog has a directory to start
            // in.
            if (string.IsNullOrEmpty(txtHyperVFileLocation.Text))
            {
                txtHyperVFileLocation.Text = _defaultHyperVAgentFileName;
            }

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The start folder and file name are split from the current path. DefaultExt gets
                // the current extension, including its dot.
                dialog.InitialDirectory = Path.GetDirectoryName(txtHyperVFileLocation.Text);
                dialog.FileName = Path.GetFileName(txtHyperVFileLocation.Text);
                dialog.Filter = "MSI file|*.MSI";
                dialog.FilterIndex = 1;
                dialog.DefaultExt = Path.GetExtension(dialog.FileName);
                dialog.OverwritePrompt = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // This writes the shared SelectedFileExtension, which the Windows package path
                    // also reads.
                    SelectedFileExtension = (FileExtensionsEnum)dialog.FilterIndex;
                    // The Hyper-V dialog has a single filter entry, so FilterIndex is 1 and the
                    // extension is always forced to MSI.
                    string extension = Path.GetExtension(dialog.FileName).ToUpper().Substring(1);
                    if (extension != SelectedFileExtension.ToString())
                    {
                        txtHyperVFileLocation.Text =
                            string.Format("{0}.{1}",
                                dialog.FileName.Remove(dialog.FileName.LastIndexOf('.')), SelectedFileExtension);
                    }
                    else
                    {
                        // A name whose extension already reads MSI after upper-casing is kept as
                        // typed, lower case included.
                        txtHyperVFileLocation.Text = dialog.FileName;
                    }
                }
            }
        }

        /// <summary>
        /// Opens up a dialog to set the file location.
        /// This also exports the file chosen
        /// with the correct extension if there was something forgotten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileLocationBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // An empty path is rebuilt from the selected policy before the dialog opens.
                if (txtFileLocation.Text == "" || txtFileLocation.Text == null)
                {
                    // Only runs for an empty path box. Because the box is read-only, only code can
                    // empty it.
                    SetInitialFileLocationText();
                }

                // The start folder and file name come from the current path.
                dialog.InitialDirectory = Path.GetDirectoryName(txtFileLocation.Text);
                dialog.FileName = Path.GetFileName(txtFileLocation.Text);
                if (chkCreateRoamingPackage.Checked)
                {
                    dialog.Filter = "EXE file|*.EXE";
                }
                else
                {
                    // Filter entries 1, 2 and 3 are MSI, MST and EXE.
                    dialog.Filter = "MSI file|*.MSI|MST file|*.MST|EXE file|*.EXE";
                }
                // The dialog opens on the filter entry matching the current extension, relying on
                // the enum values being filter positions.
                dialog.FilterIndex = (int)SelectedFileExtension;
                // DefaultExt takes the current extension, with its dot.
                dialog.DefaultExt = Path.GetExtension(dialog.FileName);
                dialog.OverwritePrompt = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // A roaming package is always an EXE, whichever filter entry is reported back.
                    SelectedFileExtension = (FileExtensionsEnum)dialog.FilterIndex;
                    // The MST entry has no package type of its own, so it produces an MSI.
                    if (!Enum.IsDefined(typeof(FileExtensionsEnum), SelectedFileExtension))
                    {
                        SelectedFileExtension = FileExtensionsEnum.MSI;
                    }
                    if (chkCreateRoamingPackage.Checked)
                    {
                        SelectedFileExtension = FileExtensionsEnum.EXE;
                    }

                    // The extension of the chosen name is upper-cased without its dot and compared
                    // to the enum name. When they differ, the extension is replaced. Example:
                    // "C:\Temp\agent.exe" saved with the MSI filter becomes "C:\Temp\agent.MSI".
                    string extension = Path.GetExtension(dialog.FileName).ToUpper().Substring(1);
                    if (extension != SelectedFileExtension.ToString())
                    {
                        txtFileLocation.Text =
                            string.Format("{0}.{1}",
                                          dialog.FileName.Remove(dialog.FileName.LastIndexOf('.')), SelectedFileExtension);
                    }
                    else
                    {
                        // Example: "agent.msi" saved with the MSI filter upper-cases to "MSI",
                        // matches, and is kept as "agent.msi".
                        txtFileLocation.Text = dialog.FileName;
                    }

                }

            }
        }

        /// <summary>
        /// Based on the selected file type and the policy chosen will generate an installer package.
        /// </summary>
        private void CreateInstallerPackage()
        {
            // Every package records its policy, language, SKU and target OS from the SKU dialog.
            // That dialog runs when leaving tabWinChooseInstallation, so these fields are set
            // before this method is reached.
            AgentDeployStatusDAO deployStatus = new AgentDeployStatusDAO()
            {
                CREATEDAT = DateTime.UtcNow,
                LASTDEPLOYSTATUSID = (int)DeployStatusEnum.Both,
                MANUALPUSH = true,
                POLICYNAME = _selectedPolicy.Name,
                POLICYGUID = _selectedPolicy.GUID,
                AGENTLANGUAGE = _installAgentLanguageCode,
                AGENTSKU = _installAgentType,
                TargetOS = _installSupportedOS
            };

            // Any failure below, including an empty result or a write error, ends in the error
            // dialog. In that case the finished page keeps its earlier texts.
            try
            {
                byte[] data = null;
                switch (SelectedFileExtension)
                {
                    case FileExtensionsEnum.MSI:
                        // Plain MSI: the client builds the bytes from the deploy record and the
                        // policy.
                        data = _currentSALC.CreateStandAloneMsiInstaller(deployStatus, _selectedPolicy);
                        break;
                    case FileExtensionsEnum.EXE:
                        // A roaming package adds an expiry flag, an optional install limit, a new
                        // installer GUID and the creator before the roaming builder is called. A
                        // plain EXE uses the deploy record as it is.
                        if (chkCreateRoamingPackage.Checked)
                        {
                            deployStatus.SETEXPIRE = chkRomaingPackageExpires.Checked;
                            if (cbSetMaxInstalls.Checked)
                            {
                                // The install limit is written only when the limit checkbox is
                                // ticked. The spin edit keeps CurNumInstalls between 1 and 99999,
                                // so the cast to int cannot overflow.
                                deployStatus.MaxInstallsAllowed = (int)CurNumInstalls;
                            }
                            deployStatus.ISROAMING = true;
                            deployStatus.INSTALLERGUID = Hashing.NewGuid;
                            deployStatus.CreatedBy = Environment.UserDomainName + "\\" + Environment.UserName;
                            var uploadFile = Path.GetFileName(txtFileLocation.Text);
                            // The roaming upload name is the chosen file name with "EXE" or "exe"
                            // replaced by "MSI". Example: "AgentInstaller-Sales-EN.EXE" becomes
                            // "AgentInstaller-Sales-EN.MSI". Any "EXE" or "exe" elsewhere in the
                            // name is replaced too.
                            uploadFile = uploadFile.Replace("EXE", "MSI").Replace("exe", "MSI");
                            data = _currentSALC.CreateRoamingInstaller(deployStatus, _selectedPolicy, uploadFile);
                        }
                        else
                        {
                            data = _currentSALC.CreateExeInstaller(deployStatus, _selectedPolicy);
                        }
                        break;
                }

                // An empty result is turned into an exception so that it reaches the same error
                // dialog as a failed service call.
                if (data.Length == 0)
                    throw new Exception("Unable to create installer file");


                // Creates or overwrites the file at the chosen path.
                File.WriteAllBytes(txtFileLocation.Text, data);
                // Set only after the write succeeds, so the finished page shows where the file
                // went.
                txtPackageFinishedLocation.Text = txtFileLocation.Text;

                // The template receives the enum name, so the message names MSI or EXE.
                txtPackageFinished.Text = string.Format(StringResources.DeploymentControl_PackageCreated,
                                                        SelectedFileExtension);
                Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
                // Same skin colour treatment as the Hyper-V path box on its finished page.
                txtPackageFinishedLocation.BackColor = skin.TranslateColor(SystemColors.Control);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(Utility.GetExMessage(ex), StringResources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checkbox to create installer package
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCreateInstallPackage_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the box becomes checked. When the radio group unchecks this box, the
            // event fires again with Checked false and nothing happens.
            if (chkCreateInstallPackage.Checked)
            {
                // The other two radios are cleared and every roaming-only control is disabled.
                chkPushInstallation.Checked = false;
                chkCreateRoamingPackage.Checked = false;
                chkRomaingPackageExpires.Enabled = false;
                cbSetMaxInstalls.Enabled = false;
                seNumberOfInstalls.Enabled = false;
                txtMaxInstallsEnding.Enabled = false;

                RemoveAllTabPagesAfterIndex(2);
                DeployAgentTabControl.TabPages.AddRange(WinMSITabs);
                DisableNonSelectedTabs();
                // The default name is rebuilt so its extension follows the new choice.
                SetInitialFileLocationText();
                lblCreateMSIText.Text = string.Format(StringResources.DeploymentControl_MSIDetails,
                                                      StringResources.DeploymentControl_MSIDetails_MSI);
                SelectedFileExtension = FileExtensionsEnum.MSI;
            }
        }

        /// <summary>
        /// Checkbox to create roaming package
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkRoamingInstallation_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the box becomes checked, like the other two install-choice handlers.
            if (chkCreateRoamingPackage.Checked)
            {
                chkPushInstallation.Checked = false;
                chkCreateInstallPackage.Checked = false;

                chkRomaingPackageExpires.Enabled = true;
                cbSetMaxInstalls.Enabled = true;
                // The count box follows the limit checkbox. cbSetMaxInstalls_CheckedChanged
                // handles later toggles.
                if (cbSetMaxInstalls.Checked)
                {
                    seNumberOfInstalls.Enabled = true;
                }
                txtMaxInstallsEnding.Enabled = true;

                RemoveAllTabPagesAfterIndex(2);
                DeployAgentTabControl.TabPages.AddRange(WinMSITabs);
                DisableNonSelectedTabs();
                SetInitialFileLocationText();
                lblCreateMSIText.Text = string.Format(StringResources.DeploymentControl_MSIDetails,
                                                      StringResources.DeploymentControl_MSIDetails_Roaming);
                // EXE is the only extension a roaming package uses.
                SelectedFileExtension = FileExtensionsEnum.EXE;
            }
        }

        /// <summary>
        /// Switches the visible tabs to the push installation tabs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPushInstallation_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPushInstallation.Checked)
            {
                chkCreateInstallPackage.Checked = false;
                chkCreateRoamingPackage.Checked = false;

                chkRomaingPackageExpires.Enabled = false;
                cbSetMaxInstalls.Enabled = false;
                seNumberOfInstalls.Enabled = false;
                txtMaxInstallsEnding.Enabled = false;

                // Push keeps three pages, the device, policy and installation-choice pages, before
                // appending its set. The MSI and roaming handlers keep two.
                RemoveAllTabPagesAfterIndex(3);
                DeployAgentTabControl.TabPages.AddRange(WinPushTabs);
                DisableNonSelectedTabs();
                // Loads the Active Directory tree. The network-browse branch of
                // RefreshDomainTreeList is not reached from here.
                RefreshDomainTreeList(true);
                // Cleared first, so if the directory read fails, the source grid is empty rather
                // than showing an earlier list.
                grdComputers.DataSource = null;
                RefreshComputersGrid();

                // The file name, MSI text and extension are also reset to the MSI defaults here.
                SetInitialFileLocationText();
                lblCreateMSIText.Text = string.Format(StringResources.DeploymentControl_MSIDetails,
                                                      StringResources.DeploymentControl_MSIDetails_MSI);
                SelectedFileExtension = FileExtensionsEnum.MSI;
            }
        }

        /// <summary>
        /// Handles switching to a new device type, and removes/adds the respective tabs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbSelectDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the device page is kept. Each device type then appends its own page sequence.
            RemoveAllTabPagesAfterIndex(1);

            // Matched on the displayed text, so these literals must equal the combo items loaded
            // from resources.
            switch (cbSelectDeviceType.Text)
            {
                case "Windows":
                    DeployAgentTabControl.TabPages.AddRange(WinMSITabs);
                    _policyType = PolicyTypeEnum.Windows;
                    break;
                case "Hyper-V Host":
                    DeployAgentTabControl.TabPages.AddRange(HyperVTabSet);
                    // Hyper-V hosts use Endpoint policies, the same as Windows.
                    _policyType = PolicyTypeEnum.Windows;
                    break;
                case "Mac":
                    DeployAgentTabControl.TabPages.AddRange(MacTabSet);
                    _policyType = PolicyTypeEnum.Mac;
                    break;
                case "iOS":
                    DeployAgentTabControl.TabPages.AddRange(MobileSendToOthersTabs);
                    _policyType = PolicyTypeEnum.iOS;
                    break;
                case "Android":
                    DeployAgentTabControl.TabPages.AddRange(MobileSendToOthersTabs);
                    _policyType = PolicyTypeEnum.Android;
                    break;
            }
            // The appended sequence is disabled, except for the current device page.
            DisableNonSelectedTabs();
            // The combo is refilled for the new type even for Mac and Hyper-V, whose sequences
            // have no policy page.
            PopulatePolicySelection();
        }

        /// <summary>
        /// Method to dynamically replace the string in the txtMobileSendInstructions and txtMobileViewInstructions labels
        /// </summary>
        private void ReplaceTextStringForMobileDevices()
        {
            // Labels are edited in place by swapping the platform word, so switching between iOS
            // and Android in either order keeps them correct.
            if (_policyType == PolicyTypeEnum.iOS)
            {
                // Example: a label that names Android now names iOS instead. A label already
                // naming iOS is left unchanged.
                txtMobileSendInstructions.Text = txtMobileSendInstructions.Text.Replace("Android", "iOS");
                txtMobileViewInstructions.Text = txtMobileViewInstructions.Text.Replace("Android", "iOS");
                txtCopyInstructions.Text = txtCopyInstructions.Text.Replace("Android", "iOS");
                txtFollowInstructions.Text = txtFollowInstructions.Text.Replace("Android", "iOS");
                // The detail texts take the store URL, the signup key and the key expiry in local
                // time. They depend on the fetch having completed first.
                txtiOSSendInstructionsDetails.Text = string.Format(StringResources.DeploymentControl_iOSSendInstructions,
                    _currentSALC.VssConfig.ZENVIVIOMobileAppleAppStoreURL, _mobileAccountData.signup_key, _mobileAccountData.ExpirationDate.ToLocalTime());
                txtiOSViewInstructionsDetails.Text = string.Format(StringResources.DeploymentControl_iOSViewInstructions,
                    _currentSALC.VssConfig.ZENVIVIOMobileAppleAppStoreURL, _mobileAccountData.signup_key, _mobileAccountData.ExpirationDate.ToLocalTime());

                // Only the platform's own pair of detail labels is shown; the other pair is
                // hidden.
                txtiOSViewInstructionsDetails.Visible = true;
                txtiOSSendInstructionsDetails.Visible = true;
                txtAndroidSendInstructionsDetails.Visible = false;
                txtAndroidViewInstructionsDetails.Visible = false;
            }
            else if (_policyType == PolicyTypeEnum.Android)
            {
                txtMobileSendInstructions.Text = txtMobileSendInstructions.Text.Replace("iOS", "Android");
                txtMobileViewInstructions.Text = txtMobileViewInstructions.Text.Replace("iOS", "Android");
                txtCopyInstructions.Text = txtCopyInstructions.Text.Replace("iOS", "Android");
                txtFollowInstructions.Text = txtFollowInstructions.Text.Replace("iOS", "Android");
                txtAndroidSendInstructionsDetails.Text = string.Format(StringResources.DeploymentControl_AndroidSendInstructions,
                    _currentSALC.VssConfig.ZenvivioMobileGooglePlayUrl, _mobileAccountData.signup_key, _mobileAccountData.ExpirationDate.ToLocalTime());
                txtAndroidViewInstructionsDetails.Text = string.Format(StringResources.DeploymentControl_AndroidViewInstructions,
                    _currentSALC.VssConfig.ZenvivioMobileGooglePlayUrl, _mobileAccountData.signup_key, _mobileAccountData.ExpirationDate.ToLocalTime());

                txtiOSViewInstructionsDetails.Visible = false;
                txtiOSSendInstructionsDetails.Visible = false;
                txtAndroidSendInstructionsDetails.Visible = true;
                txtAndroidViewInstructionsDetails.Visible = true;
            }
        }

        #endregion

        #region Setup TreeList and ComputersGrid

        /// <summary>
        /// Generates the TreeList for the domain controller
        /// </summary>
        /// <param name="useActiveDirectory"></param>
        private void RefreshDomainTreeList(bool useActiveDirectory)
        {
            // The wait cursor covers the whole directory walk or network browse, until the using
            // block ends.
            using (new WaitCursorChanger(this))
            {
                // The handler is detached while nodes are cleared and rebuilt, so it does not fire
                // once for each node change.
                tlDomains.FocusedNodeChanged -= tlDomains_FocusedNodeChanged;

                tlDomains.ClearNodes();

                if (useActiveDirectory)
                {
                    try
                    {
                        // The rootDSE entry's defaultNamingContext gives the domain's
                        // distinguished name, for example "DC=corp,DC=example,DC=local", which is
                        // then bound as the tree root.
                        DirectoryEntry rootDSE = new DirectoryEntry("LDAP://rootDSE");
                        string domainRootDn = (string)rootDSE.Properties["defaultNamingContext"].Value;
                        DirectoryEntry de = new DirectoryEntry("LDAP://" + domainRootDn);


                        // The handler is re-attached before the root is appended. Focus landing on
                        // the new root arrives with no old node, so the handler does not reload
                        // the grid yet.
                        tlDomains.FocusedNodeChanged += tlDomains_FocusedNodeChanged;

                        // The node shows the dotted name while its Tag keeps the DirectoryEntry,
                        // which RefreshComputersGrid reads to list computers.
                        TreeListNode root = tlDomains.AppendNode(new object[] { ChangeDomainNameFormat(domainRootDn, false) }, null, de);
                        // State image 0 marks the domain root. Child nodes use 1 for
                        // organizational units and 2 for containers.
                        root.StateImageIndex = 0;
                        // The same DirectoryEntry that was passed to AppendNode is set as the Tag
                        // again.
                        root.Tag = de;

                        // Adds every container and organizational unit below the root,
                        // depth-first.
                        RecursivelyPopulateDomainTreeList(de, root);
                        // The root opens expanded, so its first level of containers shows.
                        root.Expanded = true;
                    }
                    catch
                    {
                       
                    }
                    
                }
                else
                {
                    // What's left is browsing for machines on the network
                    // Since it's guarnteed that there is only one top-level node, 
                    // we don't have to search the whole tree list for the root nodes.
                    NetworkSniffer ns = new NetworkSniffer(ServerType.Any, null);
                    // Each browsed server's name becomes a top-level node whose tag is the literal
                    // string "Domain".
                    for (int i = 0; i < ns.Length; i++)
                    {
                        tlDomains.AppendNode(new object[] { ns[i].Name }, -1, "Domain");
                    }

                    tlDomains.FocusedNodeChanged += tlDomains_FocusedNodeChanged;

                    // Now set the focused node to the domain that matches the user's network.
                    // If there is no match, the first node is used.
                    bool found = false;
                    // Upper-cased by GetDomainOrWorkgroupName, so a node name must match in that
                    // case exactly to be focused.
                    string workgroupName = GetDomainOrWorkgroupName();
                    foreach (TreeListNode node in tlDomains.Nodes)
                    {
                        if ((string)node.GetValue(0) == workgroupName)
                        {
                            tlDomains.FocusedNode = node;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        // The handler ignores events with a null old node, so the first node is
                        // passed as both old and new to force the grid to load when no node
                        // matched.
                        tlDomains_FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(tlDomains.Nodes.FirstNode, tlDomains.Nodes.FirstNode));
                    }
                }
            }
        }

        /// <summary>
        /// Gets the domain or workgroup name.
        /// </summary>
        /// <returns>Domain or Workgroup name or blank</returns>
        protected string GetDomainOrWorkgroupName()
        {
            try
            {
                // Win32_ComputerSystem describes the local machine. PartOfDomain and Domain are
                // read from it.
                var wmi = new SelectQuery("Win32_ComputerSystem");
                var searcher = new ManagementObjectSearcher(wmi);
                foreach (ManagementObject computer in searcher.Get())
                {
                    var isPartOfDomain = (bool)computer["partofdomain"];
                    // WMI gives the workgroup name only for machines that are not domain-joined.
                    // Domain-joined machines, or a WMI failure, fall back to the user's domain.
                    // Both results are upper-cased.
                    if (!isPartOfDomain)
                    {
                        return computer["domain"].ToString().ToUpper();
                    }
                }
            }
            catch
            {
                Logger.Instance.Error("Could not get machine's domain or workgroup name using WMI.");
            }
            // Also reached when WMI returns no rows, or when every row is domain-joined.
            return Environment.UserDomainName.ToUpper();
        }

        /// <summary>
        /// Changes the format from 'DC=corp,DC=example,DC=local' to 'corp.example.local' and vice versa
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="toDC"></param>
        /// <returns></returns>
        private string ChangeDomainNameFormat(string domain, bool toDC)
        {
            string formatDomain = string.Empty;
            if (toDC)
            {
                formatDomain = "DC=" + domain.Replace(".", ",DC=");
            }
            else
            {
                // The input must start with "DC=". Example: "DC=corp,DC=example,DC=local" loses
                // its first three characters to give "corp,DC=example,DC=local", then the
                // separators give "corp.example.local". The other direction turns
                // "corp.example.local" into "DC=corp,DC=example,DC=local".
                formatDomain = domain.Substring(3);
                formatDomain = formatDomain.Replace(",DC=", ".");
            }
            return formatDomain;
        }


        /// <summary>
        /// Recursively gets each container and organizational unit from the Active Directory and populates
        /// the tree nodes.
        /// </summary>
        /// <param name="directoryEntry"></param>
        /// <param name="root"></param>
        private void RecursivelyPopulateDomainTreeList(DirectoryEntry directoryEntry, TreeListNode root)
        {
            // Walks the subtree synchronously, under the caller's wait cursor. A deep directory
            // means one pass through every container before the tree shows.
            foreach (DirectoryEntry childEntry in directoryEntry.Children)
            {
                // Only containers and organizational units become tree nodes. Computers and other
                // objects appear in the grid instead.
                if (childEntry.SchemaClassName == "container" || childEntry.SchemaClassName == "organizationalUnit") // we only want containers
                {
                    string domainName = (string)childEntry.Properties["Name"].Value;
                    // The child's DirectoryEntry becomes the node's tag, which
                    // RefreshComputersGrid reads when the node is focused.
                    TreeListNode node = tlDomains.AppendNode(new object[] { domainName }, root, childEntry);

                    node.StateImageIndex = (childEntry.SchemaClassName == "container") ? 2 : 1;

                    // Recurses for any non-null children collection. For a leaf, the loop simply
                    // finds no containers.
                    if (childEntry.Children != null)
                    {
                        RecursivelyPopulateDomainTreeList(childEntry, node);
                    }
                }
            }
        }

        /// <summary>
        /// Populates the Computers Grid with available computers from the TreeList(AD or Network)
        /// </summary>
        public void RefreshComputersGrid()
        {
            // Wait cursor while the directory children and the agent lookups run.
            using (new WaitCursorChanger(this))
            {
                try
                {
                    // The focused node's Tag must be a DirectoryEntry. Network-browse nodes carry
                    // none, so the grid is left unchanged. Any failure in this method is swallowed
                    // and the grid keeps its old contents.
                    DirectoryEntry directoryEntry = (DirectoryEntry)tlDomains.FocusedNode.Tag;
                    if (directoryEntry != null)
                    {
                        List<ComputersEligibleForInstall> computers = new List<ComputersEligibleForInstall>();
                        // Only direct children of the focused entry are listed. Computers in
                        // nested containers appear under their own nodes.
                        foreach (DirectoryEntry childEntry in directoryEntry.Children)
                        {
                            // Computers already queued for install are hidden from the source
                            // grid, compared by upper-cased name. Only directory entries whose
                            // schema class is "computer" are listed.
                            if (!_computersToInstall.Select(x => x.ComputerName.ToUpper()).ToList().Contains(((string)childEntry.Properties["Name"].Value).ToUpper()) && childEntry.SchemaClassName == "computer")
                            {
                                // With the checkbox off, a computer is listed only when no agent
                                // has that name, or when its agent is inactive and has no
                                // successful deploy. With the checkbox on, every computer not
                                // already queued is listed.
                                if (!cbShowComputersWithInstalledAgent.Checked)
                                {
                                    // Exact, case-sensitive name match against the client's agent
                                    // list.
                                    AgentData agent = _currentSALC.Agents.Values.Where(a => a.AGENTNAME == (string)childEntry.Properties["Name"].Value).FirstOrDefault();
                                    if (agent == null)
                                    {
                                        computers.Add(new ComputersEligibleForInstall()
                                        {
                                            ComputerName = (string)childEntry.Properties["Name"].Value,
                                            Description = (string)childEntry.Properties["description"].Value
                                        });
                                    }
                                    else if (!agent.ISACTIVE)
                                    {
                                        // One deploy-status lookup through the client for each
                                        // inactive agent.
                                        AgentDeployStatusDAO deployStatus = _currentSALC.GetAgentDeployStatusDataByAgentGuid(agent.AGENTGUID);
                                        // An inactive agent is offered again only when it has no
                                        // deploy record, or when its last deploy status is neither
                                        // Both nor Success. Inactive agents whose last deploy
                                        // succeeded stay hidden.
                                        if (deployStatus == null || (deployStatus.LASTDEPLOYSTATUSID != (int)DeployStatusEnum.Both && deployStatus.LASTDEPLOYSTATUSID != (int)DeployStatusEnum.Success))
                                        {
                                            computers.Add(new ComputersEligibleForInstall()
                                            {
                                                ComputerName = (string)childEntry.Properties["Name"].Value,
                                                Description = (string)childEntry.Properties["description"].Value
                                            });
                                        }
                                    }
                                }
                                else
                                {
                                    computers.Add(new ComputersEligibleForInstall()
                                    {
                                        ComputerName = (string)childEntry.Properties["Name"].Value,
                                        Description = (string)childEntry.Properties["description"].Value
                                    });
                                }
                            }
                        }
                        // The data source is cleared first so the grid rebinds even when handed a
                        // list it already shows.
                        grdComputers.DataSource = null;
                        grdComputers.DataSource = computers;
                    }
                    // Selection is cleared even when the data source was not replaced.
                    gvComputers.ClearSelection();
                }
                catch { }
            }
        }

        #endregion

        #region ButtonEvents

        private void btnShowCartList_Click(object sender, EventArgs e)
        {
            // The incompatible-programs dialog is disposed after it closes.
            using (IncompatibleProgramsDisplay ipd = new IncompatibleProgramsDisplay(_currentSALC.GetIncompatibleSoftwareList()))
            {
                // Modal, and owned by this control.
                ipd.ShowDialog(this);
            }
        }

        private void cbChoosePolicy_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckForPolicyCartUsage();

            // Updated after the cart check. The rest of this handler and
            // SetInitialFileLocationText read the new value.
            _selectedPolicy = (PolicyXmlData)cbChoosePolicy.SelectedItem;

            // A default policy cannot produce a roaming package. Plain package creation is forced
            // on, and the roaming and limit controls are disabled.
            if (_selectedPolicy.IsDefault)
            {
                // If the radio was not already checked, this raises
                // chkCreateInstallPackage_CheckedChanged, which switches to the MSI sequence and
                // clears the other radios.
                chkCreateInstallPackage.Checked = true;

                chkCreateRoamingPackage.Enabled = false;
                lblCreateRoamingPackage.Enabled = false;
                chkRomaingPackageExpires.Enabled = false;
                cbSetMaxInstalls.Enabled = false;
                seNumberOfInstalls.Enabled = false;
                txtMaxInstallsEnding.Enabled = false;
            }
            else
            {
                // Re-enabling the roaming option leaves the expiry and limit controls off until
                // the roaming radio is chosen.
                chkCreateRoamingPackage.Enabled = true;
                lblCreateRoamingPackage.Enabled = true;
            }

            // Refreshes the default file name for the new policy's display name and language.
            SetInitialFileLocationText();
        }

        #endregion

        #region WinPush

        /// <summary>
        /// If the user clicks in the box and the text is that initial test, just make the box blank
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPushIPAddress_MouseDown(object sender, MouseEventArgs e)
        {
            // The placeholder text doubles as the empty state. Clicking clears it, and leaving the
            // box empty restores it in grey.
            if (txtPushIPAddress.Text == StringResources.AgentDeploy_PushAgentInitialInputText)
            {
                // Black text marks real input; grey marks the placeholder.
                txtPushIPAddress.ForeColor = Color.Black;
                txtPushIPAddress.Text = string.Empty;
            }
        }

        /// <summary>
        /// If the control loses focus and text box is blank, reset the text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPushIPAddress_Leave(object sender, EventArgs e)
        {
            SetPushIPAddressFieldToBackGroundText();
        }

        private void SetPushIPAddressFieldToBackGroundText()
        {
            // This only resets an empty box, so a typed value survives losing focus.
            if (string.IsNullOrEmpty(txtPushIPAddress.Text))
            {
                txtPushIPAddress.ForeColor = Color.Gray;
                txtPushIPAddress.Text = StringResources.AgentDeploy_PushAgentInitialInputText;
            }
        }

        /// <summary>
        /// Refreshes the computersgrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbHideComputersWithInstalledAgent_CheckedChanged(object sender, EventArgs e)
        {
            RefreshComputersGrid();
        }

        /// <summary>
        /// Adds the entered computer, or the selected computers, to the install list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPushInstall_Click(object sender, EventArgs e)
        {
            // Built fresh for this click and passed to AddComputersToInstallList.
            List<ComputersEligibleForInstall> computers = new List<ComputersEligibleForInstall>();
            // A typed name or IP takes precedence over the grid selection. It is upper-cased and
            // the box is reset to its placeholder.
            if (txtPushIPAddress.Text != StringResources.AgentDeploy_PushAgentInitialInputText && !string.IsNullOrEmpty(txtPushIPAddress.Text))
            {
                computers.Add(new ComputersEligibleForInstall()
                {
                    ComputerName = txtPushIPAddress.Text.ToUpper(),
                    Description = string.Empty
                });
                // Emptying the box and then calling the reset puts the placeholder back at once.
                txtPushIPAddress.Text = string.Empty;
                SetPushIPAddressFieldToBackGroundText();
            }
            else
            {
                // With no typed entry, the selected source-grid rows are queued. No selection
                // queues nothing.
                computers.AddRange(GetComputersFromSelectedIndexes(gvComputers.GetSelectedRows()));
            }

            AddComputersToInstallList(computers);
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Gets the new info from the selected row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlDomains_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // The grid refreshes only when focus moves from one node to another. The first focus,
            // where the old node is null, does not refresh it.
            if (e.Node != null && e.OldNode != null)
            {
                _focusedNode = e.Node;
                RefreshComputersGrid();
            }
        }

        private void HandleGridMouseDown(object sender, MouseEventArgs e)
        {
            // Both grids use this handler, so the view is taken from sender.
            GridView view = (GridView)sender;
            // Cleared on every press, so a stale hit from an earlier press cannot start a drag.
            downHitInfo = null;


            GridHitInfo hit = view.CalcHitInfo(new Point(e.X, e.Y));
            // A press with Shift or Ctrl held never starts a drag, so those keys keep working for
            // multi-row selection.
            if (Control.ModifierKeys != Keys.None)
                return;
            // A drag can start only from a left-click on a data row. Negative row handles are
            // headers and group rows.
            if (e.Button == MouseButtons.Left && hit.RowHandle >= 0)
                downHitInfo = hit;
        }

        private void HandleGridMouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // The drag begins only after the pointer leaves a system drag-size box centred on
                // the press point. Example: a 4×4 box around (100, 50) spans (98, 48) to (102,
                // 52).
                Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2, downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // GetRow returns null for a handle with no row, and in that case nothing is
                    // dragged.
                    object row = view.GetRow(downHitInfo.RowHandle);
                    int[] rowIndexes = view.GetSelectedRows();
                    if (row != null)
                    {
                        List<ComputersEligibleForInstall> computers = GetComputersFromSelectedIndexes(rowIndexes);
                        // The payload is a List of computers. The drop target decides whether it
                        // adds them to or removes them from the queue.
                        view.GridControl.DoDragDrop(computers, DragDropEffects.Move);
                        // Cleared so that further moves in the same press do not start a second
                        // drag.
                        downHitInfo = null;
                        DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                    }
                }
            }
        }

        private List<ComputersEligibleForInstall> GetComputersFromSelectedIndexes(int[] rowIndexes)
        {
            var computers = new List<ComputersEligibleForInstall>();
            foreach (int idx in rowIndexes)
            {
                // Rows are always read from gvComputers, whichever grid started the drag.
                computers.Add((ComputersEligibleForInstall)gvComputers.GetRow(idx));
            }
            return computers;
        }

        private void gcComputersToAdd_DragDrop(object sender, DragEventArgs e)
        {
            // A payload of another type makes GetData return null, which AddComputersToInstallList
            // ignores.
            AddComputersToInstallList((List<ComputersEligibleForInstall>)e.Data.GetData(typeof(List<ComputersEligibleForInstall>)));
        }

        private void gcComputersToAdd_DragOver(object sender, DragEventArgs e)
        {
            // Any drag over the queue grid is accepted as a move, whatever it carries.
            e.Effect = DragDropEffects.Move;
        }

        private void grdComputers_DragDrop(object sender, DragEventArgs e)
        {
            // A drop on the source grid removes the rows selected in the install list. The drag
            // payload is not read.
            RemoveSelectedComputersFromInstallList();
        }

        private void grdComputers_DragOver(object sender, DragEventArgs e)
        {
            // Any drag over the source grid is accepted as a move as well.
            e.Effect = DragDropEffects.Move;
        }

        #endregion

        /// <summary>
        /// Merges new computers into the queue, newest first, skipping names that are already
        /// queued.
        /// </summary>
        private void AddComputersToInstallList(List<ComputersEligibleForInstall> computers)
        {
            if (computers != null && computers.Count > 0)
            {
                List<ComputersEligibleForInstall> computersToInstall = new List<ComputersEligibleForInstall>(_computersToInstall);
                // The rebuilt list puts the newly added computers first, in the order given, and
                // keeps the existing entries after them. Both lists are reversed, the new items
                // are appended, then the whole list is reversed back. Example: existing [A, B]
                // plus new [C, D] gives [B, A] + [D, C] = [B, A, D, C], which reverses to [C, D,
                // A, B].
                computersToInstall.Reverse();
                // Reverses the caller's list in place, so the list passed in comes back reversed.
                computers.Reverse();
                foreach (ComputersEligibleForInstall item in computers)
                {
                    // An item is skipped only when a computer with the same name, ignoring case,
                    // is already in _computersToInstall. The check does not compare against items
                    // added earlier in the same batch, so a batch holding the same name twice adds
                    // it twice. When nothing matches, FirstOrDefault yields null and
                    // Contains(null) is false, so the item is added.
                    if (!computersToInstall.Contains(_computersToInstall.Where(x => x.ComputerName.ToUpper() == item.ComputerName.ToUpper()).FirstOrDefault())) //Remove duplicates from list that is being rebuilt
                    {
                        computersToInstall.Add(item);
                    }
                }
                computersToInstall.Reverse();
                // A new list object replaces the old one, so any reference held to the previous
                // list no longer reflects the queue.
                _computersToInstall = computersToInstall;
                // RefreshComputersGrid then hides the newly queued names from the source grid.
                gcComputersToAdd.DataSource = _computersToInstall;
                RefreshComputersGrid();
            }
        }

        private void RemoveSelectedComputersFromInstallList()
        {
            // Nothing happens when no queue row is selected.
            if (gvComputersToAdd.SelectedRowsCount > 0)
            {
                var selectedRows = gvComputersToAdd.GetSelectedRows();
                List<ComputersEligibleForInstall> selectedComputers = new List<ComputersEligibleForInstall>();
                foreach (int idx in selectedRows)
                {
                    // Only rows still in the backing list are removed. The rebind afterwards
                    // forces the grid to show the shortened list.
                    if (_computersToInstall.Contains((ComputersEligibleForInstall)gvComputersToAdd.GetRow(idx)))
                    {
                        selectedComputers.Add((ComputersEligibleForInstall)gvComputersToAdd.GetRow(idx));
                    }
                }
                // The queue list is edited in place here, unlike the add path.
                _computersToInstall.RemoveAll(x => selectedComputers.Contains(x));
                gcComputersToAdd.DataSource = null;
                gcComputersToAdd.DataSource = _computersToInstall;
                RefreshComputersGrid();
            }
        }

        private void btnRemoveComputers_Click(object sender, EventArgs e)
        {
            RemoveSelectedComputersFromInstallList();
        }

        private void lnkViewMinRequirements_OpenLink(object sender, OpenLinkEventArgs e)
        {
            string navigateUrl;

            // Policies with agent type VEP link to the premium requirements page. All others use
            // the standard page.
            if (_selectedPolicy.AgentSettings.AgentType == (int)AgentProductCodeEnum.VEP)
            {
                navigateUrl = StringResources.AgentPremiumDeploy_ViewRequirementsLink;
            }
            else
            {
                navigateUrl = StringResources.AgentDeploy_ViewRequirementsLink;
            }
            // Process.Start with a URL opens it through the shell, normally in the default
            // browser.
            Process.Start(navigateUrl);
        }

        private void lnkViewPolicyProperties_OpenLink(object sender, OpenLinkEventArgs e)
        {
            using (new WaitCursorChanger(this))
            {
                ShowPolicyProperties();
            }
        }

        private void ShowPolicyProperties()
        {
            // Show is modeless, so the wizard stays usable while the property page is open on the
            // combo's selected policy.
            new UI.PolicyConfiguration.PC_PropertyPage()
            {
                InitialSiteHost = _currentSALC.SiteHost,
                InitialPolicyGuid = ((PolicyXmlData)cbChoosePolicy.SelectedItem).GUID,
                FocusCartUsageNode = true
            }.Show();
        }

        /// <summary>
        /// Parent is cast to Form, so the control must sit directly on a form.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            ((Form)this.Parent).Close();
        }

        private void accessCodeRetriever_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!e.Cancel)
            {
                try
                {
                    // Any type other than iOS requests an Android key.
                    if (_policyType == PolicyTypeEnum.iOS)
                    {
                        // This runs on the worker thread. _mobileAccountData is replaced here and
                        // read on the UI thread only after completion.
                        _mobileAccountData = _currentSALC.GetMobileDeviceSignupKey(_selectedPolicy.GUID, AgentDeviceTypeEnum.ios);
                    }
                    else
                    {
                        _mobileAccountData = _currentSALC.GetMobileDeviceSignupKey(_selectedPolicy.GUID, AgentDeviceTypeEnum.android);
                    }
                    // e.Result is set to a bool on every path, which the cast in
                    // RunWorkerCompleted relies on.
                    if (_mobileAccountData.SuccessfulRequest)
                    {
                        e.Result = true;
                    }
                    else
                    {
                        e.Result = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Could not get mobile account data");
                    e.Result = false;
                }
            }
            else
            {
                e.Result = false;
            }
        }

        private void accessCodeRetriever_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread that started the worker, so controls can be changed here.
            pctiOSSpinner.Visible = false;
            SetPanelVisibilityAferWorkerCompleted((bool)e.Result);
        }

        private void SetPanelVisibilityAferWorkerCompleted(bool result)
        {
            pctiOSSpinner.Visible = false;

            // On success, the panel matching the chosen radio button is shown. If neither is
            // checked, no instruction panel shows but Forward is still enabled.
            if (result)
            {
                if (chkMobileSendToOthers.Checked)
                {
                    pnlMobileSendInstructionsToOthers.Visible = true;
                    txtMobileSendInstructionsFinished.Visible = true;
                    pnlMobileViewInstructions.Visible = false;
                    txtMobileViewInstructionsFinished.Visible = false;
                    pnlMobileTryAgain.Visible = false;
                }

                if (chkMobileViewInstallInstructions.Checked)
                {
                    pnlMobileSendInstructionsToOthers.Visible = false;
                    txtMobileSendInstructionsFinished.Visible = false;
                    pnlMobileViewInstructions.Visible = true;
                    txtMobileViewInstructionsFinished.Visible = true;
                    pnlMobileTryAgain.Visible = false;
                }
                // Labels are refilled now that the fetched key and expiry are available.
                ReplaceTextStringForMobileDevices();
                // Re-enables Forward, which an earlier failed attempt may have disabled.
                btnNavigateForward.Enabled = true;
            }
            else
            {
                pnlMobileSendInstructionsToOthers.Visible = false;
                pnlMobileViewInstructions.Visible = false;
                pnlMobileTryAgain.Visible = true;
                // Forward stays off until a retry succeeds.
                btnNavigateForward.Enabled = false;
            }
        }

        private void btnCopyInstructions_Click(object sender, EventArgs e)
        {
            switch (_policyType)
            {
                case PolicyTypeEnum.Android:
                    // The send or view variant is chosen by which panel is visible, because both
                    // copy buttons share this handler.
                    if (pnlMobileSendInstructionsToOthers.Visible)
                    {
                        CopyTextToClipboard(txtAndroidSendInstructionsDetails.Text);
                    }
                    else
                    {
                        CopyTextToClipboard(txtAndroidViewInstructionsDetails.Text);
                    }
                    break;
                case PolicyTypeEnum.iOS:
                    if (pnlMobileSendInstructionsToOthers.Visible)
                    {
                        CopyTextToClipboard(txtiOSSendInstructionsDetails.Text);
                    }
                    else
                    {
                        CopyTextToClipboard(txtiOSViewInstructionsDetails.Text);
                    }
                    break;
            }
        }

        private void CopyTextToClipboard(string text)
        {
            // The instruction labels render HTML, so bold tags are stripped before the text goes
            // to the clipboard as plain text.
            Clipboard.SetText(text.Replace("<b>", string.Empty).Replace("</b>", string.Empty), TextDataFormat.Text);
        }

        private void btniOSTryAgain_Click(object sender, EventArgs e)
        {
            // The DesignMode check keeps the worker from running in the designer.
            if (!this.DesignMode)
            {
                pctiOSSpinner.Visible = true;
                if (!accessCodeRetriever.IsBusy)
                {
                    accessCodeRetriever.RunWorkerAsync();
                }
            }
        }

        #region Mac Functions

        private void btnCopyMacInfoToClipboard_Click(object sender, EventArgs e)
        {
            // Only bold tags are stripped, so the Mac text keeps any other markup when copied.
            CopyTextToClipboard(txtMacInstallDetailsText.Text);
        }

        private void btnSaveMacInstallFile_Click(object sender, EventArgs e)
        {
            // The default name comes from PopulateMacDetails, which runs on arrival at the Mac
            // details page.
            saveMacFileDialog.FileName = _defaultSaveMacFileName;
            saveMacFileDialog.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Desktop);

            if (DialogResult.OK == saveMacFileDialog.ShowDialog())
            {
                try
                {
                    // The Mac installer is built only after a file name is confirmed, using the
                    // default Mac policy loaded by PopulateMacDetails.
                    var data = _currentSALC.CreateMacInstaller(_macDefaultPolicy);
                    // Creates or overwrites the chosen file. Failures show the error dialog.
                    File.WriteAllBytes(saveMacFileDialog.FileName, data);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(Utility.GetExMessage(ex), StringResources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        private void txtFileLocation_EditValueChanged(object sender, EventArgs e)
        {
            // Forward is available only while a target path is present.
            btnNavigateForward.Enabled = txtFileLocation.Text.Length > 0;
        }

        private void txtHyperVFileLocation_TextChanged(object sender, EventArgs e)
        {
            // Unlike the package path box, this box is editable, so typing it empty disables
            // Forward.
            btnNavigateForward.Enabled = txtHyperVFileLocation.Text.Length > 0;
        }

        private void DeployAgentTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Each path box is shown only on its own finished page.
            txtPackageFinishedLocation.Visible = e.Page == tabMSIFinished;
            txtHyperVInstallerLocation.Visible = e.Page == tabHyperVFinished;
        }

        private void cbSetMaxInstalls_CheckedChanged(object sender, EventArgs e)
        {
            // The current spin value is captured whenever the limit is toggled, so CurNumInstalls
            // is set even if the value is never edited.
            CurNumInstalls = seNumberOfInstalls.Value;
            if (cbSetMaxInstalls.Checked)
            {
                seNumberOfInstalls.Enabled = true;
            }
            else
            {
                seNumberOfInstalls.Enabled = false;
            }
        }

        private void seNumberOfInstalls_TextChanged(object sender, EventArgs e)
        {
            // The spin value is checked on every text change. Text starting with "0" restores the
            // last accepted limit; anything else becomes the new limit. Example: with
            // CurNumInstalls at 5, a value of 0 puts 5 back, while 12 sets CurNumInstalls to 12.
            var numInstallsAsString = string.Empty;
            var numInstalls = seNumberOfInstalls.Value;
            numInstallsAsString = numInstalls.ToString();

            //catch bad input and set to cur num installs
            if (numInstallsAsString.StartsWith("0"))
            {
                seNumberOfInstalls.Value = CurNumInstalls;
            }
            else
            {
                CurNumInstalls = seNumberOfInstalls.Value;
            }
            // Repaints so that a restored value shows at once.
            seNumberOfInstalls.Refresh();
        }

        /// <summary>
        /// Disposes the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-generated. It builds the pages and controls, loads text and layout from
        /// resources, and wires every event handler except the grid mouse handlers added in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeploymentControl));
            this.DeployAgentTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabChooseDevice = new DevExpress.XtraTab.XtraTabPage();
            this.cbSelectDeviceType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblSelectDeviceTypeText = new DevExpress.XtraEditors.LabelControl();
            this.lblChooseDeviceText = new DevExpress.XtraEditors.LabelControl();
            this.lblWelcomeText = new DevExpress.XtraEditors.LabelControl();
            this.tabChoosePolicy = new DevExpress.XtraTab.XtraTabPage();
            this.pnlCartPolicies = new DevExpress.XtraEditors.PanelControl();
            this.lnkViewPolicyProperties = new DevExpress.XtraEditors.HyperLinkEdit();
            this.btnShowCartList = new DevExpress.XtraEditors.SimpleButton();
            this.lblCartText = new DevExpress.XtraEditors.LabelControl();
            this.lblSelectPolicyText = new DevExpress.XtraEditors.LabelControl();
            this.cbChoosePolicy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblChoosePolicyText = new DevExpress.XtraEditors.LabelControl();
            this.lblChoosePolicyHeader = new DevExpress.XtraEditors.LabelControl();
            this.tabWinChooseInstallation = new DevExpress.XtraTab.XtraTabPage();
            this.txtMaxInstallsEnding = new System.Windows.Forms.Label();
            this.seNumberOfInstalls = new DevExpress.XtraEditors.SpinEdit();
            this.cbSetMaxInstalls = new System.Windows.Forms.CheckBox();
            this.chkRomaingPackageExpires = new System.Windows.Forms.CheckBox();
            this.lblCreateRoamingPackage = new DevExpress.XtraEditors.LabelControl();
            this.chkCreateRoamingPackage = new DevExpress.XtraEditors.CheckEdit();
            this.chkPushInstallation = new DevExpress.XtraEditors.CheckEdit();
            this.chkCreateInstallPackage = new DevExpress.XtraEditors.CheckEdit();
            this.lnkViewMinRequirements = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblPushInstallationText = new DevExpress.XtraEditors.LabelControl();
            this.lblCreateInstallationPackage = new DevExpress.XtraEditors.LabelControl();
            this.tabMobileChooseInstallation = new DevExpress.XtraTab.XtraTabPage();
            this.chkMobileViewInstallInstructions = new DevExpress.XtraEditors.CheckEdit();
            this.chkMobileSendToOthers = new DevExpress.XtraEditors.CheckEdit();
            this.txtMobileViewInstructions = new DevExpress.XtraEditors.LabelControl();
            this.txtMobileSendInstructions = new DevExpress.XtraEditors.LabelControl();
            this.tabMSIDetails = new DevExpress.XtraTab.XtraTabPage();
            this.btnFileLocationBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.txtFileLocation = new DevExpress.XtraEditors.TextEdit();
            this.lblLocationLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblCreateMSIText = new DevExpress.XtraEditors.LabelControl();
            this.tabHyperVMSIDetails = new DevExpress.XtraTab.XtraTabPage();
            this.btnFileLocationHyperVBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.txtHyperVFileLocation = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tabPushDetails = new DevExpress.XtraTab.XtraTabPage();
            this.btnRemoveComputers = new DevExpress.XtraEditors.SimpleButton();
            this.gcComputersToAdd = new DevExpress.XtraGrid.GridControl();
            this.gvComputersToAdd = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdComputers = new DevExpress.XtraGrid.GridControl();
            this.gvComputers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ComputerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlDomains = new DevExpress.XtraTreeList.TreeList();
            this.tlcDomain = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnPushInstall = new DevExpress.XtraEditors.SimpleButton();
            this.txtPushIPAddress = new DevExpress.XtraEditors.TextEdit();
            this.cbShowComputersWithInstalledAgent = new DevExpress.XtraEditors.CheckEdit();
            this.txtWinPushDetailsText = new DevExpress.XtraEditors.LabelControl();
            this.tabMacDetails = new DevExpress.XtraTab.XtraTabPage();
            this.txtMacInstallDetailsText = new DevExpress.XtraEditors.LabelControl();
            this.btnSaveMacInstallFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopyMacInfoToClipboard = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tabIOSSendToOthersDetail = new DevExpress.XtraTab.XtraTabPage();
            this.pctiOSSpinner = new System.Windows.Forms.PictureBox();
            this.pnlMobileViewInstructions = new System.Windows.Forms.Panel();
            this.txtFollowInstructions = new DevExpress.XtraEditors.LabelControl();
            this.btnCopyInstructionsForView = new DevExpress.XtraEditors.SimpleButton();
            this.txtAndroidViewInstructionsDetails = new DevExpress.XtraEditors.LabelControl();
            this.txtiOSViewInstructionsDetails = new DevExpress.XtraEditors.LabelControl();
            this.pnlMobileTryAgain = new System.Windows.Forms.Panel();
            this.txtiOSActivationErrorText = new DevExpress.XtraEditors.LabelControl();
            this.btniOSTryAgain = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMobileSendInstructionsToOthers = new System.Windows.Forms.Panel();
            this.txtAndroidSendInstructionsDetails = new DevExpress.XtraEditors.LabelControl();
            this.txtCopyInstructions = new DevExpress.XtraEditors.LabelControl();
            this.txtiOSSendInstructionsDetails = new DevExpress.XtraEditors.LabelControl();
            this.btnCopyInstructionsForSend = new DevExpress.XtraEditors.SimpleButton();
            this.tabMSIFinished = new DevExpress.XtraTab.XtraTabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtPackageFinished = new DevExpress.XtraEditors.LabelControl();
            this.txtPackageFinishedLocation = new DevExpress.XtraEditors.TextEdit();
            this.tabPushFinished = new DevExpress.XtraTab.XtraTabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblPushFinishedText = new DevExpress.XtraEditors.LabelControl();
            this.tabIOSFinished = new DevExpress.XtraTab.XtraTabPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.txtMobileViewInstructionsFinished = new DevExpress.XtraEditors.LabelControl();
            this.txtMobileSendInstructionsFinished = new DevExpress.XtraEditors.LabelControl();
            this.tabMacFinished = new DevExpress.XtraTab.XtraTabPage();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tabHyperVFinished = new DevExpress.XtraTab.XtraTabPage();
            this.txtHyperVInstallerLocation = new DevExpress.XtraEditors.TextEdit();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnNavigateBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnNavigateForward = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
            this.accessCodeRetriever = new System.ComponentModel.BackgroundWorker();
            this.saveMacFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.DeployAgentTabControl)).BeginInit();
            this.DeployAgentTabControl.SuspendLayout();
            this.tabChooseDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectDeviceType.Properties)).BeginInit();
            this.tabChoosePolicy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCartPolicies)).BeginInit();
            this.pnlCartPolicies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkViewPolicyProperties.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbChoosePolicy.Properties)).BeginInit();
            this.tabWinChooseInstallation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seNumberOfInstalls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateRoamingPackage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPushInstallation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateInstallPackage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkViewMinRequirements.Properties)).BeginInit();
            this.tabMobileChooseInstallation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkMobileViewInstallInstructions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMobileSendToOthers.Properties)).BeginInit();
            this.tabMSIDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileLocation.Properties)).BeginInit();
            this.tabHyperVMSIDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHyperVFileLocation.Properties)).BeginInit();
            this.tabPushDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcComputersToAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputersToAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlDomains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPushIPAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowComputersWithInstalledAgent.Properties)).BeginInit();
            this.tabMacDetails.SuspendLayout();
            this.tabIOSSendToOthersDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctiOSSpinner)).BeginInit();
            this.pnlMobileViewInstructions.SuspendLayout();
            this.pnlMobileTryAgain.SuspendLayout();
            this.pnlMobileSendInstructionsToOthers.SuspendLayout();
            this.tabMSIFinished.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackageFinishedLocation.Properties)).BeginInit();
            this.tabPushFinished.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabIOSFinished.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tabMacFinished.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tabHyperVFinished.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHyperVInstallerLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // DeployAgentTabControl
            // 
            this.DeployAgentTabControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("DeployAgentTabControl.Appearance.Font")));
            this.DeployAgentTabControl.Appearance.Options.UseFont = true;
            this.DeployAgentTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("DeployAgentTabControl.AppearancePage.Header.Font")));
            this.DeployAgentTabControl.AppearancePage.Header.Options.UseFont = true;
            this.DeployAgentTabControl.AppearancePage.Header.Options.UseTextOptions = true;
            this.DeployAgentTabControl.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.DeployAgentTabControl.AppearancePage.Header.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.DeployAgentTabControl, "DeployAgentTabControl");
            this.DeployAgentTabControl.Name = "DeployAgentTabControl";
            this.DeployAgentTabControl.SelectedTabPage = this.tabChooseDevice;
            this.DeployAgentTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabChooseDevice,
            this.tabChoosePolicy,
            this.tabWinChooseInstallation,
            this.tabMobileChooseInstallation,
            this.tabMSIDetails,
            this.tabHyperVMSIDetails,
            this.tabPushDetails,
            this.tabMacDetails,
            this.tabIOSSendToOthersDetail,
            this.tabMSIFinished,
            this.tabPushFinished,
            this.tabIOSFinished,
            this.tabMacFinished,
            this.tabHyperVFinished});
            this.DeployAgentTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.DeployAgentTabControl_SelectedPageChanged);
            // 
            // tabChooseDevice
            // 
            this.tabChooseDevice.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabChooseDevice.Appearance.PageClient.BackColor")));
            this.tabChooseDevice.Appearance.PageClient.Options.UseBackColor = true;
            this.tabChooseDevice.Controls.Add(this.cbSelectDeviceType);
            this.tabChooseDevice.Controls.Add(this.lblSelectDeviceTypeText);
            this.tabChooseDevice.Controls.Add(this.lblChooseDeviceText);
            this.tabChooseDevice.Controls.Add(this.lblWelcomeText);
            this.tabChooseDevice.Name = "tabChooseDevice";
            resources.ApplyResources(this.tabChooseDevice, "tabChooseDevice");
            // 
            // cbSelectDeviceType
            // 
            resources.ApplyResources(this.cbSelectDeviceType, "cbSelectDeviceType");
            this.cbSelectDeviceType.Name = "cbSelectDeviceType";
            this.cbSelectDeviceType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbSelectDeviceType.Properties.Appearance.Font")));
            this.cbSelectDeviceType.Properties.Appearance.Options.UseFont = true;
            this.cbSelectDeviceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelectDeviceType.Properties.Buttons"))))});
            this.cbSelectDeviceType.Properties.Items.AddRange(new object[] {
            resources.GetString("cbSelectDeviceType.Properties.Items"),
            resources.GetString("cbSelectDeviceType.Properties.Items1"),
            resources.GetString("cbSelectDeviceType.Properties.Items2"),
            resources.GetString("cbSelectDeviceType.Properties.Items3"),
            resources.GetString("cbSelectDeviceType.Properties.Items4")});
            this.cbSelectDeviceType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSelectDeviceType.SelectedIndexChanged += new System.EventHandler(this.cbSelectDeviceType_SelectedIndexChanged);
            // 
            // lblSelectDeviceTypeText
            // 
            this.lblSelectDeviceTypeText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSelectDeviceTypeText.Appearance.Font")));
            resources.ApplyResources(this.lblSelectDeviceTypeText, "lblSelectDeviceTypeText");
            this.lblSelectDeviceTypeText.Name = "lblSelectDeviceTypeText";
            // 
            // lblChooseDeviceText
            // 
            this.lblChooseDeviceText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblChooseDeviceText.Appearance.Font")));
            resources.ApplyResources(this.lblChooseDeviceText, "lblChooseDeviceText");
            this.lblChooseDeviceText.Name = "lblChooseDeviceText";
            // 
            // lblWelcomeText
            // 
            this.lblWelcomeText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblWelcomeText.Appearance.Font")));
            resources.ApplyResources(this.lblWelcomeText, "lblWelcomeText");
            this.lblWelcomeText.Name = "lblWelcomeText";
            // 
            // tabChoosePolicy
            // 
            this.tabChoosePolicy.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabChoosePolicy.Appearance.PageClient.BackColor")));
            this.tabChoosePolicy.Appearance.PageClient.Options.UseBackColor = true;
            this.tabChoosePolicy.Controls.Add(this.pnlCartPolicies);
            this.tabChoosePolicy.Controls.Add(this.lblSelectPolicyText);
            this.tabChoosePolicy.Controls.Add(this.cbChoosePolicy);
            this.tabChoosePolicy.Controls.Add(this.lblChoosePolicyText);
            this.tabChoosePolicy.Controls.Add(this.lblChoosePolicyHeader);
            this.tabChoosePolicy.Name = "tabChoosePolicy";
            resources.ApplyResources(this.tabChoosePolicy, "tabChoosePolicy");
            // 
            // pnlCartPolicies
            // 
            this.pnlCartPolicies.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlCartPolicies.Appearance.BackColor")));
            this.pnlCartPolicies.Appearance.Options.UseBackColor = true;
            this.pnlCartPolicies.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCartPolicies.Controls.Add(this.lnkViewPolicyProperties);
            this.pnlCartPolicies.Controls.Add(this.btnShowCartList);
            this.pnlCartPolicies.Controls.Add(this.lblCartText);
            resources.ApplyResources(this.pnlCartPolicies, "pnlCartPolicies");
            this.pnlCartPolicies.Name = "pnlCartPolicies";
            // 
            // lnkViewPolicyProperties
            // 
            resources.ApplyResources(this.lnkViewPolicyProperties, "lnkViewPolicyProperties");
            this.lnkViewPolicyProperties.Name = "lnkViewPolicyProperties";
            this.lnkViewPolicyProperties.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.lnkViewPolicyProperties.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkViewPolicyProperties.Properties.Appearance.BackColor")));
            this.lnkViewPolicyProperties.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkViewPolicyProperties.Properties.Appearance.Font")));
            this.lnkViewPolicyProperties.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkViewPolicyProperties.Properties.Appearance.ForeColor")));
            this.lnkViewPolicyProperties.Properties.Appearance.Options.UseBackColor = true;
            this.lnkViewPolicyProperties.Properties.Appearance.Options.UseFont = true;
            this.lnkViewPolicyProperties.Properties.Appearance.Options.UseForeColor = true;
            this.lnkViewPolicyProperties.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkViewPolicyProperties.Properties.Caption = resources.GetString("lnkViewPolicyProperties.Properties.Caption");
            this.lnkViewPolicyProperties.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkViewPolicyProperties_OpenLink);
            // 
            // btnShowCartList
            // 
            this.btnShowCartList.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnShowCartList.Appearance.Font")));
            this.btnShowCartList.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnShowCartList, "btnShowCartList");
            this.btnShowCartList.Name = "btnShowCartList";
            this.btnShowCartList.Click += new System.EventHandler(this.btnShowCartList_Click);
            // 
            // lblCartText
            // 
            this.lblCartText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblCartText.Appearance.Font")));
            this.lblCartText.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCartText.Appearance.ForeColor")));
            resources.ApplyResources(this.lblCartText, "lblCartText");
            this.lblCartText.Name = "lblCartText";
            // 
            // lblSelectPolicyText
            // 
            this.lblSelectPolicyText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSelectPolicyText.Appearance.Font")));
            resources.ApplyResources(this.lblSelectPolicyText, "lblSelectPolicyText");
            this.lblSelectPolicyText.Name = "lblSelectPolicyText";
            // 
            // cbChoosePolicy
            // 
            resources.ApplyResources(this.cbChoosePolicy, "cbChoosePolicy");
            this.cbChoosePolicy.Name = "cbChoosePolicy";
            this.cbChoosePolicy.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbChoosePolicy.Properties.Appearance.Font")));
            this.cbChoosePolicy.Properties.Appearance.Options.UseFont = true;
            this.cbChoosePolicy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbChoosePolicy.Properties.Buttons"))))});
            this.cbChoosePolicy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbChoosePolicy.SelectedIndexChanged += new System.EventHandler(this.cbChoosePolicy_SelectedIndexChanged);
            // 
            // lblChoosePolicyText
            // 
            this.lblChoosePolicyText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblChoosePolicyText.Appearance.Font")));
            resources.ApplyResources(this.lblChoosePolicyText, "lblChoosePolicyText");
            this.lblChoosePolicyText.Name = "lblChoosePolicyText";
            // 
            // lblChoosePolicyHeader
            // 
            this.lblChoosePolicyHeader.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblChoosePolicyHeader.Appearance.Font")));
            resources.ApplyResources(this.lblChoosePolicyHeader, "lblChoosePolicyHeader");
            this.lblChoosePolicyHeader.Name = "lblChoosePolicyHeader";
            // 
            // tabWinChooseInstallation
            // 
            this.tabWinChooseInstallation.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabWinChooseInstallation.Appearance.PageClient.BackColor")));
            this.tabWinChooseInstallation.Appearance.PageClient.Options.UseBackColor = true;
            this.tabWinChooseInstallation.Controls.Add(this.txtMaxInstallsEnding);
            this.tabWinChooseInstallation.Controls.Add(this.seNumberOfInstalls);
            this.tabWinChooseInstallation.Controls.Add(this.cbSetMaxInstalls);
            this.tabWinChooseInstallation.Controls.Add(this.chkRomaingPackageExpires);
            this.tabWinChooseInstallation.Controls.Add(this.lblCreateRoamingPackage);
            this.tabWinChooseInstallation.Controls.Add(this.chkCreateRoamingPackage);
            this.tabWinChooseInstallation.Controls.Add(this.chkPushInstallation);
            this.tabWinChooseInstallation.Controls.Add(this.chkCreateInstallPackage);
            this.tabWinChooseInstallation.Controls.Add(this.lnkViewMinRequirements);
            this.tabWinChooseInstallation.Controls.Add(this.lblPushInstallationText);
            this.tabWinChooseInstallation.Controls.Add(this.lblCreateInstallationPackage);
            this.tabWinChooseInstallation.Name = "tabWinChooseInstallation";
            resources.ApplyResources(this.tabWinChooseInstallation, "tabWinChooseInstallation");
            // 
            // txtMaxInstallsEnding
            // 
            resources.ApplyResources(this.txtMaxInstallsEnding, "txtMaxInstallsEnding");
            this.txtMaxInstallsEnding.Name = "txtMaxInstallsEnding";
            // 
            // seNumberOfInstalls
            // 
            resources.ApplyResources(this.seNumberOfInstalls, "seNumberOfInstalls");
            this.seNumberOfInstalls.Name = "seNumberOfInstalls";
            this.seNumberOfInstalls.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("seNumberOfInstalls.Properties.Appearance.Font")));
            this.seNumberOfInstalls.Properties.Appearance.Options.UseFont = true;
            this.seNumberOfInstalls.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seNumberOfInstalls.Properties.IsFloatValue = false;
            this.seNumberOfInstalls.Properties.Mask.EditMask = resources.GetString("seNumberOfInstalls.Properties.Mask.EditMask");
            this.seNumberOfInstalls.Properties.MaxValue = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.seNumberOfInstalls.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seNumberOfInstalls.TextChanged += new System.EventHandler(this.seNumberOfInstalls_TextChanged);
            // 
            // cbSetMaxInstalls
            // 
            resources.ApplyResources(this.cbSetMaxInstalls, "cbSetMaxInstalls");
            this.cbSetMaxInstalls.Name = "cbSetMaxInstalls";
            this.cbSetMaxInstalls.UseVisualStyleBackColor = true;
            this.cbSetMaxInstalls.CheckedChanged += new System.EventHandler(this.cbSetMaxInstalls_CheckedChanged);
            // 
            // chkRomaingPackageExpires
            // 
            this.chkRomaingPackageExpires.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkRomaingPackageExpires, "chkRomaingPackageExpires");
            this.chkRomaingPackageExpires.Name = "chkRomaingPackageExpires";
            this.chkRomaingPackageExpires.UseVisualStyleBackColor = false;
            // 
            // lblCreateRoamingPackage
            // 
            this.lblCreateRoamingPackage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblCreateRoamingPackage.Appearance.Font")));
            resources.ApplyResources(this.lblCreateRoamingPackage, "lblCreateRoamingPackage");
            this.lblCreateRoamingPackage.Name = "lblCreateRoamingPackage";
            // 
            // chkCreateRoamingPackage
            // 
            resources.ApplyResources(this.chkCreateRoamingPackage, "chkCreateRoamingPackage");
            this.chkCreateRoamingPackage.Name = "chkCreateRoamingPackage";
            this.chkCreateRoamingPackage.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkCreateRoamingPackage.Properties.Appearance.Font")));
            this.chkCreateRoamingPackage.Properties.Appearance.Options.UseFont = true;
            this.chkCreateRoamingPackage.Properties.Caption = resources.GetString("chkCreateRoamingPackage.Properties.Caption");
            this.chkCreateRoamingPackage.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCreateRoamingPackage.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.chkCreateRoamingPackage.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkCreateRoamingPackage.Properties.RadioGroupIndex = 2;
            this.chkCreateRoamingPackage.TabStop = false;
            this.chkCreateRoamingPackage.CheckedChanged += new System.EventHandler(this.chkRoamingInstallation_CheckedChanged);
            // 
            // chkPushInstallation
            // 
            resources.ApplyResources(this.chkPushInstallation, "chkPushInstallation");
            this.chkPushInstallation.Name = "chkPushInstallation";
            this.chkPushInstallation.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkPushInstallation.Properties.Appearance.Font")));
            this.chkPushInstallation.Properties.Appearance.Options.UseFont = true;
            this.chkPushInstallation.Properties.Caption = resources.GetString("chkPushInstallation.Properties.Caption");
            this.chkPushInstallation.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkPushInstallation.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.chkPushInstallation.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkPushInstallation.Properties.RadioGroupIndex = 2;
            this.chkPushInstallation.TabStop = false;
            this.chkPushInstallation.CheckedChanged += new System.EventHandler(this.chkPushInstallation_CheckedChanged);
            // 
            // chkCreateInstallPackage
            // 
            resources.ApplyResources(this.chkCreateInstallPackage, "chkCreateInstallPackage");
            this.chkCreateInstallPackage.Name = "chkCreateInstallPackage";
            this.chkCreateInstallPackage.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkCreateInstallPackage.Properties.Appearance.Font")));
            this.chkCreateInstallPackage.Properties.Appearance.Options.UseFont = true;
            this.chkCreateInstallPackage.Properties.Caption = resources.GetString("chkCreateInstallPackage.Properties.Caption");
            this.chkCreateInstallPackage.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkCreateInstallPackage.Properties.LookAndFeel.SkinName = "Seven Classic";
            this.chkCreateInstallPackage.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.chkCreateInstallPackage.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkCreateInstallPackage.Properties.RadioGroupIndex = 2;
            this.chkCreateInstallPackage.CheckedChanged += new System.EventHandler(this.chkCreateInstallPackage_CheckedChanged);
            // 
            // lnkViewMinRequirements
            // 
            resources.ApplyResources(this.lnkViewMinRequirements, "lnkViewMinRequirements");
            this.lnkViewMinRequirements.Name = "lnkViewMinRequirements";
            this.lnkViewMinRequirements.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkViewMinRequirements.Properties.Appearance.Font")));
            this.lnkViewMinRequirements.Properties.Appearance.Options.UseFont = true;
            this.lnkViewMinRequirements.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkViewMinRequirements.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkViewMinRequirements_OpenLink);
            // 
            // lblPushInstallationText
            // 
            this.lblPushInstallationText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPushInstallationText.Appearance.Font")));
            resources.ApplyResources(this.lblPushInstallationText, "lblPushInstallationText");
            this.lblPushInstallationText.Name = "lblPushInstallationText";
            // 
            // lblCreateInstallationPackage
            // 
            this.lblCreateInstallationPackage.AllowHtmlString = true;
            this.lblCreateInstallationPackage.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblCreateInstallationPackage.Appearance.Font")));
            resources.ApplyResources(this.lblCreateInstallationPackage, "lblCreateInstallationPackage");
            this.lblCreateInstallationPackage.Name = "lblCreateInstallationPackage";
            // 
            // tabMobileChooseInstallation
            // 
            this.tabMobileChooseInstallation.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabMobileChooseInstallation.Appearance.PageClient.BackColor")));
            this.tabMobileChooseInstallation.Appearance.PageClient.Options.UseBackColor = true;
            this.tabMobileChooseInstallation.Controls.Add(this.chkMobileViewInstallInstructions);
            this.tabMobileChooseInstallation.Controls.Add(this.chkMobileSendToOthers);
            this.tabMobileChooseInstallation.Controls.Add(this.txtMobileViewInstructions);
            this.tabMobileChooseInstallation.Controls.Add(this.txtMobileSendInstructions);
            this.tabMobileChooseInstallation.Name = "tabMobileChooseInstallation";
            resources.ApplyResources(this.tabMobileChooseInstallation, "tabMobileChooseInstallation");
            // 
            // chkMobileViewInstallInstructions
            // 
            resources.ApplyResources(this.chkMobileViewInstallInstructions, "chkMobileViewInstallInstructions");
            this.chkMobileViewInstallInstructions.Name = "chkMobileViewInstallInstructions";
            this.chkMobileViewInstallInstructions.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkMobileViewInstallInstructions.Properties.Appearance.Font")));
            this.chkMobileViewInstallInstructions.Properties.Appearance.Options.UseFont = true;
            this.chkMobileViewInstallInstructions.Properties.Caption = resources.GetString("chkMobileViewInstallInstructions.Properties.Caption");
            this.chkMobileViewInstallInstructions.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkMobileViewInstallInstructions.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.chkMobileViewInstallInstructions.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkMobileViewInstallInstructions.Properties.RadioGroupIndex = 1;
            this.chkMobileViewInstallInstructions.TabStop = false;
            // 
            // chkMobileSendToOthers
            // 
            resources.ApplyResources(this.chkMobileSendToOthers, "chkMobileSendToOthers");
            this.chkMobileSendToOthers.Name = "chkMobileSendToOthers";
            this.chkMobileSendToOthers.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkMobileSendToOthers.Properties.Appearance.Font")));
            this.chkMobileSendToOthers.Properties.Appearance.Options.UseFont = true;
            this.chkMobileSendToOthers.Properties.Caption = resources.GetString("chkMobileSendToOthers.Properties.Caption");
            this.chkMobileSendToOthers.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkMobileSendToOthers.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.chkMobileSendToOthers.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkMobileSendToOthers.Properties.RadioGroupIndex = 1;
            // 
            // txtMobileViewInstructions
            // 
            this.txtMobileViewInstructions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtMobileViewInstructions.Appearance.Font")));
            resources.ApplyResources(this.txtMobileViewInstructions, "txtMobileViewInstructions");
            this.txtMobileViewInstructions.Name = "txtMobileViewInstructions";
            // 
            // txtMobileSendInstructions
            // 
            this.txtMobileSendInstructions.AllowHtmlString = true;
            this.txtMobileSendInstructions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtMobileSendInstructions.Appearance.Font")));
            resources.ApplyResources(this.txtMobileSendInstructions, "txtMobileSendInstructions");
            this.txtMobileSendInstructions.Name = "txtMobileSendInstructions";
            // 
            // tabMSIDetails
            // 
            this.tabMSIDetails.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabMSIDetails.Appearance.PageClient.BackColor")));
            this.tabMSIDetails.Appearance.PageClient.Options.UseBackColor = true;
            this.tabMSIDetails.Controls.Add(this.btnFileLocationBrowse);
            this.tabMSIDetails.Controls.Add(this.txtFileLocation);
            this.tabMSIDetails.Controls.Add(this.lblLocationLabel);
            this.tabMSIDetails.Controls.Add(this.lblCreateMSIText);
            this.tabMSIDetails.Name = "tabMSIDetails";
            resources.ApplyResources(this.tabMSIDetails, "tabMSIDetails");
            // 
            // btnFileLocationBrowse
            // 
            this.btnFileLocationBrowse.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnFileLocationBrowse.Appearance.Font")));
            this.btnFileLocationBrowse.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnFileLocationBrowse, "btnFileLocationBrowse");
            this.btnFileLocationBrowse.Name = "btnFileLocationBrowse";
            this.btnFileLocationBrowse.Click += new System.EventHandler(this.btnFileLocationBrowse_Click);
            // 
            // txtFileLocation
            // 
            resources.ApplyResources(this.txtFileLocation, "txtFileLocation");
            this.txtFileLocation.Name = "txtFileLocation";
            this.txtFileLocation.Properties.ReadOnly = true;
            this.txtFileLocation.TextChanged += new System.EventHandler(this.txtFileLocation_EditValueChanged);
            // 
            // lblLocationLabel
            // 
            this.lblLocationLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblLocationLabel.Appearance.Font")));
            resources.ApplyResources(this.lblLocationLabel, "lblLocationLabel");
            this.lblLocationLabel.Name = "lblLocationLabel";
            // 
            // lblCreateMSIText
            // 
            this.lblCreateMSIText.AllowHtmlString = true;
            this.lblCreateMSIText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblCreateMSIText.Appearance.Font")));
            resources.ApplyResources(this.lblCreateMSIText, "lblCreateMSIText");
            this.lblCreateMSIText.Name = "lblCreateMSIText";
            // 
            // tabHyperVMSIDetails
            // 
            this.tabHyperVMSIDetails.Controls.Add(this.btnFileLocationHyperVBrowse);
            this.tabHyperVMSIDetails.Controls.Add(this.txtHyperVFileLocation);
            this.tabHyperVMSIDetails.Controls.Add(this.labelControl2);
            this.tabHyperVMSIDetails.Controls.Add(this.labelControl4);
            this.tabHyperVMSIDetails.Name = "tabHyperVMSIDetails";
            resources.ApplyResources(this.tabHyperVMSIDetails, "tabHyperVMSIDetails");
            // 
            // btnFileLocationHyperVBrowse
            // 
            this.btnFileLocationHyperVBrowse.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnFileLocationHyperVBrowse.Appearance.Font")));
            this.btnFileLocationHyperVBrowse.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnFileLocationHyperVBrowse, "btnFileLocationHyperVBrowse");
            this.btnFileLocationHyperVBrowse.Name = "btnFileLocationHyperVBrowse";
            this.btnFileLocationHyperVBrowse.Click += new System.EventHandler(this.btnFileLocationHyperVBrowse_Click);
            // 
            // txtHyperVFileLocation
            // 
            resources.ApplyResources(this.txtHyperVFileLocation, "txtHyperVFileLocation");
            this.txtHyperVFileLocation.Name = "txtHyperVFileLocation";
            this.txtHyperVFileLocation.TextChanged += new System.EventHandler(this.txtHyperVFileLocation_TextChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl4
            // 
            this.labelControl4.AllowHtmlString = true;
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // tabPushDetails
            // 
            this.tabPushDetails.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabPushDetails.Appearance.PageClient.BackColor")));
            this.tabPushDetails.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPushDetails.Controls.Add(this.btnRemoveComputers);
            this.tabPushDetails.Controls.Add(this.gcComputersToAdd);
            this.tabPushDetails.Controls.Add(this.grdComputers);
            this.tabPushDetails.Controls.Add(this.tlDomains);
            this.tabPushDetails.Controls.Add(this.btnPushInstall);
            this.tabPushDetails.Controls.Add(this.txtPushIPAddress);
            this.tabPushDetails.Controls.Add(this.cbShowComputersWithInstalledAgent);
            this.tabPushDetails.Controls.Add(this.txtWinPushDetailsText);
            this.tabPushDetails.Name = "tabPushDetails";
            resources.ApplyResources(this.tabPushDetails, "tabPushDetails");
            // 
            // btnRemoveComputers
            // 
            this.btnRemoveComputers.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnRemoveComputers.Appearance.Font")));
            this.btnRemoveComputers.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnRemoveComputers, "btnRemoveComputers");
            this.btnRemoveComputers.Name = "btnRemoveComputers";
            this.btnRemoveComputers.Click += new System.EventHandler(this.btnRemoveComputers_Click);
            // 
            // gcComputersToAdd
            // 
            this.gcComputersToAdd.AllowDrop = true;
            resources.ApplyResources(this.gcComputersToAdd, "gcComputersToAdd");
            this.gcComputersToAdd.MainView = this.gvComputersToAdd;
            this.gcComputersToAdd.Name = "gcComputersToAdd";
            this.gcComputersToAdd.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvComputersToAdd});
            this.gcComputersToAdd.DragDrop += new System.Windows.Forms.DragEventHandler(this.gcComputersToAdd_DragDrop);
            this.gcComputersToAdd.DragOver += new System.Windows.Forms.DragEventHandler(this.gcComputersToAdd_DragOver);
            // 
            // gvComputersToAdd
            // 
            this.gvComputersToAdd.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gvComputersToAdd.GridControl = this.gcComputersToAdd;
            this.gvComputersToAdd.Name = "gvComputersToAdd";
            this.gvComputersToAdd.OptionsBehavior.Editable = false;
            this.gvComputersToAdd.OptionsCustomization.AllowGroup = false;
            this.gvComputersToAdd.OptionsFilter.AllowFilterEditor = false;
            this.gvComputersToAdd.OptionsFind.AllowFindPanel = false;
            this.gvComputersToAdd.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvComputersToAdd.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvComputersToAdd.OptionsSelection.MultiSelect = true;
            this.gvComputersToAdd.OptionsSelection.UseIndicatorForSelection = false;
            this.gvComputersToAdd.OptionsView.ShowGroupPanel = false;
            this.gvComputersToAdd.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvComputersToAdd.OptionsView.ShowIndicator = false;
            this.gvComputersToAdd.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.Default;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "ComputerName";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Description";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // grdComputers
            // 
            this.grdComputers.AllowDrop = true;
            resources.ApplyResources(this.grdComputers, "grdComputers");
            this.grdComputers.MainView = this.gvComputers;
            this.grdComputers.Name = "grdComputers";
            this.grdComputers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvComputers});
            this.grdComputers.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdComputers_DragDrop);
            this.grdComputers.DragOver += new System.Windows.Forms.DragEventHandler(this.grdComputers_DragOver);
            // 
            // gvComputers
            // 
            this.gvComputers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ComputerName,
            this.Description});
            this.gvComputers.GridControl = this.grdComputers;
            this.gvComputers.Name = "gvComputers";
            this.gvComputers.OptionsBehavior.Editable = false;
            this.gvComputers.OptionsCustomization.AllowGroup = false;
            this.gvComputers.OptionsFilter.AllowFilterEditor = false;
            this.gvComputers.OptionsFind.AllowFindPanel = false;
            this.gvComputers.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvComputers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvComputers.OptionsSelection.MultiSelect = true;
            this.gvComputers.OptionsSelection.UseIndicatorForSelection = false;
            this.gvComputers.OptionsView.ShowGroupPanel = false;
            this.gvComputers.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvComputers.OptionsView.ShowIndicator = false;
            this.gvComputers.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.Default;
            // 
            // ComputerName
            // 
            resources.ApplyResources(this.ComputerName, "ComputerName");
            this.ComputerName.FieldName = "ComputerName";
            this.ComputerName.Name = "ComputerName";
            // 
            // Description
            // 
            resources.ApplyResources(this.Description, "Description");
            this.Description.FieldName = "Description";
            this.Description.Name = "Description";
            // 
            // tlDomains
            // 
            this.tlDomains.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDomain});
            resources.ApplyResources(this.tlDomains, "tlDomains");
            this.tlDomains.Name = "tlDomains";
            this.tlDomains.OptionsBehavior.Editable = false;
            this.tlDomains.OptionsBehavior.PopulateServiceColumns = true;
            this.tlDomains.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlDomains.OptionsView.ShowHorzLines = false;
            this.tlDomains.OptionsView.ShowIndicator = false;
            this.tlDomains.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlDomains_FocusedNodeChanged);
            // 
            // tlcDomain
            // 
            resources.ApplyResources(this.tlcDomain, "tlcDomain");
            this.tlcDomain.FieldName = "Domain";
            this.tlcDomain.Name = "tlcDomain";
            // 
            // btnPushInstall
            // 
            this.btnPushInstall.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnPushInstall.Appearance.Font")));
            this.btnPushInstall.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnPushInstall, "btnPushInstall");
            this.btnPushInstall.Name = "btnPushInstall";
            this.btnPushInstall.Click += new System.EventHandler(this.btnPushInstall_Click);
            // 
            // txtPushIPAddress
            // 
            this.txtPushIPAddress.EditValue = StringResources.AgentDeploy_PushAgentInitialInputText;
            resources.ApplyResources(this.txtPushIPAddress, "txtPushIPAddress");
            this.txtPushIPAddress.Name = "txtPushIPAddress";
            this.txtPushIPAddress.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtPushIPAddress.Properties.Appearance.Font")));
            this.txtPushIPAddress.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("txtPushIPAddress.Properties.Appearance.ForeColor")));
            this.txtPushIPAddress.Properties.Appearance.Options.UseFont = true;
            this.txtPushIPAddress.Properties.Appearance.Options.UseForeColor = true;
            this.txtPushIPAddress.Leave += new System.EventHandler(this.txtPushIPAddress_Leave);
            this.txtPushIPAddress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPushIPAddress_MouseDown);
            // 
            // cbShowComputersWithInstalledAgent
            // 
            resources.ApplyResources(this.cbShowComputersWithInstalledAgent, "cbShowComputersWithInstalledAgent");
            this.cbShowComputersWithInstalledAgent.Name = "cbShowComputersWithInstalledAgent";
            this.cbShowComputersWithInstalledAgent.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbShowComputersWithInstalledAgent.Properties.Appearance.Font")));
            this.cbShowComputersWithInstalledAgent.Properties.Appearance.Options.UseFont = true;
            this.cbShowComputersWithInstalledAgent.Properties.Caption = resources.GetString("cbShowComputersWithInstalledAgent.Properties.Caption");
            this.cbShowComputersWithInstalledAgent.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style1;
            this.cbShowComputersWithInstalledAgent.CheckedChanged += new System.EventHandler(this.cbHideComputersWithInstalledAgent_CheckedChanged);
            // 
            // txtWinPushDetailsText
            // 
            this.txtWinPushDetailsText.AllowHtmlString = true;
            this.txtWinPushDetailsText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtWinPushDetailsText.Appearance.Font")));
            resources.ApplyResources(this.txtWinPushDetailsText, "txtWinPushDetailsText");
            this.txtWinPushDetailsText.Name = "txtWinPushDetailsText";
            // 
            // tabMacDetails
            // 
            this.tabMacDetails.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabMacDetails.Appearance.PageClient.BackColor")));
            this.tabMacDetails.Appearance.PageClient.Options.UseBackColor = true;
            this.tabMacDetails.Controls.Add(this.txtMacInstallDetailsText);
            this.tabMacDetails.Controls.Add(this.btnSaveMacInstallFile);
            this.tabMacDetails.Controls.Add(this.btnCopyMacInfoToClipboard);
            this.tabMacDetails.Controls.Add(this.labelControl1);
            this.tabMacDetails.Name = "tabMacDetails";
            resources.ApplyResources(this.tabMacDetails, "tabMacDetails");
            // 
            // txtMacInstallDetailsText
            // 
            this.txtMacInstallDetailsText.AllowHtmlString = true;
            this.txtMacInstallDetailsText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtMacInstallDetailsText.Appearance.Font")));
            resources.ApplyResources(this.txtMacInstallDetailsText, "txtMacInstallDetailsText");
            this.txtMacInstallDetailsText.Name = "txtMacInstallDetailsText";
            // 
            // btnSaveMacInstallFile
            // 
            this.btnSaveMacInstallFile.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnSaveMacInstallFile.Appearance.Font")));
            this.btnSaveMacInstallFile.Appearance.Options.UseFont = true;
            this.btnSaveMacInstallFile.Appearance.Options.UseTextOptions = true;
            this.btnSaveMacInstallFile.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnSaveMacInstallFile, "btnSaveMacInstallFile");
            this.btnSaveMacInstallFile.Name = "btnSaveMacInstallFile";
            this.btnSaveMacInstallFile.Click += new System.EventHandler(this.btnSaveMacInstallFile_Click);
            // 
            // btnCopyMacInfoToClipboard
            // 
            this.btnCopyMacInfoToClipboard.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCopyMacInfoToClipboard.Appearance.Font")));
            this.btnCopyMacInfoToClipboard.Appearance.Options.UseFont = true;
            this.btnCopyMacInfoToClipboard.Appearance.Options.UseTextOptions = true;
            this.btnCopyMacInfoToClipboard.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.btnCopyMacInfoToClipboard, "btnCopyMacInfoToClipboard");
            this.btnCopyMacInfoToClipboard.Name = "btnCopyMacInfoToClipboard";
            this.btnCopyMacInfoToClipboard.Click += new System.EventHandler(this.btnCopyMacInfoToClipboard_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // tabIOSSendToOthersDetail
            // 
            this.tabIOSSendToOthersDetail.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabIOSSendToOthersDetail.Appearance.PageClient.BackColor")));
            this.tabIOSSendToOthersDetail.Appearance.PageClient.Options.UseBackColor = true;
            this.tabIOSSendToOthersDetail.Controls.Add(this.pctiOSSpinner);
            this.tabIOSSendToOthersDetail.Controls.Add(this.pnlMobileViewInstructions);
            this.tabIOSSendToOthersDetail.Controls.Add(this.pnlMobileTryAgain);
            this.tabIOSSendToOthersDetail.Controls.Add(this.pnlMobileSendInstructionsToOthers);
            this.tabIOSSendToOthersDetail.Name = "tabIOSSendToOthersDetail";
            resources.ApplyResources(this.tabIOSSendToOthersDetail, "tabIOSSendToOthersDetail");
            // 
            // pctiOSSpinner
            // 
            this.pctiOSSpinner.Image = StringResources.processing;
            resources.ApplyResources(this.pctiOSSpinner, "pctiOSSpinner");
            this.pctiOSSpinner.Name = "pctiOSSpinner";
            this.pctiOSSpinner.TabStop = false;
            // 
            // pnlMobileViewInstructions
            // 
            this.pnlMobileViewInstructions.Controls.Add(this.txtFollowInstructions);
            this.pnlMobileViewInstructions.Controls.Add(this.btnCopyInstructionsForView);
            this.pnlMobileViewInstructions.Controls.Add(this.txtAndroidViewInstructionsDetails);
            this.pnlMobileViewInstructions.Controls.Add(this.txtiOSViewInstructionsDetails);
            resources.ApplyResources(this.pnlMobileViewInstructions, "pnlMobileViewInstructions");
            this.pnlMobileViewInstructions.Name = "pnlMobileViewInstructions";
            // 
            // txtFollowInstructions
            // 
            this.txtFollowInstructions.AllowHtmlString = true;
            this.txtFollowInstructions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtFollowInstructions.Appearance.Font")));
            resources.ApplyResources(this.txtFollowInstructions, "txtFollowInstructions");
            this.txtFollowInstructions.Name = "txtFollowInstructions";
            // 
            // btnCopyInstructionsForView
            // 
            this.btnCopyInstructionsForView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCopyInstructionsForView.Appearance.Font")));
            this.btnCopyInstructionsForView.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnCopyInstructionsForView, "btnCopyInstructionsForView");
            this.btnCopyInstructionsForView.Name = "btnCopyInstructionsForView";
            this.btnCopyInstructionsForView.Click += new System.EventHandler(this.btnCopyInstructions_Click);
            // 
            // txtAndroidViewInstructionsDetails
            // 
            this.txtAndroidViewInstructionsDetails.AllowHtmlString = true;
            this.txtAndroidViewInstructionsDetails.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtAndroidViewInstructionsDetails.Appearance.Font")));
            this.txtAndroidViewInstructionsDetails.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtAndroidViewInstructionsDetails.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.txtAndroidViewInstructionsDetails, "txtAndroidViewInstructionsDetails");
            this.txtAndroidViewInstructionsDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtAndroidViewInstructionsDetails.Name = "txtAndroidViewInstructionsDetails";
            // 
            // txtiOSViewInstructionsDetails
            // 
            this.txtiOSViewInstructionsDetails.AllowHtmlString = true;
            this.txtiOSViewInstructionsDetails.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtiOSViewInstructionsDetails.Appearance.Font")));
            this.txtiOSViewInstructionsDetails.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtiOSViewInstructionsDetails.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.txtiOSViewInstructionsDetails, "txtiOSViewInstructionsDetails");
            this.txtiOSViewInstructionsDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtiOSViewInstructionsDetails.Name = "txtiOSViewInstructionsDetails";
            // 
            // pnlMobileTryAgain
            // 
            this.pnlMobileTryAgain.Controls.Add(this.txtiOSActivationErrorText);
            this.pnlMobileTryAgain.Controls.Add(this.btniOSTryAgain);
            resources.ApplyResources(this.pnlMobileTryAgain, "pnlMobileTryAgain");
            this.pnlMobileTryAgain.Name = "pnlMobileTryAgain";
            // 
            // txtiOSActivationErrorText
            // 
            this.txtiOSActivationErrorText.AllowHtmlString = true;
            this.txtiOSActivationErrorText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtiOSActivationErrorText.Appearance.Font")));
            resources.ApplyResources(this.txtiOSActivationErrorText, "txtiOSActivationErrorText");
            this.txtiOSActivationErrorText.Name = "txtiOSActivationErrorText";
            // 
            // btniOSTryAgain
            // 
            this.btniOSTryAgain.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btniOSTryAgain.Appearance.Font")));
            this.btniOSTryAgain.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btniOSTryAgain, "btniOSTryAgain");
            this.btniOSTryAgain.Name = "btniOSTryAgain";
            this.btniOSTryAgain.Click += new System.EventHandler(this.btniOSTryAgain_Click);
            // 
            // pnlMobileSendInstructionsToOthers
            // 
            this.pnlMobileSendInstructionsToOthers.Controls.Add(this.txtAndroidSendInstructionsDetails);
            this.pnlMobileSendInstructionsToOthers.Controls.Add(this.txtCopyInstructions);
            this.pnlMobileSendInstructionsToOthers.Controls.Add(this.txtiOSSendInstructionsDetails);
            this.pnlMobileSendInstructionsToOthers.Controls.Add(this.btnCopyInstructionsForSend);
            resources.ApplyResources(this.pnlMobileSendInstructionsToOthers, "pnlMobileSendInstructionsToOthers");
            this.pnlMobileSendInstructionsToOthers.Name = "pnlMobileSendInstructionsToOthers";
            // 
            // txtAndroidSendInstructionsDetails
            // 
            this.txtAndroidSendInstructionsDetails.AllowHtmlString = true;
            this.txtAndroidSendInstructionsDetails.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtAndroidSendInstructionsDetails.Appearance.Font")));
            this.txtAndroidSendInstructionsDetails.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtAndroidSendInstructionsDetails.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.txtAndroidSendInstructionsDetails, "txtAndroidSendInstructionsDetails");
            this.txtAndroidSendInstructionsDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtAndroidSendInstructionsDetails.Name = "txtAndroidSendInstructionsDetails";
            // 
            // txtCopyInstructions
            // 
            this.txtCopyInstructions.AllowHtmlString = true;
            this.txtCopyInstructions.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtCopyInstructions.Appearance.Font")));
            resources.ApplyResources(this.txtCopyInstructions, "txtCopyInstructions");
            this.txtCopyInstructions.Name = "txtCopyInstructions";
            // 
            // txtiOSSendInstructionsDetails
            // 
            this.txtiOSSendInstructionsDetails.AllowHtmlString = true;
            this.txtiOSSendInstructionsDetails.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtiOSSendInstructionsDetails.Appearance.Font")));
            this.txtiOSSendInstructionsDetails.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtiOSSendInstructionsDetails.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.txtiOSSendInstructionsDetails, "txtiOSSendInstructionsDetails");
            this.txtiOSSendInstructionsDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtiOSSendInstructionsDetails.Name = "txtiOSSendInstructionsDetails";
            // 
            // btnCopyInstructionsForSend
            // 
            this.btnCopyInstructionsForSend.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCopyInstructionsForSend.Appearance.Font")));
            this.btnCopyInstructionsForSend.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnCopyInstructionsForSend, "btnCopyInstructionsForSend");
            this.btnCopyInstructionsForSend.Name = "btnCopyInstructionsForSend";
            this.btnCopyInstructionsForSend.Click += new System.EventHandler(this.btnCopyInstructions_Click);
            // 
            // tabMSIFinished
            // 
            this.tabMSIFinished.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabMSIFinished.Appearance.PageClient.BackColor")));
            this.tabMSIFinished.Appearance.PageClient.Options.UseBackColor = true;
            this.tabMSIFinished.Controls.Add(this.pictureBox1);
            this.tabMSIFinished.Controls.Add(this.txtPackageFinished);
            this.tabMSIFinished.Controls.Add(this.txtPackageFinishedLocation);
            this.tabMSIFinished.Name = "tabMSIFinished";
            resources.ApplyResources(this.tabMSIFinished, "tabMSIFinished");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = StringResources.Finished64;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // txtPackageFinished
            // 
            this.txtPackageFinished.AllowHtmlString = true;
            this.txtPackageFinished.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtPackageFinished.Appearance.Font")));
            resources.ApplyResources(this.txtPackageFinished, "txtPackageFinished");
            this.txtPackageFinished.Name = "txtPackageFinished";
            // 
            // txtPackageFinishedLocation
            // 
            resources.ApplyResources(this.txtPackageFinishedLocation, "txtPackageFinishedLocation");
            this.txtPackageFinishedLocation.Name = "txtPackageFinishedLocation";
            this.txtPackageFinishedLocation.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txtPackageFinishedLocation.Properties.Appearance.BackColor")));
            this.txtPackageFinishedLocation.Properties.Appearance.Options.UseBackColor = true;
            this.txtPackageFinishedLocation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // tabPushFinished
            // 
            this.tabPushFinished.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabPushFinished.Appearance.PageClient.BackColor")));
            this.tabPushFinished.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPushFinished.Controls.Add(this.pictureBox2);
            this.tabPushFinished.Controls.Add(this.lblPushFinishedText);
            this.tabPushFinished.Name = "tabPushFinished";
            resources.ApplyResources(this.tabPushFinished, "tabPushFinished");
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = StringResources.Finished64;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // lblPushFinishedText
            // 
            this.lblPushFinishedText.AllowHtmlString = true;
            this.lblPushFinishedText.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPushFinishedText.Appearance.Font")));
            resources.ApplyResources(this.lblPushFinishedText, "lblPushFinishedText");
            this.lblPushFinishedText.Name = "lblPushFinishedText";
            // 
            // tabIOSFinished
            // 
            this.tabIOSFinished.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabIOSFinished.Appearance.PageClient.BackColor")));
            this.tabIOSFinished.Appearance.PageClient.Options.UseBackColor = true;
            this.tabIOSFinished.Controls.Add(this.pictureBox3);
            this.tabIOSFinished.Controls.Add(this.txtMobileViewInstructionsFinished);
            this.tabIOSFinished.Controls.Add(this.txtMobileSendInstructionsFinished);
            this.tabIOSFinished.Name = "tabIOSFinished";
            resources.ApplyResources(this.tabIOSFinished, "tabIOSFinished");
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = StringResources.Finished64;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // txtMobileViewInstructionsFinished
            // 
            this.txtMobileViewInstructionsFinished.AllowHtmlString = true;
            this.txtMobileViewInstructionsFinished.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtMobileViewInstructionsFinished.Appearance.Font")));
            this.txtMobileViewInstructionsFinished.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.txtMobileViewInstructionsFinished, "txtMobileViewInstructionsFinished");
            this.txtMobileViewInstructionsFinished.Name = "txtMobileViewInstructionsFinished";
            // 
            // txtMobileSendInstructionsFinished
            // 
            this.txtMobileSendInstructionsFinished.AllowHtmlString = true;
            this.txtMobileSendInstructionsFinished.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtMobileSendInstructionsFinished.Appearance.Font")));
            this.txtMobileSendInstructionsFinished.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.txtMobileSendInstructionsFinished, "txtMobileSendInstructionsFinished");
            this.txtMobileSendInstructionsFinished.Name = "txtMobileSendInstructionsFinished";
            // 
            // tabMacFinished
            // 
            this.tabMacFinished.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabMacFinished.Appearance.PageClient.BackColor")));
            this.tabMacFinished.Appearance.PageClient.Options.UseBackColor = true;
            this.tabMacFinished.Controls.Add(this.pictureBox4);
            this.tabMacFinished.Controls.Add(this.labelControl3);
            this.tabMacFinished.Name = "tabMacFinished";
            resources.ApplyResources(this.tabMacFinished, "tabMacFinished");
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = StringResources.Finished64;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.AllowHtmlString = true;
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // tabHyperVFinished
            // 
            this.tabHyperVFinished.Controls.Add(this.txtHyperVInstallerLocation);
            this.tabHyperVFinished.Controls.Add(this.pictureBox5);
            this.tabHyperVFinished.Controls.Add(this.labelControl5);
            this.tabHyperVFinished.Name = "tabHyperVFinished";
            resources.ApplyResources(this.tabHyperVFinished, "tabHyperVFinished");
            // 
            // txtHyperVInstallerLocation
            // 
            resources.ApplyResources(this.txtHyperVInstallerLocation, "txtHyperVInstallerLocation");
            this.txtHyperVInstallerLocation.Name = "txtHyperVInstallerLocation";
            this.txtHyperVInstallerLocation.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txtHyperVInstallerLocation.Properties.Appearance.BackColor")));
            this.txtHyperVInstallerLocation.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtHyperVInstallerLocation.Properties.Appearance.Font")));
            this.txtHyperVInstallerLocation.Properties.Appearance.Options.UseBackColor = true;
            this.txtHyperVInstallerLocation.Properties.Appearance.Options.UseFont = true;
            this.txtHyperVInstallerLocation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = StringResources.Finished64;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // labelControl5
            // 
            this.labelControl5.AllowHtmlString = true;
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // btnNavigateBack
            // 
            this.btnNavigateBack.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnNavigateBack.Appearance.Font")));
            this.btnNavigateBack.Appearance.Options.UseFont = true;
            this.btnNavigateBack.Appearance.Options.UseTextOptions = true;
            this.btnNavigateBack.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.btnNavigateBack, "btnNavigateBack");
            this.btnNavigateBack.Name = "btnNavigateBack";
            this.btnNavigateBack.Click += new System.EventHandler(this.btnNavigateBack_Click);
            // 
            // btnNavigateForward
            // 
            this.btnNavigateForward.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnNavigateForward.Appearance.Font")));
            this.btnNavigateForward.Appearance.Options.UseFont = true;
            this.btnNavigateForward.Appearance.Options.UseTextOptions = true;
            this.btnNavigateForward.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.btnNavigateForward, "btnNavigateForward");
            this.btnNavigateForward.Name = "btnNavigateForward";
            this.btnNavigateForward.Click += new System.EventHandler(this.btnNavigateForward_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnFinish.Appearance.Font")));
            this.btnFinish.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnFinish, "btnFinish");
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // accessCodeRetriever
            // 
            this.accessCodeRetriever.WorkerSupportsCancellation = true;
            this.accessCodeRetriever.DoWork += new System.ComponentModel.DoWorkEventHandler(this.accessCodeRetriever_DoWork);
            this.accessCodeRetriever.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.accessCodeRetriever_RunWorkerCompleted);
            // 
            // DeploymentControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNavigateBack);
            this.Controls.Add(this.DeployAgentTabControl);
            this.Controls.Add(this.btnNavigateForward);
            this.Controls.Add(this.btnFinish);
            this.Name = "DeploymentControl";
            ((System.ComponentModel.ISupportInitialize)(this.DeployAgentTabControl)).EndInit();
            this.DeployAgentTabControl.ResumeLayout(false);
            this.tabChooseDevice.ResumeLayout(false);
            this.tabChooseDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectDeviceType.Properties)).EndInit();
            this.tabChoosePolicy.ResumeLayout(false);
            this.tabChoosePolicy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCartPolicies)).EndInit();
            this.pnlCartPolicies.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lnkViewPolicyProperties.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbChoosePolicy.Properties)).EndInit();
            this.tabWinChooseInstallation.ResumeLayout(false);
            this.tabWinChooseInstallation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seNumberOfInstalls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateRoamingPackage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPushInstallation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateInstallPackage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkViewMinRequirements.Properties)).EndInit();
            this.tabMobileChooseInstallation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkMobileViewInstallInstructions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMobileSendToOthers.Properties)).EndInit();
            this.tabMSIDetails.ResumeLayout(false);
            this.tabMSIDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileLocation.Properties)).EndInit();
            this.tabHyperVMSIDetails.ResumeLayout(false);
            this.tabHyperVMSIDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHyperVFileLocation.Properties)).EndInit();
            this.tabPushDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcComputersToAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputersToAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlDomains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPushIPAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowComputersWithInstalledAgent.Properties)).EndInit();
            this.tabMacDetails.ResumeLayout(false);
            this.tabIOSSendToOthersDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctiOSSpinner)).EndInit();
            this.pnlMobileViewInstructions.ResumeLayout(false);
            this.pnlMobileTryAgain.ResumeLayout(false);
            this.pnlMobileSendInstructionsToOthers.ResumeLayout(false);
            this.tabMSIFinished.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackageFinishedLocation.Properties)).EndInit();
            this.tabPushFinished.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabIOSFinished.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tabMacFinished.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabHyperVFinished.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtHyperVInstallerLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
