/*
 * Simplified import header presenter contract that extends the common header presenter with
 * fourteen read-only lookup commands. These cover dispatch and destination countries, the delivery
 * term and its UnLocode, and six currency lookups for invoice total, freight, discount, insurance,
 * other charges and VAT adjustment. The rest cover the airport of loading, the supervising and
 * presentation offices, and the warehouse.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsImportSimplifiedDeclarationHeaderPresenter : ICdsDeclarationHeaderPresenter
    {
        ICommand DispatchCountryLookupCommand { get; }
        ICommand DestinationCountryLookupCommand { get; }
        ICommand DeliveryTermLookupCommand { get; }
        ICommand DeliveryTermUnLocodeLookupCommand { get; }
        ICommand InvoiceTotalCurrencyLookupCommand { get; }
        ICommand TotalFreightChargesCurrencyLookupCommand { get; }
        ICommand AllowableDiscountCurrencyLookupCommand { get; }
        ICommand InsuranceCurrencyLookupCommand { get; }
        ICommand OtherChargesCurrencyLookupCommand { get; }
        ICommand VatAdjustmentCurrencyLookupCommand { get; }
        ICommand AirportOfLoadingLookupCommand { get; }
        ICommand SupervisingOfficeLookupCommand { get; }
        ICommand PresentationOfficeLookupCommand { get; }
        ICommand WarehouseLookupCommand { get; }
    }
}
