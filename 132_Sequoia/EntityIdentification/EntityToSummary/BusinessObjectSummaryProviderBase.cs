/*
 * Turns an entity identifier into a business object summary through a template method. The public
 * GetBusinessObjectSummary rejects a null identifier, rejects one whose EntityType does not name
 * TTranslated, logs the Id, and only then calls the subclass's DoGetBusinessObjectSummary.
 * Subclasses therefore receive only identifiers that passed both checks.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification.EntityToSummary
{
  public abstract class BusinessObjectSummaryProviderBase<TTranslated> : IBusinessObjectSummaryProvider where TTranslated : ISequoiaEntity
  {
    private readonly ILoggingService m_Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    public Type TranslatesType
    {
      get { return typeof (TTranslated); }
    }

    public BusinessObjectSummary GetBusinessObjectSummary(IEntityIdentifier entityIdentifier)
    {
      if (entityIdentifier == null)
      {
        throw new InvalidOperationException(string.Format("Expected type of ({0}), not NULL", TranslatesType));
      }

      // The match is against the simple type name and ignores case. For example, EntityType
      // "iconsolidation" passes for IConsolidation, while a namespace-qualified name fails.
      if (!entityIdentifier.EntityType.Equals(TranslatesType.Name, StringComparison.InvariantCultureIgnoreCase))
      {
        throw new InvalidOperationException(string.Format("Expected type of ({0}), not a typeof({1})", TranslatesType, entityIdentifier.GetType()));
      }

      m_Logger.Trace(x => x.Message("Creating BusinessObjectSummary from an IEntityIdentifier with ID [{0}]", entityIdentifier.Id));
      return DoGetBusinessObjectSummary(entityIdentifier);
    }

    protected abstract BusinessObjectSummary DoGetBusinessObjectSummary(IEntityIdentifier entityIdentifier);
  }
}
