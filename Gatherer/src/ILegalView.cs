namespace Gatherer
{
	/// <summary>
	/// The licence agreement view shown before the customer form.
	/// </summary>
	public interface ILegalView : IEnhancedView
	{
	}
}
