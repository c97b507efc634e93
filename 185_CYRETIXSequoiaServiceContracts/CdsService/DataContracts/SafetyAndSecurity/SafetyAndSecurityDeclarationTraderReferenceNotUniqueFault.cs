/*
 * Fault contract with no data; its type alone reports that the declaration's trader reference is
 * not unique.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.Error.Dto;

	[DataContract]
	public class SafetyAndSecurityDeclarationTraderReferenceNotUniqueFault
	{
	}
}
