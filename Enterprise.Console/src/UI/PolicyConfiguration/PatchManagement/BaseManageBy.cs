/*
 * Base control for patch-management policy pages. Callers set the site access client, the current
 * and local policy copies and the read-only flag. The virtual load, enable, dirty-check and save
 * members do nothing here, for subclasses to override. ScanNow and InstallNow queue a policy-level
 * agent command for the current policy's GUID, then show a feedback message.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal.SiteAccessLayer;
using ZENVIVIO.Business.CommonSDK.Enums;
using Enterprise.Arsenal;

namespace Enterprise.Console.UI.PolicyConfiguration.PatchManagement
{
  public partial class BaseManageBy : XtraUserControl
  {
    #region public properties

    public SiteAccessLayerClient SALC { get; set; }
    public PolicyXmlData CurrentPolicy { get; set; }
    public PolicyXmlData LocalPolicy { get; set; }
    public bool IsReadOnly { get; set; }

    #endregion

    #region constructors

    public BaseManageBy()
    {
      InitializeComponent();
    }

    #endregion

    #region protected methods

    protected void ScanNow()
    {
      // SALC and CurrentPolicy must be set before this runs. The message box appears only after
      // queuing returns.
      SALC.QueuePolicyLevelAgentCommand(DeferredWorkItemTypeEnum.PatchScanNow, string.Empty, true, CurrentPolicy.GUID);

      XtraMessageBox.Show(StringResources.PatchScanButtonFeedback, StringResources.RES_PC_PatchManagement_PageTitle);
    }

    protected void InstallNow()
    {
      SALC.QueuePolicyLevelAgentCommand(DeferredWorkItemTypeEnum.PatchInstallation, string.Empty, true, CurrentPolicy.GUID);

      XtraMessageBox.Show(StringResources.PatchInstallButtonFeedback, StringResources.RES_PC_PatchManagement_PageTitle);
    }

    #endregion

    #region public methods

    /// <summary>
    /// Returns false by default, so a page that does not override it never reports unsaved changes.
    /// </summary>
    public virtual bool IsDirty()
    {
      return false;
    }
    public virtual void SavePolicyValues()
    {
      
    }
    public virtual void EnableControls()
    {
      
    }
    public virtual void LoadPolicyValues()
    {
      
    }

    #endregion
  }
}
