/*
 * A Windows Forms dialog that collects a customer's contact details, country and case number, and
 * passes them to a controller as a CustomerInfo when the send button is clicked. The case number
 * is enforced by several event handlers working together. Keystrokes are limited to digits and
 * control keys, longer text is cut back to six characters, and the send button is enabled only for
 * five or six characters or when local-only is checked. Checking local-only disables every contact
 * field. Label text is reloaded from Resource.ResourceManager only when UpdateFormLanguageText is
 * called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gatherer
{
	/// <summary>
	/// The view side of a controller pair: the controller drives it through the public methods, and
	/// it reports back only through Controller.Submit.
	/// </summary>
	public class ProductGathererView : Form, IGathererView, IEnhancedView
	{
		#region Form Elements

		/// <summary>
		/// Released in Dispose when it is non-null.
		/// </summary>
		private IContainer components;
		private Label lblCaseNumber;
		private TextBox txtCaseNumber;

		private Label lblFirstName;
		private TextBox txtFirstName;

		private Label lblCompany;
		private TextBox txtCompany;

		private TextBox txtPhone;
		private Label lblPhone;

		private TextBox txtLastName;
		private Label lblLastName;

		private Button btnSendInfo;
		private Button btnCancel;

		private TextBox txtEmail;
		private Label lblEmail;

		private CheckBox cbLocalOnly;
		private ComboBox cbCountries;
		private Label lblCountry;

		#endregion

		/// <summary>
		/// Assigned from outside; the send handler reads it twice with no null check, so it has to
		/// be set before the user can click send.
		/// </summary>
		public IGathererController Controller { get; set; }

		/// <summary>
		/// InitializeComponent has to run first, because PopulateCountryComboBox writes to
		/// cbCountries, which does not exist until then.
		/// </summary>
		public ProductGathererView()
		{
			InitializeComponent();
			StartPosition = FormStartPosition.CenterScreen;
			PopulateCountryComboBox();
		}

		/// <summary>
		/// Switches the contact inputs, country list and case number as one group; the local-only
		/// checkbox and both buttons are left alone so the user can always toggle back or cancel.
		/// </summary>
		public void EnableCustomerInfo(bool isEnabled)
		{
			txtEmail.Enabled = isEnabled;
			txtFirstName.Enabled = isEnabled;
			txtLastName.Enabled = isEnabled;
			txtPhone.Enabled = isEnabled;
			txtCompany.Enabled = isEnabled;
			cbCountries.Enabled = isEnabled;
			txtCaseNumber.Enabled = isEnabled;
		}

		/// <summary>
		/// Shows a plain message box with no caption or buttons specified, so the controller can
		/// report errors through the view.
		/// </summary>
		public void ShowMessageBox(string message)
		{
			MessageBox.Show(message);
		}

		/// <summary>
		/// Selecting before focusing highlights the current text, so the user's next keystrokes
		/// replace it rather than append to it.
		/// </summary>
		public void FocusEmail()
		{
			txtEmail.SelectAll();
			txtEmail.Focus();
		}

		/// <summary>
		/// Same select-then-focus pattern as FocusEmail, for the last name field.
		/// </summary>
		public void FocusLastName()
		{
			txtLastName.SelectAll();
			txtLastName.Focus();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Only a Yes answer acts, and it ends the whole application through Application.Exit
			// rather than just closing this form.
			if (MessageBox.Show(Resource.ResourceManager["wishToCancel"], "Cancel?", MessageBoxButtons.YesNo) == DialogResult.Yes)
             {
                 Application.Exit();
             }
		}

		private void EnableSendButton()
		{
			// Single place for the send rule. For example, "1234" with local-only unchecked
			// disables the button, "12345" or "123456" enables it, and local-only checked enables
			// it even with an empty case number.
			btnSendInfo.Enabled = (cbLocalOnly.Checked || txtCaseNumber.TextLength == 5 || txtCaseNumber.TextLength == 6);
		}

		private void case_CheckedChanged(object sender, EventArgs e)
		{
			// Disable the submit button depending on
			// whether the text box contains 5 or 6 digits.
			EnableSendButton();
		}

		/// <summary>
		/// Reports the checkbox state so the controller can tell whether the request should stay
		/// local.
		/// </summary>
		public bool LocalOnlyRequest()
		{
			if (cbLocalOnly.Checked)
				return true;

			return false;
		}

		private void btnSendInfo_Click(object sender, EventArgs e)
		{
			// Fields are passed exactly as typed, in the order CustomerInfo takes them, with
			// nothing trimmed here. SelectedItem is read from a DropDownList populated in the
			// constructor, and the language comes from the controller, not from this form.
			Controller.Submit(new CustomerInfo(txtFirstName.Text,
											   txtLastName.Text,
											   txtEmail.Text,
											   txtPhone.Text,
											   txtCompany.Text,
											   txtCaseNumber.Text,
											   cbCountries.SelectedItem.ToString(),
											   Controller.CaseLanguage));
		}

		private void txtCaseNumber_TextChanged(object sender, EventArgs e)
		{
			// The button state is checked before truncating. With seven characters it is first
			// disabled; assigning the shortened Text raises TextChanged again, and that second
			// pass, at six characters, enables it. For example, pasting "1234567" leaves "123456"
			// and an enabled button after the message.
			EnableSendButton();
			if (txtCaseNumber.TextLength > 6)
			{
				txtCaseNumber.Text = txtCaseNumber.Text.Substring(0, 6);
				MessageBox.Show(Resource.ResourceManager["enterValidCaseNumber"]);
			}
		}

		/// <summary>
		/// Reloads each label, the local-only checkbox and both buttons from resource keys; the
		/// window title and country names are not touched, so they stay in whatever language the
		/// designer resources gave them.
		/// </summary>
		public void UpdateFormLanguageText()
		{
			lblCaseNumber.Text = Resource.ResourceManager["caseNumber"];
			lblEmail.Text = Resource.ResourceManager["email"];
			lblFirstName.Text = Resource.ResourceManager["firstName"];
			lblLastName.Text = Resource.ResourceManager["lastName"];
			lblPhone.Text = Resource.ResourceManager["phone"];
			lblCompany.Text = Resource.ResourceManager["company"];
			cbLocalOnly.Text = Resource.ResourceManager["doNotSend"];
			btnCancel.Text = Resource.ResourceManager["cancel"];
			btnSendInfo.Text = Resource.ResourceManager["sendInfo"];
			lblCountry.Text = Resource.ResourceManager["country"];
		}

		/// <summary>
		/// Fields are enabled or disabled first, and then the button is rechecked so it reflects
		/// the new checkbox state. The send caption is reset from resources on every toggle.
		/// </summary>
		private void cbLocalOnly_CheckedChanged(object sender, EventArgs e)
		{
			EnableCustomerInfo(!cbLocalOnly.Checked);
			EnableSendButton();
			btnSendInfo.Text = Resource.ResourceManager["sendInfo"];
		}

		/// <summary>
		/// Builds a fixed list of English country and territory names in no particular order; the
		/// sort afterwards decides what the user sees.
		/// </summary>
		private void PopulateCountryComboBox()
		{
			var countries = new List<string>();
			countries.Add("Kosovo");
			countries.Add("Swaziland");
			countries.Add("Turks and Caicos Islands");
			countries.Add("Chad");
			countries.Add("French Southern Territories");
			countries.Add("Togo");
			countries.Add("Thailand");
			countries.Add("Tajikistan");
			countries.Add("Tokelau");
			countries.Add("East Timor");
			countries.Add("Turkmenistan");
			countries.Add("Tunisia");
			countries.Add("Tonga");
			countries.Add("Turkey");
			countries.Add("Trinidad and Tobago");
			countries.Add("Tuvalu");
			countries.Add("Tanzania");
			countries.Add("Ukraine");
			countries.Add("Uganda");
			countries.Add("United States Minor Outlying Islands");
			countries.Add("Uruguay");
			countries.Add("Uzbekistan");
			countries.Add("Holy See (Vatican City)");
			countries.Add("Saint Vincent and the Grenadines");
			countries.Add("Venezuela");
			countries.Add("Virgin Islands, British");
			countries.Add("Virgin Islands, U.S.");
			countries.Add("Vietnam");
			countries.Add("Vanuatu");
			countries.Add("Wallis and Futuna");
			countries.Add("Samoa");
			countries.Add("Yemen");
			countries.Add("Mayotte");
			countries.Add("South Africa");
			countries.Add("Zambia");
			countries.Add("Zimbabwe");
			countries.Add("Guernsey");
			countries.Add("Isle of Man");
			countries.Add("Jersey");
			countries.Add("Taiwan");
			countries.Add("Montenegro");
			countries.Add("Serbia");
			countries.Add("Central African Republic");
			countries.Add("Congo, Republic of the");
			countries.Add("Switzerland");
			countries.Add("Cote d'Ivoire");
			countries.Add("Cook Islands");
			countries.Add("Chile");
			countries.Add("Cameroon");
			countries.Add("China");
			countries.Add("Colombia");
			countries.Add("Costa Rica");
			countries.Add("Cape Verde");
			countries.Add("Christmas Island");
			countries.Add("Cyprus");
			countries.Add("Czech Republic");
			countries.Add("Germany");
			countries.Add("Djibouti");
			countries.Add("Denmark");
			countries.Add("Dominica");
			countries.Add("Dominican Republic");
			countries.Add("Algeria");
			countries.Add("Ecuador");
			countries.Add("Estonia");
			countries.Add("Egypt");
			countries.Add("Western Sahara");
			countries.Add("Eritrea");
			countries.Add("Spain");
			countries.Add("Ethiopia");
			countries.Add("Finland");
			countries.Add("Fiji");
			countries.Add("Falkland Islands");
			countries.Add("Micronesia");
			countries.Add("Faroe Islands");
			countries.Add("France");
			countries.Add("Gabon");
			countries.Add("United Kingdom");
			countries.Add("Grenada");
			countries.Add("Georgia");
			countries.Add("French Guiana");
			countries.Add("Ghana");
			countries.Add("Gibraltar");
			countries.Add("Greenland");
			countries.Add("Gambia");
			countries.Add("Guinea");
			countries.Add("Guadeloupe");
			countries.Add("Equatorial Guinea");
			countries.Add("Greece");
			countries.Add("South Georgia and the South Sandwich Islands");
			countries.Add("Guatemala");
			countries.Add("Guam");
			countries.Add("Guinea-Bissau");
			countries.Add("Guyana");
			countries.Add("Hong Kong");
			countries.Add("Heard Island and McDonald Islands");
			countries.Add("Honduras");
			countries.Add("Croatia");
			countries.Add("Haiti");
			countries.Add("Hungary");
			countries.Add("Indonesia");
			countries.Add("Republic of Ireland");
			countries.Add("Israel");
			countries.Add("India");
			countries.Add("British Indian Ocean Territory");
			countries.Add("Iraq");
			countries.Add("Iceland");
			countries.Add("Italy");
			countries.Add("Jamaica");
			countries.Add("Jordan");
			countries.Add("Japan");
			countries.Add("Kenya");
			countries.Add("Kyrgyzstan");
			countries.Add("Cambodia");
			countries.Add("Kiribati");
			countries.Add("Comoros");
			countries.Add("Saint Kitts and Nevis");
			countries.Add("Korea, South");
			countries.Add("Kuwait");
			countries.Add("Cayman Islands");
			countries.Add("Kazakhstan");
			countries.Add("Laos");
			countries.Add("Lebanon");
			countries.Add("Saint Lucia");
			countries.Add("Liechtenstein");
			countries.Add("Sri Lanka");
			countries.Add("Liberia");
			countries.Add("Lesotho");
			countries.Add("Lithuania");
			countries.Add("Luxembourg");
			countries.Add("Latvia");
			countries.Add("Morocco");
			countries.Add("Monaco");
			countries.Add("Moldova");
			countries.Add("Madagascar");
			countries.Add("Marshall Islands");
			countries.Add("Macedonia, F.Y.R.");
			countries.Add("Mali");
			countries.Add("Mongolia");
			countries.Add("Macau");
			countries.Add("Northern Mariana Islands");
			countries.Add("Martinique");
			countries.Add("Mauritania");
			countries.Add("Montserrat");
			countries.Add("Malta");
			countries.Add("Mauritius");
			countries.Add("Maldives");
			countries.Add("Malawi");
			countries.Add("Mexico");
			countries.Add("Malaysia");
			countries.Add("Mozambique");
			countries.Add("Namibia");
			countries.Add("New Caledonia");
			countries.Add("Niger");
			countries.Add("Norfolk Island");
			countries.Add("Nigeria");
			countries.Add("Nicaragua");
			countries.Add("Netherlands");
			countries.Add("Norway");
			countries.Add("Nepal");
			countries.Add("Nauru");
			countries.Add("Niue");
			countries.Add("New Zealand");
			countries.Add("Oman");
			countries.Add("Panama");
			countries.Add("Peru");
			countries.Add("French Polynesia");
			countries.Add("Papua New Guinea");
			countries.Add("Philippines");
			countries.Add("Pakistan");
			countries.Add("Poland");
			countries.Add("Saint Pierre and Miquelon");
			countries.Add("Pitcairn");
			countries.Add("Puerto Rico");
			countries.Add("Palestinian Territory");
			countries.Add("Portugal");
			countries.Add("Palau");
			countries.Add("Paraguay");
			countries.Add("Qatar");
			countries.Add("Reunion");
			countries.Add("Romania");
			countries.Add("Russia");
			countries.Add("Rwanda");
			countries.Add("Saudi Arabia");
			countries.Add("Solomon Islands");
			countries.Add("Seychelles");
			countries.Add("Sweden");
			countries.Add("Singapore");
			countries.Add("Saint Helena");
			countries.Add("Slovenia");
			countries.Add("Svalbard and Jan Mayen Islands");
			countries.Add("Slovakia");
			countries.Add("Sierra Leone");
			countries.Add("San Marino");
			countries.Add("Senegal");
			countries.Add("Somalia");
			countries.Add("Suriname");
			countries.Add("Sao Tome and Principe");
			countries.Add("El Salvador");
			countries.Add("Andorra");
			countries.Add("United Arab Emirates");
			countries.Add("Afghanistan");
			countries.Add("Antigua and Barbuda");
			countries.Add("Anguilla");
			countries.Add("Albania");
			countries.Add("Armenia");
			countries.Add("Netherlands Antilles");
			countries.Add("Angola");
			countries.Add("Antarctica");
			countries.Add("Argentina");
			countries.Add("American Samoa");
			countries.Add("Austria");
			countries.Add("Australia");
			countries.Add("Aruba");
			countries.Add("Aland Islands");
			countries.Add("Azerbaijan");
			countries.Add("Bosnia and Herzegovina");
			countries.Add("Barbados");
			countries.Add("Bangladesh");
			countries.Add("Belgium");
			countries.Add("Burkina Faso");
			countries.Add("Bulgaria");
			countries.Add("Bahrain");
			countries.Add("Burundi");
			countries.Add("Benin");
			countries.Add("Bermuda");
			countries.Add("Brunei");
			countries.Add("Bolivia");
			countries.Add("Brazil");
			countries.Add("Bahamas");
			countries.Add("Bhutan");
			countries.Add("Bouvet Island");
			countries.Add("Botswana");
			countries.Add("Belarus");
			countries.Add("Belize");
			countries.Add("Cocos (Keeling) Islands");
			countries.Add("Congo, Democratic Republic of the");
			countries.Add("United States");
			countries.Add("Canada");

			// Sort the countries list alphabetically and populate the
			// Country combo box with them.
			countries.Sort();
			// Binding replaces any earlier items, so Items mirrors the sorted list; the IndexOf
			// lookup for "United States" then runs against it, and if that name were missing the
			// index would be -1, leaving no selection.
			cbCountries.DataSource = countries;

			// Set the default text shown in the Country combo box to the United States.
			cbCountries.SelectedIndex = cbCountries.Items.IndexOf("United States");
		}

		/// <summary>
		/// Setting Handled drops the keystroke. Control characters such as Backspace and Ctrl+V
		/// still pass, which is why pasted text can exceed six characters and TextChanged has to
		/// trim it. char.IsNumber also accepts other Unicode numeric characters, not only 0 through
		/// 9.
		/// </summary>
		private void txtCaseNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Standard form disposal: owned components go only on an explicit Dispose, then the base
		/// class releases the window.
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
		/// Designer layout: positions and default text come from the form's .resx through
		/// ApplyResources, and the four event handlers are wired here. Layout is suspended until
		/// every control is added.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductGathererView));
			this.lblCaseNumber = new System.Windows.Forms.Label();
			this.txtCaseNumber = new System.Windows.Forms.TextBox();
			this.lblFirstName = new System.Windows.Forms.Label();
			this.txtFirstName = new System.Windows.Forms.TextBox();
			this.lblCompany = new System.Windows.Forms.Label();
			this.txtCompany = new System.Windows.Forms.TextBox();
			this.txtPhone = new System.Windows.Forms.TextBox();
			this.lblPhone = new System.Windows.Forms.Label();
			this.txtLastName = new System.Windows.Forms.TextBox();
			this.lblLastName = new System.Windows.Forms.Label();
			this.btnSendInfo = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.cbLocalOnly = new System.Windows.Forms.CheckBox();
			this.cbCountries = new System.Windows.Forms.ComboBox();
			this.lblCountry = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblCaseNumber
			// 
			resources.ApplyResources(this.lblCaseNumber, "lblCaseNumber");
			this.lblCaseNumber.Name = "lblCaseNumber";
			// 
			// txtCaseNumber
			// 
			resources.ApplyResources(this.txtCaseNumber, "txtCaseNumber");
			this.txtCaseNumber.Name = "txtCaseNumber";
			this.txtCaseNumber.TextChanged += new System.EventHandler(this.txtCaseNumber_TextChanged);
			this.txtCaseNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCaseNumber_KeyPress);
			// 
			// lblFirstName
			// 
			resources.ApplyResources(this.lblFirstName, "lblFirstName");
			this.lblFirstName.Name = "lblFirstName";
			// 
			// txtFirstName
			// 
			resources.ApplyResources(this.txtFirstName, "txtFirstName");
			this.txtFirstName.Name = "txtFirstName";
			// 
			// lblCompany
			// 
			resources.ApplyResources(this.lblCompany, "lblCompany");
			this.lblCompany.Name = "lblCompany";
			// 
			// txtCompany
			// 
			resources.ApplyResources(this.txtCompany, "txtCompany");
			this.txtCompany.Name = "txtCompany";
			// 
			// txtPhone
			// 
			resources.ApplyResources(this.txtPhone, "txtPhone");
			this.txtPhone.Name = "txtPhone";
			// 
			// lblPhone
			// 
			resources.ApplyResources(this.lblPhone, "lblPhone");
			this.lblPhone.Name = "lblPhone";
			// 
			// txtLastName
			// 
			resources.ApplyResources(this.txtLastName, "txtLastName");
			this.txtLastName.Name = "txtLastName";
			// 
			// lblLastName
			// 
			resources.ApplyResources(this.lblLastName, "lblLastName");
			this.lblLastName.Name = "lblLastName";
			// 
			// btnSendInfo
			// 
			resources.ApplyResources(this.btnSendInfo, "btnSendInfo");
			this.btnSendInfo.Name = "btnSendInfo";
			this.btnSendInfo.UseVisualStyleBackColor = true;
			this.btnSendInfo.Click += new System.EventHandler(this.btnSendInfo_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// txtEmail
			// 
			resources.ApplyResources(this.txtEmail, "txtEmail");
			this.txtEmail.Name = "txtEmail";
			// 
			// lblEmail
			// 
			resources.ApplyResources(this.lblEmail, "lblEmail");
			this.lblEmail.Name = "lblEmail";
			// 
			// cbLocalOnly
			// 
			resources.ApplyResources(this.cbLocalOnly, "cbLocalOnly");
			this.cbLocalOnly.Name = "cbLocalOnly";
			this.cbLocalOnly.UseVisualStyleBackColor = true;
			this.cbLocalOnly.CheckedChanged += new System.EventHandler(this.cbLocalOnly_CheckedChanged);
			// 
			// cbCountries
			// 
			this.cbCountries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCountries.FormattingEnabled = true;
			resources.ApplyResources(this.cbCountries, "cbCountries");
			this.cbCountries.Name = "cbCountries";
			// 
			// lblCountry
			// 
			resources.ApplyResources(this.lblCountry, "lblCountry");
			this.lblCountry.Name = "lblCountry";
			// 
			// ProductGathererView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.lblCountry);
			this.Controls.Add(this.cbCountries);
			this.Controls.Add(this.cbLocalOnly);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSendInfo);
			this.Controls.Add(this.lblFirstName);
			this.Controls.Add(this.txtFirstName);
			this.Controls.Add(this.lblCompany);
			this.Controls.Add(this.txtCompany);
			this.Controls.Add(this.txtPhone);
			this.Controls.Add(this.lblPhone);
			this.Controls.Add(this.txtLastName);
			this.Controls.Add(this.lblLastName);
			this.Controls.Add(this.txtCaseNumber);
			this.Controls.Add(this.lblCaseNumber);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProductGathererView";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region IEnhancedView Interface Implementation 

		/// <summary>
		/// Explicit interface implementation, so inside it this.Hide() binds to the Form's Hide
		/// rather than calling itself.
		/// </summary>
		void IEnhancedView.Hide()
		{
			this.Hide();
		}

		/// <summary>
		/// Forwards to Form.Show, letting code that holds only an IEnhancedView make the dialog
		/// visible without a modal loop.
		/// </summary>
		void IEnhancedView.Show()
		{
			this.Show();
		}

		#endregion
	}
}
