/*
 * Turns each CST segment of a CUSDEC message into a new NCTS declaration item, then hands the
 * segment's grouped sub-segments to the matching per-segment translators, which all write onto
 * that same item. TranslateCstSegment sets the item's commodity code and maps the declaration-type
 * text to a reference row, throwing on an unknown type. Items are added in segment order, one per
 * CST segment.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    internal static class CstSegmentTranslator
    {
        internal static void HandleCstSegments(NctsDeclaration nctsDeclaration, IEnumerable<Cusdec96BCstSegment> cstSegments)
        {
            foreach (Cusdec96BCstSegment cstSegment in cstSegments)
            {
                // The item is added and its own CST fields are filled first; every translator call
                // below then writes to this same item.
                NctsDeclarationItem newItem = nctsDeclaration.AddItem();
                TranslateCstSegment(newItem, cstSegment);

                LocSegmentTranslator.TranslateLocationDetails(newItem, cstSegment.CountryOfDestination);

                LocSegmentTranslator.TranslateLocationDetails(newItem, cstSegment.CountryOfDispatch);

                NadSegmentTranslator.TranslatePartyDetails(newItem, cstSegment.Consignee);
                NadSegmentTranslator.TranslatePartyDetails(newItem, cstSegment.Consignor);
                NadSegmentTranslator.TranslatePartyDetails(newItem, cstSegment.SecurityConsignee);
                NadSegmentTranslator.TranslatePartyDetails(newItem, cstSegment.SecurityConsignor);

                MeaSegmentTranslator.TranslateItemGrossMass(newItem, cstSegment.GrossMass);
                MeaSegmentTranslator.TranslateItemNetMass(newItem, cstSegment.NetMass);

                FtxSegmentTranslator.TranslateFreeTextDetails(newItem, cstSegment.GoodsDescription);
                FtxSegmentTranslator.TranslateFreeTextDetails(newItem, cstSegment.CommercialInvoice);
                FtxSegmentTranslator.TranslateFreeTextDetails(newItem, cstSegment.ResultsOfControl);

                TdtSegmentTranslator.TranslateChargeDetails(newItem, cstSegment.Charges);

                RffSegmentTranslator.TranslateContainers(newItem, cstSegment.Containers);

                // Both the previous and produced document collections pass through the same
                // method. It chooses previous or produced handling from each DOC segment's
                // qualifier, not from which collection the segment came from.
                DocSegmentTranslator.TranslatePreviousDocuments(newItem, cstSegment.PreviousDocuments);
                DocSegmentTranslator.TranslatePreviousDocuments(newItem, cstSegment.ProducedDocuments);

                TodSegmentTranslator.TranslateTodSegments(newItem, cstSegment.SpecialMentions);
                
                PacSegmentTranslator.TranslatePackageDetails(newItem, cstSegment.Packages);
                GirSegmentTranslator.TranslateSensitiveGoods(newItem, cstSegment.SgiCodes);
            }
        }

        /// <summary>
        /// Translates the contents of the Cusdec CST segment onto the provided NctsDeclarationItem
        /// </summary>
        /// <param name="newItem">BO that is to be updated with CST details</param>
        /// <param name="cstSegment">Cusdec CST record, containing details to copy onto BO</param>
        private static void TranslateCstSegment(NctsDeclarationItem newItem, Cusdec96BCstSegment cstSegment)
        {
            newItem.CommodityCode = cstSegment.CommodityCode;

            // The commodity code is copied before this check, so an empty or null declaration type
            // still leaves the item with its code but with no declaration type set.
            if (string.IsNullOrEmpty(cstSegment.TypeOfDeclaration)) return; 

            NctsDeclarationType nctsDeclarationType;
            // Matching is exact and case-sensitive. The text "T-" maps to the plain T row, while
            // "T1", "T2", "T2F", "T2SM" and "TIR" each map to the row of the same name.
            switch (cstSegment.TypeOfDeclaration)
            {
                case nctsDeclarationTypeT:
                    nctsDeclarationType = NctsDeclarationTypeDataRow.T(newItem.PersistenceManager);
                    break;
                case nctsDeclarationTypeT1:
                    nctsDeclarationType = NctsDeclarationTypeDataRow.T1(newItem.PersistenceManager);
                    break;
                case nctsDeclarationTypeT2:
                    nctsDeclarationType = NctsDeclarationTypeDataRow.T2(newItem.PersistenceManager);
                    break;
                case nctsDeclarationTypeT2F:
                    nctsDeclarationType = NctsDeclarationTypeDataRow.T2F(newItem.PersistenceManager);
                    break;
                case nctsDeclarationTypeT2SM:
                    nctsDeclarationType = NctsDeclarationTypeDataRow.T2SM(newItem.PersistenceManager);
                    break;
                case nctsDeclarationTypeTIR:
                    nctsDeclarationType = NctsDeclarationTypeDataRow.TIR(newItem.PersistenceManager);
                    break;
                // Any other non-empty type throws, which stops the whole loop in
                // HandleCstSegments; items added for earlier segments remain on the declaration.
                default:
                    throw new System.InvalidOperationException(
                        string.Format("Unexpected {0} Declaration Type in CST Segment found", cstSegment.TypeOfDeclaration));
            }

            newItem.NctsDeclarationType = nctsDeclarationType;
        }

        /// <summary>
        /// Declaration-type codes as they appear in the CST segment, compared in the switch above.
        /// </summary>
        private const string nctsDeclarationTypeT = "T-";
        private const string nctsDeclarationTypeT1 = "T1";
        private const string nctsDeclarationTypeT2 = "T2";
        private const string nctsDeclarationTypeT2F = "T2F";
        private const string nctsDeclarationTypeT2SM = "T2SM";
        private const string nctsDeclarationTypeTIR = "TIR";
    }
}
