/*
 * Response contract with no members; it returns no data.
 */
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class UpdateCdsDeclarationStatusResponse
    {
    }
}
