/*
 * Empty reply to a local declaration update; it carries no data.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System.Runtime.Serialization;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class UpdateLocalSafetyAndSecurityDeclarationResponse
	{
	}
}
