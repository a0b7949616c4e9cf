using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZENVIVIO.Business.CommonUI.Tools;

namespace ZENVIVIO.Business.CommonUI.Tools
{
    /// <summary>
    /// A CheckAllListBox is a user control that allows you to display a list of items where each item was the option of being checked or unchecked.
    /// This user control also adds an extra checkbox along side the normal Title that will check or uncheck all the items in the list box
    /// </summary>
    public partial class CheckAllListBox : XtraUserControl
    {
        /// <summary>
        /// The text that will appear as the title of the listBox
        /// </summary>
        [System.ComponentModel.Category("Appearance"),
        System.ComponentModel.DefaultValue("Title"),
        System.ComponentModel.Description("Text that will appear as the title for the listbox")]
        public string Title
        {
            // Setting the title also resizes the caption checkbox to fit the new text, so a longer
            // title is not clipped.
            set
            {
                this.cbListBoxTitle.Text = value;
                this.cbListBoxTitle.Size = this.cbListBoxTitle.CalcBestSize();
            }
            get
            {
                return this.cbListBoxTitle.Text;
            }
        }

        /// <summary>
        /// This flag is used to prevent an infinite loop on updating the master checkbox and list of checkboxes
        /// </summary>
        bool processCheckChangeEvent = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckAllListBox"/> class.
        /// </summary>
        public CheckAllListBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns a List of Strings of the items in the List Box that are checked
        /// </summary>
        /// <returns>A string list of items that are checked</returns>
        public List<string> GetCheckedItems()
        {
            // Each entry is item.Value.ToString(). An empty or fully unchecked list gives an empty
            // list, never null.
            var list = new List<string>();
            foreach (CheckedListBoxItem item in clbListBox.CheckedItems)
            {
                list.Add(item.Value.ToString());
            }
            return list;
        }

        /// <summary>
        /// Fired when User checks/unchecks the caption checkbox.  Will either select all or unselect all the checkboxes in the list box
        /// </summary>
        /// <param name="sender">The caption checkbox.</param>
        private void cbListBoxTitle_CheckedChanged(object sender, EventArgs e)
        {
            //this will check or uncheck the whole list depending on how the user configured the checkbox
            if (processCheckChangeEvent)
            {
                // The flag is cleared while items are updated, so the ItemCheck handler does not
                // recompute the master state for each item and write it back mid-loop.
                processCheckChangeEvent = false;
                // Every item copies the master CheckState, so all items become checked or all
                // become unchecked.
                foreach (CheckedListBoxItem item in clbListBox.Items)
                {
                    item.CheckState = cbListBoxTitle.CheckState;
                }
                // The flag is restored only after the loop, so item changes made later by the user
                // are handled again.
                processCheckChangeEvent = true;
            }
        }

        /// <summary>
        /// Handles the ItemCheck event of the clbListBox control.  If the a single check box in the list control is unchecked, then the 
        /// master checkbox should be unchecked
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ItemCheckEventArgs"/> instance containing the event data.</param>
        private void clbListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            //this will uncheck or check the master checkbox based on the state of the list box items
            if (processCheckChangeEvent)
            {
                // The master box stays checked only while every item is Checked. The first item in
                // any other state unchecks it and ends the scan.
                foreach (CheckedListBoxItem item in clbListBox.Items)
                {
                    if (item.CheckState != CheckState.Checked)
                    {
                        // The flag stops the master's CheckedChanged handler from unchecking every
                        // item when only one was cleared.
                        processCheckChangeEvent = false;
                        cbListBoxTitle.CheckState = CheckState.Unchecked;
                        processCheckChangeEvent = true;
                        return;
                    }
                }
                // This is reached only when all items are Checked, which includes an empty list.
                cbListBoxTitle.CheckState = CheckState.Checked;
            }
        }
    }
}
