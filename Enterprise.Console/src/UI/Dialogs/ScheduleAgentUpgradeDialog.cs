/*
 * Collects from the user which agent product to upgrade and when to deploy the upgrade. The
 * constructor stores the agent list, defaults the SKU to its last entry and presets both date and
 * time editors to the start of the next hour. Load limits the date range to one year and either
 * fills the agent combo or hides its group and shrinks the form. Picking a combo item rewrites
 * AgentProductSKU, checking the future option enables the date and time editors, and DeployAt
 * builds the result from those editors only while that option is checked.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;

namespace Enterprise.Console.UI.Dialogs
{
    public partial class ScheduleAgentUpgradeDialog : DevExpress.XtraEditors.XtraForm
    {
        #region Private local variables

        /// <summary>
        /// Caller-supplied list; when it is null or empty, AgentProductSKU stays 0 and the agent
        /// selector is hidden.
        /// </summary>
        private List<AgentProductCodeEnum> _agentTypes;

        #region Private Classes

        /// <summary>
        /// Combo item that pairs a display name with its numeric SKU; ToString supplies the text
        /// the combo shows.
        /// </summary>
        private class AgentType
        {
            public string AgentName { get; set; }
            public int AgentSKU { get; set; }

            public override string ToString()
            {
                return AgentName;
            }
        }

        #endregion

        #endregion

        #region Public easier variables

        /// <summary>
        /// The agent product SKU chosen by the user
        /// </summary>
        public Int32 AgentProductSKU
        {
            // Set in the constructor and again on each combo selection, so after OK it holds the
            // last chosen SKU.
            get;
            private set;
        }

        /// <summary>
        /// The date and time at which the upgrade is deployed
        /// </summary>
        public DateTime DeployAt
        {
            get
            {
                // When the future option is unchecked, the current time is taken at the moment the
                // property is read, not when the dialog closed.
                if (rbFuture.Checked)
                {
                    // For time text "14:30" the split gives 14 and 30, which are added as hours
                    // and minutes to the parsed date; this gives 14:30 only if the date text
                    // parses to midnight.
                    var time = txtDeploymentTime.Text.Split(':');
                    var date = DateTime.Parse(dteDeploymentDate.Text);
                    return date.AddHours(Double.Parse(time[0])).AddMinutes(Double.Parse(time[1]));
                }
                else
                    return DateTime.Now;
            }
            set
            {
                // Checking the future option first raises rbFuture_CheckedChanged, which enables
                // the editors before they receive the value.
                rbFuture.Checked = true;
                dteDeploymentDate.DateTime = value;
                txtDeploymentTime.Time = value;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public ScheduleAgentUpgradeDialog(List<AgentProductCodeEnum> agentTypes)
        {
            this.InitializeComponent();

            this._agentTypes = agentTypes;
            // The last list entry is the default, matching the last combo item that Load selects
            // later.
            AgentProductSKU = (_agentTypes != null && _agentTypes.Count > 0) ? (int)_agentTypes.Last() : 0;

            // Start of the next whole hour: at 14:37 this is today 00:00 plus 15 hours, giving
            // 15:00; at 23:10 it gives 24 hours, which is 00:00 tomorrow.
            var mindate = DateTime.Today.AddHours(DateTime.Now.Hour + 1);
            dteDeploymentDate.DateTime = mindate;
            txtDeploymentTime.Time = mindate;
        }

        #endregion

        #region Events Handlers

        private void ScheduleAgentUpgrades_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Brand for Child Dialog
                Icon = Enterprise.Brand.BrandedIcon;

                // Setting the min max date and time limits here so that the future date will be always upto 1 yr
                dteDeploymentDate.Properties.MinValue = DateTime.Today;
                // The date editor accepts today up to 365 days ahead.
                dteDeploymentDate.Properties.MaxValue = DateTime.Today.AddDays(365);

                
                // The selector appears only with two or more agent types; with exactly one, the
                // constructor has already set its SKU.
                grpAgentType.Visible = (_agentTypes != null && _agentTypes.Count > 1);
                // showing agent selection dropdown
                if (grpAgentType.Visible)
                {
                    cboAgentTypes.Properties.Items.Clear();

                    cboAgentTypes.Properties.Items.AddRange((from at in _agentTypes
                                                             select new AgentType()
                                                             {
                                                                 AgentName = at.Description(),
                                                                 AgentSKU = (int)at
                                                             }).ToList());
                    // Setting the index raises SelectedIndexChanged, so AgentProductSKU is written
                    // again with the last entry's SKU.
                    cboAgentTypes.SelectedIndex = cboAgentTypes.Properties.Items.Count - 1;
                }
                else // hiding agent selection dropdown
                {
                    this.SuspendLayout();
                    // The hidden group's height is removed from the form, and both buttons move up
                    // by the same amount so they keep their place near the bottom edge; for a
                    // 40-pixel group, the form and both buttons shift by 40.
                    this.Height -= grpAgentType.Height;

                    btnOK.Location = new System.Drawing.Point(btnOK.Location.X, btnOK.Location.Y - grpAgentType.Height);
                    btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X, btnCancel.Location.Y - grpAgentType.Height);
                    this.ResumeLayout(false);
                }


            }
        }

        /// <summary>
        /// This User interactivity change Event for Datetime edit control for Future Date & Time selection
        /// this should honor quarter period of time change for user interactivity
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDeploymentTime_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            var eValue = DateTime.Parse(e.Value.ToString());
            DateTime eValue_WithDate;

            eValue_WithDate = new DateTime(dteDeploymentDate.DateTime.Year,
                dteDeploymentDate.DateTime.Month, dteDeploymentDate.DateTime.Day,
                eValue.Hour, eValue.Minute, 0);

            // the chosen time is snapped down to the previous quarter hour;
            // if the result lies in the past, the start of the next hour is used instead
            if (eValue_WithDate.Minute != 0 && eValue_WithDate.Minute != 15 && eValue_WithDate.Minute != 30 && eValue_WithDate.Minute != 45)
            {
                if (eValue_WithDate.Minute > 0 && eValue_WithDate.Minute < 15)
                {
                    eValue_WithDate = eValue_WithDate.Subtract(new TimeSpan(0, eValue_WithDate.Minute, 0));
                }
                else if (eValue_WithDate.Minute > 15 && eValue_WithDate.Minute < 30)
                {
                    eValue_WithDate = eValue_WithDate.Subtract(new TimeSpan(0, eValue_WithDate.Minute - 15, 0));
                }
                else if (eValue_WithDate.Minute > 30 && eValue_WithDate.Minute < 45)
                {
                    eValue_WithDate = eValue_WithDate.Subtract(new TimeSpan(0, eValue_WithDate.Minute - 30, 0));
                }
                else if (eValue_WithDate.Minute > 45 && eValue_WithDate.Minute < 60)
                {
                    eValue_WithDate = eValue_WithDate.Subtract(new TimeSpan(0, eValue_WithDate.Minute - 45, 0));
                }

                e.Value = eValue_WithDate;
                e.Handled = true;
            }

            if (eValue_WithDate < DateTime.Now)
            {
                if (DateTime.Now.Minute > 55)
                    eValue_WithDate = DateTime.Today.AddHours(DateTime.Now.Hour + 2);
                else
                    eValue_WithDate = DateTime.Today.AddHours(DateTime.Now.Hour + 1);
                e.Value = eValue_WithDate;
                e.Handled = true;
            }
        }

        private void cboAgentTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast holds because Load fills the combo with AgentType items only.
            AgentProductSKU = ((AgentType)cboAgentTypes.SelectedItem).AgentSKU;
        }

        private void rbFuture_CheckedChanged(object sender, EventArgs e)
        {
            // Both editors follow the future option, since DeployAt reads them only while it is
            // checked.
            dteDeploymentDate.Enabled = rbFuture.Checked;
            txtDeploymentTime.Enabled = rbFuture.Checked;
        }

        #endregion

    }
}
