namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using global::ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// Contract that defines the Save Cds Additional Information response from the service.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveCdsAdditionalInformationResponse
    {
    }
}
