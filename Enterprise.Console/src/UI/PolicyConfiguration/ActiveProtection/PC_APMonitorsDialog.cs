/*
 * Edits, in a modal form, one response action for each of thirteen monitor types held in a
 * MonitorsSettingsXmlData. Assigning MonitorsXmlData caches its List and fills the combos through
 * LoadControlsData, which turns each stored action value into a combo index with SetSelectedIndex.
 * Pressing OK walks the same list, turns each combo index back into an action value with
 * SetActionType, and writes it onto the list entry. It then adds every entry to a new
 * MonitorsSettingsXmlData that replaces the property's value. Cancel leaves the property holding
 * the object that was assigned.
 */
using Enterprise.Arsenal;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Enterprise.Console.UI.PolicyConfiguration.ActiveProtection
{
    /// <summary>
    /// Dialog that edits one response action per monitor type. The caller assigns MonitorsXmlData,
    /// shows the dialog modally and, on OK, reads MonitorsXmlData back as a newly built object.
    /// </summary>
    public class PC_APMonitorsDialog : XtraForm
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose finds it null and only
        /// calls the base implementation.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Holds the object handed back to the caller. It is the assigned one until OK is pressed,
        /// and after that the one rebuilt in btnOK_Click.
        /// </summary>
        private MonitorsSettingsXmlData _monitorsXmlData;

        /// <summary>
        /// Cached reference to the assigned object's List. Loading and saving both iterate it, and
        /// btnOK_Click keeps reading it after _monitorsXmlData has been replaced.
        /// </summary>
        private List<MonitorSettingsXmlData> _monitorsList;

        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        /// <summary>
        /// Each combo edits the action for one monitor type. The pairing is fixed by the matching
        /// switch statements in LoadControlsData and btnOK_Click, not by control order or
        /// declaration.
        /// </summary>
        private ComboBoxEdit cboIESettings;
        private ComboBoxEdit cboIESecurity;
        private LabelControl labelControl4;
        private ComboBoxEdit cboIEPrograms;
        private LabelControl labelControl5;
        private ComboBoxEdit cboShellOptions;
        private LabelControl labelControl6;
        private ComboBoxEdit cboSystemPolicies;
        private LabelControl labelControl7;
        private ComboBoxEdit cboSystemStartup;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private ComboBoxEdit cboWindowsLogon;
        private LabelControl labelControl10;
        private ComboBoxEdit cboInternetHostNames;
        private LabelControl labelControl11;
        private ComboBoxEdit cboContextMenuHandlers;
        private LabelControl labelControl12;
        private ComboBoxEdit cboConfiguration;
        private LabelControl labelControl13;
        private ComboBoxEdit cboActiveXInstallations;
        private LabelControl labelControl14;
        private LabelControl labelControl15;
        private ComboBoxEdit cboTrojans;
        private LabelControl labelControl16;
        private ComboBoxEdit cboRunningPrograms;
        private LabelControl labelControl17;
        /// <summary>
        /// btnCancel closes the form through the DialogResult set in InitializeComponent. btnOK
        /// closes it through btnOK_Click and is also the AcceptButton, so Enter runs the same save.
        /// </summary>
        private SimpleButton btnCancel;
        private SimpleButton btnOK;

        /// <summary>
        /// Read this after the modal call returns. On OK it is the rebuilt object; on Cancel it is
        /// whatever was last assigned.
        /// </summary>
        public MonitorsSettingsXmlData MonitorsXmlData
        {
            get { return this._monitorsXmlData; }
            // A null value throws here, because List is read at once.
            set
            {
                this._monitorsXmlData = value;
                this._monitorsList = this._monitorsXmlData.List;

                // Loading runs on every assignment, so the property must be set after construction
                // and before the dialog is shown. It is skipped in the designer, where no real
                // data exists.
                if (!base.DesignMode)
                    LoadControlsData();
            }
        }

        /// <summary>
        /// Items are added only here, once per instance. All thirteen combos therefore get
        /// identical item lists, and the same index means the same action in each.
        /// </summary>
        public PC_APMonitorsDialog()
        {
            this.InitializeComponent();

            // Each combo gets the same items in enum declaration order, with AskUser, Clean,
            // Disinfect and Ignore left out. SetActionType and SetSelectedIndex assume the
            // remaining items are Quarantine, Allow, Block and Close at indexes 0 to 3. Adding,
            // removing or reordering enum values shifts the indexes and silently saves the wrong
            // action.
            foreach (ActiveProtectionResponseTypesEnum responseType in Enum.GetValues(typeof(ActiveProtectionResponseTypesEnum)))
            {
                // A value that passes this filter is added to all thirteen combos in one step, so
                // no combo can hold a different item at a given index.
                if (responseType != ActiveProtectionResponseTypesEnum.PromptUserForAction
                    && responseType != ActiveProtectionResponseTypesEnum.Clean
                    && responseType != ActiveProtectionResponseTypesEnum.Disinfect
                    && responseType != ActiveProtectionResponseTypesEnum.AllowWithoutNotify)
                {
                    // The shown text comes from the Description extension on the enum value. Only
                    // text is stored in the combo, so selections are read back by index, never by
                    // value.
                    string key = responseType.Description();
                    this.cboIESettings.Properties.Items.Add(key);
                    this.cboIESecurity.Properties.Items.Add(key);
                    this.cboIEPrograms.Properties.Items.Add(key);
                    this.cboSystemStartup.Properties.Items.Add(key);
                    this.cboSystemPolicies.Properties.Items.Add(key);
                    this.cboShellOptions.Properties.Items.Add(key);
                    this.cboWindowsLogon.Properties.Items.Add(key);
                    this.cboActiveXInstallations.Properties.Items.Add(key);
                    this.cboConfiguration.Properties.Items.Add(key);
                    this.cboContextMenuHandlers.Properties.Items.Add(key);
                    this.cboInternetHostNames.Properties.Items.Add(key);
                    this.cboTrojans.Properties.Items.Add(key);
                    this.cboRunningPrograms.Properties.Items.Add(key);
                }
            }
        }

        /// <summary>
        /// The branded icon is applied only at run time, keeping the designer from resolving it.
        /// </summary>
        private void PC_APMonitorsDialog_Load(object sender, EventArgs e)
        {
            if (!base.DesignMode)
                base.Icon = Brand.BrandedIcon;
        }

        /// <summary>
        /// The message and caption come from StringResources, so any wording change belongs in the
        /// resources rather than here.
        /// </summary>
        private void PC_APMonitorsDialog_Shown(object sender, EventArgs e)
        {
            // The warning appears each time the dialog is shown, before the user can edit
            // anything.
            XtraMessageBox.Show(this, StringResources.RES_PC_APMonitorsDialog_DialogText, StringResources.RES_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Turns a combo's selected index into a stored action value. This must mirror
        /// SetSelectedIndex and the item order set up in the constructor.
        /// </summary>
        private int SetActionType(ComboBoxEdit cbo)
        {
            // Example: if the user picked the third item, SelectedIndex is 2 and this returns
            // (int)BlockWithoutNotify, which btnOK_Click stores as that monitor's ActionType.
            switch (cbo.SelectedIndex)
            {
                case 0:
                    return (int)ActiveProtectionResponseTypesEnum.QuarantineWithoutNotify;

                case 1:
                    return (int)ActiveProtectionResponseTypesEnum.AllowWithoutNotify;

                case 2:
                    return (int)ActiveProtectionResponseTypesEnum.BlockWithoutNotify;

                case 3:
                    return (int)ActiveProtectionResponseTypesEnum.Close;

                // Covers index -1, where nothing is selected, and any index beyond the four items.
                // Either case is saved as Quarantine.
                default:
                    return (int)ActiveProtectionResponseTypesEnum.QuarantineWithoutNotify;
            }
        }

        /// <summary>
        /// Reverse of SetActionType: selects the combo item for a stored action value.
        /// </summary>
        private void SetSelectedIndex(ComboBoxEdit cbo, int actionType)
        {
            // Values are compared as plain ints. Example: an ActionType equal to (int)Close
            // selects index 3, the fourth item, while any other integer, including one outside the
            // enum, falls to the default.
            switch (actionType)
            {
                case (int)ActiveProtectionResponseTypesEnum.QuarantineWithoutNotify:
                    cbo.SelectedIndex = 0;
                    break;

                case (int)ActiveProtectionResponseTypesEnum.AllowWithoutNotify:
                    cbo.SelectedIndex = 1;
                    break;

                case (int)ActiveProtectionResponseTypesEnum.BlockWithoutNotify:
                    cbo.SelectedIndex = 2;
                    break;

                case (int)ActiveProtectionResponseTypesEnum.Close:
                    cbo.SelectedIndex = 3;
                    break;

                // A stored action this dialog cannot show, such as AskUser, is displayed as
                // Quarantine. It is then saved as Quarantine if the user presses OK.
                default:
                    cbo.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// The combos are read here and nowhere else, so nothing the user changes reaches any data
        /// until this handler runs.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A new object is built, so the caller's original MonitorsSettingsXmlData is not
            // replaced until OK. The items in _monitorsList are still that object's own entries,
            // though, and are changed in place below.
            this._monitorsXmlData = new MonitorsSettingsXmlData();

            // Iterates the list cached when the property was set, not the new object being built.
            // Entries reach the new object only through the Add call at the end of each pass.
            foreach (MonitorSettingsXmlData monitorItem in this._monitorsList)
            {
                // Type is compared as an int against MonitorTypesEnum casts. This case list must
                // stay the same as the one in LoadControlsData. Otherwise a type would be shown
                // but not saved, or saved from a combo that loading never set.
                switch (monitorItem.Type)
                {
                    // ShellExecuteHooks is edited through cboShellOptions. The control name does
                    // not match the monitor type.
                    case (int)MonitorTypesEnum.IESettings:
                        monitorItem.ActionType = SetActionType(cboIESettings);
                        break;

                    case (int)MonitorTypesEnum.IESecurity:
                        monitorItem.ActionType = SetActionType(cboIESecurity);
                        break;

                    case (int)MonitorTypesEnum.InternetSettings:
                        monitorItem.ActionType = SetActionType(cboIEPrograms);
                        break;

                    case (int)MonitorTypesEnum.SystemStartup:
                        monitorItem.ActionType = SetActionType(cboSystemStartup);
                        break;

                    case (int)MonitorTypesEnum.Policies:
                        monitorItem.ActionType = SetActionType(cboSystemPolicies);
                        break;

                    case (int)MonitorTypesEnum.ShellOptions:
                        monitorItem.ActionType = SetActionType(cboShellOptions);
                        break;

                    case (int)MonitorTypesEnum.WinLogon:
                        monitorItem.ActionType = SetActionType(cboWindowsLogon);
                        break;

                    case (int)MonitorTypesEnum.Installs:
                        monitorItem.ActionType = SetActionType(cboActiveXInstallations);
                        break;

                    case (int)MonitorTypesEnum.IniFileMapping:
                        monitorItem.ActionType = SetActionType(cboConfiguration);
                        break;

                    case (int)MonitorTypesEnum.ContextMenuHandlers:
                        monitorItem.ActionType = SetActionType(cboContextMenuHandlers);
                        break;

                    case (int)MonitorTypesEnum.SystemFiles:
                        monitorItem.ActionType = SetActionType(cboInternetHostNames);
                        break;

                    case (int)MonitorTypesEnum.Trojans:
                        monitorItem.ActionType = SetActionType(cboTrojans);
                        break;

                    case (int)MonitorTypesEnum.Execution:
                        monitorItem.ActionType = SetActionType(cboRunningPrograms);
                        break;
                }

                // Every list item is copied, including types with no combo here; those keep their
                // loaded ActionType. Duplicate types are added once per occurrence.
                this._monitorsXmlData.Add(monitorItem.Type, monitorItem.ActionType);
            }

            // Setting DialogResult closes the modal dialog. Cancel does the same through
            // btnCancel.DialogResult, without rebuilding the data.
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shows each monitor's stored action in its combo. Needs _monitorsList to be set; a null
        /// list throws in the loop.
        /// </summary>
        public void LoadControlsData()
        {
            // Every combo starts at Quarantine, so a monitor type missing from the list shows and
            // saves Quarantine rather than staying blank.
            this.cboIESettings.SelectedIndex = 0;
            this.cboIESecurity.SelectedIndex = 0;
            this.cboIEPrograms.SelectedIndex = 0;
            this.cboSystemStartup.SelectedIndex = 0;
            this.cboSystemPolicies.SelectedIndex = 0;
            this.cboShellOptions.SelectedIndex = 0;
            this.cboWindowsLogon.SelectedIndex = 0;
            this.cboActiveXInstallations.SelectedIndex = 0;
            this.cboConfiguration.SelectedIndex = 0;
            this.cboContextMenuHandlers.SelectedIndex = 0;
            this.cboInternetHostNames.SelectedIndex = 0;
            this.cboTrojans.SelectedIndex = 0;
            this.cboRunningPrograms.SelectedIndex = 0;

            // If a type appears more than once, the last entry decides the selection.
            foreach (MonitorSettingsXmlData monitorItem in this._monitorsList)
            {
                // Uses the same type-to-combo pairing as btnOK_Click. Because the resets above run
                // first, calling this method again reloads the combos from _monitorsList instead
                // of leaving earlier selections behind.
                switch (monitorItem.Type)
                {
                    case (int)MonitorTypesEnum.IESettings:
                        SetSelectedIndex(cboIESettings, monitorItem.ActionType);
                        break;

                    case (int)MonitorTypesEnum.IESecurity:
                        SetSelectedIndex(cboIESecurity, monitorItem.ActionType);
                        break;

                    case (int)MonitorTypesEnum.InternetSettings:
                        SetSelectedIndex(cboIEPrograms, monitorItem.ActionType);
                        break;

                    case (int)MonitorTypesEnum.SystemStartup:
                        SetSelectedIndex(cboSystemStartup, monitorItem.ActionType);
                        break;

                    case (int)MonitorTypesEnum.Policies:
                        SetSelectedIndex(cboSystemPolicies, monitorItem.ActionType);
                        break;

                    case (int)MonitorTypesEnum.ShellOptions:
                        SetSelectedIndex(cboShellOptions, monitorItem.ActionType);
                        break;

                    case (int)MonitorTypesEnum.WinLogon:
                        SetSelectedIndex(cboWindowsLogon, monitorItem.ActionType);
                        break;

                    case (int)MonitorTypesEnum.Installs:
                        SetSelectedIndex(cboActiveXInstallations, monitorItem.ActionType);
                        break;

                    case (int)MonitorTypesEnum.IniFileMapping:
                        SetSelectedIndex(cboConfiguration, monitorItem.ActionType);
                        break;

                    case (int)MonitorTypesEnum.ContextMenuHandlers:
                        SetSelectedIndex(cboContextMenuHandlers, monitorItem.ActionType);
                        break;

                    case (int)MonitorTypesEnum.SystemFiles:
                        SetSelectedIndex(cboInternetHostNames, monitorItem.ActionType);
                        break;

                    case (int)MonitorTypesEnum.Trojans:
                        SetSelectedIndex(cboTrojans, monitorItem.ActionType);
                        break;

                    case (int)MonitorTypesEnum.Execution:
                        SetSelectedIndex(cboRunningPrograms, monitorItem.ActionType);
                        break;
                }
            }
        }

        /// <summary>
        /// Runs when the form is disposed. Disposing the form also disposes the controls added to
        /// its Controls collection through the base implementation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created, since the designer may leave it
            // null.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Text, positions and editor buttons are read from the form's resource
        /// file, so visible wording lives there and not in code. Each combo uses DisableTextEditor,
        /// so the user can only pick a listed item and cannot type free text. BeginInit and EndInit
        /// bracket the property setup of every combo. ControlBox is off, so the title bar shows no
        /// close button, and Escape reaches btnCancel through CancelButton. The Load, Shown and
        /// btnOK Click handlers are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_APMonitorsDialog));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboIESettings = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboIESecurity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cboIEPrograms = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cboShellOptions = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cboSystemPolicies = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cboSystemStartup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.cboWindowsLogon = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.cboInternetHostNames = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.cboContextMenuHandlers = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.cboConfiguration = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.cboActiveXInstallations = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.cboTrojans = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.cboRunningPrograms = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cboIESettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboIESecurity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboIEPrograms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShellOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSystemPolicies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSystemStartup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWindowsLogon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInternetHostNames.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContextMenuHandlers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConfiguration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboActiveXInstallations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrojans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRunningPrograms.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.Name = "labelControl1";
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
            // cboIESettings
            // 
            resources.ApplyResources(this.cboIESettings, "cboIESettings");
            this.cboIESettings.Name = "cboIESettings";
            this.cboIESettings.Properties.AccessibleDescription = resources.GetString("cboIESettings.Properties.AccessibleDescription");
            this.cboIESettings.Properties.AccessibleName = resources.GetString("cboIESettings.Properties.AccessibleName");
            this.cboIESettings.Properties.AutoHeight = ((bool)(resources.GetObject("cboIESettings.Properties.AutoHeight")));
            this.cboIESettings.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboIESettings.Properties.Buttons"))))});
            this.cboIESettings.Properties.NullValuePrompt = resources.GetString("cboIESettings.Properties.NullValuePrompt");
            this.cboIESettings.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboIESettings.Properties.NullValuePromptShowForEmptyValue")));
            this.cboIESettings.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cboIESecurity
            // 
            resources.ApplyResources(this.cboIESecurity, "cboIESecurity");
            this.cboIESecurity.Name = "cboIESecurity";
            this.cboIESecurity.Properties.AccessibleDescription = resources.GetString("cboIESecurity.Properties.AccessibleDescription");
            this.cboIESecurity.Properties.AccessibleName = resources.GetString("cboIESecurity.Properties.AccessibleName");
            this.cboIESecurity.Properties.AutoHeight = ((bool)(resources.GetObject("cboIESecurity.Properties.AutoHeight")));
            this.cboIESecurity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboIESecurity.Properties.Buttons"))))});
            this.cboIESecurity.Properties.NullValuePrompt = resources.GetString("cboIESecurity.Properties.NullValuePrompt");
            this.cboIESecurity.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboIESecurity.Properties.NullValuePromptShowForEmptyValue")));
            this.cboIESecurity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // cboIEPrograms
            // 
            resources.ApplyResources(this.cboIEPrograms, "cboIEPrograms");
            this.cboIEPrograms.Name = "cboIEPrograms";
            this.cboIEPrograms.Properties.AccessibleDescription = resources.GetString("cboIEPrograms.Properties.AccessibleDescription");
            this.cboIEPrograms.Properties.AccessibleName = resources.GetString("cboIEPrograms.Properties.AccessibleName");
            this.cboIEPrograms.Properties.AutoHeight = ((bool)(resources.GetObject("cboIEPrograms.Properties.AutoHeight")));
            this.cboIEPrograms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboIEPrograms.Properties.Buttons"))))});
            this.cboIEPrograms.Properties.NullValuePrompt = resources.GetString("cboIEPrograms.Properties.NullValuePrompt");
            this.cboIEPrograms.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboIEPrograms.Properties.NullValuePromptShowForEmptyValue")));
            this.cboIEPrograms.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // cboShellOptions
            // 
            resources.ApplyResources(this.cboShellOptions, "cboShellOptions");
            this.cboShellOptions.Name = "cboShellOptions";
            this.cboShellOptions.Properties.AccessibleDescription = resources.GetString("cboShellOptions.Properties.AccessibleDescription");
            this.cboShellOptions.Properties.AccessibleName = resources.GetString("cboShellOptions.Properties.AccessibleName");
            this.cboShellOptions.Properties.AutoHeight = ((bool)(resources.GetObject("cboShellOptions.Properties.AutoHeight")));
            this.cboShellOptions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboShellOptions.Properties.Buttons"))))});
            this.cboShellOptions.Properties.NullValuePrompt = resources.GetString("cboShellOptions.Properties.NullValuePrompt");
            this.cboShellOptions.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboShellOptions.Properties.NullValuePromptShowForEmptyValue")));
            this.cboShellOptions.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // cboSystemPolicies
            // 
            resources.ApplyResources(this.cboSystemPolicies, "cboSystemPolicies");
            this.cboSystemPolicies.Name = "cboSystemPolicies";
            this.cboSystemPolicies.Properties.AccessibleDescription = resources.GetString("cboSystemPolicies.Properties.AccessibleDescription");
            this.cboSystemPolicies.Properties.AccessibleName = resources.GetString("cboSystemPolicies.Properties.AccessibleName");
            this.cboSystemPolicies.Properties.AutoHeight = ((bool)(resources.GetObject("cboSystemPolicies.Properties.AutoHeight")));
            this.cboSystemPolicies.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSystemPolicies.Properties.Buttons"))))});
            this.cboSystemPolicies.Properties.NullValuePrompt = resources.GetString("cboSystemPolicies.Properties.NullValuePrompt");
            this.cboSystemPolicies.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboSystemPolicies.Properties.NullValuePromptShowForEmptyValue")));
            this.cboSystemPolicies.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // cboSystemStartup
            // 
            resources.ApplyResources(this.cboSystemStartup, "cboSystemStartup");
            this.cboSystemStartup.Name = "cboSystemStartup";
            this.cboSystemStartup.Properties.AccessibleDescription = resources.GetString("cboSystemStartup.Properties.AccessibleDescription");
            this.cboSystemStartup.Properties.AccessibleName = resources.GetString("cboSystemStartup.Properties.AccessibleName");
            this.cboSystemStartup.Properties.AutoHeight = ((bool)(resources.GetObject("cboSystemStartup.Properties.AutoHeight")));
            this.cboSystemStartup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSystemStartup.Properties.Buttons"))))});
            this.cboSystemStartup.Properties.NullValuePrompt = resources.GetString("cboSystemStartup.Properties.NullValuePrompt");
            this.cboSystemStartup.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboSystemStartup.Properties.NullValuePromptShowForEmptyValue")));
            this.cboSystemStartup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // cboWindowsLogon
            // 
            resources.ApplyResources(this.cboWindowsLogon, "cboWindowsLogon");
            this.cboWindowsLogon.Name = "cboWindowsLogon";
            this.cboWindowsLogon.Properties.AccessibleDescription = resources.GetString("cboWindowsLogon.Properties.AccessibleDescription");
            this.cboWindowsLogon.Properties.AccessibleName = resources.GetString("cboWindowsLogon.Properties.AccessibleName");
            this.cboWindowsLogon.Properties.AutoHeight = ((bool)(resources.GetObject("cboWindowsLogon.Properties.AutoHeight")));
            this.cboWindowsLogon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboWindowsLogon.Properties.Buttons"))))});
            this.cboWindowsLogon.Properties.NullValuePrompt = resources.GetString("cboWindowsLogon.Properties.NullValuePrompt");
            this.cboWindowsLogon.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboWindowsLogon.Properties.NullValuePromptShowForEmptyValue")));
            this.cboWindowsLogon.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // cboInternetHostNames
            // 
            resources.ApplyResources(this.cboInternetHostNames, "cboInternetHostNames");
            this.cboInternetHostNames.Name = "cboInternetHostNames";
            this.cboInternetHostNames.Properties.AccessibleDescription = resources.GetString("cboInternetHostNames.Properties.AccessibleDescription");
            this.cboInternetHostNames.Properties.AccessibleName = resources.GetString("cboInternetHostNames.Properties.AccessibleName");
            this.cboInternetHostNames.Properties.AutoHeight = ((bool)(resources.GetObject("cboInternetHostNames.Properties.AutoHeight")));
            this.cboInternetHostNames.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboInternetHostNames.Properties.Buttons"))))});
            this.cboInternetHostNames.Properties.NullValuePrompt = resources.GetString("cboInternetHostNames.Properties.NullValuePrompt");
            this.cboInternetHostNames.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboInternetHostNames.Properties.NullValuePromptShowForEmptyValue")));
            this.cboInternetHostNames.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // cboContextMenuHandlers
            // 
            resources.ApplyResources(this.cboContextMenuHandlers, "cboContextMenuHandlers");
            this.cboContextMenuHandlers.Name = "cboContextMenuHandlers";
            this.cboContextMenuHandlers.Properties.AccessibleDescription = resources.GetString("cboContextMenuHandlers.Properties.AccessibleDescription");
            this.cboContextMenuHandlers.Properties.AccessibleName = resources.GetString("cboContextMenuHandlers.Properties.AccessibleName");
            this.cboContextMenuHandlers.Properties.AutoHeight = ((bool)(resources.GetObject("cboContextMenuHandlers.Properties.AutoHeight")));
            this.cboContextMenuHandlers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboContextMenuHandlers.Properties.Buttons"))))});
            this.cboContextMenuHandlers.Properties.NullValuePrompt = resources.GetString("cboContextMenuHandlers.Properties.NullValuePrompt");
            this.cboContextMenuHandlers.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboContextMenuHandlers.Properties.NullValuePromptShowForEmptyValue")));
            this.cboContextMenuHandlers.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // cboConfiguration
            // 
            resources.ApplyResources(this.cboConfiguration, "cboConfiguration");
            this.cboConfiguration.Name = "cboConfiguration";
            this.cboConfiguration.Properties.AccessibleDescription = resources.GetString("cboConfiguration.Properties.AccessibleDescription");
            this.cboConfiguration.Properties.AccessibleName = resources.GetString("cboConfiguration.Properties.AccessibleName");
            this.cboConfiguration.Properties.AutoHeight = ((bool)(resources.GetObject("cboConfiguration.Properties.AutoHeight")));
            this.cboConfiguration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboConfiguration.Properties.Buttons"))))});
            this.cboConfiguration.Properties.NullValuePrompt = resources.GetString("cboConfiguration.Properties.NullValuePrompt");
            this.cboConfiguration.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboConfiguration.Properties.NullValuePromptShowForEmptyValue")));
            this.cboConfiguration.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // cboActiveXInstallations
            // 
            resources.ApplyResources(this.cboActiveXInstallations, "cboActiveXInstallations");
            this.cboActiveXInstallations.Name = "cboActiveXInstallations";
            this.cboActiveXInstallations.Properties.AccessibleDescription = resources.GetString("cboActiveXInstallations.Properties.AccessibleDescription");
            this.cboActiveXInstallations.Properties.AccessibleName = resources.GetString("cboActiveXInstallations.Properties.AccessibleName");
            this.cboActiveXInstallations.Properties.AutoHeight = ((bool)(resources.GetObject("cboActiveXInstallations.Properties.AutoHeight")));
            this.cboActiveXInstallations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboActiveXInstallations.Properties.Buttons"))))});
            this.cboActiveXInstallations.Properties.NullValuePrompt = resources.GetString("cboActiveXInstallations.Properties.NullValuePrompt");
            this.cboActiveXInstallations.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboActiveXInstallations.Properties.NullValuePromptShowForEmptyValue")));
            this.cboActiveXInstallations.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // cboTrojans
            // 
            resources.ApplyResources(this.cboTrojans, "cboTrojans");
            this.cboTrojans.Name = "cboTrojans";
            this.cboTrojans.Properties.AccessibleDescription = resources.GetString("cboTrojans.Properties.AccessibleDescription");
            this.cboTrojans.Properties.AccessibleName = resources.GetString("cboTrojans.Properties.AccessibleName");
            this.cboTrojans.Properties.AutoHeight = ((bool)(resources.GetObject("cboTrojans.Properties.AutoHeight")));
            this.cboTrojans.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboTrojans.Properties.Buttons"))))});
            this.cboTrojans.Properties.NullValuePrompt = resources.GetString("cboTrojans.Properties.NullValuePrompt");
            this.cboTrojans.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboTrojans.Properties.NullValuePromptShowForEmptyValue")));
            this.cboTrojans.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // cboRunningPrograms
            // 
            resources.ApplyResources(this.cboRunningPrograms, "cboRunningPrograms");
            this.cboRunningPrograms.Name = "cboRunningPrograms";
            this.cboRunningPrograms.Properties.AccessibleDescription = resources.GetString("cboRunningPrograms.Properties.AccessibleDescription");
            this.cboRunningPrograms.Properties.AccessibleName = resources.GetString("cboRunningPrograms.Properties.AccessibleName");
            this.cboRunningPrograms.Properties.AutoHeight = ((bool)(resources.GetObject("cboRunningPrograms.Properties.AutoHeight")));
            this.cboRunningPrograms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboRunningPrograms.Properties.Buttons"))))});
            this.cboRunningPrograms.Properties.NullValuePrompt = resources.GetString("cboRunningPrograms.Properties.NullValuePrompt");
            this.cboRunningPrograms.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cboRunningPrograms.Properties.NullValuePromptShowForEmptyValue")));
            this.cboRunningPrograms.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // PC_APMonitorsDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cboRunningPrograms);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.cboTrojans);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.cboInternetHostNames);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.cboContextMenuHandlers);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.cboConfiguration);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.cboActiveXInstallations);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.cboWindowsLogon);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.cboShellOptions);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.cboSystemPolicies);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.cboSystemStartup);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.cboIEPrograms);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.cboIESecurity);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.cboIESettings);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PC_APMonitorsDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PC_APMonitorsDialog_Load);
            this.Shown += new System.EventHandler(this.PC_APMonitorsDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.cboIESettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboIESecurity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboIEPrograms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShellOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSystemPolicies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSystemStartup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWindowsLogon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInternetHostNames.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContextMenuHandlers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConfiguration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboActiveXInstallations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTrojans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRunningPrograms.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
