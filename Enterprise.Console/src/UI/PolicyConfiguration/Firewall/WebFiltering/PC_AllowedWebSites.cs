/*
 * Edits a policy's list of allowed-site exceptions through a grid plus a detail area holding a URL
 * box and check boxes. The grid is bound to a list of SiteExceptionXmlData; focusing a row copies
 * its values into the editors, and every editor change writes straight back to the focused row
 * object and refreshes the grid. Rows with a non-empty TemplateName are shown but cannot be edited
 * or deleted here, and nothing but Add is enabled for rows when the policy is a built-in template.
 * SavePolicyValues and IsDirty build the same list the same way: the grid's own rows without the
 * placeholder row, followed by the template rows held in the local policy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Console;
using Enterprise.Console.Helpers;
using Enterprise.Arsenal;
using ZENVIVIO.Foundation;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Business.CommonSDK;

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering
{
    public partial class PC_AllowedWebSites : PC_BasePolicyControl
    {
        #region Member Variables
        /// <summary>
        /// URL of the focused row when it was loaded into the editors; txtURL_Leave puts it back
        /// when a rename is rejected.
        /// </summary>
        private string _previousURL;
        /// <summary>
        /// Row last loaded into the editors, compared by reference so that editors are reloaded
        /// only when focus moves to a different row object.
        /// </summary>
        private SiteExceptionXmlData _previouseSiteException; 
        /// <summary>
        /// Lower-cased placeholder URL marking a row added with Add and not yet given a real
        /// address; such rows are left out when saving and when checking for changes.
        /// </summary>
        private string _pleaseURL;
        #endregion

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_FW_WEB_FILTERING_ALLOWED_WEB_SITES; }
        }

        #region Constructor, Load and Dispose
        /// <summary>
        /// The placeholder is lower-cased because txtURL forces lower case, so text typed into the
        /// box can be compared with it directly.
        /// </summary>
        public PC_AllowedWebSites()
        {
            InitializeComponent();

            _pleaseURL = Resource.ResourceManager["Const_String_NEWURL"].ToLower();
            this.lblPageTitle.Text = StringResources.RES_PC_AllowedWebSites_PageTitle;
        }

        /// <summary>
        /// Skipped in design mode because it reads brand images and grid settings. The template
        /// editor drops the template column and uses its own layout key; the UseRegex column is
        /// hidden in both cases.
        /// </summary>
        private void PC_AllowedWebSites_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                pb32x32.Image = Brand.AllowedWebSites32;
                if (TemplateEditor)
                {
                    this.gvAllowedWebsites.Columns.Remove(this.colTemplateName);
                    DevExpressHelper.InitializeGrid(gvAllowedWebsites, "FirewallAllowedWebSitesTemplateEditor");
                }
                else
                {
                    DevExpressHelper.InitializeGrid(gvAllowedWebsites, "FirewallAllowedWebSites");
                }
                this.colUseRegex.Visible = false;
            }
        }
        #endregion

        #region PolicyControlBaseOverrides
        public override void LoadPolicyValues()
        {
            base.LoadPolicyValues();
            ResetPolicyValues();
        }

        /// <summary>
        /// The grid is bound directly to the local policy's list, so edits made through the editors
        /// change those row objects in place.
        /// </summary>
        public override void ResetPolicyValues()
        {
            base.ResetPolicyValues();
            // FocusedRowChanged is unhooked while the data source is replaced so that the
            // rebinding does not run EnableControls; it is run once below after the handler is
            // restored.
            gvAllowedWebsites.FocusedRowChanged -= new FocusedRowChangedEventHandler(gvAllowedWebsites_FocusedRowChanged);
            this.grdAllowedWebsites.DataSource = _localPolicy.FirewallSettings.WebFilterSettings.SiteExceptions.List;
            this.gvAllowedWebsites.RefreshData();
            gvAllowedWebsites.FocusedRowChanged += new FocusedRowChangedEventHandler(gvAllowedWebsites_FocusedRowChanged); 

            EnableControls();
        }

        /// <summary>
        /// Builds a fresh list so that rows are not duplicated: non-template rows come from the
        /// grid minus any placeholder row, and template rows are taken from the list the policy
        /// held before, since the grid's list may hold a different set.
        /// </summary>
        public override void SavePolicyValues()
        {
            base.SavePolicyValues();
            // since our list contains 'deleted items' plus automatically added site exception that we can't save "as is", we have to copy items marked as deleted but NOT relevant for Disabled ("built-in") rule
            // first, need to clear old ones so we won't get duplicating items, e.g. when they where editted by user, but NOT deleted (otherwise the will be lost)
            List<SiteExceptionXmlData> previousList = _localPolicy.FirewallSettings.WebFilterSettings.SiteExceptions.List;
            _localPolicy.FirewallSettings.WebFilterSettings.SiteExceptions.List = new List<SiteExceptionXmlData>();
            _localPolicy.FirewallSettings.WebFilterSettings.SiteExceptions.List.AddRange(((List<SiteExceptionXmlData>)grdAllowedWebsites.DataSource).Where(e=>(e.URL.ToLower() != _pleaseURL && e.TemplateName == string.Empty)).ToList());
            // now we can grab all items (including deleted), that belong to template policies
            _localPolicy.FirewallSettings.WebFilterSettings.SiteExceptions.List.AddRange(previousList.Where(e=>e.TemplateName != string.Empty).ToList());
        }

        /// <summary>
        /// UpdateEditValues runs first so the editors show the focused row before their enabled
        /// state is set.
        /// </summary>
        public override void EnableControls()
        {
            UpdateEditValues();

            base.EnableControls();

            ShowUserManagedText = _localPolicy.FirewallSettings.AllowUsersToConfigureFirewall;

            if (!IsReadOnly)
            {
                object template = gvAllowedWebsites.GetRowCellValue(gvAllowedWebsites.FocusedRowHandle, "TemplateName");
                // GetRowCellValue yields null when no row is focused, so with an empty grid every
                // editor and Delete are disabled and only Add can be used. A template row, or any
                // row when the policy is a built-in template, is also locked.
                bool enabled = template != null && ((string)template) == string.Empty && !_currentPolicy.FirewallSettings.IsBuiltInTemplate;
                txtURL.Enabled = enabled;
                btnDelete.Enabled = enabled;
                cbUseRegex.Enabled = enabled;
                cbFilterForeignCookies.Enabled = enabled;
                cbFilterPersistentCookies.Enabled = enabled;
                cbFilterSessionCookies.Enabled = enabled;
                cbFilterTraceLocation.Enabled = enabled;
                btnAdd.Enabled = !_currentPolicy.FirewallSettings.IsBuiltInTemplate;
            }
        }

        /// <summary>
        /// Builds the list SavePolicyValues would store and compares it with the current policy's
        /// list. Equal counts are not enough: each item must also find an equal item in the other
        /// list. For example {a, b} against {a, c} has equal counts, but b has no match, so the
        /// first CompareLists returns true.
        /// </summary>
        public override bool IsDirty()
        {
            if (_currentPolicy != null)
            {
                base.IsDirty();

                var list1 = _currentPolicy.FirewallSettings.WebFilterSettings.SiteExceptions.List;
                // Unlike SavePolicyValues, this placeholder test compares the URL without
                // lower-casing it.
                var list2 = ((List<SiteExceptionXmlData>)grdAllowedWebsites.DataSource).Where(e=>(e.URL != _pleaseURL && e.TemplateName == string.Empty)).ToList();
                list2.AddRange(_localPolicy.FirewallSettings.WebFilterSettings.SiteExceptions.List.Where(e=> e.TemplateName != string.Empty).ToList());

                if (list1.Count() != list2.Count())
                {
                    return true;
                }

                if (CompareLists(list1, list2))
                {
                    return true;
                }

                if (CompareLists(list2, list1))
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Returns true as soon as one item of list1 has no item in list2 with all seven fields
        /// equal; it does not count how many times a match occurs.
        /// </summary>
        private bool CompareLists(List<SiteExceptionXmlData> list1, List<SiteExceptionXmlData> list2)
        {
            foreach (var item1 in list1)
            {
                if (list2.Where(e => 
                    e.FilterForeignCookies == item1.FilterForeignCookies &&
                    e.FilterPersistentCookies == item1.FilterPersistentCookies &&
                    e.FilterSessionCookies == item1.FilterSessionCookies &&
                    e.FilterTraceLocation == item1.FilterTraceLocation &&
                    e.TemplateName == item1.TemplateName &&
                    e.URL == item1.URL &&
                    e.UseRegex == item1.UseRegex).Count() == 0)
                    return true;
            }
            return false;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Adding is skipped while any row already has the placeholder URL. The loop then focuses
        /// the first row whose URL matches it, which fires FocusedRowChanged and loads that row
        /// into the editors before the URL box takes focus.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            List<SiteExceptionXmlData> data = (List<SiteExceptionXmlData>)this.grdAllowedWebsites.DataSource;
            if (data.Where(a => a.URL == _pleaseURL).Count() == 0)
            {
                data.Add(new SiteExceptionXmlData());
                this.gvAllowedWebsites.RefreshData();
            }

            for (int i = 0; i < gvAllowedWebsites.RowCount; i++)
            {
                if ((string)this.gvAllowedWebsites.GetRowCellValue(i, "URL") == _pleaseURL)
                {
                    this.gvAllowedWebsites.FocusedRowHandle = i;
                    break;
                }
            }
            this.txtURL.Focus();
        }

        /// <summary>
        /// Delete is enabled only for non-template rows, so only those can be removed from the
        /// bound list here; EnableControls then reloads the editors from the newly focused row.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.gvAllowedWebsites.DeleteSelectedRows();
            this.gvAllowedWebsites.RefreshData();
            EnableControls();
        }

        private void gvAllowedWebsites_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EnableControls();
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Setting the editors fires their TextChanged and CheckedChanged handlers, which write the
        /// same values back to the focused row; _previouseSiteException is set first. With no
        /// focused row, the editors are cleared and those handlers only refresh the grid.
        /// </summary>
        private void UpdateEditValues()
        {
            SiteExceptionXmlData site = this.gvAllowedWebsites.GetFocusedRow() as SiteExceptionXmlData;
            if (site != null)
            {
                if (_previouseSiteException != site)
                {
                    _previouseSiteException = site;
                    _previousURL = this.txtURL.Text = site.URL;
                    this.cbFilterForeignCookies.Checked = site.FilterForeignCookies;
                    this.cbFilterPersistentCookies.Checked = site.FilterPersistentCookies;
                    this.cbFilterSessionCookies.Checked = site.FilterSessionCookies;
                    this.cbFilterTraceLocation.Checked = site.FilterTraceLocation;
                    this.cbUseRegex.Checked = site.UseRegex;
                }
            }
            else
            {
                this.txtURL.Text = string.Empty;
                this.cbFilterForeignCookies.Checked = false;
                this.cbFilterPersistentCookies.Checked = false;
                this.cbFilterSessionCookies.Checked = false;
                this.cbFilterTraceLocation.Checked = false;
                this.cbUseRegex.Checked = false;
            }
        }

        /// <summary>
        /// Fires on every keystroke and on programmatic changes, so the focused row's URL always
        /// matches the box before txtURL_Leave runs its checks.
        /// </summary>
        private void txtURL_TextChanged(object sender, EventArgs e)
        {
            SiteExceptionXmlData site = this.gvAllowedWebsites.GetFocusedRow() as SiteExceptionXmlData;
            if (site != null)
            {
                site.URL = this.txtURL.Text;
            }
            this.gvAllowedWebsites.RefreshData();
        }

        private void txtURL_Leave(object sender, EventArgs e)
        {
            if (this.txtURL.Text.StartsWith(@"http:\\"))
            {
                this.txtURL.Text = this.txtURL.Text.Replace(@"http:\\", string.Empty);
            }
            if (this.txtURL.Text.StartsWith("http://"))
            {
                this.txtURL.Text = this.txtURL.Text.Replace("http://", string.Empty);
            }
            if (this.txtURL.Text.StartsWith("www."))
            {
                this.txtURL.Text = this.txtURL.Text.Replace("www.", string.Empty);
            }

            List<SiteExceptionXmlData> data = (List<SiteExceptionXmlData>)this.grdAllowedWebsites.DataSource;
            // The focused row already holds this text, so a count of 2 means exactly one other
            // non-template row has the same address, compared case-insensitively.
            if (data.Where(a => a.URL.ToUpper() == this.txtURL.Text.ToUpper() && a.TemplateName == string.Empty).Count() == 2)
            {
                XtraMessageBox.Show(this, "Failed to rename address. Another exception with this address already exists.", StringResources.RES_Error);
                this.txtURL.Text = _previousURL;
                return;
            }

            // An empty address is refused and the URL that was loaded for the row is restored.
            if (this.txtURL.Text == string.Empty)
            {
                XtraMessageBox.Show(this, StringResources.RES_PC_AllowedWebSites_NoAddressPrompt, StringResources.RES_Error);
                this.txtURL.Text = _previousURL;
                return;
            }
        }

        /// <summary>
        /// Acts only when the menu has exactly ten items: items 3 and 4 are hidden, and item 5
        /// starts a new group so a separator is drawn above it.
        /// </summary>
        private void gvAllowedWebsites_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.Menu != null && e.Menu.Items.Count == 10)
            {
                e.Menu.Items[3].Visible = false;
                e.Menu.Items[4].Visible = false;
                e.Menu.Items[5].BeginGroup = true;
            }
        }

        /// <summary>
        /// This and the other check-box handlers copy the new state onto the focused row, if there
        /// is one, and refresh the grid so the matching column shows it.
        /// </summary>
        private void cbFilterPersistentCookies_CheckedChanged(object sender, EventArgs e)
        {
            SiteExceptionXmlData site = this.gvAllowedWebsites.GetFocusedRow() as SiteExceptionXmlData;
            if (site != null)
            {
                site.FilterPersistentCookies = ((CheckEdit)sender).Checked;
            }
            this.gvAllowedWebsites.RefreshData();        
        }

        private void cbFilterSessionCookies_CheckedChanged(object sender, EventArgs e)
        {
            SiteExceptionXmlData site = this.gvAllowedWebsites.GetFocusedRow() as SiteExceptionXmlData;
            if (site != null)
            {
                site.FilterSessionCookies = ((CheckEdit)sender).Checked;
            }
            this.gvAllowedWebsites.RefreshData();
        }

        private void cbFilterForeignCookies_CheckedChanged(object sender, EventArgs e)
        {
            SiteExceptionXmlData site = this.gvAllowedWebsites.GetFocusedRow() as SiteExceptionXmlData;
            if (site != null)
            {
                site.FilterForeignCookies = ((CheckEdit)sender).Checked;
            }
            this.gvAllowedWebsites.RefreshData();
        }

        private void cbFilterTraceLocation_CheckedChanged(object sender, EventArgs e)
        {
            SiteExceptionXmlData site = this.gvAllowedWebsites.GetFocusedRow() as SiteExceptionXmlData;
            if (site != null)
            {
                site.FilterTraceLocation = ((CheckEdit)sender).Checked;
            }
            this.gvAllowedWebsites.RefreshData();
        }

        private void cbUseRegex_CheckedChanged(object sender, EventArgs e)
        {
            SiteExceptionXmlData site = this.gvAllowedWebsites.GetFocusedRow() as SiteExceptionXmlData;
            if (site != null)
            {
                site.UseRegex = ((CheckEdit)sender).Checked;
            }
            this.gvAllowedWebsites.RefreshData();
        }
        #endregion

        /// <summary>
        /// Each time the page is shown, the grid gets a new list: its own non-template rows
        /// followed by the template rows now held in the local policy. From then on the grid no
        /// longer shares the policy's list object, which is why SavePolicyValues assigns a new
        /// list.
        /// </summary>
        private void PC_AllowedWebSites_VisibleChanged(object sender, EventArgs e)
        {
            if (DesignMode == false && Visible)
            {
                grdAllowedWebsites.DataSource = ((List<SiteExceptionXmlData>)grdAllowedWebsites.DataSource).Where(a => a.TemplateName == string.Empty).ToList();
                ((List<SiteExceptionXmlData>)grdAllowedWebsites.DataSource).AddRange(_localPolicy.FirewallSettings.WebFilterSettings.SiteExceptions.List.Where(a => a.TemplateName != string.Empty).ToList());
                grdAllowedWebsites.RefreshDataSource();
                EnableControls();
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

        /// <summary>
        /// Sorting can change which row object is focused, so the editors and their enabled state
        /// are worked out again.
        /// </summary>
        private void gvAllowedWebsites_EndSorting(object sender, EventArgs e)
        {
            EnableControls();
        }
    }
}
