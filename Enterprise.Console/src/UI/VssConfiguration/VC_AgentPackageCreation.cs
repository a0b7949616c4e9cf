/*
 * A settings page for building an agent installation package, where the user picks a policy, an
 * agent type, a language and a package format, and the page keeps a suggested output path in step
 * with those choices. LoadConfigValues fills the combo boxes in dependency order: the selected
 * policy decides the type and language, the selected type decides which languages are listed, and
 * all of them feed the generated file name. The selection-change handlers re-run the later steps,
 * so each choice updates the ones after it and the path. When a combo has no selection, the public
 * getters fall back to the policy's agent settings or to _salc's default policy. Combos with fewer
 * than two items are hidden and the rows below are moved up.
 */
using Enterprise.Arsenal;
using Enterprise.Console.UI.AgentInstallation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Console.UI.VssConfiguration
{
    public partial class VC_AgentPackageCreation : VC_BaseConfigurationControl
    {
        /// <summary>
        /// Supported output formats; each value's name in lower case is also used as the package
        /// file extension.
        /// </summary>
        public enum AgentPackageFormat
        {
            EXE,
            MSI,
            MST
        }

        /// <summary>
        /// Combo item pairing an agent SKU with a beta flag; ToString supplies the text the combo
        /// shows.
        /// </summary>
        public class AgentWrapper
        {
            public AgentWrapper(AgentProductCodeEnum agentSku, bool isBeta)
            {
                _AgentSku = agentSku;
                _IsBeta = isBeta;
                // Appending null leaves only the SKU's description, so only beta agents get the
                // localized beta suffix.
                _AgentName = _AgentSku.GetEnumDescription() + (_IsBeta ? " " + InternalResources.ResourceManager.GetString("Beta_Label") : null);
            }

            /// <summary>
            /// Used when listing agent types, so every listed wrapper is non-beta.
            /// </summary>
            public AgentWrapper(AgentProductCodeEnum agentSku)
                : this(agentSku, false)
            {
            }

            public AgentProductCodeEnum AgentSku { get { return _AgentSku; } }
            public string AgentName { get { return _AgentName; } }
            public bool IsBeta { get { return _IsBeta; } }

            public override string ToString()
            {
                return _AgentName;
            }

            private string _AgentName;
            private AgentProductCodeEnum _AgentSku;
            private bool _IsBeta;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public AgentPackageFormat AgentPackageType
        {
            // Falls back to MSI while nothing is selected, for example before PopulatePackageTypes
            // has run.
            get { return (AgentPackageFormat) (cmbPackageType.SelectedItem ?? AgentPackageFormat.MSI); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string PackageSavePath
        {
            // Every read is normalized, so a blank text box yields the desktop folder plus a
            // generated file name.
            get { return EnsureValidPath(txtSaveTo.Text); }
            set { txtSaveTo.Text = EnsureValidPath(value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PolicyXmlData Policy
        {
            // Falls back to _salc's default policy when nothing is selected, which happens when
            // PopulatePolicies skipped filling the combo.
            get { return (cmbAgentPolicy.SelectedItem as PolicyXmlData) ?? _salc.GetDefaultPolicy(); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AgentWrapper AgentType
        {
            get
            {
                AgentWrapper retVal = null;
                // With no selection, a wrapper is built from the current policy's agent type and
                // beta setting.
                if (cmbAgentType.SelectedItem == null)
                    retVal = new AgentWrapper((AgentProductCodeEnum) Policy.AgentSettings.AgentType, Policy.AgentSettings.UseBetaAgentsWhenAvailable);
                else
                    retVal = cmbAgentType.SelectedItem as AgentWrapper;
                return retVal;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AgentProductCodeEnum AgentSku { get { return AgentType.AgentSku; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string AgentName { get { return AgentType.AgentName; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public AgentLanguage AgentLanguage
        {
            get
            {
                AgentLanguage retVal = null;
                // With no selection, the language comes from the current policy's language code.
                if (cmbAgentLanguage.SelectedItem == null)
                    retVal = new AgentLanguage {LanguageCode = Policy.AgentSettings.LanguageCode};
                else
                    retVal = cmbAgentLanguage.SelectedItem as AgentLanguage;
                return retVal;
            }
        }

        public VC_AgentPackageCreation()
        {
            InitializeComponent();
        }

        public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic
        {
            get
            {
                return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_DEPLOYMENT;
            }
        }

        #region base members

        /// <summary>
        /// Order matters: agent types are chosen from Policy, languages are listed for the chosen
        /// type, the default path name reads all three selections, and FixVisibility needs the
        /// final item counts.
        /// </summary>
        public override void LoadConfigValues()
        {
            PopulatePolicies();
            PopulateAgentTypes();
            PopulateAgentLanguages();
            PopulatePackageTypes();
            PopulateAgentSaveDirectory();
            FixVisibility();
        }

        /// <summary>
        /// Rebuilds a path from its parts: a directory or file name that is missing or can't be
        /// parsed is replaced with the desktop folder or a generated name. For example, "C:\out\"
        /// has an empty file name, so it becomes "C:\out" combined with the generated package name.
        /// </summary>
        private string EnsureValidPath(string fullPath)
        {
            string directory = null;
            string file = null;

            try { directory = Path.GetDirectoryName(fullPath); }
            catch { }
            if (string.IsNullOrEmpty(directory))
                directory = DefaultSaveDirectory();

            try { file = Path.GetFileName(fullPath); }
            catch { }
            if (string.IsNullOrEmpty(file))
                file = GenerateAgentPackageName();
            else if (Path.GetExtension(file).Equals(AgentPackageType.ToString(), StringComparison.InvariantCultureIgnoreCase))
                file = string.Format("{0}.{1}", Path.GetFileNameWithoutExtension(file), AgentPackageType.ToString().ToLowerInvariant());

            return Path.Combine(directory, file);
        }

        private void PopulatePolicies()
        {
            // When not connected the combo is left as it is, and Policy falls back to the default
            // policy.
            if (_salc.IsConnected)
            {
                cmbAgentPolicy.Properties.Items.BeginUpdate();
                try
                {
                    cmbAgentPolicy.Properties.Items.Clear();
                    cmbAgentPolicy.Properties.Items.AddRange(_salc.Policies.Values.Where(a => a != null).ToArray());
                    cmbAgentPolicy.SelectedItem = _salc.GetDefaultPolicy();
                }
                finally
                {
                    cmbAgentPolicy.Properties.Items.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Lists one non-beta wrapper for each active SKU, then selects the entry that matches the
        /// policy.
        /// </summary>
        private void PopulateAgentTypes()
        {
            cmbAgentType.Properties.BeginUpdate();
            try
            {
                cmbAgentType.Properties.Items.Clear();
                foreach (var agentSku in _salc.GetActiveAgentSKUs())
                {
                    cmbAgentType.Properties.Items.Add(new AgentWrapper(agentSku));
                }
            }
            finally
            {
                cmbAgentType.Properties.EndUpdate();
            }

            UpdateSelectedAgentType();
        }

        /// <summary>
        /// Every entry whose SKU matches the policy is selected in turn, and the loop stops early
        /// only when the beta flag also matches. Because listed wrappers are non-beta, a policy
        /// that prefers beta agents ends with the last matching entry selected. If no entry
        /// matches, this method selects nothing.
        /// </summary>
        private void UpdateSelectedAgentType()
        {
            var agentSku = (AgentProductCodeEnum) Policy.AgentSettings.AgentType;
            var isBeta = Policy.AgentSettings.UseBetaAgentsWhenAvailable;
            foreach (AgentWrapper wrapper in cmbAgentType.Properties.Items)
            {
                if (wrapper.AgentSku == agentSku)
                {
                    cmbAgentType.SelectedItem = wrapper;
                    if (isBeta == wrapper.IsBeta)
                        break;
                }
            }
        }

        private void PopulateAgentLanguages()
        {
            // Read before the list is cleared, so the SKU still comes from the current type
            // selection.
            var agentSku = AgentSku;
            cmbAgentLanguage.Properties.BeginUpdate();
            try
            {
                cmbAgentLanguage.Properties.Items.Clear();
                // The language list depends on both the SKU and the beta flag of the selected
                // type.
                var languages = _salc.GetAgentLanguagesForAgent((int) agentSku, AgentType.IsBeta);
                foreach (var language in languages)
                {
                    cmbAgentLanguage.Properties.Items.Add(new AgentLanguage {LanguageCode = language});
                }
            }
            finally
            {
                cmbAgentLanguage.Properties.EndUpdate();
            }

            UpdateSelectedAgentLanguage();
        }

        /// <summary>
        /// Selects the first language whose code equals the policy's; if none matches, this method
        /// selects nothing.
        /// </summary>
        private void UpdateSelectedAgentLanguage()
        {
            var languageCode = Policy.AgentSettings.LanguageCode;
            foreach (AgentLanguage language in cmbAgentLanguage.Properties.Items)
            {
                if (language.LanguageCode == languageCode)
                {
                    cmbAgentLanguage.SelectedItem = language;
                    break;
                }
            }
        }

        private void PopulatePackageTypes()
        {
            cmbPackageType.Properties.BeginUpdate();
            try
            {
                cmbPackageType.Properties.Items.Clear();
                // All three formats are listed, with MSI chosen first to match the
                // AgentPackageType fallback.
                cmbPackageType.Properties.Items.AddRange(Enum.GetValues(typeof(AgentPackageFormat)));
                cmbPackageType.SelectedItem = AgentPackageFormat.MSI;
            }
            finally
            {
                cmbPackageType.Properties.EndUpdate();
            }
        }

        /// <summary>
        /// Nothing is saved from this page, and IsDirty never reports changes.
        /// </summary>
        public override bool SaveConfigValues()
        {
            return true;
        }

        public override bool IsDirty()
        {
            return false;
        }

        private static string DefaultSaveDirectory()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        /// <summary>
        /// Produces "{agent name}, {policy name} {policy label} ({language label}).{ext}", with the
        /// extension taken from the selected format in lower case, such as ".msi".
        /// </summary>
        private string GenerateAgentPackageName()
        {
            return string.Format("{0}, {1} {2} ({3}).{4}", AgentName, Policy.Name, StringResources.Policy, AgentLanguage.LanguageLabel, AgentPackageType.ToString().ToLowerInvariant());
        }

        private void PopulateAgentSaveDirectory()
        {
            // Assigns the text box directly instead of going through the PackageSavePath setter.
            txtSaveTo.Text = Path.Combine(DefaultSaveDirectory(), GenerateAgentPackageName());
        }

        private void UpdateAgentPackageName()
        {
            // Keeps the chosen directory and replaces only the file name, so a folder the user
            // picked survives a change of policy, type or language.
            PackageSavePath = Path.Combine(Path.GetDirectoryName(PackageSavePath), GenerateAgentPackageName());
        }

        /// <summary>
        /// Changes only the extension and keeps a file name the user typed. For example,
        /// "C:\out\pkg.msi" becomes "C:\out\pkg.exe" when EXE is chosen, and a name without an
        /// extension gets one appended.
        /// </summary>
        private void UpdateAgentPackageExtension()
        {
            var path = PackageSavePath;
            string extension = null;
            try
            {
                extension = Path.GetExtension(path);
                // Path.GetExtension includes the leading dot, which must be removed before
                // comparing with the format name.
                if (extension.StartsWith("."))
                    extension = extension.Remove(0, 1);
            }
            catch { }

            if (!AgentPackageType.ToString().Equals(extension ?? string.Empty, StringComparison.InvariantCultureIgnoreCase))
                PackageSavePath = Path.Combine(Path.GetDirectoryName(path), string.Format("{0}.{1}", Path.GetFileNameWithoutExtension(path), AgentPackageType.ToString().ToLowerInvariant()));
        }

        /// <summary>
        /// A row is shown only when there is more than one choice; a single choice is used without
        /// asking.
        /// </summary>
        private bool AgentPolicyVisible()
        {
            return cmbAgentPolicy.Properties.Items.Count > 1;
        }

        private bool AgentTypeVisible()
        {
            return cmbAgentType.Properties.Items.Count > 1;
        }

        private bool AgentLanguageVisible()
        {
            return cmbAgentLanguage.Properties.Items.Count > 1;
        }

        /// <summary>
        /// Passes the package type, save-to rows and any extra controls to MoveUp with the same
        /// offset; controls already in the fixed list are skipped so none is moved twice, and an
        /// offset of zero moves nothing.
        /// </summary>
        private void MoveControlsUp(int yDiff, params Control[] additional)
        {
            if (yDiff != 0)
            {
                var controls = new List<Control> {lblPackageType, cmbPackageType, lblSaveTo, txtSaveTo, btnSaveTo};
                foreach (var control in controls)
                    MoveUp(control, yDiff);
                foreach (var control in additional)
                {
                    if (!controls.Contains(control))
                        MoveUp(control, yDiff);
                }
            }
        }

        /// <summary>
        /// The offset for each hidden row is the vertical distance between two label rows as laid
        /// out in the designer. When either the policy row or the type row is hidden, the type and
        /// language rows and everything below them move up by one row.
        /// </summary>
        private void FixVisibility()
        {
            int yDiff = 0;
            if (!AgentPolicyVisible())
            {
                lblAgentPolicy.Visible = cmbAgentPolicy.Visible = false;
            }

            if (!AgentTypeVisible())
            {
                lblAgentType.Visible = cmbAgentType.Visible = false;
                yDiff = lblAgentType.Location.Y - lblAgentPolicy.Location.Y;
                MoveControlsUp(yDiff, lblAgentType, cmbAgentType, lblAgentLanguage, cmbAgentLanguage);
            }
            else if (!AgentPolicyVisible())
            {
                yDiff = lblAgentType.Location.Y - lblAgentPolicy.Location.Y;
                MoveControlsUp(yDiff, lblAgentType, cmbAgentType, lblAgentLanguage, cmbAgentLanguage);
            }

            // A hidden language row moves only itself and the rows below it.
            if (!AgentLanguageVisible())
            {
                lblAgentLanguage.Visible = cmbAgentLanguage.Visible = false;
                yDiff = lblAgentLanguage.Location.Y - lblAgentType.Location.Y;
                MoveControlsUp(yDiff, lblAgentLanguage, cmbAgentLanguage);
            }
            else if (!AgentTypeVisible() && !AgentPolicyVisible())
            {
                yDiff = lblAgentLanguage.Location.Y - lblAgentPolicy.Location.Y;
                MoveControlsUp(yDiff, lblAgentLanguage, cmbAgentLanguage);
            }
        }
        #endregion

        #region event handlers

        /// <summary>
        /// A new policy brings its own agent type and language preferences, so both selections are
        /// derived again before the file name is regenerated.
        /// </summary>
        private void cmbPolicy_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateSelectedAgentType();
            UpdateSelectedAgentLanguage();
            UpdateAgentPackageName();
        }

        /// <summary>
        /// The available languages depend on the agent type, so the list is rebuilt before the name
        /// is regenerated.
        /// </summary>
        private void cmbAgentType_SelectedValueChanged(object sender, EventArgs e)
        {
            PopulateAgentLanguages();
            UpdateAgentPackageName();
        }

        private void cmbLanguage_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateAgentPackageName();
        }

        /// <summary>
        /// A format change only swaps the extension and leaves the directory and the base name
        /// unchanged.
        /// </summary>
        private void cmbPackageType_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateAgentPackageExtension();
        }

        private void btnSaveTo_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current path, and its filter shows only the chosen
            // format, for example "MSI (*.msi)|*.msi".
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(PackageSavePath);
            saveFileDialog.FileName = Path.GetFileName(PackageSavePath);
            saveFileDialog.Filter = string.Format("{0} (*.{1})|*.{1}", AgentPackageType, AgentPackageType.ToString().ToLowerInvariant());
            saveFileDialog.DefaultExt = AgentPackageType.ToString().ToLowerInvariant();
            var result = saveFileDialog.ShowDialog(this);
            // On cancel the current path is kept.
            if (result != DialogResult.OK)
                return;

            // Goes through the setter, so the chosen file name is normalized by EnsureValidPath.
            PackageSavePath = saveFileDialog.FileName;
        }

        #endregion
    }
}
