/*
 * A label status held as a single string and referenced by IBarcodeLabel.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IBarcodeLabelStatus : ISequoiaEntity, IUniqueIdentifier
    {
        string Status { get; set; }
    }
}
