/*
 * Response contract with no members; reaching a normal reply carries no data back.
 */
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
    [ProtoContract]
    [DataContract]
    public class CreateSafetyAndSecurityDeclarationResponse
    {
    }
}
