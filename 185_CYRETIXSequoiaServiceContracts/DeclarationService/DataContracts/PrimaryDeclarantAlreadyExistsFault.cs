
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    /// <summary>
    /// Fault when a declarant already exists and the request is for a primary declarant (we don't want multiple primaries in the list).
    /// </summary>
    public class PrimaryDeclarantAlreadyExistsFault
    {
    }
}
