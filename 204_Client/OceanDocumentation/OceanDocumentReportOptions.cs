using System;

namespace CYRETIX.Sequoia.Client.Transportation.OceanDocumentation
{
    /// <summary>
    /// An options flag to manage visibility and state of controls based on the Report Type
    /// </summary>
    [Flags]
    public enum OceanDocumentReportOptions
    {
        None = 0,
        MasterShipment = 1,
        HouseShipment = 2,
        Consolidation = 3
    }
}
