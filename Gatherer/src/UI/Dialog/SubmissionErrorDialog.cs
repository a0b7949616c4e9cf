/*
 * A small fixed notice telling the user the tool has a problem. It shows a system information
 * icon, a link that opens a support web page, and an OK button that closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace Gatherer.UI.Dialog
{
    /// <summary>
    /// Summary description for SubmissionErrorDialog.
    /// </summary>
    public class SubmissionErrorDialog : Form
    {
        private Container components;
        private Button button1;
        private Label label1;
        private LinkLabel lnkGaldeRelKB;
        private PictureBox pctIconImage;

        public SubmissionErrorDialog()
        {
            InitializeComponent();

            // The icon comes from the system's Information icon handle rather than from resources.
            pctIconImage.Image = Bitmap.FromHicon(SystemIcons.Information.Handle);
        }

        private void lnkGaldeRelKB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with a web address opens it through the shell, normally in the default
            // browser.
            System.Diagnostics.Process.Start("http://go.vendor.example/?linkid=999");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only closes the window; no dialog result is set for the caller.
            Close();
        }
        protected override void Dispose(bool disposing) //override inherited method for cleanup
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lnkGaldeRelKB = new System.Windows.Forms.LinkLabel();
            this.pctIconImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctIconImage)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(250, 62);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(50, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(310, 39);
            this.label1.TabIndex = 2;
            this.label1.Text = "There is a problem with the submission tool. \r\nPlease contact GaldeRel Securit" +
                "y, Inc. Support ";
            // 
            // lnkGaldeRelKB
            // 
            this.lnkGaldeRelKB.AutoSize = true;
            this.lnkGaldeRelKB.Location = new System.Drawing.Point(292, 22);
            this.lnkGaldeRelKB.Name = "lnkGaldeRelKB";
            this.lnkGaldeRelKB.Size = new System.Drawing.Size(31, 13);
            this.lnkGaldeRelKB.TabIndex = 3;
            this.lnkGaldeRelKB.TabStop = true;
            this.lnkGaldeRelKB.Text = "here.";
            this.lnkGaldeRelKB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGaldeRelKB_LinkClicked);
            // 
            // pctIconImage
            // 
            this.pctIconImage.Location = new System.Drawing.Point(12, 9);
            this.pctIconImage.Name = "pctIconImage";
            this.pctIconImage.Size = new System.Drawing.Size(32, 32);
            this.pctIconImage.TabIndex = 4;
            this.pctIconImage.TabStop = false;
            // 
            // SubmissionErrorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 97);
            this.ControlBox = false;
            this.Controls.Add(this.pctIconImage);
            this.Controls.Add(this.lnkGaldeRelKB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Name = "SubmissionErrorDialog";
            this.Text = "GaldeRel Security, Inc. ";
            ((System.ComponentModel.ISupportInitialize)(this.pctIconImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
