/*
 * Row contract for the FSD calculation grid with change notification; declaration details are
 * read-only, while entry and status fields are writable.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
  using System;
  using System.ComponentModel;

  public interface IFsdCalculationGridViewObject : INotifyPropertyChanged
  {
    bool CheckedStatus { get; set; }

    DateTime TaxPoint { get; }

    string DeclarationType { get; }

    string EntryNumberDisplay { get; }

    /// <summary>
    /// Nullable, unlike TaxPoint, so a row may lack an acceptance time.
    /// </summary>
    DateTime? AcceptanceTime { get; }

    string DeclarationUcr { get; }

    string DeclarationUcrPart { get; }

    string JobReference { get; }

    Guid Id { get; }

    DateTime? EntryTime { get; set; }

    string EpuNumber { get; set; }

    string EntryNumber { get; set; }

    string CustomsStatus { get; set; }

    string Status { get; set; }

    Guid? JobHeaderId { get; set; }
  }
}
