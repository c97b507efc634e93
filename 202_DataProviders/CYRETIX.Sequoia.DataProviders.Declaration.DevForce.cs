/*
 * Reads declaration data through a persistence manager and copies it onto domain objects created
 * by m_DomainEntitiesProvider, as private helpers of the partial DeclarationDataProvider class.
 * Lookups start from a declaration id or a SAD header, and follow-up queries for parties, value
 * buildup, acceptance summary and the latest acceptance response reuse the header's own
 * persistence manager, so they run against the same manager as the header. Mapping methods first
 * copy same-named properties with InjectFrom and then assign by hand the properties whose names or
 * types differ, so the order of those steps decides which value wins. Two factory methods build
 * new managers whose transactional save settings differ only in isolation level, and nested
 * classes carry CPC reference data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// Declaration data provider
    /// </summary>
    public partial class DeclarationDataProvider : CYRETIX.Sequoia.DataProvider.Contracts.IDeclarationDataProviderDevForce
    {
        #region Private helper methods

        /// <summary>
        /// Queries the given manager for the declaration whose DeclarationID equals the id, so the
        /// result belongs to that caller's manager; callers check for both a null reference and a
        /// null entity before using it.
        /// </summary>
        private Declaration RetrieveDeclarationById(Guid declarationId, PersistenceManager manager)
        {
            m_Logger.Debug(x => x.Message("About to retrieve declaration details"));

            var query = new RdbQuery(typeof(Declaration));
            
            query.AddClause(DeclarationDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, declarationId);
            return manager.GetEntity<Declaration>(query);
        }

        /// <summary>
        /// Returns the mapped party of the requested type for a declaration, or null when either
        /// the declaration or a matching party is missing. The header is reached through the
        /// declaration, and its parties are then fetched with the header's own manager.
        /// </summary>
        private CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationParty GetDeclarationParty(Guid declarationId, PartyType partyType, PersistenceManager manager)
        {
            Declaration declaration = RetrieveDeclarationById(declarationId, manager);

            if (declaration == null || declaration.IsNullEntity)
                return null;

            SadHeader sadHeader = declaration.SadHeader;

            // When several parties of the header share the requested PartyType, only the first one
            // in the returned sequence is mapped and the rest are ignored.
            SadHeaderParty sadHeaderParty = GetSadHeaderPartiesBySadHeader(sadHeader).ToList().FirstOrDefault(x => x.Party.PartyType == partyType);
            if (sadHeaderParty != null && !sadHeaderParty.IsNullEntity)
                return GetDeclarationPartyDomain(sadHeaderParty);

            return null;
        }

        /// <summary>
        /// Fills an existing header domain object from a SAD header and appends the header's AI
        /// statements to it; nothing already in AiStatements is cleared, so a second call on the
        /// same object doubles the list.
        /// </summary>
        private void MapSadHeaderInformation(CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationHeader declarationHeader, SadHeader sadHeader)
        {
            m_Logger.Debug("About to map sadheader details to domain object");
            
            // InjectFrom copies only properties whose names and types match, so the hand-written
            // assignments below cover the ID-to-Id renames and the NetMass cast; they run after
            // the injection and therefore overwrite anything it set.
            declarationHeader.InjectFrom(sadHeader);

            declarationHeader.SadHeaderId = sadHeader.SadHeaderID;
            declarationHeader.DeclarantRepresentationId = sadHeader.DeclarantRepresentationID;

            declarationHeader.DestinationCountryId = sadHeader.DestinationCountryID;
            declarationHeader.DispatchCountryId = sadHeader.DispatchCountryID;
            declarationHeader.TransportCountryId = sadHeader.TransportCountryID;

            // The source property is named DeclartionUcrPartNumber, so the injection cannot match
            // it and it must be copied by hand.
            declarationHeader.DeclarationUcrPartNumber = sadHeader.DeclartionUcrPartNumber;
            declarationHeader.OfficeOfExitId = sadHeader.OfficeOfExitID;
            declarationHeader.InlandTransportModeId = sadHeader.InlandTransportModeID;
            declarationHeader.InvoiceAmountCurrencyId = sadHeader.InvoiceAmountCurrencyID;

            declarationHeader.NetMass = (decimal?)sadHeader.NetMass;

            declarationHeader.TransportModeAtBorderId = sadHeader.TransportModeAtBorderID;
            // The domain header's Id is the declaration's id, not the SAD header's own id, which
            // goes into SadHeaderId above.
            declarationHeader.Id = sadHeader.DeclarationID;

            // Without a declared warehouse site the WarehouseSiteId already on the domain object
            // is left unchanged rather than cleared.
            if (!sadHeader.DeclaredWarehouseSite.IsNullEntity)
                declarationHeader.WarehouseSiteId = sadHeader.DeclaredWarehouseSite.WarehouseSiteID;

            // Each statement becomes a new domain entity created by the provider; only its id, the
            // code text from the linked AIStatementCode and the free text are carried over.
            foreach (var aiStatement in sadHeader.AiStatements)
            {
                var domainAiStatement = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationAiStatement>();
                domainAiStatement.Id = aiStatement.AIStatementID;
                domainAiStatement.Code = aiStatement.AIStatementCode.Code;
                domainAiStatement.Text = aiStatement.Text;

                declarationHeader.AiStatements.Add(domainAiStatement);
            }
        }

        /// <summary>
        /// Adds value buildup figures to the same header object; when the header has no value
        /// buildup row the method returns without touching it. Because this injection runs as its
        /// own pass, any property name shared with the SAD header takes the value buildup's value
        /// if this method runs after MapSadHeaderInformation.
        /// </summary>
        private void MapValueBuildUp(CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationHeader declarationHeader, SadHeader sadHeader)
        {
            m_Logger.Debug("About to map value buildup details to domain object");
            
            var valueBuildup = GetValueBuildupBySadHeader(sadHeader);

            if (valueBuildup == null || valueBuildup.IsNullEntity)
                return;

            declarationHeader.InjectFrom(valueBuildup);

            declarationHeader.DiscountCurrencyId = valueBuildup.DiscountCurrencyID;
            // DiscountPercent is converted to a nullable decimal because the injection skips
            // properties whose types differ.
            declarationHeader.DiscountPercent = (decimal?)valueBuildup.DiscountPercent;
            declarationHeader.FreightChargeCurrencyId = valueBuildup.FreightChargeCurrencyID;
            declarationHeader.InsuranceCurrencyId = valueBuildup.InsuranceCurrencyID;
            declarationHeader.ForeignAirportId = valueBuildup.ForeignAirportID;
            declarationHeader.OtherChargesDeductionsCurrencyId = valueBuildup.OtherChargesDeductionsCurrencyID;
            declarationHeader.VatValueAdjustmentCurrencyId = valueBuildup.VatValueAdjustmentCurrencyID;
        }

        /// <summary>
        /// Uses the persistence manager that loaded the header, so no new manager or connection is
        /// needed and the query matches on the header's SadHeaderID.
        /// </summary>
        private static ValueBuildup GetValueBuildupBySadHeader(SadHeader sadHeader)
        {
            PersistenceManager manager = sadHeader.PersistenceManager;

            var query = new RdbQuery(typeof(ValueBuildup));

            query.AddClause(ValueBuildupDataRow.SadHeaderIDEntityColumn, EntityQueryOp.EQ, sadHeader.SadHeaderID);
            return manager.GetEntity<ValueBuildup>(query);
        }
        
        /// <summary>
        /// Always returns a new domain party; when the source row is null or a null entity the
        /// party comes back with no fields set rather than as null.
        /// </summary>
        private CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationParty GetDeclarationPartyDomain(SadHeaderParty sadHeaderParty)
        {
            var domainDeclarationParty = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationParty>();
            
            if (sadHeaderParty != null && !sadHeaderParty.IsNullEntity)
            {
                // The domain Eori value comes from the party's TradersIdentityNumber.
                domainDeclarationParty.Eori = sadHeaderParty.Party.TradersIdentityNumber;
                domainDeclarationParty.Name = sadHeaderParty.Party.Name;
                domainDeclarationParty.AccountId = sadHeaderParty.Party.AccountID;
            }

            return domainDeclarationParty;
        }

        /// <summary>
        /// Returns every party row linked to the header's SadHeaderID, queried with the header's
        /// own manager.
        /// </summary>
        private IEnumerable<SadHeaderParty> GetSadHeaderPartiesBySadHeader(SadHeader sadHeader)
        {
            PersistenceManager manager = sadHeader.PersistenceManager;

            var query = new RdbQuery(typeof(SadHeaderParty));

            query.AddClause(SadHeaderPartyDataRow.SadHeaderIDEntityColumn, EntityQueryOp.EQ, sadHeader.SadHeaderID);
            return manager.GetEntities<SadHeaderParty>(query);
        }
        
        /// <summary>
        /// Builds the acceptance response from the newest acceptance response of the header,
        /// overlaid with the acceptance summary when one exists; returns null when there is no
        /// acceptance response. Order matters: the response is injected and cast first, then the
        /// summary is injected over it, then EntryTime is put back.
        /// </summary>
        private CYRETIX.Sequoia.Common.Domain.Entities.Declaration.ISadAcceptanceResponse MapSadAcceptanceResponse(SadHeader sadHeader)
        {
            var sadAcceptanceResponse = GetLastAcceptanceResponse(sadHeader);
            if (sadAcceptanceResponse == null || sadAcceptanceResponse.IsNullEntity)
                return null;

            m_Logger.Debug("About to map sad acceptance response details to domain object");
            
            var domainSadAcceptanceResponse = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.ISadAcceptanceResponse>();
            domainSadAcceptanceResponse.InjectFrom(sadAcceptanceResponse);

            domainSadAcceptanceResponse.InvoiceDiscountExchangeRate = (decimal?)sadAcceptanceResponse.InvoiceDiscountExchangeRate;
            domainSadAcceptanceResponse.FreightChargeExchangeRate = (decimal?)sadAcceptanceResponse.FreightChargeExchangeRate;
            domainSadAcceptanceResponse.InsuranceExchangeRate = (decimal?)sadAcceptanceResponse.InsuranceExchangeRate;
            domainSadAcceptanceResponse.InvoiceExchangeRate = (decimal?)sadAcceptanceResponse.InvoiceExchangeRate;
            domainSadAcceptanceResponse.OtherChargesExchangeRate = (decimal?)sadAcceptanceResponse.OtherChargesExchangeRate;
            domainSadAcceptanceResponse.EntryRouteId = sadAcceptanceResponse.EntryRouteID;
            domainSadAcceptanceResponse.StatusOfExportEntryId = sadAcceptanceResponse.StatusOfExportEntryID;

            domainSadAcceptanceResponse.VatAdjustmentCurrencyId = sadAcceptanceResponse.VatAdjustmentCurrencyID;
            domainSadAcceptanceResponse.VatAdjustmentExchangeRate = (decimal?)sadAcceptanceResponse.VatAdjustmentExchangeRate;
            domainSadAcceptanceResponse.DutyPaid = sadAcceptanceResponse.DutyPaid;
            domainSadAcceptanceResponse.VatPaid = sadAcceptanceResponse.VatPaid;
            domainSadAcceptanceResponse.OtherRevenuePaid = sadAcceptanceResponse.OtherRevenuePaid;
            // The domain RevenuePaid is taken from the source's TotalRevenuePaid, a name the
            // injection cannot match.
            domainSadAcceptanceResponse.RevenuePaid = sadAcceptanceResponse.TotalRevenuePaid;

            var acceptanceSummary = GetAcceptanceSummary(sadHeader);
            if (acceptanceSummary != null && !acceptanceSummary.IsNullEntity)
            {
                // This second injection overwrites every same-named property already copied from
                // the response, and the two ids below then replace the response's EntryRouteId and
                // StatusOfExportEntryId with the summary's.
                domainSadAcceptanceResponse.InjectFrom(acceptanceSummary);

                domainSadAcceptanceResponse.EntryRouteId = acceptanceSummary.EntryRouteID;
                domainSadAcceptanceResponse.StatusOfExportEntryId = acceptanceSummary.StatusOfExportEntryID;
            }

            // Restores the response's EntryTime in case the summary injection replaced it; when
            // the response has no EntryTime, whatever the summary supplied is kept. For example,
            // response EntryTime 10:00 and summary 11:00 gives 10:00, but response null and
            // summary 11:00 gives 11:00.
            if (sadAcceptanceResponse.EntryTime.HasValue)
                domainSadAcceptanceResponse.EntryTime = sadAcceptanceResponse.EntryTime;

            return domainSadAcceptanceResponse;
        }

        /// <summary>
        /// Copies an item's fields onto a domain item; when getSubordinateRecords is true, it also
        /// appends tax lines, documents and AI statements, which costs extra navigation loads per
        /// item.
        /// </summary>
        private void MapDeclarationItems(Item item, CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationItem declarationItem, bool getSubordinateRecords)
        {
            // The declaration id is read through the item's SAD header, not from a column on the
            // item itself.
            declarationItem.DeclarationId = item.SadHeader.DeclarationID;
            declarationItem.DestinationCountryId = item.DestinationCountryID;
            declarationItem.DispatchCountryId = item.DispatchCountryID;
            declarationItem.Id = item.ItemID;
            declarationItem.OriginCountryId = item.OriginCountryID;
            declarationItem.PreferenceCodeId = item.PreferenceCodeID;
            declarationItem.StatisticalValue = (decimal?)item.StatisticalValue;
            declarationItem.SupplementaryUnits = (decimal?)item.SupplementaryUnits;
            declarationItem.ThirdQuantity = (decimal?)item.ThirdQuantity;
            declarationItem.NetMass = (decimal?)item.NetMass;
            declarationItem.UnDangerousGoods = item.UNDangerousGoods;
            // AdditionalCode comes from the item's SecondAdditonalCode property.
            declarationItem.AdditionalCode = item.SecondAdditonalCode;
            declarationItem.Description = item.GoodsDescription;
            declarationItem.GrossMass = (decimal?)item.GrossMass;

            // Valuation method and adjustment are stored as related rows, so only their Code
            // values are copied.
            declarationItem.ValuationMethodCode = item.ValuationMethod.Code;
            declarationItem.ValuationAdjustmentCode = item.ValuationAdjustment.Code;
            declarationItem.ValuationAdjustmentPercentage = (decimal?)item.ValuationAdjustmentPercent;

            if (getSubordinateRecords)
            {
                PopulateSubordinateItemRecords(item, declarationItem);
            }
        }

        /// <summary>
        /// Appends the three child collections in a fixed order: tax lines, then documents, then AI
        /// statements. Each helper adds to the existing domain collections without clearing them
        /// first.
        /// </summary>
        private void PopulateSubordinateItemRecords(Item item, CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationItem declarationItem)
        {
            PopulateTaxLinesForItem(item, declarationItem);
            PoulateDocumentsForItem(item, declarationItem);
            PopulateAiStatementsForItem(item, declarationItem);
        }

        private void PopulateAiStatementsForItem(Item item, CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationItem declarationItem)
        {
            foreach (var itemAiStatement in item.AiStatements)
            {
                // Statements whose link row is flagged deleted are skipped, so only live
                // statements reach the domain item.
                if (!itemAiStatement.DeclarationItemAiStatement.IsDeleted)
                {
                    // The domain statement is created with the source AIStatementID as its id
                    // instead of having Id assigned afterwards.
                    var domainItemAiStatement = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationAiStatement>(itemAiStatement.AIStatementID);
                    domainItemAiStatement.Code = itemAiStatement.AIStatementCode.Code;
                    domainItemAiStatement.Text = itemAiStatement.Text;

                    declarationItem.AiStatements.Add(domainItemAiStatement);
                }
            }
        }

        private void PoulateDocumentsForItem(Item item, CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationItem declarationItem)
        {
            foreach (var itemDocument in item.Documents)
            {
                // Documents whose ItemDocument link row is marked deleted are left out.
                if (!itemDocument.ItemDocument.IsDeleted)
                {
                    var domainItemDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationDocument>(itemDocument.DocumentID);
                    domainItemDocument.Code = itemDocument.DocumentCode.Code;
                    domainItemDocument.Part = itemDocument.Part;
                    domainItemDocument.Quantity = itemDocument.Quantity;
                    domainItemDocument.Reason = itemDocument.Reason;
                    domainItemDocument.Reference = itemDocument.Reference;
                    // Status holds the code of the related DocumentStatus row, not the row itself.
                    domainItemDocument.Status = itemDocument.DocumentStatus.Code;

                    declarationItem.Documents.Add(domainItemDocument);
                }
            }
        }

        private void PopulateTaxLinesForItem(Item item, CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationItem declarationItem)
        {
            // Every tax line of the item is mapped with no deleted filter, and each one keeps a
            // back reference to its parent domain item through Parent.
            foreach (var itemTaxline in item.Taxlines)
            {
                var domainTaxLine = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationTaxLine>(itemTaxline.TaxlineID);

                domainTaxLine.TaxRate = itemTaxline.TaxRate.Code;
                domainTaxLine.TaxType = itemTaxline.TaxType.Code;
                domainTaxLine.Parent = declarationItem;

                declarationItem.TaxLines.Add(domainTaxLine);
            }
        }

        /// <summary>
        /// Finds the item's entry in the header's latest acceptance response by matching
        /// ItemNumber, and returns null when there is no acceptance response or no matching item
        /// response. The latest response is looked up again on every call, once per item mapped.
        /// </summary>
        private CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IItemResponse MapItemResponse(Item item)
        {
            var acceptanceResponse = GetLastAcceptanceResponse(item.SadHeader);
            if (acceptanceResponse == null || acceptanceResponse.IsNullEntity)
                return null;

            // If two item responses share the same ItemNumber, only the first is used.
            var itemResponse = acceptanceResponse.ItemResponses.FirstOrDefault(x => x.ItemNumber == item.ItemNumber);
            if (itemResponse == null || itemResponse.IsNullEntity)
                return null;

            var domainItemResponse = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IItemResponse>();
            domainItemResponse.InjectFrom(itemResponse);

            domainItemResponse.Id = itemResponse.ItemResponseID;
            domainItemResponse.SadAcceptanceResponseId = itemResponse.SadAcceptanceResponseID;
            domainItemResponse.ItemNumber = item.ItemNumber;

            m_Logger.Debug(x => x.Message("Map tax line to item response"));

            MapTaxLineResponses(domainItemResponse, itemResponse);

            return domainItemResponse;
        }

        /// <summary>
        /// Replaces the domain object's TaxLineResponses with a newly built list, but only when the
        /// source has at least one link row; with none, the property keeps whatever value it had
        /// before.
        /// </summary>
        private void MapTaxLineResponses(CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IItemResponse itemResponseDomainObject, ItemResponse itemResponse)
        {
            var itemResponseTaxlineResponses = itemResponse.TaxlineResponses;

            if (!itemResponseTaxlineResponses.Any())
                return;

            IList<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.ITaxLineResponse> taxLineResponses = new List<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.ITaxLineResponse>();

            foreach (var itemResponseTaxlineResponse in itemResponseTaxlineResponses)
            {
                var taxlineResponse = itemResponseTaxlineResponse.TaxlineResponse;
                // Link rows whose tax line response is missing or a null entity are skipped, so
                // the resulting list can be shorter than the number of link rows.
                if (taxlineResponse == null || taxlineResponse.IsNullEntity)
                    continue;

                var domainTaxLineResponse = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.ITaxLineResponse>();
                domainTaxLineResponse.InjectFrom(taxlineResponse);

                // ItemResponseId is taken from the link row, while TaxTypeId and Id come from the
                // tax line response itself.
                domainTaxLineResponse.ItemResponseId = itemResponseTaxlineResponse.ItemResponseID;
                domainTaxLineResponse.TaxTypeId = taxlineResponse.TaxTypeID;
                domainTaxLineResponse.Id = taxlineResponse.TaxLineResponseID;

                taxLineResponses.Add(domainTaxLineResponse);
            }

            itemResponseDomainObject.TaxLineResponses = taxLineResponses;
        }

        /// <summary>
        /// Fetches the header's acceptance summary, matching on the SadheaderID column, with the
        /// header's own manager.
        /// </summary>
        private static AcceptanceSummary GetAcceptanceSummary(SadHeader sadHeader)
        {
            PersistenceManager manager = sadHeader.PersistenceManager;

            var query = new RdbQuery(typeof(AcceptanceSummary));

            query.AddClause(AcceptanceSummaryDataRow.SadheaderIDEntityColumn, EntityQueryOp.EQ, sadHeader.SadHeaderID);
            return manager.GetEntity<AcceptanceSummary>(query);
        }

        /// <summary>
        /// Picks, among the header's responses whose type equals the ACC response type, the one
        /// with the latest ResponseTime, then returns the first acceptance response under it. For
        /// example, with ACC responses at 09:00 and 14:00 the 14:00 one is used. With no ACC
        /// response it returns null, and callers also check for a null entity.
        /// </summary>
        private static SadAcceptanceResponse GetLastAcceptanceResponse(SadHeader sadHeader)
        {
            PersistenceManager manager = sadHeader.PersistenceManager;

            var lastResponse = sadHeader.SadResponses.Where(sadResponse => sadResponse.TypeOfResponse == ResponseTypeDataRow.ACC(manager)).OrderByDescending(sadResponse => sadResponse.ResponseTime).DefaultIfEmpty(null).FirstOrDefault();

            return lastResponse == null ? null : lastResponse.SadAcceptanceResponses.FirstOrDefault();
        }

        /// <summary>
        /// Looks up the related declaration by six inventory values: nominated agent, badge and the
        /// four air waybill parts (prefix, master, house and split reference), each added as an
        /// equality clause on one query.
        /// </summary>
        private static QuanebexRelatedDeclaration QueryAndFetchQuanebexRelatedDeclaration(CYRETIX.Sequoia.Common.Domain.Entities.Quanebex.IQuanebexInventory quanebexInventory, PersistenceManager manager)
        {
            var query = new RdbQuery(typeof(QuanebexRelatedDeclaration));

            query.AddClause(QuanebexRelatedDeclarationDataRow.NominatedAgentIdEntityColumn, EntityQueryOp.EQ, quanebexInventory.NominatedAgentId);
            query.AddClause(QuanebexRelatedDeclarationDataRow.BadgeIdEntityColumn, EntityQueryOp.EQ, quanebexInventory.BadgeId);
            query.AddClause(QuanebexRelatedDeclarationDataRow.AirWaybillPrefixEntityColumn, EntityQueryOp.EQ, quanebexInventory.AirWaybillPrefix);
            query.AddClause(QuanebexRelatedDeclarationDataRow.AirWaybillMasterEntityColumn, EntityQueryOp.EQ, quanebexInventory.AirWaybillMaster);
            query.AddClause(QuanebexRelatedDeclarationDataRow.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, quanebexInventory.AirWaybillHouse);
            query.AddClause(QuanebexRelatedDeclarationDataRow.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.EQ, quanebexInventory.AirWaybillSplitReference);

            return manager.GetEntity<QuanebexRelatedDeclaration>(query);
        }

        /// <summary>
        /// Creates a new manager on every call, with transactional saves requiring a distributed
        /// transaction, ReadCommitted isolation and a one-minute timeout; the caller owns the
        /// returned manager.
        /// </summary>
        private PersistenceManager GetPersistenceManager()
        {
            m_Logger.Debug("Creating PersistenceManager...");
            
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();
            
            var transactionSettings = new TransactionSettings(UseDTCOption.Required, System.Transactions.IsolationLevel.ReadCommitted, TimeSpan.FromMinutes(1));
            manager.DefaultSaveOptions.TransactionSettings = transactionSettings;
            manager.DefaultSaveOptions.IsTransactional = true;

            return manager;
        }

        /// <summary>
        /// Same as GetPersistenceManager except for ReadUncommitted isolation, under which reads in
        /// the transaction do not wait on other transactions' locks and can see their uncommitted
        /// changes.
        /// </summary>
        private PersistenceManager GetNonLockingPersistenceManager()
        {
            m_Logger.Debug("Creating PersistenceManager with isolation level Read Uncommitted...");

            var manager = new PersistenceManagerFactory().CreatePersistenceManager();
            
            var transactionSettings = new TransactionSettings(UseDTCOption.Required, System.Transactions.IsolationLevel.ReadUncommitted, TimeSpan.FromMinutes(1));
            manager.DefaultSaveOptions.TransactionSettings = transactionSettings;
            manager.DefaultSaveOptions.IsTransactional = true;

            return manager;
        }

        #endregion
        
        #region Nested classes

        /// <summary>
        /// Property holder for one excluded payment method of a CPC code, linking the exclusion id,
        /// the tax payment method id and the CPC code id.
        /// </summary>
        private class ExcludedMethodOfPaymentData : CYRETIX.Sequoia.DataProvider.Contracts.Model.IExcludedMethodOfPaymentData
        {
            public Guid ExcludedMethodOfPaymentId { get; set; }
            public Guid TaxPaymentMethodId { get; set; }
            public Guid CpcCodeId { get; set; }
        }

        /// <summary>
        /// Property holder for an AI statement code tied to a CPC code, with a flag saying whether
        /// the statement is required.
        /// </summary>
        private class CpcAiStatementData : CYRETIX.Sequoia.DataProvider.Contracts.Model.ICpcAiStatementData
        {
            public Guid CpcAiStatementCodeId { get; set; }

            public Guid CpcCodeId { get; set; }

            public string AiStatementCode { get; set; }

            public bool IsRequired { get; set; }
        }

        /// <summary>
        /// Property holder for a CPC measure; the group, type, document code, document status and
        /// relief ids are nullable and can therefore be absent.
        /// </summary>
        private class CpcMeasureData : CYRETIX.Sequoia.DataProvider.Contracts.Model.ICpcMeasureData
        {
            public Guid CpcMeasureId { get; set; }

            public Guid CpcCodeId { get; set; }

            public Guid? CpcMeasureGroupId { get; set; }

            public Guid? CpcMeasureTypeId { get; set; }

            public Guid? DocumentCodeId { get; set; }

            public Guid? DocumentStatusId { get; set; }

            public Guid? CpcMeasureReliefAllowedId { get; set; }

            public string RelationshipIndicator { get; set; }

            public bool PotentialDutyRequired { get; set; }
        }

        /// <summary>
        /// Holder class to contain the various D4 details set up in the SequoiaReference database.
        /// </summary>
        private partial class CpcDetailData : CYRETIX.Sequoia.DataProvider.Contracts.Model.ICpcDetailData
        {
            /// <summary>
            /// Gets or sets the cpc code id.
            /// </summary>
            /// <value>The cpc code id.</value>
            public Guid CpcCodeId { get; set; }
        }

        #endregion
    }
}
