using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    /// <summary>
    /// Consolidated sales invoice charge summary detail data transfer object.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ConsolidatedSalesInvoiceChargeSummaryDetailDto
    {
        /// <summary>
        /// Gets or sets the associated job costing header id.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public Guid AssociatedJobCostingHeaderId { get; set; }

        /// <summary>
        /// Gets or sets our reference.
        /// </summary>
        /// <value>Our reference.</value>
        [DataMember]
        [ProtoMember(10)]
        public string OurReference { get; set; }

        /// <summary>
        /// Gets or sets shipper.
        /// </summary>
        /// <value>Shipper.</value>
        [DataMember]
        [ProtoMember(20)]
        public string Shipper { get; set; }

        /// <summary>
        /// Gets or sets consignee.
        /// </summary>
        /// <value>Consignee.</value>
        [DataMember]
        [ProtoMember(30)]
        public string Consignee { get; set; }

        /// <summary>
        /// Gets or sets origin.
        /// </summary>
        /// <value>Origin.</value>
        [DataMember]
        [ProtoMember(40)]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets destination.
        /// </summary>
        /// <value>Destination.</value>
        [DataMember]
        [ProtoMember(50)]
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets packages.
        /// </summary>
        /// <value>Packages.</value>
        [DataMember]
        [ProtoMember(60)]
        public int Packages { get; set; }

        /// <summary>
        /// Gets or sets chargeable weight.
        /// </summary>
        /// <value>Chargeable weight.</value>
        [DataMember]
        [ProtoMember(70)]
        public decimal? ChargeableWeight { get; set; }

        /// <summary>
        /// Gets or sets the master.
        /// </summary>
        /// <value>The master.</value>
        [DataMember]
        [ProtoMember(80)]
        public string Master { get; set; }

        /// <summary>
        /// Gets or sets the house.
        /// </summary>
        /// <value>The house.</value>
        [DataMember]
        [ProtoMember(90)]
        public string House { get; set; }

        /// <summary>
        /// Gets or sets the transport.
        /// </summary>
        /// <value>The transport.</value>
        [DataMember]
        [ProtoMember(100)]
        public string Transport { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [DataMember]
        [ProtoMember(110)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets total net amount.
        /// </summary>
        /// <value>The total net amount.</value>
        [DataMember]
        [ProtoMember(120)]
        public decimal TotalNetAmount { get; set; }

        /// <summary>
        /// Gets or sets total vat amount.
        /// </summary>
        /// <value>Total vat amount.</value>
        [DataMember]
        [ProtoMember(130)]
        public decimal TotalVatAmount { get; set; }

        /// <summary>
        /// Gets or sets charges.
        /// </summary>
        /// <value>Charges.</value>
        [DataMember]
        [ProtoMember(140)]
        public IList<ConsolidatedSalesInvoiceChargeSummaryChargeDetailDto> Charges { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsolidatedSalesInvoiceChargeSummaryDetailDto"/> class.
        /// </summary>
        public ConsolidatedSalesInvoiceChargeSummaryDetailDto()
        {
            Charges = new List<ConsolidatedSalesInvoiceChargeSummaryChargeDetailDto>();
        }
    }
}
