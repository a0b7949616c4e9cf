using System;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Menu;
using Enterprise.Logging;
using Enterprise.Arsenal;

namespace Enterprise.Console
{
    public class GridEvents
    {
        /// <summary>
        /// Save layout meetadata if the user has made changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void LayoutChanged(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;
            // The layout file name is stored in Tag by InitializeGrid; a view without it has
            // nowhere to save to and is only logged.
            String LayoutFile = view.Tag as string;
            if (!string.IsNullOrEmpty(LayoutFile))
            {
                // Saves go to the per-user config location, so one user's layout does not alter
                // the shared default.
                string path = Utility.GetConfigFilePath(LayoutFile, ConfigFilePathType.User);
                try
                {
                    view.SaveLayoutToXml(path);
                }
                catch (Exception ex)
                {
                    // A failed save is logged and swallowed, because layout events fire often and
                    // must not break the grid.
                    Logger.Instance.Error(ex, "Failed to save grid layout settings to: {0}", path);
                }
            }
            else
            {
                Logger.Instance.Error("Failed to save layout for gridview: {0} grid: {1}",
                                      view.Name, view.GridControl.Name);
            }
        } //LayoutChanged

        /// <summary>
        /// Take advantage of the group by settings, need to force show the group by panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void StartGrouping(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;

            foreach (GridColumn col in view.Columns)
            {
                // One grouped column is enough to show the panel, so the loop stops at the first
                // one found.
                if (col.GroupIndex > -1)
                {
                    view.OptionsView.ShowGroupPanel = true;
                    break;
                }
            }
        } //StartGrouping

        /// <summary>
        /// The idea is to have the View, Hide Group By Box quickly gray out if there is grouped data.
        /// Current with 8.x if you want to hide a column you just lose the group by box, with this method
        /// there is no accidental loss of grouping..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            GridView view = (GridView)sender;

            //Magic numbers: the menu items are addressed by index 0 to n-1
            if (e.Menu != null && e.Menu.Items.Count == 9)
            {
                foreach (GridColumn col in view.Columns)
                {
                    // A GroupIndex of -1 means the column is not grouped, so any value of 0 or
                    // more means grouped data is showing.
                    if (col.GroupIndex > -1)
                    {
                        // Disabling this entry keeps the group panel from being hidden while
                        // grouping is active, so the grouping is not lost by accident.
                        e.Menu.Items[4].Enabled = false;
                        break;
                    }
                }
            }
        } //ShowGridMenu

    } //GridEvents class
}
