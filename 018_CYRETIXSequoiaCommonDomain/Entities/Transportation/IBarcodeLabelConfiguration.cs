/*
 * Label settings: an image as raw bytes, the default BarcodeLabelType for house labels, and
 * whether to print to a thermal printer.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IBarcodeLabelConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        byte[] Image { get; set; }

        BarcodeLabelType DefaultHouseBarcodeLabelType { get; set; }

        bool PrintToThermalPrinter { get; set; }
    }
}
