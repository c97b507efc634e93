/*
 * Memberless data contract; only the type reports the duplicate reference.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [DataContract]
    public class CdsOfflineExportUniqueConsignmentReferenceAlreadyExistsFault
    {
    }
}
