/*
 * Flags for job validation rules, one bit per mode and direction from 1 to 32. For example,
 * AirImport | OceanImport is 5.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobValidation
{
    [Flags]
    public enum JobValidationRuleType
    {
        None = 0,
        AirImport = 1,
        AirExport = 2,
        OceanImport = 4,
        OceanExport = 8,
        RoadImport = 16,
        RoadExport = 32
    }
}
