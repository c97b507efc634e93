/*
 * Fault data contract with no members, so it carries nothing beyond its type.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LicenceService.DataContracts
{
    [DataContract]
    public class TokenExpiredFault
    {
    }
}
