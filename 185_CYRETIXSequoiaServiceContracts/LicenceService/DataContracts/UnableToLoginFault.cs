/*
 * Fault data contract carrying one integer, the concurrent-user count, with no protobuf
 * attributes.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LicenceService.DataContracts
{
    [DataContract]
    public class UnableToLoginFault
    {
        [DataMember]
        public int NumberOfConcurrentUsers { get; set; }
    }
}
