/*
 * Builds an entity identifier for a job header from a business object summary. Create first checks
 * that the summary's type name matches JobHeader, ignoring the assembly part of the qualified
 * name. It then asks the domain entities provider for a job header identifier with the summary's
 * Id.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.EntityIdentification
{
    public class JobHeaderEntityIdentifierProvider : IEntityIdentifierProvider
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public Type BusinessObjectType
        {
            get { return typeof(JobHeader); }
        }

        protected IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }

        public JobHeaderEntityIdentifierProvider(IDomainEntitiesProvider domainEntitiesProvider)
        {
            DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// A type mismatch throws InvalidOperationException, which EntityIdentifierFactory logs and
        /// rethrows. The comparison is case-sensitive.
        /// </summary>
        public IEntityIdentifier Create(BusinessObjectSummary businessObjectSummary)
        {
            // Check what we have a Job Header!
            if (!ParseAssemblyName(BusinessObjectType.AssemblyQualifiedName).Equals(ParseAssemblyName(businessObjectSummary.BusinessObjectType)))
            {
                throw new InvalidOperationException(string.Format("Expected business object type [{0}] but got [{1}]", BusinessObjectType.AssemblyQualifiedName, businessObjectSummary.BusinessObjectType));
            }

            Logger.Trace(x => x.Message("Creating IEntityIdentifier from an IJobHeader with ID [{0}]", businessObjectSummary.Id));

            // Create!
            IEntityIdentifier identifier = DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(businessObjectSummary.Id);

            return identifier;
        }

        /// <summary>
        /// Keeps the text before the first comma, which is the namespace-qualified type name. For
        /// example, "Ns.JobHeader, SomeAssembly" yields "Ns.JobHeader", so types from differently
        /// versioned assemblies still match. A null argument throws NullReferenceException.
        /// </summary>
        private static string ParseAssemblyName(string assemblyQualifiedName)
        {
            return assemblyQualifiedName.Split(',')[0];
        }
    }
}
