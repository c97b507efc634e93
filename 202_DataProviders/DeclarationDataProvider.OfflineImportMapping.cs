/*
 * Looks up an offline import record by DUCR and optional part number and turns it into a domain
 * object. The public method logs the request, asks the query helper for a matching OfflineImport
 * whose parent Declaration is not marked deleted, and returns null when nothing matches. A found
 * record goes to the mapper, which copies its properties and takes the audit fields from the
 * parent Declaration. Any error is logged with both keys and rethrown.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using Omu.ValueInjecter;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public partial class DeclarationDataProvider : IDeclarationDataProviderDevForce
    {
        public IOfflineImportDeclaration GetOfflineImportDeclaration(string declarationUcr, string declarationUcrPartNumber)
        {
            try
            {
                this.m_Logger.Debug(x => x.Message("Request to get OfflineImport with Ducr [{0}] and Ducr Part [{1}]", declarationUcr, declarationUcrPartNumber));

                var oliBusinessObject = this.GetOfflineImportBusinessObject(declarationUcr, declarationUcrPartNumber);

                // A null reference and a null-entity result both count as no match, so the caller
                // gets null in either case.
                if (oliBusinessObject == null || oliBusinessObject.IsNullEntity)
                {
                    this.m_Logger.Debug(x => x.Message("No matching record found"));
                    
                    return null;
                }

                return this.GetMappedOfflineImportDomainObject(oliBusinessObject);
            }
            catch (Exception ex)
            {
                this.m_Logger.Error(x => x.Message("Unexpected error when getting an OfflineImport record for DUCR [{0}] and Part Number [{1}]", declarationUcr, declarationUcrPartNumber).Exception(ex));
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        private IOfflineImportDeclaration GetMappedOfflineImportDomainObject(OfflineImport oliBusinessObject)
        {
            this.m_Logger.Trace(x => x.Message("Found record with ID [{0}], populating domain object", oliBusinessObject.DeclarationID));

            var oliDomainObject = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IOfflineImportDeclaration>(oliBusinessObject.DeclarationID);

            // InjectFrom copies properties whose names and types match; the assignments below
            // cover names that differ, such as DeclarationID to Id or WarehousePremesisID to
            // WarehousePremisesId.
            oliDomainObject.InjectFrom(oliBusinessObject);

            oliDomainObject.Id = oliBusinessObject.DeclarationID;

            oliDomainObject.DeclarationSubTypeId = oliBusinessObject.DeclarationSubTypeID;
            oliDomainObject.AuthorisedTraderId = oliBusinessObject.AuthorisedTraderID;
            oliDomainObject.WarehousePremisesId = oliBusinessObject.WarehousePremesisID;
            oliDomainObject.WarehouseSiteId = oliBusinessObject.WarehouseSiteID;

            // The audit fields come from the related Declaration rather than the OfflineImport
            // row, so that relation must be reachable here.
            oliDomainObject.CreatedBy = oliBusinessObject.Declaration.CreatedBy;
            oliDomainObject.CreatedOn = oliBusinessObject.Declaration.CreatedOn;
            oliDomainObject.ModifiedBy = oliBusinessObject.Declaration.ModifiedBy;
            oliDomainObject.ModifiedOn = oliBusinessObject.Declaration.ModifiedOn;

            this.m_Logger.Debug(x => x.Message("Returning populated domain object"));

            return oliDomainObject;
        }

        private OfflineImport GetOfflineImportBusinessObject(string declarationUcr, string declarationUcrPartNumber)
        {
            var persistenceManager = this.GetPersistenceManager();

            var query = new RdbQuery(typeof(OfflineImport));

            query.AddClause(OfflineImportDataRow.DeclarationUcrEntityColumn, EntityQueryOp.EQ, declarationUcr);

            // A null or empty part number matches only rows whose part number column is null, not
            // rows holding an empty string.
            if (string.IsNullOrEmpty(declarationUcrPartNumber))
            {
                query.AddClause(OfflineImportDataRow.DeclarationUcrPartNumberEntityColumn, EntityQueryOp.IsNull);
            }
            else
            {
                query.AddClause(OfflineImportDataRow.DeclarationUcrPartNumberEntityColumn, EntityQueryOp.EQ, declarationUcrPartNumber);
            }

            // The subquery keeps only records whose related Declaration has IsDeleted set to
            // false.
            query.AddSubquery(EntityRelations.Declaration_OfflineImport).AddClause(DeclarationDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);

            return persistenceManager.GetEntity<OfflineImport>(query);
        }
    }
}
