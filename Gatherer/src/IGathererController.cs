/*
 * Declares the controller that joins views to product models. It confirms write permissions,
 * supplies the start form, handles the legal agreement and the UI language, lists installed
 * products, submits customer info and relays status text looked up by resource string name.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gatherer
{
    public interface IGathererController
    {        
        void Submit(CustomerInfo customerinfo);
        void SetStatusText(string ResourceStringName, params object[] args);
        void UpdateProgressBar();
        List<IGathererModel> GetInstalledProducts();
        void AcceptLegalAgreement();
        void ViewShown();
        void ChangeLocalizationLanguage(string localizationCode, string languageName);
        string GetStartingCultureCode();
        Form StartForm();
        bool ConfirmWritePermissions();
        void StartLegalView();
        string CaseLanguage { get; }
    }
}
