using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts
{
    /// <summary>
    /// Fault when the customs procedure code supplied as part of a new declaration payload doesn't exist in the database.
    /// </summary>
    [DataContract]
    public class InvalidCpcCodeFault
    {
    }
}
