/*
 * Response message carrying the delivery note DTO found for a job, serialized under tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetDeliveryNoteForJobResponse
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public DeliveryNoteDto DeliveryNote { get; set; }
	}
}
