/*
 * Declares the contract for an object that takes VssConnectionData in Initialize, hands out an
 * ISiteAccessLayer through RemoteInterface, and has separate argument-free ActivateInterface and
 * UnInitialize calls.
 */
namespace Enterprise.Arsenal.SiteAccessLayer
{
    using System.Diagnostics.CodeAnalysis;

    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1633:FileMustHaveHeader", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1632:DocumentationTextMustMeetMinimumCharacterLength", Justification = "Reviewed. Suppression is OK here.")]
    public interface ISiteAccessLayerAppDomain
	{
		void ActivateInterface();

		void Initialize(VssConnectionData connectionData);

        ISiteAccessLayer RemoteInterface { get; }

		void UnInitialize();
	}
}
