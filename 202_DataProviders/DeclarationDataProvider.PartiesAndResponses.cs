/*
 * Loads a declaration's parties, premises, acceptance response, item ids, subdivision and offline
 * import record by id, and returns domain objects or plain values. Each public method gets its own
 * persistence manager and hands it to shared lookups such as GetDeclarationParty and
 * RetrieveDeclarationById, so the lookups in one call share that manager. When the declaration or
 * record is not found, the methods return null or an empty list instead of throwing. Any exception
 * is logged at error level and rethrown with `throw;`, which keeps the original stack trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Common.Logging;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public partial class DeclarationDataProvider : IDeclarationDataProviderDevForce
    {
        public IDeclarationParty GetConsignorParty(Guid declarationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to Get Declaration for [{0}]", declarationId));
                var manager = GetPersistenceManager();
                // The consignor party-type row is resolved with the same manager that then runs
                // the party lookup, so both reads go through one persistence context.
                return GetDeclarationParty(declarationId, PartyTypeDataRow.Consignor(manager), manager);
            }
            catch (Exception ex)
            {
                m_Logger.Error(_ => _.Message("Error while getting Consignor entity").Exception(ex));
                throw;
            }
        }

        public IDeclarationParty GetDeclarantParty(Guid declarationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to Get Declaration for [{0}]", declarationId));
                var manager = GetPersistenceManager();
                return GetDeclarationParty(declarationId, PartyTypeDataRow.Declarant(manager), manager);
            }
            catch (Exception ex)
            {
                m_Logger.Error(_ => _.Message("Error while getting Declarant entity").Exception(ex));
                throw;
            }
        }

        public IWarehousePremises GetPremises(Guid declarationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to Get Declaration for [{0}]", declarationId));
                var manager = GetPersistenceManager();
                // Premises are stored as a declaration party with the premises party type, so the
                // same party lookup finds them.
                var declarationParty = GetDeclarationParty(declarationId, PartyTypeDataRow.Premises(manager), manager);

                if (declarationParty == null)
                {
                    return null;
                }
                var premises = m_DomainEntitiesProvider.CreateSequoiaEntity<IWarehousePremises>();
                // Only the party's Eori is copied, and it becomes PremisesCode. Every other field
                // of the new premises entity keeps whatever default the entity factory gives it.
                premises.PremisesCode = declarationParty.Eori;

                return premises;
            }
            catch (Exception ex)
            {
                m_Logger.Error(_ => _.Message("Error while getting Premises entity").Exception(ex));
                throw;
            }
        }

        public ISadAcceptanceResponse GetSadAcceptanceResponse(Guid declarationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to Get Declaration for [{0}]", declarationId));
                var manager = GetPersistenceManager();
                var declaration = RetrieveDeclarationById(declarationId, manager);

                // A missing declaration can come back as a null reference or as an entity flagged
                // IsNullEntity, so both count as not found.
                if (declaration == null || declaration.IsNullEntity)
                {
                    return null;
                }

                m_Logger.Debug(x => x.Message("Map sad acceptance response to domain object"));
                var sadHeader = declaration.SadHeader;

                return MapSadAcceptanceResponse(sadHeader);
            }
            catch (Exception ex)
            {
                m_Logger.Error(_ => _.Message("Error while getting Premises entity").Exception(ex));
                throw;
            }
        }

        public IList<Guid> GetDeclarationItemIdsForDeclaration(Guid declarationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to Get Declaration for [{0}]", declarationId));
                var manager = GetPersistenceManager();

                // The header is queried by declaration id, and the header-to-item relation is
                // added as a subquery so the header's items come back with the same query.
                var query = new RdbQuery(typeof(SadHeader));
                query.AddClause(SadHeaderDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, declarationId);
                query.AddSubquery(EntityRelations.SadHeader_Item);

                var sadHeader = manager.GetEntity<SadHeader>(query);

                var itemIds = new List<Guid>();
                // The declaration is checked after the header query has run. If the declaration is
                // missing, the caller gets an empty list even when a header was found.
                var declaration = RetrieveDeclarationById(declarationId, manager);

                if (declaration == null || declaration.IsNullEntity)
                {
                    return itemIds;
                }

                // For example, a header with three items gives a list of their three ItemIDs in
                // the order Items yields them. A missing or null-entity header gives the empty
                // list.
                return sadHeader == null || sadHeader.IsNullEntity
                    ? itemIds
                    : sadHeader.Items.Select(x => x.ItemID).ToList();
            }
            catch (Exception ex)
            {
                m_Logger.Error(_ => _.Message("Error while getting Declaration Item Ids entity").Exception(ex));
                throw;
            }
        }

        public string GetDeclarationSubDivision(Guid declarationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to Get Declaration Subdivision for [{0}]", declarationId));
                var manager = GetPersistenceManager();
                var declaration = RetrieveDeclarationById(declarationId, manager);

                if (declaration == null || declaration.IsNullEntity)
                {
                    return null;
                }

                // Only the declaration is checked for absence here. SadHeader and SubDivision are
                // read exactly as the declaration returns them.
                return declaration.SadHeader.SubDivision.SubDivision;
            }
            catch (Exception ex)
            {
                m_Logger.Error(_ => _.Message("Error while getting subdivision").Exception(ex));
                throw;
            }
        }

        public IOfflineImportDeclaration GetOfflineImportDeclaration(Guid primaryKeyValue)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Request to get OfflineImport with ID [{0}]", primaryKeyValue));

                // The given key is passed to the lookup that goes from a declaration id to an
                // offline import record.
                var offlineImport = GetOfflineImportFromDeclarationId(primaryKeyValue);
                if (offlineImport == null || offlineImport.IsNullEntity)
                {
                    m_Logger.Debug(x => x.Message("No matching record found"));
                    return null;
                }

                // Turning the stored record into the domain interface is left to the shared
                // mapping helper.
                return GetMappedOfflineImportDomainObject(offlineImport);
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message("Unexpected error when getting an OfflineImport record with ID [{0}]", primaryKeyValue).Exception(exception));
                throw;
            }
        }
    }
}
