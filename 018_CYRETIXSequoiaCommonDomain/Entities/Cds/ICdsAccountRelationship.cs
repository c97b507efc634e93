using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    /// <summary>
    /// The ICdsAccountRelationship interface
    /// </summary>
    public interface ICdsAccountRelationship : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the customer.
        /// </summary>
        /// <value>The customer.</value>
        IAccountLookup Customer { get; set; }

        /// <summary>
        /// Gets or sets the exporter.
        /// </summary>
        /// <value>The exporter.</value>
        IAccountLookup Exporter { get; set; }

        /// <summary>
        /// Gets or sets the importer.
        /// </summary>
        /// <value>The importer.</value>
        IAccountLookup Importer { get; set; }

        /// <summary>
        /// Gets or sets the seller.
        /// </summary>
        /// <value>The seller.</value>
        IAccountLookup Seller { get; set; }

        /// <summary>
        /// Gets or sets the buyer.
        /// </summary>
        /// <value>The buyer.</value>
        IAccountLookup Buyer { get; set; }

        /// <summary>
        /// Gets or sets the nature of transaction.
        /// </summary>
        /// <value>The nature of transaction.</value>
        string NatureOfTransaction { get; set; }

        /// <summary>
        /// Gets or sets the delivery terms.
        /// </summary>
        /// <value>The delivery terms.</value>
        string DeliveryTerms { get; set; }

        /// <summary>
        /// Gets or sets the delivery terms locode.
        /// </summary>
        /// <value>The delivery terms locode.</value>
        string DeliveryTermsLocode { get; set; }

        /// <summary>
        /// Gets or sets the delivery terms location.
        /// </summary>
        /// <value>The delivery terms location.</value>
        string DeliveryTermsLocation { get; set; }

        /// <summary>
        /// Gets or sets the valuation method.
        /// </summary>
        /// <value>The valuation method.</value>
        string ValuationMethod { get; set; }

        /// <summary>
        /// Gets or sets the valuation indicator.
        /// </summary>
        /// <value>The valuation indicator.</value>
        string ValuationIndicator { get; set; }
    }
}
