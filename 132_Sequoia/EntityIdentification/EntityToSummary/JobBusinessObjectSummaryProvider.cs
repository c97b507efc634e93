/*
 * Handles identifiers whose EntityType names IJobHeader, as the base class checks, and pairs the
 * identifier's Id with the BusinessObjectModel JobHeader type to form the summary.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification.EntityToSummary
{
  public class JobBusinessObjectSummaryProvider : BusinessObjectSummaryProviderBase<IJobHeader>
  {
    protected override BusinessObjectSummary DoGetBusinessObjectSummary(IEntityIdentifier entityIdentifier)
    {
      return BusinessObjectSummary.Create(entityIdentifier.Id, typeof (CYRETIX.Sequoia.BusinessObjectModel.JobHeader));
    }
  }
}
