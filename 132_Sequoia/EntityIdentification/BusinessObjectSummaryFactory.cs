/*
 * Turns an entity identifier into a business object summary by handing it to the first registered
 * summary provider whose translated type matches the identifier's entity type. Providers are
 * resolved from the Unity container once, in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification.EntityToSummary;
using Microsoft.Practices.Unity;
using System;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification
{
    public class BusinessObjectSummaryFactory : IBusinessObjectSummaryFactory
    {
        public BusinessObjectSummaryFactory(IUnityContainer unityContainer)
        {
            // Resolved once and copied into a list, so providers registered in the container after
            // construction are never seen.
            m_BusinessObjectSummaryProviders = unityContainer.ResolveAll<IBusinessObjectSummaryProvider>().ToList();
        }

        /// <summary>
        /// When the provider claims to be able to translate the type, get the business object summary
        /// </summary>
        /// <param name="entityIdentifier">Entity identifier to translate</param>
        public BusinessObjectSummary GetBusinessObjectSummary(IEntityIdentifier entityIdentifier)
        {
            // Matching uses only the short type name, without namespace, and ignores case. For
            // example, an EntityType of "jobheader" matches a provider whose TranslatesType is
            // named JobHeader. If several providers match, the first in resolved order wins.
            var provider = m_BusinessObjectSummaryProviders.FirstOrDefault(x => x.TranslatesType.Name.Equals(entityIdentifier.EntityType, StringComparison.InvariantCultureIgnoreCase));

            if (provider == null)
            {
                throw new InvalidOperationException(string.Format("No IBusinessObjectSummaryProvider registered for typeof({0})", entityIdentifier.GetType()));
            }

            return provider.GetBusinessObjectSummary(entityIdentifier);
        }

        private readonly IList<IBusinessObjectSummaryProvider> m_BusinessObjectSummaryProviders;
    }
}
