using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.Helpers;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.VssConfiguration
{
    /// <summary>
    /// Base for settings pages. Subclasses must override HelpTopic, LoadConfigValues,
    /// SaveConfigValues and IsDirty, because the base versions throw.
    /// </summary>
    public class VC_BaseConfigurationControl : XtraUserControl
    {
        #region protected or private members

        /// <summary>
        /// Exposed through LocalConfig. The shown pages read settings through _salc instead.
        /// </summary>
        protected VssConfig _localConfig;
        /// <summary>
        /// Set through SALC before EnableControls or any load runs. EnableControls dereferences it
        /// with no null check.
        /// </summary>
        protected SiteAccessLayerClient _salc;
        private bool _hasMovedControls = false;
        protected string _originalPageTitle = string.Empty;

        /// <summary>
        /// Filled once, the first time EnableControls runs. Later calls reuse it so that read-only
        /// mode can be undone.
        /// </summary>
        protected Dictionary<string, bool> DefaultControlPermissions { get; set; }
        #endregion

        #region property overrides
        /// <summary>
        /// Gets the HelpKey associated with this control.
        /// Must be overridden by each UserControl.
        /// </summary>
        /// <returns></returns>
        public virtual HelpTopicEnum HelpTopic
        {
            // Throws so that a page without its own help topic fails as soon as help is asked for.
            get { throw new NotSupportedException("HelpTopic property must be overridden"); }
        }

        /// <summary>
        /// Sets the site access layer client.
        /// </summary>
        public SiteAccessLayerClient SALC
        {
            set
            {
                this._salc = value;
            }
        }

        #endregion

        /// <summary>
        /// Gets whether or not this control has been set to be readonly.
        /// </summary>
        public bool IsReadOnly;

        /// <summary>
        /// Gets and sets the config it refereces when it loads and saves.
        /// </summary>
        public VssConfig LocalConfig
        {
            get { return _localConfig; }
            set { _localConfig = value; }
        }

        #region UltraTreeNodeSelector display images
        /// <summary>
        /// Name of the icon that should be used for this control in the tree when it is not selected.
        /// </summary>
        [DefaultValue(""), Category("Appearance")]
        [Description("Name in the resource file of the icon to use for this control when it's not selected.")]
        public string ImageName { get; set; }

        /// <summary>
        /// Name of the icon that should be used for this control in the tree when it is selected.
        /// </summary>
        [DefaultValue(""), Description("Name in the resource file of the icon to use for this control when it's selected.")]
        [Category("Appearance")]
        public string ImageNameSelected { get; set; }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public VC_BaseConfigurationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This will load the specific config values onto the controls
        /// </summary>
        public virtual void LoadConfigValues()
        {
            throw new NotImplementedException("LoadConfigValues() must be overridden.");
        }

        /// <summary>
        /// Revert any settings values to their original values. The new config must already be loaded.
        /// Only used when an "Apply" action had failed for some reason.
        /// </summary>
        public virtual void ResetConfigValues()
        {
        }

        /// <summary>
        /// This will save the specific config values from the controls. 
        /// </summary>
        /// <returns></returns>
        public virtual bool SaveConfigValues()
        {
            throw new NotImplementedException("SaveConfigValues() must be overridden.");
        }

        /// <summary>
        /// This will enable and disable controls as necessary based on the permissions available. 
        /// </summary>
        public virtual void EnableControls()
        {
            // if we haven't cached the default permissions, do so
            if (this.DefaultControlPermissions == null)
            {
                // Capture the permissions before anything is set read-only. Otherwise the cache
                // would record the locked state as the default.
                Dictionary<string, bool> permissions = new Dictionary<string, bool>();
                DevExpressHelper.GetControlDefaultPermissions(this, ref permissions);
                this.DefaultControlPermissions = permissions;
            }

            // Mark Product as read-only when expired
            IsReadOnly = !(_salc.WriteConfig && _salc.VssLicense.NotSemiLockedDown);
            // This title assignment and its else branches are replaced by the assignment that
            // follows. Only the later one reaches the screen.
            if (_salc.VssLicense.NotSemiLockedDown == false)
                this.lblPageTitle.Text = _originalPageTitle + StringResources.RES_VC_BaseConfigurationControl_ReadOnlyLicenseInvalidStatus;
            else if (IsReadOnly)
                this.lblPageTitle.Text = _originalPageTitle + StringResources.RES_VC_BaseConfigurationControl_ReadOnlyLicenseStatus;
            else
                this.lblPageTitle.Text = _originalPageTitle;

            // The suffix is joined with a space. Because _originalPageTitle was captured when the
            // text first changed, this does not stack a second suffix.
            lblPageTitle.Text = IsReadOnly == true ? _originalPageTitle + " " + StringResources.RES_VC_BaseConfigurationControl_ReadOnlyLicenseStatus :
                                                         _originalPageTitle;

            // set the controls readonly if the user isn't an admin or if the edition is locked down
            if (IsReadOnly || _salc.VssLicense.NotLockedDown == false)
                DevExpressHelper.SetControlReadOnlyPermissions(this);
            else
                DevExpressHelper.SetControlDefaultPermissions(this, this.DefaultControlPermissions);
        }

        /// <summary>
        /// There has been a change event made. You need to rewrite this in your class for this to work.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsDirty()
        {
            throw new NotImplementedException("IsDirty() must be overridden.");
        }

        /// <summary>
        /// When the title text is first changed, that must be the "default" value.
        /// save it for future use.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPageTitle_TextChanged(object sender, EventArgs e)
        {
            // save it off so we can add things to it
            if (this._originalPageTitle == string.Empty)
            {
                // Only the first non-empty title is kept. Later changes, including the read-only
                // suffix, are never captured. If the first text set is empty, the next change is
                // taken instead.
                this._originalPageTitle = this.lblPageTitle.Text;
            }
        }

        /// <summary>
        /// Shifts every control lying below the given label by y pixels, up when security is
        /// enabled and down when it is disabled. Calling it twice with the same flag shifts them
        /// twice.
        /// </summary>
        protected void MoveControls(bool IsSecurityEnabled, Control RedLabelConsoleSecurityIsDisabled, int y)
        {
            if (IsSecurityEnabled)
            {
                foreach (Control c in this.Controls) //Shift up
                {
                    Point p = c.Location;
                    // The comparison is strict, so a control at the same Y as the label, or the
                    // label itself, does not move.
                    if (p.Y > RedLabelConsoleSecurityIsDisabled.Location.Y) //only update controls below the actual control we want to move
                    {
                        MoveUp(c, y);
                    }
                }
            }

            if (!IsSecurityEnabled)
            {
                foreach (Control c in this.Controls) //Shift actual control(s) down before shifting others down
                {
                    Point p = c.Location;
                    // The control named "labelControl2" is always moved down with the others,
                    // wherever it sits.
                    if (p.Y > RedLabelConsoleSecurityIsDisabled.Location.Y || c.Name == "labelControl2")
                    {
                        MoveDown(c, y);
                    }
                }
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // Runs once per instance. Re-parenting must not shift the controls again, and the
            // designer's layout is left alone.
            if (!this.DesignMode && !this._hasMovedControls)
            {
                // The flag is set before the parent is checked. If the first parent is not a
                // WizardPage, later re-parenting into a wizard never shifts anything.
                this._hasMovedControls = true;

                if (Parent is DevExpress.XtraWizard.WizardPage)
                {
                    // The wizard page supplies its own title and icon, so the page header is
                    // hidden and its space reclaimed.
                    this.lblPageTitle.Visible = false;
                    this.pb32x32.Visible = false;

                    // Height of the hidden header band. For example, an icon at Y 10 with height
                    // 32 gives 42 pixels to reclaim.
                    int boundariesY = this.pb32x32.Location.Y + this.pb32x32.Height;

                    foreach(Control c in this.Controls)
                    {
                        if (c != this.lblPageTitle && c != this.pb32x32)
                        {
                            // Nested user controls keep their bottom edge. They move up and grow
                            // by the same amount, rather than only moving.
                            if (c is XtraUserControl)
                            {
                                c.Location = new Point(c.Location.X, c.Location.Y - boundariesY);
                                c.Size = new Size(c.Width, c.Height + boundariesY);
                            }
                            else
                            {
                                MoveUp(c, boundariesY);
                            }
                        }
                    }
                }
            }

            // Base handling runs after the shift, so ParentChanged subscribers see the adjusted
            // layout.
            base.OnParentChanged(e);
        }

        protected void MoveUp(Control c, int y)
        {
            Point p = c.Location;
            Point newLocation = new Point(p.X, c.Location.Y - y);
            c.Location = newLocation;
        }

        protected void MoveDown(Control c, int y)
        {
            Point p = c.Location;
            Point newLocation = new Point(p.X, c.Location.Y + y);
            c.Location = newLocation;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        protected LabelControl lblPageTitle;
        protected PictureEdit pb32x32;

        protected override void Dispose(bool disposing)
        {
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VC_BaseConfigurationControl));
            this.lblPageTitle = new LabelControl();
            this.pb32x32 = new PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblPageTitle.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.Name = "lblPageTitle";
            this.lblPageTitle.TextChanged += new EventHandler(this.lblPageTitle_TextChanged);
            // 
            // pb32x32
            // 
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Name = "pb32x32";
            this.pb32x32.Properties.AllowFocused = false;
            this.pb32x32.Properties.Appearance.BackColor = Color.Transparent;
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            this.pb32x32.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pb32x32.Properties.ShowMenu = false;
            // 
            // VC_BaseConfigurationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pb32x32);
            this.Controls.Add(this.lblPageTitle);
            this.Name = "VC_BaseConfigurationControl";
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
