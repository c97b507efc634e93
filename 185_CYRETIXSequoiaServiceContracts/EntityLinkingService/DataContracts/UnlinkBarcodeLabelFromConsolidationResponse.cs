/*
 * Empty reply type with no members in either serialization format.
 */
using ProtoBuf;
using System.Runtime.Serialization;
namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
    [ProtoContract]
    public class UnlinkBarcodeLabelFromConsolidationResponse
	{
	}
}
