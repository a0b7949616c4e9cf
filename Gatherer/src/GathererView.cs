/*
 * A data-entry form that, on load, asks its controller for the installed products and exits the
 * application if there are none. It then collects contact details and an optional case number. The
 * controller must be assigned before the form loads and before Submit is clicked, because both
 * handlers call it directly. Typing in the case box enables the Submit button only for a five- or
 * six-character value. Submit passes the entered fields to the controller as one CustomerInfo, and
 * the controller can move focus or show a message through the public view methods.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Security.Permissions;
using System.Drawing.Imaging;
using System.Collections.Generic;

namespace Gatherer
{
	/// <summary>
	/// Summary description for GathererView.
	/// </summary>
	public class GathererView : Form, IGathererView, IDisposable, IEnhancedView
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        private Label lblSelectProduct;
        private Label lblName;
        private TextBox txtProblem;
        private Button btnSubmit;
        private TextBox txtLastName;
        private Label lblEmail;
        private TextBox txtEmail;
        private Label lblPhone;
        private TextBox txtPhone;
        private TextBox txtCompany;
        private Label lblCompany;
        private Label lblProblem;
        private Button btnCancel;
        private LinkLabel lnklblLegal;
        private TextBox txtFirstName;
        private Label label1;
        private Label lblCaseNumberText;
        private TextBox txtCaseFieldOne;
        private Label lblExample;
        private ListBox lbProducts;

        public GathererView()
		{
            InitializeComponent();
            // The designer fills the list with three resource strings; clearing it here leaves it
            // empty until Load adds the controller's products.
            this.lbProducts.Items.Clear();
        }

        public IGathererController Controller { get; set; }

        public bool IsNewCase
        {
            get
            {
                // True only when the case box is empty, so any text at all, even one character,
                // counts as an existing case.
                return (this.txtCaseFieldOne.Text == string.Empty);
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The country is fixed to United States here, and the language comes from the
            // controller rather than from this form.
            this.Controller.Submit(new CustomerInfo(this.txtFirstName.Text, this.txtLastName.Text, this.txtEmail.Text, this.txtPhone.Text, this.txtCompany.Text, this.txtCaseFieldOne.Text, "United States", this.Controller.CaseLanguage));                        
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        public void ShowMessageBox(string message)
        {
			MessageBox.Show(message);
        }

        #region IGathererView Members
        public void FocusEmail()
        {
            this.txtEmail.SelectAll();
            this.txtEmail.Focus();
        }

        public void FocusLastName()
        {
            this.txtFirstName.SelectAll();
            this.txtFirstName.Focus();
        }

        #endregion

        private void GathererView_Load(object sender, EventArgs e)
        {
            try
            {
                // In the designer, or without a controller, the list is left untouched.
                if (false == this.DesignMode && null != this.Controller)
                {
                    this.lbProducts.Items.Clear();
                    this.lbProducts.Items.AddRange(this.Controller.GetInstalledProducts().ToArray());
                    
                    if (this.lbProducts.Items.Count > 0)
                        this.lbProducts.SelectedIndex = 0;
                    else
                    {
                        MessageBox.Show( "No GaldeRel Security, Inc. Products Detected. GaldeRel Security, Inc. Support Tool will now exit. If you believe this is in error, contact GaldeRel Security, Inc. support.",
                                "No Products.",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        // Exit is requested from inside Load, after the user dismisses the
                        // warning.
                        Application.Exit();
                    }
                        

                }
            }
            catch
            {
                
            }

        }
        /// <summary>
        /// Always false, whatever the user entered.
        /// </summary>
        public bool LocalOnlyRequest()
        {
            return false;
        }
        public bool ExistingCaseRequest()
        {
            return false;
        }

        private void txtCaseFieldOne_TextChanged(object sender, EventArgs e)
        {
            // Example: "12345" or "123456" enables Submit; "1234" or an empty box disables it.
            if (this.txtCaseFieldOne.Text.Length == 5 || this.txtCaseFieldOne.Text.Length == 6)
                this.btnSubmit.Enabled = true;
            else
                this.btnSubmit.Enabled = false;

            if (this.txtCaseFieldOne.Text.Length > 6)
            {
                // Assigning Text raises this handler again before the message appears; that nested
                // pass sees six characters and enables Submit.
                this.txtCaseFieldOne.Text = this.txtCaseFieldOne.Text.Substring(0, 6);
                MessageBox.Show("The case number must be five or six digits long.");
            }
        }

       #region IGathererView Members


        public void UpdateFormLanguageText()
        {
        }
        #endregion

        #region Dispose
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GathererView));
            this.lblSelectProduct = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtProblem = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblProblem = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lnklblLegal = new System.Windows.Forms.LinkLabel();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCaseNumberText = new System.Windows.Forms.Label();
            this.txtCaseFieldOne = new System.Windows.Forms.TextBox();
            this.lblExample = new System.Windows.Forms.Label();
            this.lbProducts = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lblSelectProduct
            // 
            resources.ApplyResources(this.lblSelectProduct, "lblSelectProduct");
            this.lblSelectProduct.Name = "lblSelectProduct";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtProblem
            // 
            resources.ApplyResources(this.txtProblem, "txtProblem");
            this.txtProblem.Name = "txtProblem";
            // 
            // btnSubmit
            // 
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // txtLastName
            // 
            resources.ApplyResources(this.txtLastName, "txtLastName");
            this.txtLastName.Name = "txtLastName";
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            // 
            // lblPhone
            // 
            resources.ApplyResources(this.lblPhone, "lblPhone");
            this.lblPhone.Name = "lblPhone";
            // 
            // txtPhone
            // 
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            // 
            // txtCompany
            // 
            resources.ApplyResources(this.txtCompany, "txtCompany");
            this.txtCompany.Name = "txtCompany";
            // 
            // lblCompany
            // 
            resources.ApplyResources(this.lblCompany, "lblCompany");
            this.lblCompany.Name = "lblCompany";
            // 
            // lblProblem
            // 
            resources.ApplyResources(this.lblProblem, "lblProblem");
            this.lblProblem.Name = "lblProblem";
            // 
            // btnCancel
            // 
            this.btnCancel.AllowDrop = true;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lnklblLegal
            // 
            resources.ApplyResources(this.lnklblLegal, "lnklblLegal");
            this.lnklblLegal.Name = "lnklblLegal";
            this.lnklblLegal.TabStop = true;
            // 
            // txtFirstName
            // 
            resources.ApplyResources(this.txtFirstName, "txtFirstName");
            this.txtFirstName.Name = "txtFirstName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblCaseNumberText
            // 
            resources.ApplyResources(this.lblCaseNumberText, "lblCaseNumberText");
            this.lblCaseNumberText.Name = "lblCaseNumberText";
            // 
            // txtCaseFieldOne
            // 
            resources.ApplyResources(this.txtCaseFieldOne, "txtCaseFieldOne");
            this.txtCaseFieldOne.Name = "txtCaseFieldOne";
            this.txtCaseFieldOne.TextChanged += new System.EventHandler(this.txtCaseFieldOne_TextChanged);
            // 
            // lblExample
            // 
            resources.ApplyResources(this.lblExample, "lblExample");
            this.lblExample.Name = "lblExample";
            // 
            // lbProducts
            // 
            this.lbProducts.FormattingEnabled = true;
            this.lbProducts.Items.AddRange(new object[] {
            resources.GetString("lbProducts.Items"),
            resources.GetString("lbProducts.Items1"),
            resources.GetString("lbProducts.Items2")});
            resources.ApplyResources(this.lbProducts, "lbProducts");
            this.lbProducts.Name = "lbProducts";
            // 
            // GathererView
            // 
            this.AcceptButton = this.btnSubmit;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblExample);
            this.Controls.Add(this.txtCaseFieldOne);
            this.Controls.Add(this.lblCaseNumberText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lnklblLegal);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblProblem);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.txtProblem);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lbProducts);
            this.Controls.Add(this.lblSelectProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GathererView";
            this.Load += new System.EventHandler(this.GathererView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        void IEnhancedView.Hide()
        {
            // Inside the explicit implementation this call resolves to the Form's own Hide, not
            // back to the interface member, so it does not recurse.
            this.Hide();
        }

        void IEnhancedView.Show()
        {
            this.Show();
        }


    }
}
