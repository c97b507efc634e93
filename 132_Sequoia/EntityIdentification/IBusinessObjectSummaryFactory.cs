/*
 * Declares an entry point that turns an entity identifier into a business object summary.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification
{
  public interface IBusinessObjectSummaryFactory
  {
    BusinessObjectSummary GetBusinessObjectSummary(IEntityIdentifier entityIdentifier);
  }
}
