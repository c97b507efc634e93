/*
 * Builds a new persisted declaration from an IGbDeclaration input: a Declaration entity is created
 * for the requested declaration type, its SadHeader is filled from the input, and child rows
 * (parties, seals, itinerary, AI statements, documents, items with their own children) are added
 * beneath it. Each mapper copies same-named properties with ValueInjecter's InjectFrom, then sets
 * the renamed fields and lookup foreign keys by hand, taking an ID only when the source lookup is
 * not null. All new entities share the one PersistenceManager, and nothing is written until the
 * single SaveChanges at the end of CreateGbDeclaration. The input objects are also changed: the
 * declaration gets the new Id, and child objects with an empty Id get a generated one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// Holds no state apart from its logger, so one instance can serve any number of calls; each
    /// call works only through the PersistenceManager passed in.
    /// </summary>
    internal class CreateGbDeclarationImpl
    {
        /// <summary>
        /// The logger is keyed to this class's type, read by reflection from the field
        /// initialiser's declaring type.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Runs the whole mapping, then saves once, so the entity graph is either saved by that
        /// call or left unsaved if it throws. It returns the same input object, now carrying the
        /// new declaration's Id.
        /// </summary>
        internal IGbDeclaration CreateGbDeclaration(PersistenceManager manager,
                                                     IGbDeclaration declaration)

        {
            // The declaration type is loaded by primary key from the input's DeclarationType.Id,
            // so DeclarationType must not be null here or a NullReferenceException is thrown
            // before anything is created.
            Declaration newDeclaration = Declaration.Create(manager.GetEntity<DeclarationType>(
                new PrimaryKey(typeof (DeclarationType), declaration.DeclarationType.Id)));

            // The generated DeclarationID is written back into the input object, so the caller
            // learns the new key from the returned declaration.
            declaration.Id = newDeclaration.DeclarationID;
            newDeclaration.AcceptanceTime = declaration.AcceptanceDate;
            newDeclaration.CreatedBy = declaration.CreatedBy;
            newDeclaration.CreatedOn = declaration.CreatedOn;
            newDeclaration.ModifiedBy = declaration.ModifiedBy;
            newDeclaration.ModifiedOn = declaration.ModifiedOn;
            // Parties hang off newDeclaration.SadHeader, the same header filled in below, so
            // mapping them first does not depend on any header field.
            MapParties(manager, declaration, newDeclaration);

            SadHeader sadHeader = newDeclaration.SadHeader;
            // InjectFrom copies every property whose name and type match; the assignments after it
            // cover fields whose names or types differ between the two models.
            sadHeader.InjectFrom(declaration);
            sadHeader.TaxPointAcceptanceTime = declaration.TaxpointAcceptanceTime;
            sadHeader.TransportIdentification = declaration.TransportIdentity;
            // A null net mass stays null; any other value is cast to double, e.g. 12.5 becomes
            // 12.5.
            sadHeader.NetMass = declaration.NetMass == null ? (double?)null : (double)declaration.NetMass;
            // Each deferment prefix string becomes a lookup ID, or null when GetDanPrefixId finds
            // no matching prefix entity.
            sadHeader.FirstDefermentPrefixID = GetDanPrefixId(declaration.FirstDefermentPrefix, manager);
            sadHeader.SecondDefermentPrefixID = GetDanPrefixId(declaration.SecondDefermentPrefix, manager);

            // From here on each lookup's Id is copied only when the lookup is set; a null lookup
            // leaves the header field as the entity created it, not cleared.
            if (declaration.DeclarantBadge != null)
            {
                sadHeader.DeclarantBadgeID = declaration.DeclarantBadge.Id;
            }

            if (declaration.DeclarantRepresentation != null)
            {
                sadHeader.DeclarantRepresentationID = declaration.DeclarantRepresentation.Id;
            }

            if (declaration.DeclarationCurrency != null)
            {
                sadHeader.DeclarationCurrencyID = declaration.DeclarationCurrency.Id;
            }

            sadHeader.DeclartionUcrPartNumber = declaration.DeclarationUcrPartNumber;

            if (declaration.DestinationCountry != null)
            {
                sadHeader.DestinationCountryID = declaration.DestinationCountry.Id;
            }

            if (declaration.DispatchCountry != null)
            {
                sadHeader.DispatchCountryID = declaration.DispatchCountry.Id;
            }

            if (declaration.GoodsLocationPort != null)
            {
                sadHeader.GoodsLocationID = declaration.GoodsLocationPort.Id;
            }

            if (declaration.GoodsLocationShed != null)
            {
                sadHeader.GoodsLocationShedID = declaration.GoodsLocationShed.Id;
            }

            if (declaration.InlandTransportMode != null)
            {
                sadHeader.InlandTransportModeID = declaration.InlandTransportMode.Id;
            }

            if (declaration.InvoiceAmountCurrency != null)
            {
                sadHeader.InvoiceAmountCurrencyID = declaration.InvoiceAmountCurrency.Id;
            }

            if (declaration.OfficeOfExit != null)
            {
                sadHeader.OfficeOfExitID = declaration.OfficeOfExit.Id;
            }

            if (declaration.TransportCountry != null)
            {
                sadHeader.TransportCountryID = declaration.TransportCountry.Id;
            }

            if (declaration.TransportMethodOfPayment != null)
            {
                sadHeader.TransportMethodOfPaymentID = declaration.TransportMethodOfPayment.Id;
            }

            if (declaration.TransportModeAtBorder != null)
            {
                sadHeader.TransportModeAtBorderID = declaration.TransportModeAtBorder.Id;
            }

            if (declaration.TypeSubDivision != null)
            {
                sadHeader.TypeSubDivisionsID = declaration.TypeSubDivision.Id;
            }

            // An amendment row is added only for a non-empty reason; null and "" both add none.
            if (!string.IsNullOrEmpty(declaration.AmendmentReason))
            {
                sadHeader.AddNewAmendment(declaration.AmendmentReason);
            }

            // The site is found by a database query rather than taken from the lookup object, see
            // SetWarehouseSite.
            if (declaration.WarehouseSite != null)
            {
                SetWarehouseSite(sadHeader, declaration.WarehouseSite);
            }

            // FEC failure rows for the three header country fields are added here, before items,
            // and are judged only by the input flags.
            SetFecFailures(declaration, sadHeader);

            // The value build-up is mapped only when the header exposes a real entity; against a
            // null entity the mapping is skipped, even if the input carries build-up data.
            var valueBuildup = sadHeader.ValueBuildup;
            if (!valueBuildup.IsNullEntity)
            {
                // MapVbu reads declaration.ValueBuildUp without a null check, so a real header
                // build-up with a null input value build-up throws here.
                MapVbu(valueBuildup, declaration.ValueBuildUp); 
            }

            MapAiStatements(declaration.AiStatements, sadHeader);

            MapDocuments(declaration.Documents, sadHeader);

            // Seals without a number are skipped, so the header may end up with fewer seals than
            // the input lists.
            if (declaration.Seals != null)
            {
                foreach (var seal in declaration.Seals)
                {
                    if (!string.IsNullOrEmpty(seal.Number))
                    {
                        sadHeader.AddNewSeal().SealNumber = seal.Number;
                    }
                }
            }

            if (declaration.RoutingCountries != null)
            {
                // One itinerary row is added for every routing country, even one without a country
                // code; such a row keeps no CountryID.
                foreach (var routingCountry in declaration.RoutingCountries)
                {
                    Itinerary itinerary = sadHeader.AddNewItinerary();

                    if (routingCountry.CountryCode != null)
                    {
                        itinerary.CountryID = routingCountry.CountryCode.Id;
                    }
                }
            }

            if (declaration.Items != null)
            {
                // Items are added in input order, and each is filled in straight after it is
                // attached to the header.
                foreach (IGbDeclarationItem gbDeclarationItem in declaration.Items)
                {
                    Item item = sadHeader.AddNewItem();
                    MapItem(item, gbDeclarationItem, manager);
                }
            }

            try
            {
                // This is the only write to the store; every entity created above is saved by this
                // call.
                manager.SaveChanges();
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected exception occurred when save a GB Declaration").Exception(ex));
                // A bare throw rethrows with the original stack trace after the failure is logged.
                throw;
            }
            return declaration;
        }

        /// <summary>
        /// Gives an input child object a key only when it has none yet, so an Id supplied by the
        /// caller is kept and reused as the entity's primary key.
        /// </summary>
        private static void CheckAndAssignIdentifier(ISequoiaEntity sequoiaEntity)
        {
            if (sequoiaEntity.Id == Guid.Empty)
            {
                sequoiaEntity.Id = GuidComb.NewComb();
            }
        } 

        /// <summary>
        /// Looks the site up through the header's own PersistenceManager by matching SiteID to the
        /// lookup's Id.
        /// </summary>
        private void SetWarehouseSite(SadHeader sadHeader, IWarehouseSiteLookup warehouseSite)
        {
            EntityList<WarehouseSite> sites = sadHeader.PersistenceManager.GetEntities<WarehouseSite>(new RdbQuery(typeof (WarehouseSite), WarehouseSiteDataRow.SiteIDEntityColumn,
                EntityQueryOp.EQ, warehouseSite.Id));
            // Exactly one match is required: with zero or several sites the header's WarehouseSite
            // is left unset and no error is raised.
            if (sites.Count != 1)
                return;
            sadHeader.WarehouseSite = sites.First();
        }

        /// <summary>
        /// Fills one Item that has already been attached to the header, along with its parties, FEC
        /// failures, statements, documents, previous documents, packages, tax lines and containers.
        /// </summary>
        private void MapItem(Item item, IGbDeclarationItem gbDeclarationItem, PersistenceManager manager)
        {
            // The input item's Id is fixed before mapping, so the same value goes into ItemID
            // below and stays on the input object afterwards.
            CheckAndAssignIdentifier(gbDeclarationItem);

            item.InjectFrom(gbDeclarationItem);
            // The key is set through the indexer because the source property is named Id while the
            // entity column is ItemID, which InjectFrom's name match would not pair.
            item["ItemID"] = gbDeclarationItem.Id;

            MapParties(manager, gbDeclarationItem, item);

            // Nullable numeric inputs are converted to double only when they have a value; a
            // missing value leaves the item field unchanged.
            if (gbDeclarationItem.GrossMass.HasValue)
            {
                item.GrossMass = Convert.ToDouble(gbDeclarationItem.GrossMass.Value);
            }

            // These plain assignments cover properties whose names differ between the models, e.g.
            // QuotaNumber to QuotaOrderNumber.
            item.ItemPrice = gbDeclarationItem.ItemPrice;
            if (gbDeclarationItem.NetMass.HasValue)
            {
                item.NetMass = Convert.ToDouble(gbDeclarationItem.NetMass.Value);
            }

            item.QuotaOrderNumber = gbDeclarationItem.QuotaNumber;
            item.SecondAdditonalCode = gbDeclarationItem.SecondAdditionalCode;

            if (gbDeclarationItem.StatisticalValue.HasValue)
            {
                item.StatisticalValue = Convert.ToDouble(gbDeclarationItem.StatisticalValue.Value);
            }

            if (gbDeclarationItem.SupplementaryUnits.HasValue)
            {
                item.SupplementaryUnits = Convert.ToDouble(gbDeclarationItem.SupplementaryUnits.Value);
            }

            if (gbDeclarationItem.ThirdQuantity.HasValue)
            {
                item.ThirdQuantity = Convert.ToDouble(gbDeclarationItem.ThirdQuantity.Value);
            }

            item.UNDangerousGoods = gbDeclarationItem.UnDangerousGoods;

            if (gbDeclarationItem.ValuationAdjustmentPercent.HasValue)
            {
                item.ValuationAdjustmentPercent = Convert.ToDouble(gbDeclarationItem.ValuationAdjustmentPercent.Value);
            }

            if (gbDeclarationItem.DestinationCountry != null)
            {
                item.DestinationCountryID = gbDeclarationItem.DestinationCountry.Id;
            }

            item.TaricCommodityCode = gbDeclarationItem.CommodityCode;

            if (gbDeclarationItem.DispatchCountry != null)
            {
                item.DispatchCountryID = gbDeclarationItem.DispatchCountry.Id;
            }

            if (gbDeclarationItem.MethodOfPaymentCode != null)
            {
                item.MethodOfPaymentID = gbDeclarationItem.MethodOfPaymentCode.Id;
            }

            if (gbDeclarationItem.OriginCountry != null)
            {
                item.OriginCountryID = gbDeclarationItem.OriginCountry.Id;
            }

            if (gbDeclarationItem.PreferenceCode != null)
            {
                item.PreferenceCodeID = gbDeclarationItem.PreferenceCode.Id;
            }

            if (gbDeclarationItem.ValuationAdjustmentCode != null)
            {
                item.ValuationAdjustmentID = gbDeclarationItem.ValuationAdjustmentCode.Id;
            }

            if (gbDeclarationItem.ValuationMethod != null)
            {
                item.ValuationMethodID = gbDeclarationItem.ValuationMethod.Id;
            }

            // Item-level FEC failures are decided by a different input flag value than
            // header-level ones; see SetItemFecFailure.
            SetItemFecFailures(gbDeclarationItem, item);

            MapAiStatements(gbDeclarationItem.AiStatements, item);

            MapDocuments(gbDeclarationItem.Documents, item);

            if (gbDeclarationItem.PreviousDocuments != null)
            {
                // Each child below gets an Id if it lacks one, is attached to the item, copied by
                // InjectFrom, and then has its renamed key column and lookup IDs set by hand.
                foreach (IGbDeclarationPreviousDocument previousDocument in gbDeclarationItem.PreviousDocuments)
                {
                    CheckAndAssignIdentifier(previousDocument);
                    PreviousDocument newPreviousDocument = item.AddNewPreviousDocument();
                    newPreviousDocument.InjectFrom(previousDocument);
                    newPreviousDocument["PreviousDocumentID"] = previousDocument.Id;
                    if (previousDocument.Class != null)
                    {
                        newPreviousDocument.ClassID = previousDocument.Class.Id;
                    }

                    if (previousDocument.Type != null)
                    {
                        newPreviousDocument.TypeID = previousDocument.Type.Id;
                    }
                }
            }

            if (gbDeclarationItem.Packages != null)
            {
                foreach (IGbDeclarationPackage package in gbDeclarationItem.Packages)
                {
                    CheckAndAssignIdentifier(package);
                    Package newPackage = item.AddNewPackage();
                    newPackage.InjectFrom(package);
                    newPackage["PackageID"] = package.Id;
                    if (package.Kind != null)
                    {
                        newPackage.KindID = package.Kind.Id;
                    }
                }
            }

            if (gbDeclarationItem.TaxLines != null)
            {
                foreach (IGbDeclarationTaxline taxLine in gbDeclarationItem.TaxLines)
                {
                    CheckAndAssignIdentifier(taxLine);
                    Taxline newTaxLine = item.AddNewTaxline();
                    newTaxLine.InjectFrom(taxLine);
                    newTaxLine["TaxlineID"] = taxLine.Id;
                    if (taxLine.OverrideCode != null)
                    {
                        newTaxLine.OverrideCodeID = taxLine.OverrideCode.Id;
                    }

                    if (taxLine.MethodOfPayment != null)
                    {
                        newTaxLine.PaymentMethodID = taxLine.MethodOfPayment.Id;
                    }

                    if (taxLine.TaxRate != null)
                    {
                        newTaxLine.RateID = taxLine.TaxRate.Id;
                    }

                    if (taxLine.TaxType != null)
                    {
                        newTaxLine.TypeID = taxLine.TaxType.Id;
                    }

                    if (taxLine.BaseQuantity.HasValue)
                    {
                        // BaseQuantity is converted to double only when present; otherwise the tax
                        // line keeps the value it was created with.
                        newTaxLine.BaseQuantity = Convert.ToDouble(taxLine.BaseQuantity.Value);
                    }
                }
            }

            if (gbDeclarationItem.Containers != null)
            {
                foreach (IGbDeclarationContainer container in gbDeclarationItem.Containers)
                {
                    CheckAndAssignIdentifier(container);
                    Container newContainer = item.AddNewContainer();
                    newContainer.InjectFrom(container);
                    newContainer["ContainerID"] = container.Id;
                }
            }
        }

        /// <summary>
        /// Shared by the header and items through IAiStatementContainer; a null statement list adds
        /// nothing.
        /// </summary>
        private static void MapAiStatements(IEnumerable<IGbDeclarationAiStatement> aiStatements,
                                            IAiStatementContainer aiStatementContainer)
        {
            if (aiStatements != null)
            {
                foreach (IGbDeclarationAiStatement aiStatement in aiStatements)
                {
                    AIStatement newAiStatement = aiStatementContainer.AddNewAiStatement();
                    // A statement with a null Code is still added, just without a StatementCodeID.
                    newAiStatement.InjectFrom(aiStatement);

                    if (aiStatement.Code != null)
                    {
                        newAiStatement.StatementCodeID = aiStatement.Code.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by header and items through IDocumentContainer; every input document adds one
        /// row, with a null Quantity kept as null and any other value cast to double.
        /// </summary>
        private void MapDocuments(IEnumerable<IGbDeclarationDocument> documents,
                                  IDocumentContainer documentContainer)
        {
            if (documents != null)
            {
                foreach (IGbDeclarationDocument document in documents)
                {
                    Document newDocument = documentContainer.AddNewDocument();
                    newDocument.InjectFrom(document);
                    newDocument.Quantity = document.Quantity == null ? (double?)null : (double)document.Quantity;
                    if (document.Code != null)
                    {
                        newDocument.CodeID = document.Code.Id;
                    }

                    if (document.Status != null)
                    {
                        newDocument.StatusID = document.Status.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Called only for a real header build-up; copies same-named fields, then maps the discount
        /// percent, the renamed other-charges amount and six currency or airport lookups.
        /// </summary>
        private void MapVbu(ValueBuildup vbu, IGbDeclarationValueBuildUp valueBuildUp)
        {
            vbu.InjectFrom(valueBuildUp);
            // A null discount percent stays null rather than becoming 0.
            vbu.DiscountPercent = valueBuildUp.DiscountPercent == null
                                      ? (double?)null
                                      : (double)valueBuildUp.DiscountPercent;
            vbu.OtherChargesDeductionsAmount = valueBuildUp.OtherChargesAmount;

            if (valueBuildUp.DiscountCurrency != null)
            {
                vbu.DiscountCurrencyID = valueBuildUp.DiscountCurrency.Id;
            }

            if (valueBuildUp.ForeignAirport != null)
            {
                vbu.ForeignAirportID = valueBuildUp.ForeignAirport.Id;
            }

            if (valueBuildUp.FreightChargeCurrency != null)
            {
                vbu.FreightChargeCurrencyID = valueBuildUp.FreightChargeCurrency.Id;
            }

            if (valueBuildUp.InsuranceCurrency != null)
            {
                vbu.InsuranceCurrencyID = valueBuildUp.InsuranceCurrency.Id;
            }

            if (valueBuildUp.OtherChargesCurrency != null)
            {
                vbu.OtherChargesDeductionsCurrencyID = valueBuildUp.OtherChargesCurrency.Id;
            }

            if (valueBuildUp.VatValueAdjustmentCurrency != null)
            {
                vbu.VatValueAdjustmentCurrencyID = valueBuildUp.VatValueAdjustmentCurrency.Id;
            }
        }

        /// <summary>
        /// Returns null both when Parse finds nothing for the string and for any prefix that yields
        /// the null entity, so callers cannot tell a missing prefix from an unknown one.
        /// </summary>
        private Guid? GetDanPrefixId(string prefix, PersistenceManager manager)
        {
            DanPrefix danPrefix = DanPrefix.Parse(prefix, manager);
            if (danPrefix.IsNullEntity)
            {
                return null;
            }
            return danPrefix.DanPrefixID;
        }

        /// <summary>
        /// Creates each header-level party only when the matching input party is present; MapParty
        /// may still leave it unfilled when all its text fields are empty.
        /// </summary>
        private void MapParties(PersistenceManager manager, IGbDeclaration declaration, Declaration newDeclaration)
        {
            if (declaration.Declarant != null)
            {
                var declarantParty = DeclarantParty.Create(newDeclaration.SadHeader);
                MapParty(declarantParty, declaration.Declarant, manager);
            }

            if (declaration.Consignee != null)
            {
                var consigneeParty = ConsigneeParty.Create(newDeclaration.SadHeader);
                MapParty(consigneeParty, declaration.Consignee, manager);
            }

            if (declaration.Consignor != null)
            {
                var consignorParty = ConsignorParty.Create(newDeclaration.SadHeader);
                MapParty(consignorParty, declaration.Consignor, manager);
            }

            if (declaration.SupervisingOffice != null)
            {
                // The supervising office uses its own party type, made against the header like the
                // others.
                var supervisingOfficeParty = QuasalixSupervisingOfficeParty.Create(newDeclaration.SadHeader);
                MapParty(supervisingOfficeParty, declaration.SupervisingOffice, manager);
            }

            if (declaration.Premises != null)
            {
                var premisesParty = PremisesParty.Create(newDeclaration.SadHeader);
                MapParty(premisesParty, declaration.Premises, manager);
            }
        }

        /// <summary>
        /// Item overload: only consignee, consignor and supervising office can exist at item level,
        /// and they are added through the item's own Add methods.
        /// </summary>
        private void MapParties(PersistenceManager manager, IGbDeclarationItem gbDeclarationItem, Item newItem)
        {
            if (gbDeclarationItem.Consignee != null)
            {
                var consigneeParty = newItem.AddConsigneeParty();
                MapParty(consigneeParty, gbDeclarationItem.Consignee, manager);
            }

            if (gbDeclarationItem.Consignor != null)
            {
                var consignorParty = newItem.AddConsignorParty();
                MapParty(consignorParty, gbDeclarationItem.Consignor, manager);
            }

            if (gbDeclarationItem.SupervisingOffice != null)
            {
                var supervisingOfficeParty = newItem.AddSupervisingParty();
                MapParty(supervisingOfficeParty, gbDeclarationItem.SupervisingOffice, manager);
            }
        }

        /// <summary>
        /// Fills one party that has already been created; both the text fields and the country
        /// lookup are optional.
        /// </summary>
        private void MapParty(IDataProviderDeclarationParty declarationParty,
                              IGbDeclarationParty gbDeclarationParty, PersistenceManager manager)
        {
            // A party with all six text fields null or empty is treated as blank: nothing is
            // copied, the account ID and country included, and the party object is left as it was
            // created.
            if (string.IsNullOrEmpty(gbDeclarationParty.Name) &&
                string.IsNullOrEmpty(gbDeclarationParty.City) &&
                string.IsNullOrEmpty(gbDeclarationParty.PostCode) &&
                string.IsNullOrEmpty(gbDeclarationParty.ShortCode) &&
                string.IsNullOrEmpty(gbDeclarationParty.Street) &&
                string.IsNullOrEmpty(gbDeclarationParty.TraderIdentityNumber))
            {
                return;
            }
            declarationParty.InjectFrom(gbDeclarationParty);
            // Renamed fields are set after InjectFrom, e.g. TraderIdentityNumber on the input goes
            // to TradersIdentityNumber.
            declarationParty.TradersIdentityNumber = gbDeclarationParty.TraderIdentityNumber;
            declarationParty.AccountID = gbDeclarationParty.AccountId;

            // Without a country code the party keeps its copied text fields and gets no Country.
            if (gbDeclarationParty.CountryCode == null)
            {
                return;
            }

            // The country is matched by ISO code and must also be active; an inactive or unknown
            // code leaves Country unset.
            var query = new RdbQuery(typeof (Country), CountryDataRow.IsoCodeEntityColumn, EntityQueryOp.EQ,
                gbDeclarationParty.CountryCode.IsoCode);
            query.AddClause(CountryDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            var countries = manager.GetEntities<Country>(query);

            if (countries.Any())
            {
               // If several active countries share the ISO code, the first returned by the query
               // is used.
               declarationParty.Country = countries.First();
            }
        }

        /// <summary>
        /// Checks the three header country fields in a fixed order; each check fetches its FEC
        /// instruction from the store, even when no failure row will be created.
        /// </summary>
        private void SetFecFailures(IGbDeclaration declaration, SadHeader sadHeader)
        {
            FecInstruction fecInstruction =
                FecInstructionDataRow.DestinationCountry(sadHeader.PersistenceManager);
            SetFecFailure(fecInstruction, sadHeader, declaration.DestinationCountryFecFailure);

            fecInstruction =
                FecInstructionDataRow.TransportCountry(sadHeader.PersistenceManager);
            SetFecFailure(fecInstruction, sadHeader, declaration.TransportCountryFecFailure);

            fecInstruction =
                FecInstructionDataRow.DispatchCountry(sadHeader.PersistenceManager);
            SetFecFailure(fecInstruction, sadHeader, declaration.DispatchCountryFecFailure);

        }

        /// <summary>
        /// Same pattern for items, covering net mass, supplementary units, origin country and
        /// destination country.
        /// </summary>
        private void SetItemFecFailures(IGbDeclarationItem gbDeclarationItem, Item item)
        {
            FecInstruction fecInstruction = FecInstructionDataRow.NetMass(item.PersistenceManager);
            SetItemFecFailure(fecInstruction, item, gbDeclarationItem.NetMassFecFailure);

            fecInstruction = FecInstructionDataRow.SupplementaryUnits(item.PersistenceManager);
            SetItemFecFailure(fecInstruction, item, gbDeclarationItem.SupplementaryUnitsFecFailure);

            fecInstruction = FecInstructionDataRow.OriginCountry(item.PersistenceManager);
            SetItemFecFailure(fecInstruction, item, gbDeclarationItem.OriginCountryFecFailure);

            fecInstruction = FecInstructionDataRow.DestinationCountry(item.PersistenceManager);
            SetItemFecFailure(fecInstruction, item, gbDeclarationItem.DestinationCountryFecFailure);
        }

        /// <summary>
        /// At header level a failure row is created only when the input flag is Clearance; every
        /// other value adds nothing.
        /// </summary>
        private void SetFecFailure(FecInstruction fecInstruction, SadHeader sadHeader,
                                   CYRETIX.Sequoia.Common.Domain.Entities.Declaration.FecFailure fecFailure)
        {
            if (fecFailure == CYRETIX.Sequoia.Common.Domain.Entities.Declaration.FecFailure.Clearance)
            {
                DataProviders.Declaration.DevForce.FecFailure.Create(fecInstruction, sadHeader);
            }
        }

        /// <summary>
        /// At item level the row is created only for OverriddenByClient, so a Clearance flag on an
        /// item adds no row.
        /// </summary>
        private void SetItemFecFailure(FecInstruction fecInstruction, Item item, CYRETIX.Sequoia.Common.Domain.Entities.Declaration.FecFailure fecFailure)
        {
            if (fecFailure == CYRETIX.Sequoia.Common.Domain.Entities.Declaration.FecFailure.OverriddenByClient)
            {
                DataProviders.Declaration.DevForce.FecFailure.Create(fecInstruction, item);
            }
        }
    }
}
