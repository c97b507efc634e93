namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using Composite.WinForms.Events;

    public interface IStandardCdsDeclarationHeaderPresenter : ICdsDeclarationHeaderPresenter
    {
        /// <summary>
        /// Gets a reference to the lookup DeliveryTerm command.
        /// </summary>
        ICommand DeliveryTermLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup Delivery Term's un-locodes command.
        /// </summary>
        ICommand DeliveryTermUnLocodeLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup DispatchCountry command.
        /// </summary>
        ICommand DispatchCountryLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup DestinationCountry command.
        /// </summary>
        ICommand DestinationCountryLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup BorderTransportCountry command.
        /// </summary>
        ICommand BorderTransportCountryLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup valid currencies for Invoice Total Amount command.
        /// </summary>
        ICommand InvoiceTotalCurrencyLookupCommand { get; }
    }
}
