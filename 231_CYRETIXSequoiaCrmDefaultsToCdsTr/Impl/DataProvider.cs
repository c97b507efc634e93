/*
 * Reads default settings from the CHIEF CRM tables, per-account CDS default records and several
 * reference lookup tables, and writes new or changed CDS default records, all through a single
 * PetaPoco database created in the constructor. Every public method follows the same shape: log a
 * debug message, run one SQL statement, and on any exception log an error and rethrow it
 * unchanged. List reads use Fetch, single-record and single-code reads use FirstOrDefault, and
 * inserts stamp a fresh Guid key on the passed object before writing it. No call order is required
 * once an instance exists.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Contracts;
using CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models;
using CYRETIX.Common.Logging;
using System.Reflection;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Impl
{
    /// <summary>
    /// Each method maps a query's result columns by name onto a poco type, so a column with no
    /// matching property is not carried into the result.
    /// </summary>
    public class DataProvider : IDataProvider
    {
        /// <summary>
        /// Created once per instance and shared by every read and write, so all calls on one
        /// instance go through the same connection settings.
        /// </summary>
        private readonly PetaPoco.IDatabase m_Database;

        /// <summary>
        /// Static, so every DataProvider instance in the process writes through the same logger,
        /// which is named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The connection string is resolved once, here, through the factory, so a later change to
        /// it reaches only instances built after that change.
        /// </summary>
        public DataProvider()
        {
            var dbServiceProvider = new DatabaseFactory(new ConnectionStringProvider());
            m_Database = dbServiceProvider.GetDatabase();
        }

        public IList<CrmDeclarationDefaultPoco> GetChiefCrmDeclarationDefaults()
        {
            // The message is built in a lambda, so its text is produced only if the logger
            // evaluates it.
            Logger.Debug(x => x.Message("About to fetch CHIEF CRM Declaration default details"));
            try
            {
               // Fetch reads every row of the table into a list. An empty table gives an empty
               // list, not null.
               return m_Database.Fetch<CrmDeclarationDefaultPoco>("SELECT * FROM [Declaration].[CrmDeclarationDefault]");
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged here, not the stack trace. The bare throw that follows
                // rethrows the original exception with its stack intact, so callers still see the
                // database error.
                Logger.Error(x => x.Message("Failed to fetch CHIEF CRM Declaration default details due to: [{0}]",ex.Message));
                throw;
            }

        }
        public IList<CrmAiStatementPoco> GetChiefCrmAiStatementDefaults()
        {
            Logger.Debug(x => x.Message("About to fetch CHIEF CRM AI Statement default details"));
            try
            {
                // Unfiltered read, the same as the declaration defaults above: every account's AI
                // statement rows come back in one list.
                return m_Database.Fetch<CrmAiStatementPoco>("SELECT * FROM [Crm].[CrmAiStatement]");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch CHIEF CRM AI Statement default details due to: [{0}]", ex.Message));
                throw;
            }
        }
        public IList<CrmDocumentPoco> GetChiefCrmDocumentDefaults()
        {
            Logger.Debug(x => x.Message("About to fetch CHIEF CRM Produced Document default details"));
            try
            {
                // Unfiltered read of all produced-document rows.
                return m_Database.Fetch<CrmDocumentPoco>("SELECT * FROM [Crm].[CrmDocument]");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch CHIEF CRM Produced Document default details due to: [{0}]", ex.Message));
                throw;
            }
        }

        public IList<CdsAdditionalInformationPoco> GetCdsAdditionalInformationDefaultDetails(Guid accountId)
        {
            Logger.Debug(x => x.Message("About to fetch CDS CRM Additional Information default details"));
            try
            {
                return m_Database.Fetch<CdsAdditionalInformationPoco>("SELECT * FROM [Crm].[CdsAdditionalInformation] WHERE [AccountID] = @0",accountId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch CDS CRM Additional Information default details due to: [{0}]", ex.Message));
                throw;
            }
        }

        public IList<CdsDocumentCertificateAuthorisationAdditionalReferencePoco> GetCdsDocumentCertificateAuthorisationAdditionalReferenceDefaultDetails(Guid accountId)
        {
            Logger.Debug(x => x.Message("About to fetch CDS CRM Document Certificate Authorisation Additional Reference default details"));
            try
            {
                // Same pattern as the additional-information read: rows are filtered by account
                // through @0, and an account with no rows gives an empty list.
                return m_Database.Fetch<CdsDocumentCertificateAuthorisationAdditionalReferencePoco>("SELECT * FROM [Crm].[CdsDocumentCertificateAuthorisationAdditionalReference] WHERE [AccountID] = @0",accountId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch CDS CRM Document Certificate Authorisation Additional Reference default details due to: [{0}]", ex.Message));
                throw;
            }
        }

        public CdsDeclarationDefaultPoco GetCdsDeclarationDefaultDetails(Guid accountId)
        {
            Logger.Debug(x => x.Message("About to fetch CDS CRM Declaration default details"));
            try
            {
                // FirstOrDefault returns null when the account has no row. The query has no ORDER
                // BY, so if several rows share the AccountID, which one comes back is not fixed.
                return m_Database.FirstOrDefault<CdsDeclarationDefaultPoco>("SELECT * FROM [Cds].[CdsCrmDeclarationDefault] WHERE [AccountID] = @0", accountId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch CDS CRM Declaration default details due to: [{0}]", ex.Message));
                throw;
            }
        }

        public CdsCfspWarehouseDefaultPoco GetCdsCfspWarehouseDefaultDetails(Guid accountId)
        {
            Logger.Debug(x => x.Message("About to fetch CDS CRM Cfsp Warehouse default details"));
            try
            {
                // As with the declaration defaults, a missing row gives null and duplicate
                // AccountIDs give an unordered first match.
                return m_Database.FirstOrDefault<CdsCfspWarehouseDefaultPoco>("SELECT * FROM [Cds].[CdsCrmCfspWarehouseDefault] WHERE[AccountID] = @0", accountId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch CDS CRM Cfsp Warehouse default details due to: [{0}]", ex.Message));
                throw;
            }
        }

        public void UpdateCdsDeclarationDefaults(CdsDeclarationDefaultPoco cdsDeclarationDefaults)
        {
            // The log message reads AccountId from the argument, and Update needs the record
            // itself, so the argument must be a populated record.
            Logger.Debug(x => x.Message("Updating CDS CRM Declaration default record for CRM Account ID [{0}]",cdsDeclarationDefaults.AccountId));
            try
            {
                // PetaPoco's Update(object) finds the row by the primary key mapped for the poco
                // type, so that key must already hold the stored row's value, such as one loaded
                // by GetCdsDeclarationDefaultDetails. The other mapped columns are overwritten
                // with the object's values.
                m_Database.Update(cdsDeclarationDefaults);
            }
            catch (Exception ex)
            {
                // Unlike the fetch methods, this logs the whole exception object rather than just
                // its message.
                Logger.Error(x => x.Message("Failed to update CDS CRM Declaration default record for CRM Account ID [{0}] due to [{1}]", cdsDeclarationDefaults.AccountId,ex));
                throw;
            }

        }

        public void UpdateCdsCfspWarehouseDefaults(CdsCfspWarehouseDefaultPoco cdsCfspWarehouseDefauls)
        {
            Logger.Debug(x => x.Message("Updating CDS CRM CFSP Warehousing default record for CRM Account ID [{0}]", cdsCfspWarehouseDefauls.AccountId));
            try
            {
                // Like the declaration update, this relies on the mapped primary key already being
                // set on the object.
                m_Database.Update(cdsCfspWarehouseDefauls);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to update CDS CRM CFSP Warehousing default record for CRM Account ID [{0}] due to [{1}]", cdsCfspWarehouseDefauls.AccountId, ex));
                throw;
            }

        }

        public void InsertCdsAdditionalInformation(CdsAdditionalInformationPoco cdsAdditionalInformationDefaults)
        {
           
            Logger.Debug(x => x.Message("Creating new CDS CRM Additional Information default record with Code [{0}] for CRM Account ID [{1}]", cdsAdditionalInformationDefaults.Code, cdsAdditionalInformationDefaults.AccountId));
            try
            {
                // The key is assigned on the caller's object, so the caller can read the new id
                // after the call. Any id already on the object is replaced, so inserting the same
                // object twice gives two rows with different ids.
                cdsAdditionalInformationDefaults.CdsAdditionalInformationId = Guid.NewGuid();
                m_Database.Insert(cdsAdditionalInformationDefaults);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to create CDS CRM Additional Information default record with Code [{0}] for CRM Account ID [{1}] due to [{2}]", cdsAdditionalInformationDefaults.Code, cdsAdditionalInformationDefaults.AccountId,ex.Message));
                throw;
            }
        }

        public void InsertCdsDocumentCertificateRefenceDefaults(CdsDocumentCertificateAuthorisationAdditionalReferencePoco cdsDocumentCertificateReferenceDefaults)
        {

            Logger.Debug(x => x.Message("Creating new CDS CRM Document Certificate Authorisation Additional Reference default record with Type [{0}] for CRM Account ID [{1}]", cdsDocumentCertificateReferenceDefaults.Type, cdsDocumentCertificateReferenceDefaults.AccountId));
            try
            {
                // A fresh key on every call, the same as the additional-information insert, so
                // repeated inserts of one object do not reuse an id.
                cdsDocumentCertificateReferenceDefaults.CdsDocumentCertificateAuthorisationAdditionalReferenceId = Guid.NewGuid();
                m_Database.Insert(cdsDocumentCertificateReferenceDefaults);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to create CDS CRM  Document Certificate Authorisation Additional Reference default record with Code [{0}] for CRM Account ID [{1}] due to [{2}]", cdsDocumentCertificateReferenceDefaults.Type, cdsDocumentCertificateReferenceDefaults.AccountId, ex.Message));
                throw;
            }
        }

        public void InsertCdsDeclarationDefaults(CdsDeclarationDefaultPoco cdsDeclarationDefaults)
        {
           
            Logger.Debug(x => x.Message("Creating new CDS CRM Declaration default record for CRM Account ID [{0}]", cdsDeclarationDefaults.AccountId));
            try
            {
                // The new key is written to CrmDeclarationDefaultId before Insert, and the
                // caller's object keeps it afterwards.
                cdsDeclarationDefaults.CrmDeclarationDefaultId = Guid.NewGuid();
                m_Database.Insert(cdsDeclarationDefaults);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to create CDS CRM  Declaration default record for CRM Account ID [{0}] due to [{1}]", cdsDeclarationDefaults.AccountId, ex.Message));
                throw;
            }
        }

        public void InsertCdsCfspWarehouseDefaults(CdsCfspWarehouseDefaultPoco cdsCfspWarehouseDefauls)
        {

            Logger.Debug(x => x.Message("Creating new CDS CRM CFSP Warehousing default record for CRM Account ID [{0}]", cdsCfspWarehouseDefauls.AccountId));
            try
            {
                // Same key-stamping as the other inserts. The new id stays on
                // cdsCfspWarehouseDefauls after Insert returns.
                cdsCfspWarehouseDefauls.CrmCfspWarehouseDefaultId = Guid.NewGuid();
                m_Database.Insert(cdsCfspWarehouseDefauls);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to create CDS CRM CFSP Warehousing default record for CRM Account ID [{0}] due to [{1}]", cdsCfspWarehouseDefauls.AccountId, ex.Message));
                throw;
            }
        }

        public IList<ChiefDeclarationSubdivisionTypePoco> GetChiefDeclarationSubdivisions()
        {
            Logger.Debug(x => x.Message("About to fetch CHIEF Declaration SubDivision types"));

            try
            {
                // Only two columns are selected, so any other properties on the poco keep their
                // default values.
                return m_Database.Fetch<ChiefDeclarationSubdivisionTypePoco>("SELECT [SubDivisionID],[SubDivision] FROM [Declaration].[SubDivision]");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch CHIEF Declaration SubDivision types due to [{0}]", ex));
                throw;
            }
        }

        public IList<CdsDeclarationTypePoco> GetCdsDeclarationTypes()
        {
            Logger.Debug(x => x.Message("About to fetch CDS Declaration types"));

            try
            {
                // Loads the full set of CDS declaration type codes with their IDs, again as two
                // columns only.
                return m_Database.Fetch<CdsDeclarationTypePoco>("SELECT [DeclarationTypeID],[Code] FROM [Cds].[CdsDeclarationType]");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch CDS Declaration types due to [{0}]", ex));
                throw;
            }
        }

        public IList<CustomsWarehouseAuthorisationPoco> GetCustomsWarehouseAuthorisations()
        {
            Logger.Debug(x => x.Message("About to fetch Customs Warehouse Authorisations"));

            try
            {
                // Returns every warehouse authorisation. Sites are loaded separately below and can
                // be matched to these through their AuthorisationID column.
                return m_Database.Fetch<CustomsWarehouseAuthorisationPoco>("SELECT [AuthorisationID],[WarehouseAuthorisation],[WarehouseName] FROM [CustomsWarehouse].[Authorisation]");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch Customs Warehouse Authorisations due to [{0}]", ex));
                throw;
            }
        }

        public IList<CustomsWarehouseSitePoco> GetCustomsWarehouseSites()
        {
            Logger.Debug(x => x.Message("About to fetch Customs Warehouse Sites"));

            try
            {
                // Every site row carries its AuthorisationID, which is the link back to the
                // authorisations read above.
                return m_Database.Fetch<CustomsWarehouseSitePoco>("SELECT [SiteID],[AuthorisationID],[ShortCode],[Name] FROM [CustomsWarehouse].[Site]");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch Customs Warehouse Sites due to [{0}]", ex));
                throw;
            }
        }

        public IList<CdsValidAiCodePoco> GetCdsValidAiCodes()
        {
            Logger.Debug(x => x.Message("About to fetch valid CDS Additional Information codes"));

            try
            {
                // Loads the list of valid CDS additional-information codes with their IDs.
                return m_Database.Fetch<CdsValidAiCodePoco>("SELECT [AiStatementCodeID],[Code] FROM [Cds].[CdsAiStatementCode]");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch valid CDS Additional Information codes due to [{0}]", ex));
                throw;
            }
        }

        public string GetChiefAiStatementCode(Guid chiefAiSatementCodeId)
        {
            Logger.Debug(x => x.Message("About to fetch Chief AI Statement Code for AI Satetement Code ID [{0}] ", chiefAiSatementCodeId));
            try
            {
                // Returns the Code text for one ID, or null when no row has that ID.
                return m_Database.FirstOrDefault<string>("SELECT [Code] FROM [Declaration].[AIStatementCode] WHERE [AIStatementCodeID] = @0", chiefAiSatementCodeId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch Chief AI Statement Code due to [{0}]", ex));
                throw;
            }

        }

        public IList<CdsValidDocumentCodePoco> GetCdsValidDocumentCodes()
        {
            Logger.Debug(x => x.Message("About to fetch valid CDS Document Codes"));

            try
            {
                // Loads every valid CDS document code with its ID.
                return m_Database.Fetch<CdsValidDocumentCodePoco>("SELECT [DocumentCodeID],[Code] FROM [Cds].[CdsDocumentCode]");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch valid CDS Document Codes due to [{0}]", ex));
                throw;
            }
        }

        public IList<CdsValidDocumentStatusPoco> GetCdsValidDocumentStatusPocos(string cdsValidDocumentType)
        {
            Logger.Debug(x => x.Message("About to fetch valid CDS Document Status information for CDS Document Type[{0}]", cdsValidDocumentType));

            try
            {
                // Goes from a document code to its allowed statuses through the link table. For
                // example, a code string linked to three status rows returns three objects, each
                // with DocumentType set to that code, and a code with no links returns an empty
                // list. WITH(NOLOCK) on the status table lets SQL Server read it without taking
                // shared locks, so the read can see uncommitted changes.
                return m_Database.Fetch<CdsValidDocumentStatusPoco>(
                    @"SELECT [DS].[DocumentStatusID] as DocumentStatusID,[DC].[Code] as [DocumentType],[DS].[Code],[DS].[Description]FROM[Cds].[CdsDocumentStatus][DS] WITH(NOLOCK)INNER JOIN[Cds].[CdsAllowedDocumentStatus][LINK] ON[LINK].[DocumentStatusID] = [DS].[DocumentStatusID]INNER JOIN[Cds].[CdsDocumentCode][DC] ON[DC].[DocumentCodeID] = [LINK].[DocumentCodeID]WHERE DC.Code = @0"
                    ,
                    cdsValidDocumentType);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch valid CDS Document Status information due to [{0}]", ex));
                throw;
            }
        }

        public string GetChiefDocumentCode(Guid chiefDocumentCodeId)
        {
            Logger.Debug(x => x.Message("About to fetch Chief Document Code for Document Code ID [{0}] ", chiefDocumentCodeId));
            try
            {
                // Returns null when no document code has the given ID.
                return m_Database.FirstOrDefault<string>("SELECT [Code] FROM [Declaration].[DocumentCode] WHERE [DocumentCodeID] = @0", chiefDocumentCodeId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch Chief Document Code due to [{0}]", ex));
                throw;
            }
        }

        public string GetChiefDocumentStatus(Guid chiefDocumentStatusId)
        {
            // An empty Guid returns string.Empty straight away, with no log entry and no query. A
            // non-empty ID that matches no row returns null from FirstOrDefault instead, so
            // callers can get either value for "no status".
            if (chiefDocumentStatusId == Guid.Empty) return string.Empty;

            Logger.Debug(x => x.Message("About to fetch Chief Document Status for Document Status ID [{0}] ", chiefDocumentStatusId));
            try
            {
                // The lookup runs only for non-empty IDs, after the guard above has already
                // handled Guid.Empty.
                return m_Database.FirstOrDefault<string>("SELECT [Code] FROM [Declaration].[DocumentStatus] WHERE [DocumentStatusID] = @0", chiefDocumentStatusId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to fetch Chief Document Status due to [{0}]", ex));
                throw;
            }
        }
    }
}
