/*
 * Copies per-account defaults from the CHIEF CRM records into the CDS tables through an
 * IDataProvider, filling in only what is missing. The constructor loads the account default rows
 * and every reference list once. StartMappingProcess then runs three passes: declaration and CFSP
 * warehouse defaults per account row, then AI statement defaults grouped by account, then
 * produced-document defaults grouped by account. Each pass reads the account's current CDS data
 * and does one of three things: fills that record's empty fields, inserts a new record, or skips
 * rows whose code is already present or not valid in CDS. Code and status lookups by id go through
 * per-instance caches, so each id reaches the provider at most once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Contracts;
using CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Impl
{
    /// <summary>
    /// Instance state is never reset by the shown code, so the reference lists and caches keep what
    /// the provider returned at construction and at first lookup.
    /// </summary>
    public class CrmToCdsDefaultsMapper : ICrmToCdsDefaultsMapper
    {
        /// <summary>
        /// The reference lists below are loaded once in the constructor and only searched
        /// afterwards. A change to the underlying data after construction is not seen by this
        /// instance.
        /// </summary>
        private readonly IList<ChiefDeclarationSubdivisionTypePoco> m_ChiefDeclarationSubdivisions;
        private readonly IList<CdsDeclarationTypePoco> m_CdsDeclarationTypes;
        private readonly IList<CustomsWarehouseSitePoco> m_CustomsWarehouseSites;
        private readonly IList<CustomsWarehouseAuthorisationPoco> m_CustomsWarehouseAuthorisations;
        private readonly IList<CdsValidAiCodePoco> m_CdsValidAiCodes;
        private readonly IList<CdsValidDocumentCodePoco> m_CdsValidDocumentCodes;
        private readonly IDataProvider m_DataProvider;
        /// <summary>
        /// These caches map a CHIEF id to its code or status text. They are filled on first lookup
        /// and never cleared, and a null result from the provider is cached too, so that id is not
        /// queried again.
        /// </summary>
        private readonly IDictionary<Guid, string> m_CachedChiefAiStatementCodes = new Dictionary<Guid, string>();
        private readonly IDictionary<Guid, string> m_CachedChiefDocumentCodes = new Dictionary<Guid, string>();
        private readonly IDictionary<Guid, string> m_CachedChiefDocumentStatuses = new Dictionary<Guid, string>();
        /// <summary>
        /// Source rows for the declaration and CFSP pass. Each row is handled on its own, keyed by
        /// its AccountId.
        /// </summary>
        private readonly IList<CrmDeclarationDefaultPoco> m_ChiefCrmDeclarationDefaultPocos;

        /// <summary>
        /// Creates its own DataProvider and pulls every list up front, so all reference reads
        /// happen here and a failing read makes construction fail.
        /// </summary>
        public CrmToCdsDefaultsMapper()
        {
            m_DataProvider = new DataProvider();

            m_ChiefCrmDeclarationDefaultPocos = m_DataProvider.GetChiefCrmDeclarationDefaults();
            m_ChiefDeclarationSubdivisions = m_DataProvider.GetChiefDeclarationSubdivisions();
            m_CdsDeclarationTypes = m_DataProvider.GetCdsDeclarationTypes();
            m_CustomsWarehouseAuthorisations = m_DataProvider.GetCustomsWarehouseAuthorisations();
            m_CustomsWarehouseSites = m_DataProvider.GetCustomsWarehouseSites();
            m_CdsValidAiCodes = m_DataProvider.GetCdsValidAiCodes();
            m_CdsValidDocumentCodes = m_DataProvider.GetCdsValidDocumentCodes();
        }

        /// <summary>
        /// The three passes run in this fixed order. Each one writes through the provider record by
        /// record as it goes rather than collecting results first.
        /// </summary>
        public void StartMappingProcess()
        {
            ProcessDeclarationAndCfspDefaults();
            ProcessAiStatementDefaults();
            ProcessProducedDocumentsDefaults();
        }

        /// <summary>
        /// For each CRM row the declaration record is handled before the CFSP warehouse record, and
        /// both are keyed on the row's AccountId.
        /// </summary>
        private void ProcessDeclarationAndCfspDefaults()
        {
            foreach (var chiefDeclarationDefaultPoco in m_ChiefCrmDeclarationDefaultPocos)
            {
                ProcessDeclarationDefaults(chiefDeclarationDefaultPoco);

                ProcessCfspDefaults(chiefDeclarationDefaultPoco);
            }
        }

        /// <summary>
        /// Looks up the CDS declaration default for the account. When one exists, its blank fields
        /// are filled and it is written back with an update; otherwise a full record is built from
        /// the CRM row and inserted.
        /// </summary>
        private void ProcessDeclarationDefaults(CrmDeclarationDefaultPoco chiefDeclarationDefaultPoco)
        {
            var existingCdsDeclarationDefaults = m_DataProvider.GetCdsDeclarationDefaultDetails(chiefDeclarationDefaultPoco.AccountId);

            if (existingCdsDeclarationDefaults != null)
            {
                UpdateExistingCdsDeclarationDefaults(chiefDeclarationDefaultPoco, existingCdsDeclarationDefaults);
                m_DataProvider.UpdateCdsDeclarationDefaults(existingCdsDeclarationDefaults);
            }
            else
            {
                var cdsDeclarationDefaultPoco = MapChiefToCdsDeclarationDefaults(chiefDeclarationDefaultPoco);

                m_DataProvider.InsertCdsDeclarationDefaults(cdsDeclarationDefaultPoco);
            }
        }

        /// <summary>
        /// Fills only fields that are still empty (a null or empty deferment number, null ids), so
        /// values already set in CDS always win. IsDeclarant and the two EORI flags are left as
        /// they are on update.
        /// </summary>
        private void UpdateExistingCdsDeclarationDefaults(CrmDeclarationDefaultPoco chiefDeclarationDefaultPoco,
                                                          CdsDeclarationDefaultPoco existingCdsDefaults)
        {
            if (string.IsNullOrEmpty(existingCdsDefaults.DefermentNumber))
                existingCdsDefaults.DefermentNumber = chiefDeclarationDefaultPoco.DefermentNumber;

            if (!existingCdsDefaults.CountryId.HasValue)
                existingCdsDefaults.CountryId = chiefDeclarationDefaultPoco.DefaultCountryId;

            // The CRM subdivision id is translated to a CDS declaration type id. If the
            // translation finds no match, the field stays null.
            if (!existingCdsDefaults.NonInventoryLinkedDeclarationTypeId.HasValue)
                existingCdsDefaults.NonInventoryLinkedDeclarationTypeId =
                    GetCdsDeclarationTypeMatchingChiefSubDivision(chiefDeclarationDefaultPoco
                       .DefaultNonInventoryLinkedSubDivisionId);

            if (!existingCdsDefaults.InventoryLinkedOceanDeclarationTypeId.HasValue)
                existingCdsDefaults.InventoryLinkedOceanDeclarationTypeId =
                    GetCdsDeclarationTypeMatchingChiefSubDivision(chiefDeclarationDefaultPoco
                       .DefaultInventoryLinkedOceanSubDivisionId);
        }

        /// <summary>
        /// Builds a new CDS declaration default from a CRM row. A null IsPrimaryDeclarant becomes
        /// false, while the deferment number, country and EORI flags are copied as given.
        /// </summary>
        private CdsDeclarationDefaultPoco MapChiefToCdsDeclarationDefaults(CrmDeclarationDefaultPoco
                                                                                       chiefCrmDeclarationDefaultPoco)
        {
            var cdsDeclarationDefaultPoco = new CdsDeclarationDefaultPoco
                                            {
                                                AccountId    = chiefCrmDeclarationDefaultPoco.AccountId,
                                                IsDeclarant =
                                                    chiefCrmDeclarationDefaultPoco.IsPrimaryDeclarant.HasValue
                                                        ? chiefCrmDeclarationDefaultPoco.IsPrimaryDeclarant.Value
                                                        : false,
                                                DefermentNumber = chiefCrmDeclarationDefaultPoco.DefermentNumber,
                                                CountryId       = chiefCrmDeclarationDefaultPoco.DefaultCountryId,
                                                UseEoriOnImportDeclaration =
                                                    chiefCrmDeclarationDefaultPoco.UseEoriOnImportDeclarations,
                                                UseEoriOnExportDeclaration =
                                                    chiefCrmDeclarationDefaultPoco.UseEoriOnExportDeclarations
                                            };

            // A null subdivision id leaves the declaration type unset, and so does an id that
            // matches nothing.
            if (chiefCrmDeclarationDefaultPoco.DefaultNonInventoryLinkedSubDivisionId != null)
                cdsDeclarationDefaultPoco.NonInventoryLinkedDeclarationTypeId =
                    GetCdsDeclarationTypeMatchingChiefSubDivision(chiefCrmDeclarationDefaultPoco
                       .DefaultNonInventoryLinkedSubDivisionId.Value);

            if (chiefCrmDeclarationDefaultPoco.DefaultInventoryLinkedOceanSubDivisionId != null)
                cdsDeclarationDefaultPoco.InventoryLinkedOceanDeclarationTypeId =
                    GetCdsDeclarationTypeMatchingChiefSubDivision(chiefCrmDeclarationDefaultPoco
                       .DefaultInventoryLinkedOceanSubDivisionId.Value);

            return cdsDeclarationDefaultPoco;
        }

        /// <summary>
        /// Translates in two steps through the in-memory lists: the subdivision id gives the
        /// subdivision's text, and that text gives the CDS declaration type with the same Code. For
        /// example, if the id's subdivision has SubDivision "H1", the result is the
        /// DeclarationTypeId of the type whose Code is "H1". A null input, no matching subdivision
        /// or no matching type each give null, and on duplicates the first list entry wins.
        /// </summary>
        private Guid? GetCdsDeclarationTypeMatchingChiefSubDivision(Guid? chiefSubDivisionId)
        {
            if (!chiefSubDivisionId.HasValue)
                return null;

            var matchingChiefSubDivision =
                m_ChiefDeclarationSubdivisions.FirstOrDefault(chiefSubDiv => chiefSubDiv.SubDivisionId ==
                                                                             chiefSubDivisionId);

            if (matchingChiefSubDivision == null)
                return null;

            return m_CdsDeclarationTypes.FirstOrDefault(x => x.Code == matchingChiefSubDivision.SubDivision)
                  ?.DeclarationTypeId;
        }

        /// <summary>
        /// Handles the CFSP warehouse record for one CRM row. It inserts a record or fills blanks
        /// like the declaration path, but only when the row carries CFSP data.
        /// </summary>
        private void ProcessCfspDefaults(CrmDeclarationDefaultPoco chiefDeclarationDefaultPoco)
        {
            // The existing record is read before the skip check below, so the read happens even
            // for rows that are then skipped.
            var existingCdsCfspWarehouseDefaults =
                m_DataProvider.GetCdsCfspWarehouseDefaultDetails(chiefDeclarationDefaultPoco.AccountId);

            // Skips the account when the row has no CFSP flag, no primary CFSP declarant flag, no
            // supplementary-declaration setting, no ISD badge and no warehouse identity or site. A
            // removal customer id on its own does not cause a write.
            if (!chiefDeclarationDefaultPoco.CfspAuthorised &&
                !chiefDeclarationDefaultPoco.IsPrimaryCfspDeclarant &&
                chiefDeclarationDefaultPoco.RequiresSupplementaryDeclarations == null &&
                chiefDeclarationDefaultPoco.DefaultIsdBadgeId == null &&
                string.IsNullOrEmpty(chiefDeclarationDefaultPoco.DefaultWarehouseIdentity) &&
                string.IsNullOrEmpty(chiefDeclarationDefaultPoco.DefaultWarehouseSite))
                return;

            // An existing record gets only its empty fields filled and is then updated; otherwise
            // a new record is mapped and inserted.
            if (existingCdsCfspWarehouseDefaults != null)
            {
                UpdateExisitingCdsCfspWarehouseDefaults(chiefDeclarationDefaultPoco,
                                                        existingCdsCfspWarehouseDefaults);
                m_DataProvider.UpdateCdsCfspWarehouseDefaults(existingCdsCfspWarehouseDefaults);
            }
            else
            {
                var cdsCfspDefaults = MapChiefToCdsCfspWarehouseDefaults(chiefDeclarationDefaultPoco);

                m_DataProvider.InsertCdsCfspWarehouseDefaults(cdsCfspDefaults);
            }
        }

        /// <summary>
        /// Fills only null ids on the existing record, leaving IsCfspTrader and
        /// RequiresSupplementaryDeclarations unchanged. Warehouse identity and site are resolved
        /// from their CRM text through the reference lists and stay null when no entry matches.
        /// </summary>
        private void UpdateExisitingCdsCfspWarehouseDefaults(CrmDeclarationDefaultPoco chiefDeclarationDefaultPoco,
                                                             CdsCfspWarehouseDefaultPoco
                                                                 existingCdsCfspWarehouseDefaults)
        {
            if (!existingCdsCfspWarehouseDefaults.SupplementaryBadgeId.HasValue)
                existingCdsCfspWarehouseDefaults.SupplementaryBadgeId = chiefDeclarationDefaultPoco.DefaultIsdBadgeId;

            if (!existingCdsCfspWarehouseDefaults.WarehouseIdentityId.HasValue)
                existingCdsCfspWarehouseDefaults.WarehouseIdentityId =
                    GetCdsCfspWarehouseIdentityId(chiefDeclarationDefaultPoco.DefaultWarehouseIdentity);

            if (!existingCdsCfspWarehouseDefaults.WarehouseSiteId.HasValue)
                existingCdsCfspWarehouseDefaults.WarehouseSiteId =
                    GetCdsCfspWarehouseSiteId(chiefDeclarationDefaultPoco.DefaultWarehouseSite);

            if (!existingCdsCfspWarehouseDefaults.RemovalCustomerId.HasValue)
                existingCdsCfspWarehouseDefaults.RemovalCustomerId =
                    chiefDeclarationDefaultPoco.DefaultRemovalCustomerId;
        }

        /// <summary>
        /// Builds a new CDS CFSP record, turning a null RequiresSupplementaryDeclarations into
        /// false. The warehouse ids start as null and are resolved only when the CRM text is
        /// non-empty, so an empty identity or site never triggers a lookup.
        /// </summary>
        private CdsCfspWarehouseDefaultPoco MapChiefToCdsCfspWarehouseDefaults(CrmDeclarationDefaultPoco
                                                                                   chiefCrmDeclarationDefaultPoco)
        {
            var cdsCfspWarehouseDefaultPoco = new CdsCfspWarehouseDefaultPoco
                                              {
                                                  AccountId    = chiefCrmDeclarationDefaultPoco.AccountId,
                                                  IsCfspTrader = chiefCrmDeclarationDefaultPoco.CfspAuthorised,
                                                  RequiresSupplementaryDeclarations =
                                                      chiefCrmDeclarationDefaultPoco.RequiresSupplementaryDeclarations
                                                                                    .HasValue
                                                          ? chiefCrmDeclarationDefaultPoco
                                                             .RequiresSupplementaryDeclarations.Value
                                                          : false,
                                                  SupplementaryBadgeId = chiefCrmDeclarationDefaultPoco
                                                     .DefaultIsdBadgeId,
                                                  WarehouseIdentityId = null,
                                                  WarehouseSiteId     = null,
                                                  RemovalCustomerId = chiefCrmDeclarationDefaultPoco
                                                     .DefaultRemovalCustomerId
                                              };

            if (!string.IsNullOrEmpty(chiefCrmDeclarationDefaultPoco.DefaultWarehouseIdentity))
                cdsCfspWarehouseDefaultPoco.WarehouseIdentityId =
                    GetCdsCfspWarehouseIdentityId(chiefCrmDeclarationDefaultPoco.DefaultWarehouseIdentity);

            if (!string.IsNullOrEmpty(chiefCrmDeclarationDefaultPoco.DefaultWarehouseSite))
                cdsCfspWarehouseDefaultPoco.WarehouseSiteId =
                    GetCdsCfspWarehouseSiteId(chiefCrmDeclarationDefaultPoco.DefaultWarehouseSite);

            return cdsCfspWarehouseDefaultPoco;
        }

        /// <summary>
        /// Finds the warehouse authorisation whose WarehouseAuthorisation text equals the CRM
        /// identity by case-sensitive ordinal string equality. Returns the first match's
        /// AuthorisationId, or null when none matches.
        /// </summary>
        private Guid? GetCdsCfspWarehouseIdentityId(string chiefWarehouseIdentity)
        {
            return m_CustomsWarehouseAuthorisations.FirstOrDefault(x =>
                                                                       x.WarehouseAuthorisation ==
                                                                       chiefWarehouseIdentity)
                                                  ?.AuthorisationId;
        }

        /// <summary>
        /// Same exact-match lookup against warehouse sites by ShortCode, returning the first
        /// match's SiteId or null.
        /// </summary>
        private Guid? GetCdsCfspWarehouseSiteId(string defaultWarehouseSite)
        {
            return m_CustomsWarehouseSites.FirstOrDefault(x => x.ShortCode == defaultWarehouseSite)?.SiteId;
        }

        /// <summary>
        /// Works through AI statement defaults one account group at a time, so each account's
        /// existing CDS entries are read once per group rather than once per statement.
        /// </summary>
        private void ProcessAiStatementDefaults()
        {
            foreach (var keyValuePair in GroupChiefAiStatementDefaultsByCrmAccount())
                EvaluateChiefCrmAiStatementDefaultsForMappingToCds(keyValuePair);
        }

        /// <summary>
        /// Reads all CRM AI statement defaults and buckets them by AccountId. Within a bucket, rows
        /// keep the order the provider returned them in.
        /// </summary>
        private IDictionary<Guid, IList<CrmAiStatementPoco>> GroupChiefAiStatementDefaultsByCrmAccount()
        {
            var chiefCrmAiStatementDefaultPocos = m_DataProvider.GetChiefCrmAiStatementDefaults();
            var groupedAiStatementDefaults      = new Dictionary<Guid, IList<CrmAiStatementPoco>>();

            foreach (var chiefCrmAiStatement in chiefCrmAiStatementDefaultPocos)
            {
                IList<CrmAiStatementPoco> aiStatementGroup;

                // The first row for an account creates and registers its list; later rows for that
                // account append to the same list instance held in the dictionary.
                if (!groupedAiStatementDefaults.TryGetValue(chiefCrmAiStatement.AccountId, out aiStatementGroup))
                {
                    aiStatementGroup = new List<CrmAiStatementPoco>();
                    groupedAiStatementDefaults.Add(chiefCrmAiStatement.AccountId, aiStatementGroup);
                }

                aiStatementGroup.Add(chiefCrmAiStatement);
            }

            return groupedAiStatementDefaults;
        }

        /// <summary>
        /// For each statement in the group, inserts a CDS additional-information default unless the
        /// code is already present for the account or missing from the CDS valid code list.
        /// </summary>
        private void EvaluateChiefCrmAiStatementDefaultsForMappingToCds(KeyValuePair
                                                                            <Guid, IList<CrmAiStatementPoco>
                                                                            > keyValuePair)
        {
            var crmAccountId = keyValuePair.Key;

            // Read once before the loop and not read again after inserts made within this group.
            var existingCdsAiDefaults = m_DataProvider.GetCdsAdditionalInformationDefaultDetails(crmAccountId);

            foreach (var chiefAiStatementDefault in keyValuePair.Value)
            {
                var chiefAiStatementCode = GetChiefAiStatementCode(chiefAiStatementDefault.AiStatementCodeId);

                // The comparison uses the code exactly as returned by the lookup, before the
                // upper-casing applied when the record is built, with ordinal string equality.
                if (existingCdsAiDefaults.Select(x => x.Code).Contains(chiefAiStatementCode))
                    continue;

                // Codes absent from the CDS valid code list are dropped with no record of the
                // skip.
                if (!m_CdsValidAiCodes.Select(x => x.Code).Contains(chiefAiStatementCode))
                    continue;

                var cdsAiDefault = MapChiefToCdsAiStatementDefault(chiefAiStatementDefault);
                m_DataProvider.InsertCdsAdditionalInformation(cdsAiDefault);
            }
        }

        /// <summary>
        /// Returns the cached code for the id, or fetches it from the provider and caches it. The
        /// mapping step calls this again for the same id and is then served from the cache.
        /// </summary>
        private string GetChiefAiStatementCode(Guid chiefAiStatementCodeId)
        {
            if (m_CachedChiefAiStatementCodes.TryGetValue(chiefAiStatementCodeId, out var aiStatementCode))
                return aiStatementCode;

            var aiStatementCodeFromDb = m_DataProvider.GetChiefAiStatementCode(chiefAiStatementCodeId);
            m_CachedChiefAiStatementCodes.Add(chiefAiStatementCodeId, aiStatementCodeFromDb);

            return aiStatementCodeFromDb;
        }

        /// <summary>
        /// Upper-cases both code and description. A null or empty description becomes a fixed text
        /// in Description, while RecordDescription keeps null as null. The CPC code is split after
        /// its fourth character: "4000C07" gives ProcedureCode "4000" and AdditionalProcedureCode1
        /// "C07".
        /// </summary>
        private CdsAdditionalInformationPoco MapChiefToCdsAiStatementDefault(CrmAiStatementPoco
                                                                                 chiefCrmAiStatementDefault)
        {
            return new CdsAdditionalInformationPoco
                   {
                       AccountId = chiefCrmAiStatementDefault.AccountId,
                       Code =
                           GetChiefAiStatementCode(chiefCrmAiStatementDefault.AiStatementCodeId)
                              .ToUpper(),
                       Description =
                           string.IsNullOrEmpty(chiefCrmAiStatementDefault.Description)
                               ? "Mapped from CHIEF CRM Defaults"
                               : chiefCrmAiStatementDefault.Description
                                                           .ToUpper(),
                       RecordDescription   = chiefCrmAiStatementDefault.Description?.ToUpper(),
                       AutoInsertIntoDeclaration = chiefCrmAiStatementDefault.AutomaticAddToDeclaration,
                       ProcedureCode             = chiefCrmAiStatementDefault.CpcCode.Trim().Substring(0, 4),
                       AdditionalProcedureCode1  = chiefCrmAiStatementDefault.CpcCode.Substring(4)
                   };
        }

        /// <summary>
        /// Same grouped approach as the AI statements, applied to produced-document defaults.
        /// </summary>
        private void ProcessProducedDocumentsDefaults()
        {
            foreach (var keyValuePair in GroupChiefDocumentsByCrmAccount())
                EvaluateChiefCrmDocumentDefaultsForMappingToCds(keyValuePair);
        }

        /// <summary>
        /// Buckets all CRM document defaults by AccountId, keeping provider order inside each
        /// bucket.
        /// </summary>
        private IDictionary<Guid, IList<CrmDocumentPoco>> GroupChiefDocumentsByCrmAccount()
        {
            var chiefCrmDocumentDefaultPocos = m_DataProvider.GetChiefCrmDocumentDefaults();
            var groupedDocumentDefaults      = new Dictionary<Guid, IList<CrmDocumentPoco>>();

            foreach (var chiefCrmDocumentDefault in chiefCrmDocumentDefaultPocos)
            {
                IList<CrmDocumentPoco> documentGroup;

                if (!groupedDocumentDefaults.TryGetValue(chiefCrmDocumentDefault.AccountId, out documentGroup))
                {
                    documentGroup = new List<CrmDocumentPoco>();
                    groupedDocumentDefaults.Add(chiefCrmDocumentDefault.AccountId, documentGroup);
                }

                documentGroup.Add(chiefCrmDocumentDefault);
            }

            return groupedDocumentDefaults;
        }

        /// <summary>
        /// For each CRM document in the group, inserts a CDS document/certificate default only if
        /// it passes three filters. Its code must not already be on the account, the code must be
        /// in the CDS valid document code list, and its status must be one of the valid statuses
        /// for that code.
        /// </summary>
        private void EvaluateChiefCrmDocumentDefaultsForMappingToCds(KeyValuePair
                                                                         <Guid, IList<CrmDocumentPoco>
                                                                         > keyValuePair)
        {
            var crmAccountId = keyValuePair.Key;

            // Existing entries are compared by their Type, which holds the document code, and are
            // read once per account.
            var existingCdsDocumentCertificateDefaults =
                m_DataProvider.GetCdsDocumentCertificateAuthorisationAdditionalReferenceDefaultDetails(crmAccountId);

            foreach (var chiefDocumentDefault in keyValuePair.Value)
            {
                var chiefDocumentCode   = GetChiefDocumentCode(chiefDocumentDefault.DocumentCodeId);
                var chiefDocumentStatus = GetChiefDocumentStatus(chiefDocumentDefault.DocumentStatusId.GetValueOrDefault());

                // Valid statuses are fetched from the provider for every document, before the skip
                // checks, and are not cached the way codes and statuses are.
                var cdsValidDocumentStatusPocos = m_DataProvider.GetCdsValidDocumentStatusPocos(chiefDocumentCode);

                if (existingCdsDocumentCertificateDefaults.Select(x => x.Type).Contains(chiefDocumentCode))
                    continue;

                if (!m_CdsValidDocumentCodes.Select(x => x.Code).Contains(chiefDocumentCode))
                    continue;

                // The status check compares the status text against the Code of each valid status
                // for this document code.
                if (!cdsValidDocumentStatusPocos.Select(y => y.Code).Contains(chiefDocumentStatus))
                    continue;

                var cdsDocumentCertificateRefenceDefault = MapChiefToCdsDocumentsCertificatesDefaults(chiefDocumentDefault);
                m_DataProvider.InsertCdsDocumentCertificateRefenceDefaults(cdsDocumentCertificateRefenceDefault);
            }
        }

        /// <summary>
        /// Cached id-to-code lookup, same pattern as GetChiefAiStatementCode. The second call from
        /// the mapping step is served from the cache.
        /// </summary>
        private string GetChiefDocumentCode(Guid chiefDocumentCodeId)
        {
            if (m_CachedChiefDocumentCodes.TryGetValue(chiefDocumentCodeId, out var documentCode))
                return documentCode;

            var documentCodeFromDb = m_DataProvider.GetChiefDocumentCode(chiefDocumentCodeId);
            m_CachedChiefDocumentCodes.Add(chiefDocumentCodeId, documentCodeFromDb);

            return documentCodeFromDb;
        }

        /// <summary>
        /// Cached id-to-status lookup with the same fill-on-miss behaviour.
        /// </summary>
        private string GetChiefDocumentStatus(Guid chiefDocumenStatusId)
        {
            if (m_CachedChiefDocumentStatuses.TryGetValue(chiefDocumenStatusId, out var chiefDocumenStatus))
                return chiefDocumenStatus;

            var documentStatusFromDb = m_DataProvider.GetChiefDocumentStatus(chiefDocumenStatusId);
            m_CachedChiefDocumentStatuses.Add(chiefDocumenStatusId, documentStatusFromDb);

            return documentStatusFromDb;
        }

        /// <summary>
        /// Builds the CDS document record from a CRM document, resolving type and status again
        /// through the caches.
        /// </summary>
        private CdsDocumentCertificateAuthorisationAdditionalReferencePoco MapChiefToCdsDocumentsCertificatesDefaults(CrmDocumentPoco chiefCrmDocumentDefault)
        {
            // Shared fallback used for both Description and Reference when the CRM value is null
            // or empty.
            var descriptionAndReferenceDefault = "Mapped from CHIEF CRM defaults";

            var cdsDocumentCertificateAuthorisationAdditionalReferencePoco =
                new CdsDocumentCertificateAuthorisationAdditionalReferencePoco
                {
                    AccountId = chiefCrmDocumentDefault.AccountId,
                    Type      = GetChiefDocumentCode(chiefCrmDocumentDefault.DocumentCodeId),
                    Status    = GetChiefDocumentStatus(chiefCrmDocumentDefault.DocumentStatusId.GetValueOrDefault())
                };

            // A non-empty description is upper-cased; otherwise the fallback text is used.
            cdsDocumentCertificateAuthorisationAdditionalReferencePoco.Description =
                string.IsNullOrEmpty(chiefCrmDocumentDefault.Description)
                    ? descriptionAndReferenceDefault
                    : chiefCrmDocumentDefault.Description.ToUpper();

            // Reference follows the same rule: upper-cased when present, fallback text when null
            // or empty.
            cdsDocumentCertificateAuthorisationAdditionalReferencePoco.Reference =
                string.IsNullOrEmpty(chiefCrmDocumentDefault.Reference)
                    ? descriptionAndReferenceDefault
                    : chiefCrmDocumentDefault.Reference?.ToUpper();

            // Quantity stays null when the CRM value is null; otherwise it is converted to
            // decimal.
            cdsDocumentCertificateAuthorisationAdditionalReferencePoco.Quantity =
                chiefCrmDocumentDefault.Quantity != null
                    ? Convert.ToDecimal(chiefCrmDocumentDefault.Quantity.Value)
                    : (decimal?)null;

            // Reason and the auto-insert flag are copied unchanged.
            cdsDocumentCertificateAuthorisationAdditionalReferencePoco.Reason = chiefCrmDocumentDefault.Reason;
            cdsDocumentCertificateAuthorisationAdditionalReferencePoco.AutoInsertIntoDeclaration =
                chiefCrmDocumentDefault.AutomaticAddToDeclaration;

            // A null CPC code leaves both procedure fields null. Otherwise it is split after the
            // fourth character, so "4000C07" gives "4000" here and "C07" below.
            cdsDocumentCertificateAuthorisationAdditionalReferencePoco.ProcedureCode =
                chiefCrmDocumentDefault.CpcCode?.Substring(0, 4);

            cdsDocumentCertificateAuthorisationAdditionalReferencePoco.AdditionalProcedureCode1 =
                chiefCrmDocumentDefault.CpcCode?.Substring(4);

            return cdsDocumentCertificateAuthorisationAdditionalReferencePoco;
        }
    }
}
