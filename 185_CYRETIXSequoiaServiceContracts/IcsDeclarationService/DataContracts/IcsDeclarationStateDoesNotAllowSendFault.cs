namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// The ICS declaration state does not allow send fault.
    /// </summary>
    [DataContract]
    public class IcsDeclarationStateDoesNotAllowSendFault
    {
    }
}
