using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbDeclarationTaxline</c> implements a single duty type  applied to the specific Goods Item.
    /// </summary>
    public class GbDeclarationTaxline : IGbDeclarationTaxline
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
        /// Gets or sets a value indicating the rate of tax to be charged.
        /// </summary>
        /// <value>
        /// The rate.
        /// </value>
        public ITaxRateLookup TaxRate { get; set; }

        /// <summary>
        /// Gets or sets the tax type being declared.
        /// </summary>
        /// <value>
        /// The tax type.
        /// </value>
        public ITaxTypeLookup TaxType { get; set; }

        /// <summary>
        /// Gets or sets the Tariff Override code for this taxline.
        /// </summary>
        /// <value>
        /// The override code.
        /// </value>
        public ITaxOverrideCodeLookup OverrideCode { get; set; }

        /// <summary>
        /// Gets or sets the payment method code for this taxline.
        /// </summary>
        /// <value>
        /// The method of payment.
        /// </value>
        public ITaxPaymentMethodLookup MethodOfPayment { get; set; }

        /// <summary>
        /// Gets or sets the tax base value.
        /// </summary>
        /// <value>
        /// The base amount.
        /// </value>
        public decimal? BaseAmount { get; set; }

        /// <summary>
        /// Gets or sets the base quantity.
        /// </summary>
        /// <value>
        /// The base quantity.
        /// </value>
        public decimal? BaseQuantity { get; set; }

        /// <summary>
        /// Gets or sets the duty or tax amount being declared.
        /// </summary>
        /// <value>
        /// The amount.
        /// </value>
        public decimal? Amount { get; set; }
    }
}
