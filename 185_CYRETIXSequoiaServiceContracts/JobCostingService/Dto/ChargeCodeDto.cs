/*
 * Describes a charge code: its identifiers, cost and sale nominal codes, invoice text, exclusion
 * flags, validity window and VAT code. Besides the data-contract and protobuf attributes it is
 * marked [Serializable], so runtime serialization of its compiler-generated backing fields is also
 * allowed.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [Serializable]
    [DataContract]
    [ProtoContract]
    public class ChargeCodeDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ChargeCodeId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(25)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string CostNominalCode { get; set; }

        [DataMember]
        [ProtoMember(35)]
        public string SaleNominalCode { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string InvoiceDescription { get; set; }

        [DataMember]
        [ProtoMember(45)]
        public bool IsExcludedFromProfitLoss { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// ValidFrom is non-nullable and ValidTo is nullable, so an instance can omit an end date
        /// but always carries a start. An unset ValidFrom is sent as DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(55)]
        public DateTime? ValidTo { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public JobCostingVatCodeLookupDto VatCode { get; set; }

        [DataMember]
        [ProtoMember(65)]
        public bool IsExcludedFromConsolidatedInvoice { get; set; }
    }
}
