/*
 * Runs database creation on a background thread while a modal dialog is shown. Load starts the
 * thread, which calls CreateDatabase with SALC and ConnectionData, so both must be set before the
 * dialog is shown. The thread stores TestResult and ErrorMessage, then closes the dialog with OK
 * whether creation worked or not. Callers must read TestResult and ErrorMessage for the outcome.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console.UI.Dialogs
{
	public class DatabaseCreationDialog : XtraForm
	{
		private Thread _dbCreationThread;
		private IContainer components;
		private LabelControl labelControl1;

		#region Public Properties
		public SiteAccessLayerClient SALC { get; set; }
		public DBConnectionXmlData ConnectionData { get; set; }
		public string ErrorMessage { get; set; }
		public DBTestCreateEnum TestResult;
		#endregion

		public DatabaseCreationDialog()
		{
			InitializeComponent();

			// One thread is made per dialog, and a Thread can be started only once, so each
			// instance can be shown only once.
			_dbCreationThread = new Thread(Process);
			_dbCreationThread.IsBackground = true;
			_dbCreationThread.Name = "Database Creation Thread";
		}

		private void Process()
		{
			using (var waitCursor = new WaitCursorChanger(this))
			{
				string error = string.Empty;
				// The out argument replaces the empty starting value of error.
				TestResult = SALC.CreateDatabase(ConnectionData, out error);
				ErrorMessage = error;
				// This is marshalled to the UI thread, and it closes the dialog whether creation
				// succeeded or not.
				BeginInvoke((MethodInvoker)(() => DialogResult = DialogResult.OK));
			}
		}

		private void DatabaseCreationDialog_Load(object sender, EventArgs e)
		{
			// Starting the thread only at run time keeps the designer from calling CreateDatabase.
			if (!DesignMode)
			{
				_dbCreationThread.Start();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DatabaseCreationDialog));
			labelControl1 = new LabelControl();
			SuspendLayout();
			// 
			// labelControl1
			// 
			resources.ApplyResources(labelControl1, "labelControl1");
			labelControl1.Name = "labelControl1";
			// 
			// DatabaseCreationDialog
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			ControlBox = false;
			Controls.Add(labelControl1);
			Cursor = Cursors.Default;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DatabaseCreationDialog";
			ShowIcon = false;
			Load += new EventHandler(DatabaseCreationDialog_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
