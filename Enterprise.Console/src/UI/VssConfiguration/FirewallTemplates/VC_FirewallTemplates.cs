/*
 * Shows firewall templates in a master grid whose detail levels are read-only views, and lets the
 * user add, copy, rename, delete, edit, import and export templates. Load and reset clone the
 * templates from _salc twice, once as a baseline and once as a working list bound to the grid.
 * Every button handler then changes only the working list. A focus change runs EnableControls,
 * which syncs the name box and the button states with the focused row. Renames go through txtName,
 * which writes into the focused row on each keystroke and is checked when the box loses focus.
 * Import and export go through FirewallTemplatesXmlData files and share one remembered path in
 * ConsoleConfigCache.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Console.Helpers;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.FirewallTemplate;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using ZENVIVIO.Business.Common.Cryptography;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonUI.Dialogs;
using ZENVIVIO.Business.CommonUI.Help;
using ZENVIVIO.Foundation;
using FirewallExceptionActionEnum = ZENVIVIO.Business.CommonSDK.Enums.FirewallExceptionActionEnum;

namespace Enterprise.Console.UI.VssConfiguration.FirewallTemplates
{
    /// <summary>
    /// Configuration page for firewall templates. Every add, copy, import, rename and delete
    /// changes only _newTemplateList. Nothing is written until SaveConfigValues, and IsDirty
    /// compares the working list against _originalTemplatesList.
    /// </summary>
    public class VC_FirewallTemplates : VC_BaseConfigurationControl
    {
        /// <summary>
        /// The last row whose values were copied into txtName. UpdateEditValues uses it to refill
        /// the box only when focus moves to a different row.
        /// </summary>
        FirewallTemplateDataRow _previousTemplate = null;
        /// <summary>
        /// The name the focused row had when it was selected. txtName_Leave puts it back when the
        /// typed name is empty or duplicated.
        /// </summary>
        string _previousTemplateName = null;
        /// <summary>
        /// A snapshot taken at load or reset. It must stay separate from _newTemplateList so
        /// IsDirty has an unchanged baseline to compare against.
        /// </summary>
        List<FirewallTemplateDataRow> _originalTemplatesList = null;
        /// <summary>
        /// The working list bound to grdTemplates. btnEdit_Click can replace the list object
        /// itself, so code must read this field each time rather than keep a reference to the list.
        /// </summary>
        List<FirewallTemplateDataRow> _newTemplateList = null;
        /// <summary>
        /// Lookups for lueActions, which several exception columns use to show action values as
        /// text.
        /// </summary>
        List<FirewallLookupValue> _exceptionActionLookups = null;
        /// <summary>
        /// Lookups for luePortDirection, shared by the Direction columns of the advanced and port
        /// exception views.
        /// </summary>
        List<FirewallLookupValue> _portDirectionLookups = null;
        /// <summary>
        /// Lookups for lueProtocol, the editor on the port exceptions Protocol column.
        /// </summary>
        List<FirewallLookupValue> _protocolTypeLookups = null;
        /// <summary>
        /// This list is not bound to an editor. It is only read by gvPortExceptions_CustomDrawCell
        /// to turn a port number into a display name.
        /// </summary>
        List<FirewallLookupValue> _portNameLookups = null;
        /// <summary>
        /// Lookups for lueAddressType, the editor on the trusted zones AddressType column.
        /// </summary>
        List<FirewallLookupValue> _addressTypeLookups = null;

        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_SITE_CONFIG_EDITOR_FIREWALL_TEMPLATES; }
        }

        public VC_FirewallTemplates()
        {
            // This must run first, because it creates the lookup editors that the assignments
            // below use. The designer binds those editors to firewallLookupValueBindingSource, and
            // the lists assigned below take its place.
            InitializeComponent();

            // The title comes from string resources at run time, replacing whatever the designer
            // resources applied to the label.
            lblPageTitle.Text =
                StringResources.RES_VC_FirewallTemplates_PageTitle;

            // default bound list
            _exceptionActionLookups = new List<FirewallLookupValue>();
            // Each lookup holds an enum value and its description. The grid columns store the
            // enum's int value, and the lookup editor maps that int back to text.
            foreach (FirewallExceptionActionEnum i in Enum.GetValues(typeof(FirewallExceptionActionEnum)))
            {
                _exceptionActionLookups.Add(new FirewallLookupValue
                {
                    Description = i.Description(),
                    Value = (int)i
                });
            }

            // This overrides the binding source set in InitializeComponent, so the editor lists
            // every action enum value in declaration order.
            lueActions.DataSource = _exceptionActionLookups;

            _portDirectionLookups = new List<FirewallLookupValue>();
            foreach (FirewallPortDirectionEnum i in Enum.GetValues(typeof(FirewallPortDirectionEnum)))
            {
                _portDirectionLookups.Add(new FirewallLookupValue
                {
                    Description = i.GetEnumDescription(),
                    Value = (int)i
                });
            }

            // Both Direction columns share this one list, so a change to it affects both views.
            luePortDirection.DataSource = _portDirectionLookups;

            _protocolTypeLookups = new List<FirewallLookupValue>();
            foreach (FirewallProtocolTypeEnum i in Enum.GetValues(typeof(FirewallProtocolTypeEnum)))
            {
                _protocolTypeLookups.Add(new FirewallLookupValue
                {
                    Description = i.GetEnumDescription(),
                    Value = (int)i
                });
            }

            // Only the port exceptions Protocol column uses this editor.
            lueProtocol.DataSource = _protocolTypeLookups;

            _portNameLookups = new List<FirewallLookupValue>();
            foreach (FirewallPortEnum i in Enum.GetValues(typeof(FirewallPortEnum)))
            {
                // The number is appended so a named port still shows its value. For example, a
                // port value of 80 is shown as "<description> (80)".
                _portNameLookups.Add(new FirewallLookupValue
                {
                    Description = string.Format("{0} ({1})", i.GetEnumDescription(), (int)i),
                    Value = (int)i
                });
            }

            // The same enum-to-lookup pattern as above, used for the trusted zones address type
            // column.
            _addressTypeLookups = new List<FirewallLookupValue>();
            foreach (FirewallAddressTypeEnum i in Enum.GetValues(typeof(FirewallAddressTypeEnum)))
            {
                _addressTypeLookups.Add(new FirewallLookupValue
                {
                    Description = i.GetEnumDescription(),
                    Value = (int)i
                });
            }

            // This is the last lookup editor to get its data; _portNameLookups is the only list
            // that is never bound.
            lueAddressType.DataSource = _addressTypeLookups;
        }

        #region Events

        /// <summary>
        /// Wired to this control's Load event in InitializeComponent. It runs once, after the
        /// constructor has filled the lookups.
        /// </summary>
        private void VC_EmailServerSettings_Load(object sender, EventArgs e)
        {
            // Each key names the stored layout for that grid view, so changing a key loses any
            // saved column layout.
            this.gvAdvancedExceptions.InitializeGrid("FirewallTemplatesAdvancedExceptions");
            this.gvAllowedInjectors.InitializeGrid("FirewallTemplatesAllowedInjectors");
            this.gvAllowedSites.InitializeGrid("FirewallTemplatesAllowedSites");
            this.gvApplicationExceptions.InitializeGrid("FirewallTemplatesApplicationExceptions");
            this.gvAssignedPolicies.InitializeGrid("FirewallTemplatesAssignedPolicies");
            this.gvPortExceptions.InitializeGrid("FirewallTemplatesPortExceptions");
            this.gvTemplates.InitializeGrid("FirewallTemplatesTemplates");
            this.gvTrustedZones.InitializeGrid("FirewallTemplatesTrustedZones");

            // Brand images and resource captions are skipped in the designer, because those
            // lookups may not be available at design time.
            if (!DesignMode)
            {
                // The page icon comes from Brand, so it is set at run time rather than taken from
                // the designer resources.
                pb32x32.Image = Brand.SiteFirewallTemplates32;
                gvAdvancedExceptions.ViewCaption = StringResources.FirewallDetail_AdvancedExceptions_Label;
                gvAllowedInjectors.ViewCaption = StringResources.FirewallDetail_AllowedInjectors_Label;
                gvAllowedSites.ViewCaption = StringResources.FirewallDetail_AllowedSites_Label;
                gvApplicationExceptions.ViewCaption = StringResources.FirewallDetail_ApplicationExceptions_Label;
                gvAssignedPolicies.ViewCaption = StringResources.FirewallDetail_AssignedPolicies_Label;
                gvPortExceptions.ViewCaption = StringResources.FirewallDetail_PortExceptions_Label;
                gvTrustedZones.ViewCaption = StringResources.FirewallDetail_TrustedZones_Label;
                // gvSnortRules gets a caption here, but the InitializeGrid calls above give it no
                // stored layout key.
                gvSnortRules.ViewCaption = StringResources.FirewallDetail_IntrusionDetection_Label;
            }
        }

        #endregion  

        #region Methods

        /// <summary>
        /// Loads values form SALC
        /// </summary>
        public override void LoadConfigValues()
        {
            // Load and reset are the same operation, so every load throws away pending edits and
            // rebuilds both lists from _salc.
            ResetConfigValues();
        }

        /// <summary>
        /// Resets values to default and re-loads values.
        /// </summary>
        public override void ResetConfigValues()
        {
            // The templates are cloned here and cloned again for the working list. Grid edits then
            // touch neither the loaded data nor the baseline, and Reset discards all pending
            // changes.
            _originalTemplatesList = _salc.FirewallTemplates.Values.ToList().Clone();
            // The working list is a clone of the baseline rather than a second clone of _salc's
            // values. Each row in it is therefore a separate object from its matching baseline
            // row, and IsDirty pairs the two by GUID.
            _newTemplateList = _originalTemplatesList.Clone();
            // This replaces the designer's templateDataRowBindingSource with the list itself.
            grdTemplates.DataSource = _newTemplateList;
            grdTemplates.RefreshDataSource();
            // This makes the name box and the buttons match whichever row the grid focuses after
            // the rebind.
            EnableControls();
        }

        /// <summary>
        /// Saves the firewall templates
        /// </summary>
        /// <returns>returns true if they saved correctly, returns false otherwise</returns>
        public override bool SaveConfigValues()
        {
            // The baseline is not refreshed here. After a save, IsDirty keeps comparing against
            // the load-time snapshot until the page is loaded or reset again.
            return _salc.SaveFirewallTemplates(_newTemplateList);
        }

        /// <summary>
        /// Enables or disables controls depending on what is selected.
        /// </summary>
        public override void EnableControls()
        {
            // This runs first so txtName already shows the focused row before its enabled state is
            // set.
            UpdateEditValues();

            // The base runs before the button rules below, so in editable mode these assignments
            // win over anything the base set.
            base.EnableControls();

            // In read-only mode, none of these controls are touched here, so they keep whatever
            // state they already had.
            if (!IsReadOnly)
            {
                btnAdd.Enabled = true;
                btnImport.Enabled = true;

                // The row may be null when the list is empty or when focus is not on a data row.
                // The else branch covers that case.
                var row = gvTemplates.GetFocusedRow() as FirewallTemplateDataRow;

                if (row != null)
                {
                    btnCopy.Enabled = true;
                    btnExport.Enabled = true;
                    btnEdit.Enabled = true;
                    // Built-in templates can be viewed, copied, edited and exported, but they can
                    // never be deleted or renamed from this page.
                    btnDelete.Enabled = !row.BuiltIn;
                    txtName.Enabled = !row.BuiltIn;
                }
                else
                {
                    btnCopy.Enabled = false;
                    btnDelete.Enabled = false;
                    btnEdit.Enabled = false;
                    btnExport.Enabled = false;
                    txtName.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Checks if data has been changed.
        /// </summary>
        /// <returns>returns true if data is dirty</returns>
        public override bool IsDirty()
        {
            // A copy is taken so the loop below walks a fixed list.
            var newDRList = _newTemplateList.ToList();

            // check for count change
            if(newDRList.Count != _originalTemplatesList.Count())
            {
                return true;
            }

            foreach(var newTemplate in newDRList)
            {
                // Templates are matched by GUID, not by name, because names can be changed on this
                // page. A new GUID with no original counts as dirty.
                var originalTemplate = _originalTemplatesList.Where(t => t.TemplateGuid == newTemplate.TemplateGuid).FirstOrDefault();
                if(originalTemplate == null)
                {
                    return true;
                }
                // A rename does not touch UpdatedAt by itself. Stamping it here makes a renamed
                // row compare as newer. This is a side effect: the row keeps the new timestamp
                // even after the check.
                if (newTemplate.TemplateName != originalTemplate.TemplateName)
                {
                    newTemplate.UpdatedAt = DateTime.UtcNow;
                }
                // Changes other than a rename are caught only when the working row's UpdatedAt is
                // later than the baseline's.
                if(newTemplate.UpdatedAt > originalTemplate.UpdatedAt)
                {
                    return true;
                }
            }
            // Reached only when the counts match and every working row has an original with the
            // same name and no later UpdatedAt.
            return false;
        }

        #endregion

        /// <summary>
        /// The new row gets a new GUID, the current Windows user as creator, and UTC times for both
        /// CreatedAt and UpdatedAt. Its name goes into the new FirewallXml.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The dialog receives the current names so it can reject a duplicate. The loop below
            // depends on that uniqueness to find the new row by name.
            using (var dlg = new VC_AddTemplateDialog { ExistingTemplateNames = _newTemplateList.Select(t => t.TemplateName).ToList() })
            {
                // Cancel leaves the list untouched.
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // configure a new firewall template object and add it to the list for editing
                    _newTemplateList.Add(new FirewallTemplateDataRow
                    {
                        CreatedAt = DateTime.UtcNow,
                        CreatedBy = WindowsIdentity.GetCurrent().Name,
                        FirewallXml = new FirewallSettingsXmlData
                        {
                            TemplateName = dlg.TemplateName
                        },
                        TemplateGuid = Hashing.NewGuid,
                        UpdatedAt = DateTime.UtcNow
                    });

                    // This rebinds the grid so the new row is in RowCount before the search below.
                    grdTemplates.RefreshDataSource();

                    // The new row is located by name after the refresh because its grid row handle
                    // is not known until the grid rebinds.
                    for (int i = 0; i < gvTemplates.RowCount; i++)
                    {
                        // An exact, case-sensitive match on the name the dialog returned.
                        if ((string)gvTemplates.GetRowCellValue(i, "TemplateName") == dlg.TemplateName)
                        {
                            // Moving focus raises FocusedRowChanged, so EnableControls runs and
                            // txtName shows the new template.
                            gvTemplates.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The editor gets _salc, a clone of the whole working list and the GUID of the focused
        /// template, so it can pick that template out of the clone.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Nothing happens without a focused template row.
            var row = gvTemplates.GetFocusedRow() as FirewallTemplateDataRow;
            if (row != null)
            {
                // The editor works on a clone of the list. Cancelling therefore leaves the page
                // untouched, and only OK replaces the working list.
                using (VC_FirewallTemplateEditor dlg = new VC_FirewallTemplateEditor { SALC = _salc, TemplateDataList = _newTemplateList.Clone(), SelectedTemplateGuid = row.TemplateGuid })
                {
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // On OK, the whole list comes from the dialog, including any change it
                        // made to templates other than the selected one.
                        _newTemplateList = dlg.TemplateDataList;
                        // The list object itself was replaced, so the grid must be pointed at the
                        // new instance; a refresh alone would keep showing the old list.
                        grdTemplates.DataSource = _newTemplateList;
                        // EnableControls is not called here, so the name box keeps its text until
                        // focus moves to a different row.
                        grdTemplates.RefreshDataSource();
                    }
                }
            }
        }

        /// <summary>
        /// This is the only event that drives EnableControls on a selection change. Handlers that
        /// set focus in code rely on it firing.
        /// </summary>
        private void gvTemplates_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Updates control values to reflect currently selected row values
        /// </summary>
        private void UpdateEditValues()
        {
            // A null row leaves both txtName and _previousTemplate unchanged.
            var row = gvTemplates.GetFocusedRow() as FirewallTemplateDataRow;
            // If the same row is refocused, the box is not overwritten, so text the user is typing
            // survives grid refreshes.
            if (row != null && row != _previousTemplate)
            {
                // Reference equality is used. After btnEdit_Click replaces the list, the same
                // template is a different object, so the box is refilled.
                _previousTemplate = row;
                // The restore name is captured only at selection time. If a user renames twice
                // without changing rows, a rejected second name reverts to the name the row had
                // when it was selected. Setting Text raises txtName_TextChanged, which writes this
                // same name back into the row.
                txtName.Text = _previousTemplateName = row.TemplateName;
            }
        }

        //friendly port name for port number
        private void gvPortExceptions_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // This matches on the column caption, not the field name, so renaming the caption in
            // resources turns the friendly display off.
            if (e.Column.Caption == "Port Number")
            {
                // Values with no matching enum entry fall through and show the raw number.
                var value = _portNameLookups.Where(l => l.Value == (int)e.CellValue).FirstOrDefault();
                // FirstOrDefault returns null when no enum entry has the cell's value.
                if (value != null)
                {
                    // This changes only the drawn text; the cell value stays the port number.
                    e.DisplayText = value.Description;
                }
            }
        }

        /// <summary>
        /// Deletes whatever rows gvTemplates has selected, which removes them from _newTemplateList
        /// through the binding.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // This relies on EnableControls having disabled Delete for built-in rows. The row
            // leaves only the working list; it is removed from storage on save.
            gvTemplates.DeleteSelectedRows();
            // The view is refreshed so the removed row disappears before the buttons are
            // recomputed.
            gvTemplates.RefreshData();
            // This recomputes the buttons for whichever row gets focus after the delete, and
            // disables them if none does.
            EnableControls();
        }

        /// <summary>
        /// Copies the focused template's settings into a new template with a fresh GUID and a name
        /// taken from the dialog.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            var row = gvTemplates.GetFocusedRow() as FirewallTemplateDataRow;
            if (row != null)
            {
                // The same duplicate-name list as btnAdd_Click, taken from the working list.
                using (VC_AddTemplateDialog dlg = new VC_AddTemplateDialog { ExistingTemplateNames = _newTemplateList.Select(t => t.TemplateName).ToList() })
                {
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The settings are cloned, so later edits to the copy do not reach the
                        // source template.
                        var newTemplate = new FirewallTemplateDataRow
                        {
                            CreatedAt = DateTime.UtcNow,
                            CreatedBy = WindowsIdentity.GetCurrent().Name,
                            FirewallXml = row.FirewallXml.Clone(),
                            TemplateGuid = Hashing.NewGuid,
                            UpdatedAt = DateTime.UtcNow
                        };
                        // The name is set after cloning, so the copy does not keep the source's
                        // name.
                        newTemplate.FirewallXml.TemplateName = dlg.TemplateName;

                        // configure a new firewall template object and add it to the list for editing
                        _newTemplateList.Add(newTemplate);

                        // Unlike btnAdd_Click, the new row is not given focus.
                        gvTemplates.RefreshData();
                    }
                }
            }
        }

        /// <summary>
        /// Adds every template from a chosen XML file to the working list. Each one gets a fresh
        /// GUID and a free name.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is disposed when the using block ends, including when an exception
                // escapes to the catch.
                using (var dlg = new System.Windows.Forms.OpenFileDialog())
                {
                    dlg.AddExtension = true;
                    // The default path may not exist yet, because it is shared with export. The
                    // read below fails in that case and is reported through the catch.
                    dlg.CheckFileExists = false;
                    // With AddExtension set, a name typed without an extension gets ".xml" added.
                    dlg.DefaultExt = "xml";
                    // The start path is the remembered export path, or a fixed file name on the
                    // user's desktop when none is remembered.
                    dlg.FileName = String.IsNullOrEmpty(ConsoleConfigCache.Instance.Config.FirewallTemplateExportPath)
                                       ? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                                                                "EnterpriseFirewallTemplates.xml")
                                       : ConsoleConfigCache.Instance.Config.FirewallTemplateExportPath;
                    // Cancel imports nothing and shows no message.
                    if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
                    {
                        // The log records the chosen path before the file is read, so the path is
                        // logged even when the read fails.
                        Logger.Instance.Verbose("Importing firewall templates from file: {0}", dlg.FileName);

                        // Any read or parse failure, or a failure further into the loop, ends up
                        // in the catch below. Templates already added in this loop stay in the
                        // list.
                        var firewallTemplatesXmlData = FirewallTemplatesXmlData.FromXmlString(System.IO.File.ReadAllText(dlg.FileName));

                        // Templates are added in file order. Each one is checked against the list
                        // as it grows, so two clashing names in one file also get distinct names.
                        foreach (var f in firewallTemplatesXmlData.FirewallTemplates)
                        {
                            // Fresh GUIDs mean that importing the same file twice adds second
                            // copies rather than replacing the first ones.
                            var newTemplate = new FirewallTemplateDataRow
                            {
                                CreatedAt = DateTime.UtcNow,
                                CreatedBy = WindowsIdentity.GetCurrent().Name,
                                FirewallXml = f.FirewallSettingsXmlData,
                                TemplateGuid = Hashing.NewGuid,
                                UpdatedAt = DateTime.UtcNow
                            };

                            // check for duplication -  not likely, but we should not allow a dup
                            if (_newTemplateList.Where(t => t.TemplateName.ToUpper() == newTemplate.TemplateName.ToUpper()).Count() > 0)
                            {
                                // The counter starts at 1 and rises until the formatted name is
                                // free. If the base name is taken and candidate 1 is also taken,
                                // the template is saved under candidate 2.
                                int i = 1;
                                // The first candidate uses 1, so the bare imported name is never
                                // retried.
                                string newName;
                                do
                                {
                                    // The resource format string takes the counter as its first
                                    // argument and the imported name as its second.
                                    newName = string.Format(StringResources.RES_VC_FirewallTemplate_ImportRecordEntryText,
                                                            i,
                                                            f.FirewallTemplateName);
                                    // The counter rises after each try, so the loop ends on the
                                    // first free candidate.
                                    i++;
                                } while (_newTemplateList.Where(t => t.TemplateName.ToUpper() == newName.ToUpper()).Count() != 0);
                                // The name change is made on the parsed settings object that the
                                // new row holds.
                                newTemplate.FirewallXml.TemplateName = newName;
                            }

                            // The row joins the working list only after its name is known to be
                            // free.
                            _newTemplateList.Add(newTemplate);
                        }

                        // This refresh runs only after the whole file has been added. If the loop
                        // fails partway, the rows it added are in the list but not yet shown.
                        gvTemplates.RefreshData();
                    }
                }
            }
            catch (Exception exc)
            {
                // The message joins the resource text and the exception's own message and uses
                // this page's Text as the caption. After it is shown, the working list keeps
                // whatever rows were added.
                DevExpress.XtraEditors.XtraMessageBox.Show(this, StringResources.RES_VC_FirewallTemplate_ImportExceptionText + " " + exc.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Fills a check list with all working template names, writes the checked ones to a
            // single XML file, and remembers the path.
            using (var dlg = new VC_FirewallTemplateExport())
            {
                // instead of Checked is Listbox, use the List (dl) being shown.
                dlg.clbFirewallTemplates.clbListBox.Items.AddRange(
                    _newTemplateList.Select(t => new CheckedListBoxItem { Description = t.TemplateName }).ToArray());
                // The dialog opens with its header check box set to Checked.
                dlg.clbFirewallTemplates.cbListBoxTitle.CheckState = System.Windows.Forms.CheckState.Checked;

                // Without a remembered path, the dialog keeps its own default file path.
                if (!String.IsNullOrEmpty(ConsoleConfigCache.Instance.Config.FirewallTemplateExportPath))
                {
                    dlg.FilePath = ConsoleConfigCache.Instance.Config.FirewallTemplateExportPath;
                }

                // Cancel writes nothing and changes no stored path.
                if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog(this))
                {
                    // A new container is built each time, so only this export's checked templates
                    // are written.
                    var firewallTemplatesXmlData = new FirewallTemplatesXmlData();

                    // attach the Firewall data for the selected checkboxes
                    foreach (var checkedItem in dlg.clbFirewallTemplates.clbListBox.CheckedItems)
                    {
                        // The checked item is mapped back to its row by exact name, so this
                        // depends on template names staying unique in the working list.
                        FirewallTemplateDataRow dr = _newTemplateList.Where(t => t.TemplateName == ((CheckedListBoxItem)checkedItem).Description).FirstOrDefault();
                        // The exported settings object is the working row's own FirewallXml, not a
                        // copy.
                        firewallTemplatesXmlData.FirewallTemplates.Add(new FirewallTemplateXmlData
                        {
                            FirewallTemplateName = dr.TemplateName,
                            FirewallSettingsXmlData = dr.FirewallXml
                        });
                    }

                    // write the export file
                    try
                    {
                        // File.WriteAllText replaces any existing file at that path.
                        System.IO.File.WriteAllText(dlg.FilePath, firewallTemplatesXmlData.ToXmlString());
                        // The path is remembered only after the write succeeds, so a failed export
                        // does not change the default path for the next import or export.
                        ConsoleConfigCache.Instance.Config.FirewallTemplateExportPath = dlg.FilePath;

                        // A notification is shown only after the write and the path update both
                        // succeed.
                        var notify = new NotificationControl();
                        notify.Show(this, Text, StringResources.RES_VC_FirewallTemplate_ExportSavedText + " " + dlg.FilePath, false);
                    }
                    catch (Exception exc)
                    {
                        // Any write failure shows a warning and leaves the remembered path as it
                        // was.
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, StringResources.RES_VC_FirewallTemplate_ExportExceptionText + " " + exc.Message, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Raised on every text change, including the changes UpdateEditValues and txtName_Leave
        /// make in code.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // With no focused row, the text is not stored anywhere.
            var row = gvTemplates.GetFocusedRow() as FirewallTemplateDataRow;
            if (row != null)
            {
                // Each keystroke is written straight into the focused row. Leave then validates
                // the result and restores _previousTemplateName if needed.
                row.FirewallXml.TemplateName = txtName.Text;
            }
            // The grid refresh runs on every change, so the name column follows the typing.
            gvTemplates.RefreshData();
        }

        /// <summary>
        /// The checks run in order: a duplicate name is handled before an empty one.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            // The names are read after TextChanged has already written the typed text into the
            // focused row.
            var nameList = _newTemplateList.Select(t => t.TemplateName).ToList();
            // The focused row already holds the typed text, so one match is the row itself; a
            // count of two means another template has the same name, ignoring case.
            if (nameList.Where(a => a.ToUpper() == txtName.Text.ToUpper()).Count() == 2)
            {
                // The prompt and caption both come from string resources.
                DevExpress.XtraEditors.XtraMessageBox.Show(this, StringResources.RES_VC_FirewallTemplate_DuplicateNamePrompt, StringResources.RES_Error);
                // Setting Text raises TextChanged, which writes the restored name back into the
                // row.
                txtName.Text = _previousTemplateName;
            }
            else if (txtName.Text == string.Empty)
            {
                // Shown only when the duplicate branch did not match.
                DevExpress.XtraEditors.XtraMessageBox.Show(this, StringResources.RES_VC_FirewallTemplate_NoNamePrompt, StringResources.RES_Error);
                txtName.Text = _previousTemplateName;
            }
        }

        /// <summary>
        /// The detail rows are plain strings, so this handler supplies the text shown for each
        /// policy key.
        /// </summary>
        private void gvAssignedPolicies_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The sender is used rather than the gvAssignedPolicies field, because each expanded
            // detail has its own view instance with its own data source.
            GridView gv = sender as GridView;
            if (gv != null)
            {
                // The detail view's data source is the template's list of policy keys, and the row
                // index selects one key from that list.
                var policyList = (List<string>)gv.DataSource;
                // GetDataSourceRowIndex turns the visible row handle into the index of the key in
                // the list, so sorting the view does not pair a name with the wrong key.
                int index = gv.GetDataSourceRowIndex(e.RowHandle);
                // An empty list gets no display text.
                if (policyList.Count > 0)
                {
                    // A key that is not among the current policies is shown as the raw key rather
                    // than left blank.
                    if (_salc.Policies.ContainsKey(policyList[index]))
                    {
                        // A key found in _salc.Policies is shown by that policy's display name.
                        e.DisplayText = _salc.Policies[policyList[index]].DisplayName;
                    }
                    else
                    {
                        // old template referencing a Policy that doesn't exist
                        e.DisplayText = policyList[index];
                    }
                }
            }
        }

        /// <summary>
        /// Formats the two timestamp columns of the master view.
        /// </summary>
        private void gvTemplates_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The field names are compared in upper case, so the test does not depend on their
            // letter case.
            if (e.Column.FieldName.ToUpper() == "CREATEDAT" || e.Column.FieldName.ToUpper() == "UPDATEDAT")
            {
                // The timestamps are stored in UTC (set from DateTime.UtcNow), so they are
                // converted to local time for display.
                e.DisplayText = ((DateTime)e.CellValue).ToLocalTime().ToString("G");
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds the components the designer registers, such as the two binding sources, so that
        /// Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The base is always called, and components is disposed only on an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It attaches the detail views to grdTemplates by relation name,
        /// sets every detail view to non-editable, and wires the event handlers used above. The
        /// constructor later replaces the lookup data sources set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VC_FirewallTemplates));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode7 = new DevExpress.XtraGrid.GridLevelNode();
            this.gvApplicationExceptions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApplicationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApplicationPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrustedInboundAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueActions = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.firewallLookupValueBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colTrustedOutboundAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotTrustedInboundAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNotTrustedOutboundAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdTemplates = new DevExpress.XtraGrid.GridControl();
            this.templateDataRowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvAdvancedExceptions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApplicationFilePath1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAction3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDirection3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.luePortDirection = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colLocalPorts1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colRemotePorts1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProtocols = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvAllowedSites = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colURL1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUseRegex1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBlockJavaScripts1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBlockVBScripts1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBlockActiveX1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilterPersistentCookies1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilterSessionCookies1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilterForeignCookies1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilterTraceLocation1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvAllowedInjectors = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInjectorName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInjectorFilePath1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvSnortRules = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriorityDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvAssignedPolicies = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPolicyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvTemplates = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTemplateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueProtocol = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.lueAddressType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gvPortExceptions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPortNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProtocol1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAction2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDirection2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFilePath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvTrustedZones = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colZoneName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZoneDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddressType1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTemplateName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPortNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProtocol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDirection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvApplicationExceptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firewallLookupValueBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateDataRowBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdvancedExceptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePortDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAllowedSites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAllowedInjectors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSnortRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAssignedPolicies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProtocol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueAddressType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPortExceptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTrustedZones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPageTitle.Appearance.Options.UseFont = true;
            // 
            // pb32x32
            // 
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Properties.AccessibleDescription = resources.GetString("pb32x32.Properties.AccessibleDescription");
            this.pb32x32.Properties.AccessibleName = resources.GetString("pb32x32.Properties.AccessibleName");
            this.pb32x32.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // gvApplicationExceptions
            // 
            resources.ApplyResources(this.gvApplicationExceptions, "gvApplicationExceptions");
            this.gvApplicationExceptions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDescription,
            this.colApplicationName,
            this.colApplicationPath,
            this.colTrustedInboundAction,
            this.colTrustedOutboundAction,
            this.colNotTrustedInboundAction,
            this.colNotTrustedOutboundAction});
            this.gvApplicationExceptions.GridControl = this.grdTemplates;
            this.gvApplicationExceptions.Name = "gvApplicationExceptions";
            this.gvApplicationExceptions.OptionsBehavior.Editable = false;
            this.gvApplicationExceptions.OptionsCustomization.AllowGroup = false;
            this.gvApplicationExceptions.OptionsDetail.EnableMasterViewMode = false;
            this.gvApplicationExceptions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvApplicationExceptions.OptionsView.ShowGroupPanel = false;
            this.gvApplicationExceptions.OptionsView.ShowIndicator = false;
            this.gvApplicationExceptions.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gvApplicationExceptions.OptionsFilter.AllowFilterEditor = false;
            this.gvApplicationExceptions.OptionsFind.AllowFindPanel = false;
            this.gvApplicationExceptions.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            // 
            // colApplicationName
            // 
            resources.ApplyResources(this.colApplicationName, "colApplicationName");
            this.colApplicationName.FieldName = "ApplicationName";
            this.colApplicationName.Name = "colApplicationName";
            // 
            // colApplicationPath
            // 
            resources.ApplyResources(this.colApplicationPath, "colApplicationPath");
            this.colApplicationPath.FieldName = "ApplicationPath";
            this.colApplicationPath.Name = "colApplicationPath";
            // 
            // colTrustedInboundAction
            // 
            resources.ApplyResources(this.colTrustedInboundAction, "colTrustedInboundAction");
            this.colTrustedInboundAction.ColumnEdit = this.lueActions;
            this.colTrustedInboundAction.FieldName = "TrustedInboundAction";
            this.colTrustedInboundAction.Name = "colTrustedInboundAction";
            // 
            // lueActions
            // 
            resources.ApplyResources(this.lueActions, "lueActions");
            this.lueActions.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueActions.Buttons"))))});
            this.lueActions.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueActions.Columns"), resources.GetString("lueActions.Columns1"), ((int)(resources.GetObject("lueActions.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueActions.Columns3"))), resources.GetString("lueActions.Columns4"), ((bool)(resources.GetObject("lueActions.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueActions.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueActions.Columns7"), resources.GetString("lueActions.Columns8"), ((int)(resources.GetObject("lueActions.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueActions.Columns10"))), resources.GetString("lueActions.Columns11"), ((bool)(resources.GetObject("lueActions.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueActions.Columns13"))))});
            this.lueActions.DataSource = this.firewallLookupValueBindingSource;
            this.lueActions.DisplayMember = "Description";
            this.lueActions.Name = "lueActions";
            this.lueActions.ValueMember = "Value";
            // 
            // firewallLookupValueBindingSource
            // 
            this.firewallLookupValueBindingSource.DataSource = typeof(FirewallLookupValue);
            // 
            // colTrustedOutboundAction
            // 
            resources.ApplyResources(this.colTrustedOutboundAction, "colTrustedOutboundAction");
            this.colTrustedOutboundAction.ColumnEdit = this.lueActions;
            this.colTrustedOutboundAction.FieldName = "TrustedOutboundAction";
            this.colTrustedOutboundAction.Name = "colTrustedOutboundAction";
            // 
            // colNotTrustedInboundAction
            // 
            resources.ApplyResources(this.colNotTrustedInboundAction, "colNotTrustedInboundAction");
            this.colNotTrustedInboundAction.ColumnEdit = this.lueActions;
            this.colNotTrustedInboundAction.FieldName = "NotTrustedInboundAction";
            this.colNotTrustedInboundAction.Name = "colNotTrustedInboundAction";
            // 
            // colNotTrustedOutboundAction
            // 
            resources.ApplyResources(this.colNotTrustedOutboundAction, "colNotTrustedOutboundAction");
            this.colNotTrustedOutboundAction.ColumnEdit = this.lueActions;
            this.colNotTrustedOutboundAction.FieldName = "NotTrustedOutboundAction";
            this.colNotTrustedOutboundAction.Name = "colNotTrustedOutboundAction";
            // 
            // grdTemplates
            // 
            resources.ApplyResources(this.grdTemplates, "grdTemplates");
            this.grdTemplates.DataSource = this.templateDataRowBindingSource;
            this.grdTemplates.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdTemplates.EmbeddedNavigator.AccessibleDescription");
            this.grdTemplates.EmbeddedNavigator.AccessibleName = resources.GetString("grdTemplates.EmbeddedNavigator.AccessibleName");
            this.grdTemplates.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdTemplates.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdTemplates.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdTemplates.EmbeddedNavigator.Anchor")));
            this.grdTemplates.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdTemplates.EmbeddedNavigator.BackgroundImage")));
            this.grdTemplates.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdTemplates.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdTemplates.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdTemplates.EmbeddedNavigator.ImeMode")));
            this.grdTemplates.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdTemplates.EmbeddedNavigator.TextLocation")));
            this.grdTemplates.EmbeddedNavigator.ToolTip = resources.GetString("grdTemplates.EmbeddedNavigator.ToolTip");
            this.grdTemplates.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdTemplates.EmbeddedNavigator.ToolTipIconType")));
            this.grdTemplates.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdTemplates.EmbeddedNavigator.ToolTipTitle");
            gridLevelNode1.LevelTemplate = this.gvApplicationExceptions;
            gridLevelNode1.RelationName = "Applications";
            gridLevelNode2.LevelTemplate = this.gvAdvancedExceptions;
            gridLevelNode3.RelationName = "Protocols";
            gridLevelNode2.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode3});
            gridLevelNode2.RelationName = "AdvancedExceptions";
            gridLevelNode4.LevelTemplate = this.gvAllowedSites;
            gridLevelNode4.RelationName = "AllowedSites";
            gridLevelNode5.LevelTemplate = this.gvAllowedInjectors;
            gridLevelNode5.RelationName = "AllowedInjectors";
            gridLevelNode6.LevelTemplate = this.gvSnortRules;
            gridLevelNode6.RelationName = "IDS";
            gridLevelNode7.LevelTemplate = this.gvAssignedPolicies;
            gridLevelNode7.RelationName = "AssignedPolicies";
            this.grdTemplates.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode4,
            gridLevelNode5,
            gridLevelNode6,
            gridLevelNode7});
            this.grdTemplates.MainView = this.gvTemplates;
            this.grdTemplates.Name = "grdTemplates";
            this.grdTemplates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueActions,
            this.luePortDirection,
            this.lueProtocol,
            this.repositoryItemMemoEdit1,
            this.lueAddressType});
            this.grdTemplates.ShowOnlyPredefinedDetails = true;
            this.grdTemplates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAdvancedExceptions,
            this.gvAllowedSites,
            this.gvAllowedInjectors,
            this.gvSnortRules,
            this.gvAssignedPolicies,
            this.gvTemplates,
            this.gvPortExceptions,
            this.gvTrustedZones,
            this.gvApplicationExceptions});
            // 
            // templateDataRowBindingSource
            // 
            this.templateDataRowBindingSource.DataSource = typeof(FirewallTemplateDataRow);
            // 
            // gvAdvancedExceptions
            // 
            resources.ApplyResources(this.gvAdvancedExceptions, "gvAdvancedExceptions");
            this.gvAdvancedExceptions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName3,
            this.colDescription2,
            this.colApplicationFilePath1,
            this.colAction3,
            this.colDirection3,
            this.colLocalPorts1,
            this.colRemotePorts1,
            this.colProtocols});
            this.gvAdvancedExceptions.GridControl = this.grdTemplates;
            this.gvAdvancedExceptions.Name = "gvAdvancedExceptions";
            this.gvAdvancedExceptions.OptionsBehavior.Editable = false;
            this.gvAdvancedExceptions.OptionsCustomization.AllowGroup = false;
            this.gvAdvancedExceptions.OptionsDetail.EnableMasterViewMode = false;
            this.gvAdvancedExceptions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAdvancedExceptions.OptionsView.RowAutoHeight = true;
            this.gvAdvancedExceptions.OptionsView.ShowGroupPanel = false;
            this.gvAdvancedExceptions.OptionsView.ShowIndicator = false;
            this.gvAdvancedExceptions.OptionsFilter.AllowFilterEditor = false;
            this.gvAdvancedExceptions.OptionsFind.AllowFindPanel = false;
            this.gvAdvancedExceptions.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colName3
            // 
            resources.ApplyResources(this.colName3, "colName3");
            this.colName3.FieldName = "Name";
            this.colName3.Name = "colName3";
            // 
            // colDescription2
            // 
            resources.ApplyResources(this.colDescription2, "colDescription2");
            this.colDescription2.FieldName = "Description";
            this.colDescription2.Name = "colDescription2";
            // 
            // colApplicationFilePath1
            // 
            resources.ApplyResources(this.colApplicationFilePath1, "colApplicationFilePath1");
            this.colApplicationFilePath1.FieldName = "ApplicationFilePath";
            this.colApplicationFilePath1.Name = "colApplicationFilePath1";
            // 
            // colAction3
            // 
            resources.ApplyResources(this.colAction3, "colAction3");
            this.colAction3.ColumnEdit = this.lueActions;
            this.colAction3.FieldName = "Action";
            this.colAction3.Name = "colAction3";
            // 
            // colDirection3
            // 
            resources.ApplyResources(this.colDirection3, "colDirection3");
            this.colDirection3.ColumnEdit = this.luePortDirection;
            this.colDirection3.FieldName = "Direction";
            this.colDirection3.Name = "colDirection3";
            // 
            // luePortDirection
            // 
            resources.ApplyResources(this.luePortDirection, "luePortDirection");
            this.luePortDirection.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("luePortDirection.Buttons"))))});
            this.luePortDirection.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luePortDirection.Columns"), resources.GetString("luePortDirection.Columns1"), ((int)(resources.GetObject("luePortDirection.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("luePortDirection.Columns3"))), resources.GetString("luePortDirection.Columns4"), ((bool)(resources.GetObject("luePortDirection.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("luePortDirection.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luePortDirection.Columns7"), resources.GetString("luePortDirection.Columns8"), ((int)(resources.GetObject("luePortDirection.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("luePortDirection.Columns10"))), resources.GetString("luePortDirection.Columns11"), ((bool)(resources.GetObject("luePortDirection.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("luePortDirection.Columns13"))))});
            this.luePortDirection.DataSource = this.firewallLookupValueBindingSource;
            this.luePortDirection.DisplayMember = "Description";
            this.luePortDirection.Name = "luePortDirection";
            this.luePortDirection.ValueMember = "Value";
            // 
            // colLocalPorts1
            // 
            resources.ApplyResources(this.colLocalPorts1, "colLocalPorts1");
            this.colLocalPorts1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colLocalPorts1.FieldName = "LocalPorts";
            this.colLocalPorts1.Name = "colLocalPorts1";
            // 
            // repositoryItemMemoEdit1
            // 
            resources.ApplyResources(this.repositoryItemMemoEdit1, "repositoryItemMemoEdit1");
            this.repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // colRemotePorts1
            // 
            resources.ApplyResources(this.colRemotePorts1, "colRemotePorts1");
            this.colRemotePorts1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colRemotePorts1.FieldName = "RemotePorts";
            this.colRemotePorts1.Name = "colRemotePorts1";
            // 
            // colProtocols
            // 
            resources.ApplyResources(this.colProtocols, "colProtocols");
            this.colProtocols.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colProtocols.FieldName = "ProtocolsDisplayText";
            this.colProtocols.Name = "colProtocols";
            // 
            // gvAllowedSites
            // 
            resources.ApplyResources(this.gvAllowedSites, "gvAllowedSites");
            this.gvAllowedSites.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colURL1,
            this.colUseRegex1,
            this.colBlockJavaScripts1,
            this.colBlockVBScripts1,
            this.colBlockActiveX1,
            this.colFilterPersistentCookies1,
            this.colFilterSessionCookies1,
            this.colFilterForeignCookies1,
            this.colFilterTraceLocation1});
            this.gvAllowedSites.GridControl = this.grdTemplates;
            this.gvAllowedSites.Name = "gvAllowedSites";
            this.gvAllowedSites.OptionsBehavior.Editable = false;
            this.gvAllowedSites.OptionsCustomization.AllowGroup = false;
            this.gvAllowedSites.OptionsDetail.EnableMasterViewMode = false;
            this.gvAllowedSites.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAllowedSites.OptionsView.ShowGroupPanel = false;
            this.gvAllowedSites.OptionsView.ShowIndicator = false;
            this.gvAllowedSites.OptionsFilter.AllowFilterEditor = false;
            this.gvAllowedSites.OptionsFind.AllowFindPanel = false;
            this.gvAllowedSites.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colURL1
            // 
            resources.ApplyResources(this.colURL1, "colURL1");
            this.colURL1.FieldName = "URL";
            this.colURL1.Name = "colURL1";
            // 
            // colUseRegex1
            // 
            resources.ApplyResources(this.colUseRegex1, "colUseRegex1");
            this.colUseRegex1.FieldName = "UseRegex";
            this.colUseRegex1.Name = "colUseRegex1";
            // 
            // colBlockJavaScripts1
            // 
            resources.ApplyResources(this.colBlockJavaScripts1, "colBlockJavaScripts1");
            this.colBlockJavaScripts1.FieldName = "BlockJavaScripts";
            this.colBlockJavaScripts1.Name = "colBlockJavaScripts1";
            // 
            // colBlockVBScripts1
            // 
            resources.ApplyResources(this.colBlockVBScripts1, "colBlockVBScripts1");
            this.colBlockVBScripts1.FieldName = "BlockVBScripts";
            this.colBlockVBScripts1.Name = "colBlockVBScripts1";
            // 
            // colBlockActiveX1
            // 
            resources.ApplyResources(this.colBlockActiveX1, "colBlockActiveX1");
            this.colBlockActiveX1.FieldName = "BlockActiveX";
            this.colBlockActiveX1.Name = "colBlockActiveX1";
            // 
            // colFilterPersistentCookies1
            // 
            resources.ApplyResources(this.colFilterPersistentCookies1, "colFilterPersistentCookies1");
            this.colFilterPersistentCookies1.FieldName = "FilterPersistentCookies";
            this.colFilterPersistentCookies1.Name = "colFilterPersistentCookies1";
            // 
            // colFilterSessionCookies1
            // 
            resources.ApplyResources(this.colFilterSessionCookies1, "colFilterSessionCookies1");
            this.colFilterSessionCookies1.FieldName = "FilterSessionCookies";
            this.colFilterSessionCookies1.Name = "colFilterSessionCookies1";
            // 
            // colFilterForeignCookies1
            // 
            resources.ApplyResources(this.colFilterForeignCookies1, "colFilterForeignCookies1");
            this.colFilterForeignCookies1.FieldName = "FilterForeignCookies";
            this.colFilterForeignCookies1.Name = "colFilterForeignCookies1";
            // 
            // colFilterTraceLocation1
            // 
            resources.ApplyResources(this.colFilterTraceLocation1, "colFilterTraceLocation1");
            this.colFilterTraceLocation1.FieldName = "FilterTraceLocation";
            this.colFilterTraceLocation1.Name = "colFilterTraceLocation1";
            // 
            // gvAllowedInjectors
            // 
            resources.ApplyResources(this.gvAllowedInjectors, "gvAllowedInjectors");
            this.gvAllowedInjectors.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInjectorName1,
            this.colInjectorFilePath1});
            this.gvAllowedInjectors.GridControl = this.grdTemplates;
            this.gvAllowedInjectors.Name = "gvAllowedInjectors";
            this.gvAllowedInjectors.OptionsBehavior.Editable = false;
            this.gvAllowedInjectors.OptionsCustomization.AllowGroup = false;
            this.gvAllowedInjectors.OptionsDetail.EnableMasterViewMode = false;
            this.gvAllowedInjectors.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAllowedInjectors.OptionsView.ShowGroupPanel = false;
            this.gvAllowedInjectors.OptionsView.ShowIndicator = false;
            this.gvAllowedInjectors.OptionsFilter.AllowFilterEditor = false;
            this.gvAllowedInjectors.OptionsFind.AllowFindPanel = false;
            this.gvAllowedInjectors.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colInjectorName1
            // 
            resources.ApplyResources(this.colInjectorName1, "colInjectorName1");
            this.colInjectorName1.FieldName = "InjectorName";
            this.colInjectorName1.Name = "colInjectorName1";
            // 
            // colInjectorFilePath1
            // 
            resources.ApplyResources(this.colInjectorFilePath1, "colInjectorFilePath1");
            this.colInjectorFilePath1.FieldName = "InjectorFilePath";
            this.colInjectorFilePath1.Name = "colInjectorFilePath1";
            // 
            // gvSnortRules
            // 
            resources.ApplyResources(this.gvSnortRules, "gvSnortRules");
            this.gvSnortRules.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEnabled,
            this.colCategory,
            this.colRule,
            this.colPriorityDescription});
            this.gvSnortRules.GridControl = this.grdTemplates;
            this.gvSnortRules.Name = "gvSnortRules";
            this.gvSnortRules.OptionsBehavior.Editable = false;
            this.gvSnortRules.OptionsCustomization.AllowGroup = false;
            this.gvSnortRules.OptionsDetail.EnableMasterViewMode = false;
            this.gvSnortRules.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSnortRules.OptionsView.ShowGroupPanel = false;
            this.gvSnortRules.OptionsView.ShowIndicator = false;
            this.gvSnortRules.OptionsFilter.AllowFilterEditor = false;
            this.gvSnortRules.OptionsFind.AllowFindPanel = false;
            this.gvSnortRules.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colEnabled
            // 
            resources.ApplyResources(this.colEnabled, "colEnabled");
            this.colEnabled.FieldName = "Enabled";
            this.colEnabled.Name = "colEnabled";
            // 
            // colCategory
            // 
            resources.ApplyResources(this.colCategory, "colCategory");
            this.colCategory.FieldName = "Category";
            this.colCategory.Name = "colCategory";
            // 
            // colRule
            // 
            resources.ApplyResources(this.colRule, "colRule");
            this.colRule.FieldName = "Rule";
            this.colRule.Name = "colRule";
            // 
            // colPriorityDescription
            // 
            resources.ApplyResources(this.colPriorityDescription, "colPriorityDescription");
            this.colPriorityDescription.FieldName = "PriorityDescription";
            this.colPriorityDescription.Name = "colPriorityDescription";
            // 
            // gvAssignedPolicies
            // 
            resources.ApplyResources(this.gvAssignedPolicies, "gvAssignedPolicies");
            this.gvAssignedPolicies.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPolicyName});
            this.gvAssignedPolicies.GridControl = this.grdTemplates;
            this.gvAssignedPolicies.Name = "gvAssignedPolicies";
            this.gvAssignedPolicies.OptionsBehavior.Editable = false;
            this.gvAssignedPolicies.OptionsDetail.EnableMasterViewMode = false;
            this.gvAssignedPolicies.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAssignedPolicies.OptionsView.ShowGroupPanel = false;
            this.gvAssignedPolicies.OptionsView.ShowIndicator = false;
            this.gvAssignedPolicies.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvAssignedPolicies_CustomDrawCell);
            this.gvAssignedPolicies.OptionsFilter.AllowFilterEditor = false;
            this.gvAssignedPolicies.OptionsFind.AllowFindPanel = false;
            this.gvAssignedPolicies.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colPolicyName
            // 
            resources.ApplyResources(this.colPolicyName, "colPolicyName");
            this.colPolicyName.Name = "colPolicyName";
            // 
            // gvTemplates
            // 
            resources.ApplyResources(this.gvTemplates, "gvTemplates");
            this.gvTemplates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTemplateName,
            this.colCreatedBy,
            this.colUpdatedBy,
            this.colCreatedAt,
            this.colUpdatedAt});
            this.gvTemplates.GridControl = this.grdTemplates;
            this.gvTemplates.Name = "gvTemplates";
            this.gvTemplates.OptionsBehavior.Editable = false;
            this.gvTemplates.OptionsCustomization.AllowGroup = false;
            this.gvTemplates.OptionsDetail.AllowExpandEmptyDetails = true;
            this.gvTemplates.OptionsNavigation.AutoFocusNewRow = true;
            this.gvTemplates.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTemplates.OptionsView.ShowGroupPanel = false;
            this.gvTemplates.OptionsView.ShowIndicator = false;
            this.gvTemplates.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvTemplates_CustomDrawCell);
            this.gvTemplates.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvTemplates_FocusedRowChanged);
            this.gvTemplates.OptionsFilter.AllowFilterEditor = false;
            this.gvTemplates.OptionsFind.AllowFindPanel = false;
            this.gvTemplates.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colTemplateName
            // 
            resources.ApplyResources(this.colTemplateName, "colTemplateName");
            this.colTemplateName.FieldName = "TemplateName";
            this.colTemplateName.Name = "colTemplateName";
            // 
            // colCreatedBy
            // 
            resources.ApplyResources(this.colCreatedBy, "colCreatedBy");
            this.colCreatedBy.FieldName = "CreatedBy";
            this.colCreatedBy.Name = "colCreatedBy";
            // 
            // colUpdatedBy
            // 
            resources.ApplyResources(this.colUpdatedBy, "colUpdatedBy");
            this.colUpdatedBy.FieldName = "UpdatedBy";
            this.colUpdatedBy.Name = "colUpdatedBy";
            // 
            // colCreatedAt
            // 
            resources.ApplyResources(this.colCreatedAt, "colCreatedAt");
            this.colCreatedAt.DisplayFormat.FormatString = "G";
            this.colCreatedAt.FieldName = "CreatedAt";
            this.colCreatedAt.Name = "colCreatedAt";
            // 
            // colUpdatedAt
            // 
            resources.ApplyResources(this.colUpdatedAt, "colUpdatedAt");
            this.colUpdatedAt.DisplayFormat.FormatString = "G";
            this.colUpdatedAt.FieldName = "UpdatedAt";
            this.colUpdatedAt.Name = "colUpdatedAt";
            // 
            // lueProtocol
            // 
            resources.ApplyResources(this.lueProtocol, "lueProtocol");
            this.lueProtocol.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueProtocol.Buttons"))))});
            this.lueProtocol.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueProtocol.Columns"), resources.GetString("lueProtocol.Columns1"), ((int)(resources.GetObject("lueProtocol.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueProtocol.Columns3"))), resources.GetString("lueProtocol.Columns4"), ((bool)(resources.GetObject("lueProtocol.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueProtocol.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueProtocol.Columns7"), resources.GetString("lueProtocol.Columns8"), ((int)(resources.GetObject("lueProtocol.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueProtocol.Columns10"))), resources.GetString("lueProtocol.Columns11"), ((bool)(resources.GetObject("lueProtocol.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueProtocol.Columns13"))))});
            this.lueProtocol.DataSource = this.firewallLookupValueBindingSource;
            this.lueProtocol.DisplayMember = "Description";
            this.lueProtocol.Name = "lueProtocol";
            this.lueProtocol.ValueMember = "Value";
            // 
            // lueAddressType
            // 
            resources.ApplyResources(this.lueAddressType, "lueAddressType");
            this.lueAddressType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueAddressType.Buttons"))))});
            this.lueAddressType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueAddressType.Columns"), resources.GetString("lueAddressType.Columns1"), ((int)(resources.GetObject("lueAddressType.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueAddressType.Columns3"))), resources.GetString("lueAddressType.Columns4"), ((bool)(resources.GetObject("lueAddressType.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueAddressType.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueAddressType.Columns7"), resources.GetString("lueAddressType.Columns8"), ((int)(resources.GetObject("lueAddressType.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lueAddressType.Columns10"))), resources.GetString("lueAddressType.Columns11"), ((bool)(resources.GetObject("lueAddressType.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lueAddressType.Columns13"))))});
            this.lueAddressType.DataSource = this.firewallLookupValueBindingSource;
            this.lueAddressType.DisplayMember = "Description";
            this.lueAddressType.Name = "lueAddressType";
            this.lueAddressType.ValueMember = "Value";
            // 
            // gvPortExceptions
            // 
            resources.ApplyResources(this.gvPortExceptions, "gvPortExceptions");
            this.gvPortExceptions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName2,
            this.colPortNumber1,
            this.colProtocol1,
            this.colAction2,
            this.colDirection2,
            this.colFilePath});
            this.gvPortExceptions.GridControl = this.grdTemplates;
            this.gvPortExceptions.Name = "gvPortExceptions";
            this.gvPortExceptions.OptionsBehavior.Editable = false;
            this.gvPortExceptions.OptionsCustomization.AllowGroup = false;
            this.gvPortExceptions.OptionsDetail.EnableMasterViewMode = false;
            this.gvPortExceptions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPortExceptions.OptionsView.ShowGroupPanel = false;
            this.gvPortExceptions.OptionsView.ShowIndicator = false;
            this.gvPortExceptions.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvPortExceptions_CustomDrawCell);
            this.gvPortExceptions.OptionsFilter.AllowFilterEditor = false;
            this.gvPortExceptions.OptionsFind.AllowFindPanel = false;
            this.gvPortExceptions.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colName2
            // 
            resources.ApplyResources(this.colName2, "colName2");
            this.colName2.FieldName = "Name";
            this.colName2.Name = "colName2";
            // 
            // colPortNumber1
            // 
            resources.ApplyResources(this.colPortNumber1, "colPortNumber1");
            this.colPortNumber1.FieldName = "PortNumber";
            this.colPortNumber1.Name = "colPortNumber1";
            // 
            // colProtocol1
            // 
            resources.ApplyResources(this.colProtocol1, "colProtocol1");
            this.colProtocol1.ColumnEdit = this.lueProtocol;
            this.colProtocol1.FieldName = "Protocol";
            this.colProtocol1.Name = "colProtocol1";
            // 
            // colAction2
            // 
            resources.ApplyResources(this.colAction2, "colAction2");
            this.colAction2.ColumnEdit = this.lueActions;
            this.colAction2.FieldName = "Action";
            this.colAction2.Name = "colAction2";
            // 
            // colDirection2
            // 
            resources.ApplyResources(this.colDirection2, "colDirection2");
            this.colDirection2.ColumnEdit = this.luePortDirection;
            this.colDirection2.FieldName = "Direction";
            this.colDirection2.Name = "colDirection2";
            // 
            // colFilePath
            // 
            resources.ApplyResources(this.colFilePath, "colFilePath");
            this.colFilePath.FieldName = "FilePath";
            this.colFilePath.Name = "colFilePath";
            // 
            // gvTrustedZones
            // 
            resources.ApplyResources(this.gvTrustedZones, "gvTrustedZones");
            this.gvTrustedZones.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colZoneName1,
            this.colZoneDescription1,
            this.colAddressType1,
            this.colAddress});
            this.gvTrustedZones.GridControl = this.grdTemplates;
            this.gvTrustedZones.Name = "gvTrustedZones";
            this.gvTrustedZones.OptionsBehavior.Editable = false;
            this.gvTrustedZones.OptionsCustomization.AllowGroup = false;
            this.gvTrustedZones.OptionsDetail.EnableMasterViewMode = false;
            this.gvTrustedZones.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTrustedZones.OptionsView.ShowGroupPanel = false;
            this.gvTrustedZones.OptionsView.ShowIndicator = false;
            this.gvTrustedZones.OptionsFilter.AllowFilterEditor = false;
            this.gvTrustedZones.OptionsFind.AllowFindPanel = false;
            this.gvTrustedZones.OptionsMenu.ShowAutoFilterRowItem = false;
            // 
            // colZoneName1
            // 
            resources.ApplyResources(this.colZoneName1, "colZoneName1");
            this.colZoneName1.FieldName = "ZoneName";
            this.colZoneName1.Name = "colZoneName1";
            // 
            // colZoneDescription1
            // 
            resources.ApplyResources(this.colZoneDescription1, "colZoneDescription1");
            this.colZoneDescription1.FieldName = "ZoneDescription";
            this.colZoneDescription1.Name = "colZoneDescription1";
            // 
            // colAddressType1
            // 
            resources.ApplyResources(this.colAddressType1, "colAddressType1");
            this.colAddressType1.ColumnEdit = this.lueAddressType;
            this.colAddressType1.FieldName = "AddressType";
            this.colAddressType1.Name = "colAddressType1";
            // 
            // colAddress
            // 
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.FieldName = "AddressDisplayText";
            this.colAddress.Name = "colAddress";
            // 
            // colTemplateName2
            // 
            resources.ApplyResources(this.colTemplateName2, "colTemplateName2");
            this.colTemplateName2.FieldName = "TemplateName";
            this.colTemplateName2.Name = "colTemplateName2";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // colPortNumber
            // 
            resources.ApplyResources(this.colPortNumber, "colPortNumber");
            this.colPortNumber.FieldName = "PortNumber";
            this.colPortNumber.Name = "colPortNumber";
            // 
            // colProtocol
            // 
            resources.ApplyResources(this.colProtocol, "colProtocol");
            this.colProtocol.FieldName = "Protocol";
            this.colProtocol.Name = "colProtocol";
            // 
            // colAction
            // 
            resources.ApplyResources(this.colAction, "colAction");
            this.colAction.FieldName = "Action";
            this.colAction.Name = "colAction";
            // 
            // colDirection
            // 
            resources.ApplyResources(this.colDirection, "colDirection");
            this.colDirection.FieldName = "Direction";
            this.colDirection.Name = "colDirection";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.Properties.AccessibleDescription = resources.GetString("txtName.Properties.AccessibleDescription");
            this.txtName.Properties.AccessibleName = resources.GetString("txtName.Properties.AccessibleName");
            this.txtName.Properties.AutoHeight = ((bool)(resources.GetObject("txtName.Properties.AutoHeight")));
            this.txtName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtName.Properties.Mask.AutoComplete")));
            this.txtName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtName.Properties.Mask.BeepOnError")));
            this.txtName.Properties.Mask.EditMask = resources.GetString("txtName.Properties.Mask.EditMask");
            this.txtName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtName.Properties.Mask.IgnoreMaskBlank")));
            this.txtName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtName.Properties.Mask.MaskType")));
            this.txtName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtName.Properties.Mask.PlaceHolder")));
            this.txtName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtName.Properties.Mask.SaveLiteral")));
            this.txtName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtName.Properties.Mask.ShowPlaceHolders")));
            this.txtName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtName.Properties.MaxLength = 255;
            this.txtName.Properties.NullValuePrompt = resources.GetString("txtName.Properties.NullValuePrompt");
            this.txtName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtName.Properties.NullValuePromptShowForEmptyValue")));
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // VC_FirewallTemplates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grdTemplates);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnAdd);
            this.ImageName = "SiteFirewallTemplates16";
            this.ImageNameSelected = "SiteFirewallTemplates16";
            this.Name = "VC_FirewallTemplates";
            this.Load += new System.EventHandler(this.VC_EmailServerSettings_Load);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.btnCopy, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.grdTemplates, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvApplicationExceptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firewallLookupValueBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateDataRowBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdvancedExceptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePortDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAllowedSites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAllowedInjectors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSnortRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAssignedPolicies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProtocol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueAddressType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPortExceptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTrustedZones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The import, copy, export, add and delete buttons are enabled and disabled only in
        /// EnableControls.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        /// <summary>
        /// The single grid control that hosts the master view and every detail level.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdTemplates;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        /// <summary>
        /// The grid's design-time source, replaced by _newTemplateList in ResetConfigValues.
        /// </summary>
        private System.Windows.Forms.BindingSource templateDataRowBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPortExceptions;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAdvancedExceptions;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTrustedZones;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAllowedSites;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAllowedInjectors;
        private DevExpress.XtraGrid.Views.Grid.GridView gvApplicationExceptions;
        /// <summary>
        /// The master view; its focused row drives txtName and the button states.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvTemplates;
        private DevExpress.XtraGrid.Columns.GridColumn colTemplateName2;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colPortNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colProtocol;
        private DevExpress.XtraGrid.Columns.GridColumn colAction;
        private DevExpress.XtraGrid.Columns.GridColumn colDirection;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colApplicationName;
        private DevExpress.XtraGrid.Columns.GridColumn colApplicationPath;
        private DevExpress.XtraGrid.Columns.GridColumn colTrustedInboundAction;
        private DevExpress.XtraGrid.Columns.GridColumn colTrustedOutboundAction;
        private DevExpress.XtraGrid.Columns.GridColumn colNotTrustedInboundAction;
        private DevExpress.XtraGrid.Columns.GridColumn colNotTrustedOutboundAction;
        private DevExpress.XtraGrid.Columns.GridColumn colTemplateName;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedAt;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdatedAt;
        private DevExpress.XtraGrid.Columns.GridColumn colName2;
        private DevExpress.XtraGrid.Columns.GridColumn colPortNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colProtocol1;
        private DevExpress.XtraGrid.Columns.GridColumn colAction2;
        private DevExpress.XtraGrid.Columns.GridColumn colDirection2;
        private DevExpress.XtraGrid.Columns.GridColumn colName3;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn colApplicationFilePath1;
        private DevExpress.XtraGrid.Columns.GridColumn colAction3;
        private DevExpress.XtraGrid.Columns.GridColumn colDirection3;
        private DevExpress.XtraGrid.Columns.GridColumn colLocalPorts1;
        private DevExpress.XtraGrid.Columns.GridColumn colRemotePorts1;
        private DevExpress.XtraGrid.Columns.GridColumn colZoneName1;
        private DevExpress.XtraGrid.Columns.GridColumn colZoneDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn colAddressType1;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colURL1;
        private DevExpress.XtraGrid.Columns.GridColumn colUseRegex1;
        private DevExpress.XtraGrid.Columns.GridColumn colBlockJavaScripts1;
        private DevExpress.XtraGrid.Columns.GridColumn colBlockVBScripts1;
        private DevExpress.XtraGrid.Columns.GridColumn colBlockActiveX1;
        private DevExpress.XtraGrid.Columns.GridColumn colFilterPersistentCookies1;
        private DevExpress.XtraGrid.Columns.GridColumn colFilterSessionCookies1;
        private DevExpress.XtraGrid.Columns.GridColumn colFilterForeignCookies1;
        private DevExpress.XtraGrid.Columns.GridColumn colFilterTraceLocation1;
        private DevExpress.XtraGrid.Columns.GridColumn colInjectorName1;
        private DevExpress.XtraGrid.Columns.GridColumn colInjectorFilePath1;
        private DevExpress.XtraGrid.Columns.GridColumn colProtocols;
        /// <summary>
        /// The action lookup shared by the application, advanced and port exception views.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueActions;
        /// <summary>
        /// Typed design-time source for the four lookup editors until the constructor assigns the
        /// real lists.
        /// </summary>
        private System.Windows.Forms.BindingSource firewallLookupValueBindingSource;
        /// <summary>
        /// Its display text comes from gvAssignedPolicies_CustomDrawCell rather than from a bound
        /// field.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvAssignedPolicies;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueProtocol;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit luePortDirection;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueAddressType;
        /// <summary>
        /// The rename box; only EnableControls turns it on, and only for templates that are not
        /// built in.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// The detail view under the "IDS" relation, captioned in the Load handler.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvSnortRules;
        private DevExpress.XtraGrid.Columns.GridColumn colEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn colCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colRule;
        private DevExpress.XtraGrid.Columns.GridColumn colPriorityDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colFilePath;

        #endregion
    }
}
