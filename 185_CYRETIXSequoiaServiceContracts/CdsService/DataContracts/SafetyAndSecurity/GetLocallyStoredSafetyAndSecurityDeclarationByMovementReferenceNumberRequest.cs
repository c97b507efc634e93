/*
 * Request to fetch a locally stored safety and security declaration by its movement reference
 * number.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System.Runtime.Serialization;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumberRequest
	{
		[ProtoMember(10)]
		[DataMember]
		public string MovementReferenceNumber { get; set; }
	}
}
