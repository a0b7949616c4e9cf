using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.Dialogs.Installation
{
    /// <summary>
    /// Shown while the mobile agent's access code is being fetched from the site; the owning form
    /// hides it when the result (or an error) is in.
    /// </summary>
    public class AndroidAgentStartControl : XtraUserControl
    {
        public AndroidAgentStartControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The marquee style shows activity without progress; no value is ever set. The label wraps
        /// and grows downward for longer text.
        /// </summary>
        private void InitializeComponent()
        {
            lblRetrieving = new LabelControl();
            pbRetrieving = new ProgressBar();
            SuspendLayout();
            // 
            // lblRetrieving
            // 
            lblRetrieving.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            lblRetrieving.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblRetrieving.Location = new System.Drawing.Point(12, 12);
            lblRetrieving.Name = "lblRetrieving";
            lblRetrieving.Size = new System.Drawing.Size(360, 32);
            lblRetrieving.Text = "Getting the access code from the site...";
            // 
            // pbRetrieving
            // 
            pbRetrieving.Location = new System.Drawing.Point(12, 52);
            pbRetrieving.Name = "pbRetrieving";
            pbRetrieving.Size = new System.Drawing.Size(360, 18);
            pbRetrieving.Style = ProgressBarStyle.Marquee;
            // 
            // AndroidAgentStartControl
            // 
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pbRetrieving);
            Controls.Add(lblRetrieving);
            Name = "AndroidAgentStartControl";
            Size = new System.Drawing.Size(384, 84);
            ResumeLayout(false);
        }

        private IContainer components;
        private LabelControl lblRetrieving;
        private ProgressBar pbRetrieving;
    }
}
