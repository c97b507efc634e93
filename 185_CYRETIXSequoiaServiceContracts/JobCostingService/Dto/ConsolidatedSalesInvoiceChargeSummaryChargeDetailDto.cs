using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    /// <summary>
    /// Consolidated sales invoice charge summary charge detail data transfer object.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ConsolidatedSalesInvoiceChargeSummaryChargeDetailDto
    {
        /// <summary>
        /// Gets or sets the charge summary.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string ChargeSummary { get; set; }

        /// <summary>
        /// Gets or sets the net amount.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public decimal NetAmount { get; set; }

        /// <summary>
        /// Gets or sets the vat amount.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public decimal VatAmount { get; set; }
    }
}
