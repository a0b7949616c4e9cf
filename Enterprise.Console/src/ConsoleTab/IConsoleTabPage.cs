/*
 * Contract a console tab page implements, loaded through a list of policy GUID strings.
 */
using ZENVIVIO.Business.CommonUI.Help;
using Enterprise.Arsenal.SiteAccessLayer;

namespace Enterprise.Console.ConsoleTab
{
    interface IConsoleTabPage
    {
        DevExpress.XtraBars.PopupMenu PopupGrid { get; set; }
		/// <summary>
		/// Write-only through this interface.
		/// </summary>
		SiteAccessLayerClient SALC { set; }
		HelpTopicEnum HelpTopic { get; }

        void LoadControl(System.Collections.Generic.List<string> PolicyGuid);
    }
}
