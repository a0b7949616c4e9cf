using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;

namespace Enterprise.Console.UI.PolicyConfiguration.PatchManagement
{
  /// <summary>
  /// Patch management by update: the updates known for the policy, each approved (checked) or
  /// not. Saving writes the approvals into the policy and sends the changed statuses, together
  /// with those queued by the page (PatchIDsNeedingStatusUpdate), to the site.
  /// </summary>
  public class ManageByPatch : BaseManageBy
  {
    private LabelControl lblPatches;
    private CheckedListBox clbPatches;
    private SimpleButton btnScanNow;
    private SimpleButton btnInstallNow;
    /// <summary>
    /// Item i of clbPatches shows _patches[i], and SavePolicyValues and IsDirty depend on that
    /// index match.
    /// </summary>
    private List<PatchData> _patches = new List<PatchData>();

    /// <summary>
    /// Statuses waiting to be sent to the site, keyed by patch ID; shared with the owning page.
    /// </summary>
    public Dictionary<Int64, PatchStatusEnum> PatchIDsNeedingStatusUpdate { get; set; }

    public ManageByPatch()
    {
      InitializeComponent();
    }

    private bool IsApprovedInPolicy(PolicyXmlData policy, PatchData patch)
    {
      PatchXmlData entry = policy.PatchManagement.Patches.FirstOrDefault(p => p.PatchID == patch.PatchID);
      return entry != null && entry.IsApproved;
    }

    public override void LoadPolicyValues()
    {
      clbPatches.Items.Clear();
      // A null result is treated as no patches, which leaves the list empty.
      _patches = SALC.GetLocalizedPatchesByPolicies(new List<String> { LocalPolicy.GUID }) ?? new List<PatchData>();
      foreach (PatchData patch in _patches)
      {
        clbPatches.Items.Add(patch.PatchName, IsApprovedInPolicy(LocalPolicy, patch));
      }
      EnableControls();
    }

    public override void SavePolicyValues()
    {
      if (PatchIDsNeedingStatusUpdate == null)
      {
        PatchIDsNeedingStatusUpdate = new Dictionary<Int64, PatchStatusEnum>();
      }

      // An unchecked patch with no policy entry adds nothing. A checked one gets a new entry,
      // which then goes through the same change check below.
      for (int i = 0; i < _patches.Count; i++)
      {
        PatchData patch = _patches[i];
        bool approved = clbPatches.GetItemChecked(i);
        PatchXmlData entry = LocalPolicy.PatchManagement.Patches.FirstOrDefault(p => p.PatchID == patch.PatchID);
        if (entry == null)
        {
          if (!approved)
          {
            continue;
          }
          entry = new PatchXmlData { PatchID = patch.PatchID, PatchDigest = patch.PatchDigest, IsHidden = false };
          LocalPolicy.PatchManagement.Patches.Add(entry);
        }
        // Only a change of approval is queued. Checked becomes Reviewed and unchecked becomes
        // Available, and it replaces any status the page queued earlier for that ID.
        if (entry.IsApproved != approved)
        {
          entry.IsApproved = approved;
          PatchIDsNeedingStatusUpdate[patch.PatchID] = approved ? PatchStatusEnum.Reviewed : PatchStatusEnum.Available;
        }
      }

      // Clearing after the send keeps the next save from resending and lets IsDirty return false.
      // If the send throws, the queue is kept.
      if (PatchIDsNeedingStatusUpdate.Count > 0)
      {
        SALC.UpdatePatchStatusesOnPolicy(LocalPolicy.GUID, PatchIDsNeedingStatusUpdate);
        PatchIDsNeedingStatusUpdate.Clear();
      }
    }

    public override bool IsDirty()
    {
      for (int i = 0; i < _patches.Count; i++)
      {
        // The checks are compared with CurrentPolicy, while saving writes to LocalPolicy.
        if (IsApprovedInPolicy(CurrentPolicy, _patches[i]) != clbPatches.GetItemChecked(i))
        {
          return true;
        }
      }
      // Queued statuses alone make the page dirty, even when every check matches the policy.
      return PatchIDsNeedingStatusUpdate != null && PatchIDsNeedingStatusUpdate.Count > 0;
    }

    public override void EnableControls()
    {
      clbPatches.Enabled = !IsReadOnly;
      btnScanNow.Enabled = !IsReadOnly;
      btnInstallNow.Enabled = !IsReadOnly;
    }

    private void btnScanNow_Click(object sender, EventArgs e)
    {
      ScanNow();
    }

    private void btnInstallNow_Click(object sender, EventArgs e)
    {
      InstallNow();
    }

    private void InitializeComponent()
    {
      this.lblPatches = new LabelControl();
      this.clbPatches = new CheckedListBox();
      this.btnScanNow = new SimpleButton();
      this.btnInstallNow = new SimpleButton();
      this.SuspendLayout();
      // 
      // lblPatches
      // 
      this.lblPatches.Location = new System.Drawing.Point(3, 3);
      this.lblPatches.Name = "lblPatches";
      this.lblPatches.Text = "Install the checked updates:";
      // 
      // clbPatches
      // 
      this.clbPatches.CheckOnClick = true;
      this.clbPatches.Location = new System.Drawing.Point(3, 23);
      this.clbPatches.Name = "clbPatches";
      this.clbPatches.Size = new System.Drawing.Size(560, 400);
      this.clbPatches.TabIndex = 0;
      // 
      // btnScanNow
      // 
      this.btnScanNow.Location = new System.Drawing.Point(3, 433);
      this.btnScanNow.Name = "btnScanNow";
      this.btnScanNow.Size = new System.Drawing.Size(100, 23);
      this.btnScanNow.TabIndex = 1;
      this.btnScanNow.Text = "Scan Now";
      this.btnScanNow.Click += new EventHandler(this.btnScanNow_Click);
      // 
      // btnInstallNow
      // 
      this.btnInstallNow.Location = new System.Drawing.Point(109, 433);
      this.btnInstallNow.Name = "btnInstallNow";
      this.btnInstallNow.Size = new System.Drawing.Size(100, 23);
      this.btnInstallNow.TabIndex = 2;
      this.btnInstallNow.Text = "Install Now";
      this.btnInstallNow.Click += new EventHandler(this.btnInstallNow_Click);
      // 
      // ManageByPatch
      // 
      this.Controls.Add(this.btnInstallNow);
      this.Controls.Add(this.btnScanNow);
      this.Controls.Add(this.clbPatches);
      this.Controls.Add(this.lblPatches);
      this.Name = "ManageByPatch";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
