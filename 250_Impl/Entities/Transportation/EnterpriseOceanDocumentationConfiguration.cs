/*
 * Settings for ocean documentation. They cover bill of lading counts, print options, trading
 * conditions text, a label image and a thermal printer switch. Unlike
 * OceanDocumentationConfiguration, this class carries no site identifier or logos.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// Represents ocean documentattion configuraiton settings common to the entire system.
    /// </summary>
    public class EnterpriseOceanDocumentationConfiguration : IEnterpriseOceanDocumentationConfiguration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// The counts are plain ints with no bounds check, so zero or negative values are stored as
        /// given.
        /// </summary>
        public int NumberOfOriginalBillsOfLading { get; set; }
        public int NumberOfCopyHouseBillsOfLading { get; set; }
        public bool PrintTradingConditions { get; set; }
        public bool PrintHouseBillOfLadingWatermark { get; set; }
        public string TradingConditions { get; set; }
        public byte[] LabelImage { get; set; }
        public bool PrintToThermalPrinter { get; set; }
    }
}
