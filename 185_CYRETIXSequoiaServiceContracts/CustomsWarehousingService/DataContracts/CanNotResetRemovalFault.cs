/*
 * Declares an empty class that has no members and no serialization attributes.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    public class RemovalStateDoesNotAllowResetFault
    {
    }
}
