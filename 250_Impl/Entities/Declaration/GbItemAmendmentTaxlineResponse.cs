using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbItemAmendmentTaxlineResponse</c> implements an amendment taxline response for a goods item response.
    /// </summary>
    public class GbItemAmendmentTaxlineResponse : IGbItemAmendmentTaxlineResponse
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
        /// Gets or sets the item response id.
        /// </summary>
        /// <value>
        /// The item response id.
        /// </value>
        public Guid ItemResponseId { get; set; }

        /// <summary>
        /// Gets or sets the previous tax rate.
        /// </summary>
        /// <value>
        /// The previous tax rate.
        /// </value>
        public ITaxRateLookup PreviousTaxRate { get; set; }

        /// <summary>
        /// Gets or sets the current tax rate.
        /// </summary>
        /// <value>
        /// The current tax rate.
        /// </value>
        public ITaxRateLookup CurrentTaxRate { get; set; }

        /// <summary>
        /// Gets or sets the previous tax override code.
        /// </summary>
        /// <value>
        /// The previous tax override code.
        /// </value>
        public ITaxOverrideCodeLookup PreviousTaxOverrideCode { get; set; }

        /// <summary>
        /// Gets or sets the current tax override code.
        /// </summary>
        /// <value>
        /// The current tax override code.
        /// </value>
        public ITaxOverrideCodeLookup CurrentTaxOverrideCode { get; set; }

        /// <summary>
        /// Gets or sets the previous tax type.
        /// </summary>
        /// <value>
        /// The previous tax type.
        /// </value>
        public ITaxTypeLookup PreviousTaxType { get; set; }

        /// <summary>
        /// Gets or sets the current tax type.
        /// </summary>
        /// <value>
        /// The current tax type.
        /// </value>
        public ITaxTypeLookup CurrentTaxType { get; set; }

        /// <summary>
        /// Gets or sets the previous method of payment.
        /// </summary>
        /// <value>
        /// The previous method of payment.
        /// </value>
        public ITaxPaymentMethodLookup PreviousMethodOfPayment { get; set; }

        /// <summary>
        /// Gets or sets the current method of payment.
        /// </summary>
        /// <value>
        /// The current method of payment.
        /// </value>
        public ITaxPaymentMethodLookup CurrentMethodOfPayment { get; set; }

        /// <summary>
        /// Gets or sets the previous base quantity.
        /// </summary>
        /// <value>
        /// The previous base quantity.
        /// </value>
        public decimal? PreviousBaseQuantity { get; set; }

        /// <summary>
        /// Gets or sets the current base quantity.
        /// </summary>
        /// <value>
        /// The current base quantity.
        /// </value>
        public decimal? CurrentBaseQuantity { get; set; }

        /// <summary>
        /// Gets or sets the previous revenue amount.
        /// </summary>
        /// <value>
        /// The previous revenue amount.
        /// </value>
        public decimal? PreviousRevenueAmount { get; set; }

        /// <summary>
        /// Gets or sets the current revenue amount.
        /// </summary>
        /// <value>
        /// The current revenue amount.
        /// </value>
        public decimal? CurrentRevenueAmount { get; set; }

        /// <summary>
        /// Gets or sets the previous taxBase amount.
        /// </summary>
        /// <value>
        /// The previous tax base amount.
        /// </value>
        public decimal? PreviousTaxBaseAmount { get; set; }

        /// <summary>
        /// Gets or sets the current tax base amount.
        /// </summary>
        /// <value>
        /// The current tax base amount.
        /// </value>
        public decimal? CurrentTaxBaseAmount { get; set; }
    }
}
