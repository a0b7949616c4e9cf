/*
 * An IAgentTabPage user control that AgentDetails creates for its agent-details page. It keeps the
 * agent guid, popup menu and client assigned to it and reports a fixed help topic for F1. Its
 * RefreshControlData has an empty body, so F5 changes nothing.
 */
using System;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.AgentGrid
{
    public partial class AgentDetailsTab : DevExpress.XtraEditors.XtraUserControl, IAgentTabPage
    {
        public string AgentGuid { get; set; }
        public DevExpress.XtraBars.PopupMenu GridPopupMenu { get; set; }
        public Enterprise.Arsenal.SiteAccessLayer.SiteAccessLayerClient SALC { get; set; }

        public HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_POLICY_AGENT_DETAILS_TAB; } }

        #region Constructor

        public AgentDetailsTab()
        {
          InitializeComponent();
        }

        #endregion

        #region Methods

        public void RefreshControlData()
        {
        }

        #endregion
  }
}
