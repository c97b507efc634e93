/*
 * Empty request message; fetching the declaration configuration needs no parameters.
 */
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetDeclarationConfigurationRequest
    {

    }
}
