/*
 * Request and response pair for fetching one CRM product by product code for a customer,
 * optionally narrowed by supplier, returning the full CrmProductDto.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetProductRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string ProductCode { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Nullable, so the supplier may be left unset, while CustomerId always carries a Guid,
        /// Guid.Empty when unset.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public Guid? SupplierId { get; set; }

    }

    [DataContract]
    [ProtoContract]
    public class GetProductResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public CrmProductDto ProductDto { get; set; }
    }
}
