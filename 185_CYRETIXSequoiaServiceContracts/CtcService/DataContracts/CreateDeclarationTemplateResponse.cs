namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response to a CreateDeclarationTemplate action
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateDeclarationTemplateResponse
    {
    }
}
