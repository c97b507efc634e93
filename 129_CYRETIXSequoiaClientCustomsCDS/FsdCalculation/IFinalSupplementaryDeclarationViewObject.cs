/*
 * Declares one row of the final supplementary declaration grid, with property-change notification.
 * Include is the only writable member. The rest are read-only declaration details, among which
 * AcceptanceDate and JobHeaderId may be null.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
{
    public interface IFinalSupplementaryDeclarationGridViewObject : INotifyPropertyChanged
    {
        bool Include { get; set; }
        System.DateTime TaxPoint { get; }
        string Status { get; }
        string DeclarationType { get; }
        string LocalReferenceNumber { get; }
        string DeclarationUcr { get; }
        string DeclarationUcrPartNumber { get; }
        string CustomStatus { get; }
        string MovementReference { get; }
        System.DateTime? AcceptanceDate { get; }
        string JobReference { get; }
        System.Guid? JobHeaderId { get; }
    }
}
