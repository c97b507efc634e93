/*
 * Declares the read-write contract for the data of one associated stock declaration, linked to its
 * stock declaration by StockDeclarationId. It carries transport, delivery terms, transaction and
 * apportionment codes, plus currency and code pairs for discounts, insurance, other charges,
 * handling and VAT adjustments. Additions and deductions are held as a nested list, so the record
 * and its adjustments travel together.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    // Defines the contract for the data of an Associated Stock Declaration

    public interface IAssociatedStockDeclarationData
    {
        Guid AssociatedStockDeclarationId { get; set; }
        Guid StockDeclarationId { get; set; }

        /// <summary>
        /// Three nullable Guids link to a CDS declaration, an offline import declaration or an
        /// internal declaration type; the contract itself does not require any particular one to be
        /// set.
        /// </summary>
        Guid? CdsDeclarationId { get; set; }
        Guid? CdsOfflineImportDeclarationId { get; set; }
        Guid? InternalDeclarationTypeId { get; set; }

        string MovementRefenceNumber { get; set; }

        string Representation { get; set; }

        string DispatchCountry { get; set; }

        string InvoiceCurrency { get; set; }

        string DeliveryTerms { get; set; }
        string DeliveryTermsLocode { get; set; }
        string DeliveryTermsLocation { get; set; }

        string BorderTransportCountry { get; set; }
        string BorderTransportMode { get; set; }

        string NatureOfTransaction { get; set; }

        string ApportionmentMode { get; set; }

        string AirportOfLoading { get; set; }
        string AirTransportCostsCode { get; set; }

        string FreightChargesCurrency { get; set; }

        string AllowableDiscountCurrency { get; set; }
        string AllowableDiscountAmountCode { get; set; }
        string AllowableDiscountPercentageCode { get; set; }

        string InsuranceCurrency { get; set; }
        string InsuranceCode { get; set; }

        string OtherChargesCurrency { get; set; }
        string OtherChargesCode { get; set; }

        /// <summary>
        /// Handling charges are the only group here with an amount property; the other charge
        /// groups carry just currency and code fields.
        /// </summary>
        string HandlingChargesCurrency { get; set; }
        decimal? HandlingChargesAmount { get; set; }
        string HandlingChargesCode { get; set; }

        string VatAdjustmentCurrency { get; set; }
        string VatAdjustmentCode { get; set; }

        /// <summary>
        /// Additions and deductions are a list of their own contract, so one associated declaration
        /// can carry any number of them.
        /// </summary>
        IList<IStockDeclarationAdditionsDeductionsData> AdditionsDeductions { get; set; }
    }
}
