/*
 * Supplementary declaration data for an FSD: ISD and ISW expected and reported counts, authorised
 * trader, reporting period, branch reference and related declarations.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.FsdManagement
{
  using System;
  using System.Collections.Generic;
  using Common.Domain.Entities.Declaration;

  public interface IFsdSupplementaryInformation
  {
    /// <summary>
    /// Read-only sequences here, like LateSupplementaryDeclarationInformation below; only counts
    /// and identifying fields are settable.
    /// </summary>
    IEnumerable<IUnreportedCfspDeclarationSummary> RelatedSupplementaryDeclarationDetails { get; }

    int NumberOfIsdExpected { get; set; }

    int NumberOfIsdReported { get; set; }

    int NumberOfIswExpected { get; set; }

    int NumberOfIswReported { get; set; }

    IEnumerable<LateDeclarationInformation> LateSupplementaryDeclarationInformation { get; }

    AuthorisedTrader AuthorisedTraderAccount { get; set; }

    DateTime? ReportingPeriod { get; set; }

    string BranchReference { get; set; }
  }
}
