/*
 * Bindable state for the FSD calculation form: the authorised trader as id, name and account, a
 * reporting period, expected and reported ISD and ISW counts, and branch reference choices.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using Common.Domain.Entities.Declaration;
  using Common.Domain.Entities.Lookup;

  public interface IFsdCalculationViewObject : INotifyPropertyChanged
  {
    string OldDeclarations { get; set; }

    Guid? AuthorisedTraderId { get; set; }

    string AuthorisedTraderName { get; set; }

    IAccountLookup AuthorisedTraderAccount { get; set; }

    int NumberOfIsdExpected { get; set; }

    int NumberOfIsdReported { get; set; }

    int NumberOfIswExpected { get; set; }

    int NumberOfIswReported { get; set; }

    DateTime? ReportingPeriod { get; set; }

    BranchReferenceViewObject SelectedBranchReference { get; set; }

    IList<BranchReferenceViewObject> BranchReferences { get; set; }

    /// <summary>
    /// Takes CRM branch reference entities, while BranchReferences holds BranchReferenceViewObject
    /// items.
    /// </summary>
    void SetupBranchReferences(IList<ICrmBranchReference> branchReferences);
  }
}
