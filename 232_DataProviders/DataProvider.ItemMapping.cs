/*
 * Fills declaration domain entities from PetaPoco row objects. MapDeclaration copies the
 * Declaration row, then the SadHeader row with its warehouse site, item IDs and the further header
 * mappers, into a header entity. MapItem copies one item row, resolves its lookup IDs to codes,
 * optionally adds its tax lines, documents and AI statements, and attaches the accepted item
 * response with its tax line responses. All queries go through the IDatabase the caller passes in,
 * so the caller owns the connection. Child entities come from m_DomainEntitiesProvider and get a
 * Parent reference back to their owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;
using Omu.ValueInjecter;
using PetaPoco;
using Database = PetaPoco.Database;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    public partial class DataProvider : IDeclarationDataProviderPetaPoco
    {
        /// <summary>
        /// A null item is only logged, leaving declarationItem as it was. Otherwise InjectFrom
        /// first copies the properties whose names match; the explicit assignments that follow
        /// cover renamed fields and the float-to-decimal? conversions.
        /// </summary>
        private void MapItem(IDatabase database, ItemPoco item, IDeclarationItem declarationItem, bool retrieveSubordinateRecords)
        {
            if (item == null)
            {
                m_Logger.Debug(x => x.Message("Failed to retrieve declaration item..."));
                return;
            }

            declarationItem.InjectFrom(item);

            // The item's SadHeader row must exist, because header is dereferenced on the next line
            // to supply the DeclarationId.
            var header = database.SingleOrDefault<SadHeaderPoco>("WHERE SadHeaderID  = @0", item.SadHeaderId);

            declarationItem.DeclarationId = header.DeclarationId;
            declarationItem.DestinationCountryId = item.DestinationCountryId;
            declarationItem.DispatchCountryId = item.DispatchCountryId;
            declarationItem.Id = item.ItemId;
            declarationItem.OriginCountryId = item.OriginCountryId;
            declarationItem.PreferenceCodeId = item.PreferenceCodeId;
            declarationItem.StatisticalValue = (decimal?) item.StatisticalValue;
            declarationItem.SupplementaryUnits = (decimal?) item.SupplementaryUnits;
            declarationItem.ThirdQuantity = (decimal?) item.ThirdQuantity;
            declarationItem.NetMass = (decimal?) item.NetMass;
            declarationItem.UnDangerousGoods = item.UNDangerousGoods;
            declarationItem.AdditionalCode = item.SecondAdditonalCode;
            declarationItem.Description = item.GoodsDescription;
            declarationItem.GrossMass = (decimal?) item.GrossMass;
            declarationItem.ValuationAdjustmentPercentage = (decimal?) item.ValuationAdjustmentPercent;

            // Valuation method and adjustment are optional. When an ID is set, Single turns it
            // into its code and throws if the lookup row is missing.
            if (item.ValuationMethodId.HasValue)
            {
                var vm = database.Single<ValuationMethodPoco>("WHERE ValuationMethodID = @0", item.ValuationMethodId.Value);
                declarationItem.ValuationMethodCode = vm.Code;
            }

            if (item.ValuationAdjustmentId.HasValue)
            {
                var va = database.Single<ValuationAdjustmentPoco>("WHERE ValuationAdjustmentID = @0", item.ValuationAdjustmentId.Value);
                declarationItem.ValuationAdjustmentCode = va.Code;
            }

            // Tax lines, documents and AI statements load only on request. The item response on
            // the next call is mapped either way.
            if (retrieveSubordinateRecords)
            {
                MapItemSubordinates(database, item, declarationItem);
            }

            MapItemResponse(database, item, declarationItem);
        }

        private void MapItemSubordinates(IDatabase database, ItemPoco item, IDeclarationItem declarationItem)
        {
            declarationItem.TaxLines = MapTaxlines(database, item, declarationItem);
            declarationItem.Documents = MapDocuments(database, item, declarationItem);
            declarationItem.AiStatements = MapAiStatements(database, item, declarationItem);
        }

        private IList<IDeclarationAiStatement> MapAiStatements(IDatabase database, ItemPoco item, IDeclarationItem declarationItem)
        {
            var aiStatements = new List<IDeclarationAiStatement>();
            // Goes through the ItemAiStatement link table and skips soft-deleted links. The
            // AIStatement rows themselves are not filtered on deletion.
            var _aiStatementsSql = Sql.Builder.Select("[AI].*")
                                                .From("[Declaration].[ItemAiStatement] [LINK]")
                                                .InnerJoin("[Declaration].[AIStatement] [AI]").On("[AI].AIStatementID = [LINK].AiStatementID")
                                                .Where("[LINK].IsDeleted = @0 AND [LINK].ItemID = @1", false, item.ItemId);

            var response = database.Fetch<AiStatementPoco>(_aiStatementsSql);
            foreach (var aiStatement in response)
            {
                var aiState = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeclarationAiStatement>();
                aiState.Id = aiStatement.AiStatementId;

                // The statement code is optional; when it is unset, Code stays at the entity's
                // default.
                if (aiStatement.StatementCodeId.HasValue)
                {
                    var statementCode = database.Single<AiStatementCodePoco>("WHERE AIStatementCodeID = @0", aiStatement.StatementCodeId.Value);
                    aiState.Code = statementCode.Code;                    
                }
                aiState.Text = aiStatement.Text;
                aiState.Parent = declarationItem;
                aiStatements.Add(aiState);
            }

            return aiStatements;
        }

        private IList<IDeclarationDocument> MapDocuments(IDatabase database, ItemPoco item, IDeclarationItem declarationItem)
        {
            var documents = new List<IDeclarationDocument>();
            // Same link-table pattern as the AI statements, with soft-deleted ItemDocument links
            // excluded.
            var _documentsSql = Sql.Builder.Select("[DOC].*")
                                                .From("[Declaration].[ItemDocument] [LINK]")
                                                .InnerJoin("[Declaration].[Document] [DOC]").On("[DOC].DocumentID = [LINK].DocumentID")
                                                .Where("[LINK].IsDeleted = @0 AND [LINK].ItemID = @1", false, item.ItemId);

            var response = database.Fetch<DocumentPoco>(_documentsSql);
            foreach (var document in response)
            {
                var decDoc = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeclarationDocument>();
                decDoc.Id = document.DocumentId;

                // Every document must have a code row, since Single throws when none is found.
                // Status is optional and resolved only when set.
                var dc = database.Single<DocumentCodePoco>("WHERE DocumentCodeID = @0", document.CodeId);
                decDoc.Code = dc.Code;

                if (document.StatusId.HasValue)
                {
                    var ds = database.Single<DocumentStatusPoco>("WHERE DocumentStatusID = @0", document.StatusId.Value);
                    decDoc.Status = ds.Code;
                }

                decDoc.Part = document.Part;
                decDoc.Quantity = document.Quantity;
                decDoc.Reason = document.Reason;
                decDoc.Reference = document.Reference;
                decDoc.Parent = declarationItem;
                documents.Add(decDoc);
            }

            return documents;
        }

        private IList<IDeclarationTaxLine> MapTaxlines(IDatabase database, ItemPoco item, IDeclarationItem declarationItem)
        {
            var taxlines = new List<IDeclarationTaxLine>();
            // Tax lines hang directly off ItemID, with no link table and no deletion filter.
            var response = database.Fetch<TaxlinePoco>("WHERE ItemID = @0", item.ItemId);

            foreach (var taxline in response)
            {
                var decTax = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeclarationTaxLine>();
                decTax.Id = taxline.TaxlineId;

                // Each tax line must have a tax type row. A rate is looked up only when RateId is
                // set.
                var taxType = database.Single<TaxTypePoco>("WHERE TaxTypeID = @0", taxline.TypeId);

                decTax.TaxType = taxType.Code;

                if (taxline.RateId.HasValue)
                {
                    var taxRate = database.Single<TaxRatePoco>("WHERE TaxRateID = @0", taxline.RateId.Value);
                    decTax.TaxRate = taxRate.Code;
                }
                decTax.Parent = declarationItem;
                taxlines.Add(decTax);
            }

            return taxlines;
        }

        private void MapItemResponse(IDatabase database, ItemPoco item, IDeclarationItem declarationItem)
        {
            // Walks from the item to every SadResponse of its header whose response type code is
            // "ACC", then to those acceptance responses and their item responses. Because that
            // returns item responses for the whole header, the one for this item is picked below
            // by item number.
            var _itemResponseSql = Sql.Builder.Select("[IR].*")
                                        .From("[Declaration].[Item] [ITEM]")
                                        .InnerJoin("[Declaration].[SadResponse] [SR]").On("[SR].SadHeaderID = [ITEM].SadHeaderID")
                                        .InnerJoin("[Declaration].[ResponseType] [RT]").On("[RT].ResponseTypeID = [SR].ResponseType")
                                        .InnerJoin("[Declaration].[SadAcceptanceResponse] [SAR]").On("[SAR].SadResponseID = [SR].SadResponseID")
                                        .InnerJoin("[Declaration].[ItemResponse] [IR]").On("[IR].SadAcceptanceResponseID = [SAR].SadAcceptanceResponseID")
                                        .Where("[ITEM].ItemID = @0 AND [RT].Code = @1", item.ItemId, "ACC");

            var response = database.Fetch<ItemResponsePoco>(_itemResponseSql);

            if (response == null)
            {
                m_Logger.Debug(x => x.Message("No ItemResponses found for Declaration Item ID [{0}]", item.ItemId));
                return;
            }

            // For example, an item with ItemNumber 3 takes the first returned response with
            // ItemNumber 3. The query has no ORDER BY, so if several accepted responses exist,
            // which one is taken follows the database's row order.
            var itemResponse = response.FirstOrDefault(x => x.ItemNumber == item.ItemNumber);

            if (itemResponse == null)
            {
                m_Logger.Debug(x => x.Message("No ItemResponse found for Declaration Item ID [{0}]", item.ItemId));
                return;
            }

            var iResponse = m_DomainEntitiesProvider.CreateSequoiaEntity<IItemResponse>();
            iResponse.InjectFrom(itemResponse);
            iResponse.Id = itemResponse.ItemResponseId;
            iResponse.SadAcceptanceResponseId = itemResponse.SadAcceptanceResponseId;
            iResponse.ItemNumber = item.ItemNumber;
            iResponse.Parent = declarationItem;
            // Runs after Id is set, because MapTaxlineResponses queries by itemResponse.Id.
            MapTaxlineResponses(database, iResponse);
            declarationItem.ItemResponse = iResponse;
        }

        private void MapTaxlineResponses(IDatabase database, IItemResponse itemResponse)
        {
            var _taxlinesSql = Sql.Builder.Select("[TLR].*")
                                            .From("[Declaration].[TaxlineResponse] [TLR]")
                                            .InnerJoin("[Declaration].[ItemResponseTaxlineResponse] [LINK]").On("[LINK].TaxlineResponseID = [TLR].TaxLineResponseID")
                                            .Where("[LINK].ItemResponseID = @0", itemResponse.Id);

            var response = database.Fetch<TaxlineResponsePoco>(_taxlinesSql);
            IList<ITaxLineResponse> taxLineResponses = new List<ITaxLineResponse>();
            // The empty list is attached before the query, so TaxLineResponses is never null, even
            // when nothing is found.
            itemResponse.TaxLineResponses = taxLineResponses;

            if (response == null)
                return;

            foreach (var taxLineResponse in response)
            {
                var tlResponse = m_DomainEntitiesProvider.CreateSequoiaEntity<ITaxLineResponse>();
                tlResponse.InjectFrom(taxLineResponse);
                tlResponse.ItemResponseId = itemResponse.Id;
                tlResponse.TaxTypeId = taxLineResponse.TaxTypeId;
                tlResponse.Id = taxLineResponse.TaxLineResponseId;
                tlResponse.Parent = itemResponse;
                taxLineResponses.Add(tlResponse);
            }
        }

        private void MapDeclaration(IDatabase database, DeclarationPoco declaration, IDeclarationHeader declarationHeader)
        {
            // A null declaration is only logged, leaving declarationHeader unchanged.
            if (declaration == null)
            {
                m_Logger.Debug(x => x.Message("Failed to retrieve declaration..."));
                return;
            }

            declarationHeader.InjectFrom(declaration);
            declarationHeader.Id = declaration.DeclarationId;
            declarationHeader.DeclarationTypeId = declaration.DeclarationTypeId;
            // The tax point date is taken from the declaration's acceptance time.
            declarationHeader.TaxPointDate = declaration.AcceptanceTime;
            // Copies the SadHeader fields, then maps external references through a separate call.
            MapSadHeader(database, declaration, declarationHeader);
            MapExternalReferences(database, declaration, declarationHeader);
        }

        private void MapSadHeader(IDatabase database, DeclarationPoco declaration, IDeclarationHeader declarationHeader)
        {
            var sadHeader = database.SingleOrDefault<SadHeaderPoco>("WHERE DeclarationID = @0", declaration.DeclarationId);

            // With no SadHeader, the header keeps only the Declaration-level values set by
            // MapDeclaration.
            if (sadHeader == null)
            {
                m_Logger.Debug(x => x.Message("Failed to retrieve SadHeader for Declaration ID [{0}]", declaration.DeclarationId));
                return;
            }
            declarationHeader.InjectFrom(sadHeader);
            declarationHeader.DeclarantRepresentationId = sadHeader.DeclarantRepresentationId;
            declarationHeader.DestinationCountryId = sadHeader.DestinationCountryId;
            declarationHeader.DispatchCountryId = sadHeader.DispatchCountryId;
            declarationHeader.TransportCountryId = sadHeader.TransportCountryId;
            // The column name differs from the entity property, so the by-name InjectFrom above
            // leaves this property unfilled; it is copied by hand.
            declarationHeader.DeclarationUcrPartNumber = sadHeader.DeclartionUcrPartNumber;
            declarationHeader.OfficeOfExitId = sadHeader.OfficeOfExitId;
            declarationHeader.InlandTransportModeId = sadHeader.InlandTransportModeId;
            declarationHeader.InvoiceAmountCurrencyId = sadHeader.InvoiceAmountCurrencyId;
            declarationHeader.NetMass = (decimal?) sadHeader.NetMass;
            declarationHeader.TransportModeAtBorderId = sadHeader.TransportModeAtBorderId;
            // Id is set to the DeclarationId again after the SadHeader values are copied in.
            declarationHeader.Id = declaration.DeclarationId;
            declarationHeader.MasterUcr = sadHeader.MasterUcr;

            // The warehouse site is optional; WarehouseSiteId is set only when a row exists.
            var site = database.SingleOrDefault<DeclaredWarehouseSitePoco>("WHERE SadHeaderID = @0", sadHeader.SadHeaderId);
            if (site != null)
            {
                declarationHeader.WarehouseSiteId = site.WarehouseSiteId;
            }

            MapValueBuildUp(database, sadHeader, declarationHeader);

            var itemList = database.Fetch<ItemPoco>("WHERE SadHeaderID = @0", sadHeader.SadHeaderId);
            // Only item IDs are collected, not full items; callers load items separately through
            // MapItem. A null fetch result becomes an empty list.
            declarationHeader.DeclarationItemIds = itemList == null ? new List<Guid>() : itemList.Select(x => x.ItemId).ToList();
            MapParties(database, sadHeader, declarationHeader);
            MapSadAcceptanceResponse(database, sadHeader, declarationHeader);
        }
    }
}
