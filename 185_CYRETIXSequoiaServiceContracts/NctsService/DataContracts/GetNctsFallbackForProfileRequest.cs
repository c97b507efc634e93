/*
 * Request contract keyed by a profile description string rather than by an entity identifier.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetNctsFallbackForProfileRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string ProfileDescription { get; set; }
    }
}
