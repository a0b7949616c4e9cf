/*
 * Shows a top-aligned, word-wrapped message label and a retry button, with text, position and size
 * read from this control's resources; the button is public so the hosting dialog can handle its
 * clicks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.Dialogs.Installation
{
    public class AndroidAgentErrorControl : XtraUserControl
    {
        public AndroidAgentErrorControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check keeps it from being
            // dereferenced while null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AndroidAgentErrorControl));
            labelControl5 = new LabelControl();
            btnTryAgain = new SimpleButton();
            SuspendLayout();
            // 
            // labelControl5
            // 
            labelControl5.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            labelControl5.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            resources.ApplyResources(labelControl5, "labelControl5");
            labelControl5.Name = "labelControl5";
            // 
            // btnTryAgain
            // 
            resources.ApplyResources(btnTryAgain, "btnTryAgain");
            btnTryAgain.Name = "btnTryAgain";
            // 
            // AndroidAgentErrorControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnTryAgain);
            Controls.Add(labelControl5);
            Name = "AndroidAgentErrorControl";
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;
        private LabelControl labelControl5;
        public SimpleButton btnTryAgain;
    }
}
