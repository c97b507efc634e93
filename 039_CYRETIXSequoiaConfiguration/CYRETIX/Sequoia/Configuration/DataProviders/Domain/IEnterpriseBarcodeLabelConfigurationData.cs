/*
 * Enterprise-wide barcode label settings: an image, an int default type and whether labels go to a
 * thermal printer.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface IEnterpriseBarcodeLabelConfigurationData
    {
        Guid EnterpriseBarcodeLabelConfigurationId { get; set; }
        byte[] Image { get; set; }
        int DefaultType { get; set; }
        bool PrintToThermalPrinter { get; set; }
    }
}
