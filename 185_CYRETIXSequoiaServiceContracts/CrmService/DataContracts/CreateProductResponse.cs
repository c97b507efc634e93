/*
 * Response contract returning one product record, serialisable through both data contract and
 * protobuf-net serialisation.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
	/// <summary>
	/// The product record travels as protobuf field 10, so that number must stay fixed for already
	/// serialised messages to still decode.
	/// </summary>
	[DataContract]
	[ProtoContract]
	public class CreateProductResponse
	{ 
        /// <summary>
        /// Gets or sets the product record.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CrmProductDto ProductRecord { get; set; }
	}
}
