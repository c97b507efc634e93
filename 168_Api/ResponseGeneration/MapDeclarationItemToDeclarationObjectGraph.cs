/*
 * Builds the item part of an export or import response by walking every DeclarationItem of a
 * SadHeader and creating one response item for each. Scalar fields are copied first, and the
 * nested collections are then delegated to the other Map* helpers. An optional numeric value is
 * copied only when present, and its matching Specified flag is set at the same time, so a missing
 * value stays distinguishable from zero. Optional strings and reference objects are copied only
 * when non-empty or not the null object. Each item is appended to the declaration's items list
 * only after all of its sub-collections have been filled.
 */
namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
    using System;

    using CYRETIX.Sequoia.Api.Common.Domain;
    using CYRETIX.Sequoia.BusinessObjectModel;

    using FensaFen.Common.EntityModel;
    using FensaFen.Persistence;

    /// <summary>
    /// The class holds no state: every member is static and works only on the objects passed to it.
    /// </summary>
    internal class MapDeclarationItemToDeclarationObjectGraph
    {
        /// <summary>
        /// Appends one exportItem per declaration item, in the order SadHeader.DeclarationItems
        /// yields them. A header with no items leaves exportDeclaration.items unchanged. The list
        /// is not cleared first, so running this twice on the same declaration adds every item
        /// twice.
        /// </summary>
        internal static void MapExportItem(SadHeader sadHeader, exportDeclaration exportDeclaration)
        {
            foreach (DeclarationItem declarationItem in sadHeader.DeclarationItems)
            {
                // A fresh response item is created on every pass, so no values carry over from one
                // declaration item to the next.
                var newExportItem = new exportItem();
                // The numeric item number is sent as text; for example, an ItemNumber of 3 becomes
                // "3".
                newExportItem.itemNumber = Convert.ToString(declarationItem.ItemNumber);
                // Commodity code, procedure code and first additional code are copied without any
                // check, so null or empty values pass straight through, unlike the guarded fields
                // below.
                newExportItem.commodityCode = declarationItem.TaricCommodityCode;
                newExportItem.cpc = declarationItem.CustomsProcedureCode;
                newExportItem.commodityCodeSupplemental = declarationItem.FirstAdditionalCode;

                // A country is emitted only when the business object is not the null object. The
                // response then carries just the country's ISO code, not the whole country record.
                if (!declarationItem.DestinationCountry.IsBusinessObjectNull())
                {
                    newExportItem.destinationCountry = new country { code = declarationItem.DestinationCountry.IsoCode };
                }

                if (!declarationItem.DispatchCountry.IsBusinessObjectNull())
                {
                    newExportItem.dispatchCountry = new country { code = declarationItem.DispatchCountry.IsoCode };
                }

                if (!String.IsNullOrEmpty(declarationItem.GoodsDescription))
                {
                    newExportItem.goodsDescription = declarationItem.GoodsDescription;
                }

                // The value and its Specified flag are set together. An item without a gross mass
                // keeps grossMassSpecified false and grossMass at its default, rather than
                // reporting a mass of zero.
                if (declarationItem.GrossMass.HasValue)
                {
                    newExportItem.grossMass = declarationItem.GrossMass.Value;
                    newExportItem.grossMassSpecified = true;
                }

                if (declarationItem.NetMass.HasValue)
                {
                    newExportItem.netMass = declarationItem.NetMass.Value;
                    newExportItem.netMassSpecified = true;
                }

                if (declarationItem.StatisticalValue.HasValue)
                {
                    newExportItem.statisticalValue = declarationItem.StatisticalValue.Value;
                    newExportItem.statisticalValueSpecified = true;
                }

                if (declarationItem.SupplementaryUnits.HasValue)
                {
                    newExportItem.supplementaryUnits = declarationItem.SupplementaryUnits.Value;
                    newExportItem.supplementaryUnitsSpecified = true;
                }

                if (declarationItem.ThirdQuantity.HasValue)
                {
                    newExportItem.thirdQuantity = declarationItem.ThirdQuantity.Value;
                    newExportItem.thirdQuantitySpecified = true;
                }

                // Origin country follows the same pattern as the destination and dispatch
                // countries: it is sent only when present, as its ISO code.
                if (!declarationItem.OriginCountry.IsBusinessObjectNull())
                {
                    newExportItem.originCountry = new country { code = declarationItem.OriginCountry.IsoCode };
                }

                if (!String.IsNullOrEmpty(declarationItem.UNDangerousGoods))
                {
                    newExportItem.unDangerousGoods = declarationItem.UNDangerousGoods;
                }

                // Only the payment method's code is sent, as transportChargesPaymentMethod; the
                // import mapping has no matching field.
                if (!declarationItem.MethodOfPayment.IsBusinessObjectNull())
                {
                    newExportItem.transportChargesPaymentMethod = declarationItem.MethodOfPayment.Code;
                }

                // Fills the nested lists of the new item from the same declaration item: fiscal
                // errors, AI statements, packages, previous documents, containers, produced
                // documents, parties and tax lines.
                SetExportItemSubOrdinatesValues(newExportItem, declarationItem);

                exportDeclaration.items.Add(newExportItem);
            }
        }

        /// <summary>
        /// Runs the shared sub-mappers in a fixed order, each appending to its own list on the
        /// export item. It then picks the tax line format: the declaration type reached through
        /// SadHeader.Declaration is compared with the ECR type row, which is fetched through the
        /// item's own PersistenceManager. Only a match selects the grouped C.21 mapping; every
        /// other declaration type uses the C.33 mapping.
        /// </summary>
        private static void SetExportItemSubOrdinatesValues(exportItem newExportItem, DeclarationItem declarationItem)
        {
            // C.64 Item fiscal error
            MapFecFailuresToDeclarationObjectGraph.MapExportFecFailuresToDeclarationItem(newExportItem, declarationItem);

            // C.555 AI Item
            MapAiStatementsToDeclarationObjectGraph.MapAiStatementToDeclarationItems(newExportItem, declarationItem.AIStatements);

            // C.551 Packages Item
            MapPackagesToDeclarationItemObjectGraph.MapPackageToDeclarationItems(newExportItem, declarationItem.Packages);

            // C.81 Doc Item
            MapPreviousDocumentsToDeclarationItemObjectGraph.MapPreviousDocumentToDeclarationItems(newExportItem, declarationItem.PreviousDocuments);

            // C.52 Container Item
            MapContainersToDeclarationItemObjectGraph.MapContainerToDeclarationItems(newExportItem, declarationItem.Containers);

            // C.503 Produced Docs Item
            MapDocumentsToDeclarationItemObjectGraph.MapDocumentsToDeclarationItems(newExportItem, declarationItem.Documents);

            // C.4 Party Item
            MapPartiesToDeclarationObjectGraph.MapPartiesToDeclarationItems(newExportItem, declarationItem);

            // Item Taxlines mapping is dependent on declaration type
            if (declarationItem.SadHeader.Declaration.DeclarationType == DeclarationTypeDataRow.ECR(declarationItem.PersistenceManager))
            {
                // C.21 Taxline Item (Group Tax Format)
                MapTaxLineToDeclarationItemObjectGraph.MapC21TaxLineToDeclarationItems(newExportItem, declarationItem.Taxlines);    
            }
            else
            {
                // C.33 P1/P2 Taxline Item
                MapTaxLineToDeclarationItemObjectGraph.MapTaxLinesToDeclarationItems(newExportItem, declarationItem.Taxlines);    
            }
        }

        /// <summary>
        /// Mirrors the export version for importItem, but uses the import-specific fiscal error
        /// mapping. Here the grouped tax format is chosen when the declaration type matches the ICR
        /// row instead of ECR.
        /// </summary>
        private static void SetImportItemSubOrdinatesValues(importItem newImportItem, DeclarationItem declarationItem)
        {
            // C.64 Item fiscal error
            MapFecFailuresToDeclarationObjectGraph.MapImportFecFailuresToDeclarationItem(newImportItem, declarationItem);

            // C.555 AI Item
            MapAiStatementsToDeclarationObjectGraph.MapAiStatementToDeclarationItems(newImportItem, declarationItem.AIStatements);

            // C.551 Packages Item
            MapPackagesToDeclarationItemObjectGraph.MapPackageToDeclarationItems(newImportItem, declarationItem.Packages);

            // C.81 Doc Item
            MapPreviousDocumentsToDeclarationItemObjectGraph.MapPreviousDocumentToDeclarationItems(newImportItem, declarationItem.PreviousDocuments);

            // C.52 Container Item
            MapContainersToDeclarationItemObjectGraph.MapContainerToDeclarationItems(newImportItem, declarationItem.Containers);

            // C.503 Produced Docs Item
            MapDocumentsToDeclarationItemObjectGraph.MapDocumentsToDeclarationItems(newImportItem, declarationItem.Documents);

            // C.4 Party Item
            MapPartiesToDeclarationObjectGraph.MapPartiesToDeclarationItems(newImportItem, declarationItem);

            // Item Taxlines mapping is dependent on declaration type
            if (declarationItem.SadHeader.Declaration.DeclarationType == DeclarationTypeDataRow.ICR(declarationItem.PersistenceManager))
            {
                // C.21 Taxline Item (Group Tax Format)
                MapTaxLineToDeclarationItemObjectGraph.MapC21TaxLineToDeclarationItems(newImportItem, declarationItem.Taxlines);
            }
            else
            {
                // C.33 P1/P2 Taxline Item
                MapTaxLineToDeclarationItemObjectGraph.MapTaxLinesToDeclarationItems(newImportItem, declarationItem.Taxlines);
            }
        }

        /// <summary>
        /// Works like MapExportItem, but import items carry price, quota, preference and valuation
        /// fields. They have no destination, dispatch, dangerous goods or payment method fields.
        /// Items are appended in the order of SadHeader.DeclarationItems, without clearing existing
        /// entries.
        /// </summary>
        internal static void MapImportItem(SadHeader sadHeader, importDeclaration importDeclaration)
        {
            foreach (DeclarationItem declarationItem in sadHeader.DeclarationItems)
            {
                var newImportItem = new importItem();

                // C.17
                newImportItem.itemNumber = Convert.ToString(declarationItem.ItemNumber);

                // C.15
                newImportItem.commodityCode = declarationItem.TaricCommodityCode;

                // C.14
                newImportItem.commodityCodeSupplemental = declarationItem.FirstAdditionalCode;

                // C.1
                newImportItem.cpc = declarationItem.CustomsProcedureCode;

                // C.16
                if (!String.IsNullOrEmpty(declarationItem.GoodsDescription))
                {
                    newImportItem.goodsDescription = declarationItem.GoodsDescription;
                }

                // C.16
                if (declarationItem.GrossMass.HasValue)
                {
                    newImportItem.grossMass = declarationItem.GrossMass.Value;
                    newImportItem.grossMassSpecified = true;
                }

                // C.16
                if (declarationItem.NetMass.HasValue)
                {
                    newImportItem.netMass = declarationItem.NetMass.Value;
                    newImportItem.netMassSpecified = true;
                }

                // C.16
                if (!String.IsNullOrEmpty(declarationItem.PreferenceCode.Code))
                {
                    // Presence is judged by the preference code's text, not by a null-object
                    // check. A null or empty Code leaves preferenceCode unset.
                    newImportItem.preferenceCode = declarationItem.PreferenceCode.Code;
                }

                // C17
                if (declarationItem.ItemPrice.HasValue)
                {
                    newImportItem.price = Convert.ToDouble(declarationItem.ItemPrice.Value);
                    newImportItem.priceSpecified = true;
                }

                // C.28
                if (!String.IsNullOrEmpty(declarationItem.QuotaOrderNumber))
                {
                    // A quota order number is sent only when it is non-empty; otherwise quota
                    // stays unset.
                    newImportItem.quota = declarationItem.QuotaOrderNumber;
                }

                // C.16
                if (declarationItem.StatisticalValue.HasValue)
                {
                    newImportItem.statisticalValue = declarationItem.StatisticalValue.Value;
                    newImportItem.statisticalValueSpecified = true;
                }

                // C.16
                if (declarationItem.SupplementaryUnits.HasValue)
                {
                    newImportItem.supplementaryUnits = declarationItem.SupplementaryUnits.Value;
                    newImportItem.supplementaryUnitsSpecified = true;
                }

                // C.16
                if (declarationItem.ThirdQuantity.HasValue)
                {
                    newImportItem.thirdQuantity = declarationItem.ThirdQuantity.Value;
                    newImportItem.thirdQuantitySpecified = true;
                }

                // C.17 Valuation Adjustment
                if (!declarationItem.ValuationAdjustment.IsNullEntity)
                {
                    // Valuation adjustment and valuation method are reference entities tested with
                    // IsNullEntity, and only their codes go into the response.
                    newImportItem.valuationAdjustment = declarationItem.ValuationAdjustment.Code;
                }

                // C.17 Valuation Adj Percent
                if (declarationItem.ValuationAdjustmentPercent.HasValue)
                {
                    // The percentage and its flag are set together. An absent percentage leaves
                    // valuationAdjustmentPercentageSpecified false.
                    newImportItem.valuationAdjustmentPercentage = declarationItem.ValuationAdjustmentPercent.Value;
                    newImportItem.valuationAdjustmentPercentageSpecified = true;
                }

                // C.17 Valuation Method
                if (!declarationItem.ValuationMethod.IsNullEntity)
                {
                    newImportItem.valuationMethod = declarationItem.ValuationMethod.Code;
                }

                // C.34
                if (!declarationItem.OriginCountry.IsBusinessObjectNull())
                {
                    // Origin country is the only country sent on an import item.
                    newImportItem.originCountry = new country { code = declarationItem.OriginCountry.IsoCode };
                }

                // The import-specific helper fills the nested lists before the item is appended
                // below.
                SetImportItemSubOrdinatesValues(newImportItem, declarationItem);

                importDeclaration.items.Add(newImportItem);
            }
        }
    }
}
