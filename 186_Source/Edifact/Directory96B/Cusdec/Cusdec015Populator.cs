/*
 * Fills a CUSDEC 015 message from an NCTS declaration. It first checks the message and business
 * object types and casts them, then hands the declaration header to a series of static segment
 * populators, each of which writes one group of header segments into the same message. After the
 * header segments it adds one CST item group for each declaration item. Before that loop it makes
 * one declaration-wide decision: whether the items carry their own commercial references.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments;

using IP = CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec
{
    /// <summary>
    /// Has no fields, so nothing carries over from one PopulateMessage call to the next.
    /// </summary>
    public class Cusdec015Populator : IMessagePopulator
    {
        #region Public Methods

        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            // The guard checks come before the explicit casts below, which would throw
            // InvalidCastException for an argument of any other type.
            IP.Guard.Check.CorrectMessageType<Cusdec015Message>(ediMessage);
            IP.Guard.Check.ValidBusinessObject<NctsDeclaration>(businessObject);

            var declaration = (NctsDeclaration)businessObject;
            var message = (Cusdec015Message)ediMessage;

            BgmSegmentPopulator.PopulateBgmSegmentForCusdec015Message(message.BeginningOfMessage, declaration);

            LocSegmentPopulator.PopulateDestinationLocation(message, declaration.NctsDeclarationHeader);
            LocSegmentPopulator.PopulateAgreedGoodsLocation(message, declaration.NctsDeclarationHeader);
            LocSegmentPopulator.PopulatePlaceOfLoading(message, declaration.NctsDeclarationHeader);
            LocSegmentPopulator.PopulateCountryOfDispatch(message, declaration.NctsDeclarationHeader);
            LocSegmentPopulator.PopulateCustomsSubPlace(message, declaration.NctsDeclarationHeader);
            LocSegmentPopulator.PopulateDeclarationPlace(message, declaration.NctsDeclarationHeader);
            LocSegmentPopulator.PopulateTransitCustomsOffice(message, declaration.NctsDeclarationHeader);
            LocSegmentPopulator.PopulatePlaceOfUnloading(message, declaration.NctsDeclarationHeader);
            LocSegmentPopulator.PopulateDepartureCustomsOffice(message, declaration.NctsDeclarationHeader);
            LocSegmentPopulator.PopulateDestinationCustomsOffice(message, declaration.NctsDeclarationHeader);

            DtmSegmentPopulator.PopulateDeclarationDate(message, declaration.NctsDeclarationHeader);
            DtmSegmentPopulator.PopulateControlDate(message, declaration.NctsDeclarationHeader);

            GisSegmentPopulator.PopulateContainerisedIndicator(message, declaration.NctsDeclarationHeader);
            GisSegmentPopulator.PopulateSecurityIndicator(message, declaration.NctsDeclarationHeader);

            // FII receives the header commercial reference, while the item loop adds per-item
            // references only when PopulateCommercialReferenceOnItems returns true.
            FiiSegmentPopulator.PopulateInstitutionBranchPlace(message, declaration.NctsDeclarationHeader);

            MeaSegmentPopulator.PopulateGrossMass(message, declaration.NctsDeclarationHeader);

            EqdSegmentPopulator.PopulateRoutingCountries(message, declaration.NctsDeclarationHeader);

            // The seals count is written before the seal identifiers, and the item and package
            // counts come after them.
            CntSegmentPopulator.PopulateSealsCount(message, declaration.NctsDeclarationHeader);

            SelSegmentPopulator.PopulateSeals(message, declaration.NctsDeclarationHeader);

            CntSegmentPopulator.PopulateNumberOfItemsCount(message, declaration.NctsDeclarationHeader);

            CntSegmentPopulator.PopulateNumberOfPackageCount(message, declaration.NctsDeclarationHeader);

            FtxSegmentPopulator.PopulateDocumentLanguage(message, declaration.NctsDeclarationHeader);
            FtxSegmentPopulator.PopulateRepresentativeCapacity(message, declaration.NctsDeclarationHeader);
            FtxSegmentPopulator.PopulateConveyanceReference(message, declaration.NctsDeclarationHeader);
            FtxSegmentPopulator.PopulateControlResultIndicator(message, declaration.NctsDeclarationHeader);
            FtxSegmentPopulator.PopulateTransportChargesMethodOfPayment(message, declaration.NctsDeclarationHeader);

            RffSegmentPopulator.PopulateLocalReferenceNumber(message, declaration.NctsDeclarationHeader);
            RffSegmentPopulator.PopulateGuarantees(message, declaration.NctsDeclarationHeader);

            TdtSegmentPopulator.PopulateInlandTransportMode(message, declaration.NctsDeclarationHeader);
            TdtSegmentPopulator.PopulateDepartureTransportDetails(message, declaration.NctsDeclarationHeader);
            TdtSegmentPopulator.PopulateBorderTransportDetails(message, declaration.NctsDeclarationHeader);

            NadSegmentPopulator.PopulatePrinicpalTraderSegment(message, declaration.NctsDeclarationHeader);
            NadSegmentPopulator.PopulateConsignorTraderSegment(message, declaration.NctsDeclarationHeader);
            NadSegmentPopulator.PopulateConsigneeTraderSegment(message, declaration.NctsDeclarationHeader);

            NadSegmentPopulator.PopulateSecCarrierTraderSegment(message, declaration.NctsDeclarationHeader);
            NadSegmentPopulator.PopulateSecConsigneeTraderSegment(message, declaration.NctsDeclarationHeader);
            NadSegmentPopulator.PopulateSecConsignorTraderSegment(message, declaration.NctsDeclarationHeader);
            NadSegmentPopulator.PopulateAuthorisedConsigneeTraderSegment(message, declaration.NctsDeclarationHeader);

            NadSegmentPopulator.PopulateRepresentativeSegment(message, declaration.NctsDeclarationHeader);

            // Computed once for the whole declaration rather than per item, so either every item
            // gets its commercial reference FTX or none does.
            var populateCommercialReference = this.PopulateCommercialReferenceOnItems(declaration);

            // Items are added in OrderedDeclarationItems order, one CST group per declaration
            // item, and all of them come after the header segments.
            foreach (var item in declaration.NctsDeclarationHeader.OrderedDeclarationItems)
            {
                CstSegmentPopulator.PopulateItemSegments(message, item, populateCommercialReference);
            }
        }

        #endregion Public Methods

        #region Methods
        /// <summary>
        /// Returns false only when the header has a non-empty reference and every item's trimmed
        /// reference equals it. For example, a header " ABC " with items "ABC" and "ABC " returns
        /// false, so the value travels only in FII. An item "XYZ", an empty item reference, or
        /// "abc" (the ordinal comparison is case-sensitive) returns true.
        /// </summary>
        private bool PopulateCommercialReferenceOnItems(NctsDeclaration declaration)
        {
            // With no header reference there is nothing to share, so each item keeps its own.
            if (string.IsNullOrEmpty(declaration.NctsDeclarationHeader.CommercialReferenceNumber))
            {
                return true;
            }

            // The header value is trimmed here and each item value is trimmed in the comparison,
            // so surrounding spaces alone never count as a difference.
            var reference = declaration.NctsDeclarationHeader.CommercialReferenceNumber.Trim();

            // Iteration order does not matter for this test. An empty item collection falls
            // through to false.
            foreach (var item in declaration.NctsDeclarationHeader.NctsDeclarationItems)
            {
                // A single item without a reference is enough to put references on every item.
                if (string.IsNullOrEmpty(item.CommercialReferenceNumber))
                {
                    return true;
                }

                if (!item.CommercialReferenceNumber.Trim().Equals(reference))
                {
                    return true;
                }
            }

            // Every item matches the header reference.
            return false;
        }
        #endregion Methods
    }
}
