/*
 * Runs a dialog where the user picks a foreground and background colour for each agent status, for
 * selected rows, and whether rows are highlighted, and stores the choices as XML. The Load handler
 * reads the file that GetConfigFilePath resolves with no path type, and falls back to the
 * module-default file when that file is absent or cannot be read. OK writes every editor's colour
 * as an ARGB integer to the local config file and closes the dialog, while Cancel closes it
 * through its preset DialogResult without writing anything. Saving and loading must use the same
 * element names, because one missing element makes the whole load fail.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Enterprise.Arsenal;
using Enterprise.Logging;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.AgentGrid
{
    /// <summary>
    /// Modal colour settings form, with one ColorEdit per status and per side (foreground or
    /// background).
    /// </summary>
    public class AgentStatusColor : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl2;
        private ColorEdit ceScanningBackground;
        private ColorEdit ceNotInstalledBackground;
        private LabelControl labelControl3;
        private ColorEdit ceNormalOperationBackground;
        private LabelControl labelControl4;
        private ColorEdit ceInactiveBackground;
        private LabelControl labelControl5;
        private ColorEdit ceProblemBackground;
        private LabelControl labelControl6;
        private ColorEdit ceAgentShutdownBackground;
        private LabelControl labelControl7;
        private ColorEdit ceDeployingBackground;
        private LabelControl labelControl8;
        private ColorEdit ceRebootRequiredBackground;
        private LabelControl labelControl9;
        private ColorEdit ceScanPausedBackground;
        private LabelControl labelControl10;
        private ColorEdit ceUpdatingSoftwareBackground;
        private LabelControl labelControl11;
        private ColorEdit ceUpdatingDefsBackground;
        private LabelControl labelControl12;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private LabelControl labelControl1;
        private SimpleButton btnDefault;
        /// <summary>
        /// Saved as the HighlightRow attribute on the root element, not as a child element.
        /// </summary>
        private CheckEdit cbHighlightRow;
        private ColorEdit ceSelectedBackground;
        private ColorEdit ceSelectedForeground;
        private LabelControl labelControl14;
        private LabelControl labelControl15;
        private ColorEdit ceDeployingForeground;
        private ColorEdit ceRebootRequiredForeground;
        private ColorEdit ceScanPausedForeground;
        private ColorEdit ceUpdatingSoftwareForeground;
        private ColorEdit ceUpdatingDefsForeground;
        private ColorEdit ceAgentShutdownForeground;
        private ColorEdit ceProblemForeground;
        private ColorEdit ceInactiveForeground;
        private ColorEdit ceNormalOperationForeground;
        private ColorEdit ceNotInstalledForeground;
        private ColorEdit ceScanningForeground;
        private LabelControl labelControl13;
        private LabelControl labelControl16;
        private ColorEdit ceSoftwareUpdateAvailableForeground;
        private ColorEdit ceSoftwareUpdateAvailableBackground;

        public AgentStatusColor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ignores the bool result of LoadAgentStatusColorsFromXml, so if the default file fails to
        /// load, the editors keep their current values and only the logged error records the
        /// failure.
        /// </summary>
        public void RestoreDefaultColors()
        {
            string xmlFilePath = Utility.GetConfigFilePath("AgentGridStatusColors.xml", ConfigFilePathType.ModuleDefault);
            LoadAgentStatusColorsFromXml(xmlFilePath);
        }

        /// <summary>
        /// Changes only the editors; nothing reaches disk until OK is pressed.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            RestoreDefaultColors();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Always saves to the Local path type, even when the values were read from the module
            // default.
            string xmlFilePath = Utility.GetConfigFilePath("AgentGridStatusColors.xml", ConfigFilePathType.Local);

            // ToArgb packs alpha, red, green and blue into a signed int: opaque red (255,255,0,0)
            // is 0xFFFF0000, which is written as "-65536" and read back by Convert.ToInt32 and
            // Color.FromArgb to the same colour. Only the ARGB value survives, so a named colour
            // loses its name. The bool attribute is written as "True" or "False".
            XElement gridColors = new XElement("GridColors", 
                 new XAttribute("HighlightRow", cbHighlightRow.Checked),
                 new XElement("ScanningBackground", ceScanningBackground.Color.ToArgb()),
                 new XElement("ScanningForeground", ceScanningForeground.Color.ToArgb()),
                 new XElement("NotInstalledBackground", ceNotInstalledBackground.Color.ToArgb()),
                 new XElement("NotInstalledForeground", ceNotInstalledForeground.Color.ToArgb()),
                 new XElement("NormalOperationBackground", ceNormalOperationBackground.Color.ToArgb()),
                 new XElement("NormalOperationForeground", ceNormalOperationForeground.Color.ToArgb()),
                 new XElement("InactiveBackground", ceInactiveBackground.Color.ToArgb()),
                 new XElement("InactiveForeground", ceInactiveForeground.Color.ToArgb()),
                 new XElement("ProblemBackground", ceProblemBackground.Color.ToArgb()),
                 new XElement("ProblemForeground", ceProblemForeground.Color.ToArgb()),
                 new XElement("AgentShutdownBackground", ceAgentShutdownBackground.Color.ToArgb()),
                 new XElement("AgentShutdownForeground", ceAgentShutdownForeground.Color.ToArgb()),
                 new XElement("UpdatingDefsBackground", ceUpdatingDefsBackground.Color.ToArgb()),
                 new XElement("UpdatingDefsForeground", ceUpdatingDefsForeground.Color.ToArgb()),
                 new XElement("UpdatingSoftwareBackground", ceUpdatingSoftwareBackground.Color.ToArgb()),
                 new XElement("UpdatingSoftwareForeground", ceUpdatingSoftwareForeground.Color.ToArgb()),
                 new XElement("ScanPausedBackground", ceScanPausedBackground.Color.ToArgb()),
                 new XElement("ScanPausedForeground", ceScanPausedForeground.Color.ToArgb()),
                 new XElement("RebootRequiredBackground", ceRebootRequiredBackground.Color.ToArgb()),
                 new XElement("RebootRequiredForeground", ceRebootRequiredForeground.Color.ToArgb()),
                 new XElement("DeployingBackground", ceDeployingBackground.Color.ToArgb()),
                 new XElement("DeployingForeground", ceDeployingForeground.Color.ToArgb()),
                 new XElement("SelectedBackground", ceSelectedBackground.Color.ToArgb()),
                 new XElement("SelectedForeground", ceSelectedForeground.Color.ToArgb()),
                 new XElement("SoftwareUpdateAvailableBackground", ceSoftwareUpdateAvailableBackground.Color.ToArgb()),
                 new XElement("SoftwareUpdateAvailableForeground", ceSoftwareUpdateAvailableForeground.Color.ToArgb()));

            // Replaces any existing file at that path. No exception is caught here, so a write
            // failure leaves the handler before DialogResult is set and the dialog stays open.
            gridColors.Save(xmlFilePath);

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so it fills the editors once, before the form is
        /// first shown.
        /// </summary>
        private void AgentStatusColor_Load(object sender, EventArgs e)
        {
            string xmlFilePath = Utility.GetConfigFilePath("AgentGridStatusColors.xml");

            // Checking first means that the usual case of no saved file goes straight to the
            // defaults without logging an error.
            if (File.Exists(xmlFilePath))
            {
                // A file that exists but is malformed or incomplete also falls back to the
                // defaults, which overwrite any editors that were partly filled before the
                // failure.
                if (!LoadAgentStatusColorsFromXml(xmlFilePath))
                {
                    RestoreDefaultColors();
                }
            }
            else
            {
                RestoreDefaultColors();
            }
        }

        /// <summary>
        /// Sets the controls in order and stops at the first failure. A missing element or
        /// attribute makes .Value throw on null, text that is not a number throws FormatException,
        /// and a number outside the int range throws OverflowException. Every exception is logged
        /// with the path and turned into false, and true is returned only when all 26 colours and
        /// the flag were applied.
        /// </summary>
        private bool LoadAgentStatusColorsFromXml(string filePath)
        {
            try
            {
                XElement gridColors = XElement.Load(filePath);
                
                // Convert.ToBoolean accepts "True" or "False" in any letter case; any other text
                // throws and fails the load.
                cbHighlightRow.Checked = Convert.ToBoolean(gridColors.Attribute("HighlightRow").Value);

                ceAgentShutdownBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("AgentShutdownBackground").Value));
                ceAgentShutdownForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("AgentShutdownForeground").Value));

                ceDeployingBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("DeployingBackground").Value));
                ceDeployingForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("DeployingForeground").Value));

                ceInactiveBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("InactiveBackground").Value));
                ceInactiveForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("InactiveForeground").Value));

                ceNormalOperationBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("NormalOperationBackground").Value));
                ceNormalOperationForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("NormalOperationForeground").Value));

                ceNotInstalledBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("NotInstalledBackground").Value));
                ceNotInstalledForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("NotInstalledForeground").Value));

                ceProblemBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("ProblemBackground").Value));
                ceProblemForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("ProblemForeground").Value));

                ceRebootRequiredBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("RebootRequiredBackground").Value));
                ceRebootRequiredForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("RebootRequiredForeground").Value));

                ceScanningBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("ScanningBackground").Value));
                ceScanningForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("ScanningForeground").Value));

                ceScanPausedBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("ScanPausedBackground").Value));
                ceScanPausedForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("ScanPausedForeground").Value));

                ceUpdatingDefsBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("UpdatingDefsBackground").Value));
                ceUpdatingDefsForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("UpdatingDefsForeground").Value));

                ceUpdatingSoftwareBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("UpdatingSoftwareBackground").Value));
                ceUpdatingSoftwareForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("UpdatingSoftwareForeground").Value));

                ceSelectedBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("SelectedBackground").Value));
                ceSelectedForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("SelectedForeground").Value));

                ceSoftwareUpdateAvailableBackground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("SoftwareUpdateAvailableBackground").Value));
                ceSoftwareUpdateAvailableForeground.Color = Color.FromArgb(Convert.ToInt32(gridColors.Element("SoftwareUpdateAvailableForeground").Value));

                return true;
            }
            catch (Exception ex)
            {
                // Includes the path so the log shows which file, local or default, could not be
                // read.
                Logger.Instance.Error(ex, "Failed to load agent grid colors. FilePath: {0}", filePath);
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer; the base class disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-element button array for a ColorEdit from a ButtonPredefines value stored
        /// in the resources under key. The unboxing cast needs that entry to exist and to hold that
        /// enum type.
        /// </summary>
        private static DevExpress.XtraEditors.Controls.EditorButton[] CreateButtons(System.ComponentModel.ComponentResourceManager resources, string key)
        {
            return new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject(key))
            };
        }

        /// <summary>
        /// Creates the controls, brackets each editor's property setup with BeginInit and EndInit,
        /// and suspends layout so that positions, sizes and texts from the resource file, applied
        /// through ApplyResources, take effect together. The two SoftwareUpdateAvailable editors
        /// read their buttons from the keys "colorEdit1.Properties.Buttons" and
        /// "colorEdit2.Properties.Buttons", so those resource entries must keep these names. The
        /// Cancel button closes the dialog by its DialogResult alone and has no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentStatusColor));
            this.labelControl2 = new LabelControl();
            this.ceScanningBackground = new ColorEdit();
            this.ceNotInstalledBackground = new ColorEdit();
            this.labelControl3 = new LabelControl();
            this.ceNormalOperationBackground = new ColorEdit();
            this.labelControl4 = new LabelControl();
            this.ceInactiveBackground = new ColorEdit();
            this.labelControl5 = new LabelControl();
            this.ceProblemBackground = new ColorEdit();
            this.labelControl6 = new LabelControl();
            this.ceAgentShutdownBackground = new ColorEdit();
            this.labelControl7 = new LabelControl();
            this.ceDeployingBackground = new ColorEdit();
            this.labelControl8 = new LabelControl();
            this.ceRebootRequiredBackground = new ColorEdit();
            this.labelControl9 = new LabelControl();
            this.ceScanPausedBackground = new ColorEdit();
            this.labelControl10 = new LabelControl();
            this.ceUpdatingSoftwareBackground = new ColorEdit();
            this.labelControl11 = new LabelControl();
            this.ceUpdatingDefsBackground = new ColorEdit();
            this.labelControl12 = new LabelControl();
            this.btnCancel = new SimpleButton();
            this.btnOk = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.btnDefault = new SimpleButton();
            this.cbHighlightRow = new CheckEdit();
            this.ceSelectedBackground = new ColorEdit();
            this.ceSelectedForeground = new ColorEdit();
            this.labelControl14 = new LabelControl();
            this.labelControl15 = new LabelControl();
            this.ceDeployingForeground = new ColorEdit();
            this.ceRebootRequiredForeground = new ColorEdit();
            this.ceScanPausedForeground = new ColorEdit();
            this.ceUpdatingSoftwareForeground = new ColorEdit();
            this.ceUpdatingDefsForeground = new ColorEdit();
            this.ceAgentShutdownForeground = new ColorEdit();
            this.ceProblemForeground = new ColorEdit();
            this.ceInactiveForeground = new ColorEdit();
            this.ceNormalOperationForeground = new ColorEdit();
            this.ceNotInstalledForeground = new ColorEdit();
            this.ceScanningForeground = new ColorEdit();
            this.labelControl13 = new LabelControl();
            this.labelControl16 = new LabelControl();
            this.ceSoftwareUpdateAvailableForeground = new ColorEdit();
            this.ceSoftwareUpdateAvailableBackground = new ColorEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScanningBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNotInstalledBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNormalOperationBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceInactiveBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceProblemBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAgentShutdownBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeployingBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRebootRequiredBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScanPausedBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdatingSoftwareBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdatingDefsBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHighlightRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSelectedBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSelectedForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeployingForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRebootRequiredForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScanPausedForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdatingSoftwareForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdatingDefsForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAgentShutdownForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceProblemForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceInactiveForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNormalOperationForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNotInstalledForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScanningForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSoftwareUpdateAvailableForeground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSoftwareUpdateAvailableBackground.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // ceScanningBackground
            // 
            resources.ApplyResources(this.ceScanningBackground, "ceScanningBackground");
            this.ceScanningBackground.Name = "ceScanningBackground";
            this.ceScanningBackground.Properties.Buttons.AddRange(CreateButtons(resources, "ceScanningBackground.Properties.Buttons"));
            // 
            // ceNotInstalledBackground
            // 
            resources.ApplyResources(this.ceNotInstalledBackground, "ceNotInstalledBackground");
            this.ceNotInstalledBackground.Name = "ceNotInstalledBackground";
            this.ceNotInstalledBackground.Properties.Buttons.AddRange(CreateButtons(resources, "ceNotInstalledBackground.Properties.Buttons"));
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // ceNormalOperationBackground
            // 
            resources.ApplyResources(this.ceNormalOperationBackground, "ceNormalOperationBackground");
            this.ceNormalOperationBackground.Name = "ceNormalOperationBackground";
            this.ceNormalOperationBackground.Properties.Buttons.AddRange(CreateButtons(resources, "ceNormalOperationBackground.Properties.Buttons"));
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // ceInactiveBackground
            // 
            resources.ApplyResources(this.ceInactiveBackground, "ceInactiveBackground");
            this.ceInactiveBackground.Name = "ceInactiveBackground";
            this.ceInactiveBackground.Properties.Buttons.AddRange(CreateButtons(resources, "ceInactiveBackground.Properties.Buttons"));
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // ceProblemBackground
            // 
            resources.ApplyResources(this.ceProblemBackground, "ceProblemBackground");
            this.ceProblemBackground.Name = "ceProblemBackground";
            this.ceProblemBackground.Properties.Buttons.AddRange(CreateButtons(resources, "ceProblemBackground.Properties.Buttons"));
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // ceAgentShutdownBackground
            // 
            resources.ApplyResources(this.ceAgentShutdownBackground, "ceAgentShutdownBackground");
            this.ceAgentShutdownBackground.Name = "ceAgentShutdownBackground";
            this.ceAgentShutdownBackground.Properties.Buttons.AddRange(CreateButtons(resources, "ceAgentShutdownBackground.Properties.Buttons"));
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // ceDeployingBackground
            // 
            resources.ApplyResources(this.ceDeployingBackground, "ceDeployingBackground");
            this.ceDeployingBackground.Name = "ceDeployingBackground";
            this.ceDeployingBackground.Properties.Buttons.AddRange(CreateButtons(resources, "ceDeployingBackground.Properties.Buttons"));
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // ceRebootRequiredBackground
            // 
            resources.ApplyResources(this.ceRebootRequiredBackground, "ceRebootRequiredBackground");
            this.ceRebootRequiredBackground.Name = "ceRebootRequiredBackground";
            this.ceRebootRequiredBackground.Properties.Buttons.AddRange(CreateButtons(resources, "ceRebootRequiredBackground.Properties.Buttons"));
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // ceScanPausedBackground
            // 
            resources.ApplyResources(this.ceScanPausedBackground, "ceScanPausedBackground");
            this.ceScanPausedBackground.Name = "ceScanPausedBackground";
            this.ceScanPausedBackground.Properties.Buttons.AddRange(CreateButtons(resources, "ceScanPausedBackground.Properties.Buttons"));
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // ceUpdatingSoftwareBackground
            // 
            resources.ApplyResources(this.ceUpdatingSoftwareBackground, "ceUpdatingSoftwareBackground");
            this.ceUpdatingSoftwareBackground.Name = "ceUpdatingSoftwareBackground";
            this.ceUpdatingSoftwareBackground.Properties.Buttons.AddRange(CreateButtons(resources, "ceUpdatingSoftwareBackground.Properties.Buttons"));
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // ceUpdatingDefsBackground
            // 
            resources.ApplyResources(this.ceUpdatingDefsBackground, "ceUpdatingDefsBackground");
            this.ceUpdatingDefsBackground.Name = "ceUpdatingDefsBackground";
            this.ceUpdatingDefsBackground.Properties.Buttons.AddRange(CreateButtons(resources, "ceUpdatingDefsBackground.Properties.Buttons"));
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnDefault
            // 
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            // 
            // cbHighlightRow
            // 
            resources.ApplyResources(this.cbHighlightRow, "cbHighlightRow");
            this.cbHighlightRow.Name = "cbHighlightRow";
            this.cbHighlightRow.Properties.Caption = resources.GetString("cbHighlightRow.Properties.Caption");
            // 
            // ceSelectedBackground
            // 
            resources.ApplyResources(this.ceSelectedBackground, "ceSelectedBackground");
            this.ceSelectedBackground.Name = "ceSelectedBackground";
            this.ceSelectedBackground.Properties.Buttons.AddRange(CreateButtons(resources, "ceSelectedBackground.Properties.Buttons"));
            // 
            // ceSelectedForeground
            // 
            resources.ApplyResources(this.ceSelectedForeground, "ceSelectedForeground");
            this.ceSelectedForeground.Name = "ceSelectedForeground";
            this.ceSelectedForeground.Properties.Buttons.AddRange(CreateButtons(resources, "ceSelectedForeground.Properties.Buttons"));
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = (Font)resources.GetObject("labelControl14.Appearance.Font");
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = (Font)resources.GetObject("labelControl15.Appearance.Font");
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // ceDeployingForeground
            // 
            resources.ApplyResources(this.ceDeployingForeground, "ceDeployingForeground");
            this.ceDeployingForeground.Name = "ceDeployingForeground";
            this.ceDeployingForeground.Properties.Buttons.AddRange(CreateButtons(resources, "ceDeployingForeground.Properties.Buttons"));
            // 
            // ceRebootRequiredForeground
            // 
            resources.ApplyResources(this.ceRebootRequiredForeground, "ceRebootRequiredForeground");
            this.ceRebootRequiredForeground.Name = "ceRebootRequiredForeground";
            this.ceRebootRequiredForeground.Properties.Buttons.AddRange(CreateButtons(resources, "ceRebootRequiredForeground.Properties.Buttons"));
            // 
            // ceScanPausedForeground
            // 
            resources.ApplyResources(this.ceScanPausedForeground, "ceScanPausedForeground");
            this.ceScanPausedForeground.Name = "ceScanPausedForeground";
            this.ceScanPausedForeground.Properties.Buttons.AddRange(CreateButtons(resources, "ceScanPausedForeground.Properties.Buttons"));
            // 
            // ceUpdatingSoftwareForeground
            // 
            resources.ApplyResources(this.ceUpdatingSoftwareForeground, "ceUpdatingSoftwareForeground");
            this.ceUpdatingSoftwareForeground.Name = "ceUpdatingSoftwareForeground";
            this.ceUpdatingSoftwareForeground.Properties.Buttons.AddRange(CreateButtons(resources, "ceUpdatingSoftwareForeground.Properties.Buttons"));
            // 
            // ceUpdatingDefsForeground
            // 
            resources.ApplyResources(this.ceUpdatingDefsForeground, "ceUpdatingDefsForeground");
            this.ceUpdatingDefsForeground.Name = "ceUpdatingDefsForeground";
            this.ceUpdatingDefsForeground.Properties.Buttons.AddRange(CreateButtons(resources, "ceUpdatingDefsForeground.Properties.Buttons"));
            // 
            // ceAgentShutdownForeground
            // 
            resources.ApplyResources(this.ceAgentShutdownForeground, "ceAgentShutdownForeground");
            this.ceAgentShutdownForeground.Name = "ceAgentShutdownForeground";
            this.ceAgentShutdownForeground.Properties.Buttons.AddRange(CreateButtons(resources, "ceAgentShutdownForeground.Properties.Buttons"));
            // 
            // ceProblemForeground
            // 
            resources.ApplyResources(this.ceProblemForeground, "ceProblemForeground");
            this.ceProblemForeground.Name = "ceProblemForeground";
            this.ceProblemForeground.Properties.Buttons.AddRange(CreateButtons(resources, "ceProblemForeground.Properties.Buttons"));
            // 
            // ceInactiveForeground
            // 
            resources.ApplyResources(this.ceInactiveForeground, "ceInactiveForeground");
            this.ceInactiveForeground.Name = "ceInactiveForeground";
            this.ceInactiveForeground.Properties.Buttons.AddRange(CreateButtons(resources, "ceInactiveForeground.Properties.Buttons"));
            // 
            // ceNormalOperationForeground
            // 
            resources.ApplyResources(this.ceNormalOperationForeground, "ceNormalOperationForeground");
            this.ceNormalOperationForeground.Name = "ceNormalOperationForeground";
            this.ceNormalOperationForeground.Properties.Buttons.AddRange(CreateButtons(resources, "ceNormalOperationForeground.Properties.Buttons"));
            // 
            // ceNotInstalledForeground
            // 
            resources.ApplyResources(this.ceNotInstalledForeground, "ceNotInstalledForeground");
            this.ceNotInstalledForeground.Name = "ceNotInstalledForeground";
            this.ceNotInstalledForeground.Properties.Buttons.AddRange(CreateButtons(resources, "ceNotInstalledForeground.Properties.Buttons"));
            // 
            // ceScanningForeground
            // 
            resources.ApplyResources(this.ceScanningForeground, "ceScanningForeground");
            this.ceScanningForeground.Name = "ceScanningForeground";
            this.ceScanningForeground.Properties.Buttons.AddRange(CreateButtons(resources, "ceScanningForeground.Properties.Buttons"));
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // ceSoftwareUpdateAvailableForeground
            // 
            resources.ApplyResources(this.ceSoftwareUpdateAvailableForeground, "ceSoftwareUpdateAvailableForeground");
            this.ceSoftwareUpdateAvailableForeground.Name = "ceSoftwareUpdateAvailableForeground";
            this.ceSoftwareUpdateAvailableForeground.Properties.Buttons.AddRange(CreateButtons(resources, "colorEdit1.Properties.Buttons"));
            // 
            // ceSoftwareUpdateAvailableBackground
            // 
            resources.ApplyResources(this.ceSoftwareUpdateAvailableBackground, "ceSoftwareUpdateAvailableBackground");
            this.ceSoftwareUpdateAvailableBackground.Name = "ceSoftwareUpdateAvailableBackground";
            this.ceSoftwareUpdateAvailableBackground.Properties.Buttons.AddRange(CreateButtons(resources, "colorEdit2.Properties.Buttons"));
            // 
            // AgentStatusColor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.ceSoftwareUpdateAvailableForeground);
            this.Controls.Add(this.ceSoftwareUpdateAvailableBackground);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.ceDeployingForeground);
            this.Controls.Add(this.ceRebootRequiredForeground);
            this.Controls.Add(this.ceScanPausedForeground);
            this.Controls.Add(this.ceUpdatingSoftwareForeground);
            this.Controls.Add(this.ceUpdatingDefsForeground);
            this.Controls.Add(this.ceAgentShutdownForeground);
            this.Controls.Add(this.ceProblemForeground);
            this.Controls.Add(this.ceInactiveForeground);
            this.Controls.Add(this.ceNormalOperationForeground);
            this.Controls.Add(this.ceNotInstalledForeground);
            this.Controls.Add(this.ceScanningForeground);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.ceSelectedForeground);
            this.Controls.Add(this.ceSelectedBackground);
            this.Controls.Add(this.cbHighlightRow);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ceDeployingBackground);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.ceRebootRequiredBackground);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.ceScanPausedBackground);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.ceUpdatingSoftwareBackground);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.ceUpdatingDefsBackground);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.ceAgentShutdownBackground);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.ceProblemBackground);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.ceInactiveBackground);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.ceNormalOperationBackground);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.ceNotInstalledBackground);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.ceScanningBackground);
            this.Controls.Add(this.labelControl2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgentStatusColor";
            this.Load += new EventHandler(this.AgentStatusColor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ceScanningBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNotInstalledBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNormalOperationBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceInactiveBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceProblemBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAgentShutdownBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeployingBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRebootRequiredBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScanPausedBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdatingSoftwareBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdatingDefsBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbHighlightRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSelectedBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSelectedForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeployingForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRebootRequiredForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScanPausedForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdatingSoftwareForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceUpdatingDefsForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAgentShutdownForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceProblemForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceInactiveForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNormalOperationForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceNotInstalledForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceScanningForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSoftwareUpdateAvailableForeground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSoftwareUpdateAvailableBackground.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
