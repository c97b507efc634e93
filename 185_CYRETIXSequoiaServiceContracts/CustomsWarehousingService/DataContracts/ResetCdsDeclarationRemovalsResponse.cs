/*
 * Empty response contract: receiving it is the whole reply.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class ResetCdsDeclarationRemovalsResponse
    {
    }
}
