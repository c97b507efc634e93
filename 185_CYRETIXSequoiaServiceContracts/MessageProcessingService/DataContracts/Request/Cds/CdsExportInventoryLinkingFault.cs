using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds
{
    /// <summary>
    /// Represents the fault thrown when Inventory Linking is altered from the initial export fallback declaration.
    /// </summary>
    [DataContract]
    public class CdsExportInventoryLinkingFault
    {
    }    
}
