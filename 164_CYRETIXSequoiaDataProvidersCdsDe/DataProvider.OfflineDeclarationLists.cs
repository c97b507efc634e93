/*
 * Deletes and reads offline import declaration rows, and lists offline import declarations,
 * offline export declarations and the document uploads of a CDS declaration. Each method opens its
 * own database instance from m_DatabaseProvider and disposes it with using. The two list methods
 * take a caller-supplied where clause from an ISequoiaQuery, strip any leading Where through
 * GetSanitisedSqlWhereClause and copy the selected columns into
 * CdsOfflineDeclarationInformationData. Only the import list adds an IsDeleted filter, matching
 * the soft delete done by DeleteOfflineImportDeclaration. Failures are logged and rethrown, except
 * in the row-version read, which has no catch.
 */
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using PetaPoco;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    public partial class DataProvider : ICdsDeclarationDataProvider
    {
        /// <summary>
        /// A hard delete removes the row. A soft delete keeps the row, sets IsDeleted to 1, stamps
        /// ModifiedOn with this process's local DateTime.Now and raises RowVersion. An id with no
        /// row changes nothing and raises no error here.
        /// </summary>
        public void DeleteOfflineImportDeclaration(Guid cdsOfflineImportDeclarationId, bool hardDelete)
        {
            try
            {
                using (IDatabase databaseInstance = m_DatabaseProvider.GetDatabase())
                {
                    if (hardDelete)
                    {
                        Logger.Debug(x => x.Message(string.Format("Invoking database to Delete CDS OLI with ID: [{0}]", cdsOfflineImportDeclarationId)));
                        databaseInstance.Delete<CdsOfflineImportDeclarationPoco>(
                            "WHERE [CdsOfflineImportDeclarationID] = @0",
                            cdsOfflineImportDeclarationId);
                    }
                    else
                    {
                        Logger.Debug(x => x.Message(string.Format("Request received to soft delete  OLI declaration with Id: [{0}]", cdsOfflineImportDeclarationId)));
                        // RowVersion goes up by one, so a later
                        // GetRowVersionOfOfflineImportDeclaration call returns a different value
                        // from one read before the delete.
                        const string sql = @"UPDATE [Cds].[CdsOfflineImportDeclaration] SET [IsDeleted] = 1, [ModifiedOn] = @0, [RowVersion] = [RowVersion] + 1 WHERE [CdsOfflineImportDeclarationID] = @1";
                        databaseInstance.Execute(sql, DateTime.Now, cdsOfflineImportDeclarationId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured whilst deleting CDS OLI with ID: [{0}]", cdsOfflineImportDeclarationId)).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns null when no row has the id. It does not filter on IsDeleted, so a soft-deleted
        /// row still reports its RowVersion.
        /// </summary>
        public int? GetRowVersionOfOfflineImportDeclaration(Guid declarationId)
        {
            Logger.Debug(x => x.Message("Querying [Cds].[CdsOfflineImportDeclaration] for CdsOfflineImportDeclarationID: [{0}]", declarationId));

            using (IDatabase databaseInstance = m_DatabaseProvider.GetDatabase())
            {
                var sql = global::PetaPoco.Sql.Builder.Select("[RowVersion]")
                    .From("[Cds].[CdsOfflineImportDeclaration]")
                    .Where("CdsOfflineImportDeclarationID = @0", declarationId);

                return databaseInstance.FirstOrDefault<int?>(sql);
            }
        }

        /// <summary>
        /// Changes the caller's sequoiaQuery in place before querying, so the caller sees the added
        /// filter afterwards. A second call with the same object appends it again: "X" becomes "X
        /// AND [IsDeleted] = 0 AND [IsDeleted] = 0".
        /// </summary>
        public IList<ICdsOfflineDeclarationInformationData> GetCdsOfflineDeclarationInformationDataList(ISequoiaQuery sequoiaQuery)
        {
            // A whitespace-only value such as "   " counts as empty and is replaced outright
            // rather than extended.
            if (!string.IsNullOrEmpty(sequoiaQuery.QueryValue) && sequoiaQuery.QueryValue.Trim().Length > 0)
            {
                // For example, "Where [DeclarationType] = 'IM'" becomes "Where [DeclarationType] =
                // 'IM' AND [IsDeleted] = 0"; the leading Where is removed later by
                // GetSanitisedSqlWhereClause.
                sequoiaQuery.QueryValue += " AND [IsDeleted] = 0";
            }
            else
            {
                sequoiaQuery.QueryValue = "[IsDeleted] = 0";
            }

            Logger.Debug(x => x.Message("Request to get CDS Offline Declaration Information List using where clause [{0}] received", sequoiaQuery.QueryValue));
            IList<ICdsOfflineDeclarationInformationData> cdsDeclarationInformationDataList = new List<ICdsOfflineDeclarationInformationData>();

            try
            {
                using (IDatabase databaseInstance = m_DatabaseProvider.GetDatabase())
                {
                    using (databaseInstance.Enlist())
                    {
                        // Only these seven columns are read, so every other property of each
                        // CdsOfflineImportDeclarationPoco stays at its default.
                        var sql = global::PetaPoco.Sql.Builder
                                            .Select(@"[CdsOfflineImportDeclarationID], [UniqueConsignmentReference], [UniqueConsignmentReferencePart], [MovementReferenceNumber], [LocalReferenceNumber], [DeclarationType], [AcceptanceDate]")
                                            .From("[Cds].[CdsOfflineImportDeclaration]")
                                            .Where(GetSanitisedSqlWhereClause(sequoiaQuery.QueryValue));

                        var pocoDataList = databaseInstance.Fetch<CdsOfflineImportDeclarationPoco>(sql);

                        // With no rows, the empty list created above is returned unchanged.
                        if (pocoDataList == null)
                        {
                            return cdsDeclarationInformationDataList;
                        }

                        foreach (var pocoData in pocoDataList)
                        {
                            var cdsDeclarationInformationData = new CdsOfflineDeclarationInformationData();
                            cdsDeclarationInformationData.DeclarationId = pocoData.CdsOfflineImportDeclarationId;
                            // UCR "ABC" with part "2" becomes "ABC/2"; a null or empty part leaves
                            // just "ABC".
                            cdsDeclarationInformationData.DeclarationUcr = !string.IsNullOrEmpty(pocoData.UniqueConsignmentReferencePart) ? string.Format("{0}/{1}", pocoData.UniqueConsignmentReference, pocoData.UniqueConsignmentReferencePart) : pocoData.UniqueConsignmentReference;
                            cdsDeclarationInformationData.LocalReferenceNumber = pocoData.LocalReferenceNumber;
                            cdsDeclarationInformationData.MovementReferenceNumber = pocoData.MovementReferenceNumber;
                            cdsDeclarationInformationData.DeclarationType = pocoData.DeclarationType;
                            cdsDeclarationInformationData.AcceptanceDate = pocoData.AcceptanceDate;
                            cdsDeclarationInformationDataList.Add(cdsDeclarationInformationData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while fetching CDS Offline Declaration Information List using where clause [{0}]", sequoiaQuery.QueryValue).Exception(ex));
                throw;
            }

            return cdsDeclarationInformationDataList;
        }

        /// <summary>
        /// Removes leading "Where" portion of a SQL WHERE clause
        /// </summary>
        public string GetSanitisedSqlWhereClause(string currentWhereClause)
        {
            // Null or empty input gives an empty string, never null.
            if (string.IsNullOrEmpty(currentWhereClause))
            {
                return string.Empty;
            }

            // The match ignores case and applies only at the very start. "where x = 1" and "WHERE
            // x = 1" both become "x = 1", while " Where x = 1" with a leading space is returned as
            // it is.
            if (currentWhereClause.StartsWith("Where", StringComparison.CurrentCultureIgnoreCase))
            {
                return currentWhereClause.Substring(5).TrimStart();
            }

            return currentWhereClause;
        }

        /// <summary>
        /// Unlike the import list, this neither adds an IsDeleted filter nor changes sequoiaQuery.
        /// It reads only the id, UCR and MRN, leaving the other fields of each result unset.
        /// </summary>
        public IList<ICdsOfflineDeclarationInformationData> GetCdsOfflineExportDeclarationInformationDataList(ISequoiaQuery sequoiaQuery)
        {
            Logger.Debug(x => x.Message("Request to get CDS Offline Export Declaration Information List using where clause [{0}] received", sequoiaQuery.QueryValue));
            IList<ICdsOfflineDeclarationInformationData> cdsOfflineDeclarationInformationDataList = new List<ICdsOfflineDeclarationInformationData>();

            try
            {
                using (IDatabase databaseInstance = m_DatabaseProvider.GetDatabase())
                {
                    using (databaseInstance.Enlist())
                    {
                        var sql = global::PetaPoco.Sql.Builder
                            .Select(@"[CdsOfflineExportDeclarationID], [UniqueConsignmentReference], [MovementReferenceNumber]")
                            .From("[Cds].[CdsOfflineExportDeclaration]")
                            .Where(GetSanitisedSqlWhereClause(sequoiaQuery.QueryValue));

                        var declarationInformationPocoDataList = databaseInstance.Fetch<CdsOfflineExportDeclarationPoco>(sql);
                        if (declarationInformationPocoDataList == null)
                        {
                            return cdsOfflineDeclarationInformationDataList;
                        }

                        foreach (var declarationInformationPocoData in declarationInformationPocoDataList)
                        {
                            var cdsOfflineDeclarationInformationData = new CdsOfflineDeclarationInformationData();
                            cdsOfflineDeclarationInformationData.DeclarationId = declarationInformationPocoData.CdsOfflineExportDeclarationId;
                            cdsOfflineDeclarationInformationData.DeclarationUcr = declarationInformationPocoData.UniqueConsignmentReference;
                            cdsOfflineDeclarationInformationData.MovementReferenceNumber = declarationInformationPocoData.MovementReferenceNumber;

                            cdsOfflineDeclarationInformationDataList.Add(cdsOfflineDeclarationInformationData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while fetching CDS Offline Declaration Information List using where clause [{0}]", sequoiaQuery.QueryValue).Exception(ex));
                throw;
            }

            return cdsOfflineDeclarationInformationDataList;
        }

        /// <summary>
        /// Returns an empty list rather than null when the declaration has no uploads. Otherwise
        /// each row is copied field by field, with FileName and UploadFileName going to Filename
        /// and UploadFilename, and ToList builds the result before the database is disposed.
        /// </summary>
        public IList<ICdsDocumentMetaDataData> GetCdsDocumentUploads(Guid cdsDeclarationId)
        {
            try
            {
                using (IDatabase databaseInstance = m_DatabaseProvider.GetDatabase())
                {
                    var sql = global::PetaPoco.Sql.Builder.Select("*")
                        .From("[Cds].[CdsDocumentUpload]")
                        .Where("[DeclarationID] = @0", cdsDeclarationId);

                    var returnVal = databaseInstance.Fetch<CdsDocumentUploadPoco>(sql);

                    if (returnVal == null || !returnVal.Any())
                    {
                        return new List<ICdsDocumentMetaDataData>();
                    }

                    return returnVal.Select(poco => (ICdsDocumentMetaDataData)new CdsDocumentMetaDataData
                    {
                        CdsDocumentUploadId = poco.CdsDocumentUploadId, DeclarationId = poco.DeclarationId, DocumentId = poco.DocumentId,
                        Filename = poco.FileName, FileType = poco.FileType, Status = poco.Status, StatusDate = poco.StatusDate,
                        UploadReference = poco.UploadReference, UploadFilename = poco.UploadFileName
                    }).ToList();
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Exception occurred while fetching CDS Upload documents for CDS declaration ID: [{0}]", cdsDeclarationId).Exception(e));
                throw;
            }
        }
    }
}
