/*
 * Loads one NCTS declaration, found either by entity identifier or by local reference number. It
 * runs the full-declaration query on a new persistence manager. The result is converted to the
 * domain INctsDeclaration with the declaration mapper, using the domain entities provider and
 * lookup service given to the constructor.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.NctsService.Mappers;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.NctsService.Impl
{
	public class GetDeclarationImpl
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IPersistenceManagerFactory m_PersistenceManagerFactory;

		public GetDeclarationImpl(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService,
			IPersistenceManagerFactory persistenceManagerFactory)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_LookupService = lookupService;
			m_PersistenceManagerFactory = persistenceManagerFactory;
		}

		public INctsDeclaration GetDeclaration(IEntityIdentifier nctsIdentifier)
		{
			// A new persistence manager is made on each call; none is kept on the instance.
			var pm = m_PersistenceManagerFactory.CreatePersistenceManager();
			var query = NctsDeclarationQueries.GetFullDeclarationWithSpans(nctsIdentifier.Id);

			return DeclarationDomainToDeclarationBusinessObjectMapper.ConvertToDomain(pm.GetEntity<NctsDeclaration>(query),m_DomainEntitiesProvider,m_LookupService);
		}

		/// <summary>
		/// Follows the same path as the identifier overload; only the query built by
		/// GetFullDeclarationWithSpans differs.
		/// </summary>
		public INctsDeclaration GetDeclaration(string localReferenceNumber)
		{
			var pm = m_PersistenceManagerFactory.CreatePersistenceManager();
			var query = NctsDeclarationQueries.GetFullDeclarationWithSpans(localReferenceNumber);

			return DeclarationDomainToDeclarationBusinessObjectMapper.ConvertToDomain(pm.GetEntity<NctsDeclaration>(query), m_DomainEntitiesProvider, m_LookupService);
		}
	}
}
