using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Exceptions.Resources;
using CYRETIX.Sequoia.Common.Domain.Validation.Service;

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
