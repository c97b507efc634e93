namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System.Collections.Generic;
    using Common.Domain.Entities.Cds;
    using Composite.WinForms.Events;

    public interface IImportStandardCdsDeclarationHeaderPresenter : IStandardCdsDeclarationHeaderPresenter
    {
        /// <summary>
        /// Gets a reference to the lookup Valid currencies for total freight charges.
        /// </summary>
        ICommand TotalFreightChargesCurrencyLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup Valid currencies for allowable discount.
        /// </summary>
        ICommand AllowableDiscountCurrencyLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup Valid currencies for allowable insurance 
        /// </summary>
        ICommand InsuranceCurrencyLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup Valid currencies for allowable other charges
        /// </summary>
        ICommand OtherChargesCurrencyLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup Valid currencies for VAT adjustment amount
        /// </summary>
        ICommand VatAdjustmentCurrencyLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup Airport of Loading
        /// </summary>
        ICommand AirportOfLoadingLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup Supervising Office
        /// </summary>
        ICommand SupervisingOfficeLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup Presentation Office
        /// </summary>
        ICommand PresentationOfficeLookupCommand { get; }

        /// <summary>
        /// Gets a reference to the lookup warehouse 
        /// </summary>
        ICommand WarehouseLookupCommand { get; }

        void SetOptionalDataElements(IList<ICdsDeclarationDataElement> dataElements);
    }
}
