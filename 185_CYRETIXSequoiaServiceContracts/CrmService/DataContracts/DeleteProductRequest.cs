namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Delete Crm Product request data contract.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteProductRequest
    {
        /// <summary>
        /// Gets or sets the identifier of the product to delete.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }
    }
}
