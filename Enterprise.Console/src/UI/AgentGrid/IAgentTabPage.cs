using System;
using DevExpress.XtraBars;
using ZENVIVIO.Business.CommonUI.Help;
using Enterprise.Arsenal.SiteAccessLayer;

namespace Enterprise.Console.UI.AgentGrid
{
	/// <summary>
	/// Agent tab pages refresh for one agent; console tab pages load by policy list.
	/// </summary>
	interface IAgentTabPage
	{
        /// <summary>
        /// Identifies the single agent whose data RefreshControlData reloads.
        /// </summary>
        String AgentGuid { get; set; }

        /// <summary>
        /// PopupMenu to use when right-clicking on the grid
        /// </summary>
        PopupMenu GridPopupMenu { get; set; }

		/// <summary>
		/// Reference to the SalClient
		/// </summary>
		SiteAccessLayerClient SALC { get; set; }

        HelpTopicEnum HelpTopic { get; }

		/// <summary>
		/// Refreshes view with new data
		/// </summary>
		void RefreshControlData();
	}
}
