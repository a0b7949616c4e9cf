/*
 * Adds status, progress, title and completion controls to the progress view; BeginInvoke matches
 * the Windows Forms signature for queuing a call onto the view.
 */
using System;

namespace Gatherer
{
    public interface IProgressView : IEnhancedView
    {
        void UpdateStatus(string status, params object[] args);
        void UpdateProgressBar();
        void ShowOKButton();
        void ShowLink();
        void UpdateTitle(string NewTitle);
        IAsyncResult BeginInvoke(Delegate method, params object[] args);
    }
}
