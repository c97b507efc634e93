/*
 * Flags for consolidation finalisation rules: AirExport is 1, OceanExport is 2 << 1, which is 4,
 * and RoadExport is 2 << 2, which is 8.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.ConsolidationFinalisationValidation
{
    [Flags]
    public enum ConsolidationFinalisationValidationRuleType
    {
        None = 0,
        AirExport = 1,
        OceanExport = 2 << 1,
        RoadExport = 2 << 2
    }
}
