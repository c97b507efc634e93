/*
 * Holds email settings with a recipient, copy lists, a subject and a list of linked report types.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Crm
{
  using System.Collections.Generic;

  public interface ICrmEmailReport : ISequoiaEntity, IUniqueIdentifier
  {
    string EmailTo { get; set; }

    string CarbonCopy { get; set; }

    string BlindCarbonCopy { get; set; }

    string Subject { get; set; }

    IList<IReportType> AssociatedReports { get; set; }
  }
}
