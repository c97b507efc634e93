namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response of Delete declaration template
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteCtcDeclarationTemplateResponse
    {
    }
}
