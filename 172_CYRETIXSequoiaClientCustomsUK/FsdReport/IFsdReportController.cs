/*
 * Shows the FSD report for the declaration with the given Guid.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.FsdReport
{
  using System;

  public interface IFsdReportController
  {
    void ShowFsdReport(Guid declarationId);
  }
}
