using Enterprise.Arsenal;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.SiteAccessLayer;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Enterprise.ReportViewer
{
    /// <summary>
    /// Not abstract, yet every override point throws NotSupportedException here, so a subclass must
    /// override each member it expects callers to use.
    /// </summary>
    public class BaseReportSchedulerControl : DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components;

        public ScheduledReport LocalScheduledReportR { get; set; }
        /// <summary>
        /// Write-only and throws unless overridden, so assigning it on the base type fails at
        /// runtime.
        /// </summary>
        public virtual ScheduledReport CurrentScheduledReportR { set { throw new NotSupportedException("Must be overriden"); } }

        /// <summary>
        /// Constructor
        /// </summary>
        public BaseReportSchedulerControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Performs validation on the current control.
        /// </summary>
        /// <returns>
        /// A bool indicating if all controls on this control passed validation.
        /// </returns>
        protected virtual bool ValidateControl()
        {
            // Any caller that validates a panel fails here unless the subclass supplies its own
            // checks.
            throw new NotSupportedException("Must be overriden");
        }

        /// <summary>
        /// Loads the report values from the LocalScheduledReport.
        /// </summary>
        public virtual void LoadReportValues()
        {
            throw new NotSupportedException("Must be overriden");
        }

        /// <summary>
        /// Saves the report values to the LocalScheduledReport.
        /// </summary>
        public virtual bool SaveReportValues()
        {
            throw new NotSupportedException("Must be overriden");
        }

        /// <summary>
        /// Checks if the control is dirty.
        /// </summary>
        /// <returns>true if the control is dirty</returns>
        public virtual bool IsDirty()
        {
            throw new NotSupportedException("Must be overriden");
        }

        /// <summary>
        /// Enables the controls on the control.
        /// </summary>
        public virtual void EnableControls()
        {
            throw new NotSupportedException("Must be overriden");
        }

        /// <summary>
        /// Never set here; the owner must assign it before a subclass uses it, or it stays null.
        /// </summary>
        public SiteAccessLayerClient SALC { get;  set; }

        protected override void Dispose(bool disposing)
        {
            // Only managed designer components are released, and only on an explicit Dispose, not
            // from the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseReportSchedulerControl));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "BaseReportSchedulerControl";
            this.ResumeLayout(false);
        }
    }
}
