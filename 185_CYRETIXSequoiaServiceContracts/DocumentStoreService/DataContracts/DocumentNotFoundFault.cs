/*
 * Fault with no fields, marked only for data-contract serialization.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts
{
    [DataContract]
    public class DocumentNotFoundFault
    {
    }
}
