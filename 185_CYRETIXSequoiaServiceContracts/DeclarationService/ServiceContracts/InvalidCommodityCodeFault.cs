using System.Runtime.Serialization;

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
