/*
 * Holds the declaration-level values of a stock record as plain auto-properties for an editor to
 * bind to, with no logic of its own. Every property carries the same two attributes, so any work
 * done when a value is set or mapped to an entity comes from those aspects and the ViewObject
 * base, not from this class.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Interfaces.CustomsWarehousing;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.Messages;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    /// <summary>
    /// New properties follow the same pattern as every existing one, with both attributes applied.
    /// </summary>
    public class StockRecordDeclarationViewObject : ViewObject, IModelView
    {
        #region Properties

        /// <summary>
        /// This id is non-nullable, so an unset header id reads as Guid.Empty rather than null,
        /// unlike DeclarationId below.
        /// </summary>
        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public Guid StockHeaderId { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public Guid? DeclarationId { get; set; }

        /// <summary>
        /// Lookup properties are interface references and stay null until assigned.
        /// </summary>
        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public IRepresentationLookup Representation { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public ICountryLookup DispatchCountry { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public ICountryLookup TransportCountry { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public ICurrencyLookup InvoiceCurrency { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public ITransportModeLookup BorderTransportMode { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public IUnLocationLookup AirportOfLoading { get; set; }

        /// <summary>
        /// Each charge currency pairs by name with an amount property further down. The two are set
        /// independently, and nothing here keeps them consistent.
        /// </summary>
        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public ICurrencyLookup FreightChargesCurrency { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public ICurrencyLookup AllowableDiscountCurrency { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public ICurrencyLookup OtherChargesCurrency { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public ICurrencyLookup InsuranceCurrency { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public ICurrencyLookup VatAdjustmentCurrency { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public string DeclarationUcr { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public string DeclarationUcrPart { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public string TraderReference { get; set; }

        /// <summary>
        /// Nullable amounts let an empty field be told apart from an entered zero.
        /// </summary>
        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public decimal? InvoiceTotal { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public decimal? AirTransportCosts { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public decimal? FreightChargesAmount { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public string FreightApportionmentCode { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public decimal? AllowableDiscountAmount { get; set; }

        /// <summary>
        /// The percentage is a double while every amount is a decimal, so combining it with
        /// AllowableDiscountAmount needs an explicit conversion.
        /// </summary>
        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public double? AllowableDiscountPercentage { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public decimal? InsuranceAmount { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public decimal? OtherChargesAmount { get; set; }

        [SetDirtyFlag]
        [SequoiaEntityPropertyMapper]
        public decimal? VatAdjustmentAmount { get; set; }

        #endregion
    }

}
