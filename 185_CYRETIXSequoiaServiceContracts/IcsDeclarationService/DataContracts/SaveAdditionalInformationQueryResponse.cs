namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The save additional information query response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveAdditionalInformationQueryResponse
    {
    }
}
