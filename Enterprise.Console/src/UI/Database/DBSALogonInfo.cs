/*
 * A WinForms user control that collects database logon settings: Windows or SQL authentication, a
 * login name, and a password typed into two boxes. The public properties read and write the
 * editors directly, so callers always see what the editors hold at that moment. The two
 * radio-style check editors share radio group 0, and their CheckedChanged handlers keep them
 * exclusive and enable the login fields only under SQL authentication. The constructor runs
 * InitializeComponent before selecting Windows authentication, because that setter touches editors
 * created there.
 */
namespace Enterprise.Console.UI.Database
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    public class DBSALogonInfo : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupControl grpDBLogonInfo;
        private CheckEdit cbClearText;
        /// <summary>
        /// Filled together with txtPassword by the Password setter, but the Password getter reads
        /// only txtPassword.
        /// </summary>
        private TextEdit txtPassword2;
        private LabelControl labelControl7;
        private CheckEdit rbWindowsAuthentication;
        private CheckEdit rbSqlAuthentication;
        private LabelControl lblLogin;
        private TextEdit txtLogin;
        private TextEdit txtPassword;
        private LabelControl lblPassword;
        private LabelControl labelControl1;
        private LabelControl labelControl2;

        /// <summary>
        /// Gets or set title for Database Logon Info group box
        /// </summary>
        [Category("Appearance"), Description("Title for Database Logon Info group box")]
        public string Title
        {
            // Setting this replaces the group caption that InitializeComponent loaded from
            // resources.
            get { return this.grpDBLogonInfo.Text; }
            set { this.grpDBLogonInfo.Text = value; }
        }


        /// <summary>
        /// Gets or sets whether Windows authentication is selected
        /// </summary>
        [Category("Appearance"), Description("Gets or Set")]
        public bool WindowsAuth
        {
            get { return this.rbWindowsAuthentication.Checked; }
            set 
            {
                // Passing false checks the SQL editor instead of unchecking the Windows one, so
                // the SQL handler clears Windows and one option always stays selected.
                if (value)
                    this.rbWindowsAuthentication.Checked = true;
                else
                    this.rbSqlAuthentication.Checked = true;
            }
        }

        
        /// <summary>
        /// Gets or Sets Username field
        /// </summary>
        public string UserName
        {
            get { return this.txtLogin.Text; }
            set { this.txtLogin.Text = value; }
        }

        /// <summary>
        /// Gets or Sets Password field
        /// </summary>
        public string Password
        {
            get { return this.txtPassword.Text; }
            // Writes both password boxes so they start out identical.
            set { this.txtPassword.Text = value; this.txtPassword2.Text = value; }
        }
        
               
        /// <summary>
        /// Instantiates the Database Login information control
        /// </summary>
        public DBSALogonInfo()
        {

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //make Windows Authentication as default
            this.WindowsAuth = true;

        }

        /// <summary>
        /// Switches to Windows authentication and disables the login fields.
        /// </summary>
        private void rbWindowsAuthentication_CheckedChanged(object sender, System.EventArgs e)
        {
            // The guard makes the handler act only on the editor becoming checked; the unchecking
            // it triggers below fires this pair of handlers again, and they do nothing.
            if (this.rbWindowsAuthentication.Checked)
            {
                this.rbSqlAuthentication.Checked = false;
                // The fields are disabled but keep their text, so UserName and Password still
                // return earlier input under Windows authentication.
                this.EnableControls(false);
            }
        }

        /// <summary>
        /// Switches to SQL authentication and enables the login fields.
        /// </summary>
        private void rbSqlAuthentication_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rbSqlAuthentication.Checked)
            {
                this.rbWindowsAuthentication.Checked = false;
                this.EnableControls(true);
            }
        }

        /// <summary>
        /// Enables or disables the login fields
        /// </summary>
        private void EnableControls(bool Enable)
        {
            // The clear-text check box is switched along with the fields, because it only affects
            // the password boxes.
            this.txtLogin.Enabled = Enable;
            this.txtPassword.Enabled = Enable;
            this.txtPassword2.Enabled = Enable;
            this.cbClearText.Enabled = Enable;
        }

        /// <summary>
        /// Determines weather to show password plain text or not.
        /// </summary>
        private void cbClearText_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.cbClearText.Checked)
            {
                // A '\0' mask character turns masking off, so the password shows as typed.
                this.txtPassword.Properties.PasswordChar = '\0';
                this.txtPassword2.Properties.PasswordChar = '\0';
            }
            else
            {
                // This restores the same '*' that InitializeComponent sets at startup.
                this.txtPassword.Properties.PasswordChar = '*';
                this.txtPassword2.Properties.PasswordChar = '*';
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // InitializeComponent never assigns components, so this check can skip the call.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBSALogonInfo));
            this.grpDBLogonInfo = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbClearText = new DevExpress.XtraEditors.CheckEdit();
            this.txtPassword2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.rbWindowsAuthentication = new DevExpress.XtraEditors.CheckEdit();
            this.rbSqlAuthentication = new DevExpress.XtraEditors.CheckEdit();
            this.lblLogin = new DevExpress.XtraEditors.LabelControl();
            this.txtLogin = new DevExpress.XtraEditors.TextEdit();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpDBLogonInfo)).BeginInit();
            this.grpDBLogonInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbClearText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWindowsAuthentication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSqlAuthentication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpDBLogonInfo
            // 
            resources.ApplyResources(this.grpDBLogonInfo, "grpDBLogonInfo");
            this.grpDBLogonInfo.Controls.Add(this.labelControl2);
            this.grpDBLogonInfo.Controls.Add(this.labelControl1);
            this.grpDBLogonInfo.Controls.Add(this.cbClearText);
            this.grpDBLogonInfo.Controls.Add(this.txtPassword2);
            this.grpDBLogonInfo.Controls.Add(this.labelControl7);
            this.grpDBLogonInfo.Controls.Add(this.rbWindowsAuthentication);
            this.grpDBLogonInfo.Controls.Add(this.rbSqlAuthentication);
            this.grpDBLogonInfo.Controls.Add(this.lblLogin);
            this.grpDBLogonInfo.Controls.Add(this.txtLogin);
            this.grpDBLogonInfo.Controls.Add(this.txtPassword);
            this.grpDBLogonInfo.Controls.Add(this.lblPassword);
            this.grpDBLogonInfo.Name = "grpDBLogonInfo";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // cbClearText
            // 
            resources.ApplyResources(this.cbClearText, "cbClearText");
            this.cbClearText.Name = "cbClearText";
            this.cbClearText.Properties.AccessibleDescription = resources.GetString("cbClearText.Properties.AccessibleDescription");
            this.cbClearText.Properties.AccessibleName = resources.GetString("cbClearText.Properties.AccessibleName");
            this.cbClearText.Properties.AutoHeight = ((bool)(resources.GetObject("cbClearText.Properties.AutoHeight")));
            this.cbClearText.Properties.Caption = resources.GetString("cbClearText.Properties.Caption");
            this.cbClearText.Properties.DisplayValueChecked = resources.GetString("cbClearText.Properties.DisplayValueChecked");
            this.cbClearText.Properties.DisplayValueGrayed = resources.GetString("cbClearText.Properties.DisplayValueGrayed");
            this.cbClearText.Properties.DisplayValueUnchecked = resources.GetString("cbClearText.Properties.DisplayValueUnchecked");
            this.cbClearText.CheckedChanged += new System.EventHandler(this.cbClearText_CheckedChanged);
            // 
            // txtPassword2
            // 
            resources.ApplyResources(this.txtPassword2, "txtPassword2");
            this.txtPassword2.Name = "txtPassword2";
            this.txtPassword2.Properties.AccessibleDescription = resources.GetString("txtPassword2.Properties.AccessibleDescription");
            this.txtPassword2.Properties.AccessibleName = resources.GetString("txtPassword2.Properties.AccessibleName");
            this.txtPassword2.Properties.AutoHeight = ((bool)(resources.GetObject("txtPassword2.Properties.AutoHeight")));
            this.txtPassword2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPassword2.Properties.Mask.AutoComplete")));
            this.txtPassword2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPassword2.Properties.Mask.BeepOnError")));
            this.txtPassword2.Properties.Mask.EditMask = resources.GetString("txtPassword2.Properties.Mask.EditMask");
            this.txtPassword2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPassword2.Properties.Mask.IgnoreMaskBlank")));
            this.txtPassword2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPassword2.Properties.Mask.MaskType")));
            this.txtPassword2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPassword2.Properties.Mask.PlaceHolder")));
            this.txtPassword2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPassword2.Properties.Mask.SaveLiteral")));
            this.txtPassword2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPassword2.Properties.Mask.ShowPlaceHolders")));
            this.txtPassword2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPassword2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPassword2.Properties.MaxLength = 255;
            this.txtPassword2.Properties.NullValuePrompt = resources.GetString("txtPassword2.Properties.NullValuePrompt");
            this.txtPassword2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPassword2.Properties.NullValuePromptShowForEmptyValue")));
            this.txtPassword2.Properties.PasswordChar = '*';
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // rbWindowsAuthentication
            // 
            resources.ApplyResources(this.rbWindowsAuthentication, "rbWindowsAuthentication");
            this.rbWindowsAuthentication.Name = "rbWindowsAuthentication";
            this.rbWindowsAuthentication.Properties.AccessibleDescription = resources.GetString("rbWindowsAuthentication.Properties.AccessibleDescription");
            this.rbWindowsAuthentication.Properties.AccessibleName = resources.GetString("rbWindowsAuthentication.Properties.AccessibleName");
            this.rbWindowsAuthentication.Properties.AutoHeight = ((bool)(resources.GetObject("rbWindowsAuthentication.Properties.AutoHeight")));
            this.rbWindowsAuthentication.Properties.Caption = resources.GetString("rbWindowsAuthentication.Properties.Caption");
            this.rbWindowsAuthentication.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbWindowsAuthentication.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbWindowsAuthentication.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbWindowsAuthentication.Properties.DisplayValueChecked = resources.GetString("rbWindowsAuthentication.Properties.DisplayValueChecked");
            this.rbWindowsAuthentication.Properties.DisplayValueGrayed = resources.GetString("rbWindowsAuthentication.Properties.DisplayValueGrayed");
            this.rbWindowsAuthentication.Properties.DisplayValueUnchecked = resources.GetString("rbWindowsAuthentication.Properties.DisplayValueUnchecked");
            this.rbWindowsAuthentication.Properties.RadioGroupIndex = 0;
            this.rbWindowsAuthentication.TabStop = false;
            this.rbWindowsAuthentication.CheckedChanged += new System.EventHandler(this.rbWindowsAuthentication_CheckedChanged);
            // 
            // rbSqlAuthentication
            // 
            resources.ApplyResources(this.rbSqlAuthentication, "rbSqlAuthentication");
            this.rbSqlAuthentication.Name = "rbSqlAuthentication";
            this.rbSqlAuthentication.Properties.AccessibleDescription = resources.GetString("rbSqlAuthentication.Properties.AccessibleDescription");
            this.rbSqlAuthentication.Properties.AccessibleName = resources.GetString("rbSqlAuthentication.Properties.AccessibleName");
            this.rbSqlAuthentication.Properties.AutoHeight = ((bool)(resources.GetObject("rbSqlAuthentication.Properties.AutoHeight")));
            this.rbSqlAuthentication.Properties.Caption = resources.GetString("rbSqlAuthentication.Properties.Caption");
            this.rbSqlAuthentication.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSqlAuthentication.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbSqlAuthentication.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbSqlAuthentication.Properties.DisplayValueChecked = resources.GetString("rbSqlAuthentication.Properties.DisplayValueChecked");
            this.rbSqlAuthentication.Properties.DisplayValueGrayed = resources.GetString("rbSqlAuthentication.Properties.DisplayValueGrayed");
            this.rbSqlAuthentication.Properties.DisplayValueUnchecked = resources.GetString("rbSqlAuthentication.Properties.DisplayValueUnchecked");
            this.rbSqlAuthentication.Properties.RadioGroupIndex = 0;
            this.rbSqlAuthentication.TabStop = false;
            this.rbSqlAuthentication.CheckedChanged += new System.EventHandler(this.rbSqlAuthentication_CheckedChanged);
            // 
            // lblLogin
            // 
            resources.ApplyResources(this.lblLogin, "lblLogin");
            this.lblLogin.Name = "lblLogin";
            // 
            // txtLogin
            // 
            resources.ApplyResources(this.txtLogin, "txtLogin");
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Properties.AccessibleDescription = resources.GetString("txtLogin.Properties.AccessibleDescription");
            this.txtLogin.Properties.AccessibleName = resources.GetString("txtLogin.Properties.AccessibleName");
            this.txtLogin.Properties.AutoHeight = ((bool)(resources.GetObject("txtLogin.Properties.AutoHeight")));
            this.txtLogin.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtLogin.Properties.Mask.AutoComplete")));
            this.txtLogin.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtLogin.Properties.Mask.BeepOnError")));
            this.txtLogin.Properties.Mask.EditMask = resources.GetString("txtLogin.Properties.Mask.EditMask");
            this.txtLogin.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtLogin.Properties.Mask.IgnoreMaskBlank")));
            this.txtLogin.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtLogin.Properties.Mask.MaskType")));
            this.txtLogin.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtLogin.Properties.Mask.PlaceHolder")));
            this.txtLogin.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtLogin.Properties.Mask.SaveLiteral")));
            this.txtLogin.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtLogin.Properties.Mask.ShowPlaceHolders")));
            this.txtLogin.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtLogin.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtLogin.Properties.MaxLength = 255;
            this.txtLogin.Properties.NullValuePrompt = resources.GetString("txtLogin.Properties.NullValuePrompt");
            this.txtLogin.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtLogin.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.AccessibleDescription = resources.GetString("txtPassword.Properties.AccessibleDescription");
            this.txtPassword.Properties.AccessibleName = resources.GetString("txtPassword.Properties.AccessibleName");
            this.txtPassword.Properties.AutoHeight = ((bool)(resources.GetObject("txtPassword.Properties.AutoHeight")));
            this.txtPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPassword.Properties.Mask.AutoComplete")));
            this.txtPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPassword.Properties.Mask.BeepOnError")));
            this.txtPassword.Properties.Mask.EditMask = resources.GetString("txtPassword.Properties.Mask.EditMask");
            this.txtPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPassword.Properties.Mask.IgnoreMaskBlank")));
            this.txtPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPassword.Properties.Mask.MaskType")));
            this.txtPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPassword.Properties.Mask.PlaceHolder")));
            this.txtPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPassword.Properties.Mask.SaveLiteral")));
            this.txtPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPassword.Properties.Mask.ShowPlaceHolders")));
            this.txtPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPassword.Properties.MaxLength = 255;
            this.txtPassword.Properties.NullValuePrompt = resources.GetString("txtPassword.Properties.NullValuePrompt");
            this.txtPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPassword.Properties.NullValuePromptShowForEmptyValue")));
            this.txtPassword.Properties.PasswordChar = '*';
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDBLogonInfo);
            this.Name = "DBSALogonInfo";
            ((System.ComponentModel.ISupportInitialize)(this.grpDBLogonInfo)).EndInit();
            this.grpDBLogonInfo.ResumeLayout(false);
            this.grpDBLogonInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbClearText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbWindowsAuthentication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSqlAuthentication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
