/*
 * A language-selection and agreement form. On first show it picks a starting language from the
 * controller or the current culture and selects the matching combo entry. Each selection is then
 * reported to the controller as a culture code and an English language name.
 * UpdateFormLanguageText reloads the agreement and button captions from resources when called.
 * Agree hands control to the controller, while Disagree ends the process. The combo's item order
 * and the index table in the Shown handler must stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.Globalization;

namespace Gatherer
{
	/// <summary>
	/// Summary description for LegalView.
	/// </summary>
	public class LegalView : Form, ILegalView, IEnhancedView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.Container components;
        private TextBox txtLegalEULA;
        private Button btnLegalAgree;
        private Button btnLegalDisagree;
        private ComboBox cbLanguageSelect;
        private Label lblLanguage;

		public LegalView()
		{
			InitializeComponent();
            // Set after InitializeComponent so it overrides any start position the resources
            // apply.
            this.StartPosition = FormStartPosition.CenterScreen;
            //Set the combo box items
            this.cbLanguageSelect.Items.AddRange(new object[] {
            "English",
            "Espanol",
            "Français",
            "Italiano",
            "Nederlands",
            "Deutsch"});
            
            //Set the default language
            this.lblLanguage.Text = Resource.ResourceManager["language"];
            // The read-only agreement text is skipped when tabbing, so focus moves only among the
            // combo and the buttons.
            this.txtLegalEULA.TabStop = false; 

            // An empty ContextMenu replaces the default right-click menu, so right-clicking these
            // controls shows no commands.
            this.cbLanguageSelect.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.txtLegalEULA.ContextMenu = new System.Windows.Forms.ContextMenu();

		}

        public IGathererController Controller { get; set; }

        private void btnLegalAgree_Click(object sender, EventArgs e)
        {
            this.Controller.AcceptLegalAgreement();
        }

        private void btnLegalDisagree_Click(object sender, EventArgs e)
        {
            // Ends the process at once with exit code 1, without closing the forms first.
            System.Environment.Exit(1);
        }
        #region Language agnostic
        public void UpdateFormLanguageText()
        {
            string existingCase = Resource.ResourceManager["existingCase"];
            // The agreement is two resource strings separated by a blank line.
            this.txtLegalEULA.Text = Resource.ResourceManager["legalAgreement1"] + Environment.NewLine + Environment.NewLine + Resource.ResourceManager["legalAgreement2"];
            this.lblLanguage.Text = Resource.ResourceManager["language"];
            this.btnLegalAgree.Text = Resource.ResourceManager["agree"];
            this.btnLegalDisagree.Text = Resource.ResourceManager["disagree"];
        }

        private void cbLanguageSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These defaults cover any item not matched below, which then reports en-US and
            // English.
            string selectedLanguage = "en-US";
            string fullLanguageName = "English";

            // Example: choosing "Deutsch" sends "DE-DE" and "German" to the controller.
            switch (this.cbLanguageSelect.SelectedItem.ToString())
            {
                case "English":
                    selectedLanguage = "en-US";
                    break;
                case "Français":
                    selectedLanguage = "FR-FR";
                    fullLanguageName = "French";
                    break;
                case "Espanol":
                    selectedLanguage = "ES-ES";
                    fullLanguageName = "Spanish";
                    break;
                case "Italiano":
                    selectedLanguage = "IT-IT";
                    fullLanguageName = "Italian";
                    break;
                case "Nederlands":
                    selectedLanguage = "NL-NL";
                    fullLanguageName = "Dutch";
                    break;
                case "Deutsch":
                    selectedLanguage = "DE-DE";
                    fullLanguageName = "German";
                    break;
            }

            // This also runs when LegalView_Shown sets the initial index, so the controller learns
            // the starting language without any user action.
            this.Controller.ChangeLocalizationLanguage(selectedLanguage, fullLanguageName);
        }
        #endregion

        private void LegalView_Shown(object sender, EventArgs e)
        {
            int defaultLanguageIndex = 0;
            // Determine which resource file is the closest match for the current language/countryCode
            string languageCode = this.Controller.GetStartingCultureCode();
            // A null code from the controller falls back to the thread's current culture name,
            // such as "fr-FR".
            if (languageCode == null)
                languageCode = CultureInfo.CurrentCulture.Name;

            // The comparison is upper-cased, so "fr-fr" matches FR-FR; any other culture, such as
            // "fr-CA" or "en-GB", falls to English at index 0.
            switch (languageCode.ToUpper())
            {
                case "ES-ES":
                    defaultLanguageIndex = 1;
                    break;
                case "FR-FR":
                    defaultLanguageIndex = 2;
                    break;
                case "IT-IT":
                    defaultLanguageIndex = 3;
                    break;
                case "NL-NL":
                    defaultLanguageIndex = 4;
                    break;
                case "DE-DE":
                    defaultLanguageIndex = 5;
                    break;
                case "EN-US":
                    defaultLanguageIndex = 0;
                    break;
                default:
                    defaultLanguageIndex = 0;
                    break;
            }

            this.cbLanguageSelect.SelectedIndex = defaultLanguageIndex;
        }

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if(disposing) 
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LegalView));
            this.txtLegalEULA = new System.Windows.Forms.TextBox();
            this.btnLegalAgree = new System.Windows.Forms.Button();
            this.btnLegalDisagree = new System.Windows.Forms.Button();
            this.cbLanguageSelect = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtLegalEULA
            // 
            resources.ApplyResources(this.txtLegalEULA, "txtLegalEULA");
            this.txtLegalEULA.Name = "txtLegalEULA";
            this.txtLegalEULA.ReadOnly = true;
            // 
            // btnLegalAgree
            // 
            resources.ApplyResources(this.btnLegalAgree, "btnLegalAgree");
            this.btnLegalAgree.Name = "btnLegalAgree";
            this.btnLegalAgree.UseVisualStyleBackColor = true;
            this.btnLegalAgree.Click += new System.EventHandler(this.btnLegalAgree_Click);
            // 
            // btnLegalDisagree
            // 
            resources.ApplyResources(this.btnLegalDisagree, "btnLegalDisagree");
            this.btnLegalDisagree.Name = "btnLegalDisagree";
            this.btnLegalDisagree.UseVisualStyleBackColor = true;
            this.btnLegalDisagree.Click += new System.EventHandler(this.btnLegalDisagree_Click);
            // 
            // cbLanguageSelect
            // 
            this.cbLanguageSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguageSelect.FormattingEnabled = true;
            resources.ApplyResources(this.cbLanguageSelect, "cbLanguageSelect");
            this.cbLanguageSelect.Name = "cbLanguageSelect";
            this.cbLanguageSelect.SelectedIndexChanged += new System.EventHandler(this.cbLanguageSelect_SelectedIndexChanged);
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            // 
            // LegalView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cbLanguageSelect);
            this.Controls.Add(this.btnLegalDisagree);
            this.Controls.Add(this.btnLegalAgree);
            this.Controls.Add(this.txtLegalEULA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LegalView";
            this.Shown += new System.EventHandler(this.LegalView_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        void IEnhancedView.Hide()
        {
            // Same forwarding as in the main form: this resolves to Form.Hide, not to the
            // interface member.
            this.Hide();
        }

        void IEnhancedView.Show()
        {
            this.Show();
        }
    }
}
