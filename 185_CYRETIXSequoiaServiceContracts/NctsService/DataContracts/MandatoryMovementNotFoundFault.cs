/*
 * Fault contract with no members, so its type alone conveys the condition.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    public class MandatoryMovementNotFoundFault
    {
    }
}
