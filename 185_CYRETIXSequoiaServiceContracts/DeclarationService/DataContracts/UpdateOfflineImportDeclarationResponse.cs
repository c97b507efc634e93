/*
 * Empty response message; a successful return is its only content.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract, ProtoContract]
    public class UpdateOfflineImportDeclarationResponse
    {
    }
}
