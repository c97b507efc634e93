namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Reposne of Delete ArrivalReport
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteCtcArrivalResponse
    {
    }
}
