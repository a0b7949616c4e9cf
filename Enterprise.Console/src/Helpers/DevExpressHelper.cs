/*
 * Helpers for DevExpress grids and editors. InitializeGrid applies the brand highlight colour to a
 * grid and ties it to an XML layout file through its Tag. It restores that layout when a path is
 * found, then attaches GridEvents handlers that save later changes. The three permission methods
 * walk a control tree recursively: one snapshots each control's read-only or editable flag by
 * name, one forces the tree read-only, and one restores the snapshot. The snapshot must therefore
 * be taken before locking.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Enterprise.Arsenal;
using Enterprise.Logging;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;

namespace Enterprise.Console.Helpers
{
    public static class DevExpressHelper
    {
        /// <summary>
        /// Extension method; only the base of FileName matters, since its extension is replaced,
        /// e.g. "Alerts.grid" or "Alerts" both become "Alerts.xml".
        /// </summary>
        public static void InitializeGrid(this GridView grid, string FileName)
        {
            // Selected, focused and hidden-selection rows share the brand highlight colour
            int red = int.Parse(Brand.ColorLightR.ToString());
            int green = int.Parse(Brand.ColorLightG.ToString());
            int blue = int.Parse(Brand.ColorLightB.ToString());

            // Color.FromArgb throws ArgumentException if a component lies outside 0–255, and
            // int.Parse above throws FormatException if a Brand value's text is not an integer.
            grid.Appearance.SelectedRow.BackColor = Color.FromArgb(red, green, blue);
            grid.Appearance.SelectedRow.ForeColor = Color.Black;
            grid.Appearance.FocusedRow.BackColor = Color.FromArgb(red, green, blue);
            grid.Appearance.FocusedRow.ForeColor = Color.Black;
            grid.Appearance.HideSelectionRow.BackColor = Color.FromArgb(red, green, blue);
            grid.Appearance.HideSelectionRow.ForeColor = Color.Black;

            String LayoutFile = Path.ChangeExtension(FileName, ".xml");
            // The Tag carries the layout file name to GridEvents.LayoutChanged, which saves there;
            // with no Tag, a save only logs an error.
            grid.Tag = LayoutFile;
            // Restore uses the one-argument GetConfigFilePath overload, whereas LayoutChanged
            // saves through the ConfigFilePathType.User overload.
            string path = Utility.GetConfigFilePath(LayoutFile);
            // An empty path skips restoring and leaves the grid's current layout.
            if (path != string.Empty)
            {
                // A damaged or unreadable layout file is logged and ignored, so grid setup still
                // wires its events.
                try
                {
                    grid.RestoreLayoutFromXml(path);
                    grid.LeftCoord = 0; //Can be default when Layout has been damaged
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to load grid layout from: {0}", path);
                }
            }

            // GridEvents holds no state; each handler works only from the sender view.
            GridEvents events = new GridEvents();
            grid.StartGrouping += new EventHandler(events.StartGrouping);
            grid.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(events.ShowGridMenu);
            // Wired after the restore, so restoring does not reach this handler and write the same
            // layout back.
            grid.Layout += new EventHandler(events.LayoutChanged); 
        } //InitializeGrid

        /// <summary>
        /// Records BaseEdit ReadOnly and TreeList Editable flags by control name, parent before
        /// children. An existing key is never overwritten, so the first control seen with a name
        /// wins and repeat calls keep the earlier defaults. The flag's meaning differs by type:
        /// true means read-only for editors but editable for tree lists.
        /// </summary>
        public static void GetControlDefaultPermissions(
           System.Windows.Forms.Control Control, ref Dictionary<string, bool> defaultPermissions)
        {
            // record the read only state of any BaseEdit controls.
            BaseEdit editCtrl = Control as BaseEdit;
            if (editCtrl != null)
            {
                if (!defaultPermissions.ContainsKey(editCtrl.Name))
                {
                    defaultPermissions.Add(editCtrl.Name, editCtrl.Properties.ReadOnly);
                }
            }

            // handle tree list permissions.
            DevExpress.XtraTreeList.TreeList treeList = Control as DevExpress.XtraTreeList.TreeList;
            if (treeList != null)
            {
                if (!defaultPermissions.ContainsKey(treeList.Name))
                {
                    defaultPermissions.Add(treeList.Name, treeList.OptionsBehavior.Editable);
                }
            }

            // Recursively record the permissions of child controls.
            foreach (System.Windows.Forms.Control childControl in Control.Controls)
            {
                GetControlDefaultPermissions(childControl, ref defaultPermissions);
            }
        } //GetControlDefaultPermissions

        /// <summary>
        /// Set all children controls of the Context Parameter to be read only.
        /// </summary>
        /// <param name="Control">Parent Control.</param>
        public static void SetControlReadOnlyPermissions(System.Windows.Forms.Control Control)
        {
            // Recursively find child controls of the editCtrl and set their value to read only.
            foreach (System.Windows.Forms.Control childControl in Control.Controls)
            {
                // Children are locked first; then at most one case below applies to this control,
                // because each match returns.
                SetControlReadOnlyPermissions(childControl);
            }

            // find any BaseEdit controls and set their values to read only.
            BaseEdit editCtrl = Control as BaseEdit;
            if (editCtrl != null)
            {
                editCtrl.Properties.ReadOnly = true;
                return;
            }

            // handle tree list permissions.
            DevExpress.XtraTreeList.TreeList treeList = Control as DevExpress.XtraTreeList.TreeList;
            if (treeList != null)
            {
                treeList.OptionsBehavior.Editable = false;
                return;
            }

            // Buttons and checked list boxes are disabled instead; their state is not in the
            // snapshot, so SetControlDefaultPermissions leaves them disabled.
            DevExpress.XtraEditors.BaseButton btn = Control as DevExpress.XtraEditors.BaseButton;
            if (btn != null)
            {
                btn.Enabled = false;
                return;
            }

            DevExpress.XtraEditors.BaseCheckedListBoxControl checklist = Control as DevExpress.XtraEditors.BaseCheckedListBoxControl;
            if (checklist != null)
            {
                checklist.Enabled = false;
                return;
            }
        } //SetControlReadOnlyPermissions

        /// <summary>
        /// Reset control permissions
        /// </summary>
        /// <param name="Control">Control to Update</param>
        /// <param name="defaultPermissions">Stored list of permissions.</param>
        public static void SetControlDefaultPermissions(
            System.Windows.Forms.Control Control, Dictionary<string, bool> defaultPermissions)
        {
            // Only names present in the snapshot are restored; controls missing from it keep their
            // current state.
            BaseEdit editCtrl = Control as BaseEdit;
            if (editCtrl != null)
            {
                if (defaultPermissions.ContainsKey(editCtrl.Name))
                {
                    editCtrl.Properties.ReadOnly = defaultPermissions[editCtrl.Name];
                }
            }

            // handle tree list permissions.
            DevExpress.XtraTreeList.TreeList treeList = Control as DevExpress.XtraTreeList.TreeList;
            if (treeList != null)
            {
                if (defaultPermissions.ContainsKey(treeList.Name))
                {
                    treeList.OptionsBehavior.Editable = defaultPermissions[treeList.Name];
                }
            }

            // Recursively restore the permissions of child controls.
            foreach (System.Windows.Forms.Control childControl in Control.Controls)
            {
                // Depth-first, parent before children, the same order in which
                // GetControlDefaultPermissions recorded them.
                SetControlDefaultPermissions(childControl, defaultPermissions);
            }
        } //SetControlDefaultPermissions
    } //DevExpressHelper class
}
