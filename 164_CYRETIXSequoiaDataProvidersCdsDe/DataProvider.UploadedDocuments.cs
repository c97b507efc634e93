/*
 * Reads, writes and deletes uploaded CDS document records, fetches job details by movement
 * reference number, and updates a declaration's status. Each method opens its own database from
 * m_DatabaseProvider and disposes it before returning, and the two write paths that change
 * existing rows run inside the scope returned by Enlist. Upload rows are mapped to and from the
 * metadata contract with InjectFrom, and the file name properties are then set by hand because
 * their names differ only in case. The three upload methods log failures and rethrow, while the
 * job and status methods let exceptions propagate without logging.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using Omu.ValueInjecter;
using PetaPoco;
using CYRETIX.Sequoia.CdsDeclarationService;
#endregion

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    public partial class DataProvider : ICdsDeclarationDataProvider
    {
        /// <summary>
        /// Returns null rather than throwing when nothing matches, whether the document has no
        /// upload row or is not flagged as a user document.
        /// </summary>
        public ICdsDocumentMetaDataData GetCdsUploadDocumentMetaDataToDelete(Guid documentId)
        {
            Logger.Debug(x => x.Message(string.Format("Request received to retrieve CDS Upload Document for deletion with the document ID[{0}]",
                                        documentId)));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The inner join plus the UserDocument = 1 filter restricts results to user
                    // documents; SELECT * returns columns from both tables, which PetaPoco maps
                    // onto the upload POCO by column name.
                    Sql sql = Sql
                        .Builder
                        .Select("*")
                        .From("[Cds].[CdsDocumentUpload] [CDU]")
                        .InnerJoin("[System].[Document] [SD]")
                        .On("[SD].[DocumentID] = [CDU].[DocumentID]")
                        .Where("[SD].[UserDocument] = 1 AND [SD].[DocumentID] = @0", documentId);

                    CdsDocumentUploadPoco cdsUploadDocument = database.FirstOrDefault<CdsDocumentUploadPoco>(sql);

                    if (cdsUploadDocument == null) return null;

                    ICdsDocumentMetaDataData cdsUploadDocumentMetaData = new CdsDocumentMetaDataData();
                    // InjectFrom copies matching properties, but Filename and FileName differ in
                    // case, so the next two lines set them explicitly.
                    cdsUploadDocumentMetaData.InjectFrom(cdsUploadDocument);

                    cdsUploadDocumentMetaData.Filename = cdsUploadDocument.FileName;
                    cdsUploadDocumentMetaData.UploadFilename = cdsUploadDocument.UploadFileName;

                    return cdsUploadDocumentMetaData;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while fetching CDS Upload documents to delete with Document ID: [{0}]",
                    documentId).Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// The Guid is compared against the CdsDocumentUploadId column, so the caller must pass the
        /// upload row's own key; a Guid with no matching row deletes nothing.
        /// </summary>
        public void DeleteCdsUploadedDocument(Guid documentId)
        {
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    Logger.Debug(x => x.Message(string.Format("Invoking database to delete CDS upload document with ID: [{0}]",
                                                documentId)));

                    database.Delete<CdsDocumentUploadPoco>("WHERE [CdsDocumentUploadId] = @0",
                                                           documentId);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured whilst deleting CDS upload document with ID: [{0}]",
                    documentId)).Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Acts as an upsert: a CdsDocumentUploadId of Guid.Empty on the incoming metadata means a
        /// new row, any other value updates the existing row with that key.
        /// </summary>
        public void UpdateCdsUploadedDocument(ICdsDocumentMetaDataData document)
        {
            CdsDocumentUploadPoco cdsUploadPoco = new CdsDocumentUploadPoco();
            cdsUploadPoco.InjectFrom(document);

            cdsUploadPoco.FileName = document.Filename;
            cdsUploadPoco.UploadFileName = document.UploadFilename;

            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    using (var databaseEnlistmentScope = database.Enlist())
                    {
                        if (cdsUploadPoco.CdsDocumentUploadId == Guid.Empty)
                        {
                            Logger.Debug(x => x.Message(string.Format("Invoking database to create CDS document upload with ID: [{0}]",
                                                        document.DocumentId)));

                            // The key is generated here before Insert, so the POCO carries its new
                            // ID.
                            cdsUploadPoco.CdsDocumentUploadId = GuidComb.NewComb();
                            database.Insert(cdsUploadPoco);
                        }
                        else
                        {
                            Logger.Debug(x => x.Message(string.Format("Invoking database to update CDS document upload with ID: [{0}]",
                                                        document.DocumentId)));

                            // Update writes every mapped column from the POCO, so properties not
                            // set on the incoming metadata are written with their defaults.
                            database.Update(cdsUploadPoco);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured whilst updating CDS upload document with ID: [{0}]",
                    document.DocumentId)).Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Runs one query per chunk of up to 2000 numbers and concatenates the results; for example
        /// 4500 numbers produce three queries of 2000, 2000 and 500, and an empty list runs no
        /// query and returns an empty list.
        /// </summary>
        public IList<ICdsDeclarationJobData> GetCdsDeclarationJobDetails(List<string> movementReferenceNumbers)
        {
            var jobs = new List<JobCdsDeclarationViewPoco>();

            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                foreach (var movementReferenceNumberGroup in GroupMovementReferenceNumbersIntoChunksOf2000(movementReferenceNumbers))
                {
                    Logger.Debug(x => x.Message("Invoking database to fetch CDS Declaration job details"));

                    // PetaPoco expands the list parameter into one SQL parameter per item, so
                    // chunking keeps each command under SQL Server's limit of 2100 parameters.
                    jobs.AddRange(database.Fetch<JobCdsDeclarationViewPoco>("Where [MovementReferenceNumber] in (@0)",
                        movementReferenceNumberGroup));
                }
            }
            
            Logger.Debug(x => x.Message("Returning CDS Declaration job details"));

            // Projects the view rows onto the contract type, keeping only the header ID, job
            // reference and movement reference number.
            return jobs.Select(x => new CdsDeclarationJobData
                {
                    JobHeaderId = x.JobHeaderId,
                    JobReference = x.JobReference,
                    MovementReferenceNumber = x.MovementReferenceNumber
                }).Cast<ICdsDeclarationJobData>().ToList();
        }

        /// <summary>
        /// Splits the list in order without removing duplicates or nulls, which are passed on to
        /// the query as they are.
        /// </summary>
        private IEnumerable<List<string>> GroupMovementReferenceNumbersIntoChunksOf2000(List<string> movementReferenceNumbersToGroup)
        {
            IList<List<string>> groupedMovementReferenceNumbers = new List<List<string>>();

            for (int i = 0; i < movementReferenceNumbersToGroup.Count; i += 2000)
            {
                // Math.Min trims the last chunk; with 4500 items, at i = 4000 the length is
                // Min(2000, 500) = 500, so GetRange never reads past the end.
                groupedMovementReferenceNumbers.Add(movementReferenceNumbersToGroup.GetRange(i, Math.Min(2000, movementReferenceNumbersToGroup.Count - i)).ToList());
            }

            return groupedMovementReferenceNumbers;
        }

        /// <summary>
        /// Throws InvalidOperationException when the declaration does not exist, so callers cannot
        /// create a declaration through this path.
        /// </summary>
        public void UpdateCdsDeclarationStatus(Guid declarationId, Guid cdsDeclarationStatusId, DateTime statusDateTime, Guid? modifiedBy)
        {
            Logger.Debug(x=>x.Message(string.Format("Request received to update declaration status for declaration [{0}] to status [{1}]", declarationId, cdsDeclarationStatusId)));

            using (IDatabase database = m_DatabaseProvider.GetDatabase())
            {
                using (var databaseEnlistmentScope = database.Enlist())
                {
                    Logger.Debug(x => x.Message("Invoking database to get CDS Declaration with ID: [{0}]", declarationId));

                    CdsDeclarationPoco cdsDeclarationPoco = database.FirstOrDefault<CdsDeclarationPoco>("WHERE [DeclarationID] = @0", declarationId);
                    if (cdsDeclarationPoco == null)
                    {
                        throw new InvalidOperationException(string.Format("Declaration with ID: [{0}] does not exist.", declarationId));
                    }

                    Logger.Debug(x => x.Message("CDS Declaration with ID: [{0}] has been found. Updating declaration status related information", declarationId));

                    cdsDeclarationPoco.DeclarationStatusId = cdsDeclarationStatusId;
                    cdsDeclarationPoco.StatusDateTime = statusDateTime;
                    // ModifiedOn uses the server's local time, while StatusDateTime is whatever
                    // the caller supplied.
                    cdsDeclarationPoco.ModifiedOn = DateTime.Now;

                    // A null modifiedBy leaves the previously stored ModifiedBy unchanged instead
                    // of clearing it.
                    if (modifiedBy.HasValue)
                    {
                        cdsDeclarationPoco.ModifiedBy = modifiedBy;
                    }

                    // RowVersion is incremented in code before the update, so a row read with
                    // version 3 is written back with 4.
                    cdsDeclarationPoco.RowVersion++;

                    Logger.Debug(x => x.Message("Invoking database to perform update"));

                    database.Update(cdsDeclarationPoco);
                }
            }
        }
    }
}
