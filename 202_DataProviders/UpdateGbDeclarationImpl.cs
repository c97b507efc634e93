/*
 * Applies an incoming GB declaration to the stored declaration graph. A declaration that is found
 * is updated in place and saved; otherwise creation is handed to the declaration data provider.
 * UpdateExistingDeclaration drives the update. It copies header fields, parties, lookups, FEC
 * failures, the value build-up and each child collection onto the existing SadHeader, then calls
 * SaveChanges once at the end. Child collections share one reconcile pattern: stored rows whose
 * key is absent from the incoming data are deleted, rows found by key are overwritten, and the
 * rest are added as new rows. When a stored row is updated, each lookup either takes the incoming
 * reference's Id or is reset to the persistence manager's null entity, so a null in the incoming
 * data clears the stored reference.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Omu.ValueInjecter;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using FensaFen.Common.EntityModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FecConfirmationType = global::CYRETIX.Sequoia.Common.Domain.Entities.Declaration.FecFailure;

    /// <summary>
    /// Holds no state besides the logger; each call works only on the manager and entities it is
    /// given.
    /// </summary>
    public class UpdateGbDeclarationImpl
    {
        /// <summary>
        /// Logger named after the declaring type, found by reflection; it is used only by
        /// SaveChanges to record a failed save before rethrowing.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Entry point. Looks up the stored declaration by the incoming type code and Id. If the
        /// manager returns its null entity, meaning no match, creation goes to
        /// declarationDataProvider.CreateGbDeclaration and that result is returned. Otherwise the
        /// stored entity is updated and the incoming declaration object itself is returned.
        /// </summary>
        public IGbDeclaration UpdateGbDeclaration(PersistenceManager manager, IGbDeclaration declaration, DeclarationDataProvider declarationDataProvider)
        {
            var declarationQueries = new DeclarationQueries();
            var declarationQuery = declarationQueries.GetDeclarationQuery(declaration.DeclarationType.Code, declaration.Id);

            var existingDeclaration = manager.GetEntity<Declaration>(declarationQuery);

            return existingDeclaration.IsNullEntity ? declarationDataProvider.CreateGbDeclaration(declaration) : UpdateExistingDeclaration(declaration, existingDeclaration);
        }

        /// <summary>
        /// Updates the loaded declaration in a fixed order. Parties are mapped first, so the
        /// premises party's trader identity number is already current when MapWarehouseSite reads
        /// it near the end. SaveChanges runs only after every mapping step has returned, so an
        /// exception in any mapper skips the save in this method.
        /// </summary>
        private IGbDeclaration UpdateExistingDeclaration(IGbDeclaration newDeclaration, Declaration existingDeclaration)
        {
            // Acceptance and audit fields are set on the Declaration itself; every later step
            // works through its SadHeader.
            existingDeclaration.AcceptanceTime = newDeclaration.AcceptanceDate;
            existingDeclaration.ModifiedBy = newDeclaration.ModifiedBy;
            existingDeclaration.ModifiedOn = newDeclaration.ModifiedOn;

            MapParties(newDeclaration, existingDeclaration);

            var sadHeader = existingDeclaration.SadHeader;

            MapSimpleProperties(newDeclaration, sadHeader);

            // An amendment is recorded only when a reason is supplied; a null or empty reason adds
            // nothing and leaves existing amendments as they are.
            if (!string.IsNullOrEmpty(newDeclaration.AmendmentReason))
            {
                sadHeader.AddNewAmendment(newDeclaration.AmendmentReason);
            }

            SetFecFailures(newDeclaration, sadHeader);

            var valueBuildUp = sadHeader.ValueBuildup;
            // The value build-up is updated only when the header already has one. No build-up is
            // created here, so incoming build-up data is ignored for a header without one.
            if (!valueBuildUp.IsNullEntity)
            {
                MapVbu(valueBuildUp, newDeclaration.ValueBuildUp);
            }
            
            MapAiStatements(newDeclaration.AiStatements, sadHeader);

            MapDocuments(newDeclaration.Documents, sadHeader);

            MapSeals(newDeclaration, sadHeader);

            MapRoutingCountries(newDeclaration, sadHeader);

            MapWarehouseSite(newDeclaration, sadHeader);

            MapItems(newDeclaration, sadHeader);
            
            SaveChanges(sadHeader);

            // The incoming object is returned as given; it is not refreshed from the saved
            // entities.
            return newDeclaration;
        }

        /// <summary>
        /// Calls SaveChanges on the header's persistence manager with a fixed order of entity
        /// types: the Declaration and SadHeader first, then the header parties, warehouse site, FEC
        /// failures, documents, AI statements and finally items. Any exception is logged with its
        /// message and rethrown with a bare throw, so the caller receives the original exception
        /// and stack trace.
        /// </summary>
        private void SaveChanges(SadHeader sadHeader)
        {
            try
            {
                var saveOrder =
                    new[]
                        {
                            typeof (Declaration), 
                            typeof (SadHeader), 
                            typeof (ConsigneeParty), 
                            typeof (ConsignorParty),
                            typeof (DeclarantParty),
                            typeof (PremisesParty),
                            typeof (QuasalixSupervisingOfficeParty), 
                            typeof(DeclaredWarehouseSite), 
                            typeof(FecFailure), 
                            typeof(Document),
                            typeof(AIStatement), 
                            typeof(Item)
                        };

                // The order is set on the manager's default save options, so it stays in effect
                // for later saves made through the same manager.
                sadHeader.PersistenceManager.DefaultSaveOptions.SetPersistenceOrder(saveOrder);
                sadHeader.PersistenceManager.SaveChanges();
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected exception occurred when save a GB Declaration").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Resolves the warehouse site through its authorisation. The site must carry the incoming
        /// short code and be linked to an authorisation whose warehouse authorisation equals the
        /// premises party's trader identity number. Only a single match is accepted. Zero matches,
        /// or two sites with that short code under the same authorisation, both fall through and
        /// clear the site to the null entity. The same happens when no site is sent or when the
        /// premises party has no trader identity number.
        /// </summary>
        private void MapWarehouseSite(IGbDeclaration newDeclaration, SadHeader sadHeader)
        {
            if (newDeclaration.WarehouseSite != null && !string.IsNullOrEmpty(sadHeader.PremisesParty.TradersIdentityNumber))
            {
                var query = new RdbQuery(typeof(WarehouseSite), WarehouseSiteDataRow.ShortCodeEntityColumn, EntityQueryOp.EQ, newDeclaration.WarehouseSite.ShortCode);
                // The subquery follows the authorisation relation from the site, so only sites
                // linked to a matching authorisation are returned.
                var authorisationQuery = query.AddSubquery(EntityRelations.Authorisation_WarehouseSite);
                authorisationQuery.AddClause(AuthorisationDataRow.WarehouseAuthorisationEntityColumn, EntityQueryOp.EQ, sadHeader.PremisesParty.TradersIdentityNumber);

                var sites = sadHeader.PersistenceManager.GetEntities<WarehouseSite>(query);

                if (sites.Count == 1)
                {
                    sadHeader.WarehouseSite = sites[0];
                    return;
                }
            }

            sadHeader.WarehouseSite = sadHeader.PersistenceManager.GetNullEntity<WarehouseSite>();
        }

        private void MapSimpleProperties(IGbDeclaration newDeclaration, SadHeader sadHeader)
        {
            // ValueInjecter copies each property whose name and type match on both objects; the
            // assignments below cover the properties whose names or types differ.
            sadHeader.InjectFrom(newDeclaration);
            
            sadHeader.TaxPointAcceptanceTime = newDeclaration.TaxpointAcceptanceTime;
            sadHeader.TransportIdentification = newDeclaration.TransportIdentity;
            // A nullable number becomes a nullable double: a value of 12.5 is stored as 12.5, and
            // a missing value stays null rather than becoming 0.
            sadHeader.NetMass = newDeclaration.NetMass.HasValue ? Convert.ToDouble(newDeclaration.NetMass.Value) : (double?)null;
            // Both deferment prefixes are resolved to IDs through GetDanPrefixId; a prefix that
            // does not resolve to a stored DanPrefix stores null.
            sadHeader.FirstDefermentPrefixID = GetDanPrefixId(newDeclaration.FirstDefermentPrefix, sadHeader.PersistenceManager);
            sadHeader.SecondDefermentPrefixID = GetDanPrefixId(newDeclaration.SecondDefermentPrefix, sadHeader.PersistenceManager);

            MapSimpleLookups(newDeclaration, sadHeader);
        }

        /// <summary>
        /// Each of the fourteen lookups follows one rule. When the incoming reference is present,
        /// its Id is written to the header's foreign key. Otherwise a null entity is assigned to a
        /// navigation property, which clears the stored reference. The cleared property is named
        /// after the lookup type, not the incoming field: OfficeOfExit clears EuCustomsOffice,
        /// DeclarantBadge clears Badge, and TypeSubDivision clears SubDivision.
        /// </summary>
        private void MapSimpleLookups(IGbDeclaration newDeclaration, SadHeader sadHeader)
        {
            if (newDeclaration.DeclarantBadge != null)
            {
                sadHeader.DeclarantBadgeID = newDeclaration.DeclarantBadge.Id;
            }
            else
            {
                sadHeader.Badge = sadHeader.PersistenceManager.GetNullEntity<Badge>();
            }

            if (newDeclaration.DeclarantRepresentation != null)
            {
                sadHeader.DeclarantRepresentationID = newDeclaration.DeclarantRepresentation.Id;
            }
            else
            {
                sadHeader.Representation = sadHeader.PersistenceManager.GetNullEntity<Representation>();
            }

            if (newDeclaration.DeclarationCurrency != null)
            {
                sadHeader.DeclarationCurrencyID = newDeclaration.DeclarationCurrency.Id;
            }
            else
            {
                sadHeader.DeclarationCurrency = sadHeader.PersistenceManager.GetNullEntity<Currency>();
            }

            if (newDeclaration.DestinationCountry != null)
            {
                sadHeader.DestinationCountryID = newDeclaration.DestinationCountry.Id;
            }
            else
            {
                sadHeader.DestinationCountry = sadHeader.PersistenceManager.GetNullEntity<Country>();
            }

            if (newDeclaration.DispatchCountry != null)
            {
                sadHeader.DispatchCountryID = newDeclaration.DispatchCountry.Id;
            }
            else
            {
                sadHeader.DispatchCountry = sadHeader.PersistenceManager.GetNullEntity<Country>();
            }

            // The goods location is split across two lookups: the port goes to GoodsLocationID and
            // the shed to GoodsLocationShedID, and each is cleared independently.
            if (newDeclaration.GoodsLocationPort != null)
            {
                sadHeader.GoodsLocationID = newDeclaration.GoodsLocationPort.Id;
            }
            else
            {
                sadHeader.GoodsLocation = sadHeader.PersistenceManager.GetNullEntity<GoodsLocation>();
            }

            if (newDeclaration.GoodsLocationShed != null)
            {
                sadHeader.GoodsLocationShedID = newDeclaration.GoodsLocationShed.Id;
            }
            else
            {
                sadHeader.Shed = sadHeader.PersistenceManager.GetNullEntity<Shed>();
            }

            if (newDeclaration.InlandTransportMode != null)
            {
                sadHeader.InlandTransportModeID = newDeclaration.InlandTransportMode.Id;
            }
            else
            {
                sadHeader.InlandTransportMode = sadHeader.PersistenceManager.GetNullEntity<TransportMode>();
            }

            if (newDeclaration.InvoiceAmountCurrency != null)
            {
                sadHeader.InvoiceAmountCurrencyID = newDeclaration.InvoiceAmountCurrency.Id;
            }
            else
            {
                sadHeader.InvioceAmountCurrency = sadHeader.PersistenceManager.GetNullEntity<Currency>();
            }

            if (newDeclaration.OfficeOfExit != null)
            {
                sadHeader.OfficeOfExitID = newDeclaration.OfficeOfExit.Id;
            }
            else
            {
                sadHeader.EuCustomsOffice = sadHeader.PersistenceManager.GetNullEntity<EuCustomsOffice>();
            }

            if (newDeclaration.TransportCountry != null)
            {
                sadHeader.TransportCountryID = newDeclaration.TransportCountry.Id;
            }
            else
            {
                sadHeader.TransportCountry = sadHeader.PersistenceManager.GetNullEntity<Country>();
            }

            if (newDeclaration.TransportMethodOfPayment != null)
            {
                sadHeader.TransportMethodOfPaymentID = newDeclaration.TransportMethodOfPayment.Id;
            }
            else
            {
                sadHeader.MethodOfPayment = sadHeader.PersistenceManager.GetNullEntity<MethodOfPayment>();
            }

            if (newDeclaration.TransportModeAtBorder != null)
            {
                sadHeader.TransportModeAtBorderID = newDeclaration.TransportModeAtBorder.Id;
            }
            else
            {
                sadHeader.BorderTransportMode = sadHeader.PersistenceManager.GetNullEntity<TransportMode>();
            }

            if (newDeclaration.TypeSubDivision != null)
            {
                sadHeader.TypeSubDivisionsID = newDeclaration.TypeSubDivision.Id;
            }
            else
            {
                sadHeader.SubDivision = sadHeader.PersistenceManager.GetNullEntity<SubDivision>();
            }
        }

        /// <summary>
        /// Reconciles items by ID. For example, stored items A, B and C with incoming items A, C
        /// and D delete B, update A and C in place, and add a row for D. D's Id is later copied
        /// onto the new row by MapSimpleItemProperties, unless it is Guid.Empty.
        /// </summary>
        private void MapItems(IGbDeclaration newDeclaration, SadHeader sadHeader)
        {
            var idsToDelete = sadHeader.Items.Select(x => x.ItemID).Except(newDeclaration.Items.Select(x => x.Id)).ToList();
            sadHeader.DeleteItems(idsToDelete);

            foreach (var item in newDeclaration.Items)
            {
                // Items are matched by ItemID; a miss creates a new item on the header, which
                // MapItem then fills.
                var itemToUpdate = sadHeader.Items.FirstOrDefault(x => x.ItemID == item.Id) ??
                                   sadHeader.AddNewItem();

                MapItem(itemToUpdate, item);
            }
        }
        
        /// <summary>
        /// Seals are reconciled by seal number, not by ID, so an edited number becomes a delete
        /// plus an add. For example, stored S1 and S2 with incoming S2, S3 and an empty number
        /// delete S1 and add S3. The empty entry is dropped by the filter, and a duplicated number
        /// is added once because Except yields distinct values.
        /// </summary>
        private void MapSeals(IGbDeclaration newDeclaration, SadHeader sadHeader)
        {
            var idsToDelete = sadHeader.Seals.Select(x => x.SealNumber).Except(newDeclaration.Seals.Select(x => x.Number)).ToList();

            if (idsToDelete.Any())
            {
                sadHeader.DeleteSeals(idsToDelete);
            }

            var addSeals =
                newDeclaration.Seals.Select(x => x.Number).Where(x => !string.IsNullOrEmpty(x)).Except(
                    sadHeader.Seals.Select(x => x.SealNumber)).ToList();

            foreach (var seal in addSeals)
            {
                sadHeader.AddNewSeal().SealNumber = seal;
            }
        }

        /// <summary>
        /// Itineraries are reconciled by country ID. Incoming routing entries without a country
        /// code are ignored on both the delete side and the add side. Because Except yields
        /// distinct values, a country routed twice is stored once: incoming countries X, Y, X
        /// against a stored Y add one itinerary for X.
        /// </summary>
        private void MapRoutingCountries(IGbDeclaration newDeclaration, SadHeader sadHeader)
        {
            var idsToDelete = sadHeader.Itineraries.Select(x => x.CountryID).Except(newDeclaration.RoutingCountries.Where(x => x.CountryCode != null).Select(x => x.CountryCode.Id)).ToList();

            if (idsToDelete.Any())
            {
                sadHeader.DeleteItineraries(idsToDelete);
            }

            var addItineraries =
                newDeclaration.RoutingCountries.Where(x => x.CountryCode != null).Select(x => x.CountryCode.Id).Except(
                    sadHeader.Itineraries.Select(x => x.CountryID)).ToList();

            foreach (var itinerary in addItineraries)
            {
                // Only the country ID is set on a new itinerary; no other itinerary field is
                // mapped.
                sadHeader.AddNewItinerary().CountryID = itinerary;
            }
        }


        /// <summary>
        /// Maps the five header parties, with the supervising office read from
        /// QuasalixSupervisingOffice. Each goes through the SadHeader overload of MapParty, which
        /// creates a party on the header when none exists.
        /// </summary>
        private void MapParties(IGbDeclaration newDeclaration, Declaration existingDeclaration)
        {
            MapParty(existingDeclaration.SadHeader.ConsigneeParty, newDeclaration.Consignee, existingDeclaration.SadHeader);
            MapParty(existingDeclaration.SadHeader.ConsignorParty, newDeclaration.Consignor, existingDeclaration.SadHeader);
            MapParty(existingDeclaration.SadHeader.DeclarantParty, newDeclaration.Declarant, existingDeclaration.SadHeader);
            MapParty(existingDeclaration.SadHeader.QuasalixSupervisingOffice, newDeclaration.SupervisingOffice, existingDeclaration.SadHeader);
            MapParty(existingDeclaration.SadHeader.PremisesParty, newDeclaration.Premises, existingDeclaration.SadHeader);
        }

        /// <summary>
        /// Copies the build-up by matching name and type, then handles the fields that differ. The
        /// discount percent is cast to double, and the other charges amount goes to a differently
        /// named property. Each currency or airport reference is reduced to its Id, with a null
        /// reference storing a null foreign key.
        /// </summary>
        private void MapVbu(ValueBuildup existingVbu, IGbDeclarationValueBuildUp newVbu)
        {
            existingVbu.InjectFrom(newVbu);

            existingVbu.DiscountPercent = (double?)newVbu.DiscountPercent;
            existingVbu.OtherChargesDeductionsAmount = newVbu.OtherChargesAmount;

            existingVbu.DiscountCurrencyID = newVbu.DiscountCurrency == null ? null : (Guid?)newVbu.DiscountCurrency.Id;
            existingVbu.ForeignAirportID = newVbu.ForeignAirport == null ? null : (Guid?)newVbu.ForeignAirport.Id;
            existingVbu.FreightChargeCurrencyID = newVbu.FreightChargeCurrency == null ? null : (Guid?)newVbu.FreightChargeCurrency.Id;
            existingVbu.InsuranceCurrencyID = newVbu.InsuranceCurrency == null ? null : (Guid?)newVbu.InsuranceCurrency.Id;
            existingVbu.OtherChargesDeductionsCurrencyID = newVbu.OtherChargesCurrency == null ? null : (Guid?)newVbu.OtherChargesCurrency.Id;
            existingVbu.VatValueAdjustmentCurrencyID = newVbu.VatValueAdjustmentCurrency == null ? null : (Guid?)newVbu.VatValueAdjustmentCurrency.Id;
        }

        /// <summary>
        /// Shared by the header and by each item through IAiStatementContainer. A null incoming
        /// list is treated as empty, so every stored statement is deleted and nothing is added.
        /// Otherwise statements are matched by AIStatementID. A matched statement is overwritten,
        /// and its code is cleared to the null entity when none is sent. An unmatched statement is
        /// added, with its code set only when present.
        /// </summary>
        private void MapAiStatements(IList<IGbDeclarationAiStatement> updatedAiStatements, IAiStatementContainer aiStatementContainer)
        {
            var idsToDelete = aiStatementContainer.AiStatements.Select(x => x.AIStatementID).Except((updatedAiStatements ?? new List<IGbDeclarationAiStatement>()).Select(x => x.Id)).ToList();

            aiStatementContainer.DeleteAiStatements(idsToDelete);
            
            if (updatedAiStatements != null)
            {
                foreach (var gbDeclarationAiStatement in updatedAiStatements)
                {
                    // The loop variable is copied before the lambda captures it; in older C#
                    // versions all iterations shared one foreach variable, and the copy keeps each
                    // lookup bound to the current element.
                    var gbDeclarationAiStatement1 = gbDeclarationAiStatement;
                    var aiStatement =
                        aiStatementContainer.AiStatements.FirstOrDefault(
                            x => x.AIStatementID == gbDeclarationAiStatement1.Id);
                    // A statement not found by ID, where FirstOrDefault gives null, takes the add
                    // branch.
                    if (!DeclarationObjectFunctions.IsBusinessObjectNull(aiStatement))
                    {
                        aiStatement.InjectFrom(gbDeclarationAiStatement);

                        if (gbDeclarationAiStatement.Code != null)
                        {
                            aiStatement.StatementCodeID = gbDeclarationAiStatement.Code.Id;
                        }
                        else
                        {
                            aiStatement.AIStatementCode = aiStatement.PersistenceManager.GetNullEntity<AIStatementCode>();
                        }
                    }
                    else
                    {
                        aiStatement = aiStatementContainer.AddNewAiStatement();
                        aiStatement.InjectFrom(gbDeclarationAiStatement);

                        if (gbDeclarationAiStatement.Code != null)
                        {
                            aiStatement.StatementCodeID = gbDeclarationAiStatement.Code.Id;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same reconcile rule as MapAiStatements, keyed by DocumentID and reached through
        /// IDocumentContainer, so headers and items share it. In both branches Quantity is cast to
        /// a nullable double after injection. Code and status are each set by Id when present; only
        /// on existing documents are they cleared to the null entity when missing.
        /// </summary>
        private void MapDocuments(IList<IGbDeclarationDocument> updatedDocuments, IDocumentContainer documentContainer)
        {
            var idsToDelete = documentContainer.Documents.Select(x => x.DocumentID).Except((updatedDocuments ?? new List<IGbDeclarationDocument>()).Select(x => x.Id)).ToList();

            documentContainer.DeleteDocuments(idsToDelete);
            
            if (updatedDocuments != null)
            {
                foreach (var gbDeclarationDocument in updatedDocuments)
                {
                    var gbDeclarationDocument1 = gbDeclarationDocument;
                    var document = documentContainer.Documents.FirstOrDefault(x => x.DocumentID == gbDeclarationDocument1.Id);
                    if (!DeclarationObjectFunctions.IsBusinessObjectNull(document))
                    {
                        document.InjectFrom(gbDeclarationDocument);
                        document.Quantity = (double?) gbDeclarationDocument.Quantity;

                        if (gbDeclarationDocument.Code != null)
                        {
                            document.CodeID = gbDeclarationDocument.Code.Id;
                        }
                        else
                        {
                            document.DocumentCode = document.PersistenceManager.GetNullEntity<DocumentCode>();
                        }

                        if (gbDeclarationDocument.Status != null)
                        {
                            document.StatusID = gbDeclarationDocument.Status.Id;
                        }
                        else
                        {
                            document.DocumentStatus = document.PersistenceManager.GetNullEntity<DocumentStatus>();
                        }
                    }
                    else
                    {
                        document = documentContainer.AddNewDocument();
                        document.InjectFrom(gbDeclarationDocument);
                        document.Quantity = (double?) gbDeclarationDocument.Quantity;

                        if (gbDeclarationDocument.Code != null)
                        {
                            document.CodeID = gbDeclarationDocument.Code.Id;
                        }

                        if (gbDeclarationDocument.Status != null)
                        {
                            document.StatusID = gbDeclarationDocument.Status.Id;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the header's three FEC flags, one per instruction: destination country,
        /// transport country and dispatch country. Each instruction row is fetched through
        /// FecInstructionDataRow with the header's manager.
        /// </summary>
        private void SetFecFailures(IGbDeclaration newDeclaration, SadHeader sadHeader)
        {
            SetFecFailure(FecInstructionDataRow.DestinationCountry(sadHeader.PersistenceManager), sadHeader, newDeclaration.DestinationCountryFecFailure);
            SetFecFailure(FecInstructionDataRow.TransportCountry(sadHeader.PersistenceManager), sadHeader, newDeclaration.TransportCountryFecFailure);
            SetFecFailure(FecInstructionDataRow.DispatchCountry(sadHeader.PersistenceManager), sadHeader, newDeclaration.DispatchCountryFecFailure);
        }

        /// <summary>
        /// Brings the stored failure for one instruction in line with the incoming flag. With no
        /// stored failure, Clearance creates one. With a stored failure, None deletes it. Any other
        /// combination leaves things as they are, for example a stored failure with Clearance, or
        /// no stored failure with None.
        /// </summary>
        private void SetFecFailure(FecInstruction fecInstruction, SadHeader sadHeader, FecConfirmationType fecConfirmationType)
        {
            // Failures are matched on the instruction's Code, so an equal code counts as a match
            // even when the instruction object is a different instance.
            var fecFailure = sadHeader.FecFailures.FirstOrDefault(x => x.FecInstruction.Code == fecInstruction.Code);

            if (fecFailure == null)
            {
                if (fecConfirmationType == FecConfirmationType.Clearance)
                {
                    FecFailure.Create(fecInstruction, sadHeader);
                }
            }
            else
            {
                if (fecConfirmationType == FecConfirmationType.None)
                {
                    fecFailure.Delete();
                }
            }
        }

        /// <summary>
        /// Parses the prefix text into a DanPrefix with the given manager; a null-entity result
        /// gives null, otherwise the result is its DanPrefixID.
        /// </summary>
        private Guid? GetDanPrefixId(string prefix, PersistenceManager manager)
        {
            DanPrefix instance = DanPrefix.Parse(prefix, manager);
            if (instance.IsNullEntity)
            {
                return null;
            }

            return instance.DanPrefixID;
        }

        /// <summary>
        /// Item counterpart for the three parties an item carries: consignee, consignor and
        /// supervising office. It uses the Item overload of MapParty, so a missing party is created
        /// on the item.
        /// </summary>
        private void MapParties(IGbDeclarationItem newItem, Item existingItem)
        {
            MapParty(existingItem.ConsigneeParty, newItem.Consignee, existingItem);
            MapParty(existingItem.ConsignorParty, newItem.Consignor, existingItem);
            MapParty(existingItem.SupervisingOfficeParty, newItem.SupervisingOffice, existingItem);
        }
        
        /// <summary>
        /// When the header has no party of type T, one is created for the header via
        /// DeclarationPartyCreator and filled in below. A null incoming party blanks the stored
        /// party rather than deleting it. Otherwise fields are copied by name, the trader identity
        /// number is copied across, and the country is looked up.
        /// </summary>
        private void MapParty<T>(T existingDeclarationParty, IGbDeclarationParty newDeclarationParty, SadHeader sadHeader) where T : Entity, IPartyInfo, ICommonEntity, IDeclarationDataBusinessObject, IDataProviderDeclarationParty
        {
            if (DeclarationObjectFunctions.IsBusinessObjectNull(existingDeclarationParty))
            {
                var partyCreator = new DeclarationPartyCreator();
                existingDeclarationParty = partyCreator.CreateHeaderParty<T>(sadHeader);
            }

            if (newDeclarationParty == null)
            {
                ClearOutPartyDetails(existingDeclarationParty, sadHeader.PersistenceManager);
                return;
            }

            // InjectFrom copies the matching fields first; the trader identity number is then
            // copied by hand because the stored property is named TradersIdentityNumber.
            existingDeclarationParty.InjectFrom(newDeclarationParty);
            existingDeclarationParty.TradersIdentityNumber = newDeclarationParty.TraderIdentityNumber;

            // The country is matched by ISO code among active rows only. Several active rows with
            // the same code resolve to the first one returned, and none resolves to the null
            // entity.
            var countryQuery = new RdbQuery(typeof(Country), CountryDataRow.IsoCodeEntityColumn, EntityQueryOp.EQ,
                                     newDeclarationParty.CountryCode.IsoCode);
            countryQuery.AddClause(CountryDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            var countries = sadHeader.PersistenceManager.GetEntities<Country>(countryQuery);
            existingDeclarationParty.Country = countries.Any() ? countries.First() : sadHeader.PersistenceManager.GetNullEntity<Country>();
        }

        /// <summary>
        /// Same steps as the header overload, but a missing party is created for the item and the
        /// country lookup uses the item's persistence manager.
        /// </summary>
        private void MapParty<T>(T existingDeclarationParty, IGbDeclarationParty newDeclarationParty, Item item) where T : Entity, IPartyInfo, ICommonEntity, IDeclarationDataBusinessObject, IDataProviderDeclarationParty
        {
            if (DeclarationObjectFunctions.IsBusinessObjectNull(existingDeclarationParty))
            {
                var partyCreator = new DeclarationPartyCreator();
                existingDeclarationParty = partyCreator.CreateItemParty<T>(item);
            }

            if (newDeclarationParty == null)
            {
                ClearOutPartyDetails(existingDeclarationParty, item.PersistenceManager);
                return;
            }

            existingDeclarationParty.InjectFrom(newDeclarationParty);
            existingDeclarationParty.TradersIdentityNumber = newDeclarationParty.TraderIdentityNumber;
            
            var countryQuery = new RdbQuery(typeof(Country), CountryDataRow.IsoCodeEntityColumn, EntityQueryOp.EQ,
                                     newDeclarationParty.CountryCode.IsoCode);
            countryQuery.AddClause(CountryDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            var countries = item.PersistenceManager.GetEntities<Country>(countryQuery);
            existingDeclarationParty.Country = countries.Any() ? countries.First() : item.PersistenceManager.GetNullEntity<Country>();
        }

        /// <summary>
        /// Blanks a party's identity, short code, name, address and country while keeping the party
        /// row itself; this is the result whenever the incoming party is null.
        /// </summary>
        private void ClearOutPartyDetails(IDataProviderDeclarationParty existingDeclarationParty, PersistenceManager manager)
        {
            existingDeclarationParty.TradersIdentityNumber = null;
            existingDeclarationParty.ShortCode = null;
            existingDeclarationParty.Name = null;
            existingDeclarationParty.Street = null;
            existingDeclarationParty.City = null;
            existingDeclarationParty.PostCode = null;
            existingDeclarationParty.Country = manager.GetNullEntity<Country>();
        }

        /// <summary>
        /// Maps one item. Simple properties run first, and that is where a new row receives the
        /// caller's ItemID. Parties, FEC failures and the child collections follow, each reconciled
        /// against the item's own rows.
        /// </summary>
        private void MapItem(Item itemToUpdate, IGbDeclarationItem updatedItem)
        {
            MapSimpleItemProperties(itemToUpdate, updatedItem);

            MapParties(updatedItem, itemToUpdate);

            SetItemFecFailures(updatedItem, itemToUpdate);

            MapAiStatements(updatedItem.AiStatements, itemToUpdate);

            MapDocuments(updatedItem.Documents, itemToUpdate);

            MapPreviousDocuments(itemToUpdate, updatedItem);

            MapPackages(itemToUpdate, updatedItem);

            MapTaxlines(itemToUpdate, updatedItem);

            MapContainers(itemToUpdate, updatedItem);
        }

        /// <summary>
        /// Containers are matched by number, like seals. Empty numbers are not filtered out here,
        /// and DeleteContainers is called even when nothing is to be removed. For example, stored
        /// C1 and C2 with incoming C2 and C3 delete C1 and add C3.
        /// </summary>
        private void MapContainers(Item itemToUpdate, IGbDeclarationItem updatedItem)
        {
            var idsToDelete = itemToUpdate.Containers.Select(x => x.Number).Except(updatedItem.Containers.Select(x => x.Number)).ToList();
            itemToUpdate.DeleteContainers(idsToDelete);

            var addContainers = 
                updatedItem.Containers.Select(x => x.Number).Except(
                    itemToUpdate.Containers.Select(x => x.Number)).ToList();

            foreach (var newContainer in addContainers)
            {
                itemToUpdate.AddNewContainer().Number = newContainer;
            }
        }

        /// <summary>
        /// Tax lines are reconciled by TaxlineID. On an existing tax line, every lookup is either
        /// set by Id or cleared to the null entity, and BaseQuantity is either converted or reset
        /// to null, so an update replaces all of them. A new tax line receives only the values that
        /// are present and otherwise keeps what AddNewTaxline gave it.
        /// </summary>
        private void MapTaxlines(Item itemToUpdate, IGbDeclarationItem updatedItem)
        {
            var idsToDelete =
                itemToUpdate.Taxlines.Select(x => x.TaxlineID).Except(updatedItem.TaxLines.Select(x => x.Id)).ToList();
            itemToUpdate.DeleteTaxlines(idsToDelete);

            foreach (var gbDeclarationTaxline in updatedItem.TaxLines)
            {
                var gbDeclarationTaxline1 = gbDeclarationTaxline;
                var taxline =
                    itemToUpdate.Taxlines.FirstOrDefault(x => x.TaxlineID == gbDeclarationTaxline1.Id);
                if (!DeclarationObjectFunctions.IsBusinessObjectNull(taxline))
                {
                    taxline.InjectFrom(gbDeclarationTaxline);
                    
                    if (gbDeclarationTaxline.OverrideCode != null)
                    {
                        taxline.OverrideCodeID = gbDeclarationTaxline.OverrideCode.Id;
                    }
                    else
                    {
                        taxline.TaxOverrideCode = taxline.PersistenceManager.GetNullEntity<TaxOverrideCode>();
                    }

                    if (gbDeclarationTaxline.MethodOfPayment != null)
                    {
                        taxline.PaymentMethodID = gbDeclarationTaxline.MethodOfPayment.Id;
                    }
                    else
                    {
                        taxline.TaxPaymentMethod = taxline.PersistenceManager.GetNullEntity<TaxPaymentMethod>();
                    }

                    if (gbDeclarationTaxline.TaxRate != null)
                    {
                        taxline.RateID = gbDeclarationTaxline.TaxRate.Id;
                    }
                    else
                    {
                        taxline.TaxRate = taxline.PersistenceManager.GetNullEntity<TaxRate>();
                    }

                    if (gbDeclarationTaxline.TaxType != null)
                    {
                        taxline.TypeID = gbDeclarationTaxline.TaxType.Id;
                    }
                    else
                    {
                        taxline.TaxType = taxline.PersistenceManager.GetNullEntity<TaxType>();
                    }

                    // BaseQuantity is converted to double, so 3 becomes 3.0; an absent value
                    // clears any previously stored quantity.
                    if (gbDeclarationTaxline.BaseQuantity.HasValue)
                    {
                        taxline.BaseQuantity = Convert.ToDouble(gbDeclarationTaxline.BaseQuantity.Value);
                    }
                    else
                    {
                        taxline.BaseQuantity = null;
                    }
                }
                else
                {
                    taxline = itemToUpdate.AddNewTaxline();
                    taxline.InjectFrom(gbDeclarationTaxline);

                    if (gbDeclarationTaxline.OverrideCode != null)
                    {
                        taxline.OverrideCodeID = gbDeclarationTaxline.OverrideCode.Id;
                    }

                    if (gbDeclarationTaxline.MethodOfPayment != null)
                    {
                        taxline.PaymentMethodID = gbDeclarationTaxline.MethodOfPayment.Id;
                    }

                    if (gbDeclarationTaxline.TaxRate != null)
                    {
                        taxline.RateID = gbDeclarationTaxline.TaxRate.Id;
                    }

                    if (gbDeclarationTaxline.TaxType != null)
                    {
                        taxline.TypeID = gbDeclarationTaxline.TaxType.Id;
                    }

                    if (gbDeclarationTaxline.BaseQuantity.HasValue)
                    {
                        taxline.BaseQuantity = Convert.ToDouble(gbDeclarationTaxline.BaseQuantity.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Packages are reconciled by PackageID, and a null incoming list deletes every stored
        /// package. The kind is set by Id; on an existing package, a missing kind clears it to a
        /// null entity taken from the item's persistence manager.
        /// </summary>
        private void MapPackages(Item itemToUpdate, IGbDeclarationItem updatedItem)
        {
            var idsToDelete =
                itemToUpdate.Packages.Select(x => x.PackageID).Except((updatedItem.Packages ?? new List<IGbDeclarationPackage>()).Select(x => x.Id)).ToList();
            itemToUpdate.DeletePackages(idsToDelete);

            if (updatedItem.Packages != null)
            {
                foreach (var gbDeclarationPackage in updatedItem.Packages)
                {
                    var gbDeclarationPackage1 = gbDeclarationPackage;
                    var package =
                        itemToUpdate.Packages.FirstOrDefault(x => x.PackageID == gbDeclarationPackage1.Id);
                    if (!DeclarationObjectFunctions.IsBusinessObjectNull(package))
                    {
                        package.InjectFrom(gbDeclarationPackage);

                        if (gbDeclarationPackage.Kind != null)
                        {
                            package.KindID = gbDeclarationPackage.Kind.Id;
                        }
                        else
                        {
                            package.PackageKind = itemToUpdate.PersistenceManager.GetNullEntity<PackageKind>();
                        }

                    }
                    else
                    {
                        package = itemToUpdate.AddNewPackage();
                        package.InjectFrom(gbDeclarationPackage);

                        if (gbDeclarationPackage.Kind != null)
                        {
                            package.KindID = gbDeclarationPackage.Kind.Id;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Previous documents are reconciled by PreviousDocumentID, and a null list deletes every
        /// stored previous document. Class and type are set by Id when present, and cleared to null
        /// entities only on rows that already existed.
        /// </summary>
        private void MapPreviousDocuments(Item itemToUpdate, IGbDeclarationItem updatedItem)
        {
            var idsToDelete =
                itemToUpdate.PreviousDocuments.Select(x => x.PreviousDocumentID).Except(
                    (updatedItem.PreviousDocuments ?? new List<IGbDeclarationPreviousDocument>()).Select(x => x.Id)).ToList();
            itemToUpdate.DeletePreviousDocuments(idsToDelete);

            if (updatedItem.PreviousDocuments != null)
            {
                foreach (var gbDeclarationPreviousDocument in updatedItem.PreviousDocuments)
                {
                    var gbDeclarationPreviousDocument1 = gbDeclarationPreviousDocument;
                    var previousDocument =
                        itemToUpdate.PreviousDocuments.FirstOrDefault(
                            x => x.PreviousDocumentID == gbDeclarationPreviousDocument1.Id);
                    if (!DeclarationObjectFunctions.IsBusinessObjectNull(previousDocument))
                    {
                        previousDocument.InjectFrom(gbDeclarationPreviousDocument);

                        if (gbDeclarationPreviousDocument.Class != null)
                        {
                            previousDocument.ClassID = gbDeclarationPreviousDocument.Class.Id;
                        }
                        else
                        {
                            previousDocument.PreviousDocumentClass =
                                previousDocument.PersistenceManager.GetNullEntity<PreviousDocumentClass>();
                        }

                        if (gbDeclarationPreviousDocument.Type != null)
                        {
                            previousDocument.TypeID = gbDeclarationPreviousDocument.Type.Id;
                        }
                        else
                        {
                            previousDocument.PreviousDocumentType =
                                previousDocument.PersistenceManager.GetNullEntity<PreviousDocumentType>();
                        }
                    }
                    else
                    {
                        previousDocument = itemToUpdate.AddNewPreviousDocument();
                        previousDocument.InjectFrom(gbDeclarationPreviousDocument);

                        if (gbDeclarationPreviousDocument.Class != null)
                        {
                            previousDocument.ClassID = gbDeclarationPreviousDocument.Class.Id;
                        }

                        if (gbDeclarationPreviousDocument.Type != null)
                        {
                            previousDocument.TypeID = gbDeclarationPreviousDocument.Type.Id;
                        }
                    }
                }
            }
        }

        private void MapSimpleItemProperties(Item itemToUpdate, IGbDeclarationItem updatedItem)
        {
            itemToUpdate.InjectFrom(updatedItem);

            // When the incoming Id is Guid.Empty, the row keeps its current key, including
            // whatever AddNewItem gave it. Any other Id is written through the entity's column
            // indexer, so a new row takes the caller's key and a later update can match it by
            // ItemID.
            if (updatedItem.Id != Guid.Empty)
            {
                itemToUpdate["ItemID"] = updatedItem.Id;
            }

            // These properties differ in name or type from the incoming item, so InjectFrom does
            // not copy them. The measures are converted to nullable doubles, with null preserved.
            itemToUpdate.QuotaOrderNumber = updatedItem.QuotaNumber;
            itemToUpdate.SecondAdditonalCode = updatedItem.SecondAdditionalCode;
            itemToUpdate.ItemPrice = updatedItem.ItemPrice;
            itemToUpdate.UNDangerousGoods = updatedItem.UnDangerousGoods;
            itemToUpdate.TaricCommodityCode = updatedItem.CommodityCode;
            itemToUpdate.GrossMass = updatedItem.GrossMass.HasValue ? Convert.ToDouble(updatedItem.GrossMass.Value) : (double?)null;
            itemToUpdate.NetMass = updatedItem.NetMass.HasValue ? Convert.ToDouble(updatedItem.NetMass.Value) : (double?)null;
            itemToUpdate.StatisticalValue = updatedItem.StatisticalValue.HasValue ? Convert.ToDouble(updatedItem.StatisticalValue.Value) : (double?)null;
            itemToUpdate.SupplementaryUnits = updatedItem.SupplementaryUnits.HasValue ? Convert.ToDouble(updatedItem.SupplementaryUnits.Value) : (double?)null;
            itemToUpdate.ThirdQuantity = updatedItem.ThirdQuantity.HasValue ? Convert.ToDouble(updatedItem.ThirdQuantity.Value) : (double?)null;
            itemToUpdate.ValuationAdjustmentPercent = updatedItem.ValuationAdjustmentPercent.HasValue ? Convert.ToDouble(updatedItem.ValuationAdjustmentPercent.Value) : (double?)null;

            MapSimpleItemLookups(itemToUpdate, updatedItem);
        }

        /// <summary>
        /// Same set-by-Id-or-clear rule as the header lookups, applied to seven item references;
        /// for example, a null MethodOfPaymentCode clears MethodOfPayment to the null entity.
        /// </summary>
        private void MapSimpleItemLookups(Item itemToUpdate, IGbDeclarationItem updatedItem)
        {
            if (updatedItem.DestinationCountry != null)
            {
                itemToUpdate.DestinationCountryID = updatedItem.DestinationCountry.Id;
            }
            else
            {
                itemToUpdate.DestinationCountry = itemToUpdate.PersistenceManager.GetNullEntity<Country>();
            }

            if (updatedItem.DispatchCountry != null)
            {
                itemToUpdate.DispatchCountryID = updatedItem.DispatchCountry.Id;
            }
            else
            {
                itemToUpdate.DispatchCountry = itemToUpdate.PersistenceManager.GetNullEntity<Country>();
            }

            if (updatedItem.MethodOfPaymentCode != null)
            {
                itemToUpdate.MethodOfPaymentID = updatedItem.MethodOfPaymentCode.Id;
            }
            else
            {
                itemToUpdate.MethodOfPayment = itemToUpdate.PersistenceManager.GetNullEntity<MethodOfPayment>();
            }

            if (updatedItem.OriginCountry != null)
            {
                itemToUpdate.OriginCountryID = updatedItem.OriginCountry.Id;
            }
            else
            {
                itemToUpdate.OriginCountry = itemToUpdate.PersistenceManager.GetNullEntity<Country>();
            }

            if (updatedItem.PreferenceCode != null)
            {
                itemToUpdate.PreferenceCodeID = updatedItem.PreferenceCode.Id;
            }
            else
            {
                itemToUpdate.PreferenceCode = itemToUpdate.PersistenceManager.GetNullEntity<PreferenceCode>();
            }

            if (updatedItem.ValuationAdjustmentCode != null)
            {
                itemToUpdate.ValuationAdjustmentID = updatedItem.ValuationAdjustmentCode.Id;
            }
            else
            {
                itemToUpdate.ValuationAdjustment = itemToUpdate.PersistenceManager.GetNullEntity<ValuationAdjustment>();
            }

            if (updatedItem.ValuationMethod != null)
            {
                itemToUpdate.ValuationMethodID = updatedItem.ValuationMethod.Id;
            }
            else
            {
                itemToUpdate.ValuationMethod = itemToUpdate.PersistenceManager.GetNullEntity<ValuationMethod>();
            }
        }

        /// <summary>
        /// Applies four item-level FEC flags: net mass, supplementary units, origin country and
        /// destination country, each fetched with the item's manager.
        /// </summary>
        private void SetItemFecFailures(IGbDeclarationItem gbDeclarationItem, Item item)
        {
            SetItemFecFailure(FecInstructionDataRow.NetMass(item.PersistenceManager), item, gbDeclarationItem.NetMassFecFailure);
            SetItemFecFailure(FecInstructionDataRow.SupplementaryUnits(item.PersistenceManager), item, gbDeclarationItem.SupplementaryUnitsFecFailure);
            SetItemFecFailure(FecInstructionDataRow.OriginCountry(item.PersistenceManager), item, gbDeclarationItem.OriginCountryFecFailure);
            SetItemFecFailure(FecInstructionDataRow.DestinationCountry(item.PersistenceManager), item, gbDeclarationItem.DestinationCountryFecFailure);
        }

        /// <summary>
        /// Matches the header version, but a missing failure is created only for OverriddenByClient
        /// rather than for Clearance. None still deletes an existing failure, and every other
        /// combination leaves the item unchanged.
        /// </summary>
        private void SetItemFecFailure(FecInstruction fecInstruction, Item item, FecConfirmationType fecConfirmationType)
        {
            var fecFailure = item.FecFailures.FirstOrDefault(x => x.FecInstruction.Code == fecInstruction.Code);

            if (fecFailure == null)
            {
                if (fecConfirmationType == FecConfirmationType.OverriddenByClient)
                {
                    FecFailure.Create(fecInstruction, item);
                }
            }
            else
            {
                if (fecConfirmationType == FecConfirmationType.None)
                {
                    fecFailure.Delete();
                }
            }
        }
    }
}
