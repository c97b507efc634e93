/*
 * Handles identifiers whose EntityType names INctsArrival, as the base class checks, and pairs the
 * identifier's Id with the BusinessObjectModel NctsArrival type to form the summary.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification.EntityToSummary
{
  public class NctsArrivalBusinessObjectSummaryProvider : BusinessObjectSummaryProviderBase<INctsArrival>
  {
    protected override BusinessObjectSummary DoGetBusinessObjectSummary(IEntityIdentifier entityIdentifier)
    {
      return BusinessObjectSummary.Create(entityIdentifier.Id, typeof (CYRETIX.Sequoia.BusinessObjectModel.NctsArrival));
    }
  }
}
