/*
 * Maps a declaration data contract onto a graph of persistence entities held by a
 * PersistenceManager, maps that graph back into contract objects, and soft-deletes a declaration
 * found by its UCR. SaveDeclaration loads or creates the Declaration by id. It then walks down to
 * its SadHeader and from there to value buildup, parties, amendments, Fec failure links,
 * statements, documents, seals, routing and items, and from each item to its own parties, Fec
 * links, tax lines, previous documents, packages, statements and documents. Child collections are
 * reconciled by id: stored rows missing from the input are deleted, ids new to the input are
 * created, and the remaining input values are copied across. After SaveChanges the same entity
 * graph is read back into the private contract classes, so the caller receives what the manager
 * now holds. DeleteDeclaration does not remove the declaration row; it flags it, drops one
 * DepHeader link and overwrites the header's UCR with random characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// Holds no instance state. Every method works on entities reached through the
    /// PersistenceManager passed to SaveDeclaration or DeleteDeclaration, or through the
    /// PersistenceManager property of an entity already in that graph. As a result, every entity
    /// created here is created in the same manager and is written by that caller's single
    /// SaveChanges call.
    /// </summary>
    internal class DeclarationPersistence
    {
        /// <summary>
        /// Fixed Fec instruction ids that are written to FecFailure.FecInstructionID and matched
        /// again when reading back. Each getter builds a new Guid on every read, and Guid compares
        /// by value with ==, so the readers' comparisons still match. The header writer and reader
        /// use Dst, Dsp and Flg, while the item writer and reader use Dst, Qv1, Org and Qv2, so Dst
        /// is the only id used at both levels.
        /// </summary>
        internal static class FecTypes
        {
            public static Guid Org
            {
                get { return new Guid("933D3EB9-FBFC-49C3-ABDA-9B91012FE5DD"); }
            }

            public static Guid Qv1
            {
                get { return new Guid("589D337E-0C14-4AAE-BBDD-9B91012FF4AC"); }
            }

            public static Guid Qv2
            {
                get { return new Guid("841B0398-6553-4C57-8932-9B9101300B1F"); }
            }

            public static Guid Dsp
            {
                get { return new Guid("F8EE5B66-7D5A-4FB9-8ED4-9B9100CF9C32"); }
            }
            public static Guid Flg
            {
                get { return new Guid("544C71A2-B51F-4E29-A489-9B9100D03274"); }
            }
            public static Guid Dst
            {
                get { return new Guid("A1CD9E78-D3F7-4D98-AAB9-9B9100D07319"); }
            }
        }

        /// <summary>
        /// One logger for the class, created by the static field initializer. Inside that
        /// initializer GetCurrentMethod().DeclaringType resolves to DeclarationPersistence, so
        /// entries are tagged with this type. The Trace calls below pass a lambda that builds the
        /// formatted message.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Insert-or-update entry point. GetDeclaration either loads the row with DeclarationId or
        /// creates one carrying that id. The Populate methods then overwrite the whole tree from
        /// declarationToSave, and SaveChanges writes it. The result is rebuilt from the entities
        /// rather than echoing the input, so it shows the graph as the manager holds it after the
        /// save.
        /// </summary>
        public IDeclarationHeaderData SaveDeclaration(IDeclarationHeaderData declarationToSave, PersistenceManager manager)
        {
            // Never yields a missing declaration: an id with no stored row leads to a new
            // Declaration keyed with that id, so one call path covers both create and update.
            var declaration = GetDeclaration(declarationToSave.DeclarationId, manager);
            PopulateDeclarationHierarchy(declaration, declarationToSave);

            // Sets the order of entity types for the manager's saves: Declaration before
            // SadHeader, then the header before its parties, Fec failures, documents, statements
            // and items. Link and other child types such as SadHeaderParty, SadHeaderFecFailure,
            // ValueBuildup, Seal, Package or Taxline are not named in this list.
            manager.DefaultSaveOptions.PersistenceOrder =
                new[] { 
                    typeof(Declaration), 
                    typeof(SadHeader),
                    typeof(Party),
                    typeof(FecFailure),
                    typeof(Document), 
                    typeof(AIStatement), 
                    typeof(Item), 
                };

            // Entities created, edited or marked deleted by the Populate methods are written here.
            // If this call throws, the method exits before any result is rebuilt.
            manager.SaveChanges();

            // Builds the return value by walking the saved entities' navigation properties, not by
            // copying declarationToSave.
            return RePopulateHeaderDataHierarchy(declaration);
        }

        /// <summary>
        /// Soft delete by UCR and an optional part number. Returns Guid.Empty when no declaration
        /// matches, and the deleted declaration's id otherwise. The header keeps its row but loses
        /// its UCR, part number and master UCR, so a later lookup by the old UCR through
        /// GetDeclaration(string, string, ...) will not match it.
        /// </summary>
        public Guid DeleteDeclaration(string declarationUcr, string declarationUcrPartNumber, PersistenceManager manager)
        {
            // Only the UCR is required. A null or empty part number is allowed; it widens the
            // lookup to any part number, as GetDeclaration(string, string, ...) shows.
            if (string.IsNullOrEmpty(declarationUcr))
                throw new InvalidOperationException("Missing Declaration Ucr, unable to find declaration");

            Logger.Trace(x => x.Message("Deleting declaration with UCR: [{0}], Part No: [{1}]", declarationUcr, declarationUcrPartNumber));

            // Looks the declaration up through its SadHeader's UCR fields rather than by primary
            // key.
            var declaration = GetDeclaration(declarationUcr, declarationUcrPartNumber, manager);
            
            // Not-found case: the result is tested with IsNullEntity, and when nothing matches the
            // method returns before changing or saving anything.
            if(declaration.IsNullEntity)
            {
                Logger.Trace(x => x.Message("Declaration for UCR: [{0}], Part No: [{1}] does not exist", declarationUcr, declarationUcrPartNumber));
                return Guid.Empty;
            }

            // Only the first DepHeader whose Declaration is this declaration is deleted; any
            // further matching DepHeader stays.
            var depLink = declaration.DepHeaders.FirstOrDefault(h => h.Declaration == declaration);
            if (depLink != null)
            {
                Logger.Trace(x => x.Message("Deleting Linked DepHeader link with UCR: [{0}], Part No: [{1}]", declarationUcr, declarationUcrPartNumber));
                depLink.Delete();
            }

            // A declaration without a SadHeader skips the UCR overwrite below but is still flagged
            // as deleted.
            if (!declaration.SadHeader.IsNullEntity)
            {
                Logger.Trace(x => x.Message("Mangling DeclarationUcr on SadHeader for UCR: [{0}], Part No: [{1}]", declarationUcr, declarationUcrPartNumber));

                // Replaces the UCR with 35 characters from GenerateNonUsableReference, each with a
                // character code from 0 to 31, and clears the part number and master UCR. After
                // that, the EQ clause on DeclarationUcr in GetDeclaration(string, string, ...) no
                // longer finds this declaration under its old reference.
                declaration.SadHeader.DeclarationUcr = GenerateNonUsableReference(35);
                declaration.SadHeader.DeclartionUcrPartNumber = null;
                declaration.SadHeader.MasterUcr = null;
            }

            Logger.Trace(x => x.Message("Saving changes after deleting declaration for UCR: [{0}], Part No: [{1}]", declarationUcr, declarationUcrPartNumber));
            // The row is kept and only flagged. ModifiedOn takes local time from DateTime.Now, not
            // UTC.
            declaration.IsDeleted = true;
            declaration.ModifiedOn = DateTime.Now;

            // Writes the DepHeader delete, the header changes and the deleted flag in one
            // SaveChanges call.
            manager.SaveChanges();
            return declaration.DeclarationID;
        }

        /// <summary>
        /// Copies the declaration-level fields, creation fields included, from the input onto the
        /// entity, whether that entity was just created or loaded, then continues with the
        /// SadHeader.
        /// </summary>
        private void PopulateDeclarationHierarchy(Declaration declaration, IDeclarationHeaderData declarationToSave)
        {
            declaration.AcceptanceTime = declarationToSave.AcceptanceTime;
            declaration.DeclarationTypeID = declarationToSave.DeclarationTypeId;
            declaration.CreatedBy = declarationToSave.CreatedBy;
            declaration.CreatedOn = declarationToSave.CreatedOn;
            declaration.ModifiedBy = declarationToSave.ModifiedBy;
            declaration.ModifiedOn = declarationToSave.ModifiedOn;
            // Each populate step bumps RowVersion on the entity it writes, starting from whatever
            // the loaded or new row holds; for example, a loaded row at 4 leaves this method at 5.
            // The same ++ recurs on the header, items, parties, value buildup, statements,
            // documents, amendments, packages and tax lines.
            declaration.RowVersion++;

            PopulateSadHeaderHierarchy(declaration, declarationToSave);
        }

        /// <summary>
        /// Populates the single SadHeader under the declaration and then each of its children.
        /// After the scalar copy, each call reads and writes its own collection of the header, with
        /// items handled last.
        /// </summary>
        private void PopulateSadHeaderHierarchy(Declaration declaration, IDeclarationHeaderData declarationToSave)
        {
            // Creates and attaches a SadHeader when the declaration has none yet, so the copies
            // below always have a target.
            var sadHeader = GetSadHeader(declaration);
            sadHeader.DeclarationCurrencyID = declarationToSave.DeclarationCurrencyId;
            sadHeader.InvoiceAmountCurrencyID = declarationToSave.InvoiceAmountCurrencyId;
            sadHeader.TransportModeAtBorderID = declarationToSave.TransportModeAtBorderId;
            sadHeader.InlandTransportModeID = declarationToSave.InlandTransportModeId;
            sadHeader.DeclarantRepresentationID = declarationToSave.DeclarantRepresentationId;
            sadHeader.FirstDefermentPrefixID = declarationToSave.FirstDefermentPrefixId;
            sadHeader.SecondDefermentPrefixID = declarationToSave.SecondDefermentPrefixId;
            sadHeader.TransportMethodOfPaymentID = declarationToSave.TransportMethodOfPaymentId;
            sadHeader.DeclarantBadgeID = declarationToSave.DeclarantBadgeId;
            sadHeader.OfficeOfExitID = declarationToSave.OfficeOfExitId;
            sadHeader.DispatchCountryID = declarationToSave.DispatchCountryId;
            sadHeader.DestinationCountryID = declarationToSave.DestinationCountryId;
            sadHeader.TransportCountryID = declarationToSave.TransportCountryId;
            sadHeader.GoodsLocationShedID = declarationToSave.GoodsLocationShedId;
            sadHeader.TypeSubDivisionsID = declarationToSave.TypeSubDivisionsId;
            sadHeader.TotalPackages = declarationToSave.TotalPackages;
            sadHeader.TraderReference = declarationToSave.TraderReference;
            sadHeader.InvoiceAmount = declarationToSave.InvoiceAmount;
            sadHeader.GoodsLocationID = declarationToSave.GoodsLocationId;
            sadHeader.DeclarationUcr = declarationToSave.DeclarationUcr;
            sadHeader.DeclartionUcrPartNumber = declarationToSave.DeclarationUcrPartNumber;
            sadHeader.MasterUcr = declarationToSave.MasterUcr;
            sadHeader.RegisteredConsigneeEori = declarationToSave.RegisteredConsigneeEori;
            sadHeader.GovernmentContractorEori = declarationToSave.GovernmentContractorEori;
            sadHeader.FirstDefermentNumber = declarationToSave.FirstDefermentNumber;
            sadHeader.SecondDefermentNumber = declarationToSave.SecondDefermentNumber;
            sadHeader.TaxPointAcceptanceTime = declarationToSave.TaxPointAcceptanceTime;
            sadHeader.RequireRouteF = declarationToSave.RequireRouteF;
            sadHeader.TransportIdentification = declarationToSave.TransportIdentification;
            sadHeader.GoodsArrivalInland = declarationToSave.GoodsArrivalInland;
            sadHeader.GoodsDepartureInland = declarationToSave.GoodsDepartureInland;
            sadHeader.GoodsDepartureDate = declarationToSave.GoodsDepartureDate;
            sadHeader.RegisteredConsignorEori = declarationToSave.RegisteredConsignorEori;
            sadHeader.TransportIdentityInland = declarationToSave.TransportIdentityInland;
            sadHeader.NetMass = declarationToSave.NetMass;
            sadHeader.IsTest = declarationToSave.IsTest;
            sadHeader.CustomerReference = declarationToSave.CustomerReference;
            sadHeader.RowVersion++;

            // Value buildup is optional: a null ValueBuildup in the input deletes any stored one,
            // and a non-null one creates or updates it.
            PopulateValueBuildup(sadHeader, declarationToSave);

            // Five header party roles, each a PartyType row fetched through the header's manager.
            // A null party in the input removes that role's link and party; a non-null one creates
            // or updates it. Items use only three of these roles, in PopulateItemParty.
            PopulateHeaderParty(sadHeader, declarationToSave.Consignor, PartyTypeDataRow.Consignor(sadHeader.PersistenceManager));
            PopulateHeaderParty(sadHeader, declarationToSave.Consignee, PartyTypeDataRow.Consignee(sadHeader.PersistenceManager));
            PopulateHeaderParty(sadHeader, declarationToSave.Declarant, PartyTypeDataRow.Declarant(sadHeader.PersistenceManager));
            PopulateHeaderParty(sadHeader, declarationToSave.SupervisingOffice, PartyTypeDataRow.SupervisingOffice(sadHeader.PersistenceManager));
            PopulateHeaderParty(sadHeader, declarationToSave.Premises, PartyTypeDataRow.Premises(sadHeader.PersistenceManager));
            // Amendments are rebuilt wholesale rather than matched by id; see
            // PopulateReasonsForAmendment.
            PopulateReasonsForAmendment(sadHeader, declarationToSave);

            // Fec links are rebuilt from the flags on FecInstrctions each time; the statements,
            // documents, seals and routing that follow are reconciled by id or value instead.
            PopulateHeaderFec(sadHeader, declarationToSave);
            SynchronizeAndPopulateAiStatements(sadHeader, declarationToSave);
            SynchronizeAndPopulateDocuments(sadHeader, declarationToSave);
            SynchronizeAndPopulateSeals(sadHeader, declarationToSave);
            SynchronizeAndPopulateRouting(sadHeader, declarationToSave);
            // Items come after the header-level collections. PopulateDeclarationItemHierarchy
            // first reconciles the item set, so every input item has a row to copy into.
            PopulateDeclarationItemHierarchy(sadHeader, declarationToSave);
        }
        /// <summary>
        /// Rewrites the header's Fec failure links from three flags on FecInstrctions. Every
        /// existing link is deleted first, whatever the input says, so a null FecInstrctions or all
        /// flags false leaves the header with no links. Each true flag then adds one new FecFailure
        /// and one link. Example: DestinationCountrySpecified and TransportCountrySpecified true
        /// give two new failures carrying Dst and Flg.
        /// </summary>
        private void PopulateHeaderFec(SadHeader header, IDeclarationHeaderData declarationToSave)
        {
            //delete all, and re add fecs
            foreach (var sadHeaderFecFailure in header.SadHeaderFecFailures.ToArray())
            {
                // Iterates a snapshot taken by ToArray, so deletes that alter the link collection
                // do not disturb the loop.
                sadHeaderFecFailure.Delete();
            }

            if (declarationToSave.FecInstrctions == null)
                return;

            // The three flags are independent, so any combination from none to all three can be
            // written.
            if (declarationToSave.FecInstrctions.DestinationCountrySpecified)
            {
                CreateHeaderFecFailure(header, FecTypes.Dst);
            }

            if (declarationToSave.FecInstrctions.DispatchCountrySpecified)
            {
                CreateHeaderFecFailure(header, FecTypes.Dsp);
            }

            if (declarationToSave.FecInstrctions.TransportCountrySpecified)
            {
                CreateHeaderFecFailure(header, FecTypes.Flg);
            }
        }
        /// <summary>
        /// Creates a fresh FecFailure for every flag and never reuses one. It ties the new
        /// SadHeaderFecFailure to that failure by copying FecFailureID rather than through a
        /// navigation property, so the failure must already hold its id once Create returns.
        /// </summary>
        private void CreateHeaderFecFailure(SadHeader header, Guid fecId)
        {
            var fec = DeclarationBusinessObjectBase.Create<FecFailure>(header.PersistenceManager);
            fec.FecInstructionID = fecId;

            var headerFec = DeclarationBusinessObjectBase.Create<SadHeaderFecFailure>(header.PersistenceManager);
            headerFec.SadHeader = header;
            headerFec.FecFailureID = fec.FecFailureID;
        }

        /// <summary>
        /// Reconciles the item rows with the input ids, then copies each input item onto its row
        /// and works down into that item's children.
        /// </summary>
        private void PopulateDeclarationItemHierarchy(SadHeader header, IDeclarationHeaderData declarationToSave)
        {
            // Runs before the null check below, so a null DeclarationItems list is treated as
            // empty there and every stored item is deleted.
            SynchronizeDeclarationItems(header, declarationToSave);

            if (declarationToSave.DeclarationItems == null)
                return;

            foreach (var itemToPopulateFrom in declarationToSave.DeclarationItems)
            {
                // Relies on SynchronizeDeclarationItems having just created, and attached to
                // header.Items, a row for every input id not already stored. Duplicate ItemIds in
                // the input map to one row: Except created it once, and both entries are copied
                // onto it in turn, so the later entry's values win.
                var itemToPopulate = header.Items.First(x => x.ItemID == itemToPopulateFrom.ItemId);
                itemToPopulate.OriginCountryID = itemToPopulateFrom.OriginCountryId;
                itemToPopulate.DispatchCountryID = itemToPopulateFrom.DispatchCountryId;
                itemToPopulate.DestinationCountryID = itemToPopulateFrom.DestinationCountryId;
                itemToPopulate.MethodOfPaymentID = itemToPopulateFrom.MethodOfPaymentId;
                itemToPopulate.ValuationAdjustmentID = itemToPopulateFrom.ValuationAdjustmentId;
                itemToPopulate.ValuationMethodID = itemToPopulateFrom.ValuationMethodId;
                itemToPopulate.PreferenceCodeID = itemToPopulateFrom.PreferenceCodeId;
                itemToPopulate.ItemNumber = itemToPopulateFrom.ItemNumber;
                itemToPopulate.GoodsDescription = itemToPopulateFrom.GoodsDescription;
                itemToPopulate.TaricCommodityCode = itemToPopulateFrom.TaricCommodityCode;
                itemToPopulate.FirstAdditionalCode = itemToPopulateFrom.FirstAdditionalCode;
                itemToPopulate.SecondAdditonalCode = itemToPopulateFrom.SecondAdditonalCode;
                itemToPopulate.GrossMass = itemToPopulateFrom.GrossMass;
                itemToPopulate.CustomsProcedureCode = itemToPopulateFrom.CustomsProcedureCode;
                itemToPopulate.NetMass = itemToPopulateFrom.NetMass;
                itemToPopulate.QuotaOrderNumber = itemToPopulateFrom.QuotaOrderNumber;
                itemToPopulate.SupplementaryUnits = itemToPopulateFrom.SupplementaryUnits;
                itemToPopulate.ItemPrice = itemToPopulateFrom.ItemPrice;
                itemToPopulate.ThirdQuantity = itemToPopulateFrom.ThirdQuantity;
                itemToPopulate.ValuationAdjustmentPercent = itemToPopulateFrom.ValuationAdjustmentPercent;
                itemToPopulate.StatisticalValue = itemToPopulateFrom.StatisticalValue;
                itemToPopulate.UNDangerousGoods = itemToPopulateFrom.DangerousGoods;
                itemToPopulate.RowVersion++;

                // Items carry three party roles (consignor, consignee and supervising office),
                // each resolved through the item's manager.
                PopulateItemParty(itemToPopulate, itemToPopulateFrom.Consignor, PartyTypeDataRow.Consignor(itemToPopulate.PersistenceManager));
                PopulateItemParty(itemToPopulate, itemToPopulateFrom.Consignee, PartyTypeDataRow.Consignee(itemToPopulate.PersistenceManager));
                PopulateItemParty(itemToPopulate, itemToPopulateFrom.SupervisingOffice, PartyTypeDataRow.SupervisingOffice(itemToPopulate.PersistenceManager));
                // Then the item's Fec links, tax lines, previous documents, packages, statements
                // and documents, each reconciled against the item's own collections.
                PopulateItemFec(itemToPopulate, itemToPopulateFrom);
                SynchronizeAndPopulateTaxLines(itemToPopulate, itemToPopulateFrom);
                SynchronizeAndPopulatePreviousDocuments(itemToPopulate, itemToPopulateFrom);
                SynchronizeAndPopulatePackages(itemToPopulate, itemToPopulateFrom);
                SynchronizeAndPopulateAiStatements(itemToPopulate, itemToPopulateFrom);
                SynchronizeAndPopulateDocuments(itemToPopulate, itemToPopulateFrom);
            }
        }
        /// <summary>
        /// Same delete-all-then-recreate scheme as PopulateHeaderFec, with four item-level flags
        /// mapped to Dst, Qv1, Org and Qv2. Example: NetMassSpecified and
        /// SupplementaryUnitsSpecified true give two links, one Qv1 and one Qv2; flags left false
        /// add no link.
        /// </summary>
        private void PopulateItemFec(Item item, IDeclarationItemData itemToSave)
        {
            //delete all, and re add fecs
            foreach (var ItemFecFailure in item.ItemFecFailures.ToArray())
            {
                // Deletes from a ToArray snapshot for the same reason as in PopulateHeaderFec.
                ItemFecFailure.Delete();
            }

            if (itemToSave.FecInstrctions == null)
                return;

            if (itemToSave.FecInstrctions.DestinationCountrySpecified)
            {
                CreateItemFecFailure(item, FecTypes.Dst);
            }

            if (itemToSave.FecInstrctions.NetMassSpecified)
            {
                CreateItemFecFailure(item, FecTypes.Qv1);
            }

            if (itemToSave.FecInstrctions.OriginCountrySpecified)
            {
                CreateItemFecFailure(item, FecTypes.Org);
            }

            if (itemToSave.FecInstrctions.SupplementaryUnitsSpecified)
            {
                CreateItemFecFailure(item, FecTypes.Qv2);
            }
        }
        /// <summary>
        /// Item counterpart of CreateHeaderFecFailure: a new FecFailure per flag, linked to the
        /// item through an ItemFecFailure that copies the failure's id.
        /// </summary>
        private void CreateItemFecFailure(Item item, Guid fecId)
        {
            var fec = DeclarationBusinessObjectBase.Create<FecFailure>(item.PersistenceManager);
            fec.FecInstructionID = fecId;

            var itemFec = DeclarationBusinessObjectBase.Create<ItemFecFailure>(item.PersistenceManager);
            itemFec.Item = item;
            itemFec.FecFailureID = fec.FecFailureID;
        }

        /// <summary>
        /// Amendment data carries no id to match on, so all stored amendments are deleted and one
        /// new Amendment is created per input entry, in input order. Saving the same input twice
        /// therefore replaces the rows both times rather than leaving them as they were.
        /// </summary>
        private void PopulateReasonsForAmendment(SadHeader header, IDeclarationHeaderData declarationToSave)
        {
            foreach (var amendment in header.Amendments.ToArray())
            {
                amendment.Delete();
            }

            if (declarationToSave.Amendments == null)
                return;

            // Reached only with a non-null list. An empty list leaves the header with no
            // amendments, because the deletes above have already run.
            foreach (var amendmentToSave in declarationToSave.Amendments)
            {
                var amendment = DeclarationBusinessObjectBase.Create<Amendment>(header.PersistenceManager);
                amendment.Reason = amendmentToSave.Reason;                
                amendment.Time = amendmentToSave.Time;
                amendment.RowVersion++;
                // Links the new amendment to the header after its fields are set.
                amendment.SadHeader = header;
            }
        }

        /// <summary>
        /// Writes one party role on the header. GetHeaderParty returns a null entity when the role
        /// is absent from the input, after removing any stored one, and the early return then skips
        /// the copy. Otherwise every identity and address field is overwritten, nulls included.
        /// </summary>
        private void PopulateHeaderParty(SadHeader header, IDeclarationPartyData declarationPartyToSave, PartyType partyType)
        {
            var party = GetHeaderParty(header, declarationPartyToSave, partyType);
            if (party == null || party.IsNullEntity)
                return;

            party.TradersIdentityNumber = declarationPartyToSave.TradersIdentityNumber;
            party.Name = declarationPartyToSave.Name;
            party.ShortCode = declarationPartyToSave.ShortCode;
            party.Street = declarationPartyToSave.Street;
            party.City = declarationPartyToSave.City;
            party.PostCode = declarationPartyToSave.PostCode;
            party.CountryID = declarationPartyToSave.CountryId;
            party.RowVersion++;
        }
        /// <summary>
        /// Finds the header's link for partyType by the linked party's type and shapes it to match
        /// the input: a null input deletes the link, while a non-null input makes sure both link
        /// and party exist. Only the first link of a type is looked at, so each role resolves to
        /// one party here.
        /// </summary>
        private Party GetHeaderParty(SadHeader header, IDeclarationPartyData declarationPartyToSave, PartyType partyType)
        {
            var existingPartyLink = header.SadHeaderParties.FirstOrDefault(x => x.Party.PartyType == partyType);
            if (declarationPartyToSave == null)
            {
                if (existingPartyLink != null && !existingPartyLink.IsNullEntity)
                {
                    DeleteHeaderParty(existingPartyLink);
                }

                // Returns a null entity rather than null; PopulateHeaderParty tests for both.
                return header.PersistenceManager.GetNullEntity<Party>();
            }

            // A new SadHeaderParty is attached to the header without a party; the branch below
            // gives it one.
            if (existingPartyLink == null || existingPartyLink.IsNullEntity)
            {
                existingPartyLink = DeclarationBusinessObjectBase.Create<SadHeaderParty>(header.PersistenceManager);
                existingPartyLink.SadHeader = header;
            }

            Party party;
            if (existingPartyLink.Party.IsNullEntity)
            {
                party = DeclarationBusinessObjectBase.Create<Party>(header.PersistenceManager);
                // The new party takes the requested type, so the next lookup by type finds this
                // link.
                party.PartyType = partyType;
                existingPartyLink.Party = party;
            }
            else
            {
                party = existingPartyLink.Party;
            }

            return party;
        }
        /// <summary>
        /// Deletes the party before its link. A link whose party is already a null entity only has
        /// the link removed.
        /// </summary>
        private void DeleteHeaderParty(SadHeaderParty existingPartyLink)
        {
            if (!existingPartyLink.Party.IsNullEntity)
            {
                existingPartyLink.Party.Delete();
            }

            existingPartyLink.Delete();
        }

        /// <summary>
        /// Keeps the header's single ValueBuildup in step with the input: delete when the input has
        /// none, otherwise create if missing and overwrite every field.
        /// </summary>
        private void PopulateValueBuildup(SadHeader header, IDeclarationHeaderData declarationToSave)
        {
            if (declarationToSave.ValueBuildup == null)
            {
                if (!header.ValueBuildup.IsNullEntity)
                {
                    header.ValueBuildup.Delete();
                }

                return;
            }

            if (header.ValueBuildup.IsNullEntity)
            {
                var valueBuildup = DeclarationBusinessObjectBase.Create<ValueBuildup>(header.PersistenceManager);
                valueBuildup.SadHeader = header;
            }
            
            // Reads the target back through header.ValueBuildup, not the local created above, so a
            // new row has to be reachable from the header once its SadHeader is set.
            var valueBuildupToPopulate = header.ValueBuildup;
            var valueBuildupToPopulateFrom = declarationToSave.ValueBuildup;

            valueBuildupToPopulate.ForeignAirportID = valueBuildupToPopulateFrom.ForeignAirportId;
            valueBuildupToPopulate.FreightChargeCurrencyID = valueBuildupToPopulateFrom.FreightChargeCurrencyId;
            valueBuildupToPopulate.DiscountCurrencyID = valueBuildupToPopulateFrom.DiscountCurrencyId;
            valueBuildupToPopulate.InsuranceCurrencyID = valueBuildupToPopulateFrom.InsuranceCurrencyId;
            valueBuildupToPopulate.OtherChargesDeductionsCurrencyID = valueBuildupToPopulateFrom.OtherChargesDeductionsCurrencyId;
            valueBuildupToPopulate.VatValueAdjustmentCurrencyID = valueBuildupToPopulateFrom.VatValueAdjustmentCurrencyId;
            valueBuildupToPopulate.AirTransportCosts = valueBuildupToPopulateFrom.AirTransportCosts;
            valueBuildupToPopulate.FreightChargeAmount = valueBuildupToPopulateFrom.FreightChargeAmount;
            valueBuildupToPopulate.DiscountAmount = valueBuildupToPopulateFrom.DiscountAmount;
            valueBuildupToPopulate.DiscountPercent = valueBuildupToPopulateFrom.DiscountPercent;
            valueBuildupToPopulate.InsuranceAmount = valueBuildupToPopulateFrom.InsuranceAmount;
            valueBuildupToPopulate.OtherChargesDeductionsAmount = valueBuildupToPopulateFrom.OtherChargesDeductionsAmount;
            valueBuildupToPopulate.VatValueAdjustmentAmount = valueBuildupToPopulateFrom.VatValueAdjustmentAmount;
            valueBuildupToPopulate.FreightApportionmentCode = valueBuildupToPopulateFrom.FreightApportionmentCode;
            valueBuildupToPopulate.RowVersion++;
        }

        /// <summary>
        /// Reconciles the item's statements in three passes. An empty or null input deletes every
        /// link and its statement, then stops. Otherwise each input statement is found by id or
        /// created with that id and linked, and its code and text are copied. Finally, stored
        /// statements whose ids are not in the input are deleted along with their links. Example:
        /// stored {A, B} and input {B, C} update B, create and link C, then delete A.
        /// </summary>
        private void SynchronizeAndPopulateAiStatements(Item itemToPopulate, IDeclarationItemData itemToPopulateFrom)
        {
            if (itemToPopulateFrom.AiStatements == null || !itemToPopulateFrom.AiStatements.Any())
            {
                foreach (var aiStatement in itemToPopulate.DeclarationItemAiStatements.ToArray())
                {
                    if (aiStatement.AIStatement != null && !aiStatement.AIStatement.IsNullEntity)
                    {
                        aiStatement.AIStatement.Delete();
                    }
                    aiStatement.Delete();
                }

                
                return;
            }

            foreach (var aiStatementData in itemToPopulateFrom.AiStatements)
            {
                // Looks the statement up by id; null means it is new, so it is created with the
                // input's id and linked to the item.
                var aiStatement = itemToPopulate.AiStatements.FirstOrDefault(x => x.AIStatementID == aiStatementData.AiStatementId);

                if (aiStatement == null)
                {
                    aiStatement = DeclarationBusinessObjectBase.Create<AIStatement>(itemToPopulate.PersistenceManager);
                    // Sets the key through the string indexer, with the property name taken from
                    // the lambda by Utilities.GetMemberName, so the stored statement keeps the id
                    // the caller sent and later saves match it by that id.
                    aiStatement[Utilities.GetMemberName<AIStatement>(x => x.AIStatementID)] = aiStatementData.AiStatementId;

                    var itemAiStatement = DeclarationBusinessObjectBase.Create<DeclarationItemAiStatement>(itemToPopulate.PersistenceManager);
                    itemAiStatement.Item = itemToPopulate;
                    itemAiStatement.AIStatement = aiStatement;
                }

                aiStatement.StatementCodeID = aiStatementData.StatementCodeId;
                aiStatement.Text = aiStatementData.Text;
                aiStatement.RowVersion++;
            }

            // Except compares the linked statement ids against the input ids and yields each
            // missing id once. ToArray fixes that list before anything is deleted.
            var aiStatementsToDeleteIds = itemToPopulate.DeclarationItemAiStatements.Select(x => x.AIStatement.AIStatementID).Except(itemToPopulateFrom.AiStatements.Select(x => x.AiStatementId)).ToArray();
            foreach (var primaryKeyToDelete in aiStatementsToDeleteIds)
            {
                // First finds a match because the id was taken from this same link collection
                // above; the statement is deleted before its link.
                var aiStatement = itemToPopulate.DeclarationItemAiStatements.First(x => x.AIStatement.AIStatementID == primaryKeyToDelete);
                aiStatement.AIStatement.Delete();
                aiStatement.Delete();
            }
        }
        /// <summary>
        /// Header counterpart of the item method above, using SadHeaderAiStatements for lookup,
        /// creation and removal. Example: stored {A} and empty input delete A and its link in the
        /// first branch and return.
        /// </summary>
        private void SynchronizeAndPopulateAiStatements(SadHeader headerToPopulate, IDeclarationHeaderData headerToPopulateFrom)
        {
            if (headerToPopulateFrom.AiStatements == null || !headerToPopulateFrom.AiStatements.Any())
            {
                foreach (var aiStatement in headerToPopulate.SadHeaderAiStatements.ToArray())
                {
                    if (aiStatement.AIStatement != null && !aiStatement.AIStatement.IsNullEntity)
                    {
                        aiStatement.AIStatement.Delete();
                    }
                    aiStatement.Delete();
                }

                
                return;
            }

            foreach (var aiStatementData in headerToPopulateFrom.AiStatements)
            {
                // Projects each link to its statement and matches on AIStatementID.
                var aiStatement = headerToPopulate.SadHeaderAiStatements.Select(x=> x.AIStatement).FirstOrDefault(x => x.AIStatementID == aiStatementData.AiStatementId);

                if (aiStatement == null)
                {
                    aiStatement = DeclarationBusinessObjectBase.Create<AIStatement>(headerToPopulate.PersistenceManager);
                    aiStatement[Utilities.GetMemberName<AIStatement>(x => x.AIStatementID)] = aiStatementData.AiStatementId;

                    var headerAiStatement = DeclarationBusinessObjectBase.Create<SadHeaderAiStatement>(headerToPopulate.PersistenceManager);
                    headerAiStatement.SadHeader = headerToPopulate;
                    headerAiStatement.AIStatement = aiStatement;
                }

                aiStatement.StatementCodeID = aiStatementData.StatementCodeId;
                aiStatement.Text = aiStatementData.Text;
                aiStatement.RowVersion++;
            }

            // Same removal pass as for items: stored ids absent from the input are collected once,
            // then each statement and its link is deleted.
            var aiStatementsToDeleteIds = headerToPopulate.SadHeaderAiStatements.Select(x => x.AIStatement.AIStatementID).Except(headerToPopulateFrom.AiStatements.Select(x => x.AiStatementId)).ToArray();
            foreach (var primaryKeyToDelete in aiStatementsToDeleteIds)
            {
                var aiStatement = headerToPopulate.SadHeaderAiStatements.First(x => x.AIStatement.AIStatementID == primaryKeyToDelete);
                aiStatement.AIStatement.Delete();
                aiStatement.Delete();
            }
        }

        /// <summary>
        /// Same three-pass reconciliation as the statements, applied to item documents. An empty
        /// input removes every ItemDocument together with its Document. Otherwise input documents
        /// are matched by DocumentId or created, and their status, code, part, quantity, reference
        /// and reason are copied. Stored ids absent from the input are then deleted.
        /// </summary>
        private void SynchronizeAndPopulateDocuments(Item itemToPopulate, IDeclarationItemData itemToPopulateFrom)
        {
            if (itemToPopulateFrom.Documents == null || !itemToPopulateFrom.Documents.Any())
            {
                foreach (var document in itemToPopulate.ItemDocuments.ToArray())
                {
                    if(document.Document != null && !document.Document.IsNullEntity)
                    {
                        document.Document.Delete();
                    }
                    document.Delete();
                }

                return;
            }

            foreach (var documentData in itemToPopulateFrom.Documents)
            {
                // Looks the document up by DocumentId; a miss creates a Document with the caller's
                // id plus an ItemDocument link.
                var document = itemToPopulate.Documents.FirstOrDefault(x => x.DocumentID == documentData.DocumentId);

                if (document == null)
                {
                    document = DeclarationBusinessObjectBase.Create<Document>(itemToPopulate.PersistenceManager);
                    document[Utilities.GetMemberName<Document>(x => x.DocumentID)] = documentData.DocumentId;

                    var itemDocument = DeclarationBusinessObjectBase.Create<ItemDocument>(itemToPopulate.PersistenceManager);
                    itemDocument.Item = itemToPopulate;
                    itemDocument.Document = document;
                }

                document.StatusID = documentData.StatusId;
                document.CodeID = documentData.CodeId;
                document.Part = documentData.Part;
                document.Quantity = documentData.Quantity;
                document.Reference = documentData.Reference;
                document.Reason = documentData.Reason;
                document.RowVersion++;
            }

            // Example: stored {D1, D2} and input {D2}: D2 was updated above, and D1 is deleted
            // here along with its link.
            var documentsToDeleteIds = itemToPopulate.ItemDocuments.Select(x => x.Document.DocumentID).Except(itemToPopulateFrom.Documents.Select(x => x.DocumentId)).ToArray();
            foreach (var primaryKeyToDelete in documentsToDeleteIds)
            {
                var document = itemToPopulate.ItemDocuments.First(x => x.Document.DocumentID == primaryKeyToDelete);
                document.Document.Delete();
                document.Delete();
            }
        }
        /// <summary>
        /// Header counterpart of the item document method, working through SadHeaderDocuments links
        /// for lookup, creation and removal.
        /// </summary>
        private void SynchronizeAndPopulateDocuments(SadHeader headerToPopulate, IDeclarationHeaderData headerToPopulateFrom)
        {
            if (headerToPopulateFrom.Documents == null || !headerToPopulateFrom.Documents.Any())
            {
                foreach (var document in headerToPopulate.SadHeaderDocuments.ToArray())
                {
                    if(document.Document != null && !document.Document.IsNullEntity)
                    {
                        document.Document.Delete();
                    }
                    document.Delete();
                }

                return;
            }

            foreach (var documentData in headerToPopulateFrom.Documents)
            {
                // Projects each link to its document and matches on DocumentID.
                var document = headerToPopulate.SadHeaderDocuments.Select(x=>x.Document).FirstOrDefault(x => x.DocumentID == documentData.DocumentId);

                if (document == null)
                {
                    document = DeclarationBusinessObjectBase.Create<Document>(headerToPopulate.PersistenceManager);
                    document[Utilities.GetMemberName<Document>(x => x.DocumentID)] = documentData.DocumentId;

                    var headerDocument = DeclarationBusinessObjectBase.Create<SadHeaderDocument>(headerToPopulate.PersistenceManager);
                    headerDocument.SadHeader = headerToPopulate;
                    headerDocument.Document = document;
                }

                document.StatusID = documentData.StatusId;
                document.CodeID = documentData.CodeId;
                document.Part = documentData.Part;
                document.Quantity = documentData.Quantity;
                document.Reference = documentData.Reference;
                document.Reason = documentData.Reason;
                document.RowVersion++;
            }

            // Collects stored document ids absent from the input once each, before any deletion
            // changes the links.
            var documentsToDeleteIds = headerToPopulate.SadHeaderDocuments.Select(x => x.Document.DocumentID).Except(headerToPopulateFrom.Documents.Select(x => x.DocumentId)).ToArray();
            foreach (var primaryKeyToDelete in documentsToDeleteIds)
            {
                var document = headerToPopulate.SadHeaderDocuments.First(x => x.Document.DocumentID == primaryKeyToDelete);
                document.Document.Delete();
                document.Delete();
            }
        }

        /// <summary>
        /// Reconciles itineraries by country id alone. Itineraries have no other fields, so rows
        /// are only added or removed, never edited. Example: stored countries {X, Y} and input {Y,
        /// Z, Z}: X is deleted; Except yields Z once, so one itinerary is created for Z; Y is
        /// untouched. A null Routing deletes every itinerary.
        /// </summary>
        private void SynchronizeAndPopulateRouting(SadHeader sadHeader, IDeclarationHeaderData declarationToSave)
        {
            var persistedLinksCountryIds = sadHeader.Itineraries.Select(x => x.CountryID).ToList();
            var routingCountriesToPersistIds = declarationToSave.Routing == null ? new List<Guid>() : declarationToSave.Routing.ToList();

            // Selects from the stored rows, so every stored itinerary whose country is missing
            // from the input goes, including repeated rows for the same country.
            var itinerariesToDelete = sadHeader.Itineraries.Where(x => !routingCountriesToPersistIds.Contains(x.CountryID)).ToArray();
            var itinerariesToAdd = routingCountriesToPersistIds.Except(persistedLinksCountryIds).ToList();

            foreach (var itinerary in itinerariesToDelete)
            {
                itinerary.Delete();
            }

            foreach (var countryId in itinerariesToAdd)
            {
                var itinerary = DeclarationBusinessObjectBase.Create<Itinerary>(sadHeader.PersistenceManager);
                itinerary.SadHeader = sadHeader;
                itinerary.CountryID = countryId;
            }
        }
        /// <summary>
        /// Seals are matched by their number string alone, using the ordinal equality that
        /// List.Contains and Except use for strings. Numbers that differ only in case or spacing
        /// therefore count as different seals, so the old one is deleted and the new one created.
        /// </summary>
        private void SynchronizeAndPopulateSeals(SadHeader sadHeader, IDeclarationHeaderData declarationToSave)
        {
            var persistedLinksCountryIds = sadHeader.Seals.Select(x => x.SealNumber).ToList();
            var sealToPersistIds = declarationToSave.Seals == null ? new List<string>() : declarationToSave.Seals.ToList();

            var sealsToDelete = sadHeader.Seals.Where(x => !sealToPersistIds.Contains(x.SealNumber)).ToArray();
            // Except yields each new seal number once, so a number repeated in the input produces
            // a single Seal.
            var sealsToAdd = sealToPersistIds.Except(persistedLinksCountryIds).ToList();

            foreach (var seal in sealsToDelete)
            {
                seal.Delete();
            }

            foreach (var sealNumber in sealsToAdd)
            {
                var seal = DeclarationBusinessObjectBase.Create<Seal>(sadHeader.PersistenceManager);
                seal.SadHeader = sadHeader;
                seal.SealNumber = sealNumber;
            }
        }

        /// <summary>
        /// Reconciles packages by PackageId. Stored packages not in the input are deleted, each new
        /// id gets a Package attached to the item with that id, and then every input package is
        /// copied over its row.
        /// </summary>
        private void SynchronizeAndPopulatePackages(Item item, IDeclarationItemData declarationToSave)
        {
            var persistedLinksCountryIds = item.Packages.Select(x => x.PackageID).ToList();
            var packageToPersistIds = declarationToSave.Packages == null ? new List<Guid>() : declarationToSave.Packages.Select(x=> x.PackageId).ToList();

            var packagesToDelete = item.Packages.Where(x => !packageToPersistIds.Contains(x.PackageID)).ToArray();
            var packagesToAdd = packageToPersistIds.Except(persistedLinksCountryIds).ToList();

            foreach (var package in packagesToDelete)
            {
                package.Delete();
            }

            foreach (var packageToPopulateId in packagesToAdd)
            {
                var package = DeclarationBusinessObjectBase.Create<Package>(item.PersistenceManager);
                package.Item = item;
                package[Utilities.GetMemberName<Package>(x => x.PackageID)] = packageToPopulateId;
            }

            // A null Packages list has already deleted every stored package above, and there is
            // nothing left to copy.
            if (declarationToSave.Packages == null)
                return;

            foreach (var packageToPopulateFrom in declarationToSave.Packages)
            {
                // First relies on the add loop having made a row for every input id. The repeated
                // Item assignment ties the row to this item again.
                var packageToPopulate = item.Packages.First(x => x.PackageID == packageToPopulateFrom.PackageId);
                packageToPopulate.Item = item;
                packageToPopulate.KindID = packageToPopulateFrom.KindId;
                packageToPopulate.NumberOfPackages = packageToPopulateFrom.NumberOfPackages;
                packageToPopulate.Marks = packageToPopulateFrom.Marks;
                packageToPopulate.RowVersion++;
            }
        }

        /// <summary>
        /// Same scheme as the packages, keyed by TaxlineId. After the add and delete passes, rate,
        /// override code, type, payment method, base amount, base quantity and amount are copied
        /// onto each input tax line's row.
        /// </summary>
        private void SynchronizeAndPopulateTaxLines(Item item, IDeclarationItemData declarationToSave)
        {
            var persistedLinksCountryIds = item.Taxlines.Select(x => x.TaxlineID).ToList();
            var taxLineToPersistIds = declarationToSave.TaxLines == null ? new List<Guid>() : declarationToSave.TaxLines.Select(x=>x.TaxlineId).ToList();

            var taxLinesToDelete = item.Taxlines.Where(x => !taxLineToPersistIds.Contains(x.TaxlineID)).ToArray();
            var taxLinesToAdd = taxLineToPersistIds.Except(persistedLinksCountryIds).ToList();

            foreach (var taxLine in taxLinesToDelete)
            {
                taxLine.Delete();
            }

            foreach (var taxLineToPopulateId in taxLinesToAdd)
            {
                var taxLine = DeclarationBusinessObjectBase.Create<Taxline>(item.PersistenceManager);
                taxLine.Item = item;
                taxLine[Utilities.GetMemberName<Taxline>(x => x.TaxlineID)] = taxLineToPopulateId;
            }

            // A null TaxLines list has already removed every stored tax line above.
            if (declarationToSave.TaxLines == null)
                return;

            foreach (var taxLineToPopulateFrom in declarationToSave.TaxLines)
            {
                // First relies on the add loop above having created a row for any id not already
                // stored.
                var taxLineToPopulate = item.Taxlines.First(x => x.TaxlineID == taxLineToPopulateFrom.TaxlineId);
                taxLineToPopulate.Item = item;
                taxLineToPopulate.RateID = taxLineToPopulateFrom.RateId;
                taxLineToPopulate.OverrideCodeID = taxLineToPopulateFrom.OverrideCodeId;
                taxLineToPopulate.TypeID = taxLineToPopulateFrom.TypeId;
                taxLineToPopulate.PaymentMethodID = taxLineToPopulateFrom.PaymentMethodId;
                taxLineToPopulate.BaseAmount = taxLineToPopulateFrom.BaseAmount;
                taxLineToPopulate.BaseQuantity = taxLineToPopulateFrom.BaseQuantity;
                taxLineToPopulate.Amount = taxLineToPopulateFrom.Amount;
                taxLineToPopulate.RowVersion++;
            }
        }

        /// <summary>
        /// Same scheme keyed by PreviousDocumentId, copying type, class and reference onto each
        /// input entry's row.
        /// </summary>
        private void SynchronizeAndPopulatePreviousDocuments(Item item, IDeclarationItemData declarationToSave)
        {
            var persistedLinksCountryIds = item.PreviousDocuments.Select(x => x.PreviousDocumentID).ToList();
            var previousDocumentToPersistIds = declarationToSave.PreviousDocuments == null ? new List<Guid>() : declarationToSave.PreviousDocuments.Select(x=>x.PreviousDocumentId).ToList();

            var previousDocumentsToDelete = item.PreviousDocuments.Where(x => !previousDocumentToPersistIds.Contains(x.PreviousDocumentID)).ToArray();
            var previousDocumentsToAdd = previousDocumentToPersistIds.Except(persistedLinksCountryIds).ToList();

            foreach (var previousDocument in previousDocumentsToDelete)
            {
                previousDocument.Delete();
            }

            foreach (var previousDocumentId in previousDocumentsToAdd)
            {
                var previousDocument = DeclarationBusinessObjectBase.Create<PreviousDocument>(item.PersistenceManager);
                previousDocument.Item = item;
                previousDocument[Utilities.GetMemberName<PreviousDocument>(x => x.PreviousDocumentID)] = previousDocumentId;
            }

            // A null PreviousDocuments list has already removed every stored previous document
            // above.
            if (declarationToSave.PreviousDocuments == null)
                return;

            foreach (var previousDocumentToPopulateFrom in declarationToSave.PreviousDocuments)
            {
                var previousDocumentToPopulate = item.PreviousDocuments.First(x => x.PreviousDocumentID == previousDocumentToPopulateFrom.PreviousDocumentId);
                previousDocumentToPopulate.Item = item;
                previousDocumentToPopulate.TypeID = previousDocumentToPopulateFrom.TypeId;
                previousDocumentToPopulate.ClassID = previousDocumentToPopulateFrom.ClassId;
                previousDocumentToPopulate.Reference = previousDocumentToPopulateFrom.Reference;
            }
        }

        /// <summary>
        /// Item counterpart of PopulateHeaderParty: an absent role in the input removes any stored
        /// one and skips the copy, and a present role has every field overwritten.
        /// </summary>
        private void PopulateItemParty(Item item, IDeclarationPartyData declarationPartyToSave, PartyType partyType)
        {
            var party = GetItemParty(item, declarationPartyToSave, partyType);
            if (party == null || party.IsNullEntity)
                return;

            party.TradersIdentityNumber = declarationPartyToSave.TradersIdentityNumber;
            party.Name = declarationPartyToSave.Name;
            party.ShortCode = declarationPartyToSave.ShortCode;
            party.Street = declarationPartyToSave.Street;
            party.City = declarationPartyToSave.City;
            party.PostCode = declarationPartyToSave.PostCode;
            party.CountryID = declarationPartyToSave.CountryId;
            party.RowVersion++;
        }
        /// <summary>
        /// Mirror of GetHeaderParty over item.ItemParties: a null input deletes the role's link and
        /// party and returns a null entity; otherwise a link and a party of partyType are ensured
        /// and returned.
        /// </summary>
        private Party GetItemParty(Item item, IDeclarationPartyData declarationPartyToSave, PartyType partyType)
        {
            var existingPartyLink = item.ItemParties.FirstOrDefault(x => x.Party.PartyType == partyType);
            if (declarationPartyToSave == null)
            {
                if (existingPartyLink != null && !existingPartyLink.IsNullEntity)
                {
                    DeleteItemParty(existingPartyLink);
                }

                return item.PersistenceManager.GetNullEntity<Party>();
            }

            if (existingPartyLink == null || existingPartyLink.IsNullEntity)
            {
                // A new ItemParty is attached to the item without a party; the branch below
                // supplies one carrying partyType.
                existingPartyLink = DeclarationBusinessObjectBase.Create<ItemParty>(item.PersistenceManager);
                existingPartyLink.Item = item;
            }

            Party party;
            if (existingPartyLink.Party.IsNullEntity)
            {
                party = DeclarationBusinessObjectBase.Create<Party>(item.PersistenceManager);
                party.PartyType = partyType;
                existingPartyLink.Party = party;
            }
            else
            {
                party = existingPartyLink.Party;
            }

            return party;
        }
        /// <summary>
        /// Deletes the party before its link, and leaves a null-entity party alone.
        /// </summary>
        private void DeleteItemParty(ItemParty existingPartyLink)
        {
            if (!existingPartyLink.Party.IsNullEntity)
            {
                existingPartyLink.Party.Delete();
            }

            existingPartyLink.Delete();
        }

        /// <summary>
        /// Brings header.Items to the set of input ItemIds before any item is populated. Stored
        /// items absent from the input are deleted, and each new id gets an Item tied to the header
        /// and keyed with that id. Example: stored {I1, I2} and input {I2, I3}: I1 is deleted, I3
        /// is created, and I2 is left for the populate loop.
        /// </summary>
        private void SynchronizeDeclarationItems(SadHeader header, IDeclarationHeaderData declarationToSave)
        {
            var persistedItemIds = header.Items.Select(x => x.ItemID).ToList();
            var itemToPersistIds = declarationToSave.DeclarationItems == null ? new List<Guid>() : declarationToSave.DeclarationItems.Select(x => x.ItemId).ToList();

            var itemsToDelete = header.Items.Where(x => !itemToPersistIds.Contains(x.ItemID)).ToArray();
            var itemsToAdd = itemToPersistIds.Except(persistedItemIds).ToList();

            foreach (var item in itemsToDelete)
            {
                item.Delete();
            }

            foreach (var itemId in itemsToAdd)
            {
                var item = DeclarationBusinessObjectBase.Create<Item>(header.PersistenceManager);
                item.SadHeader = header;
                // Keys the new item with the caller's id through the indexer, so the populate loop
                // can find it by ItemID.
                item[Utilities.GetMemberName<Item>(x => x.ItemID)] = itemId;
            }
        }

        /// <summary>
        /// Returns the existing header, or a new one created in the declaration's manager and
        /// attached to the declaration.
        /// </summary>
        private SadHeader GetSadHeader(Declaration declaration)
        {
            if (declaration.SadHeader.IsNullEntity)
            {
                var sadHeader = DeclarationBusinessObjectBase.Create<SadHeader>(declaration.PersistenceManager);
                sadHeader.Declaration = declaration;
                return sadHeader;
            }
            else
            {
                return declaration.SadHeader;
            }
        }
        /// <summary>
        /// Primary-key load. A miss creates a new Declaration and sets DeclarationID through the
        /// indexer, so the caller's id becomes the stored key.
        /// </summary>
        private Declaration GetDeclaration(Guid declarationId, PersistenceManager manager)
        {
            var declaration = manager.GetEntity<Declaration>(new PrimaryKey(typeof(Declaration), declarationId));
            if (declaration.IsNullEntity)
            {
                declaration = DeclarationBusinessObjectBase.Create<Declaration>(manager);
                declaration[Utilities.GetMemberName<Declaration>(x => x.DeclarationID)] = declarationId;
            }

            return declaration;
        }
        /// <summary>
        /// Builds a query on Declaration with a lookup subquery over the Declaration_SadHeader
        /// relation. The subquery matches the header's DeclarationUcr with EQ, and adds the part
        /// number only when one is given. Example: UCR "X" with a null part number matches a
        /// declaration whose header has UCR "X", whatever its part number.
        /// </summary>
        private Declaration GetDeclaration(string declarationUcr, string declarationUcrPartNumber, PersistenceManager manager)
        {
            var query = new RdbQuery(typeof(Declaration));
            var ucrQuery = new RdbSubquery(EntityRelationLink.From(EntityRelations.Declaration_SadHeader, QueryDirection.Lookup));
            ucrQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclarationUcr.Name, EntityQueryOp.EQ, declarationUcr);

            if (!string.IsNullOrEmpty(declarationUcrPartNumber))
            {
                ucrQuery.AddClause(EntityPropertyDescriptors.SadHeader.DeclartionUcrPartNumber.Name, EntityQueryOp.EQ, declarationUcrPartNumber);
            }

            query.AddSubquery(ucrQuery);

            // DeleteDeclaration tests this result with IsNullEntity to detect that nothing
            // matched.
            return manager.GetEntity<Declaration>(query);
        }

        /// <summary>
        /// Starts the reply from a new contract object whose constructor has created empty lists,
        /// fills the declaration-level fields, then hands on to the static overload for the
        /// SadHeader and everything below it.
        /// </summary>
        private IDeclarationHeaderData RePopulateHeaderDataHierarchy(Declaration declaration)
        {
            var declarationToPopulate = new DeclarationHeaderDataImpl();
            declarationToPopulate.AcceptanceTime = declaration.AcceptanceTime;
            declarationToPopulate.AcceptanceTime = declaration.AcceptanceTime;
            declarationToPopulate.DeclarationTypeId = declaration.DeclarationTypeID.Value;
            declarationToPopulate.DeclarationId = declaration.DeclarationID;
            declarationToPopulate.CreatedOn = declaration.CreatedOn;
            declarationToPopulate.ModifiedOn = declaration.ModifiedOn;
            declarationToPopulate.CreatedBy = declaration.CreatedBy;
            declarationToPopulate.ModifiedBy = declaration.ModifiedBy;
            // The item, statement, document, seal, routing and amendment readers in that overload
            // add to the lists created by DeclarationHeaderDataImpl's constructor.
            RePopulateHeaderDataHierarchy(declaration, declarationToPopulate);

            return declarationToPopulate;
        }
        /// <summary>
        /// Reads the SadHeader fields back into the contract, then the header's children. On the
        /// save path the header exists, because GetSadHeader created it if needed.
        /// </summary>
        private static void RePopulateHeaderDataHierarchy(Declaration declarationToPopulateFrom, IDeclarationHeaderData declarationToPopulate)
        {
            var sadHeader = declarationToPopulateFrom.SadHeader;
            declarationToPopulate.DeclarationCurrencyId = sadHeader.DeclarationCurrencyID;
            declarationToPopulate.InvoiceAmountCurrencyId = sadHeader.InvoiceAmountCurrencyID;
            declarationToPopulate.TransportModeAtBorderId = sadHeader.TransportModeAtBorderID;
            declarationToPopulate.InlandTransportModeId = sadHeader.InlandTransportModeID;
            declarationToPopulate.DeclarantRepresentationId = sadHeader.DeclarantRepresentationID;
            declarationToPopulate.FirstDefermentPrefixId = sadHeader.FirstDefermentPrefixID;
            declarationToPopulate.SecondDefermentPrefixId = sadHeader.SecondDefermentPrefixID;
            declarationToPopulate.TransportMethodOfPaymentId = sadHeader.TransportMethodOfPaymentID;
            declarationToPopulate.DeclarantBadgeId = sadHeader.DeclarantBadgeID;
            declarationToPopulate.OfficeOfExitId = sadHeader.OfficeOfExitID;
            declarationToPopulate.DispatchCountryId = sadHeader.DispatchCountryID;
            declarationToPopulate.DestinationCountryId = sadHeader.DestinationCountryID;
            declarationToPopulate.TransportCountryId = sadHeader.TransportCountryID;
            declarationToPopulate.GoodsLocationShedId = sadHeader.GoodsLocationShedID;
            declarationToPopulate.TypeSubDivisionsId = sadHeader.TypeSubDivisionsID;
            declarationToPopulate.TotalPackages = sadHeader.TotalPackages;
            declarationToPopulate.TraderReference = sadHeader.TraderReference;
            declarationToPopulate.InvoiceAmount = sadHeader.InvoiceAmount;
            declarationToPopulate.GoodsLocationId = sadHeader.GoodsLocationID;
            declarationToPopulate.DeclarationUcr = sadHeader.DeclarationUcr;
            declarationToPopulate.DeclarationUcrPartNumber = sadHeader.DeclartionUcrPartNumber;
            declarationToPopulate.MasterUcr = sadHeader.MasterUcr;
            declarationToPopulate.RegisteredConsigneeEori = sadHeader.RegisteredConsigneeEori;
            declarationToPopulate.GovernmentContractorEori = sadHeader.GovernmentContractorEori;
            declarationToPopulate.FirstDefermentNumber = sadHeader.FirstDefermentNumber;
            declarationToPopulate.SecondDefermentNumber = sadHeader.SecondDefermentNumber;
            declarationToPopulate.TaxPointAcceptanceTime = sadHeader.TaxPointAcceptanceTime;
            declarationToPopulate.RequireRouteF = sadHeader.RequireRouteF;
            declarationToPopulate.TransportIdentification = sadHeader.TransportIdentification;
            declarationToPopulate.GoodsArrivalInland = sadHeader.GoodsArrivalInland;
            declarationToPopulate.GoodsDepartureInland = sadHeader.GoodsDepartureInland;
            declarationToPopulate.GoodsDepartureDate = sadHeader.GoodsDepartureDate;
            declarationToPopulate.RegisteredConsignorEori = sadHeader.RegisteredConsignorEori;
            declarationToPopulate.TransportIdentityInland = sadHeader.TransportIdentityInland;
            declarationToPopulate.NetMass = sadHeader.NetMass;
            declarationToPopulate.IsTest = sadHeader.IsTest;
            declarationToPopulate.CustomerReference = sadHeader.CustomerReference;

            // Each reader below only sets or adds on the contract; none removes anything.
            RePopulateVbuDataHierarchy(sadHeader, declarationToPopulate);
            RePopulateHeaderPartyData(sadHeader, declarationToPopulate);
            RePopulateItemDataHierarchy(sadHeader, declarationToPopulate);
            RePopulateAiStatementData(sadHeader, declarationToPopulate);
            RePopulateDocumentData(sadHeader, declarationToPopulate);
            RePopulateSealsData(sadHeader, declarationToPopulate);
            RePopulateRoutingData(sadHeader, declarationToPopulate);
            RePopulateReasonsForAmendment(sadHeader, declarationToPopulate);

            RepopulateHeaderFec(sadHeader, declarationToPopulate);
        }
        /// <summary>
        /// Rebuilds the header Fec flags from the stored links. With no links, FecInstrctions is
        /// not assigned, so the contract keeps null rather than an all-false object. Each link's
        /// instruction id is checked against Dsp, Flg and Dst, and any other id sets nothing.
        /// Example: links carrying Dst and Dsp give DestinationCountrySpecified and
        /// DispatchCountrySpecified true and TransportCountrySpecified false.
        /// </summary>
        private static void RepopulateHeaderFec(SadHeader sadHeader, IDeclarationHeaderData declarationToPopulate)
        {
            if (!sadHeader.SadHeaderFecFailures.Any())
                return;

            var declarationFecInstructionData = new DeclarationHeaderFecInstructionDataImpl();

            foreach (var sadHeaderFecFailure in sadHeader.SadHeaderFecFailures)
            {
                if (sadHeaderFecFailure.FecFailure.FecInstructionID == FecTypes.Dsp)
                {
                    declarationFecInstructionData.DispatchCountrySpecified = true;
                } 
                else if (sadHeaderFecFailure.FecFailure.FecInstructionID == FecTypes.Flg)
                {
                    declarationFecInstructionData.TransportCountrySpecified = true;
                }
                else if (sadHeaderFecFailure.FecFailure.FecInstructionID == FecTypes.Dst)
                {
                    declarationFecInstructionData.DestinationCountrySpecified = true;
                }
            }

            declarationToPopulate.FecInstrctions = declarationFecInstructionData;
        }

        /// <summary>
        /// Copies the reason and time of each stored amendment, in the order the Amendments
        /// collection yields them.
        /// </summary>
        private static void RePopulateReasonsForAmendment(SadHeader sadHeader, IDeclarationHeaderData declarationToPopulate)
        {
            foreach (var amendment in sadHeader.Amendments)
            {
                var amendmentToPopulate = new DeclarationAmendmentDataImpl();
                amendmentToPopulate.Reason = amendment.Reason;
                amendmentToPopulate.Time = amendment.Time;
                declarationToPopulate.Amendments.Add(amendmentToPopulate);
            }
        }

        /// <summary>
        /// One document contract per SadHeaderDocument link, copied from the linked Document.
        /// </summary>
        private static void RePopulateDocumentData(SadHeader sadHeader, IDeclarationHeaderData declarationToPopulate)
        {
            foreach (var sadDocument in sadHeader.SadHeaderDocuments)
            {
                var documentData = new DeclarationDocumentDataImpl();
                documentData.DocumentId = sadDocument.Document.DocumentID;
                documentData.CodeId = sadDocument.Document.CodeID;
                documentData.Part = sadDocument.Document.Part;
                documentData.Quantity = sadDocument.Document.Quantity;
                documentData.Reason = sadDocument.Document.Reason;
                documentData.Reference = sadDocument.Document.Reference;
                documentData.StatusId = sadDocument.Document.StatusID;
                declarationToPopulate.Documents.Add(documentData);
            }
        }

        /// <summary>
        /// One statement contract per SadHeaderAiStatement link, with id, code and text from the
        /// linked AIStatement.
        /// </summary>
        private static void RePopulateAiStatementData(SadHeader sadHeader, IDeclarationHeaderData declarationToPopulate)
        {
            foreach (var sadAiStatement in sadHeader.SadHeaderAiStatements)
            {
                var aiStatement = new DeclarationAiStatementDataImpl();
                aiStatement.AiStatementId = sadAiStatement.AIStatement.AIStatementID;
                aiStatement.StatementCodeId = sadAiStatement.AIStatement.StatementCodeID;
                aiStatement.Text = sadAiStatement.AIStatement.Text;
                declarationToPopulate.AiStatements.Add(aiStatement);
            }
        }

        /// <summary>
        /// Builds one item contract per stored item: its scalar fields first, then its parties, tax
        /// lines, previous documents, packages, documents, statements and Fec flags, and finally
        /// adds it to DeclarationItems.
        /// </summary>
        private static void RePopulateItemDataHierarchy(SadHeader sadHeader, IDeclarationHeaderData declarationToPopulate)
        {
            foreach (var item in sadHeader.Items)
            {
                var itemToPopulate = new DeclarationItemDataImpl();
                itemToPopulate.ItemId = item.ItemID;
                itemToPopulate.OriginCountryId = item.OriginCountryID;
                itemToPopulate.DispatchCountryId = item.DispatchCountryID;
                itemToPopulate.DestinationCountryId = item.DestinationCountryID;
                itemToPopulate.MethodOfPaymentId = item.MethodOfPaymentID;
                itemToPopulate.ValuationAdjustmentId = item.ValuationAdjustmentID;
                itemToPopulate.ValuationMethodId = item.ValuationMethodID;
                itemToPopulate.PreferenceCodeId = item.PreferenceCodeID;
                itemToPopulate.ItemNumber = item.ItemNumber;
                itemToPopulate.GoodsDescription = item.GoodsDescription;
                itemToPopulate.TaricCommodityCode = item.TaricCommodityCode;
                itemToPopulate.FirstAdditionalCode = item.FirstAdditionalCode;
                itemToPopulate.SecondAdditonalCode = item.SecondAdditonalCode;
                itemToPopulate.GrossMass = item.GrossMass;
                itemToPopulate.CustomsProcedureCode = item.CustomsProcedureCode;
                itemToPopulate.NetMass = item.NetMass;
                itemToPopulate.QuotaOrderNumber = item.QuotaOrderNumber;
                itemToPopulate.SupplementaryUnits = item.SupplementaryUnits;
                itemToPopulate.ItemPrice = item.ItemPrice;
                itemToPopulate.ThirdQuantity = item.ThirdQuantity;
                itemToPopulate.ValuationAdjustmentPercent = item.ValuationAdjustmentPercent;
                itemToPopulate.StatisticalValue = item.StatisticalValue;
                itemToPopulate.DangerousGoods = item.UNDangerousGoods;

                RePopulateItemPartyData(item, itemToPopulate);
                RePopulateTaxLineData(item, itemToPopulate);
                RePopulatePreviousDocumentData(item, itemToPopulate);
                RePopulatePackageData(item, itemToPopulate);
                RePopulateDocumentData(item, itemToPopulate);
                RePopulateAiStatementData(item, itemToPopulate);

                // Fec flags come last and are left null when the item has no Fec links.
                RepopulateItemFec(item, itemToPopulate);

                declarationToPopulate.DeclarationItems.Add(itemToPopulate);
            }
        }
        /// <summary>
        /// Item version of RepopulateHeaderFec. No links leaves FecInstrctions null; otherwise Dst,
        /// Org, Qv1 and Qv2 ids set their matching flags and any other id is ignored, so a
        /// header-only id such as Dsp on an item sets nothing.
        /// </summary>
        private static void RepopulateItemFec(Item itemToPopulateFrom, IDeclarationItemData itemToPopulate)
        {
            if (!itemToPopulateFrom.ItemFecFailures.Any())
                return;

            var itemFec = new DeclarationItemFecInstructionDataImpl();

            foreach (var itemFecFailure in itemToPopulateFrom.ItemFecFailures)
            {
                if (itemFecFailure.FecFailure.FecInstructionID == FecTypes.Dst)
                {
                    itemFec.DestinationCountrySpecified = true;
                } 
                else if (itemFecFailure.FecFailure.FecInstructionID == FecTypes.Org)
                {
                    itemFec.OriginCountrySpecified = true;
                }
                else if (itemFecFailure.FecFailure.FecInstructionID == FecTypes.Qv1)
                {
                    itemFec.NetMassSpecified = true;
                }
                else if (itemFecFailure.FecFailure.FecInstructionID == FecTypes.Qv2)
                {
                    itemFec.SupplementaryUnitsSpecified = true;
                }
            }

            itemToPopulate.FecInstrctions = itemFec;
        }

        /// <summary>
        /// Copies kind, marks, count and id of every stored package.
        /// </summary>
        private static void RePopulatePackageData(Item itemToPopulateFrom, IDeclarationItemData itemToPopulate)
        {
            foreach (var package in itemToPopulateFrom.Packages)
            {
                var packageData = new DeclarationPackageDataDataImpl();
                packageData.KindId = package.KindID;
                packageData.Marks = package.Marks;
                packageData.NumberOfPackages = package.NumberOfPackages;
                packageData.PackageId = package.PackageID;
                itemToPopulate.Packages.Add(packageData);
            }
        }

        /// <summary>
        /// One document contract per ItemDocument link, copied from the linked Document.
        /// </summary>
        private static void RePopulateDocumentData(Item item, IDeclarationItemData itemToPopulate)
        {
            foreach (var itemDocument in item.ItemDocuments)
            {
                var documentData = new DeclarationDocumentDataImpl();
                documentData.DocumentId = itemDocument.Document.DocumentID;
                documentData.CodeId = itemDocument.Document.CodeID;
                documentData.Part = itemDocument.Document.Part;
                documentData.Quantity = itemDocument.Document.Quantity;
                documentData.Reason = itemDocument.Document.Reason;
                documentData.Reference = itemDocument.Document.Reference;
                documentData.StatusId = itemDocument.Document.StatusID;
                itemToPopulate.Documents.Add(documentData);
            }
        }

        /// <summary>
        /// One statement contract per DeclarationItemAiStatement link.
        /// </summary>
        private static void RePopulateAiStatementData(Item item, IDeclarationItemData itemToPopulate)
        {
            foreach (var declarationItemAiStatement in item.DeclarationItemAiStatements)
            {
                var aiStatement = new DeclarationAiStatementDataImpl();
                aiStatement.AiStatementId = declarationItemAiStatement.AIStatement.AIStatementID;
                aiStatement.StatementCodeId = declarationItemAiStatement.AIStatement.StatementCodeID;
                aiStatement.Text = declarationItemAiStatement.AIStatement.Text;
                itemToPopulate.AiStatements.Add(aiStatement);
            }
        }

        /// <summary>
        /// Copies id, type, class and reference of each stored previous document.
        /// </summary>
        private static void RePopulatePreviousDocumentData(Item item, IDeclarationItemData itemToPopulate)
        {
            foreach (var previousDocument in item.PreviousDocuments)
            {
                var previousDocumentData = new DeclarationPreviousDocumentDataImpl();
                previousDocumentData.PreviousDocumentId = previousDocument.PreviousDocumentID;
                previousDocumentData.TypeId = previousDocument.TypeID;
                previousDocumentData.ClassId = previousDocument.ClassID;
                previousDocumentData.Reference = previousDocument.Reference;
                itemToPopulate.PreviousDocuments.Add(previousDocumentData);
            }
        }

        /// <summary>
        /// Copies id, rate, override code, type, payment method, base amount, base quantity and
        /// amount of each stored tax line.
        /// </summary>
        private static void RePopulateTaxLineData(Item item, IDeclarationItemData itemToPopulate)
        {
            foreach (var taxLine in item.Taxlines)
            {
                var taxLineData = new DeclarationTaxLineDataImpl();
                taxLineData.TaxlineId = taxLine.TaxlineID;
                taxLineData.RateId = taxLine.RateID;
                taxLineData.OverrideCodeId = taxLine.OverrideCodeID;
                taxLineData.TypeId = taxLine.TypeID;
                taxLineData.PaymentMethodId = taxLine.PaymentMethodID;
                taxLineData.BaseAmount = taxLine.BaseAmount;
                taxLineData.BaseQuantity = taxLine.BaseQuantity;
                taxLineData.Amount = taxLine.Amount;
                itemToPopulate.TaxLines.Add(taxLineData);
            }
        }

        /// <summary>
        /// Seals are stored as numbers only, so the contract receives the strings themselves.
        /// </summary>
        private static void RePopulateSealsData(SadHeader header, IDeclarationHeaderData declarationToPopulate)
        {
            foreach (var seal in header.Seals)
            {
                declarationToPopulate.Seals.Add(seal.SealNumber);
            }
        }

        /// <summary>
        /// Routing is returned as the itinerary country ids, in the order the Itineraries
        /// collection yields them.
        /// </summary>
        private static void RePopulateRoutingData(SadHeader header, IDeclarationHeaderData declarationToPopulate)
        {
            foreach (var itinerary in header.Itineraries)
            {
                declarationToPopulate.Routing.Add(itinerary.CountryID);
            }
        }

        /// <summary>
        /// Fills each of the three item roles only when a link of that type exists; a missing role
        /// leaves the contract property null.
        /// </summary>
        private static void RePopulateItemPartyData(Item item, IDeclarationItemData itemToPopulate)
        {
            // PartyTypeDataRow.Consignor is called inside the predicate, once for each link
            // examined, and compared with == to the party's type.
            var consignorData = GetItemPartyData(item.ItemParties.FirstOrDefault(x => x.Party.PartyType == PartyTypeDataRow.Consignor(item.PersistenceManager)));
            if (consignorData != null)
            {
                itemToPopulate.Consignor = consignorData;
            }

            var consigneeData = GetItemPartyData(item.ItemParties.FirstOrDefault(x => x.Party.PartyType == PartyTypeDataRow.Consignee(item.PersistenceManager)));
            if (consigneeData != null)
            {
                itemToPopulate.Consignee = consigneeData;
            }

            var supervisingOfficeData = GetItemPartyData(item.ItemParties.FirstOrDefault(x => x.Party.PartyType == PartyTypeDataRow.SupervisingOffice(item.PersistenceManager)));
            if (supervisingOfficeData != null)
            {
                itemToPopulate.SupervisingOffice = supervisingOfficeData;
            }
        }
        /// <summary>
        /// A null link, meaning the role is absent, gives null so the caller skips the assignment.
        /// </summary>
        private static IDeclarationPartyData GetItemPartyData(ItemParty partyLink)
        {
            if (partyLink == null)
                return null;

            return GetPartyData(partyLink.Party);
        }

        /// <summary>
        /// Header counterpart covering five roles (consignor, consignee, declarant, premises and
        /// supervising office); each is set only when a link of that type exists.
        /// </summary>
        private static void RePopulateHeaderPartyData(SadHeader sadHeader, IDeclarationHeaderData declarationToPopulate)
        {
            var consignorData = GetHeaderPartyData(sadHeader.SadHeaderParties.FirstOrDefault(x => x.Party.PartyType == PartyTypeDataRow.Consignor(sadHeader.PersistenceManager)));
            if (consignorData != null)
            {
                declarationToPopulate.Consignor = consignorData;
            }

            var consigneeData = GetHeaderPartyData(sadHeader.SadHeaderParties.FirstOrDefault(x => x.Party.PartyType == PartyTypeDataRow.Consignee(sadHeader.PersistenceManager)));
            if (consigneeData != null)
            {
                declarationToPopulate.Consignee = consigneeData;
            }

            var declarantData = GetHeaderPartyData(sadHeader.SadHeaderParties.FirstOrDefault(x => x.Party.PartyType == PartyTypeDataRow.Declarant(sadHeader.PersistenceManager)));
            if (declarantData != null)
            {
                declarationToPopulate.Declarant = declarantData;
            }

            var premisesData = GetHeaderPartyData(sadHeader.SadHeaderParties.FirstOrDefault(x => x.Party.PartyType == PartyTypeDataRow.Premises(sadHeader.PersistenceManager)));
            if (premisesData != null)
            {
                declarationToPopulate.Premises = premisesData;
            }

            var supervisingOfficeData = GetHeaderPartyData(sadHeader.SadHeaderParties.FirstOrDefault(x => x.Party.PartyType == PartyTypeDataRow.SupervisingOffice(sadHeader.PersistenceManager)));
            if (supervisingOfficeData != null)
            {
                declarationToPopulate.SupervisingOffice = supervisingOfficeData;
            }
        }
        /// <summary>
        /// A null link gives null, so the caller leaves that role unset.
        /// </summary>
        private static IDeclarationPartyData GetHeaderPartyData(SadHeaderParty partyLink)
        {
            if (partyLink == null)
                return null;

            return GetPartyData(partyLink.Party);
        }
        /// <summary>
        /// Copies the trader id, name, short code, street, city, post code and country into a new
        /// contract object shared by header and item parties.
        /// </summary>
        private static IDeclarationPartyData GetPartyData(Party partyToPopulateFrom)
        {
            var declarationPartyData = new DeclarationPartyDataImpl();
            declarationPartyData.TradersIdentityNumber = partyToPopulateFrom.TradersIdentityNumber;
            declarationPartyData.Name = partyToPopulateFrom.Name;
            declarationPartyData.ShortCode = partyToPopulateFrom.ShortCode;
            declarationPartyData.Street = partyToPopulateFrom.Street;
            declarationPartyData.City = partyToPopulateFrom.City;
            declarationPartyData.PostCode = partyToPopulateFrom.PostCode;
            declarationPartyData.CountryId = partyToPopulateFrom.CountryID;
            
            return declarationPartyData;
        }

        /// <summary>
        /// Leaves ValueBuildup unset when the header has none, testing for both null and the
        /// null-entity case; otherwise copies every buildup field into a new contract object.
        /// </summary>
        private static void RePopulateVbuDataHierarchy(SadHeader sadHeaderToPopulateFrom, IDeclarationHeaderData declarationToPopulate)
        {
            if (sadHeaderToPopulateFrom.ValueBuildup == null || sadHeaderToPopulateFrom.ValueBuildup.IsNullEntity)
                return;

            var valueBuildupData = new DeclarationValueBuildupDataImpl();
            var valueBuildupToPopulateFrom = sadHeaderToPopulateFrom.ValueBuildup;
            valueBuildupData.ForeignAirportId = valueBuildupToPopulateFrom.ForeignAirportID;
            valueBuildupData.FreightChargeCurrencyId = valueBuildupToPopulateFrom.FreightChargeCurrencyID;
            valueBuildupData.DiscountCurrencyId = valueBuildupToPopulateFrom.DiscountCurrencyID;
            valueBuildupData.InsuranceCurrencyId = valueBuildupToPopulateFrom.InsuranceCurrencyID;
            valueBuildupData.OtherChargesDeductionsCurrencyId = valueBuildupToPopulateFrom.OtherChargesDeductionsCurrencyID;
            valueBuildupData.VatValueAdjustmentCurrencyId = valueBuildupToPopulateFrom.VatValueAdjustmentCurrencyID;
            valueBuildupData.AirTransportCosts = valueBuildupToPopulateFrom.AirTransportCosts;
            valueBuildupData.FreightChargeAmount = valueBuildupToPopulateFrom.FreightChargeAmount;
            valueBuildupData.DiscountAmount = valueBuildupToPopulateFrom.DiscountAmount;
            valueBuildupData.DiscountPercent = valueBuildupToPopulateFrom.DiscountPercent;
            valueBuildupData.InsuranceAmount = valueBuildupToPopulateFrom.InsuranceAmount;
            valueBuildupData.OtherChargesDeductionsAmount = valueBuildupToPopulateFrom.OtherChargesDeductionsAmount;
            valueBuildupData.VatValueAdjustmentAmount = valueBuildupToPopulateFrom.VatValueAdjustmentAmount;
            valueBuildupData.FreightApportionmentCode = valueBuildupToPopulateFrom.FreightApportionmentCode;
            declarationToPopulate.ValueBuildup = valueBuildupData;
        }

        #region Private Classes
        /// <summary>
        /// Private mutable implementation of the header contract, used for the value
        /// SaveDeclaration returns.
        /// </summary>
        private class DeclarationHeaderDataImpl : IDeclarationHeaderData
        {
            public DateTime? AcceptanceTime { get; set; }
            public Guid SadHeaderId { get; set; }
            public Guid DeclarationId { get; set; }
            public Guid? DeclarationCurrencyId { get; set; }
            public Guid? InvoiceAmountCurrencyId { get; set; }
            public Guid? TransportModeAtBorderId { get; set; }
            public Guid? InlandTransportModeId { get; set; }
            public Guid? DeclarantRepresentationId { get; set; }
            public Guid? FirstDefermentPrefixId { get; set; }
            public Guid? SecondDefermentPrefixId { get; set; }
            public Guid? TransportMethodOfPaymentId { get; set; }
            public Guid? DeclarantBadgeId { get; set; }
            public Guid? OfficeOfExitId { get; set; }
            public Guid? DispatchCountryId { get; set; }
            public Guid? DestinationCountryId { get; set; }
            public Guid? TransportCountryId { get; set; }
            public Guid? GoodsLocationShedId { get; set; }
            public Guid TypeSubDivisionsId { get; set; }
            public Guid DeclarationTypeId { get; set; }
            public int? TotalPackages { get; set; }
            public string TraderReference { get; set; }
            public decimal? InvoiceAmount { get; set; }
            public Guid? GoodsLocationId { get; set; }
            public string DeclarationUcr { get; set; }
            public string DeclarationUcrPartNumber { get; set; }
            public string MasterUcr { get; set; }
            public string RegisteredConsigneeEori { get; set; }
            public string GovernmentContractorEori { get; set; }
            public string FirstDefermentNumber { get; set; }
            public string SecondDefermentNumber { get; set; }
            public DateTime? TaxPointAcceptanceTime { get; set; }
            public bool? RequireRouteF { get; set; }
            public string TransportIdentification { get; set; }
            public DateTime? GoodsArrivalInland { get; set; }
            public DateTime? GoodsDepartureInland { get; set; }
            public DateTime? GoodsDepartureDate { get; set; }
            public string RegisteredConsignorEori { get; set; }
            public string TransportIdentityInland { get; set; }
            public double? NetMass { get; set; }
            public bool IsTest { get; set; }
            public string CustomerReference { get; set; }
            public string ReasonForAmendment { get; set; }

            public IDeclarationValueBuildupData ValueBuildup { get; set; }
            public IDeclarationPartyData Consignor { get; set; }
            public IDeclarationPartyData Consignee { get; set; }
            public IDeclarationPartyData Declarant { get; set; }
            public IDeclarationPartyData Premises { get; set; }
            public IDeclarationPartyData SupervisingOffice { get; set; }

            public IList<IDeclarationAmendmentData> Amendments { get; set; }
            public IList<IDeclarationItemData> DeclarationItems { get; set; }
            public IList<IDeclarationAiStatementData> AiStatements { get; set; }
            public IList<IDeclarationDocumentData> Documents { get; set; }
            public IDeclarationHeaderFecInstructionData FecInstrctions { get; set; }
            public IList<string> Seals { get; set; }
            public IList<Guid> Routing { get; set; }

            public Guid CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
            public Guid? ModifiedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }

            /// <summary>
            /// Lists start empty rather than null, so the RePopulate readers can Add to them
            /// directly. ValueBuildup, the party roles and FecInstrctions stay null until a reader
            /// sets them.
            /// </summary>
            public DeclarationHeaderDataImpl()
            {
                DeclarationItems = new List<IDeclarationItemData>();
                AiStatements = new List<IDeclarationAiStatementData>();
                Documents = new List<IDeclarationDocumentData>();
                Seals = new List<string>();
                Routing = new List<Guid>();
                Amendments = new List<IDeclarationAmendmentData>();
            }
        }
        /// <summary>
        /// Value buildup contract, filled by RePopulateVbuDataHierarchy only when the header has a
        /// buildup row.
        /// </summary>
        private class DeclarationValueBuildupDataImpl : IDeclarationValueBuildupData
        {
            public Guid ValueBuildUpId { get; set; }
            public Guid? ForeignAirportId { get; set; }
            public Guid? FreightChargeCurrencyId { get; set; }
            public Guid? DiscountCurrencyId { get; set; }
            public Guid? InsuranceCurrencyId { get; set; }
            public Guid? OtherChargesDeductionsCurrencyId { get; set; }
            public Guid? VatValueAdjustmentCurrencyId { get; set; }
            public decimal? AirTransportCosts { get; set; }
            public decimal? FreightChargeAmount { get; set; }
            public decimal? DiscountAmount { get; set; }
            public double? DiscountPercent { get; set; }
            public decimal? InsuranceAmount { get; set; }
            public decimal? OtherChargesDeductionsAmount { get; set; }
            public decimal? VatValueAdjustmentAmount { get; set; }
            public string FreightApportionmentCode { get; set; }
        }
        /// <summary>
        /// Party contract used for every header and item role in the reply.
        /// </summary>
        private class DeclarationPartyDataImpl : IDeclarationPartyData
        {
            public Guid PartyId { get; set; }
            public Guid? PartyTypeId { get; set; }
            public Guid? AccountId { get; set; }
            public Guid? CountryId { get; set; }
            public string TradersIdentityNumber { get; set; }
            public string Name { get; set; }
            public string ShortCode { get; set; }
            public string Street { get; set; }
            public string City { get; set; }
            public string PostCode { get; set; }
        }
        private class DeclarationAiStatementDataImpl : IDeclarationAiStatementData
        {
            public Guid AiStatementId { get; set; }
            public Guid? StatementCodeId { get; set; }
            public string Text { get; set; }
        }
        private class DeclarationDocumentDataImpl : IDeclarationDocumentData
        {
            public Guid DocumentId { get; set; }
            public Guid? StatusId { get; set; }
            public Guid CodeId { get; set; }
            public string Part { get; set; }
            public double? Quantity { get; set; }
            public string Reference { get; set; }
            public string Reason { get; set; }
        }
        /// <summary>
        /// Item contract used in the reply; RePopulateItemDataHierarchy makes one per stored item.
        /// </summary>
        private class DeclarationItemDataImpl : IDeclarationItemData
        {
            public Guid ItemId { get; set; }
            public Guid? OriginCountryId { get; set; }
            public Guid? DispatchCountryId { get; set; }
            public Guid? DestinationCountryId { get; set; }
            public Guid? MethodOfPaymentId { get; set; }
            public Guid? ValuationAdjustmentId { get; set; }
            public Guid? ValuationMethodId { get; set; }
            public Guid? PreferenceCodeId { get; set; }
            public int ItemNumber { get; set; }
            public string GoodsDescription { get; set; }
            public string TaricCommodityCode { get; set; }
            public string FirstAdditionalCode { get; set; }
            public string SecondAdditonalCode { get; set; }
            public double? GrossMass { get; set; }
            public string CustomsProcedureCode { get; set; }
            public double? NetMass { get; set; }
            public string QuotaOrderNumber { get; set; }
            public double? SupplementaryUnits { get; set; }
            public decimal? ItemPrice { get; set; }
            public double? ThirdQuantity { get; set; }
            public double? ValuationAdjustmentPercent { get; set; }
            public double? StatisticalValue { get; set; }
            public string DangerousGoods { get; set; }

            public IDeclarationPartyData Consignor { get; set; }
            public IDeclarationPartyData Consignee { get; set; }
            public IDeclarationPartyData SupervisingOffice { get; set; }

            public IDeclarationItemFecInstructionData FecInstrctions { get; set; }

            public IList<IDeclarationTaxLineData> TaxLines { get; set; }
            public IList<IDeclarationPreviousDocumentData> PreviousDocuments { get; set; }
            public IList<IDeclarationPackageData> Packages { get; set; }
            public IList<IDeclarationAiStatementData> AiStatements { get; set; }
            public IList<IDeclarationDocumentData> Documents { get; set; }

            /// <summary>
            /// Child lists start empty for the same reason as in DeclarationHeaderDataImpl; parties
            /// and FecInstrctions stay null unless set.
            /// </summary>
            public DeclarationItemDataImpl()
            {
                TaxLines = new List<IDeclarationTaxLineData>();
                PreviousDocuments = new List<IDeclarationPreviousDocumentData>();
                Packages = new List<IDeclarationPackageData>();
                AiStatements = new List<IDeclarationAiStatementData>();
                Documents = new List<IDeclarationDocumentData>();
            }
        }
        private class DeclarationTaxLineDataImpl : IDeclarationTaxLineData
        {
            public Guid TaxlineId { get; set; }
            public Guid? RateId { get; set; }
            public Guid? OverrideCodeId { get; set; }
            public Guid TypeId { get; set; }
            public Guid? PaymentMethodId { get; set; }
            public decimal? BaseAmount { get; set; }
            public double? BaseQuantity { get; set; }
            public decimal? Amount { get; set; }
        }
        private class DeclarationPreviousDocumentDataImpl : IDeclarationPreviousDocumentData
        {
            public Guid PreviousDocumentId { get; set; }
            public Guid TypeId { get; set; }
            public Guid ClassId { get; set; }
            public string Reference { get; set; }
        }
        /// <summary>
        /// Package contract filled by RePopulatePackageData.
        /// </summary>
        private class DeclarationPackageDataDataImpl : IDeclarationPackageData
        {
            public Guid PackageId { get; set; }
            public Guid KindId { get; set; }
            public int? NumberOfPackages { get; set; }
            public string Marks { get; set; }
        }
        /// <summary>
        /// The amendment contract has only reason and time and no id, which is why
        /// PopulateReasonsForAmendment rebuilds amendments instead of matching them.
        /// </summary>
        private class DeclarationAmendmentDataImpl : IDeclarationAmendmentData
        {
            public string Reason { get; set; }
            public DateTime Time { get; set; }
        }
        /// <summary>
        /// Header Fec flags; each is true only when a link with the matching id exists.
        /// </summary>
        private class DeclarationHeaderFecInstructionDataImpl : IDeclarationHeaderFecInstructionData
        {
            public bool DispatchCountrySpecified { get; set; }
            public bool TransportCountrySpecified { get; set; }
            public bool DestinationCountrySpecified { get; set; }
        }
        /// <summary>
        /// Item Fec flags, set by RepopulateItemFec from Dst, Org, Qv1 and Qv2 links.
        /// </summary>
        private class DeclarationItemFecInstructionDataImpl : IDeclarationItemFecInstructionData
        {
            public bool DestinationCountrySpecified { get; set; }
            public bool OriginCountrySpecified { get; set; }
            public bool NetMassSpecified { get; set; }
            public bool SupplementaryUnitsSpecified { get; set; }
        }
        #endregion

        /// <summary>
        /// Builds a string of random characters of the given length, which DeleteDeclaration uses
        /// to overwrite a UCR. A length of 0 becomes 32, and a negative length makes the loop run
        /// zero times, giving a string with no characters.
        /// </summary>
        internal string GenerateNonUsableReference(int referenceLength)
        {
            var returnString = new StringBuilder();
            // A new Random is created on each call.
            var random = new Random();

            if (referenceLength == 0)
            {
                referenceLength = 32;
            }

            for (var i = 0; i < referenceLength; i++)
            {
                // NextDouble lies in [0, 1), so 32 times it, floored, lies in 0 to 31, and each
                // appended char has a code in that range. Example: 0.40 gives floor(12.8) = 12, a
                // character with code 12.
                var ch = Convert.ToChar(Convert.ToInt32(Math.Floor(32d * random.NextDouble())));
                returnString.Append(ch);
            }

            // The result has exactly referenceLength characters, or 32 when 0 was passed.
            return returnString.ToString();
        }
    }
}
