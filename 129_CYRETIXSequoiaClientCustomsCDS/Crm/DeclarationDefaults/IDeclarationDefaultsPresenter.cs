/*
 * Declares the presenter for an account's declaration defaults page. It adds lookups for country,
 * package type and guarantee type, a command that opens deferment authorisation details, and a
 * postponed VAT command.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.DeclarationDefaults
{
    public interface IDeclarationDefaultsPresenter : IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand LookupCountryCommand { get; }
        ICommand LookupPackageTypeCommand { get; }
        ICommand LookupGuaranteeTypeCommand { get; }
        ICommand ShowDefermentAuthorisationInformationDialogCommand { get; }
        ICommand PostponedVatEnabledCommand { get; }
    }
}
