using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Localization;
using ZENVIVIO.Business.CommonSDK;

namespace ZENVIVIO.Business.CommonUI.Tools
{
    /// <summary>
    /// Object to temporarily change the cursor to the WaitCursor.
    /// When the Object is disposed the original cursor will be restored.
    /// </summary>
    public class WaitCursorChanger : IDisposable
    {
        /// <summary>
        /// Temporary reference to the control that will have its cursor style changed
        /// </summary>
        private Control control;
        /// <summary>
        /// The original cursor style of the control
        /// </summary>
        private Cursor oldCursor;
        /// <summary>
        /// Keeps track of whether the object has been disposed or not
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:WaitCursorChanger"/> class.
        /// The class will cache the controls current cursor style and change it to the WaitCursor style
        /// </summary>
        /// <param name="control">The control.</param>
        public WaitCursorChanger(Control control)
        {
            // The constructor checks for null here, because Dispose later uses the stored control
            // without checking it.
            if (control == null)
                throw new ArgumentNullException("control");
            
            this.control = control;
            // The cursor is saved before it is replaced, so Dispose can put back whatever the
            // control showed before, not just the default cursor.
            this.oldCursor = control.Cursor;
            control.Cursor = Cursors.WaitCursor;
        }


        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The cursor is only restored when called with disposing true. There is no finalizer,
            // so a changer that is never disposed leaves the wait cursor showing.
            if (disposing)
                this.control.Cursor = this.oldCursor;
        }

        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// This will restore the cursor style back to that of the original cursor style
        /// </summary>
        public void Dispose()
        {
            // The disposed flag makes repeated Dispose calls do nothing. Because of it, a second
            // dispose cannot overwrite a cursor changed after the first restore.
            if (!this.disposed)
            {
                Dispose(true);
                this.disposed = true;
                GC.SuppressFinalize(this);
            }
        }

        #endregion

    }
    
    /// <summary>
    /// Supplies translated texts for the grid's group panel and column menu items from
    /// StringResources.
    /// </summary>
    public class XtraGridLocalizer : GridLocalizer
    {
        public override string GetLocalizedString(GridStringId gridStringId)
        {
            // Only the listed ids are translated here.
            switch (gridStringId)
            {
                case GridStringId.GroupPanelText:
                    return StringResources.GridGroupPanelText;
                case GridStringId.MenuGroupPanelFullExpand:
                    return StringResources.MenuGroupPanelFullExpand;
                case GridStringId.MenuGroupPanelFullCollapse:
                    return StringResources.MenuGroupPanelFullCollapse;
                case GridStringId.MenuGroupPanelShow:
                    return StringResources.MenuGroupPanelShow;
                case GridStringId.MenuGroupPanelHide:
                    return StringResources.MenuGroupPanelHide;
                case GridStringId.MenuGroupPanelClearGrouping:
                    return StringResources.MenuGroupPanelClearGrouping;
                case GridStringId.MenuColumnClearSorting:
                    return StringResources.MenuColumnClearSorting;
                case GridStringId.MenuColumnSortAscending:
                    return StringResources.MenuColumnSortAscending;
                case GridStringId.MenuColumnSortDescending:
                    return StringResources.MenuColumnSortDescending;
                case GridStringId.MenuColumnGroupBox:
                    return StringResources.MenuColumnGroupBox;
                case GridStringId.MenuColumnGroup:
                    return StringResources.MenuColumnGroup;
                case GridStringId.MenuColumnRemoveColumn:
                    return StringResources.MenuColumnRemoveColumn;
                case GridStringId.MenuColumnColumnCustomization:
                    return StringResources.MenuColumnColumnCustomization;
                case GridStringId.MenuColumnBestFit:
                    return StringResources.MenuColumnBestFit;
                case GridStringId.MenuColumnBestFitAllColumns:
                    return StringResources.MenuColumnBestFitAllColumns;
                case GridStringId.MenuColumnFilterEditor:
                    return StringResources.MenuColumnFilterEditor;
                case GridStringId.CustomizationCaption:
                    return StringResources.CustomizationCaption;
                default:
                    // Any other id falls back to the grid's built-in wording.
                    return base.GetLocalizedString(gridStringId);
            }
        }
    }
}
