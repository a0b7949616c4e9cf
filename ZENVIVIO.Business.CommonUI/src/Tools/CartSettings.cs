/*
 * Lets the user choose whether to use CART, and then pick soft or forced reboot with a reboot
 * delay in seconds capped at 86400. The two choices are pairs of check edits shown as radio
 * buttons: the designer puts use and don't-use in radio group 1, and force and soft in group 2.
 * User clicks go through the CheckedChanged and ValueChanged handlers, which refresh control
 * enabling and raise UseCartChanged, ForceRebootChanged or RebootDelayChanged. The public property
 * setters detach those handlers while writing, so values set from code raise no events, and then
 * call EnableControls themselves.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ZENVIVIO.Business.CommonUI.Tools
{
    public partial class CartSettings : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Handlers get no arguments, so a listener reads the public properties to learn the new
        /// state.
        /// </summary>
        public delegate void CartSettingChangedHandler();
        public event CartSettingChangedHandler UseCartChanged;
        public event CartSettingChangedHandler ForceRebootChanged;
        public event CartSettingChangedHandler RebootDelayChanged;

        /// <summary>
        /// Passed to the list dialog when btnShowCartList is clicked, so it should be set before
        /// the user can press it.
        /// </summary>
        public List<string> IncompatiblePrograms { get; set; }

        public CartSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raises the event only when someone has subscribed, which avoids invoking a null
        /// delegate.
        /// </summary>
        private void OnUseCartChanged()
        {
            if (UseCartChanged != null)
            {
                UseCartChanged();
            }
        }

        private void OnForceRebootChanged()
        {
            if (ForceRebootChanged != null)
            {
                ForceRebootChanged();
            }
        }

        /// <summary>
        /// Unlike the other two raisers this one is public, so outside code can also raise
        /// RebootDelayChanged.
        /// </summary>
        public void OnRebootDelayChanged()
        {
            if (RebootDelayChanged != null)
            {
                RebootDelayChanged();
            }
        }

        /// <summary>
        /// True when either CART radio is checked. Setting true keeps an existing choice and checks
        /// cbUseCart only if neither is checked. Setting false clears both radios.
        /// </summary>
        public bool CartOptionSelected
        {
            get
            {
                return cbUseCart.Checked || cbDontUseCART.Checked;
            }

            set
            {
                // Unhooking first keeps these writes from raising UseCartChanged. The finally
                // block re-hooks the handlers even if a write throws. It also calls
                // EnableControls, because the handler that would normally refresh enabling did not
                // run.
                cbUseCart.CheckedChanged -= cbUseCart_CheckedChanged;
                cbDontUseCART.CheckedChanged -= cbUseCart_CheckedChanged;
                try
                {
                    if (value)
                    {
                        if (!CartOptionSelected)
                        {
                            cbUseCart.Checked = true;
                        }
                    }
                    else
                    {
                        cbUseCart.Checked = false;
                        cbDontUseCART.Checked = false;
                    }
                }
                finally
                {
                    cbUseCart.CheckedChanged += cbUseCart_CheckedChanged;
                    cbDontUseCART.CheckedChanged += cbUseCart_CheckedChanged;
                    EnableControls();
                }
            }
        }

        /// <summary>
        /// The setter always leaves exactly one radio checked. For example, UseCart = false
        /// unchecks cbUseCart and checks cbDontUseCART, so CartOptionSelected then reads true.
        /// </summary>
        public bool UseCart
        {
            get
            {
                return cbUseCart.Checked;
            }

            set
            {
                cbUseCart.CheckedChanged -= cbUseCart_CheckedChanged;
                cbDontUseCART.CheckedChanged -= cbUseCart_CheckedChanged;
                try
                {
                    cbUseCart.Checked = value;
                    cbDontUseCART.Checked = !value;
                }
                finally
                {
                    cbUseCart.CheckedChanged += cbUseCart_CheckedChanged;
                    cbDontUseCART.CheckedChanged += cbUseCart_CheckedChanged;
                    EnableControls();
                }
            }
        }

        /// <summary>
        /// Same pattern as CartOptionSelected for the reboot pair. When setting true with nothing
        /// chosen, soft reboot becomes the default.
        /// </summary>
        public bool CartRebootOptionSelected
        {
            get
            {
                return cbCartSoftReboot.Checked || cbCartForceReboot.Checked;
            }
            set
            {
                cbCartForceReboot.CheckedChanged -= cbCartForceReboot_CheckedChanged;
                cbCartSoftReboot.CheckedChanged -= cbCartForceReboot_CheckedChanged;
                try
                {
                    if (value)
                    {
                        if (!CartRebootOptionSelected)
                        {
                            cbCartSoftReboot.Checked = true;
                        }
                    }
                    else
                    {
                        cbCartSoftReboot.Checked = false;
                        cbCartForceReboot.Checked = false;
                    }
                }
                finally
                {
                    cbCartForceReboot.CheckedChanged += cbCartForceReboot_CheckedChanged;
                    cbCartSoftReboot.CheckedChanged += cbCartForceReboot_CheckedChanged;
                    EnableControls();
                }
            }
        }

        /// <summary>
        /// Writes both reboot radios as opposites, so exactly one ends up checked.
        /// </summary>
        public bool CartForceReboot
        {
            get
            {
                return cbCartForceReboot.Checked;
            }

            set
            {
                cbCartForceReboot.CheckedChanged -= cbCartForceReboot_CheckedChanged;
                cbCartSoftReboot.CheckedChanged -= cbCartForceReboot_CheckedChanged;
                try
                {
                    cbCartForceReboot.Checked = value;
                    cbCartSoftReboot.Checked = !value;
                }
                finally
                {
                    cbCartForceReboot.CheckedChanged += cbCartForceReboot_CheckedChanged;
                    cbCartSoftReboot.CheckedChanged += cbCartForceReboot_CheckedChanged;
                    EnableControls();
                }
            }
        }

        /// <summary>
        /// The getter clamps to 86400 before the cast to int, so a larger stored value reads back
        /// as 86400. The setter writes the value without raising RebootDelayChanged.
        /// </summary>
        public int CartRebootDelay
        {
            get
            {
                return (int)Math.Min(spnCartRebootDelay.Value, 86400);
            }

            set
            {
                spnCartRebootDelay.ValueChanged -= spnCartRebootDelay_ValueChanged;
                try
                {
                    spnCartRebootDelay.Value = value;
                }
                finally
                {
                    spnCartRebootDelay.ValueChanged += spnCartRebootDelay_ValueChanged;
                }
            }
        }

        /// <summary>
        /// Does nothing in the designer. Reboot-type controls need the control enabled and UseCart
        /// set, and the delay controls also need forced reboot. For example, with the control
        /// enabled, UseCart true and soft reboot, the type radios are enabled but the delay spinner
        /// is not.
        /// </summary>
        private void EnableControls()
        {
            if (!DesignMode)
            {
                btnShowCartList.Enabled = this.Enabled;
                lblCartRebootTypeTitle.Enabled = this.Enabled && this.UseCart;
                lblCartRebootTypeDesc.Enabled = this.Enabled && this.UseCart;
                cbCartForceReboot.Enabled = this.Enabled && this.UseCart;
                cbCartSoftReboot.Enabled = this.Enabled && this.UseCart;
                gbReboot.Enabled = this.Enabled;
                lblCartRebootDelayDesc.Enabled = this.Enabled && this.UseCart && CartForceReboot;
                spnCartRebootDelay.Enabled = this.Enabled && this.UseCart && CartForceReboot;
            }
        }

        /// <summary>
        /// An empty string is rejected too, with an ArgumentNullException. The name is inserted
        /// into the StringResources.CART_Description format.
        /// </summary>
        public void SetProductName(string productName)
        {
            if (string.IsNullOrEmpty(productName))
            {
                throw new ArgumentNullException("productName");
            }

            lblCartDesc.Text = string.Format(StringResources.CART_Description, productName);
        }

        private void CartSettings_Load(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// The using block disposes the dialog once the modal ShowDialog call returns.
        /// </summary>
        private void btnShowCartList_Click(object sender, EventArgs e)
        {
            using (var displayCartList = new Dialogs.IncompatibleProgramsDisplay(IncompatiblePrograms))
            {
                displayCartList.ShowDialog(this);
            }
        }

        private void cbUseCart_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
            OnUseCartChanged();
        }

        private void cbCartForceReboot_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
            OnForceRebootChanged();
        }

        /// <summary>
        /// The new value is parsed from its string form, so it must render as a decimal. An edit
        /// above 86400, such as 90000, is cancelled.
        /// </summary>
        private void spnCartRebootDelay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            const decimal maxSeconds = 86400;
            if (decimal.Parse(e.NewValue.ToString()) > maxSeconds)
            {
                e.NewValue = 86400;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A negative value such as -60 is reset to 0 through CartRebootDelay. That setter unhooks
        /// this handler, so the reset does not re-enter it, and RebootDelayChanged is raised once
        /// here.
        /// </summary>
        private void spnCartRebootDelay_ValueChanged(object sender, EventArgs e)
        {
            if (spnCartRebootDelay.Value < 0)
            {
                CartRebootDelay = 0;
            }
            OnRebootDelayChanged();
        }

        /// <summary>
        /// Re-evaluates child enabling whenever this control's own Enabled flag changes.
        /// </summary>
        private void CartSettings_EnabledChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
    }
}
