/*
 * Adds message, field-focus and local-only operations to the disposable main view.
 */
using System;

namespace Gatherer
{
	public interface IGathererView : IDisposable, IEnhancedView
	{
		void ShowMessageBox(string message);
		void FocusEmail();
		void FocusLastName();	
		bool LocalOnlyRequest();
	}
}
