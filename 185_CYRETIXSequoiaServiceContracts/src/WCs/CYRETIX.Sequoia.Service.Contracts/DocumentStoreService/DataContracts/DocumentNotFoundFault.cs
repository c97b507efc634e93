using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Exceptions.Resources;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts
{
    [DataContract]
    public class DocumentNotFoundFault
    {
    }
}
