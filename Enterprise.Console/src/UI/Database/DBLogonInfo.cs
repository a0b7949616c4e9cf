/*
 * A WinForms user control that gathers database logon settings: either Windows or SQL Server
 * authentication, plus a login and a password typed twice. The two authentication check editors
 * share radio group index 0, and each CheckedChanged handler unchecks the other and calls
 * EnableControls. As a result, the login, password and clear-text controls can be edited only
 * while SQL authentication is selected. Callers read WindowsAuth, UserName and Password, then call
 * ValidateLogonInformation. It returns an empty string for acceptable input, or a resource message
 * naming the first problem it finds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.Database
{
	public class DBLogonInfo : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl grpDBLogonInfo;
		private DevExpress.XtraEditors.CheckEdit cbClearText;
		private DevExpress.XtraEditors.TextEdit txtPassword2;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.CheckEdit rbWindowsAuthentication;
		private DevExpress.XtraEditors.CheckEdit rbSqlAuthentication;
		private DevExpress.XtraEditors.LabelControl lblLogin;
		private DevExpress.XtraEditors.TextEdit txtLogin;
		private DevExpress.XtraEditors.TextEdit txtPassword;
		private DevExpress.XtraEditors.LabelControl lblPassword;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;

		#region INITIALIZE/DISPOSE
		/// <summary>
		/// Set up the user control in a state where the components have been initialized.
		/// </summary>
		public DBLogonInfo()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// This runs after InitializeComponent has attached the CheckedChanged handlers. So
			// checking the Windows option here goes through
			// rbWindowsAuthentication_CheckedChanged, which disables the SQL credential controls.
			this.WindowsAuth = true;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBLogonInfo));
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
            this.rbWindowsAuthentication.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.rbWindowsAuthentication.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbWindowsAuthentication.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbWindowsAuthentication.Properties.RadioGroupIndex = 0;
            this.rbWindowsAuthentication.TabStop = false;
            this.rbWindowsAuthentication.Properties.DisplayValueChecked = resources.GetString("rbWindowsAuthentication.Properties.DisplayValueChecked");
            this.rbWindowsAuthentication.Properties.DisplayValueGrayed = resources.GetString("rbWindowsAuthentication.Properties.DisplayValueGrayed");
            this.rbWindowsAuthentication.Properties.DisplayValueUnchecked = resources.GetString("rbWindowsAuthentication.Properties.DisplayValueUnchecked");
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
            this.rbSqlAuthentication.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.rbSqlAuthentication.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbSqlAuthentication.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbSqlAuthentication.Properties.RadioGroupIndex = 0;
            this.rbSqlAuthentication.TabStop = false;
            this.rbSqlAuthentication.Properties.DisplayValueChecked = resources.GetString("rbSqlAuthentication.Properties.DisplayValueChecked");
            this.rbSqlAuthentication.Properties.DisplayValueGrayed = resources.GetString("rbSqlAuthentication.Properties.DisplayValueGrayed");
            this.rbSqlAuthentication.Properties.DisplayValueUnchecked = resources.GetString("rbSqlAuthentication.Properties.DisplayValueUnchecked");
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
            // DBLogonInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDBLogonInfo);
            this.Name = "DBLogonInfo";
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

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit Dispose call, not on the finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
        }
		#endregion

        #region PROPERTIES
        [Description("Title for Database Logon Info group box"),
        Category("Appearance")]
        public string Title
        {
            get { return this.grpDBLogonInfo.Text; }
            set { this.grpDBLogonInfo.Text = value; }
        }
        
		/// <summary>
		/// Gets or Sets whether the Windows Authentication Radio button is checked.  Setting this
		/// to false will set the SQL Server Authentication Radio button.
		/// </summary>
        [Description("Gets or Set"),
		Category("Appearance")]
		public bool WindowsAuth
		{
			get { return this.rbWindowsAuthentication.Checked; }
			set { 
				// Setting false never clears the Windows option directly. Checking the SQL option
				// fires its handler, which unchecks the Windows one, so the getter then returns
				// false.
				if (value)
					this.rbWindowsAuthentication.Checked = true;
				else
					this.rbSqlAuthentication.Checked = true;
			}

		}

		/// <summary>
		/// Get or Set the Login for the SQL Server Authentication logon process.
		/// </summary>
		public string UserName
		{
			get{ return this.txtLogin.Text;}
			set{ this.txtLogin.Text = value;}
		}

		/// <summary>
		/// Get or Set the Password for the SQL Server Authentication logon process.
		/// </summary>
		public string Password
		{
			get{ return this.txtPassword.Text;}
			set{ 
				// Both boxes receive the same value, so a password set in code passes the
				// confirmation check in ValidateLogonInformation.
				this.txtPassword.Text = value;
				this.txtPassword2.Text = value;
			}
		}

		#endregion

		/// <summary>
		/// Ensures that the user provides all the required information and the required information
		/// is valid.  If any information is invalid, the return string is a message telling the user
		/// what is wrong.
		/// </summary>
		public string ValidateLogonInformation()
		{
			// Windows authentication needs no credentials, so the remaining checks are skipped.
			if (this.rbWindowsAuthentication.Checked)
				return string.Empty;

			// Checks run in order and return the first failure. For example, an empty login with
			// an empty password returns only the user-name message. Only the exact empty string
			// fails here, so a login made of spaces passes.
			if (this.txtLogin.Text == string.Empty)
				return StringResources.RES_DBLogonInfo_ProvideUserName;

			if (this.txtPassword.Text == string.Empty)
				return StringResources.RES_DBLogonInfo_ProvidePassword;

			if (this.txtPassword2.Text == string.Empty)
				return StringResources.RES_DBLogonInfo_ConfirmPassword;

			// The comparison is case-sensitive, so "Abc" against "abc" returns the failed-confirm
			// message.
			if (this.txtPassword.Text != this.txtPassword2.Text)
				return StringResources.RES_DBLogonInfo_FailedConfirm;

			return string.Empty;
		}

        # region handlers
        private void rbWindowsAuthentication_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rbWindowsAuthentication.Checked)
			{
				// Unchecking the partner fires its handler too, but that handler does nothing
				// because it acts only when its own box is checked.
				this.rbSqlAuthentication.Checked = false;
				this.EnableControls(false);
			}
		}

		private void rbSqlAuthentication_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rbSqlAuthentication.Checked)
			{
				this.rbWindowsAuthentication.Checked = false;
				this.EnableControls(true);
			}
		}

		/// <summary>
		/// Enables or disables the text boxes.
		/// </summary>
		private void EnableControls(bool Enable)
		{
			this.txtLogin.Enabled = Enable;
			this.txtPassword.Enabled = Enable;
			this.txtPassword2.Enabled = Enable;
			// The clear-text toggle is enabled and disabled together with the text boxes it
			// affects.
			this.cbClearText.Enabled = Enable;
		}

		private void cbClearText_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.cbClearText.Checked)
			{
				// A PasswordChar of '\0' makes both editors show the typed characters; '*' masks
				// them again.
				this.txtPassword.Properties.PasswordChar = '\0';
				this.txtPassword2.Properties.PasswordChar = '\0';
			}
			else
			{
				this.txtPassword.Properties.PasswordChar = '*';
				this.txtPassword2.Properties.PasswordChar = '*';
			}
		}
		#endregion
	}
}
