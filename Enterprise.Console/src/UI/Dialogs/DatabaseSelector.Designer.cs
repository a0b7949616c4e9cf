namespace Enterprise.Console.UI.Dialogs
{
    partial class DatabaseSelector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent( )
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DatabaseSelector ) );
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton( );
            this.btnOk = new DevExpress.XtraEditors.SimpleButton( );
            this.txtDatabase = new DevExpress.XtraEditors.TextEdit( );
            this.lblDatabase = new DevExpress.XtraEditors.LabelControl( );
            this.txtServer = new DevExpress.XtraEditors.TextEdit( );
            this.txtPassword = new DevExpress.XtraEditors.TextEdit( );
            this.txtUserID = new DevExpress.XtraEditors.TextEdit( );
            this.lblPassword = new DevExpress.XtraEditors.LabelControl( );
            this.lblUserID = new DevExpress.XtraEditors.LabelControl( );
            this.lblServer = new DevExpress.XtraEditors.LabelControl( );
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl( );
            this.rbUseMSSQLServer = new DevExpress.XtraEditors.CheckEdit( );
            this.rbUseBuiltInDatabase = new DevExpress.XtraEditors.CheckEdit( );
            this.btnTest = new DevExpress.XtraEditors.SimpleButton( );
            this.cboAuthenticationType = new DevExpress.XtraEditors.ComboBoxEdit( );
            this.lblAuthentication = new DevExpress.XtraEditors.LabelControl( );
            ( (System.ComponentModel.ISupportInitialize)( this.txtDatabase.Properties ) ).BeginInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.txtServer.Properties ) ).BeginInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.txtPassword.Properties ) ).BeginInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.txtUserID.Properties ) ).BeginInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.rbUseMSSQLServer.Properties ) ).BeginInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.rbUseBuiltInDatabase.Properties ) ).BeginInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.cboAuthenticationType.Properties ) ).BeginInit( );
            this.SuspendLayout( );
            // 
            // btnCancel
            // 
            resources.ApplyResources( this.btnCancel, "btnCancel" );
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // btnOk
            // 
            resources.ApplyResources( this.btnOk, "btnOk" );
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler( this.btnOk_Click );
            // 
            // txtDatabase
            // 
            resources.ApplyResources( this.txtDatabase, "txtDatabase" );
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Properties.AccessibleDescription = resources.GetString( "txtDatabase.Properties.AccessibleDescription" );
            this.txtDatabase.Properties.AccessibleName = resources.GetString( "txtDatabase.Properties.AccessibleName" );
            this.txtDatabase.Properties.AutoHeight = ( (bool)( resources.GetObject( "txtDatabase.Properties.AutoHeight" ) ) );
            this.txtDatabase.Properties.Mask.AutoComplete = ( (DevExpress.XtraEditors.Mask.AutoCompleteType)( resources.GetObject( "txtDatabase.Properties.Mask.AutoComplete" ) ) );
            this.txtDatabase.Properties.Mask.BeepOnError = ( (bool)( resources.GetObject( "txtDatabase.Properties.Mask.BeepOnError" ) ) );
            this.txtDatabase.Properties.Mask.EditMask = resources.GetString( "txtDatabase.Properties.Mask.EditMask" );
            this.txtDatabase.Properties.Mask.IgnoreMaskBlank = ( (bool)( resources.GetObject( "txtDatabase.Properties.Mask.IgnoreMaskBlank" ) ) );
            this.txtDatabase.Properties.Mask.MaskType = ( (DevExpress.XtraEditors.Mask.MaskType)( resources.GetObject( "txtDatabase.Properties.Mask.MaskType" ) ) );
            this.txtDatabase.Properties.Mask.PlaceHolder = ( (char)( resources.GetObject( "txtDatabase.Properties.Mask.PlaceHolder" ) ) );
            this.txtDatabase.Properties.Mask.SaveLiteral = ( (bool)( resources.GetObject( "txtDatabase.Properties.Mask.SaveLiteral" ) ) );
            this.txtDatabase.Properties.Mask.ShowPlaceHolders = ( (bool)( resources.GetObject( "txtDatabase.Properties.Mask.ShowPlaceHolders" ) ) );
            this.txtDatabase.Properties.Mask.UseMaskAsDisplayFormat = ( (bool)( resources.GetObject( "txtDatabase.Properties.Mask.UseMaskAsDisplayFormat" ) ) );
            this.txtDatabase.Properties.NullValuePrompt = resources.GetString( "txtDatabase.Properties.NullValuePrompt" );
            this.txtDatabase.Properties.NullValuePromptShowForEmptyValue = ( (bool)( resources.GetObject( "txtDatabase.Properties.NullValuePromptShowForEmptyValue" ) ) );
            this.txtDatabase.EditValueChanged += new System.EventHandler( this.txtDatabase_EditValueChanged );
            // 
            // lblDatabase
            // 
            resources.ApplyResources( this.lblDatabase, "lblDatabase" );
            this.lblDatabase.Name = "lblDatabase";
            // 
            // txtServer
            // 
            resources.ApplyResources( this.txtServer, "txtServer" );
            this.txtServer.Name = "txtServer";
            this.txtServer.Properties.AccessibleDescription = resources.GetString( "txtServer.Properties.AccessibleDescription" );
            this.txtServer.Properties.AccessibleName = resources.GetString( "txtServer.Properties.AccessibleName" );
            this.txtServer.Properties.AutoHeight = ( (bool)( resources.GetObject( "txtServer.Properties.AutoHeight" ) ) );
            this.txtServer.Properties.Mask.AutoComplete = ( (DevExpress.XtraEditors.Mask.AutoCompleteType)( resources.GetObject( "txtServer.Properties.Mask.AutoComplete" ) ) );
            this.txtServer.Properties.Mask.BeepOnError = ( (bool)( resources.GetObject( "txtServer.Properties.Mask.BeepOnError" ) ) );
            this.txtServer.Properties.Mask.EditMask = resources.GetString( "txtServer.Properties.Mask.EditMask" );
            this.txtServer.Properties.Mask.IgnoreMaskBlank = ( (bool)( resources.GetObject( "txtServer.Properties.Mask.IgnoreMaskBlank" ) ) );
            this.txtServer.Properties.Mask.MaskType = ( (DevExpress.XtraEditors.Mask.MaskType)( resources.GetObject( "txtServer.Properties.Mask.MaskType" ) ) );
            this.txtServer.Properties.Mask.PlaceHolder = ( (char)( resources.GetObject( "txtServer.Properties.Mask.PlaceHolder" ) ) );
            this.txtServer.Properties.Mask.SaveLiteral = ( (bool)( resources.GetObject( "txtServer.Properties.Mask.SaveLiteral" ) ) );
            this.txtServer.Properties.Mask.ShowPlaceHolders = ( (bool)( resources.GetObject( "txtServer.Properties.Mask.ShowPlaceHolders" ) ) );
            this.txtServer.Properties.Mask.UseMaskAsDisplayFormat = ( (bool)( resources.GetObject( "txtServer.Properties.Mask.UseMaskAsDisplayFormat" ) ) );
            this.txtServer.Properties.NullValuePrompt = resources.GetString( "txtServer.Properties.NullValuePrompt" );
            this.txtServer.Properties.NullValuePromptShowForEmptyValue = ( (bool)( resources.GetObject( "txtServer.Properties.NullValuePromptShowForEmptyValue" ) ) );
            this.txtServer.EditValueChanged += new System.EventHandler( this.txtServer_EditValueChanged );
            // 
            // txtPassword
            // 
            resources.ApplyResources( this.txtPassword, "txtPassword" );
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.AccessibleDescription = resources.GetString( "txtPassword.Properties.AccessibleDescription" );
            this.txtPassword.Properties.AccessibleName = resources.GetString( "txtPassword.Properties.AccessibleName" );
            this.txtPassword.Properties.AutoHeight = ( (bool)( resources.GetObject( "txtPassword.Properties.AutoHeight" ) ) );
            this.txtPassword.Properties.Mask.AutoComplete = ( (DevExpress.XtraEditors.Mask.AutoCompleteType)( resources.GetObject( "txtPassword.Properties.Mask.AutoComplete" ) ) );
            this.txtPassword.Properties.Mask.BeepOnError = ( (bool)( resources.GetObject( "txtPassword.Properties.Mask.BeepOnError" ) ) );
            this.txtPassword.Properties.Mask.EditMask = resources.GetString( "txtPassword.Properties.Mask.EditMask" );
            this.txtPassword.Properties.Mask.IgnoreMaskBlank = ( (bool)( resources.GetObject( "txtPassword.Properties.Mask.IgnoreMaskBlank" ) ) );
            this.txtPassword.Properties.Mask.MaskType = ( (DevExpress.XtraEditors.Mask.MaskType)( resources.GetObject( "txtPassword.Properties.Mask.MaskType" ) ) );
            this.txtPassword.Properties.Mask.PlaceHolder = ( (char)( resources.GetObject( "txtPassword.Properties.Mask.PlaceHolder" ) ) );
            this.txtPassword.Properties.Mask.SaveLiteral = ( (bool)( resources.GetObject( "txtPassword.Properties.Mask.SaveLiteral" ) ) );
            this.txtPassword.Properties.Mask.ShowPlaceHolders = ( (bool)( resources.GetObject( "txtPassword.Properties.Mask.ShowPlaceHolders" ) ) );
            this.txtPassword.Properties.Mask.UseMaskAsDisplayFormat = ( (bool)( resources.GetObject( "txtPassword.Properties.Mask.UseMaskAsDisplayFormat" ) ) );
            this.txtPassword.Properties.NullValuePrompt = resources.GetString( "txtPassword.Properties.NullValuePrompt" );
            this.txtPassword.Properties.NullValuePromptShowForEmptyValue = ( (bool)( resources.GetObject( "txtPassword.Properties.NullValuePromptShowForEmptyValue" ) ) );
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.EditValueChanged += new System.EventHandler( this.txtPassword_EditValueChanged );
            // 
            // txtUserID
            // 
            resources.ApplyResources( this.txtUserID, "txtUserID" );
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Properties.AccessibleDescription = resources.GetString( "txtUserID.Properties.AccessibleDescription" );
            this.txtUserID.Properties.AccessibleName = resources.GetString( "txtUserID.Properties.AccessibleName" );
            this.txtUserID.Properties.AutoHeight = ( (bool)( resources.GetObject( "txtUserID.Properties.AutoHeight" ) ) );
            this.txtUserID.Properties.Mask.AutoComplete = ( (DevExpress.XtraEditors.Mask.AutoCompleteType)( resources.GetObject( "txtUserID.Properties.Mask.AutoComplete" ) ) );
            this.txtUserID.Properties.Mask.BeepOnError = ( (bool)( resources.GetObject( "txtUserID.Properties.Mask.BeepOnError" ) ) );
            this.txtUserID.Properties.Mask.EditMask = resources.GetString( "txtUserID.Properties.Mask.EditMask" );
            this.txtUserID.Properties.Mask.IgnoreMaskBlank = ( (bool)( resources.GetObject( "txtUserID.Properties.Mask.IgnoreMaskBlank" ) ) );
            this.txtUserID.Properties.Mask.MaskType = ( (DevExpress.XtraEditors.Mask.MaskType)( resources.GetObject( "txtUserID.Properties.Mask.MaskType" ) ) );
            this.txtUserID.Properties.Mask.PlaceHolder = ( (char)( resources.GetObject( "txtUserID.Properties.Mask.PlaceHolder" ) ) );
            this.txtUserID.Properties.Mask.SaveLiteral = ( (bool)( resources.GetObject( "txtUserID.Properties.Mask.SaveLiteral" ) ) );
            this.txtUserID.Properties.Mask.ShowPlaceHolders = ( (bool)( resources.GetObject( "txtUserID.Properties.Mask.ShowPlaceHolders" ) ) );
            this.txtUserID.Properties.Mask.UseMaskAsDisplayFormat = ( (bool)( resources.GetObject( "txtUserID.Properties.Mask.UseMaskAsDisplayFormat" ) ) );
            this.txtUserID.Properties.NullValuePrompt = resources.GetString( "txtUserID.Properties.NullValuePrompt" );
            this.txtUserID.Properties.NullValuePromptShowForEmptyValue = ( (bool)( resources.GetObject( "txtUserID.Properties.NullValuePromptShowForEmptyValue" ) ) );
            this.txtUserID.EditValueChanged += new System.EventHandler( this.txtUserID_EditValueChanged );
            // 
            // lblPassword
            // 
            resources.ApplyResources( this.lblPassword, "lblPassword" );
            this.lblPassword.Name = "lblPassword";
            // 
            // lblUserID
            // 
            resources.ApplyResources( this.lblUserID, "lblUserID" );
            this.lblUserID.Name = "lblUserID";
            // 
            // lblServer
            // 
            resources.ApplyResources( this.lblServer, "lblServer" );
            this.lblServer.Name = "lblServer";
            // 
            // labelControl1
            // 
            resources.ApplyResources( this.labelControl1, "labelControl1" );
            this.labelControl1.Appearance.DisabledImage = ( (System.Drawing.Image)( resources.GetObject( "labelControl1.Appearance.DisabledImage" ) ) );
            this.labelControl1.Appearance.GradientMode = ( (System.Drawing.Drawing2D.LinearGradientMode)( resources.GetObject( "labelControl1.Appearance.GradientMode" ) ) );
            this.labelControl1.Appearance.HoverImage = ( (System.Drawing.Image)( resources.GetObject( "labelControl1.Appearance.HoverImage" ) ) );
            this.labelControl1.Appearance.Image = ( (System.Drawing.Image)( resources.GetObject( "labelControl1.Appearance.Image" ) ) );
            this.labelControl1.Appearance.PressedImage = ( (System.Drawing.Image)( resources.GetObject( "labelControl1.Appearance.PressedImage" ) ) );
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl1.Name = "labelControl1";
            // 
            // rbUseMSSQLServer
            // 
            resources.ApplyResources( this.rbUseMSSQLServer, "rbUseMSSQLServer" );
            this.rbUseMSSQLServer.Name = "rbUseMSSQLServer";
            this.rbUseMSSQLServer.Properties.AccessibleDescription = resources.GetString( "rbUseMSSQLServer.Properties.AccessibleDescription" );
            this.rbUseMSSQLServer.Properties.AccessibleName = resources.GetString( "rbUseMSSQLServer.Properties.AccessibleName" );
            this.rbUseMSSQLServer.Properties.AutoHeight = ( (bool)( resources.GetObject( "rbUseMSSQLServer.Properties.AutoHeight" ) ) );
            this.rbUseMSSQLServer.Properties.Caption = resources.GetString( "rbUseMSSQLServer.Properties.Caption" );
            this.rbUseMSSQLServer.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUseMSSQLServer.Properties.DisplayValueChecked = resources.GetString( "rbUseMSSQLServer.Properties.DisplayValueChecked" );
            this.rbUseMSSQLServer.Properties.DisplayValueGrayed = resources.GetString( "rbUseMSSQLServer.Properties.DisplayValueGrayed" );
            this.rbUseMSSQLServer.Properties.DisplayValueUnchecked = resources.GetString( "rbUseMSSQLServer.Properties.DisplayValueUnchecked" );
            this.rbUseMSSQLServer.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbUseMSSQLServer.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbUseMSSQLServer.Properties.RadioGroupIndex = 1;
            this.rbUseMSSQLServer.TabStop = false;
            // 
            // rbUseBuiltInDatabase
            // 
            resources.ApplyResources( this.rbUseBuiltInDatabase, "rbUseBuiltInDatabase" );
            this.rbUseBuiltInDatabase.Name = "rbUseBuiltInDatabase";
            this.rbUseBuiltInDatabase.Properties.AccessibleDescription = resources.GetString( "rbUseBuiltInDatabase.Properties.AccessibleDescription" );
            this.rbUseBuiltInDatabase.Properties.AccessibleName = resources.GetString( "rbUseBuiltInDatabase.Properties.AccessibleName" );
            this.rbUseBuiltInDatabase.Properties.AutoHeight = ( (bool)( resources.GetObject( "rbUseBuiltInDatabase.Properties.AutoHeight" ) ) );
            this.rbUseBuiltInDatabase.Properties.Caption = resources.GetString( "rbUseBuiltInDatabase.Properties.Caption" );
            this.rbUseBuiltInDatabase.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUseBuiltInDatabase.Properties.DisplayValueChecked = resources.GetString( "rbUseBuiltInDatabase.Properties.DisplayValueChecked" );
            this.rbUseBuiltInDatabase.Properties.DisplayValueGrayed = resources.GetString( "rbUseBuiltInDatabase.Properties.DisplayValueGrayed" );
            this.rbUseBuiltInDatabase.Properties.DisplayValueUnchecked = resources.GetString( "rbUseBuiltInDatabase.Properties.DisplayValueUnchecked" );
            this.rbUseBuiltInDatabase.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.rbUseBuiltInDatabase.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.rbUseBuiltInDatabase.Properties.RadioGroupIndex = 1;
            this.rbUseBuiltInDatabase.TabStop = false;
            this.rbUseBuiltInDatabase.CheckedChanged += new System.EventHandler( this.rbUseBuiltInDatabase_CheckedChanged );
            // 
            // btnTest
            // 
            resources.ApplyResources( this.btnTest, "btnTest" );
            this.btnTest.Name = "btnTest";
            this.btnTest.Click += new System.EventHandler( this.btnTest_Click );
            // 
            // cboAuthenticationType
            // 
            resources.ApplyResources( this.cboAuthenticationType, "cboAuthenticationType" );
            this.cboAuthenticationType.Name = "cboAuthenticationType";
            this.cboAuthenticationType.Properties.AccessibleDescription = resources.GetString( "cboAuthenticationType.Properties.AccessibleDescription" );
            this.cboAuthenticationType.Properties.AccessibleName = resources.GetString( "cboAuthenticationType.Properties.AccessibleName" );
            this.cboAuthenticationType.Properties.AutoHeight = ( (bool)( resources.GetObject( "cboAuthenticationType.Properties.AutoHeight" ) ) );
            this.cboAuthenticationType.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "cboAuthenticationType.Properties.Buttons" ) ) ) )} );
            this.cboAuthenticationType.Properties.NullValuePrompt = resources.GetString( "cboAuthenticationType.Properties.NullValuePrompt" );
            this.cboAuthenticationType.Properties.NullValuePromptShowForEmptyValue = ( (bool)( resources.GetObject( "cboAuthenticationType.Properties.NullValuePromptShowForEmptyValue" ) ) );
            this.cboAuthenticationType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cboAuthenticationType.SelectedIndexChanged += new System.EventHandler( this.cboAuthenticationType_SelectedIndexChanged );
            // 
            // lblAuthentication
            // 
            resources.ApplyResources( this.lblAuthentication, "lblAuthentication" );
            this.lblAuthentication.Name = "lblAuthentication";
            // 
            // DatabaseSelector
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add( this.lblAuthentication );
            this.Controls.Add( this.cboAuthenticationType );
            this.Controls.Add( this.btnTest );
            this.Controls.Add( this.rbUseMSSQLServer );
            this.Controls.Add( this.rbUseBuiltInDatabase );
            this.Controls.Add( this.labelControl1 );
            this.Controls.Add( this.txtDatabase );
            this.Controls.Add( this.lblDatabase );
            this.Controls.Add( this.txtServer );
            this.Controls.Add( this.txtPassword );
            this.Controls.Add( this.txtUserID );
            this.Controls.Add( this.lblPassword );
            this.Controls.Add( this.lblUserID );
            this.Controls.Add( this.lblServer );
            this.Controls.Add( this.btnOk );
            this.Controls.Add( this.btnCancel );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseSelector";
            this.Load += new System.EventHandler( this.DatabaseSelector_Load );
            ( (System.ComponentModel.ISupportInitialize)( this.txtDatabase.Properties ) ).EndInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.txtServer.Properties ) ).EndInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.txtPassword.Properties ) ).EndInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.txtUserID.Properties ) ).EndInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.rbUseMSSQLServer.Properties ) ).EndInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.rbUseBuiltInDatabase.Properties ) ).EndInit( );
            ( (System.ComponentModel.ISupportInitialize)( this.cboAuthenticationType.Properties ) ).EndInit( );
            this.ResumeLayout( false );
            this.PerformLayout( );
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.TextEdit txtDatabase;
        private DevExpress.XtraEditors.LabelControl lblDatabase;
        private DevExpress.XtraEditors.TextEdit txtServer;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtUserID;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.LabelControl lblUserID;
        private DevExpress.XtraEditors.LabelControl lblServer;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit rbUseMSSQLServer;
        private DevExpress.XtraEditors.CheckEdit rbUseBuiltInDatabase;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        private DevExpress.XtraEditors.ComboBoxEdit cboAuthenticationType;
        private DevExpress.XtraEditors.LabelControl lblAuthentication;
    }
}
