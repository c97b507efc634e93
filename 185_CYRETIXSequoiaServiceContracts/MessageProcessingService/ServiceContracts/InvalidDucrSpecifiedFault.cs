/*
 * Fault contract with no members, so its type alone signals the condition.
 */
namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    public class InvalidDucrSpecifiedFault
    {
    }
}
