using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts
{
    /// <summary>
    /// Fault when a VatCode was specified but no rate.
    /// </summary>
    [DataContract]
    public class VatRateNotSpecifiedFault
    {
    }
}
