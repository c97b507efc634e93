/*
 * Flags for shipment finalisation rules: AirExport is 1 and OceanExport is 2 << 1, which is 4.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentFinalisationValidation
{
    [Flags]
    public enum ShipmentFinalisationValidationRuleType
    {
        None = 0,
        AirExport = 1,
        OceanExport = 2 << 1
    }
}
