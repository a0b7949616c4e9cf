/*
 * Collects either a single port or a port range in a modal dialog with two editable combo boxes.
 * The caller fills both lists through PortNameLookups before showing the dialog, and reads
 * PortData after it closes with OK. Clicking OK turns each box into a port field: it takes a
 * chosen lookup entry's value, or else a typed number in 0–65535. The dialog stays open with an
 * error message until the values pass. The radio buttons switch modes, and EnableControls keeps
 * the last-port box enabled only in range mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall
{
	public class PC_AddPortDialog : XtraForm
	{
		#region Properties.
		/// <summary>
		/// Fills both combo boxes from the same list, replacing any earlier items.
		/// </summary>
		public List<FirewallLookupValue> PortNameLookups
		{
			set
			{
				this.cboFirstPort.Properties.Items.Clear();
				this.cboFirstPort.Properties.Items.AddRange(value);
				this.cboLastPort.Properties.Items.Clear();
				this.cboLastPort.Properties.Items.AddRange(value);
			}
		}

		public PortXmlData PortData
		{
			get
			{
				// PortType is 0 for single, 1 for range. In single mode PortEnd stays -1, since
				// the last port is read only in range mode.
				return new PortXmlData { PortEnd = _lastPortNumber, PortStart = _firstPortNumber, PortType = this.rbRange.Checked ? 1 : 0 };
			}
		}
		#endregion // Properties.

		#region Fields.
		private IContainer components;
		private ComboBoxEdit cboFirstPort;
		private LabelControl lblFirstPort;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private ComboBoxEdit cboLastPort;
		private LabelControl lblLastPort;
		private CheckEdit rbSingle;
		private CheckEdit rbRange;

		/// <summary>
		/// -1 means no valid port yet, because 0 is itself a valid port.
		/// </summary>
		private int _firstPortNumber = -1;
		private int _lastPortNumber = -1;
		#endregion // Fields.
		
		#region Construction.
		public PC_AddPortDialog()
		{
			InitializeComponent();
		}
		#endregion // Construction.
		
		#region Event Handlers.
		private void PC_AddPortDialog_Load( object sender, EventArgs e )
		{
			this.EnableControls();
		}

	    /// <summary>
	    /// btnOK has no DialogResult of its own, so the dialog stays open after each error message
	    /// and closes only when this sets OK.
	    /// </summary>
	    private void btnOK_Click( object sender, EventArgs e )
	    {
	        // Reset on every click so a port accepted in an earlier, failed attempt cannot survive
	        // into this one.
	        _firstPortNumber = -1;
	        if (this.cboFirstPort.SelectedItem != null)
	        {
	            var fwVal = this.cboFirstPort.SelectedItem as FirewallLookupValue;
	            if (fwVal != null)
	            {
                    // A lookup entry's value is taken as is, without the 0–65535 check that typed
                    // text gets.
                    _firstPortNumber = fwVal.Value;
	            }
	            else
	            {
	                // When the selection is not a lookup entry, such as text the user typed, the
	                // box's text is parsed instead; a null selection leaves the port at -1.
	                int userPort;
	                // Text that is not a number or is outside 0–65535 leaves the port at -1.
	                if (Int32.TryParse(cboFirstPort.Text, out userPort) && (userPort <= 65535 && userPort >= 0))
	                {
	                    _firstPortNumber = userPort;
	                }
	            }
	        }

	        // Reset here too, so switching from range to single mode after a failed attempt leaves
	        // PortEnd at -1.
	        _lastPortNumber = -1;
            if (this.rbRange.Checked)
	        {
                if (this.cboLastPort.SelectedItem != null)
                {
                    var fwVal = this.cboLastPort.SelectedItem as FirewallLookupValue;
                    if (fwVal != null)
                    {
                        _lastPortNumber = fwVal.Value;
                    }
                    else
                    {
                        int userPort;
                        if (Int32.TryParse(cboLastPort.Text, out userPort) && (userPort <= 65535 && userPort >= 0))
                        {
                            _lastPortNumber = userPort;
                        }
                    }
                }

                // Example: in range mode, typing "abc" as the last port leaves it at -1 and shows
                // the port-number prompt.
                if (_lastPortNumber < 0)
                {
                    XtraMessageBox.Show(this, StringResources.RES_PC_AddPortDialog_PortNumberPrompt, StringResources.RES_Error);
                    return;
                }

                // Equal ends pass, so a range such as 80–80 is accepted.
                if (_lastPortNumber < _firstPortNumber)
                {
                    XtraMessageBox.Show(this, StringResources.RES_PC_AddPortDialog_PortRangePrompt, StringResources.RES_Error);
                    return;
                }
	        }

	        // Runs after the range checks, so a bad last port is reported before a bad first one.
	        if (_firstPortNumber < 0)
	        {
                XtraMessageBox.Show(this, StringResources.RES_PC_AddPortDialog_PortNumberPrompt, StringResources.RES_Error);
                return;
	        }

	        // Setting DialogResult closes the modal dialog, after which PortData reports the
	        // values that passed the checks above.
	        this.DialogResult = DialogResult.OK;
	    }

	    private void rbSingle_CheckedChanged( object sender, EventArgs e )
	    {
	        this.EnableControls();
	    }
		#endregion // Event Handlers.
		
		#region Methods.
		/// <summary>
		/// The last-port controls are usable only in range mode. The two radio buttons share one
		/// group, so the single button's change event covers both.
		/// </summary>
		private void EnableControls()
		{
			// Example: choosing rbRange makes Checked true, which enables both the label and the
			// box; choosing rbSingle disables them, though any text already in the box stays.
			this.lblLastPort.Enabled = this.cboLastPort.Enabled = this.rbRange.Checked;
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion // Methods.

		#region Designer.
		/// <summary>
		/// Layout, sizes and captions come from the form's resource file through ApplyResources;
		/// the code sets only names, event handlers, the shared radio group and the dialog's accept
		/// and cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(PC_AddPortDialog));
			this.cboFirstPort = new ComboBoxEdit();
			this.lblFirstPort = new LabelControl();
			this.btnCancel = new SimpleButton();
			this.btnOK = new SimpleButton();
			this.cboLastPort = new ComboBoxEdit();
			this.lblLastPort = new LabelControl();
			this.rbSingle = new CheckEdit();
			this.rbRange = new CheckEdit();
			((ISupportInitialize)this.cboFirstPort.Properties).BeginInit();
			((ISupportInitialize)this.cboLastPort.Properties).BeginInit();
			((ISupportInitialize)this.rbSingle.Properties).BeginInit();
			((ISupportInitialize)this.rbRange.Properties).BeginInit();
			this.SuspendLayout();

			// cboFirstPort
			resources.ApplyResources(this.cboFirstPort, "cboFirstPort");
			this.cboFirstPort.Name = "cboFirstPort";
			this.cboFirstPort.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("cboFirstPort.Properties.Buttons")) });

			// lblFirstPort
			resources.ApplyResources(this.lblFirstPort, "lblFirstPort");
			this.lblFirstPort.Name = "lblFirstPort";

			// btnCancel
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";

			// btnOK
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);

			// cboLastPort
			resources.ApplyResources(this.cboLastPort, "cboLastPort");
			this.cboLastPort.Name = "cboLastPort";
			this.cboLastPort.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("cboLastPort.Properties.Buttons")) });

			// lblLastPort
			resources.ApplyResources(this.lblLastPort, "lblLastPort");
			this.lblLastPort.Name = "lblLastPort";

			// rbSingle
			resources.ApplyResources(this.rbSingle, "rbSingle");
			this.rbSingle.Name = "rbSingle";
			this.rbSingle.Properties.Caption = resources.GetString("rbSingle.Properties.Caption");
			this.rbSingle.Properties.CheckStyle = CheckStyles.Radio;
			this.rbSingle.Properties.LookAndFeel.Style = LookAndFeelStyle.Style3D;
			this.rbSingle.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.rbSingle.Properties.RadioGroupIndex = 0;
			this.rbSingle.CheckedChanged += new EventHandler(this.rbSingle_CheckedChanged);

			// rbRange
			resources.ApplyResources(this.rbRange, "rbRange");
			this.rbRange.Name = "rbRange";
			this.rbRange.Properties.Caption = resources.GetString("rbRange.Properties.Caption");
			this.rbRange.Properties.CheckStyle = CheckStyles.Radio;
			this.rbRange.Properties.LookAndFeel.Style = LookAndFeelStyle.Style3D;
			this.rbRange.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.rbRange.Properties.RadioGroupIndex = 0;
			this.rbRange.TabStop = false;

			// PC_AddPortDialog
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ControlBox = false;
			this.Controls.Add(this.rbRange);
			this.Controls.Add(this.rbSingle);
			this.Controls.Add(this.cboLastPort);
			this.Controls.Add(this.lblLastPort);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cboFirstPort);
			this.Controls.Add(this.lblFirstPort);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PC_AddPortDialog";
			this.Load += new EventHandler(this.PC_AddPortDialog_Load);
			((ISupportInitialize)this.cboFirstPort.Properties).EndInit();
			((ISupportInitialize)this.cboLastPort.Properties).EndInit();
			((ISupportInitialize)this.rbSingle.Properties).EndInit();
			((ISupportInitialize)this.rbRange.Properties).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion // Designer.
	}
}
