namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response of Delete DeclarationReport
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteCtcDeclarationResponse
    {
    }
}
