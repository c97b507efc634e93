using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    /// <summary>
    /// Carries per-parent job costing defaults for an invoicee: an account code, general sales and
    /// VAT payment terms, a VAT code, rate and minimum charge settings, two flags and a list of
    /// currencies. The parent is referenced by entity identifier, not embedded.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    [ProtoBuf.ProtoContract]
    public class CrmJobCostingDefaultDto
    {
        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(10)]
        public Guid CrmJobCostingDefaultId { get; set; }

        /// <summary>
        /// Tag 15 sits between 10 and 20; protobuf-net only needs tags unique within the class, not
        /// evenly spaced.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(15)]
        public EntityIdentifierDto Parent { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(20)]
        public AccountLookupDto Invoicee { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(30)]
        public string AccountCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(40)]
        public TermsOfPaymentDto GeneralSalesTerms { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(50)]
        public TermsOfPaymentDto VatPaymentTerms { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(80)]
        public bool ChargeVatAdvancementFee { get; set; }

        /// <summary>
        /// Nullable, so a sender can leave rate and minimum charge unset; nothing here checks that
        /// the percentage or the minimum falls in any range.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(90)]
        public decimal? RatePercentage { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(100)]
        public decimal? MinimumCharge { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(110)]
        public bool InvoicesViaCASS { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(120)]
        public JobCostingVatCodeLookupDto VatCode { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(130)]
        public IList<CurrencyLookupDto> CurrencyList { get; set; }

        /// <summary>
        /// Empty currency list by default so new instances can be added to at once;
        /// DataContractSerializer does not run constructors, so received instances may still carry
        /// null.
        /// </summary>
        public CrmJobCostingDefaultDto()
        {
            CurrencyList = new List<CurrencyLookupDto>();
        }
    }
}
