/*
 * Assembles the body of a CUSDEC ISD/ISW customs declaration as EDIFACT segment text, appended to
 * a caller-supplied StringBuilder. The constructor creates every header segment once, each with
 * its fixed qualifier, and callers fill them in through the read-only properties before building.
 * Protected builders write the header block, the goods items, a UNS separator and the CNT control
 * segment; the order of the Append calls is the order the segments appear in the output. Goods
 * items live in a private list that only AddItem can grow, capped at 99. Routing-country and seal
 * additions from the base class are refused with an EdiMessageException.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    using System;
    using System.Collections.ObjectModel;
    using System.Text;
    using Properties;

    /// <summary>
    /// Header segments are held as readonly fields. Callers change their contents in place through
    /// the properties, and the builders read the same instances, so there is no copying between
    /// filling in and building.
    /// </summary>
    [Serializable]
    public class CusdecIsdIswBaseMessage : CusdecMessageBase, ICusdec04AMessage
    {
        #region Members
        /// <summary>
        /// Each field is assigned exactly once in the constructor and never replaced, so every
        /// property getter returns the same object for the life of the message.
        /// </summary>
        private readonly CusdecCstCustomsTypeSegment m_CstCustomsType;
        private readonly CusdecLocCountrySegment m_LocDispatchCountry;
        private readonly CusdecLocAirportSegment m_LocForeignAirport;
        private readonly CusdecLocLocationSegment m_LocGoodsLocation;
        private readonly DtmDateTimeSegment m_DtmEntryAcceptance;
        private readonly CusdecGeiFreightApportionmentSegment m_GeiFreightApportionment;
        private readonly CusdecRffHeaderReferencesSegments m_RffHeaderReferences;
        private readonly CusdecRffDefermentSegment m_RffFirstDeferment;
        private readonly CusdecRffDefermentSegment m_RffSecondDeferment;
        private readonly CusdecTdtTransportDetailsSegments m_TdtTransportDetails;
        private readonly CusdecNadSegment m_NadConsignor;
        private readonly CusdecNadSegment m_NadConsignee;
        private readonly CusdecNadSegment m_NadDeclarant;
        private readonly CusdecNadTurnSegment m_NadGovernmentContractorsTurn;
        private readonly CusdecNadTurnSegment m_NadRegisteredConsigneesTurn;
        private readonly CusdecNadSegment m_NadWarehouse;
        private readonly CusdecNadSegment m_NadSupervisingOffice;
        private readonly CusdecDmsTradersReferenceSegment m_DmsTradersOwnReference;
        private readonly CusdecMoaValueSegment m_MoaTransportCost;
        private readonly CusdecMoaSegment m_MoaFreightCharge;
        private readonly CusdecMoaSegment m_MoaInsuranceCost;
        private readonly CusdecMoaSegment m_MoaInvoiceTotal;
        private readonly CusdecMoaSegment m_MoaOtherCharges;
        private readonly CusdecMoaSegment m_MoaVatAdjustment;
        private readonly CusdecMoaSegment m_MoaInvoiceDiscount;
        private readonly CusdecPcdDiscountPercent m_PcdInvoiceDiscountPercent;
        /// <summary>
        /// This is the only store of goods items. It grows only through AddItem, and BuildItems
        /// walks it in insertion order.
        /// </summary>
        private readonly Collection<CusdecCstItemSegment> m_CstItems;
        private readonly CusdecCntTotalPackagesSegment m_CntTotalPackages;
        #endregion

        #region Properties
        public CusdecCstCustomsTypeSegment CstCustomsType
        {
            get { return m_CstCustomsType; }
        }

        public CusdecLocCountrySegment LocDispatchCountry
        {
            get { return m_LocDispatchCountry; }
        }

        public CusdecLocAirportSegment LocForeignAirport
        {
            get { return m_LocForeignAirport; }
        }

        public CusdecLocLocationSegment LocGoodsLocation
        {
            get { return m_LocGoodsLocation; }
        }

        public DtmDateTimeSegment DtmEntryAcceptance
        {
            get { return m_DtmEntryAcceptance; }
        }

        public CusdecGeiFreightApportionmentSegment GeiFreightApportionmentCode
        {
            get { return m_GeiFreightApportionment; }
        }

        public CusdecRffHeaderReferencesSegments RffReferences
        {
            get { return m_RffHeaderReferences; }
        }

        public CusdecRffDefermentSegment RffFirstDeferment
        {
            get { return m_RffFirstDeferment; }
        }

        public CusdecRffDefermentSegment RffSecondDeferment
        {
            get { return m_RffSecondDeferment; }
        }

        public CusdecTdtTransportDetailsSegments TdtTransportDetails
        {
            get { return m_TdtTransportDetails; }
        }

        public CusdecNadSegment NadConsignor
        {
            get { return m_NadConsignor; }
        }

        public CusdecNadSegment NadConsignee
        {
            get { return m_NadConsignee; }
        }

        public CusdecNadSegment NadDeclarant
        {
            get { return m_NadDeclarant; }
        }

        public CusdecNadTurnSegment NadGovernmentContractorsTurn
        {
            get { return m_NadGovernmentContractorsTurn; }
        }

        public CusdecNadTurnSegment NadRegisteredConsigneesTurn
        {
            get { return m_NadRegisteredConsigneesTurn; }
        }

        public CusdecNadSegment NadWarehouse
        {
            get { return m_NadWarehouse; }
        }

        public CusdecNadSegment NadSupervisingOffice
        {
            get { return m_NadSupervisingOffice; }
        }

        public CusdecDmsTradersReferenceSegment DmsTradersOwnReference
        {
            get { return m_DmsTradersOwnReference; }
        }

        public CusdecMoaValueSegment MoaTransportCost
        {
            get { return m_MoaTransportCost; }
        }

        public CusdecMoaSegment MoaFreightCharge
        {
            get { return m_MoaFreightCharge; }
        }

        public CusdecMoaSegment MoaInsuranceCost
        {
            get { return m_MoaInsuranceCost; }
        }

        public CusdecMoaSegment MoaInvoiceTotal
        {
            get { return m_MoaInvoiceTotal; }
        }

        public CusdecMoaSegment MoaOtherCharges
        {
            get { return m_MoaOtherCharges; }
        }

        public CusdecMoaSegment MoaVatAdjustment
        {
            get { return m_MoaVatAdjustment; }
        }

        public CusdecMoaSegment MoaInvoiceDiscount
        {
            get { return m_MoaInvoiceDiscount; }
        }

        public CusdecPcdDiscountPercent PcdInvoiceDiscountPercent
        {
            get { return m_PcdInvoiceDiscountPercent; }
        }

        /// <summary>
        /// A new wrapper is created on every call, but ReadOnlyCollection wraps the live list
        /// rather than copying it. Items added later through AddItem therefore show through an
        /// earlier wrapper, while callers still cannot add or remove entries directly.
        /// </summary>
        public ReadOnlyCollection<CusdecCstItemSegment> CstItems
        {
            get { return new ReadOnlyCollection<CusdecCstItemSegment>(m_CstItems); }
        }

        public CusdecCntTotalPackagesSegment CntTotalPackages
        {
            get { return m_CntTotalPackages; }
        }
        #endregion

        /// <summary>
        /// CharacterSet is the base-class value set by base(characterSet), and every segment
        /// receives it so they all share one set of separators. The constructor also sets the
        /// inherited MaximumNumberProcessingInstructions to 4, which limits the header GEI
        /// processing instructions that BuildGeiSegments emits.
        /// </summary>
        public CusdecIsdIswBaseMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            //+ Segments of COMMON complex
            m_CstCustomsType = new CusdecCstCustomsTypeSegment(CharacterSet);
            // Each LOC segment is the same kind of builder told apart only by the qualifier passed
            // here. Changing a qualifier changes which location the segment represents in the
            // output.
            m_LocDispatchCountry = new CusdecLocCountrySegment(CharacterSet, "35");
            m_LocForeignAirport = new CusdecLocAirportSegment(CharacterSet, "76");
            m_LocGoodsLocation = new CusdecLocLocationSegment(CharacterSet, "14");
            m_DtmEntryAcceptance = new DtmDateTimeSegment(CharacterSet, "148", "203");
            m_GeiFreightApportionment = new CusdecGeiFreightApportionmentSegment(CharacterSet);
            m_RffHeaderReferences = new CusdecRffHeaderReferencesSegments(CharacterSet);
            // The two deferment references share one segment type and differ only in their
            // qualifier, so each must keep its own distinct value.
            m_RffFirstDeferment = new CusdecRffDefermentSegment(CharacterSet, "ABI");
            m_RffSecondDeferment = new CusdecRffDefermentSegment(CharacterSet, "DA");
            m_TdtTransportDetails = new CusdecTdtTransportDetailsSegments(CharacterSet);
            // All five plain NAD parties use one segment class keyed by a party qualifier. The two
            // "turn" parties below use a separate class that also takes a second code, which is
            // the same for both.
            m_NadConsignor = new CusdecNadSegment(CharacterSet, "CZ");
            m_NadConsignee = new CusdecNadSegment(CharacterSet, "CN");
            m_NadDeclarant = new CusdecNadSegment(CharacterSet, "DT");
            m_NadGovernmentContractorsTurn = new CusdecNadTurnSegment(CharacterSet, "PG", "109");
            m_NadRegisteredConsigneesTurn = new CusdecNadTurnSegment(CharacterSet, "LC", "109");
            m_NadWarehouse = new CusdecNadSegment(CharacterSet, "WH");
            m_NadSupervisingOffice = new CusdecNadSegment(CharacterSet, "CM");
            m_DmsTradersOwnReference = new CusdecDmsTradersReferenceSegment(CharacterSet);
            // Transport cost uses the value variant of the MOA segment, while the remaining
            // monetary amounts use the plain CusdecMoaSegment with their own qualifiers.
            m_MoaTransportCost = new CusdecMoaValueSegment(CharacterSet, "144");
            m_MoaFreightCharge = new CusdecMoaSegment(CharacterSet, "64");
            m_MoaInsuranceCost = new CusdecMoaSegment(CharacterSet, "70");
            m_MoaInvoiceTotal = new CusdecMoaSegment(CharacterSet, "39");
            m_MoaOtherCharges = new CusdecMoaSegment(CharacterSet, "103");
            m_MoaVatAdjustment = new CusdecMoaSegment(CharacterSet, "105");
            m_MoaInvoiceDiscount = new CusdecMoaSegment(CharacterSet, "52");
            m_PcdInvoiceDiscountPercent = new CusdecPcdDiscountPercent(CharacterSet, "12");

            // The list starts empty, so BuildItems emits nothing until AddItem has been called.
            m_CstItems = new Collection<CusdecCstItemSegment>();

            //+ Segments of CONTROL complex
            m_CntTotalPackages = new CusdecCntTotalPackagesSegment(CharacterSet);

            //+ Max values
            MaximumNumberProcessingInstructions = 4;
        }

        #region Header message builders
        /// <summary>
        /// Writes the whole header in a fixed order: CST, LOC, DTM, GEI, FTX, RFF, TDT, DOC, NAD,
        /// then UNS "D", DMS and MOA. Reordering these calls reorders the segments in the message.
        /// </summary>
        protected void BuildHeaderSegments(StringBuilder message)
        {
            // The check happens before anything is appended, so a null builder fails with
            // ArgumentException and never causes a partial write.
            if (message == null) { throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "message"); }
            //+ Segments of COMMON complex
            message.Append(m_CstCustomsType.BuildSegment());
            BuildLocSegments(message);
            BuildDtmSegment(message);
            BuildGeiSegments(message);
            BuildFtxSegments(message);
            BuildRffSegments(message);
            BuildTdtSegment(message);
            BuildDocSegments(message);
            BuildNadSegments(message);
            // Sequence indicator to indicate end of section.
            BuildUnsSegment(message, "D");
            // DMS and the MOA amounts come after the UNS separator, not before it, so moving them
            // above BuildUnsSegment would place them in the wrong section.
            BuildDmsSegment(message);
            BuildMoaSegments(message);
        }

        /// <summary>
        /// This method is internal virtual so a derived message can replace the LOC set. The base
        /// version appends dispatch country, foreign airport and goods location, in that order.
        /// </summary>
        internal virtual void BuildLocSegments(StringBuilder message)
        {
            message.Append(m_LocDispatchCountry.BuildSegment());
            message.Append(m_LocForeignAirport.BuildSegment());
            message.Append(m_LocGoodsLocation.BuildSegment());
        }

        private void BuildDtmSegment(StringBuilder message)
        {
            message.Append(m_DtmEntryAcceptance.BuildSegment());
        }

        /// <summary>
        /// Processing instructions inherited from the base message come first, then the single
        /// freight-apportionment GEI.
        /// </summary>
        private void BuildGeiSegments(StringBuilder message)
        {
            foreach (CusdecGeiProcessingInstructionSegment processingCode in GeiProcessingInstructions)
            {
                message.Append(processingCode.BuildSegment());
            }
            message.Append(m_GeiFreightApportionment.BuildSegment());
        }

        /// <summary>
        /// The amendment reason, built by the base class, always precedes the header AI statements,
        /// which are written in collection order.
        /// </summary>
        private void BuildFtxSegments(StringBuilder message)
        {
            message.Append(BuildFtxReasonForAmendment());
            foreach (CusdecFtxAiStatementSegment aiStatement in FtxHeaderAiStatements)
            {
                message.Append(aiStatement.BuildSegment());
            }
        }

        private void BuildRffSegments(StringBuilder message)
        {
            message.Append(m_RffHeaderReferences.BuildSegment());
            message.Append(m_RffFirstDeferment.BuildSegment());
            message.Append(m_RffSecondDeferment.BuildSegment());
        }

        /// <summary>
        /// Overridable for the same reason as BuildLocSegments. The base version writes the single
        /// transport-details segment set.
        /// </summary>
        internal virtual void BuildTdtSegment(StringBuilder message)
        {
            message.Append(m_TdtTransportDetails.BuildSegment());
        }

        private void BuildDocSegments(StringBuilder message)
        {
            foreach (CusdecDocDocumentSegment docs in DocHeaderDocuments)
            {
                message.Append(docs.BuildSegment());
            }
        }

        /// <summary>
        /// Header parties are written consignor first. The item-level NAD builder further down puts
        /// consignee first, so the two orders are not interchangeable.
        /// </summary>
        private void BuildNadSegments(StringBuilder message)
        {
            message.Append(m_NadConsignor.BuildSegment());
            message.Append(m_NadConsignee.BuildSegment());
            message.Append(m_NadDeclarant.BuildSegment());
            message.Append(m_NadGovernmentContractorsTurn.BuildSegment());
            message.Append(m_NadRegisteredConsigneesTurn.BuildSegment());
            message.Append(m_NadWarehouse.BuildSegment());
            message.Append(m_NadSupervisingOffice.BuildSegment());
        }

        private void BuildDmsSegment(StringBuilder message)
        {
            message.Append(m_DmsTradersOwnReference.BuildSegment());
        }

        /// <summary>
        /// The six fixed amounts are appended unconditionally. Only the invoice discount is
        /// conditional and is delegated to its own builder.
        /// </summary>
        private void BuildMoaSegments(StringBuilder message)
        {
            message.Append(m_MoaTransportCost.BuildSegment());
            message.Append(m_MoaFreightCharge.BuildSegment());
            message.Append(m_MoaInsuranceCost.BuildSegment());
            message.Append(m_MoaInvoiceTotal.BuildSegment());
            message.Append(m_MoaOtherCharges.BuildSegment());
            message.Append(m_MoaVatAdjustment.BuildSegment());
            BuildMoaInvoiceDiscountSegment(message);
        }

        private void BuildMoaInvoiceDiscountSegment(StringBuilder message)
        {
            // Everything depends on the discount amount alone. If Amount is null or empty, the
            // ALC, MOA and PCD segments are all omitted, even when a percentage has been set. If
            // Amount is, for example, "10.00", all three are written, in that order.
            if (!string.IsNullOrEmpty(m_MoaInvoiceDiscount.Amount))
            {
                BuildAlcSegment(message);
                message.Append(m_MoaInvoiceDiscount.BuildSegment());
                message.Append(m_PcdInvoiceDiscountPercent.BuildSegment());
            }
        }

        /// <summary>
        /// The ALC text is built by hand rather than through a segment class. The code writes the
        /// tag, the CharacterSet IS3 separator, the code "A", and then IS4.
        /// </summary>
        private void BuildAlcSegment(StringBuilder message)
        {
            message.Append("ALC"); //+ AlcSegment
            message.Append(CharacterSet.IS3);
            message.Append("A"); //+ Code for allowance or charge
            message.Append(CharacterSet.IS4);
        }
        #endregion

        #region Control message builders
        /// <summary>
        /// This is the control builder, kept apart from the header builders. It appends only the
        /// total-packages CNT segment, after the same null check on the builder.
        /// </summary>
        protected void BuildCntSegment(StringBuilder message)
        {
            if (message == null) { throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "message"); }
            //+ Total Count Segment
            message.Append(m_CntTotalPackages.BuildSegment());
        }
        #endregion

        /// <summary>
        /// There is no null check here. With an empty item list the loop never touches message, so
        /// nothing is appended and no exception is raised.
        /// </summary>
        protected void BuildItems(StringBuilder message)
        {
            foreach (CusdecCstItemSegment item in m_CstItems)
            {
                BuildItemSegments(message, item);
            }
        }

        /// <summary>
        /// Each item's CST segment comes first, followed by its child segments in a fixed order:
        /// FTX, LOC, MEA, NAD, PAC, MOA, RFF, DOC, GEI and then TAX.
        /// </summary>
        private static void BuildItemSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            message.Append(item.BuildSegment());
            BuildItemFtxSegments(message, item);
            BuildItemLocSegment(message, item);
            BuildItemMeaSegments(message, item);
            BuildItemNadSegments(message, item);
            BuildItemPacSegments(message, item);
            BuildItemMoaSegments(message, item);
            BuildItemRffSegments(message, item);
            BuildItemDocSegments(message, item);
            BuildItemGeiSegments(message, item);
            BuildItemTaxSegments(message, item);
        }

        private static void BuildItemFtxSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (CusdecFtxAiStatementSegment aiStatement in item.FtxAiStatements)
            {
                message.Append(aiStatement.BuildSegment());
            }
        }

        private static void BuildItemLocSegment(StringBuilder message, CusdecCstItemSegment item)
        {
            message.Append(item.LocOriginCountry.BuildSegment());
        }

        private static void BuildItemMeaSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            message.Append(item.MeaMeasurements.BuildSegment());
        }

        /// <summary>
        /// Item parties go consignee, consignor and then supervising office, which is the reverse
        /// of the first two in the header's NAD order.
        /// </summary>
        private static void BuildItemNadSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            message.Append(item.NadConsignee.BuildSegment());
            message.Append(item.NadConsignor.BuildSegment());
            message.Append(item.NadSupervisingOffice.BuildSegment());
        }

        private static void BuildItemPacSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (CusdecPacPackagesSegment pacPackageSegment in item.PacPackages)
            {
                message.Append(pacPackageSegment.BuildSegment());
            }
        }

        private static void BuildItemMoaSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            message.Append(item.MoaItemPrice.BuildSegment());
            message.Append(item.MoaStatisticalValue.BuildSegment());
        }

        /// <summary>
        /// Container numbers come first, one per entry, followed by the dangerous-goods reference,
        /// then the goods description and finally the quota order number.
        /// </summary>
        private static void BuildItemRffSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (CusdecRffContainerNumberSegment containerSegment in item.RffContainerNumbers)
            {
                message.Append(containerSegment.BuildSegment());
            }
            message.Append(item.RffDangerousGoodsCodeSegment.BuildSegment());
            //+ Pass text if present
            if (!string.IsNullOrEmpty(item.RffGoodsDescription.Text))
            {
                // Only the goods description is guarded. The dangerous-goods and quota references
                // are appended whatever their content.
                message.Append(item.RffGoodsDescription.BuildSegment());
            }
            message.Append(item.RffQuotaOrderNumber.BuildSegment());
        }

        /// <summary>
        /// Previous-document DOC segments are all written before the item's own documents.
        /// </summary>
        private static void BuildItemDocSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (CusdecDocPreviousDocumentSegment previousDoc in item.DocPreviousDocuments)
            {
                message.Append(previousDoc.BuildSegment());
            }
            foreach (CusdecDocDocumentSegment documentSegment in item.DocItemDocuments)
            {
                message.Append(documentSegment.BuildSegment());
            }
        }

        private static void BuildItemGeiSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            // The two fixed valuation GEIs precede the variable-length list of processing
            // instructions.
            message.Append(item.GeiValuationMethod.BuildSegment());
            message.Append(item.GeiValuationAdjustment.BuildSegment());
            foreach (CusdecGeiProcessingInstructionSegment processingCode in item.GeiProcessingInstructions)
            {
                message.Append(processingCode.BuildSegment());
            }
        }

        /// <summary>
        /// Tax lines are written last for each item. When the list is empty, nothing is appended.
        /// </summary>
        private static void BuildItemTaxSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (CusdecTaxTaxlineSegment taxSegment in item.TaxTaxLines)
            {
                message.Append(taxSegment.BuildSegment());
            }            
        }


        /// <summary>
        /// A fresh UnsSegment is created on each call with the given qualifier. BuildHeaderSegments
        /// passes "D", and any other section break needs a separate call with its own qualifier.
        /// </summary>
        protected void BuildUnsSegment(StringBuilder message, string qualifier)
        {
            if (message == null) {  throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "message"); }
            var unsSegment = new UnsSegment(CharacterSet, qualifier);
            message.Append(unsSegment.BuildSegment());
        }

        #region AddMethods
        /// <summary>
        /// Returns the newly created item, so the caller fills it in place. It is already in the
        /// list and will be included by BuildItems.
        /// </summary>
        public CusdecCstItemSegment AddItem()
        {
            // With 98 items the check passes and the count becomes 99. The next call sees 99 and
            // throws, so at most 99 items can ever exist.
            if (m_CstItems.Count >= 99)
            {
                //+ A goods item number shall be between one and three digits (in accordance with NCTS Manual of Procedures Chapter 29). According to User Requirements,
                //+ and considering CL184 Previous procedure (6251) only includes two digits (0-99), goods item number shall have a max. limit of 99
                throw new EdiMessageException(string.Format(global::System.Globalization.CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CUSDECIFW"));
            }
            // The new item shares this message's CharacterSet, so its segments use the same
            // separators as the header.
            var item = new CusdecCstItemSegment(CharacterSet);
            m_CstItems.Add(item);

            return item;
        }

        /// <summary>
        /// Not valid for this type of message
        /// </summary>
        public override CusdecLocCountrySegment AddRoutingCountry(string countryCode)
        {
            // This always throws instead of adding anything, so this message can never contain
            // routing-country LOC segments.
            throw new EdiMessageException("Routing country segments not valid for Cusdec ISD/ISW message");
        }

        /// <summary>
        /// Not valid for this type of message
        /// </summary>
        public override CusdecSelSealsSegment AddSeal(string sealId)
        {
            // This always throws, so no seal segments can be added to this message type.
            throw new EdiMessageException("Seal segments not valid for Cusdec ISD/ISW message");
        }
        #endregion
    }

    /// <summary>
    /// This is an item variant whose only change from CusdecCstItemSegment is that it refuses tax
    /// lines.
    /// </summary>
    [Serializable]
    public class CusdecPreShipmentItemSegment : CusdecCstItemSegment
    {
        /// <summary>
        /// There is no extra state. Construction is passed straight to the base item with the same
        /// character set.
        /// </summary>
        public CusdecPreShipmentItemSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            
        }

        /// <summary>
        /// Taxlines not allowed for this type of Cusdec message
        /// </summary>
        public override CusdecTaxTaxlineSegment AddTaxTaxLine()
        {
            // This always throws, so tax lines cannot be added to this item through this method.
            throw new EdiMessageException("Taxlines not allowed for this type of Cusdec message");
        }
    }
}
