/*
 * Field-less fault signalling a mismatch between shipment and consolidation type.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [DataContract]
    public class ShipmentAndConsolidationTypeMustMatchFault
    {
    }
}
