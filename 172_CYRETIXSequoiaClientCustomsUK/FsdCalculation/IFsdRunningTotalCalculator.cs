/*
 * Running totals for a selected reporting period and authorised trader, started over a view object
 * and its grid rows, then stopped explicitly.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
  using System;
  using System.Collections.Generic;
  using BusinessObjectModel;

  public interface IFsdRunningTotalCalculator
  {
    DateTime SelectedReportingPeriod { get; set; }

    Guid SelectedAuthorisedTraderId { get; set; }

    IList<DeclarationInformation> LateSupplementaryInformation { get; }

    void StartCountingTotals(
      IFsdCalculationViewObject viewObject,
      IList<IFsdCalculationGridViewObject> gridRows);

    void StopCountingTotals();

    void HostClosed();
  }
}
