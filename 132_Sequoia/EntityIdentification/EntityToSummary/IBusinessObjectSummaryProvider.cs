/*
 * Declares a converter that reports which entity type it accepts and maps an entity identifier of
 * that type to a business object summary.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification.EntityToSummary
{
  public interface IBusinessObjectSummaryProvider
  {
    Type TranslatesType { get; }
    BusinessObjectSummary GetBusinessObjectSummary(IEntityIdentifier entityIdentifier);
  }
}
