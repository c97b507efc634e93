/*
 * Empty reply to saving supported file types.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts
{
	[DataContract]
	[ProtoContract]
    public class SaveSupportedFileTypesResponse
	{
	}
}
