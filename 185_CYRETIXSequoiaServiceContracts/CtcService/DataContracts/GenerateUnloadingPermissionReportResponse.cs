namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response to an unloading permission report generation request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GenerateUnloadingPermissionReportResponse
    {
    }
}
