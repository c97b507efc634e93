namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response of DeleteCtcUnloadingRemarks
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteCtcUnloadingRemarksResponse
    {
    }
}
