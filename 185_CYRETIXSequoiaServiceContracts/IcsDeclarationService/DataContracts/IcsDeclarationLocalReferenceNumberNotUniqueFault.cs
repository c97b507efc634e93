namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Performing the requested operation would result in more than one distinct revision of the same declaration for the same local reference number existing in the system simultaneously.
    /// </summary>
    [DataContract]
    public class IcsDeclarationLocalReferenceNumberNotUniqueFault
    {
    }
}
