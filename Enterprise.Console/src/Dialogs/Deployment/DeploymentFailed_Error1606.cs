/*
 * A modal error dialog. InitializeComponent builds a wrapping label, an OK button, a borderless
 * hyperlink editor and a picture editor, taking their text and layout from resources. Load then
 * puts the system error icon into the picture, and opening the link starts its target through the
 * shell.
 */
namespace Enterprise.Console.Dialogs.Deployment
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal error dialog for installer error 1606. OK is both the Accept and the Cancel button, so
    /// OK, Enter and Esc all return Cancel.
    /// </summary>
    public class DeploymentFailed_Error1606 : XtraForm
    {
        private IContainer components;
        private LabelControl lblErrorText;
        private SimpleButton btnOK;
        private HyperLinkEdit hlKBMicrosoftLink;
        protected PictureEdit pb32x32;

        public DeploymentFailed_Error1606()
        {
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Close also ends the form when it is shown modeless, where the button's DialogResult
            // alone would not close it.
            base.Close();
        }

        private void DeploymentFailed_Error1606_Load(object sender, EventArgs e)
        {
            // Stock Windows error icon, set at load and converted to a bitmap for the picture
            // editor.
            this.pb32x32.Image = SystemIcons.Hand.ToBitmap();
        }

        private void hlKBMicrosoftLink_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // The target comes from the editor's EditValue, set from resources, and opens in the
            // shell's default handler.
            Process.Start(this.hlKBMicrosoftLink.EditValue.ToString());
            // Marking the event handled stops the editor's own link processing, so the target is
            // not opened a second time.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the editors' property setup so it is applied as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeploymentFailed_Error1606));
            this.lblErrorText = new LabelControl();
            this.btnOK = new SimpleButton();
            this.hlKBMicrosoftLink = new HyperLinkEdit();
            this.pb32x32 = new PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.hlKBMicrosoftLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).BeginInit();
            base.SuspendLayout();
            this.lblErrorText.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            resources.ApplyResources(this.lblErrorText, "lblErrorText");
            this.lblErrorText.Name = "lblErrorText";
            this.btnOK.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            resources.ApplyResources(this.hlKBMicrosoftLink, "hlKBMicrosoftLink");
            this.hlKBMicrosoftLink.Name = "hlKBMicrosoftLink";
            this.hlKBMicrosoftLink.Properties.Appearance.BackColor = (Color) resources.GetObject("hlKBMicrosoftLink.Properties.Appearance.BackColor");
            this.hlKBMicrosoftLink.Properties.Appearance.Options.UseBackColor = true;
            this.hlKBMicrosoftLink.Properties.BorderStyle = BorderStyles.NoBorder;
            this.hlKBMicrosoftLink.OpenLink += new OpenLinkEventHandler(this.hlKBMicrosoftLink_OpenLink);
            resources.ApplyResources(this.pb32x32, "pb32x32");
            this.pb32x32.Name = "pb32x32";
            this.pb32x32.Properties.AllowFocused = false;
            this.pb32x32.Properties.Appearance.BackColor = (Color) resources.GetObject("pb32x32.Properties.Appearance.BackColor");
            this.pb32x32.Properties.Appearance.Options.UseBackColor = true;
            this.pb32x32.Properties.BorderStyle = BorderStyles.NoBorder;
            this.pb32x32.Properties.ShowMenu = false;
            base.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnOK;
            base.Controls.Add(this.pb32x32);
            base.Controls.Add(this.hlKBMicrosoftLink);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.lblErrorText);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DeploymentFailed_Error1606";
            base.ShowInTaskbar = false;
            base.Load += new EventHandler(this.DeploymentFailed_Error1606_Load);
            ((System.ComponentModel.ISupportInitialize)(this.hlKBMicrosoftLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb32x32.Properties)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
