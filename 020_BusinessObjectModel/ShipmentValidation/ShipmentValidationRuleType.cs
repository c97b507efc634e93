/*
 * Names the mode-and-direction cases that shipment validation rules apply to, as a flags enum with
 * None at zero.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.ShipmentValidation
{
    [Flags]
    public enum ShipmentValidationRuleType
    {
        None = 0,
        AirExport = 1,
        OceanImport = 2,
        OceanExport = 4,
        RoadImport = 5,
        RoadExport = 6
    }
}
