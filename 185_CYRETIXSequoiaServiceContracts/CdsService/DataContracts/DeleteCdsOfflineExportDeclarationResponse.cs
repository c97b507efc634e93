/*
 * Response with no members; the reply carries nothing beyond its type.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class DeleteCdsOfflineExportDeclarationResponse
    {
    }
}
