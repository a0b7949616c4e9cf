using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Explains a dashboard widget's red, yellow and green states.
	/// </summary>
	public class RYGLegend : XtraForm
	{
		#region Member variables

		private IContainer components;
		private LabelControl lblTitle;
		private LabelControl lblExplanation;
		private Panel pnlRed;
		private Panel pnlYellow;
		private Panel pnlGreen;
		private LabelControl lblRed;
		private LabelControl lblYellow;
		private LabelControl lblGreen;
		private SimpleButton btnOk;

		#endregion

		#region Properties
		public string DialogCaption
		{
			get { return Text; }
			set { Text = value; }
		}

		public string Title
		{
			get { return lblTitle.Text; }
			set { lblTitle.Text = value; }
		}

		public string Explanation
		{
			get { return lblExplanation.Text; }
			set { lblExplanation.Text = value; }
		}

		public string RedText
		{
			get { return lblRed.Text; }
			set { lblRed.Text = value; }
		}

		public string YellowText
		{
			get { return lblYellow.Text; }
			set { lblYellow.Text = value; }
		}

		public string GreenText
		{
			get { return lblGreen.Text; }
			set { lblGreen.Text = value; }
		}
		#endregion

		#region Constructor
		public RYGLegend()
		{
			InitializeComponent();
		}
		#endregion

		#region Disposal
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// The text labels sit at x 40, right of the 20-pixel colour box at x 12. A width of 332
		/// ends at 372, the same right edge as the 360-wide labels at x 12. Vertical autosize lets
		/// wrapped text grow downward.
		/// </summary>
		private static void SetUpTextLabel(LabelControl label, string name, int y)
		{
			label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			label.AutoSizeMode = LabelAutoSizeMode.Vertical;
			label.Location = new Point(40, y);
			label.Name = name;
			label.Size = new Size(332, 40);
		}

		/// <summary>
		/// The colour rows are 48 pixels apart (94, 142, 190), so each 40-pixel label has an
		/// 8-pixel gap. Enter and Esc both close with OK.
		/// </summary>
		private void InitializeComponent()
		{
			lblTitle = new LabelControl();
			lblExplanation = new LabelControl();
			pnlRed = new Panel();
			pnlYellow = new Panel();
			pnlGreen = new Panel();
			lblRed = new LabelControl();
			lblYellow = new LabelControl();
			lblGreen = new LabelControl();
			btnOk = new SimpleButton();
			SuspendLayout();
			// 
			// lblTitle
			// 
			lblTitle.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
			lblTitle.Appearance.Options.UseFont = true;
			lblTitle.Location = new Point(12, 12);
			lblTitle.Name = "lblTitle";
			// 
			// lblExplanation
			// 
			lblExplanation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			lblExplanation.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblExplanation.Location = new Point(12, 36);
			lblExplanation.Name = "lblExplanation";
			lblExplanation.Size = new Size(360, 48);
			// 
			// colour boxes and their texts
			// 
			pnlRed.BackColor = Color.Red;
			pnlRed.Location = new Point(12, 94);
			pnlRed.Size = new Size(20, 20);
			SetUpTextLabel(lblRed, "lblRed", 94);
			pnlYellow.BackColor = Color.Yellow;
			pnlYellow.Location = new Point(12, 142);
			pnlYellow.Size = new Size(20, 20);
			SetUpTextLabel(lblYellow, "lblYellow", 142);
			pnlGreen.BackColor = Color.LimeGreen;
			pnlGreen.Location = new Point(12, 190);
			pnlGreen.Size = new Size(20, 20);
			SetUpTextLabel(lblGreen, "lblGreen", 190);
			// 
			// btnOk
			// 
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(297, 240);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 0;
			btnOk.Text = "OK";
			// 
			// RYGLegend
			// 
			AcceptButton = btnOk;
			CancelButton = btnOk;
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(384, 275);
			Controls.Add(btnOk);
			Controls.Add(lblGreen);
			Controls.Add(pnlGreen);
			Controls.Add(lblYellow);
			Controls.Add(pnlYellow);
			Controls.Add(lblRed);
			Controls.Add(pnlRed);
			Controls.Add(lblExplanation);
			Controls.Add(lblTitle);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "RYGLegend";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
