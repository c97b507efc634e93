/*
 * Import item presenter contract that adds lookups for preference, preferential origin, origin and
 * dispatch countries, plus a validate command; only the origin and dispatch lookup commands are
 * settable.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsImportDeclarationItemPresenter : ICdsDeclarationItemPresenter
    {
        ICommand LookupPreferenceCommand { get; }
        ICommand LookupCountryOfPreferentialOriginCommand { get; }
        ICommand LookupCountryOfOriginCommand { get; set; }
        ICommand LookupDispatchCountryCommand { get; set; }
        ICommand ValidateCommand { get; }
    }
}
