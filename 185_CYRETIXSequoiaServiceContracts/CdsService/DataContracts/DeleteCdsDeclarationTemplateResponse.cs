/*
 * Empty response; returning it carries no data beyond success.
 */
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class DeleteCdsDeclarationTemplateResponse
    {
    }
}
