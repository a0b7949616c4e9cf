using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;

namespace ZENVIVIO.Business.CommonUI.Dialogs
{
    /// <summary>
    /// Display an alert message control
    /// </summary>
    public class NotificationControl : AlertControl
    {
        /// <summary>
        /// The control whose form the alert is placed over; set in Show and read in BeforeFormShow.
        /// </summary>
        private Control _parentControl;

        /// <summary>Display time</summary>
        public int Delay { get; set; }

        /// <summary>
        /// The image will shows when the alert control pops up
        /// </summary>
        public Image NotifyImage = SystemIcons.Information.ToBitmap();

        /// <summary>
        /// True: Auto height of the control, dynamically depending on the length of the text
        /// False: Fixed height of the control
        /// </summary>
        public bool SetAutoHeight = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public NotificationControl()
        {
            this.Delay = 4000; //4 seconds
            BeforeFormShow += NotificationControl_BeforeFormShow;
        }

        public NotificationControl(AlertFormLocation formLocation, int delay)
        {
                // Delay is in milliseconds and becomes AutoFormDelay when shown.
                this.Delay = delay;
                this.FormLocation = formLocation;
                BeforeFormShow += NotificationControl_BeforeFormShow;
        }

        public void Show(Control parentControl, string caption, string text)
        {
            Show(parentControl, caption, text, false);
        }

        public void Show(Control parentControl, string caption, string text, bool showPinButton)
        {
            // A null parent shows nothing, because placement needs the parent's form.
            if (parentControl != null)
            {
                _parentControl = parentControl;
                ShowPinButton = showPinButton;
                AllowHotTrack = false;
                AutoHeight = SetAutoHeight;
                AutoFormDelay = Delay;
                // No owner is passed here; BeforeFormShow sets the position.
                Show(null, caption, text, NotifyImage);
            }
        }

        void NotificationControl_BeforeFormShow(object sender, AlertFormEventArgs e)
        {
            Form fr = _parentControl.FindForm();
            
            // Centers the alert by default: a form 800 wide with an alert 200 wide gives an offset
            // of 300.
            int offsetWidth = fr.Width/2 - e.AlertForm.Size.Width/2;
            int offsetHeight = fr.Height/2 - e.AlertForm.Size.Height/2;

            if (FormLocation == AlertFormLocation.BottomRight)
            {
                // BottomRight aligns to the bottom and insets from the right by a thirty-third of
                // the form width: 660 - 200 - 20 = 440.
                offsetWidth = fr.Width - e.AlertForm.Size.Width - fr.Width/33;
                offsetHeight = fr.Height - e.AlertForm.Size.Height;
            }

            e.Location = new Point(fr.Location.X + offsetWidth, fr.Location.Y + offsetHeight );
            e.AlertForm.OpacityLevel = 1;
        }
        
    }
}
