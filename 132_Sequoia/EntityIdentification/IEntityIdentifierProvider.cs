/*
 * Declares a per-type converter that names the business object type it handles and builds an
 * entity identifier from a summary of that type.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification
{
  public interface IEntityIdentifierProvider
  {
    Type BusinessObjectType { get; }
    IEntityIdentifier Create(BusinessObjectSummary businessObjectSummary);
  }
}
