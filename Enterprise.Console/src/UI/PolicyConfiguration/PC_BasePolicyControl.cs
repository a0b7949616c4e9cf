/*
 * Serves as the base for policy configuration pages, holding the policy objects, page title, icon
 * and read-only state that each page shares. Derived pages override the load, reset, save, dirty
 * and help-topic members. Setting LocalPolicy immediately calls LoadPolicyValues, so
 * CurrentPolicy, SALC and anything else an override reads must be set before it. EnableControls
 * captures each child control's default enabled state on its first call. It then either forces the
 * controls read-only or restores those defaults, based on WritePolicy and the license. Hosting the
 * page in a wizard hides the title and icon and shifts the other controls up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Enterprise.Arsenal;
using Enterprise.Console.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using ZENVIVIO.Business.CommonUI.Help;

using Enterprise.Arsenal.Data;

namespace Enterprise.Console.UI.PolicyConfiguration
{
    using Enterprise.Arsenal.SiteAccessLayer;

    public partial class PC_BasePolicyControl : XtraUserControl
    {
        /// <summary>
        /// Derived from WritePolicy each time EnableControls runs, not kept in sync on its own.
        /// </summary>
        public bool IsReadOnly = false;

        /// <summary>
        /// _localPolicy supplies the schedules checked for conflicts; _currentPolicy supplies the
        /// policy type.
        /// </summary>
        protected PolicyXmlData _localPolicy;
        protected PolicyXmlData _currentPolicy;

        protected bool _writePolicy = true;

        /// <summary>
        /// First non-empty title text, kept so that read-only suffixes are appended to the bare
        /// title and never stack.
        /// </summary>
        private string _originalPageTitle = string.Empty;
        /// <summary>
        /// Guards the one-time layout shift when the control first gets a parent.
        /// </summary>
        private bool _hasMovedControls;
        private bool _showUserManagedText;
        public bool TemplateEditor { get; set; }

        public virtual SiteAccessLayerClient SALC { get; set; }

        /// <summary>
        /// Key: control name, Value: control enabled
        /// </summary>
        protected Dictionary<string, bool> DefaultControlPermissions { get; set; }

        public virtual HelpTopicEnum HelpTopic
        {
            // Throws unless a derived page overrides it.
            get { throw new NotSupportedException("HelpTopic property must be overridden"); }
        }

        public PolicyXmlData CurrentPolicy
        {
            set { _currentPolicy = value; }
        }

        public PolicyXmlData LocalPolicy
        {
            // Writing the policy triggers an immediate reload of the page's values.
            set { _localPolicy = value; LoadPolicyValues(); }
        }

        public bool WritePolicy
        {
            get { return _writePolicy; }
            set { _writePolicy = value; }
        }

        [Category("Appearance")]
        [Description("Show 'User Managed' text in control")]
        public bool ShowUserManagedText
        {
            get { return _showUserManagedText; }
            // Stores the flag and shows or hides the label in one assignment.
            set { lblUserManagedText.Visible = _showUserManagedText = value; }
        }

        [DefaultValue("")]
        [Category("Appearance")]
        [Description("Name in the resource file of the icon to use for this control when it's not selected.")]
        public string ImageName { get; set; }

        [DefaultValue("")]
        [Category("Appearance")]
        [Description("Name in the resource file of the icon to use for this control when it's selected.")]
        public string ImageNameSelected { get; set; }

        public PC_BasePolicyControl()
        {
            InitializeComponent();
        }

        public virtual void LoadPolicyValues()
        {
        }

        public virtual void ResetPolicyValues()
        {
        }

        public virtual void SavePolicyValues()
        {
        }

        /// <summary>
        /// Based on write permission, enables/disables user interface controls.
        /// </summary>
        public virtual void EnableControls()
        {
            if (!this.DesignMode)
            {
                // Defaults are captured only on the first call, so later calls restore the
                // original enabled states rather than read-only ones.
                if (this.DefaultControlPermissions == null)
                {
                    var controlPermissions = new Dictionary<string, bool>();
                    DevExpressHelper.GetControlDefaultPermissions(this, ref controlPermissions);
                    this.DefaultControlPermissions = controlPermissions;
                }

                lblUserManagedText.Visible = ShowUserManagedText;
                this.IsReadOnly = !_writePolicy;

                // An invalid license forces the read-only title and read-only controls even when
                // writing is allowed.
                if (!SALC.VssLicense.NotSemiLockedDown)
                {
                    lblPageTitle.Text = this._originalPageTitle + StringResources.RES_PC_BasePolicyControl_ReadOnlyInvalidLicensePageTitle;
                }
                else
                {
                    if (IsReadOnly)
                    {
                        lblPageTitle.Text = this._originalPageTitle + StringResources.RES_PC_BasePolicyControl_ReadOnlyPageTitle;
                    }
                    else
                    {
                        lblPageTitle.Text = this._originalPageTitle;
                    }
                }

                // Read-only applies if either the policy cannot be written or the license check
                // fails; otherwise the captured defaults are restored.
                if (this.IsReadOnly || !SALC.VssLicense.NotSemiLockedDown)
                {
                    DevExpressHelper.SetControlReadOnlyPermissions(this);
                }
                else
                {
                    DevExpressHelper.SetControlDefaultPermissions(this, this.DefaultControlPermissions);
                }
            }
        }

        public virtual bool IsDirty()
        {
            return false;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (!DesignMode && !_hasMovedControls)
            {
                // The flag is set before the parent type is checked, so a control whose first
                // parent is not a WizardPage is never shifted later.
                _hasMovedControls = true;

                // We only do this when this control is assigned to the wizard as it's parent. We may not want to else where.

                if (Parent is WizardPage)
                {
                    lblPageTitle.Visible = false;
                    pb32x32.Visible = false;
                    // Shift equals the icon's bottom edge; an icon at Y=8 with height 32 moves
                    // every other control up 40 pixels.
                    int moveUpBy = pb32x32.Location.Y + pb32x32.Height;
                    foreach (Control ctrl in Controls)
                    {
                        if (ctrl != lblPageTitle && ctrl != pb32x32)
                        {
                            MoveUp(ctrl, moveUpBy);
                        }
                    }
                }
            }

            base.OnParentChanged(e);
        }

        protected void MoveUp(Control c, int y)
        {
            c.Location = new Point(c.Location.X, c.Location.Y - y);
        }

        private void lblPageTitle_TextChanged(object sender, EventArgs e)
        {
            // This should remain set if a read only message is added
            if (_originalPageTitle == string.Empty)
            {
                _originalPageTitle = lblPageTitle.Text;
            }
        }

        private void PC_BasePolicyControl_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                // Hides the label on the designer surface whatever the property value.
                this.ShowUserManagedText = false;
            }
        }


        /// <summary>
        /// Determines if the schedules that are currently configured conflict with what we are currently working on
        /// </summary>
        protected bool ScheduledTimesConflict(ScanTypesEnum scanType, string scanName, DateTime startTime, bool enableMon, bool enableTue, bool enableWed, bool enableThu, bool enableFri, bool enableSat, bool enableSun)
        {
            //Start times are not used in state based policies, do not check if state based
            if (this._currentPolicy.PolicyType == (int)PolicyTypeEnum.StateBased)
            {
                return false;
            }
            
            // Builds a temporary scan from the page's edits; only the time of day is kept, so 2:30
            // PM becomes "14:30:00".
            ScanXmlData tmp = new ScanXmlData()
            {
                Type = (int)scanType,
                ScanName = scanName,
                StartTime = startTime.TimeOfDay.ToString(),
                EnableMon = enableMon,
                EnableTue = enableTue,
                EnableWed = enableWed,
                EnableThu = enableThu,
                EnableFri = enableFri,
                EnableSat = enableSat,
                EnableSun = enableSun
            };
            return _localPolicy.ScanSchedules.ScheduledTimesConflict(tmp);
        }

        protected void ShowScheduleConflictWarning(PolicyTypeEnum policyType)
        {
            // HyperV policies get their own warning text; every other type gets the general one.
            var message = policyType == PolicyTypeEnum.HyperV ? StringResources.RES_Scan_CannotBeSameHyperV : StringResources.RES_Scan_CannotBeSame;

            XtraMessageBox.Show(this, message, Resource.ResourceManager["RES_Warning"], MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
