/*
 * Covers three jobs: setting a message id on the CDS message log, paging CDS declarations not yet
 * assigned to a CTC movement, and looking up single offline export declarations. The paging path
 * turns an ISequoiaQuery into a where clause with parameters and removes any leading Where. It
 * then builds a query over the unassigned view with BuildDynamicPaginationQuery, reads one page
 * and fills package and gross-mass figures from each row's JSON header. The lookups by UCR, MRN
 * and primary key each read the first matching CdsOfflineExportDeclaration row, copy it into
 * CdsOfflineExportDeclarationData and return null when none matches. Each method opens and
 * disposes its own database instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Core;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsDeclarationImplementation;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using Newtonsoft.Json;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    public partial class DataProvider : ICdsDeclarationDataProvider
    {
        public void SetHeliosMessageIdOnCdsMessageLog(int messageId, Guid heliosMessageId)
        {
            // The anonymous object only groups the two values for the log line and the update; the
            // SQL never refers to it by name.
            var parameters = new
                {
                    messageId,
                    heliosMessageId
                };

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                const string updateStatement = @"UPDATE [Cds].[CdsMessageLog]
SET [HeliosMessageID] = @0
WHERE [MessageId] = @1";

                Logger.Debug(x => x.Message(
                    "About to invoke database to set HeliosMessageID with query value: [{0}] containing parameters: [{1}] [{2}]",
                    updateStatement,
                    parameters.heliosMessageId,
                    parameters.messageId));

                // Placeholders are positional: @0 receives heliosMessageId and @1 receives
                // messageId, the reverse of the method's argument order. Swapping them would store
                // the wrong value in the SET column and match rows on the other id. An unknown
                // messageId updates nothing and raises no error.
                database.Execute(updateStatement,
                                  parameters.heliosMessageId,
                                  parameters.messageId);
            }
        }

        /// <summary>
        /// pageNumber goes straight to PetaPoco's Page, whose pages count from 1. The page size
        /// comes from the DefaultAvailableCdsDeclarationsForCtcMovementPageSize setting.
        /// </summary>
        public IGetAvailableCdsDeclarationsForCtcMovementData GetAvailableCdsDeclarationsForCtcMovement(ISequoiaQuery sequoiaQuery, int pageNumber)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting cds declarations matching Sequoia query [{0}]", sequoiaQuery));

                var sequoiaSqlQueryExpression = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);
                int pageSize = Properties.Settings.Default.DefaultAvailableCdsDeclarationsForCtcMovementPageSize;
                // A generated clause may start with Where, which has to go because Sql.Where adds
                // its own WHERE keyword.
                string sanitisedWhereClause = GetSanitisedSqlWhereClause(sequoiaSqlQueryExpression.WhereClause);
                IEnumerable<object> sqlParameters = sequoiaSqlQueryExpression.Parameters;

                var paginatedQuery = BuildDynamicPaginationQuery(sanitisedWhereClause, sqlParameters);

                List<CdsDeclarationsForCtcMovementPoco> cdsDeclarations;
                bool isLastPage;
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var pagedData = database.Page<CdsDeclarationsForCtcMovementPoco>(pageNumber.ToLong(), pageSize.ToLong(), paginatedQuery);
                        cdsDeclarations = pagedData.Items;
                        // With 45 matching rows and a page size of 20 there are 3 pages, so pages
                        // 3 and above report IsLastPage while pages 1 and 2 do not. With no rows
                        // TotalPages is 0, so every page counts as last.
                        isLastPage = pagedData.TotalPages <= pageNumber;
                    }
                }

                var cdsDeclarationsToReturn = new List<ICdsDeclarationsForCtcMovementData>();

                foreach (var cdsDeclaration in cdsDeclarations)
                {
                    ICdsDeclarationsForCtcMovementData cdsDeclarationToReturn = new CdsDeclarationsForCtcMovementData();
                    // ValueInjecter copies the properties whose names and types match between the
                    // view row and the result. The JSON header then supplies the package and
                    // weight figures.
                    cdsDeclarationToReturn.InjectFrom(cdsDeclaration);

                    SerializableCdsDeclarationData serializableCdsDeclaration = null;

                    if (!string.IsNullOrEmpty(cdsDeclaration.HeaderData))
                    {
                        serializableCdsDeclaration = JsonConvert.DeserializeObject<SerializableCdsDeclarationData>(cdsDeclaration.HeaderData);
                    }
                    if (serializableCdsDeclaration != null)
                    {
                        // Packages is set only when TotalPackages has a value; otherwise it keeps
                        // the injected value. GrossWeight is always overwritten with GrossMass
                        // once a header has been deserialized.
                        if (serializableCdsDeclaration.TotalPackages.HasValue)
                        {
                            cdsDeclarationToReturn.Packages = serializableCdsDeclaration.TotalPackages.Value;
                        }

                        cdsDeclarationToReturn.GrossWeight = serializableCdsDeclaration.GrossMass;
                    }

                    cdsDeclarationsToReturn.Add(cdsDeclarationToReturn);
                }

                return new GetAvailableCdsDeclarationsForCtcMovementData
                    {
                        CdsDeclarations = cdsDeclarationsToReturn,
                        IsLastPage = isLastPage
                    };
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while getting available CdsDeclarations for CtcMovement").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// With an empty where clause the query returns every row of the view, and the parameters
        /// are not used.
        /// </summary>
        public static Sql BuildDynamicPaginationQuery(string sanitisedWhereClause, IEnumerable<object> sqlParameters)
        {
            Sql query = Sql.Builder
                .Select("*")
                .From("[Cds].[UnassignedCdsDeclarationForCtcMovementView]");

            if (!string.IsNullOrEmpty(sanitisedWhereClause))
            {
                // The parameters are passed as an array so that @0, @1 and so on in the clause
                // bind to them in order.
                query.Where(sanitisedWhereClause, sqlParameters.ToArray());
            }
            // Oldest first, so page boundaries follow creation order.
            query.OrderBy("CreatedOn ASC");
            return query;
        }

        /// <summary>
        /// Returns the first row with this UCR, or null. With no ORDER BY, the database decides
        /// which row is picked when several share the UCR. Errors are logged and rethrown.
        /// </summary>
        public ICdsOfflineExportDeclarationData GetCdsOfflineExportDeclarationByUniqueConsignmentReference(string uniqueConsignmentReferenceToFetch)
        {
            try
            {
                Logger.Debug(x => x.Message("Querying database to retrieve CDS offline export declaration matching UCR:[{0}]", uniqueConsignmentReferenceToFetch));

                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    Sql sqlQueryToGetCdsOfflineExportDeclarationByUcr = Sql
                        .Builder.Select("*")
                        .From("[Cds].[CdsOfflineExportDeclaration]")
                        .Where("[UniqueConsignmentReference] = @0", uniqueConsignmentReferenceToFetch);
                    CdsOfflineExportDeclarationPoco cdsOfflineExportDeclaration = database.FirstOrDefault<CdsOfflineExportDeclarationPoco>(sqlQueryToGetCdsOfflineExportDeclarationByUcr);

                    if (cdsOfflineExportDeclaration != null)
                    {
                        return new CdsOfflineExportDeclarationData
                        {
                            DeclarationStatusId = cdsOfflineExportDeclaration.DeclarationStatusId,
                            UniqueConsignmentReference = cdsOfflineExportDeclaration.UniqueConsignmentReference,
                            CdsOfflineExportDeclarationId = cdsOfflineExportDeclaration.CdsOfflineExportDeclarationId,
                            MovementReferenceNumber = cdsOfflineExportDeclaration.MovementReferenceNumber,
                            ImportClearanceStatus = cdsOfflineExportDeclaration.ImportClearanceStatus,
                            RowVersion = cdsOfflineExportDeclaration.RowVersion,
                            StatusOfEntry = cdsOfflineExportDeclaration.StatusOfEntry,
                            CreatedOn = cdsOfflineExportDeclaration.CreatedOn,
                            ModifiedOn = cdsOfflineExportDeclaration.ModifiedOn,
                        };
                    }

                    Logger.Debug(x => x.Message(string.Format("Cds offline export declaration with UCR matching: [{0}] does not exist", uniqueConsignmentReferenceToFetch)));

                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while getting CDS offline export declaration").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Same projection as the UCR lookup, but keyed on MRN and without a catch, so database
        /// errors reach the caller without this method logging them.
        /// </summary>
        public ICdsOfflineExportDeclarationData GetCdsOfflineExportDeclarationByMovementReferenceNumber(string movementReferenceNumber)
        {
            Logger.Debug(x => x.Message("Querying database to retrieve CDS offline export declaration matching MRN:[{0}]", movementReferenceNumber));

            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                Sql sqlQueryToGetCdsOfflineExportDeclarationByMrn = Sql
                    .Builder.Select("*")
                    .From("[Cds].[CdsOfflineExportDeclaration]")
                    .Where("[MovementReferenceNumber] = @0", movementReferenceNumber);
                CdsOfflineExportDeclarationPoco cdsOfflineExportDeclaration = database.FirstOrDefault<CdsOfflineExportDeclarationPoco>(sqlQueryToGetCdsOfflineExportDeclarationByMrn);

                if (cdsOfflineExportDeclaration != null)
                {
                    return new CdsOfflineExportDeclarationData
                    {
                        DeclarationStatusId = cdsOfflineExportDeclaration.DeclarationStatusId,
                        UniqueConsignmentReference = cdsOfflineExportDeclaration.UniqueConsignmentReference,
                        CdsOfflineExportDeclarationId = cdsOfflineExportDeclaration.CdsOfflineExportDeclarationId,
                        MovementReferenceNumber = cdsOfflineExportDeclaration.MovementReferenceNumber,
                        ImportClearanceStatus = cdsOfflineExportDeclaration.ImportClearanceStatus,
                        RowVersion = cdsOfflineExportDeclaration.RowVersion,
                        StatusOfEntry = cdsOfflineExportDeclaration.StatusOfEntry,
                        CreatedOn = cdsOfflineExportDeclaration.CreatedOn,
                        ModifiedOn = cdsOfflineExportDeclaration.ModifiedOn,
                    };
                }

                Logger.Debug(x => x.Message(string.Format("Cds offline export declaration with MRN matching: [{0}] does not exist", movementReferenceNumber)));

                return null;
            }
        }

        /// <summary>
        /// Keyed on the primary key, so at most one row matches. Unlike the UCR and MRN lookups,
        /// this projection leaves out CreatedOn and ModifiedOn, which keep their defaults in the
        /// returned object.
        /// </summary>
        public ICdsOfflineExportDeclarationData GetCdsOfflineExportDeclarationByPrimaryKey(Guid primaryKeyToFetch)
        {
            try
            {
                Logger.Debug(x => x.Message("Querying database to retrieve CDS offline export declaration matching primary key:[{0}]", primaryKeyToFetch));

                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    Sql sqlQueryToGetCdsOfflineExportDeclarationByPrimaryKey = Sql
                        .Builder.Select("*")
                        .From("[Cds].[CdsOfflineExportDeclaration]")
                        .Where("[CdsOfflineExportDeclarationID] = @0", primaryKeyToFetch);
                    CdsOfflineExportDeclarationPoco cdsOfflineExportDeclaration = database.FirstOrDefault<CdsOfflineExportDeclarationPoco>(sqlQueryToGetCdsOfflineExportDeclarationByPrimaryKey);

                    if (cdsOfflineExportDeclaration != null)
                    {
                        return new CdsOfflineExportDeclarationData
                        {
                            DeclarationStatusId = cdsOfflineExportDeclaration.DeclarationStatusId,
                            UniqueConsignmentReference = cdsOfflineExportDeclaration.UniqueConsignmentReference,
                            CdsOfflineExportDeclarationId = cdsOfflineExportDeclaration.CdsOfflineExportDeclarationId,
                            MovementReferenceNumber = cdsOfflineExportDeclaration.MovementReferenceNumber,
                            RowVersion = cdsOfflineExportDeclaration.RowVersion,
                            ImportClearanceStatus = cdsOfflineExportDeclaration.ImportClearanceStatus,
                            StatusOfEntry = cdsOfflineExportDeclaration.StatusOfEntry
                        };
                    }

                    Logger.Debug(x => x.Message(string.Format("Cds offline export declaration with primay key matching: [{0}] does not exist", primaryKeyToFetch)));

                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while getting CDS offline export declaration").Exception(ex));
                throw;
            }
        }
    }
}
