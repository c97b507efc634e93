namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using global::ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The data contract defining the GetEmailableReportTypes request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetEmailableReportTypesRequest
    {
    }
}
