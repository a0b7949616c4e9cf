/*
 * Shows a list of incompatible programs with an explanation whose underlined part works as a link
 * to the support address. The caller sets InstallationWarning before showing the dialog. Load
 * reads it to choose between a Continue/Cancel layout with a "do not display" check box and a
 * single Close button, then measures where the link text sits inside the label. Mouse moves over
 * the label test the pointer against that rectangle and switch the form cursor to a hand. A left
 * click opens the link only while the hand cursor is set. DoNotShow reports the check box state to
 * the caller after closing.
 */
using DevExpress.Utils;
using Enterprise;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ZENVIVIO.Business.CommonUI.Dialogs
{
    public partial class IncompatibleProgramsDisplay : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Pixel bounds of the link in label client coordinates, filled by InitializeLinkLable.
        /// </summary>
        private LinkLocation _linkLocation = new LinkLocation();
        private List<String> _incompatiblePrograms = new List<string>();
        public bool InstallationWarning { get; set; }
        public bool DoNotShow{ get; set; }

        /// <summary>
        /// A null list leaves the empty default in place. A non-null list is kept by reference.
        /// </summary>
        public IncompatibleProgramsDisplay(List<String> incompatiblePrograms)
        {
            
            InitializeComponent();
            if (incompatiblePrograms != null)
            {
                _incompatiblePrograms = incompatiblePrograms;
            }
            InstallationWarning = false;
        }

        private void IncompatibleProgramsDisplay_Load(object sender, EventArgs e)
        {
            foreach (string p in _incompatiblePrograms)
            {
                lbCartList.Items.Add(p);
            }

            // In install mode, Continue returns OK, Cancel returns Cancel, and Escape maps to
            // Cancel.
            if (InstallationWarning)
            {
                lblExplanation.Text = StringResources.Incompatible_Software_Install_Explanation;
                btnLeft.Visible = true;
                btnLeft.Enabled = true;
                btnLeft.Text = StringResources.Continue_Button_Text;
                btnLeft.DialogResult = System.Windows.Forms.DialogResult.OK;
                
                btnRight.Visible = true;
                btnRight.Enabled = true;
                btnRight.Text = StringResources.RES_Cancel;
                btnRight.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.CancelButton = btnRight;
                this.AcceptButton = btnLeft;

                chkDoNotDisplay.Enabled = true;
                chkDoNotDisplay.Visible = true;
            }
            else
            {
                // In information mode, the single Close button returns OK. CancelButton is still
                // btnRight from the designer, so Escape also presses Close.
                lblExplanation.Text = StringResources.Incompatible_Software_Explanation;
                btnLeft.Visible = false;
                btnLeft.Enabled = false;
                btnRight.Visible = true;
                btnRight.Enabled = true;
                btnRight.Text = StringResources.Close_Button_Text;
                btnRight.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.AcceptButton = btnRight;

                chkDoNotDisplay.Enabled = false;
                chkDoNotDisplay.Visible = false;
            }

            // This must run after the text is chosen, because the link position depends on that
            // text.
            InitializeLinkLable();
        }

        private void InitializeLinkLable()
        {

            // Adding 3 skips the characters of "<u>". The link text runs from there up to "</u>".
            int tagStart = lblExplanation.Text.IndexOf("<u>") + 3;
            int tagEnd = lblExplanation.Text.IndexOf("</u>");

            // Without a closing tag, no link is measured and _linkLocation keeps its current
            // bounds.
            if (tagEnd < 0)
            { return; }

            string linkText = lblExplanation.Text.Substring(tagStart, tagEnd - tagStart);
            // The plain text before the link is everything ahead of "<Color".
            tagEnd = lblExplanation.Text.IndexOf("<Color");
            string noLinktext = lblExplanation.Text.Substring(0, tagEnd);

            using (Graphics g = lblExplanation.CreateGraphics())
            {
                List<string> labelLines = new List<string>();
                string text_so_far = string.Empty;
                // Greedy word wrap: a word that pushes the running line past the label's inner
                // width starts a new line. This approximates the label's own wrapping to find the
                // last line before the link.
                foreach (string word in noLinktext.Split(' '))
                {
                    SizeF text_so_far_size = lblExplanation.Appearance.CalcTextSize(g, text_so_far + word, 0);
                    if (text_so_far_size.Width > lblExplanation.Width - lblExplanation.Padding.Horizontal)
                    {
                        labelLines.Add(text_so_far);
                        text_so_far = word + " ";
                    }
                    else
                    {
                        text_so_far += word + " ";
                    }
                }
                // The unfinished line is always added, so labelLines has at least one entry.
                labelLines.Add(text_so_far);

                {
                    SizeF noLinkLastTextSize = lblExplanation.Appearance.CalcTextSize(g, labelLines[labelLines.Count - 1], 0);
                    SizeF linkTextSize = lblExplanation.Appearance.CalcTextSize(g, linkText, 0);
                    _linkLocation.Left = lblExplanation.Padding.Left + lblExplanation.Margin.Left + (int)noLinkLastTextSize.Width;
                    _linkLocation.Rigth = lblExplanation.Padding.Left + lblExplanation.Margin.Left + (int)(noLinkLastTextSize.Width + linkTextSize.Width);
                    _linkLocation.Top = lblExplanation.Padding.Top + lblExplanation.Margin.Top + (int)(noLinkLastTextSize.Height * (labelLines.Count - 1));
                    _linkLocation.Bottom = lblExplanation.Padding.Top + lblExplanation.Margin.Top + (int)(noLinkLastTextSize.Height * labelLines.Count);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// DoNotShow mirrors the check box so the caller can read it after the dialog closes.
        /// </summary>
        private void chkDoNotDisplay_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDoNotDisplay.Checked)
            {
                DoNotShow = true;
            }
            else
            {
                DoNotShow = false;
            }
        }

        /// <summary>
        /// The hand cursor, set by MouseMove only inside the link rectangle, is the flag that the
        /// click landed on the link.
        /// </summary>
        private void lblExplanation_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (Cursor == Cursors.Hand)
                {
                    Process.Start(Brand.SupportURI);
                }
            }
        }

        private void lblExplanation_MouseMove(object sender, MouseEventArgs e)
        {
            // Cursor.Position is in screen coordinates, so both axes are converted to the label's
            // client space to match _linkLocation.
            Point mousePos = lblExplanation.PointToClient(Cursor.Position);
            int x = mousePos.X;
            int y = lblExplanation.PointToClient(Cursor.Position).Y;

            // The bounds are inclusive on all four sides.
            if (x >= _linkLocation.Left && x <= _linkLocation.Rigth)
            {
                if (y >= _linkLocation.Top && y <= _linkLocation.Bottom)
                {
                    Cursor = Cursors.Hand;
                    return;
                }
            }
            
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Without this reset, the form would keep the hand cursor after the pointer leaves the
        /// label.
        /// </summary>
        private void lblExplanation_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private struct LinkLocation
        {
            public int Left;
            public int Rigth;
            public int Top;
            public int Bottom;
        }
    }
}
