/*
 * Shows a dialog that either copies a scheduled report to each report database checked in a list,
 * or, in name-only mode, just asks the user for a report name. The OK handler checks the input and
 * then saves the copy to each checked database. When the name is already taken there, it asks
 * whether to overwrite. If not, it opens a nested name-only dialog to get another name. Save
 * failures are logged, and the user can retry or skip that database.
 */
using System;
using System.Collections.Generic;

using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.ReportViewer
{
	using Logging;

	using Arsenal.Clone;
	using Arsenal.Reporting;
	using Arsenal.Reporting.UI;
	using Arsenal.SiteAccessLayer;

	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;

	public class CopyReportDialog : XtraForm
	{
		public string ReportName
		{
			get
			{
				return txtReportName.Text;
			}
		}

		/// <summary>
		/// Set only by the string constructor. It makes OK close the dialog after validation
		/// without saving anything.
		/// </summary>
		bool _getNameOnly;
		ScheduledReport _scheduledReportToCopy;

		System.ComponentModel.IContainer components;
		CheckAllListBox clbReportDBs;
		LabelControl lblDescription;
		LabelControl labelControl2;
		TextEdit txtReportName;
		SimpleButton btnCancel;
		SimpleButton btnOk;

		public CopyReportDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Name-only mode hides the database list and shrinks the form. btnOk_Click uses it to ask
		/// for a replacement name when a name conflicts.
		/// </summary>
		public CopyReportDialog( string ReportName )
		{
			InitializeComponent();

			Text = Brand.ProductName;

			txtReportName.Text = ReportName;

			_getNameOnly = true;

			Size = new System.Drawing.Size( 385, 127 );

			clbReportDBs.Visible = false;
			lblDescription.Visible = false;
		}

		public CopyReportDialog( ScheduledReport ScheduledReportToCopy )
		{
			InitializeComponent();
			if ( !DesignMode )
			{

				Text = ScheduledReportToCopy.JobName;

				// Later changes to the Guid, job name and criteria are made on this clone rather
				// than on the report that was passed in.
				_scheduledReportToCopy = ScheduledReportToCopy.Clone();

				foreach ( SiteAccessLayerClient salc in SiteAccessLayerClientCache.SALCS.Values)
				{
					clbReportDBs.clbListBox.Items.Add( salc );
				}

				clbReportDBs.cbListBoxTitle.Checked = true;

				// With exactly one database the list is hidden and the form takes the name-only
				// size.
				if ( clbReportDBs.clbListBox.Items.Count == 1 )
				{
					Size = new System.Drawing.Size( 385, 127 );

					clbReportDBs.Visible = false;
					lblDescription.Visible = false;
				}
			}
		}

		// OK

		void btnOk_Click( object sender, EventArgs e )
		{
			// In name-only mode the list has no items, so this check is skipped.
			if ( ( clbReportDBs.clbListBox.Items.Count > 0 ) && ( clbReportDBs.clbListBox.CheckedItems.Count == 0 ) )
			{
				XtraMessageBox.Show( StringResources.RES_CopyReportDialog_SelectDatabasePrompt, StringResources.RES_CopyReportTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				clbReportDBs.Focus();
				return;
			}

			if ( txtReportName.Text.Length < 1 )
			{
				XtraMessageBox.Show( StringResources.RES_CopyReportDialog_ReportNamePrompt, StringResources.RES_CopyReportTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				txtReportName.Focus();
				return;
			}

			if ( _getNameOnly )
			{
				DialogResult = DialogResult.OK;
				return;
			}

			foreach ( ListBoxItem lbi in clbReportDBs.clbListBox.CheckedItems )
			{
				bool retry = true;
				while ( true == retry )
				{
					SiteAccessLayerClient salc = (SiteAccessLayerClient)lbi.Value;

					try
					{
						// A fresh Guid is set on every attempt. Answering Yes to the overwrite
						// prompt replaces it with the existing report's Guid, so the save targets
						// that report.
						_scheduledReportToCopy.ScheduledReportGuid = ZENVIVIO.Business.Common.Cryptography.Hashing.NewGuid;

						string reportName = txtReportName.Text;

						bool cancelled = false;
						ScheduledReport sr = salc.GetScheduledReportByJobName( reportName );
						// Each new name from the nested dialog is looked up again. Cancelling it
						// skips this database only, and the loop moves on to the next one.
						while ( null != sr )
						{
							if ( !( DialogResult.Yes == XtraMessageBox.Show( ( this as IWin32Window ), string.Format( StringResources.RES_CopyReportDialog_OverwriteExistingReportPrompt, salc.ToString(), reportName, Environment.NewLine ), StringResources.RES_CopyReportTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) ) )
							{
								using ( var cr = new CopyReportDialog( reportName ) )
								{
									if ( DialogResult.OK == cr.ShowDialog() )
									{
										reportName = cr.ReportName;
										sr = salc.GetScheduledReportByJobName( reportName );
									}
									else
									{
										cancelled = true;
										break;
									}
								}
							}
							else
							{
								_scheduledReportToCopy.ScheduledReportGuid = sr.ScheduledReportGuid;
								sr = null;
							}
						}

						if ( !cancelled )
						{
							// The copy is widened to all sites, and its site and agent lists are
							// cleared.
							ReportCriteria rc = _scheduledReportToCopy.ReportCriteria;
							rc.AllSites = true;
							rc.Sites = new List<SiteCriteria>();
							rc.AgentGuids = new List<string>();
							_scheduledReportToCopy.ReportCriteria = rc;
							_scheduledReportToCopy.JobName = reportName;

							salc.SaveScheduledReport( _scheduledReportToCopy );
						}

						retry = false;
					}
					catch ( Exception ex )
					{
						Logger.Instance.Error( ex, "Failed to save copy of scheduled report." );

						// Retry repeats the whole attempt, including a new Guid and the name
						// check. Cancel moves on to the next database.
						if ( DialogResult.Cancel == XtraMessageBox.Show( StringResources.RES_CopyReportDialog_DatabaseUnreachableMessage, StringResources.RES_Error, MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand ) )
						{
							retry = false;
						}
					}
				}
			}

			// Returns OK even when some databases were skipped or failed.
			DialogResult = DialogResult.OK;
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// btnCancel closes the form through its DialogResult. btnOk has none, so the form closes
		/// only when btnOk_Click sets DialogResult.
		/// </summary>
		void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager( typeof( CopyReportDialog ) );
			lblDescription = new LabelControl();
			labelControl2 = new LabelControl();
			txtReportName = new TextEdit();
			btnCancel = new SimpleButton();
			btnOk = new SimpleButton();
			clbReportDBs = new CheckAllListBox();
			( (System.ComponentModel.ISupportInitialize)txtReportName.Properties ).BeginInit();
			SuspendLayout();

			lblDescription.Appearance.Options.UseTextOptions = true;
			lblDescription.Appearance.TextOptions.VAlignment = VertAlignment.Top;
			lblDescription.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			resources.ApplyResources( lblDescription, "lblDescription" );
			lblDescription.Name = "lblDescription";

			resources.ApplyResources( labelControl2, "labelControl2" );
			labelControl2.Name = "labelControl2";

			resources.ApplyResources( txtReportName, "txtReportName" );
			txtReportName.Name = "txtReportName";

			resources.ApplyResources( btnCancel, "btnCancel" );
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Name = "btnCancel";

			resources.ApplyResources( btnOk, "btnOk" );
			btnOk.Name = "btnOk";
			btnOk.Click += new EventHandler( btnOk_Click );

			resources.ApplyResources( clbReportDBs, "clbReportDBs" );
			clbReportDBs.Name = "clbReportDBs";
			clbReportDBs.Title = "Report databases";

			AcceptButton = btnOk;
			resources.ApplyResources( this, "$this" );
			AutoScaleMode = AutoScaleMode.Font;
			ControlBox = false;
			Controls.Add( btnOk );
			Controls.Add( btnCancel );
			Controls.Add( txtReportName );
			Controls.Add( labelControl2 );
			Controls.Add( lblDescription );
			Controls.Add( clbReportDBs );
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CopyReportDialog";
			( (System.ComponentModel.ISupportInitialize)txtReportName.Properties ).EndInit();
			ResumeLayout( false );
			PerformLayout();
		}
	}
}
