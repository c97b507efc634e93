/*
 * Empty response message; a successful return is its only content.
 */
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract, ProtoContract]
    public class DeleteOfflineImportDeclarationResponse
    {
    }
}
