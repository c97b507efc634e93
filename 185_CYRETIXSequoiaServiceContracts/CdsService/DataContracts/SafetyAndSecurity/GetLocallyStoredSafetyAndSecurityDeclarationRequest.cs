/*
 * Request to fetch a locally stored safety and security declaration by its local reference number.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System.Runtime.Serialization;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class GetLocallyStoredSafetyAndSecurityDeclarationRequest
	{
		[ProtoMember(10)]
		[DataMember]
		public string LocalReferenceNumber { get; set; }
	}
}
