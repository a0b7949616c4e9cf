/*
 * Shows the Wi-Fi network entries of the local policy copy in a one-column list by
 * ServiceSetIdentifier and lets the user add, edit or remove them. Add and Edit open a
 * configuration dialog on the local policy's Wi-Fi collection. Add passes an empty payload
 * identifier and Edit passes the focused entry's identifier. Remove deletes by payload identifier.
 * After every change LoadPolicyValues rebuilds the list and refreshes the button states. IsDirty
 * compares the local copy with the current policy entry by entry.
 */
using System;
using Enterprise.Arsenal.Policy.MobilePolicy;
using System.Linq;

namespace Enterprise.Console.UI.PolicyConfiguration
{
  public class PC_WiFiNetworks : PC_BasePolicyControl
  {
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton btnAdd;
    private DevExpress.XtraEditors.SimpleButton btnRemove;
    private DevExpress.XtraEditors.SimpleButton btnEdit;
    private DevExpress.XtraTreeList.TreeList tlNetworks;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcNetwork;

    public override ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum HelpTopic { get { return ZENVIVIO.Business.CommonUI.Help.HelpTopicEnum.HELP_POLICY_IOS_WIFINETWORKS_SETTINGS; } }

    /// <summary>
    /// Each tree node's Tag holds the WiFiPolicyXmlData it was built from in LoadPolicyValues, so
    /// the focused row maps straight back to its policy entry.
    /// </summary>
    private WiFiPolicyXmlData SelectedWiFiNetwork
    {
      get { return ((WiFiPolicyXmlData)tlNetworks.FocusedNode.Tag); }
    }

    public PC_WiFiNetworks()
    {
      InitializeComponent();

      lblPageTitle.Text = StringResources.RES_PC_iOSWiFiNetworks_PageTitle;
    }

    private void PC_iOSWiFiNetworks_Load(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        pb32x32.Image = Brand.iOSWiFiNetworks32;
      }
    }

    public override void EnableControls()
    {
      base.EnableControls();

      // Edit and Remove act on the focused node, so they are enabled only when the list holds at
      // least one node.
      btnEdit.Enabled = tlNetworks.AllNodesCount > 0;
      btnRemove.Enabled = tlNetworks.AllNodesCount > 0;
    }

    public override void LoadPolicyValues()
    {
      // Clearing first makes each call a full rebuild; without it, every add, edit or remove would
      // append the whole list again.
      tlNetworks.ClearNodes();

      foreach (WiFiPolicyXmlData wifiNetwork in _localPolicy.MobileDeviceManagement.WiFiPoliciesXml.List)
      {
        // The entry's ServiceSetIdentifier fills the single column, and the entry itself becomes
        // the node's Tag.
        tlNetworks.AppendNode(new object[] { wifiNetwork.ServiceSetIdentifier }, null, wifiNetwork);
      }

      EnableControls();
    }
    
    public override void SavePolicyValues()
    {
      base.SavePolicyValues();
    }

    public override bool IsDirty()
    {
      // A different count means an entry was added or removed, so no field comparison is needed.
      if (_currentPolicy.MobileDeviceManagement.WiFiPoliciesXml.List.Count != _localPolicy.MobileDeviceManagement.WiFiPoliciesXml.List.Count) return true;

      foreach (WiFiPolicyXmlData wpx in _currentPolicy.MobileDeviceManagement.WiFiPoliciesXml.List)
      {
        // Entries are matched by PayloadIdentifier, not by position, so reordering alone is not a
        // change. A current entry whose identifier is missing from the local copy counts as dirty.
        var foundNetwork = _localPolicy.MobileDeviceManagement.WiFiPoliciesXml.List.Where(w => w.PayloadIdentifier == wpx.PayloadIdentifier).FirstOrDefault();
        if (foundNetwork == null) return true;
        if (wpx.ServiceSetIdentifier != foundNetwork.ServiceSetIdentifier
          || wpx.AutoJoin != foundNetwork.AutoJoin
          || wpx.HiddenNetwork != foundNetwork.HiddenNetwork
          || wpx.WiFiEncryptionType != foundNetwork.WiFiEncryptionType
          || wpx.Password != foundNetwork.Password
          || wpx.WiFiProxyType != foundNetwork.WiFiProxyType
          || wpx.ProxyPACURLPolicy != foundNetwork.ProxyPACURLPolicy
          || wpx.ProxyServerPolicy != foundNetwork.ProxyServerPolicy
          || wpx.ProxyServerPortPolicy != foundNetwork.ProxyServerPortPolicy
          || wpx.ProxyUsernamePolicy != foundNetwork.ProxyUsernamePolicy
          || wpx.ProxyPasswordPolicy != foundNetwork.ProxyPasswordPolicy
         )
        {
          return true;
        }

      }

      return false;
    }



    private void btnAdd_Click(object sender, EventArgs e)
    {
      LaunchWiFiConfigurator(string.Empty);
    }

    private void btnRemove_Click(object sender, EventArgs e)
    {
      // The entry is removed from the local copy, and the list is then rebuilt from that copy so
      // the two stay in step.
      _localPolicy.MobileDeviceManagement.WiFiPoliciesXml.Remove(SelectedWiFiNetwork.PayloadIdentifier);
      LoadPolicyValues();
    }

    private void btnEdit_Click(object sender, EventArgs e)
    {
      if (SelectedWiFiNetwork == null) return;

      LaunchWiFiConfigurator(SelectedWiFiNetwork.PayloadIdentifier);
    }

    #region private methods

    private void LaunchWiFiConfigurator(string payloadID)
    {
      Dialogs.ConfigureWiFiDialog dlg = new Dialogs.ConfigureWiFiDialog();
      // The dialog is handed the local policy's Wi-Fi collection itself, not a list built from the
      // tree.
      dlg.IOSWiFiSettings = _localPolicy.MobileDeviceManagement.WiFiPoliciesXml;
      dlg.PayloadIdentifier = payloadID;
      dlg.ShowDialog(this);

      // The list is rebuilt however the dialog was closed, so whatever the collection now holds is
      // shown.
      LoadPolicyValues();
    }

    #endregion

    #region designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Each SetChildIndex call below moves a control to index 0. The last call, tlNetworks,
    /// therefore ends up at the front of the z-order.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PC_WiFiNetworks));
      this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
      this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
      this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
      this.tlNetworks = new DevExpress.XtraTreeList.TreeList();
      this.tlcNetwork = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tlNetworks)).BeginInit();
      this.SuspendLayout();
      // 
      // pb32x32
      // 
      this.pb32x32.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pb32x32.Properties.Appearance.BackColor")));
      this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
      // 
      // lblPageTitle
      // 
      this.lblPageTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPageTitle.Appearance.Font")));
      // 
      // btnAdd
      // 
      resources.ApplyResources(this.btnAdd, "btnAdd");
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // btnRemove
      // 
      resources.ApplyResources(this.btnRemove, "btnRemove");
      this.btnRemove.Name = "btnRemove";
      this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
      // 
      // btnEdit
      // 
      resources.ApplyResources(this.btnEdit, "btnEdit");
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
      // 
      // tlNetworks
      // 
      this.tlNetworks.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcNetwork});
      resources.ApplyResources(this.tlNetworks, "tlNetworks");
      this.tlNetworks.Name = "tlNetworks";
      this.tlNetworks.OptionsBehavior.Editable = false;
      this.tlNetworks.OptionsMenu.EnableColumnMenu = false;
      this.tlNetworks.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.tlNetworks.OptionsSelection.MultiSelect = true;
      this.tlNetworks.OptionsView.ShowFocusedFrame = false;
      this.tlNetworks.OptionsView.ShowHorzLines = false;
      this.tlNetworks.OptionsView.ShowIndicator = false;
      this.tlNetworks.OptionsView.ShowRoot = false;
      this.tlNetworks.OptionsView.ShowVertLines = false;
      // 
      // tlcNetwork
      // 
      resources.ApplyResources(this.tlcNetwork, "tlcNetwork");
      this.tlcNetwork.FieldName = "Network Name";
      this.tlcNetwork.Name = "tlcNetwork";
      this.tlcNetwork.OptionsColumn.AllowMove = false;
      this.tlcNetwork.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
      // 
      // PC_iOSWiFiNetworks
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tlNetworks);
      this.Controls.Add(this.btnEdit);
      this.Controls.Add(this.btnRemove);
      this.Controls.Add(this.btnAdd);
      this.ImageName = "iOSWiFiNetworks16";
      this.ImageNameSelected = "iOSWiFiNetworks16";
      this.Name = "PC_iOSWiFiNetworks";
      this.Load += new System.EventHandler(this.PC_iOSWiFiNetworks_Load);
      this.Controls.SetChildIndex(this.btnAdd, 0);
      this.Controls.SetChildIndex(this.btnRemove, 0);
      this.Controls.SetChildIndex(this.btnEdit, 0);
      this.Controls.SetChildIndex(this.pb32x32, 0);
      this.Controls.SetChildIndex(this.lblPageTitle, 0);
      this.Controls.SetChildIndex(this.lblUserManagedText, 0);
      this.Controls.SetChildIndex(this.tlNetworks, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tlNetworks)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

  }
}
