/*
 * Empty response, because the template update returns no fields.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class UpdateDeclarationTemplateResponse
    {
    }
}
