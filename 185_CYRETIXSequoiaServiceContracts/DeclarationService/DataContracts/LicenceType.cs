/*
 * A data-contract enum whose two members are serialized by name, so renaming one breaks clients.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
	[DataContract]
	public enum LicenceType
	{
		[EnumMember] CFSP,
		[EnumMember] Worksheet
	}
}
