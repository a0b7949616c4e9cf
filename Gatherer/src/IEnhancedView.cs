/*
 * Defines the show, hide and relabel contract shared by the gatherer's views.
 */
namespace Gatherer
{
	public interface IEnhancedView
	{
		void Hide();
		void Show();
		void UpdateFormLanguageText();
		IGathererController Controller
		{
			get;
			set;
		}
	}
}
