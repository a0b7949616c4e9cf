/*
 * Shows one wizard task as a status picture beside a label, both driven by a single TaskStatus
 * value. Setting Status swaps the picture and the label text for the new state, and the per-state
 * image and text properties let a host replace what each state shows. SetStatusImage and
 * SetStatusText read Status and the matching property every time they run. A change to the image
 * or text of the state on show is redrawn at once, while a change for another state waits until
 * Status moves there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Enterprise.Console.UI.VssConfiguration
{
    public partial class VC_PostInstallWizardTask : DevExpress.XtraEditors.XtraUserControl
    {
        #region Constructors

        public VC_PostInstallWizardTask()
        {
            // InitializeComponent must run first because it creates pbStatusImage and lblTask,
            // which the two Set calls below write to.
            InitializeComponent();

            // Default images for the four states; a host can replace any of them through the
            // public image properties afterwards.
            _NotStartedStatusImage = Brand.NotStarted64;
            _RunningStatusImage = Brand.Processing;
            _FinishedStatusImage = Brand.Finished64;
            _ErrorStatusImage = Brand.Error64;

            // These calls are made directly because _Status already starts at NotStarted, so
            // assigning NotStarted through the Status setter would be skipped as unchanged and
            // nothing would be painted.
            SetStatusImage();
            SetStatusText();
        }

        #endregion Constructors
 
        #region Private Properties

        private TaskStatus _Status = TaskStatus.NotStarted;
        private Image _NotStartedStatusImage;
        private Image _RunningStatusImage;
        private Image _FinishedStatusImage;
        private Image _ErrorStatusImage;

        private string _NotStartedStatusText = "Not started";
        private string _RunningStatusText = "Running";
        private string _FinishedStatusText = "Finished";
        private string _ErrorStatusText = "Error";
        private string _ErrorMessage = "It broke.";

        #endregion Private Properties

        #region Public Properties

        /// <summary>
        /// Each value maps to one image property and one text property, chosen by the switches in
        /// SetStatusImage and SetStatusText.
        /// </summary>
        public enum TaskStatus
        {
            NotStarted,
            Running,
            Finished,
            Error
        }

        [Browsable(true)]
        public TaskStatus Status
        {
            get { return _Status; }
            set
            {
                // Assigning the current value again does nothing, so no repaint happens and no new
                // Font is built.
                if (_Status != value)
                {
                    _Status = value;
                    SetStatusImage();
                    SetStatusText();
                }
            }
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so these images are never
        /// written into InitializeComponent and come only from the constructor defaults or from
        /// code.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image NotStartedStatusImage
        {
            get { return _NotStartedStatusImage; }
            set
            {
                _NotStartedStatusImage = value;
                // Repaints only when NotStarted is the state on show; otherwise the new image is
                // picked up the next time Status becomes NotStarted.
                if (Status == TaskStatus.NotStarted) { SetStatusImage(); }
            }
        }

        /// <summary>
        /// Unlike the image properties, the text properties are visible in the designer and can be
        /// edited there.
        /// </summary>
        [Browsable(true)]
        public string NotStartedStatusText
        {
            get { return _NotStartedStatusText; }
            set
            {
                _NotStartedStatusText = value;
                if (Status == TaskStatus.NotStarted) { SetStatusText(); }
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image RunningStatusImage
        {
            get { return _RunningStatusImage; }
            set
            {
                _RunningStatusImage = value;
                if (Status == TaskStatus.Running) { SetStatusImage(); }
            }
        }

        [Browsable(true)]
        public string RunningStatusText
        {
            get { return _RunningStatusText; }
            set
            {
                _RunningStatusText = value;
                if (Status == TaskStatus.Running) { SetStatusText(); }
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image FinishedStatusImage
        {
            get { return _FinishedStatusImage; }
            set
            {
                _FinishedStatusImage = value;
                if (Status == TaskStatus.Finished) { SetStatusImage(); }
            }
        }

        [Browsable(true)]
        public string FinishedStatusText
        {
            get { return _FinishedStatusText; }
            set
            {
                _FinishedStatusText = value;
                if (Status == TaskStatus.Finished) { SetStatusText(); }
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image ErrorStatusImage
        {
            get { return _ErrorStatusImage; }
            set
            {
                _ErrorStatusImage = value;
                if (Status == TaskStatus.Error) { SetStatusImage(); }
            }
        }

        [Browsable(true)]
        public string ErrorStatusText
        {
            get { return _ErrorStatusText; }
            set
            {
                _ErrorStatusText = value;
                if (Status == TaskStatus.Error) { SetStatusText(); }
            }
        }

        [Browsable(true)]
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set
            {
                _ErrorMessage = value;
                if (Status == TaskStatus.Error) { SetStatusText(); }
            }
        }
        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Copies the image for the current Status into the picture box; a value outside the four
        /// cases leaves the previous image in place.
        /// </summary>
        private void SetStatusImage()
        {
            switch (Status)
            {
                case TaskStatus.NotStarted:
                    pbStatusImage.Image = NotStartedStatusImage;
                    break;

                case TaskStatus.Running:
                    pbStatusImage.Image = RunningStatusImage;
                    break;

                case TaskStatus.Finished:
                    pbStatusImage.Image = FinishedStatusImage;
                    break;

                case TaskStatus.Error:
                    pbStatusImage.Image = ErrorStatusImage;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the label to the current state's text and makes it bold for Running and Error,
        /// regular for NotStarted and Finished. For example, going from NotStarted to Running shows
        /// RunningStatusText in bold at the same family and size.
        /// </summary>
        private void SetStatusText()
        {
            switch (Status)
            {
                case TaskStatus.NotStarted:
                    lblTask.Text = NotStartedStatusText;
                    // Building from the existing font keeps its family and size and replaces only
                    // the style, so the bold from an earlier Running or Error state is cleared
                    // rather than kept.
                    lblTask.Font = new Font(lblTask.Font, System.Drawing.FontStyle.Regular);
                    break;

                case TaskStatus.Running:
                    lblTask.Text = RunningStatusText;
                    lblTask.Font = new Font(lblTask.Font, System.Drawing.FontStyle.Bold);
                    break;

                case TaskStatus.Finished:
                    lblTask.Text = FinishedStatusText;
                    lblTask.Font = new Font(lblTask.Font, System.Drawing.FontStyle.Regular);
                    break;

                case TaskStatus.Error:
                    lblTask.Text = ErrorStatusText;
                    lblTask.Font = new Font(lblTask.Font, System.Drawing.FontStyle.Bold);
                    break;

                default:
                    break;
            }
        }


        #endregion Private Methods

    }
}
