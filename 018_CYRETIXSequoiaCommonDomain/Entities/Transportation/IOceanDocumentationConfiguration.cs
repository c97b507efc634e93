/*
 * Site settings for ocean document output: copy counts, print switches, trading conditions text
 * and several logo images stored as raw bytes, tied to a site by a Guid.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IOceanDocumentationConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        int NumberOfOriginalBillsOfLading { get; set; }
        int NumberOfCopyHouseBillsOfLading { get; set; }
        bool PrintTradingConditions { get; set; }
        bool PrintHouseBillOfLadingWatermark { get; set; }
        string TradingConditions { get; set; }
        /// <summary>
        /// Every image field is a byte array with no declared format or size limit.
        /// </summary>
        byte[] LabelImage { get; set; }
        bool PrintToThermalPrinter { get; set; }
        Guid SiteId { get; set; }
        byte[] MainHouseBillOfLadingLogo { get; set; }
        byte[] AdditionalHouseBillOfLadingLogo { get; set; }
        byte[] StandardShippingNoteLogo { get; set; }
        byte[] OceanManifestLogo { get; set; }
    }
}
