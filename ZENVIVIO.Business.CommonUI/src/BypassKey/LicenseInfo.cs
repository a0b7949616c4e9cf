/*
 * Lets callers read and write a license record's key name, brand, count, expiry date and status as
 * typed values instead of editor text. The constructor fills both combo boxes from their enums.
 * The brand and status setters then find list positions with IndexOf, and the getters cast the
 * selected item back. IsReadOnly locks all five editors together.
 */
using Enterprise.Arsenal.Licensing;
using System;
using System.Windows.Forms;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace ZENVIVIO.Business.CommonUI.BypassKey
{
    public partial class LicenseInfo : DevExpress.XtraEditors.XtraUserControl
    {
        private bool _isReadOnly = false;
        public LicenseInfo()
        {
            InitializeComponent();

            cboStatus.Properties.Items.Clear();
            foreach (LicenseStatusEnum lse in Enum.GetValues(typeof(LicenseStatusEnum)))
            {
                cboStatus.Properties.Items.Add(lse);
            }
            // Preselects Valid so the status getter has an item to cast right after construction.
            cboStatus.SelectedItem = LicenseStatusEnum.Valid;

            cboProductCode.Properties.Items.Clear();
            foreach (LicenseBrandEnum lbe in Enum.GetValues(typeof(LicenseBrandEnum)))
            {
                cboProductCode.Properties.Items.Add(lbe);
            }
            // default(LicenseBrandEnum) is the enum's zero value, so this selects whichever member
            // has value zero.
            cboProductCode.SelectedItem = default(LicenseBrandEnum);
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;

                txtKeyName.Properties.ReadOnly = _isReadOnly;
                cboProductCode.Properties.ReadOnly = _isReadOnly;
                txtLicenseCount.Properties.ReadOnly = _isReadOnly;
                deExpires.Properties.ReadOnly = _isReadOnly;
                cboStatus.Properties.ReadOnly = _isReadOnly;

                // Clearing TabStop alongside ReadOnly makes the Tab key skip the locked editors.
                txtKeyName.TabStop = !_isReadOnly;
                cboProductCode.TabStop = !_isReadOnly;
                txtLicenseCount.TabStop = !_isReadOnly;
                deExpires.TabStop = !_isReadOnly;
                cboStatus.TabStop = !_isReadOnly;
            }
        }

        public string LicenseKeyName
        {
            get { return txtKeyName.Text; }
            set { txtKeyName.Text = value; }
        }

        public LicenseBrandEnum LicenseBrand
        {
            get { return (LicenseBrandEnum)cboProductCode.SelectedItem; }
            // IndexOf returns -1 for a value missing from the list, and index -1 leaves no item
            // selected.
            set { cboProductCode.SelectedIndex = cboProductCode.Properties.Items.IndexOf(value); }
        }

        public ProductCodeEnum LicenseProductCode
        {
            get
            {
                LicenseBrandEnum lbe = (LicenseBrandEnum)cboProductCode.SelectedItem;

                // ZENVIVIO maps to VCWIN and VC3 maps to VIPREC3. Every other brand falls through
                // to VCE.
                switch (lbe)
                {
                    case LicenseBrandEnum.ZENVIVIO:
                        return ProductCodeEnum.VCWIN;                        
                    case LicenseBrandEnum.VC3:
                        return ProductCodeEnum.VIPREC3;
                    default:
                        return ProductCodeEnum.VCE;
                }
            }
        }

        public int LicenseCount
        {
            // int.Parse throws FormatException on empty or non-numeric text, so the field must
            // hold digits before this is read.
            get { return int.Parse(txtLicenseCount.Text); }
            set { txtLicenseCount.Text = value.ToString(); }
        }

        public DateTime LicenseExpiresAt
        {
            get { return deExpires.DateTime; }
            set { deExpires.DateTime = value; }
        }

        public LicenseStatusEnum LicenseStatus
        {
            get { return (LicenseStatusEnum)cboStatus.SelectedItem; }
            set { cboStatus.SelectedIndex = cboStatus.Properties.Items.IndexOf(value); }
        }
    }
}
