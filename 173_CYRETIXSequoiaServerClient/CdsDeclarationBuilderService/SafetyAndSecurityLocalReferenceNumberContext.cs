/*
 * Holds no data; it is the parameter type for requesting the next safety and security local
 * reference number.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService
{
    public class SafetyAndSecurityLocalReferenceNumberContext
    {
    }
}
