/*
 * Wraps one account identifier as a request message for data contract and protobuf serialization.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetCdsDeclarationItemFavouritesRequest
	{
		/// <summary>
		/// Tag 10 is this field's wire identity and must not change.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public EntityIdentifierDto AccountIdentifier { get; set; }
	}
}
