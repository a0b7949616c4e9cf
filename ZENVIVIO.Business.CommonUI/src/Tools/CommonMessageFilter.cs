using System.Windows.Forms;

namespace ZENVIVIO.Business.CommonUI.Tools
{
    /// <summary>
    /// This interface should be implemented by classes that need to verify that they are aware of any UI changes that show them to be dirty
    /// </summary>
    public interface IApplyUpdateable
    {
        /// <summary>
        /// Gets or sets a value indicating whether to Enable/Disable the Apply button
        /// </summary>
        /// <value><c>true</c> if [apply button enabled needed]; otherwise, <c>false</c>.</value>
        bool UpdateApplyEnabledNeeded {get; set;}
    }

    /// <summary>
    /// This message filter can be used to determine if changes that enable or disable the apply to need to occur
    /// </summary>
    public class MyMessageFilter : IMessageFilter
    {
        /// <summary>
        /// Key up message
        /// </summary>
        const uint WM_KEYDOWN = 0x101;
        /// <summary>
        /// Left mouse button up
        /// </summary>
        const uint WM_LBUTTONUP = 0x202;
        /// <summary>
        /// Left mouse button double click
        /// </summary>
        const uint WM_LBUTTONDBLCLK = 0x203;

        /// <summary>
        /// Form's implementation of different Update methods that reside wherever this filter is used
        /// </summary>
        public IApplyUpdateable FilteredForm;

        /// <summary>
        /// Filters out a message before it is dispatched.
        /// </summary>
        /// <param name="m">The message to be dispatched. You cannot modify this message.</param>
        /// <returns>
        /// true to filter the message and stop it from being dispatched; false to allow the message to continue on to the next filter or control.
        /// </returns>
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            // Any key or left mouse button message from anywhere in the application marks the form
            // as possibly changed. The message's content is not inspected.
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_LBUTTONUP || m.Msg == WM_LBUTTONDBLCLK )
            {
                // FilteredForm must be assigned before this filter is added to the application.
                // The flag is only ever set to true here; clearing it is left to the form.
                FilteredForm.UpdateApplyEnabledNeeded = true;
            }

            // Returning false always lets the message go on to its control, so this filter only
            // observes input.
            return false;
        }
    }
}
