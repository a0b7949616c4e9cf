using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.Policy.MobilePolicy;
using Enterprise.Arsenal.Policy.MobilePolicy.Enums;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Sets the proxy of an iOS Wi-Fi network: manual (server, port, user, password) or automatic
	/// (a configuration script URL). OK writes into CurrentWiFiSettings.
	/// </summary>
	public class ConfigureWiFiProxyDialog : XtraForm
	{
		#region Member variables

		private IContainer components;
		private WiFiPolicyXmlData _currentWiFiSettings;
		private CheckEdit rbManual;
		private CheckEdit rbAuto;
		private LabelControl lblServer;
		private TextEdit txtServer;
		private LabelControl lblPort;
		private SpinEdit txtPort;
		private LabelControl lblUserName;
		private TextEdit txtUserName;
		private LabelControl lblPassword;
		private TextEdit txtPassword;
		private LabelControl lblPacUrl;
		private TextEdit txtPacUrl;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;

		#endregion

		#region Properties
		public WiFiPolicyXmlData CurrentWiFiSettings
		{
			get { return _currentWiFiSettings; }
			// Loading a value fills every control from it. With null, the controls keep their
			// current values (Manual by default) and OK writes nothing.
			set
			{
				_currentWiFiSettings = value;
				if (value != null)
				{
					rbAuto.Checked = value.WiFiProxyType == WiFiProxyType.Auto;
					// Any type other than Auto shows as Manual, so OK writes Manual back for it.
					rbManual.Checked = !rbAuto.Checked;
					txtServer.Text = value.ProxyServerPolicy;
					txtPort.Value = value.ProxyServerPortPolicy;
					txtUserName.Text = value.ProxyUsernamePolicy;
					txtPassword.Text = value.ProxyPasswordPolicy;
					txtPacUrl.Text = value.ProxyPACURLPolicy;
				}
				// Runs even for null, so the enabled fields always match the checked radio.
				EnableControls();
			}
		}
		#endregion

		#region Constructor
		public ConfigureWiFiProxyDialog()
		{
			InitializeComponent();
		}
		#endregion

		private void EnableControls()
		{
			bool manual = rbManual.Checked;
			// Only the chosen type's fields are enabled. The others keep their text and are still
			// written on OK.
			txtServer.Enabled = txtPort.Enabled = txtUserName.Enabled = txtPassword.Enabled = manual;
			txtPacUrl.Enabled = !manual;
		}

		/// <summary>
		/// Both radios share this handler and the same radio group, so it fires for the one
		/// unchecked as well as the one checked.
		/// </summary>
		private void ProxyType_CheckedChanged(object sender, EventArgs e)
		{
			EnableControls();
		}

		/// <summary>
		/// Every field is written whatever the proxy type.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (_currentWiFiSettings != null)
			{
				_currentWiFiSettings.WiFiProxyType = rbManual.Checked ? WiFiProxyType.Manual : WiFiProxyType.Auto;
				_currentWiFiSettings.ProxyServerPolicy = txtServer.Text.Trim();
				// The spin editor holds whole numbers from 0 to 65535, so this cast drops nothing.
				_currentWiFiSettings.ProxyServerPortPolicy = (int)txtPort.Value;
				_currentWiFiSettings.ProxyUsernamePolicy = txtUserName.Text.Trim();
				// The password is not trimmed, so leading and trailing spaces are kept. The other
				// text fields are trimmed: " proxy " becomes "proxy".
				_currentWiFiSettings.ProxyPasswordPolicy = txtPassword.Text;
				_currentWiFiSettings.ProxyPACURLPolicy = txtPacUrl.Text.Trim();
			}
			// btnOK has no designer dialog result, so this line is what closes the dialog. It
			// returns OK even when there were no settings to write.
			DialogResult = DialogResult.OK;
		}

		#region Disposal
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			rbManual = new CheckEdit();
			rbAuto = new CheckEdit();
			lblServer = new LabelControl();
			txtServer = new TextEdit();
			lblPort = new LabelControl();
			txtPort = new SpinEdit();
			lblUserName = new LabelControl();
			txtUserName = new TextEdit();
			lblPassword = new LabelControl();
			txtPassword = new TextEdit();
			lblPacUrl = new LabelControl();
			txtPacUrl = new TextEdit();
			btnOK = new SimpleButton();
			btnCancel = new SimpleButton();
			((ISupportInitialize)(rbManual.Properties)).BeginInit();
			((ISupportInitialize)(rbAuto.Properties)).BeginInit();
			((ISupportInitialize)(txtServer.Properties)).BeginInit();
			((ISupportInitialize)(txtPort.Properties)).BeginInit();
			((ISupportInitialize)(txtUserName.Properties)).BeginInit();
			((ISupportInitialize)(txtPassword.Properties)).BeginInit();
			((ISupportInitialize)(txtPacUrl.Properties)).BeginInit();
			SuspendLayout();
			// 
			// rbManual
			// 
			rbManual.Checked = true;
			rbManual.Location = new System.Drawing.Point(12, 12);
			rbManual.Name = "rbManual";
			rbManual.Properties.Caption = "Manual";
			rbManual.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			rbManual.Properties.RadioGroupIndex = 0;
			rbManual.Size = new System.Drawing.Size(200, 19);
			rbManual.TabIndex = 0;
			rbManual.CheckedChanged += new EventHandler(ProxyType_CheckedChanged);
			// 
			// lblServer / txtServer
			// 
			lblServer.Location = new System.Drawing.Point(32, 40);
			lblServer.Name = "lblServer";
			lblServer.Text = "Server:";
			txtServer.Location = new System.Drawing.Point(130, 37);
			txtServer.Name = "txtServer";
			txtServer.Size = new System.Drawing.Size(242, 20);
			txtServer.TabIndex = 1;
			// 
			// lblPort / txtPort
			// 
			lblPort.Location = new System.Drawing.Point(32, 66);
			lblPort.Name = "lblPort";
			lblPort.Text = "Port:";
			txtPort.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			txtPort.Location = new System.Drawing.Point(130, 63);
			txtPort.Name = "txtPort";
			txtPort.Properties.IsFloatValue = false;
			txtPort.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
			txtPort.Size = new System.Drawing.Size(80, 20);
			txtPort.TabIndex = 2;
			// 
			// lblUserName / txtUserName
			// 
			lblUserName.Location = new System.Drawing.Point(32, 92);
			lblUserName.Name = "lblUserName";
			lblUserName.Text = "User name:";
			txtUserName.Location = new System.Drawing.Point(130, 89);
			txtUserName.Name = "txtUserName";
			txtUserName.Size = new System.Drawing.Size(242, 20);
			txtUserName.TabIndex = 3;
			// 
			// lblPassword / txtPassword
			// 
			lblPassword.Location = new System.Drawing.Point(32, 118);
			lblPassword.Name = "lblPassword";
			lblPassword.Text = "Password:";
			txtPassword.Location = new System.Drawing.Point(130, 115);
			txtPassword.Name = "txtPassword";
			txtPassword.Properties.PasswordChar = '*';
			txtPassword.Size = new System.Drawing.Size(242, 20);
			txtPassword.TabIndex = 4;
			// 
			// rbAuto
			// 
			rbAuto.Location = new System.Drawing.Point(12, 146);
			rbAuto.Name = "rbAuto";
			rbAuto.Properties.Caption = "Automatic";
			rbAuto.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			rbAuto.Properties.RadioGroupIndex = 0;
			rbAuto.Size = new System.Drawing.Size(200, 19);
			rbAuto.TabIndex = 5;
			rbAuto.CheckedChanged += new EventHandler(ProxyType_CheckedChanged);
			// 
			// lblPacUrl / txtPacUrl
			// 
			lblPacUrl.Location = new System.Drawing.Point(32, 174);
			lblPacUrl.Name = "lblPacUrl";
			lblPacUrl.Text = "Script URL:";
			txtPacUrl.Location = new System.Drawing.Point(130, 171);
			txtPacUrl.Name = "txtPacUrl";
			txtPacUrl.Size = new System.Drawing.Size(242, 20);
			txtPacUrl.TabIndex = 6;
			// 
			// btnOK
			// 
			btnOK.Location = new System.Drawing.Point(216, 206);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 7;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(297, 206);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 8;
			btnCancel.Text = "Cancel";
			// 
			// ConfigureWiFiProxyDialog
			// 
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(384, 241);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(txtPacUrl);
			Controls.Add(lblPacUrl);
			Controls.Add(rbAuto);
			Controls.Add(txtPassword);
			Controls.Add(lblPassword);
			Controls.Add(txtUserName);
			Controls.Add(lblUserName);
			Controls.Add(txtPort);
			Controls.Add(lblPort);
			Controls.Add(txtServer);
			Controls.Add(lblServer);
			Controls.Add(rbManual);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ConfigureWiFiProxyDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)(rbManual.Properties)).EndInit();
			((ISupportInitialize)(rbAuto.Properties)).EndInit();
			((ISupportInitialize)(txtServer.Properties)).EndInit();
			((ISupportInitialize)(txtPort.Properties)).EndInit();
			((ISupportInitialize)(txtUserName.Properties)).EndInit();
			((ISupportInitialize)(txtPassword.Properties)).EndInit();
			((ISupportInitialize)(txtPacUrl.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
