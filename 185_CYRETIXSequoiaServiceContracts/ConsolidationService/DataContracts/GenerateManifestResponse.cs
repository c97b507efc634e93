/*
 * Empty response for the generate-manifest call, carrying no fields.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GenerateManifestResponse
    {
    }
}
