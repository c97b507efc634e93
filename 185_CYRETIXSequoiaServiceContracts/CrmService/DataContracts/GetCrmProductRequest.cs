using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    [DataContract]
    [ProtoContract]
	public class CreateProductRequest
    {
        /// <summary>
        /// Gets or sets the product record carried by the request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CYRETIX.Sequoia.Service.Contracts.CrmService.Dto.CrmProductDto ProductRecord { get; set; }
    }
}
