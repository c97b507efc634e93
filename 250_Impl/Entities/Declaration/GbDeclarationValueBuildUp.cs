using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbDeclarationValueBuildUp</c> implements the total value fields on the declaration.
    /// </summary>
    public class GbDeclarationValueBuildUp : IGbDeclarationValueBuildUp
    {
        #region IUniqueIdentifier Interface

        /// <summary>
        /// Gets or sets the unique identifier of the entity.
        /// </summary>
        public Guid Id { get; set; }
        #endregion

        #region ISequoiaEntity Interface

        /// <summary>
        /// Gets or sets the parent entity of the entity.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the source airport code.
        /// </summary>
        /// <value>
        /// The foreign airport.
        /// </value>
        public IUnLocationLookup ForeignAirport { get; set; }

        /// <summary>
        /// Gets or sets the currency for the item freight  charge amount.
        /// </summary>
        /// <value>
        /// The freight charge currency.
        /// </value>
        public ICurrencyLookup FreightChargeCurrency { get; set; }

        /// <summary>
        /// Gets or sets the currency for the declaration discount amount.
        /// </summary>
        /// <value>
        /// The discount currency.
        /// </value>
        public ICurrencyLookup DiscountCurrency { get; set; }

        /// <summary>
        /// Gets or sets the currency for the declaration insurance amount.
        /// </summary>
        /// <value>
        /// The insurance currency.
        /// </value>
        public ICurrencyLookup InsuranceCurrency { get; set; }

        /// <summary>
        /// Gets or sets the currency for the declaration other charges amount.
        /// </summary>
        /// <value>
        /// The other charges currency.
        /// </value>
        public ICurrencyLookup OtherChargesCurrency { get; set; }

        /// <summary>
        /// Gets or sets the currency for the declaration vat value adjustment amount.
        /// </summary>
        /// <value>
        /// The vat value adjustment currency.
        /// </value>
        public ICurrencyLookup VatValueAdjustmentCurrency { get; set; }

        /// <summary>
        /// Gets or sets the freight charges for the goods that were charged to apportion to goods.
        /// </summary>
        /// <value>
        /// The freight charge amount.
        /// </value>
        public decimal? FreightChargeAmount { get; set; }

        /// <summary>
        /// Gets or sets a trader calculated or customs authority agreed allowance against the value of the item.
        /// </summary>
        /// <value>
        /// The discount amount.
        /// </value>
        public decimal? DiscountAmount { get; set; }

        /// <summary>
        /// Gets or sets the actual or assumed cost of insurance for the goods during carriage
        /// </summary>
        /// <value>
        /// The insurance amount.
        /// </value>
        public decimal? InsuranceAmount { get; set; }

        /// <summary>
        /// Gets or sets other charges (excluding the cost of transport and insurance).
        /// Sign as appropriate.
        /// </summary>
        /// <value>
        /// The other charges amount.
        /// </value>
        public decimal? OtherChargesAmount { get; set; }

        /// <summary>
        /// Gets or sets the VAT Value Adjustment monetary amount.
        /// Promotional items non refunded and resale rebates only.
        /// </summary>
        /// <value>
        /// The VAT value adjustment amount.
        /// </value>
        public decimal? VatValueAdjustmentAmount { get; set; }

        /// <summary>
        /// Gets or sets the total freight costs for the  goods that were charged to apportion to goods.
        /// </summary>
        /// <value>
        /// The air transport costs.
        /// </value>
        public decimal? AirTransportCosts { get; set; }

        /// <summary>
        /// Gets or sets the percentage discount of the value of the declaration.
        /// </summary>
        /// <value>
        /// The discount percent.
        /// </value>
        public decimal? DiscountPercent { get; set; }

        /// <summary>
        /// Gets or sets a code to indicate how freight charges have been apportioned.
        /// </summary>
        /// <value>
        /// The freight apportionment code.
        /// </value>
        public string FreightApportionmentCode { get; set; }
    }
}
