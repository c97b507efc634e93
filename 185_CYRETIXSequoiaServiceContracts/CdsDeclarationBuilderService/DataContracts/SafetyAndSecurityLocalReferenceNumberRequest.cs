/*
 * Empty request asking for a safety and security local reference number.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.DataContracts
{
	[ProtoContract]
	[DataContract]
	public class SafetyAndSecurityLocalReferenceNumberRequest
	{
	}
}
