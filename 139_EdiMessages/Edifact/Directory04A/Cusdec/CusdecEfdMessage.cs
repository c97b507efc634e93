/*
 * Builds the text of one EFD customs declaration that can hold up to 99 item groups. The
 * constructor creates every header segment with fixed qualifiers and an empty item list, and sets
 * MaximumNumberProcessingInstructions to 5; callers fill segments through the properties and add
 * items with AddCstItem or AddItem. BuildMessageContent recomputes the association code and BGM
 * function. It then writes the header (ending with UNS "D", DMS and MOA) and each item with its
 * children in insertion order, followed by UNS "S" and CNT. Invalid characters are stripped from
 * the whole result last.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    #region Using Directives

    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using Properties;

    #endregion

    /// <summary>
    /// EFD
    /// </summary>
    [Serializable]
    public class CusdecEfdMessage : CusdecMessageBase, ICusdec04AMessage, IUkctrlReferencesMessage
    {
        #region Constructors

        /// <summary>
        /// The constructor creates each segment field once, and nothing replaces it afterwards.
        /// Callers receive these instances from the properties and fill them in place, so values
        /// set on them appear in the next build.
        /// </summary>
        private readonly CusdecBgmSegment m_BgmBeginningOfMessage;
        private readonly CusdecCstCustomsTypeSegment m_CstCustomsType;
        private readonly CusdecLocCountrySegment m_LocDestination;
        private readonly CusdecLocCountrySegment m_LocDispatch;
        private readonly CusdecLocLocationSegment m_LocGoodsLocation;
        private readonly CusdecLocLoadingUnloadingSegment m_LocPlaceOfLoading;
        private readonly CusdecLocEuLocationSegment m_LocOfficeOfExit;
        /// <summary>
        /// Entry and goods-departed dates use the date-only segment type, while the acceptance and
        /// inland-premises fields use the date-time type.
        /// </summary>
        private readonly DtmDateSegment m_DtmEntryDateTime;
        private readonly DtmDateTimeSegment m_DtmAcceptanceDateTime;
        private readonly DtmDateSegment m_DtmGoodsDepartedDate;
        private readonly DtmDateTimeSegment m_DtmGoodsArrivalInlandPremisesDateTime;
        private readonly DtmDateTimeSegment m_DtmGoodsDepartedInlandPremisesDateTime;
        private readonly CusdecRffDefermentSegment m_RffDefermentDetails;
        private readonly CusdecRffHeaderReferencesSegments m_RffHeaderReferences;
        private readonly CusdecTdtTransportDetailsSegments m_TdtTransportDetails;
        private readonly CusdecNadSegment m_NadConsignee;
        private readonly CusdecNadSegment m_NadConsignor;
        private readonly CusdecNadSegment m_NadDeclarant;
        private readonly CusdecNadSegment m_NadWarehouse;
        private readonly CusdecNadSegment m_NadSupervisingOffice;
        private readonly CusdecNadSegment m_NadNotifyParty;
        private readonly CusdecNadSegment m_NadRepresentative;
        private readonly CusdecNadTurnSegment m_NadRegisteredConsignorTurn;
        private readonly CusdecTodTransportChargeMethodOfPaymentSegment m_TodTransportChargeMethodOfPayment;
        private readonly CusdecDmsTradersReferenceSegment m_DmsTradersReference;
        /// <summary>
        /// Items are added only through AddCstItem and AddItem, and both refuse a hundredth item,
        /// so this list never holds more than 99 entries.
        /// </summary>
        private readonly Collection<CusdecCstItemSegment> m_CstItems;
        private readonly CusdecCntTotalPackagesSegment m_CntTotalPackages;
        private readonly CusdecMoaCurrencySegment m_MoaInvoiceCurrency;

        /// <summary>
        /// Gets the message subtype identifier
        /// </summary>
        public override string MessageSubType
        {
            // The subtype is whatever the BGM segment reports as its message code; that segment
            // was constructed with "EFD".
            get { return m_BgmBeginningOfMessage.MessageCode; }
        }

        /// <summary>
        /// Gets the BgmBeginningOfMessage.
        /// </summary>
        public CusdecBgmSegment BgmBeginningOfMessage
        {
            get { return m_BgmBeginningOfMessage; }
        }

        /// <summary>
        /// Gets the CstCustomsType.
        /// </summary>
        public CusdecCstCustomsTypeSegment CstCustomsType
        {
            get { return m_CstCustomsType; }
        }

        /// <summary>
        /// Gets the LocDestination.
        /// </summary>
        public CusdecLocCountrySegment LocDestination
        {
            get { return m_LocDestination; }
        }

        /// <summary>
        /// Gets the LocDispatch.
        /// </summary>
        public CusdecLocCountrySegment LocDispatch
        {
            get { return m_LocDispatch; }
        }

		/// <summary>
        /// Gets the LocGoodsLocation.
        /// </summary>
        public CusdecLocLocationSegment LocGoodsLocation
        {
            get { return m_LocGoodsLocation; }
        }

        /// <summary>
        /// Gets the LocPlaceOfLoading.
        /// </summary>
        public CusdecLocLoadingUnloadingSegment LocPlaceOfLoading
        {
            get { return m_LocPlaceOfLoading; }
        }

        /// <summary>
        /// Gets the LocOfficeOfExit.
        /// </summary>
        public CusdecLocEuLocationSegment LocOfficeOfExit
        {
            get { return m_LocOfficeOfExit; }
        }

        /// <summary>
        /// Gets the DtmEntryDateTime.
        /// </summary>
        public DtmDateSegment DtmEntryDateTime
        {
            get { return m_DtmEntryDateTime; }
        }

        /// <summary>
        /// Gets the DtmAcceptanceDateTime.
        /// </summary>
        public DtmDateTimeSegment DtmAcceptanceDateTime
        {
            get { return m_DtmAcceptanceDateTime; }
        }

        /// <summary>
        /// Gets the DtmGoodsDepartedDate.
        /// </summary>
        public DtmDateSegment DtmGoodsDepartedDate
        {
            get { return m_DtmGoodsDepartedDate; }
        }

        /// <summary>
        /// Gets the DtmGoodsArrivalInlandPremisesDateTime.
        /// </summary>
        public DtmDateTimeSegment DtmGoodsArrivalInlandPremisesDateTime
        {
            get { return m_DtmGoodsArrivalInlandPremisesDateTime; }
        }

        /// <summary>
        /// Gets the DtmGoodsDepartedInlandPremisesDateTime.
        /// </summary>
        public DtmDateTimeSegment DtmGoodsDepartedInlandPremisesDateTime
        {
            get { return m_DtmGoodsDepartedInlandPremisesDateTime; }
        }

        /// <summary>
        /// Gets the RffDefermentDetails.
        /// </summary>
        public CusdecRffDefermentSegment RffDefermentDetails
        {
            get { return m_RffDefermentDetails; }
        }

        /// <summary>
        /// Gets the RffHeaderReferences.
        /// </summary>
        public CusdecRffHeaderReferencesSegments RffReferences
        {
            get { return m_RffHeaderReferences; }
        }

        /// <summary>
        /// Gets the TdtTransportDetails.
        /// </summary>
        public CusdecTdtTransportDetailsSegments TdtTransportDetails
        {
            get { return m_TdtTransportDetails; }
        }

        /// <summary>
        /// Gets the NadConsignee.
        /// </summary>
        public CusdecNadSegment NadConsignee
        {
            get { return m_NadConsignee; }
        }

        /// <summary>
        /// Gets the NadConsignor.
        /// </summary>
        public CusdecNadSegment NadConsignor
        {
            get { return m_NadConsignor; }
        }

        /// <summary>
        /// Gets the NadDeclarant.
        /// </summary>
        public CusdecNadSegment NadDeclarant
        {
            get { return m_NadDeclarant; }
        }

        /// <summary>
        /// Gets the NadWarehouse.
        /// </summary>
        public CusdecNadSegment NadWarehouse
        {
            get { return m_NadWarehouse; }
        }

		/// <summary>
        /// Gets the NadSupervisingOffice.
        /// </summary>
        public CusdecNadSegment NadSupervisingOffice
        {
            get { return m_NadSupervisingOffice; }
        }

        /// <summary>
        /// Gets the NadNotifyParty.
        /// </summary>
        public CusdecNadSegment NadNotifyParty
        {
            get { return m_NadNotifyParty; }
        }

        /// <summary>
        /// Gets the NadRepresentative.
        /// </summary>
        public CusdecNadSegment NadRepresentative
        {
            get { return m_NadRepresentative; }
        }

        /// <summary>
        /// Gets the NadRegisteredConsignorTurn.
        /// </summary>
        public CusdecNadTurnSegment NadRegisteredConsignorTurn
        {
            get { return m_NadRegisteredConsignorTurn; }
        }

        /// <summary>
        /// Gets the TodTransportChargeMethodOfPayment.
        /// </summary>
        public CusdecTodTransportChargeMethodOfPaymentSegment TodTransportChargeMethodOfPayment
        {
            get { return m_TodTransportChargeMethodOfPayment; }
        }

        /// <summary>
        /// Gets the DmsTradersReference.
        /// </summary>
        public CusdecDmsTradersReferenceSegment DmsTradersReference
        {
            get { return m_DmsTradersReference; }
        }

        /// <summary>
        /// Gets the MoaInvoiceCurrency.
        /// </summary>
        public CusdecMoaCurrencySegment MoaInvoiceCurrency
        {
            get { return m_MoaInvoiceCurrency; }
        }

        /// <summary>
        /// Gets the CstItems.
        /// </summary>
        public ReadOnlyCollection<CusdecCstItemSegment> CstItems
        {
            // Each call returns a new read-only wrapper around the live list. Callers cannot add
            // or remove items through it, but items added later also appear in wrappers already
            // handed out, and the item segments themselves stay modifiable.
            get { return new ReadOnlyCollection<CusdecCstItemSegment>(m_CstItems); }
        }

        /// <summary>
        /// Gets the CntTotalPackages.
        /// </summary>
        public CusdecCntTotalPackagesSegment CntTotalPackages
        {
            get { return m_CntTotalPackages; }
        }

        /// <summary>
        /// Gets the unique consignment reference.
        /// </summary>
        /// <value>The unique consignment reference.</value>
        public string DeclarationUcr
        {
            // Delegates to the header RFF group, so the UCR and its part number are set on
            // RffReferences.
            get { return RffReferences.DeclarationUcr; }
        }

        /// <summary>
        /// Gets the unique consignment reference part number.
        /// </summary>
        /// <value>The unique consignment reference part number.</value>
        public string DeclarationUcrPartNumber
        {
            get { return RffReferences.DeclarationUcrPartNumber; }
        }

        /// <summary>
        /// Gets the message description
        /// </summary>
        public string MessageDescription
        {
            get { return Resources.CusdecEfdMessageDescription; }
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="CusdecEfdMessage"/> class.
        /// </summary>
        public CusdecEfdMessage(IEdiCharacterSet characterSet) : base(characterSet)
        {
            // The literal codes are fixed qualifiers for the life of the message. The seven
            // CusdecNadSegment fields differ only by the party code passed here. The
            // registered-consignor party uses its own segment type with two codes.
            m_BgmBeginningOfMessage = new CusdecBgmSegment(characterSet, "EFD");
            m_CstCustomsType = new CusdecCstCustomsTypeSegment(characterSet);
            m_LocDestination = new CusdecLocCountrySegment(characterSet, "36");
            m_LocDispatch = new CusdecLocCountrySegment(characterSet, "35");
            m_LocGoodsLocation = new CusdecLocLocationSegment(characterSet, "14");
            m_LocPlaceOfLoading = new CusdecLocLoadingUnloadingSegment(characterSet, "9");
            m_LocOfficeOfExit = new CusdecLocEuLocationSegment(CharacterSet, "115");
            m_DtmEntryDateTime = new DtmDateSegment(characterSet, "7", "102");
            m_DtmAcceptanceDateTime = new DtmDateTimeSegment(characterSet, "148", "203");
            m_DtmGoodsDepartedDate = new DtmDateSegment(characterSet, "189", "102");
            m_DtmGoodsArrivalInlandPremisesDateTime = new DtmDateTimeSegment(characterSet, "44", "203");
            m_DtmGoodsDepartedInlandPremisesDateTime = new DtmDateTimeSegment(characterSet, "136", "203");
            m_RffDefermentDetails = new CusdecRffDefermentSegment(characterSet, "ABI");
            m_RffHeaderReferences = new CusdecRffHeaderReferencesSegments(characterSet);
            m_TdtTransportDetails = new CusdecTdtTransportDetailsSegments(characterSet);
            m_NadConsignee = new CusdecNadSegment(characterSet, "CN");
            m_NadConsignor = new CusdecNadSegment(characterSet, "CZ");
            m_NadDeclarant = new CusdecNadSegment(characterSet, "DT");
            m_NadNotifyParty = new CusdecNadSegment(characterSet, "NI");
            m_NadWarehouse = new CusdecNadSegment(characterSet, "WH");
            m_NadRepresentative = new CusdecNadSegment(characterSet, "AE");
            m_NadSupervisingOffice = new CusdecNadSegment(characterSet, "CM");
			m_NadRegisteredConsignorTurn = new CusdecNadTurnSegment(characterSet, "LD", "109");
            m_TodTransportChargeMethodOfPayment = new CusdecTodTransportChargeMethodOfPaymentSegment(characterSet);
            m_DmsTradersReference = new CusdecDmsTradersReferenceSegment(characterSet);
            m_MoaInvoiceCurrency = new CusdecMoaCurrencySegment(characterSet, "39");
            m_CstItems = new Collection<CusdecCstItemSegment>();
            m_CntTotalPackages = new CusdecCntTotalPackagesSegment(characterSet);
            // This is a base-class property; this message sets it to 5 after creating its
            // segments.
            MaximumNumberProcessingInstructions = 5;
        }

        #endregion

        /// <summary>
        /// Adds the CST item.
        /// </summary>
        /// <returns></returns>
        public CusdecCstItemSegment AddCstItem()
        {
            // The list grows only one item at a time, here or in AddItem, so the equality test is
            // enough to cap it. For example, after 99 successful calls Count is 99, and the next
            // call throws EdiMessageException, with the resource text formatted for "CST", before
            // any item is created.
            if (m_CstItems.Count == 99)
            {
                throw new EdiMessageException(
                    String.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CST"));
            }

            // The new item uses the message's character set and is returned, so the caller fills
            // the same instance that BuildItemSegments later writes.
            var result = new CusdecCstItemSegment(CharacterSet);
            m_CstItems.Add(result);
            return result;
        }

        #region CusdecMessageBase Members

        /// <summary>
        /// Builds the message content.
        /// </summary>
        /// <returns></returns>
        protected override string BuildMessageContent()
        {
            // The association code is recomputed on every build, so it follows the current
            // amendment reasons.
            AssociationAssignedCode = DetermineAssociationAssignedCode();

            var message = new StringBuilder();

            // The message function must be set before BuildHeaderSegments serialises the BGM
            // segment; otherwise the BGM text would carry the previous value.
            m_BgmBeginningOfMessage.MessageFunction = DetermineMessageFunction();
            // The final order is: header (ending with UNS "D", DMS and MOA), every item group, UNS
            // "S", then CNT.
            BuildHeaderSegments(message);
            BuildItemSegments(message);

            BuildMandatoryUnsSegment(message, "S");

            BuildCntSegment(message);

            // Cleaning runs once over the complete text, so a character it removes is removed from
            // every segment alike.
            return RemoveInvalidCharactersFromMessage(message.ToString());
        }

        private string DetermineAssociationAssignedCode()
        {
            // Only the first amendment reason is examined, and Any() guards the [0] index. An
            // empty list or a first reason with null or empty text gives "109730"; a first reason
            // with text gives "109731", regardless of later entries.
            if (FtxReasonsForAmendment.Any() && !string.IsNullOrEmpty(FtxReasonsForAmendment[0].FreeText))
            {
                return "109731";
            }
            return "109730";
        }

        /// <summary>
        /// Header order is BGM, CST, LOC, DTM, GEI, SEL, FTX, RFF, TDT, DOC, NAD, TOD, then UNS
        /// "D", DMS and the invoice-currency MOA. DMS and MOA are thus written after the "D"
        /// marker.
        /// </summary>
        private void BuildHeaderSegments(StringBuilder message)
        {
            message.Append(m_BgmBeginningOfMessage.BuildSegment());
            message.Append(m_CstCustomsType.BuildSegment());
            BuildLocSegments(message);
            BuildDtmSegments(message);
            BuildGeiSegments(message);
            BuildSelSegments(message);
            BuildFtxSegments(message);
            BuildRffSegments(message);
            BuildTdtSegments(message);
            BuildDocSegments(message);
            BuildNadSegments(message);
            BuildTodSegment(message);
            BuildMandatoryUnsSegment(message, "D");
            BuildDmsSegment(message);
            BuildMoaSegment(message);
        }

        /// <summary>
        /// Place of loading comes first, then goods location, destination and dispatch. The base
        /// route countries follow in list order, and the office of exit is always last, after
        /// however many route countries there are.
        /// </summary>
        private void BuildLocSegments(StringBuilder message)
        {
            message.Append(m_LocPlaceOfLoading.BuildSegment());
            message.Append(m_LocGoodsLocation.BuildSegment());
            message.Append(m_LocDestination.BuildSegment());
            message.Append(m_LocDispatch.BuildSegment());

            foreach (CusdecLocCountrySegment locCountry in LocRouteCountries)
            {
                message.Append(locCountry.BuildSegment());
            }

            message.Append(m_LocOfficeOfExit.BuildSegment());
        }

        private void BuildDtmSegments(StringBuilder message)
        {
            // All five date segments are written on every build, in this fixed order.
            message.Append(m_DtmEntryDateTime.BuildSegment());
            message.Append(m_DtmAcceptanceDateTime.BuildSegment());
            message.Append(m_DtmGoodsDepartedDate.BuildSegment());
            message.Append(m_DtmGoodsArrivalInlandPremisesDateTime.BuildSegment());
            message.Append(m_DtmGoodsDepartedInlandPremisesDateTime.BuildSegment());
        }

        private void BuildGeiSegments(StringBuilder message)
        {
            foreach (CusdecGeiProcessingInstructionSegment geiSegment in GeiProcessingInstructions)
            {
                message.Append(geiSegment.BuildSegment());
            }
        }

        private void BuildSelSegments(StringBuilder message)
        {
            foreach (CusdecSelSealsSegment selSegment in SelSeals)
            {
                message.Append(selSegment.BuildSegment());
            }
        }

        /// <summary>
        /// The header AI statements are written first, then the amendment reason text.
        /// </summary>
        private void BuildFtxSegments(StringBuilder message)
        {
            foreach (CusdecFtxAiStatementSegment aiSegment in FtxHeaderAiStatements)
            {
                message.Append(aiSegment.BuildSegment());
            }

            message.Append(BuildFtxReasonForAmendment());
        }

        private void BuildRffSegments(StringBuilder message)
        {
            message.Append(m_RffHeaderReferences.BuildSegment());
            message.Append(m_RffDefermentDetails.BuildSegment());
        }

        private void BuildTdtSegments(StringBuilder message)
        {
            // The transport details group is written as one unit, between the references and the
            // header documents.
            message.Append(m_TdtTransportDetails.BuildSegment());
        }

        private void BuildDocSegments(StringBuilder message)
        {
            foreach (CusdecDocDocumentSegment docSegment in DocHeaderDocuments)
            {
                message.Append(docSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Party order: consignor, consignee, declarant, registered consignor, notify party,
        /// representative, warehouse, then supervising office.
        /// </summary>
        private void BuildNadSegments(StringBuilder message)
        {
            message.Append(m_NadConsignor.BuildSegment());
            message.Append(m_NadConsignee.BuildSegment());
            message.Append(m_NadDeclarant.BuildSegment());
            message.Append(m_NadRegisteredConsignorTurn.BuildSegment());
            message.Append(m_NadNotifyParty.BuildSegment());
            message.Append(m_NadRepresentative.BuildSegment());
            message.Append(m_NadWarehouse.BuildSegment());
            message.Append(m_NadSupervisingOffice.BuildSegment());
        }

        private void BuildTodSegment(StringBuilder message)
        {
            message.Append(m_TodTransportChargeMethodOfPayment.BuildSegment());
        }

        private void BuildDmsSegment(StringBuilder message)
        {
            message.Append(m_DmsTradersReference.BuildSegment());
        }

        private void BuildMoaSegment(StringBuilder message)
        {
            message.Append(m_MoaInvoiceCurrency.BuildSegment());
        }

        private void BuildCntSegment(StringBuilder message)
        {
            message.Append(m_CntTotalPackages.BuildSegment());
        }

        #endregion

        /// <summary>
        /// Items are written in the order they were added. With no items, the header's MOA is
        /// followed directly by UNS "S".
        /// </summary>
        private void BuildItemSegments(StringBuilder message)
        {
            foreach (CusdecCstItemSegment itemSegment in m_CstItems)
            {
                BuildItemChildSegments(message, itemSegment);
            }
        }

        /// <summary>
        /// Static because it uses only the item passed in. It writes the item segment, then its
        /// children in this order: FTX, LOC, MEA, NAD, PAC, MOA, RFF, DOC, TOD, GEI, TAX.
        /// </summary>
        private static void BuildItemChildSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            message.Append(item.BuildSegment());
            BuildItemFtxSegments(message, item);
            BuildItemLocSegments(message, item);
            BuildItemMeaSegments(message, item);
            BuildItemNadSegments(message, item);
            BuildItemPacSegments(message, item);
            BuildItemMoaSegments(message, item);
            BuildItemRffSegments(message, item);
            BuildItemDocSegments(message, item);
            BuildItemTodSegment(message, item);
            BuildItemGeiSegments(message, item);
            BuildItemTaxSegments(message, item);
        }

        private static void BuildItemTodSegment(StringBuilder message, CusdecCstItemSegment item)
        {
            // The item TOD is optional; when it is null nothing is written, and the item's GEI
            // segments follow the DOCs directly.
            if(item.TodTransportChargeMethodOfPayment != null)
                message.Append(item.TodTransportChargeMethodOfPayment.BuildSegment());
        }

        private static void BuildItemFtxSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (CusdecFtxAiStatementSegment ftxSegment in item.FtxAiStatements)
            {
                message.Append(ftxSegment.BuildSegment());
            }
        }

        private static void BuildItemLocSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            // These are the item's own countries and route list, separate from the header's.
            // Origin, destination and dispatch come first, then the route countries in list order.
            message.Append(item.LocOriginCountry.BuildSegment());
            message.Append(item.LocDestinationCountry.BuildSegment());
            message.Append(item.LocDispatchCountry.BuildSegment());

            foreach (CusdecLocCountrySegment locCountry in item.LocRouteCountries)
            {
                message.Append(locCountry.BuildSegment());
            }
        }

        private static void BuildItemMeaSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            message.Append(item.MeaMeasurements.BuildSegment());
        }

        private static void BuildItemNadSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            // Each item carries three parties of its own: consignor, consignee and supervising
            // office, written in that order.
            message.Append(item.NadConsignor.BuildSegment());
            message.Append(item.NadConsignee.BuildSegment());
            message.Append(item.NadSupervisingOffice.BuildSegment());
        }

        private static void BuildItemPacSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (CusdecPacPackagesSegment pacSegment in item.PacPackages)
            {
                message.Append(pacSegment.BuildSegment());
            }
        }

        private static void BuildItemMoaSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            // Each item writes exactly one MOA, its statistical value.
            message.Append(item.MoaStatisticalValue.BuildSegment());
        }

        private static void BuildItemRffSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (CusdecRffContainerNumberSegment containerSegment in item.RffContainerNumbers)
            {
                message.Append(containerSegment.BuildSegment());
            }
            // The dangerous-goods code and the goods description follow the container references
            // and are written even when the item has no containers.
            message.Append(item.RffDangerousGoodsCodeSegment.BuildSegment());
            message.Append(item.RffGoodsDescription.BuildSegment());
        }

        private static void BuildItemDocSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            // All previous-document segments come before all item documents, whatever order they
            // were added in.
            foreach (CusdecDocPreviousDocumentSegment prevDocument in item.DocPreviousDocuments)
            {
                message.Append(prevDocument.BuildSegment());
            }
            foreach (CusdecDocDocumentSegment doDocument in item.DocItemDocuments)
            {
                message.Append(doDocument.BuildSegment());
            }
        }

        private static void BuildItemGeiSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            // The item's processing instructions are written after its TOD and before its tax
            // lines.
            foreach (CusdecGeiProcessingInstructionSegment geiSegment in item.GeiProcessingInstructions)
            {
                message.Append(geiSegment.BuildSegment());
            }
        }

        private static void BuildItemTaxSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            // Tax lines, in list order, close each item group.
            foreach (CusdecTaxTaxlineSegment taxSegment in item.TaxTaxLines)
            {
                message.Append(taxSegment.BuildSegment());
            }
        }

        private void BuildMandatoryUnsSegment(StringBuilder message, string qualifier)
        {
            // A fresh UNS segment is built on each call with the message's character set. It is
            // called twice per build: with "D" in the header and with "S" after the items.
            var unsSegment = new UnsSegment(CharacterSet, qualifier);

            message.Append(unsSegment.BuildSegment());
        }

        /// <summary>
        /// Adds the item.
        /// </summary>
        /// <returns></returns>
        public CusdecCstItemSegment AddItem()
        {
            // AddItem shares the list and the check with AddCstItem, so the 99 limit counts items
            // from both. For example, 50 items through AddCstItem plus 49 through AddItem fill the
            // list, and a further call to either method throws.
            if (m_CstItems.Count == 99)
            {
                throw new EdiMessageException(
                    String.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CST"));
            }

            var result = new CusdecCstItemSegment(CharacterSet);
            m_CstItems.Add(result);
            return result;
        }
    }
}
