using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    /// <summary>
    /// Represents a data transfer object for ActualCost.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ActualCostDto
    {
        /// <summary>
        /// Gets or sets the actual cost id.
        /// </summary>
        /// <value>
        /// The actual cost id.
        /// </value>
        [DataMember]
        [ProtoMember(10)]
        public Guid ActualCostId { get; set; }

        /// <summary>
        /// Gets or sets the actual cost status.
        /// </summary>
        /// <value>
        /// The actual cost status.
        /// </value>
        [DataMember]
        [ProtoMember(20)]
        public ActualCostStatusLookupDto ActualCostStatus { get; set; }

        /// <summary>
        /// Gets or sets the actual currency.
        /// </summary>
        /// <value>
        /// The actual currency.
        /// </value>
        [DataMember]
        [ProtoMember(30)]
        public CurrencyLookupDto ActualCurrency { get; set; }

        /// <summary>
        /// Gets or sets the actual vat.
        /// </summary>
        /// <value>
        /// The actual vat.
        /// </value>
        [DataMember]
        [ProtoMember(40)]
        public JobCostingVatCodeLookupDto ActualVat { get; set; }

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        /// <value>
        /// The amount.
        /// </value>
        [DataMember]
        [ProtoMember(50)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or sets the vat amount.
        /// </summary>
        /// <value>
        /// The vat amount.
        /// </value>
        [DataMember]
        [ProtoMember(60)]
        public decimal VatAmount { get; set; }

        /// <summary>
        /// Gets or sets the GBP amount.
        /// </summary>
        /// <value>
        /// The GBP amount.
        /// </value>
        [DataMember]
        [ProtoMember(70)]
        public decimal GbpAmount { get; set; }

        /// <summary>
        /// Gets or sets the purchase invoice.
        /// </summary>
        /// <value>
        /// The purchase invoice.
        /// </value>
        [DataMember]
        [ProtoMember(80)]
        public EntityIdentifierDto PurchaseInvoiceId { get; set; }
    }
}
