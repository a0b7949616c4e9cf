/*
 * Edits the passcode rules of a mobile device policy. Checkboxes turn each rule on, and spin
 * editors hold the rule's number. LoadPolicyValues copies the PasswordPolicyXml of _localPolicy
 * into the controls, then calls EnableControls, which arranges and relabels the controls for
 * Android or iOS policies. SavePolicyValues writes the controls back into that same _localPolicy
 * object, and IsDirty compares the controls with _currentPolicy. Both read the spin editors' text
 * through Parse, which keeps the stored number when the text is empty or not an integer.
 */
#region

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Help;
using Enterprise.Arsenal.Policy;
using Enterprise.Arsenal.Policy.MobilePolicy;
using Enterprise.Arsenal.Data;

#endregion

namespace Enterprise.Console.UI.PolicyConfiguration
{
    /// <summary>
    /// Displays policy settings for devices (Currently focued on android and iOS policy controls)
    /// </summary>
    public class PC_DevicePasscode : PC_BasePolicyControl
    {
        #region Designer variables
        /// <summary>
        /// Holds designer components and is disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit cbRequirePasscode;
        /// <summary>
        /// Hidden by EnableControls for Android policies and shown again for iOS policies.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbAllowSimplePasscode;
        private DevExpress.XtraEditors.CheckEdit cbRequireAlphanumeric;
        /// <summary>
        /// Each of these four checkboxes pairs with the spin editor of the same topic below it;
        /// loading, saving and dirty checks handle each pair together.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbMinPasscodeLength;
        private DevExpress.XtraEditors.CheckEdit cbMinNonAlphanumericCharacters;
        private DevExpress.XtraEditors.CheckEdit cbMaxPasscodeAge;
        private DevExpress.XtraEditors.CheckEdit cbMaxFailedAttemptsBeforeWipe;
        /// <summary>
        /// The designer limits this spin editor to whole numbers from 4 to 16; its Text is read
        /// back through Parse.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtMinPasscodeLength;
        /// <summary>
        /// The designer limits this spin editor to whole numbers from 1 to 4.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtMinNonAlphanumericCharacters;
        /// <summary>
        /// The designer limits this spin editor to whole numbers from 1 to 730.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtMaxPasscodeAge;
        /// <summary>
        /// The designer limits this spin editor to whole numbers from 1 to 30.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtMaxFailedAttemptsBeforeWipe;
        #endregion
        #region Constructors

        /// <summary>
        /// Returns the same help topic for Android and iOS policies.
        /// </summary>
        public override HelpTopicEnum HelpTopic
        {
            get { return HelpTopicEnum.HELP_POLICY_IOS_DEVICEPASSCODE_SETTINGS; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PC_DevicePasscode"/> class. (Mobile)
        /// </summary>
        public PC_DevicePasscode()
        {
            // InitializeComponent must run first because it creates every control that the rest of
            // the class uses.
            InitializeComponent();
            lblPageTitle.Text = StringResources.RES_PC_iOSDevicePasscode_PageTitle;
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Handles the Load event of the PC_iOSPolicySettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PC_iOSPolicySettings_Load(object sender, EventArgs e)
        {
            // The image is assigned only at run time, never while the control is shown in the
            // designer.
            if (!DesignMode)
            {
                this.pb32x32.Image = Brand.iOSDevicePasscode32;               
            }

        }
        #endregion
        #region Base Overrides

        /// <summary>
        /// Load policy values into the User Control
        /// </summary>
        public override void LoadPolicyValues()
        {
            // Checkboxes take booleans directly, while numbers are written into the spin editors
            // as text, which Parse turns back into integers.
            cbRequirePasscode.Checked = _localPolicy.MobileDeviceManagement.PasswordPolicyXml.forcePIN;
            cbAllowSimplePasscode.Checked = _localPolicy.MobileDeviceManagement.PasswordPolicyXml.allowSimplePolicy;

            cbRequireAlphanumeric.Checked = _localPolicy.MobileDeviceManagement.PasswordPolicyXml.requireAlphanumericPolicy;

            cbMinPasscodeLength.Checked = _localPolicy.MobileDeviceManagement.PasswordPolicyXml.EnableMinPasscodeLength;
            txtMinPasscodeLength.Text = _localPolicy.MobileDeviceManagement.PasswordPolicyXml.minLengthPolicy.ToString();

            cbMinNonAlphanumericCharacters.Checked = _localPolicy.MobileDeviceManagement.PasswordPolicyXml.EnableMinNonAlphanumericChars;
            txtMinNonAlphanumericCharacters.Text = _localPolicy.MobileDeviceManagement.PasswordPolicyXml.minComplexCharsPolicy.ToString();

            cbMaxPasscodeAge.Checked = _localPolicy.MobileDeviceManagement.PasswordPolicyXml.EnableMaxPasscodeAgeInDays;
            txtMaxPasscodeAge.Text = _localPolicy.MobileDeviceManagement.PasswordPolicyXml.maxPINAgeInDaysPolicy.ToString();

            cbMaxFailedAttemptsBeforeWipe.Checked = _localPolicy.MobileDeviceManagement.PasswordPolicyXml.EnableMaxFailedAttempts;
            txtMaxFailedAttemptsBeforeWipe.Text = _localPolicy.MobileDeviceManagement.PasswordPolicyXml.maxFailedAttemptsPolicy.ToString();

            // Runs after the values are set, so each load also reapplies the layout and captions
            // for _currentPolicy's type.
            EnableControls();
        }

        /// <summary>
        /// Save policy values from the user control to the in memory policy object (OnSave action is accepted)
        /// </summary>
        public override void SavePolicyValues()
        {
            // The base save runs before this control writes its own fields.
            base.SavePolicyValues();

            _localPolicy.MobileDeviceManagement.PasswordPolicyXml.forcePIN = cbRequirePasscode.Checked;
            // On Android this checkbox is hidden, but the value loaded earlier is still written
            // back unchanged.
            _localPolicy.MobileDeviceManagement.PasswordPolicyXml.allowSimplePolicy = cbAllowSimplePasscode.Checked;
            _localPolicy.MobileDeviceManagement.PasswordPolicyXml.requireAlphanumericPolicy = cbRequireAlphanumeric.Checked;
            _localPolicy.MobileDeviceManagement.PasswordPolicyXml.EnableMinPasscodeLength = cbMinPasscodeLength.Checked;
            // Parse falls back to the stored value. With 6 stored, the text "8" saves 8, while ""
            // or "abc" keeps 6.
            _localPolicy.MobileDeviceManagement.PasswordPolicyXml.minLengthPolicy = Parse(_localPolicy.MobileDeviceManagement.PasswordPolicyXml.minLengthPolicy, txtMinPasscodeLength.Text);
            _localPolicy.MobileDeviceManagement.PasswordPolicyXml.EnableMinNonAlphanumericChars = cbMinNonAlphanumericCharacters.Checked;
            _localPolicy.MobileDeviceManagement.PasswordPolicyXml.minComplexCharsPolicy = Parse(_localPolicy.MobileDeviceManagement.PasswordPolicyXml.minComplexCharsPolicy, txtMinNonAlphanumericCharacters.Text);
            _localPolicy.MobileDeviceManagement.PasswordPolicyXml.EnableMaxPasscodeAgeInDays = cbMaxPasscodeAge.Checked;
            _localPolicy.MobileDeviceManagement.PasswordPolicyXml.maxPINAgeInDaysPolicy = Parse(_localPolicy.MobileDeviceManagement.PasswordPolicyXml.maxPINAgeInDaysPolicy, txtMaxPasscodeAge.Text);
            _localPolicy.MobileDeviceManagement.PasswordPolicyXml.EnableMaxFailedAttempts = cbMaxFailedAttemptsBeforeWipe.Checked;
            _localPolicy.MobileDeviceManagement.PasswordPolicyXml.maxFailedAttemptsPolicy = Parse(_localPolicy.MobileDeviceManagement.PasswordPolicyXml.maxFailedAttemptsPolicy, txtMaxFailedAttemptsBeforeWipe.Text);
        }

        /// <summary>
        /// Enable/Disable controls based on the state of certain controls
        /// </summary>
        public override void EnableControls()
        {
            // The base class logic runs first, then the policy type decides the placement.
            base.EnableControls();

            // Android placement of controls compared to iOS (removing the Simple Passcode control and moving the other controls up)
            if (_currentPolicy.PolicyType == (int)PolicyTypeEnum.Android)
            {
                // For Android, the simple passcode checkbox is hidden and each later control moves
                // up by one row. For example, cbRequireAlphanumeric moves from 107 to 82, with
                // rows about 25 pixels apart (82, 107, 132, 157, 183 and so on).
                cbAllowSimplePasscode.Visible = false;
                cbRequireAlphanumeric.Location = new Point(cbRequireAlphanumeric.Location.X, 82);
                cbMinPasscodeLength.Location = new Point(cbMinPasscodeLength.Location.X, 107);
                txtMinPasscodeLength.Location = new Point(txtMinPasscodeLength.Location.X, 132);
                cbMinNonAlphanumericCharacters.Location = new Point(cbMinNonAlphanumericCharacters.Location.X, 157);
                txtMinNonAlphanumericCharacters.Location = new Point(txtMinNonAlphanumericCharacters.Location.X, 183);
                cbMaxPasscodeAge.Location = new Point(cbMaxPasscodeAge.Location.X, 208);
                txtMaxPasscodeAge.Location = new Point(txtMaxPasscodeAge.Location.X, 234);
                cbMaxFailedAttemptsBeforeWipe.Location = new Point(cbMaxFailedAttemptsBeforeWipe.Location.X, 259);
                txtMaxFailedAttemptsBeforeWipe.Location = new Point(txtMaxFailedAttemptsBeforeWipe.Location.X, 285);
                // Android uses its own captions for these two checkboxes; the iOS branch sets them
                // back.
                cbMinNonAlphanumericCharacters.Text = StringResources.PC_DevicePasscode_MinNonAlphaNumeric_AndroidText;
                cbMaxPasscodeAge.Text = StringResources.PC_DevicePasscode_MaxPasscodeAge_AndroidText;
            }
            else if (_currentPolicy.PolicyType == (int)PolicyTypeEnum.iOS)
            {
                // For iOS, the checkbox is shown and each control returns one row lower, ending
                // with the last spin editor at 310. A policy type that is neither Android nor iOS
                // leaves positions and captions as they were.
                cbAllowSimplePasscode.Visible = true;
                cbRequireAlphanumeric.Location = new Point(cbRequireAlphanumeric.Location.X, 107);
                cbMinPasscodeLength.Location = new Point(cbMinPasscodeLength.Location.X, 132);
                txtMinPasscodeLength.Location = new Point(txtMinPasscodeLength.Location.X, 157);
                cbMinNonAlphanumericCharacters.Location = new Point(cbMinNonAlphanumericCharacters.Location.X, 183);
                txtMinNonAlphanumericCharacters.Location = new Point(txtMinNonAlphanumericCharacters.Location.X, 208);
                cbMaxPasscodeAge.Location = new Point(cbMaxPasscodeAge.Location.X, 234);
                txtMaxPasscodeAge.Location = new Point(txtMaxPasscodeAge.Location.X, 259);
                cbMaxFailedAttemptsBeforeWipe.Location = new Point(cbMaxFailedAttemptsBeforeWipe.Location.X, 285);
                txtMaxFailedAttemptsBeforeWipe.Location = new Point(txtMaxFailedAttemptsBeforeWipe.Location.X, 310);
                cbMinNonAlphanumericCharacters.Text = StringResources.PC_DevicePasscode_MinNonAlphaNumeric_iOSText;
                cbMaxPasscodeAge.Text = StringResources.PC_DevicePasscode_MaxPasscodeAge_iOSText;
            }
        }

        /// <summary>
        /// Look at the current state of the UI Controls and compare them to the policy object.
        /// When the changes are different return true.
        /// </summary>
        /// <returns></returns>
        public override bool IsDirty()
        {
            // Reads _currentPolicy's password policy; when it is null, the method returns false
            // without looking at any control.
            var data = _currentPolicy.MobileDeviceManagement.PasswordPolicyXml;

            // Any single differing field makes the result true, and evaluation stops at the first
            // one. Each spin editor is parsed with the stored value as fallback, so unreadable
            // text counts as unchanged: with 30 stored and text "", Parse gives 30 and nothing is
            // dirty.
            return data != null &&
                 (data.forcePIN != cbRequirePasscode.Checked ||
                  data.allowSimplePolicy != cbAllowSimplePasscode.Checked ||
                                               data.minLengthPolicy != Parse(data.minLengthPolicy, txtMinPasscodeLength.Text) ||
                                               data.EnableMinPasscodeLength != cbMinPasscodeLength.Checked ||
                                               data.EnableMinNonAlphanumericChars != cbMinNonAlphanumericCharacters.Checked ||
                                               data.maxPINAgeInDaysPolicy != Parse(data.maxPINAgeInDaysPolicy, txtMaxPasscodeAge.Text) ||
                                               data.requireAlphanumericPolicy != cbRequireAlphanumeric.Checked ||
                                               data.minComplexCharsPolicy != Parse(data.minComplexCharsPolicy, txtMinNonAlphanumericCharacters.Text) ||
                                               data.EnableMaxPasscodeAgeInDays != cbMaxPasscodeAge.Checked ||
                                               data.EnableMaxFailedAttempts != cbMaxFailedAttemptsBeforeWipe.Checked ||
                                               data.maxFailedAttemptsPolicy != Parse(data.maxFailedAttemptsPolicy, txtMaxFailedAttemptsBeforeWipe.Text)
                 );
        }

        /// <summary>
        /// Turns the input text into an int, or returns original when that fails, so callers never
        /// get an exception or a zero from bad text.
        /// </summary>
        private int Parse(int original, string input)
        {
            // Null and empty input skip parsing and go straight to the fallback.
            if (!string.IsNullOrEmpty(input))
            {
                // The preset is overwritten by TryParse, which sets result to 0 on failure; only
                // the final return of original keeps the old value.
                int result = original;
                // Only text that fits an int succeeds; "12" gives 12, while "1.5" or a number
                // beyond the int range falls through.
                if (int.TryParse(input, out result))
                {
                    return result;
                }
            }

            // Default to the same if it is invalid.
            return original;
        }
        #endregion
        #region Designer Dispose / Initialize

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; base.Dispose runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_DevicePasscode));
            this.cbRequirePasscode = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowSimplePasscode = new DevExpress.XtraEditors.CheckEdit();
            this.cbRequireAlphanumeric = new DevExpress.XtraEditors.CheckEdit();
            this.cbMinPasscodeLength = new DevExpress.XtraEditors.CheckEdit();
            this.cbMinNonAlphanumericCharacters = new DevExpress.XtraEditors.CheckEdit();
            this.cbMaxPasscodeAge = new DevExpress.XtraEditors.CheckEdit();
            this.cbMaxFailedAttemptsBeforeWipe = new DevExpress.XtraEditors.CheckEdit();
            this.txtMinPasscodeLength = new DevExpress.XtraEditors.SpinEdit();
            this.txtMinNonAlphanumericCharacters = new DevExpress.XtraEditors.SpinEdit();
            this.txtMaxPasscodeAge = new DevExpress.XtraEditors.SpinEdit();
            this.txtMaxFailedAttemptsBeforeWipe = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRequirePasscode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowSimplePasscode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRequireAlphanumeric.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMinPasscodeLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMinNonAlphanumericCharacters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMaxPasscodeAge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMaxFailedAttemptsBeforeWipe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinPasscodeLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinNonAlphanumericCharacters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxPasscodeAge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxFailedAttemptsBeforeWipe.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pb32x32
            // 
            this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
            // 
            // cbRequirePasscode
            // 
            resources.ApplyResources(this.cbRequirePasscode, "cbRequirePasscode");
            this.cbRequirePasscode.Name = "cbRequirePasscode";
            this.cbRequirePasscode.Properties.AutoWidth = true;
            this.cbRequirePasscode.Properties.Caption = resources.GetString("cbRequirePasscode.Properties.Caption");
            // 
            // cbAllowSimplePasscode
            // 
            resources.ApplyResources(this.cbAllowSimplePasscode, "cbAllowSimplePasscode");
            this.cbAllowSimplePasscode.Name = "cbAllowSimplePasscode";
            this.cbAllowSimplePasscode.Properties.AutoWidth = true;
            this.cbAllowSimplePasscode.Properties.Caption = resources.GetString("cbAllowSimplePasscode.Properties.Caption");
            // 
            // cbRequireAlphanumeric
            // 
            resources.ApplyResources(this.cbRequireAlphanumeric, "cbRequireAlphanumeric");
            this.cbRequireAlphanumeric.Name = "cbRequireAlphanumeric";
            this.cbRequireAlphanumeric.Properties.AutoWidth = true;
            this.cbRequireAlphanumeric.Properties.Caption = resources.GetString("cbRequireAlphanumeric.Properties.Caption");
            // 
            // cbMinPasscodeLength
            // 
            resources.ApplyResources(this.cbMinPasscodeLength, "cbMinPasscodeLength");
            this.cbMinPasscodeLength.Name = "cbMinPasscodeLength";
            this.cbMinPasscodeLength.Properties.AutoWidth = true;
            this.cbMinPasscodeLength.Properties.Caption = resources.GetString("cbMinPasscodeLength.Properties.Caption");
            // 
            // cbMinNonAlphanumericCharacters
            // 
            resources.ApplyResources(this.cbMinNonAlphanumericCharacters, "cbMinNonAlphanumericCharacters");
            this.cbMinNonAlphanumericCharacters.Name = "cbMinNonAlphanumericCharacters";
            this.cbMinNonAlphanumericCharacters.Properties.AutoWidth = true;
            this.cbMinNonAlphanumericCharacters.Properties.Caption = resources.GetString("cbMinNonAlphanumericCharacters.Properties.Caption");
            // 
            // cbMaxPasscodeAge
            // 
            resources.ApplyResources(this.cbMaxPasscodeAge, "cbMaxPasscodeAge");
            this.cbMaxPasscodeAge.Name = "cbMaxPasscodeAge";
            this.cbMaxPasscodeAge.Properties.AutoWidth = true;
            this.cbMaxPasscodeAge.Properties.Caption = resources.GetString("cbMaxPasscodeAge.Properties.Caption");
            // 
            // cbMaxFailedAttemptsBeforeWipe
            // 
            resources.ApplyResources(this.cbMaxFailedAttemptsBeforeWipe, "cbMaxFailedAttemptsBeforeWipe");
            this.cbMaxFailedAttemptsBeforeWipe.Name = "cbMaxFailedAttemptsBeforeWipe";
            this.cbMaxFailedAttemptsBeforeWipe.Properties.AutoWidth = true;
            this.cbMaxFailedAttemptsBeforeWipe.Properties.Caption = resources.GetString("cbMaxFailedAttemptsBeforeWipe.Properties.Caption");
            // 
            // txtMinPasscodeLength
            // 
            resources.ApplyResources(this.txtMinPasscodeLength, "txtMinPasscodeLength");
            this.txtMinPasscodeLength.Name = "txtMinPasscodeLength";
            this.txtMinPasscodeLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMinPasscodeLength.Properties.IsFloatValue = false;
            this.txtMinPasscodeLength.Properties.Mask.EditMask = resources.GetString("txtMinPasscodeLength.Properties.Mask.EditMask");
            this.txtMinPasscodeLength.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMinPasscodeLength.Properties.Mask.MaskType")));
            this.txtMinPasscodeLength.Properties.MaxValue = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.txtMinPasscodeLength.Properties.MinValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.txtMinPasscodeLength.Properties.NullValuePrompt = resources.GetString("txtMinPasscodeLength.Properties.NullValuePrompt");
            // 
            // txtMinNonAlphanumericCharacters
            // 
            resources.ApplyResources(this.txtMinNonAlphanumericCharacters, "txtMinNonAlphanumericCharacters");
            this.txtMinNonAlphanumericCharacters.Name = "txtMinNonAlphanumericCharacters";
            this.txtMinNonAlphanumericCharacters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMinNonAlphanumericCharacters.Properties.IsFloatValue = false;
            this.txtMinNonAlphanumericCharacters.Properties.Mask.EditMask = resources.GetString("txtMinNonAlphanumericCharacters.Properties.Mask.EditMask");
            this.txtMinNonAlphanumericCharacters.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMinNonAlphanumericCharacters.Properties.Mask.MaskType")));
            this.txtMinNonAlphanumericCharacters.Properties.MaxValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.txtMinNonAlphanumericCharacters.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtMinNonAlphanumericCharacters.Properties.NullValuePrompt = resources.GetString("txtMinNonAlphanumericCharacters.Properties.NullValuePrompt");
            // 
            // txtMaxPasscodeAge
            // 
            resources.ApplyResources(this.txtMaxPasscodeAge, "txtMaxPasscodeAge");
            this.txtMaxPasscodeAge.Name = "txtMaxPasscodeAge";
            this.txtMaxPasscodeAge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMaxPasscodeAge.Properties.IsFloatValue = false;
            this.txtMaxPasscodeAge.Properties.Mask.EditMask = resources.GetString("txtMaxPasscodeAge.Properties.Mask.EditMask");
            this.txtMaxPasscodeAge.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMaxPasscodeAge.Properties.Mask.MaskType")));
            this.txtMaxPasscodeAge.Properties.MaxValue = new decimal(new int[] {
            730,
            0,
            0,
            0});
            this.txtMaxPasscodeAge.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtMaxPasscodeAge.Properties.NullValuePrompt = resources.GetString("txtMaxPasscodeAge.Properties.NullValuePrompt");
            // 
            // txtMaxFailedAttemptsBeforeWipe
            // 
            resources.ApplyResources(this.txtMaxFailedAttemptsBeforeWipe, "txtMaxFailedAttemptsBeforeWipe");
            this.txtMaxFailedAttemptsBeforeWipe.Name = "txtMaxFailedAttemptsBeforeWipe";
            this.txtMaxFailedAttemptsBeforeWipe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMaxFailedAttemptsBeforeWipe.Properties.IsFloatValue = false;
            this.txtMaxFailedAttemptsBeforeWipe.Properties.Mask.EditMask = resources.GetString("txtMaxFailedAttemptsBeforeWipe.Properties.Mask.EditMask");
            this.txtMaxFailedAttemptsBeforeWipe.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMaxFailedAttemptsBeforeWipe.Properties.Mask.MaskType")));
            this.txtMaxFailedAttemptsBeforeWipe.Properties.MaxValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.txtMaxFailedAttemptsBeforeWipe.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtMaxFailedAttemptsBeforeWipe.Properties.NullValuePrompt = resources.GetString("txtMaxFailedAttemptsBeforeWipe.Properties.NullValuePrompt");
            //
            // PC_DevicePasscode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtMaxFailedAttemptsBeforeWipe);
            this.Controls.Add(this.txtMaxPasscodeAge);
            this.Controls.Add(this.txtMinNonAlphanumericCharacters);
            this.Controls.Add(this.txtMinPasscodeLength);
            this.Controls.Add(this.cbMaxFailedAttemptsBeforeWipe);
            this.Controls.Add(this.cbMaxPasscodeAge);
            this.Controls.Add(this.cbMinNonAlphanumericCharacters);
            this.Controls.Add(this.cbMinPasscodeLength);
            this.Controls.Add(this.cbRequireAlphanumeric);
            this.Controls.Add(this.cbAllowSimplePasscode);
            this.Controls.Add(this.cbRequirePasscode);
            this.ImageName = "iOSDevicePasscode16";
            this.ImageNameSelected = "iOSDevicePasscode16";
            this.Name = "PC_DevicePasscode";
            this.Load += new System.EventHandler(this.PC_iOSPolicySettings_Load);
            this.Controls.SetChildIndex(this.cbRequirePasscode, 0);
            this.Controls.SetChildIndex(this.pb32x32, 0);
            this.Controls.SetChildIndex(this.lblPageTitle, 0);
            this.Controls.SetChildIndex(this.lblUserManagedText, 0);
            this.Controls.SetChildIndex(this.cbAllowSimplePasscode, 0);
            this.Controls.SetChildIndex(this.cbRequireAlphanumeric, 0);
            this.Controls.SetChildIndex(this.cbMinPasscodeLength, 0);
            this.Controls.SetChildIndex(this.cbMinNonAlphanumericCharacters, 0);
            this.Controls.SetChildIndex(this.cbMaxPasscodeAge, 0);
            this.Controls.SetChildIndex(this.cbMaxFailedAttemptsBeforeWipe, 0);
            this.Controls.SetChildIndex(this.txtMinPasscodeLength, 0);
            this.Controls.SetChildIndex(this.txtMinNonAlphanumericCharacters, 0);
            this.Controls.SetChildIndex(this.txtMaxPasscodeAge, 0);
            this.Controls.SetChildIndex(this.txtMaxFailedAttemptsBeforeWipe, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRequirePasscode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowSimplePasscode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRequireAlphanumeric.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMinPasscodeLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMinNonAlphanumericCharacters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMaxPasscodeAge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMaxFailedAttemptsBeforeWipe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinPasscodeLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinNonAlphanumericCharacters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxPasscodeAge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxFailedAttemptsBeforeWipe.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
