/*
 * Export header presenter contract that extends the common header presenter. It adds lookups for
 * dispatch, destination and border transport countries, the invoice total currency, and the
 * supervising, presentation and exit customs offices, plus a command for the ancillary charges
 * explanation; all eight commands are read-only.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsExportDeclarationHeaderPresenter : ICdsDeclarationHeaderPresenter
    {
        ICommand DispatchCountryLookupCommand { get; }
        ICommand DestinationCountryLookupCommand { get; }
        ICommand BorderTransportCountryLookupCommand { get; }
        ICommand InvoiceTotalCurrencyLookupCommand { get; }
        ICommand ShowAncillaryChargesExplanationCommand { get; }
        ICommand SupervisingOfficeLookupCommand { get; }
        ICommand PresentationOfficeLookupCommand { get; }
        ICommand CustomsOfficeOfExitLookupCommand { get; }
    }
}
