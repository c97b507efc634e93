using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Exceptions.Resources;
using CYRETIX.Sequoia.Common.Domain.Validation.Service;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts
{
    /// <summary>
    /// Fault when the commodity code being passed on update does not exist in the database.
    /// </summary>
    [DataContract]
    public class InvalidCommodityCodeFault
    {
    }
}
