/*
 * Request and response pair for updating a CRM product, where the request carries the whole
 * CrmProductDto record.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;
    using Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class UpdateProductRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public CrmProductDto ProductRecord { get; set; }
    }

    /// <summary>
    /// Has no members, so the reply carries no fields.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateProductResponse
    {
    }
}
