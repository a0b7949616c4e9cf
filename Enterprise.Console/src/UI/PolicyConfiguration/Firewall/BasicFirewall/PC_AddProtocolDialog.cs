/*
 * Modal dialog that lets the user pick one firewall protocol from a drop-down list. The caller
 * fills the list through ProtocolTypeLookups before showing the form, then reads SelectedProtocol
 * once it closes with OK. The OK and Cancel buttons close the form with their dialog results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;

namespace Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall
{
	public class PC_AddProtocolDialog : XtraForm
	{
		#region Properties.
		public List<FirewallLookupValue> ProtocolTypeLookups
		{
			set
			{
				this.cboProtocol.Properties.Items.Clear();
				this.cboProtocol.Properties.Items.AddRange(value);
				// Preselects the first entry so SelectedProtocol has a value even when the user
				// just presses OK.
				cboProtocol.SelectedIndex = 0;
			}
		}

		public FirewallProtocolTypeEnum SelectedProtocol
		{
			get
			{
				// Casts the selected lookup's Value to the protocol enum, and falls back to
				// Unknown when nothing is selected.
				return (this.cboProtocol.SelectedItem != null ?
							(FirewallProtocolTypeEnum)((FirewallLookupValue)this.cboProtocol.SelectedItem).Value :
							FirewallProtocolTypeEnum.Unknown);
			}
		}
		#endregion // Properties.		

		#region Fields.
		private IContainer components;
		private ComboBoxEdit cboProtocol;
		private LabelControl labelControl5;
		private SimpleButton Cancel;
		private SimpleButton OK;
		#endregion // Fields.

		#region Construction.
		public PC_AddProtocolDialog()
		{
			InitializeComponent();
		}
		#endregion // Construction.

		#region Methods.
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
		/// The combo's settings are applied between BeginInit and EndInit, and layout waits until
		/// every control has been added.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(PC_AddProtocolDialog));
			this.cboProtocol = new ComboBoxEdit();
			this.labelControl5 = new LabelControl();
			this.Cancel = new SimpleButton();
			this.OK = new SimpleButton();
			((ISupportInitialize)this.cboProtocol.Properties).BeginInit();
			this.SuspendLayout();

			// cboProtocol
			resources.ApplyResources(this.cboProtocol, "cboProtocol");
			this.cboProtocol.Name = "cboProtocol";
			this.cboProtocol.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("cboProtocol.Properties.Buttons")) });
			this.cboProtocol.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

			// labelControl5
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";

			// Cancel
			this.Cancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Name = "Cancel";

			// OK
			this.OK.DialogResult = DialogResult.OK;
			resources.ApplyResources(this.OK, "OK");
			this.OK.Name = "OK";

			// PC_AddProtocolDialog
			this.AcceptButton = this.OK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.Cancel;
			this.ControlBox = false;
			this.Controls.Add(this.OK);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.cboProtocol);
			this.Controls.Add(this.labelControl5);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PC_AddProtocolDialog";
			((ISupportInitialize)this.cboProtocol.Properties).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion // Designer.
	}
}
