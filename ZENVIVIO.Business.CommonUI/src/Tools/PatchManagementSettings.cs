/*
 * Exposes the two patch checkboxes as read-only flags read live from the controls; both boxes
 * start checked, so untouched settings read as true.
 */
using DevExpress.XtraEditors;
namespace ZENVIVIO.Business.CommonUI.Tools
{
    public partial class PatchManagementSettings : XtraUserControl
    {
        public bool InstallMissingPatchesAutomatically { get { return this.cbInstallPatchesAutomatically.Checked; } }

        public bool TurnOnAutomaticWindowsUpdates { get { return this.cbTurnOnAutoWindowsUpdates.Checked; } }
        
        public PatchManagementSettings()
        {
            InitializeComponent();
        }
    }
}
