/*
 * Builds the text of one ECR customs declaration from segment objects that the constructor creates
 * once and callers fill in through the read-only properties. BuildMessageContent first recomputes
 * the association code and the BGM message function. It then writes the header segments, a UNS "D"
 * marker and the DMS segment, followed by the single item with its child segments, a UNS "S"
 * marker and the CNT totals. Finally it passes the whole string through
 * RemoveInvalidCharactersFromMessage. Route countries, processing instructions, seals, header
 * documents, AI statements and amendment reasons come from the base class and are only read here
 * while building.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    #region Using Directives

    using System;
    using System.Linq;
    using System.Text;
    using Properties;

    #endregion

    /// <summary>
    /// ECR.
    /// </summary>
    [Serializable]
    public class CusdecEcrMessage : CusdecMessageBase, ICusdec04AMessage, IUkctrlReferencesMessage
    {
        #region Constructors

        /// <summary>
        /// The constructor creates each segment field with its fixed qualifiers, and nothing
        /// replaces it afterwards. Callers therefore hold the same instances that
        /// BuildMessageContent later serialises, so a value set on a returned segment changes the
        /// built message.
        /// </summary>
        private readonly CusdecBgmSegment m_BgmBeginningOfMessage;
        private readonly CusdecCstCustomsTypeSegment m_CstCustomsType;
        private readonly CusdecLocLocationSegment m_LocGoodsLocation;
        private readonly CusdecLocLoadingUnloadingSegment m_LocPlaceOfLoading;
        private readonly DtmDateTimeSegment m_DtmEntryDateTime;
        private readonly CusdecRffDefermentSegment m_RffDefermentDetails;
        private readonly CusdecRffHeaderReferencesSegments m_RffHeaderReferences;
        private readonly CusdecNadSegment m_NadConsignee;
        private readonly CusdecNadSegment m_NadConsignor;
        private readonly CusdecNadSegment m_NadDeclarant;
        private readonly CusdecNadSegment m_NadWarehouse;
        private readonly CusdecNadSegment m_NadSupervisingOffice;
        private readonly CusdecNadSegment m_NadNotifyParty;
        private readonly CusdecTodTransportChargeMethodOfPaymentSegment m_TodTransportChargeMethodOfPayment;
        private readonly CusdecDmsTradersReferenceSegment m_DmsTradersReference;
        /// <summary>
        /// This message holds a single item segment, not a list. AppendItemSegment writes it and
        /// its child segments after the header.
        /// </summary>
        private readonly CusdecEcrItemSegment m_CstItem;
        private readonly CusdecCntTotalPackagesSegment m_CntTotalPackages;

        /// <summary>
        /// Gets the message subtype identifier
        /// </summary>
        public override string MessageSubType
        {
            // The subtype is whatever the BGM segment reports as its message code; that segment
            // was constructed with "ECR" below.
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
        /// Gets the DtmEntryDateTime.
        /// </summary>
        public DtmDateTimeSegment DtmEntryDateTime
        {
            get { return m_DtmEntryDateTime; }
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
        /// Gets the CstItem
        /// </summary>
        public CusdecEcrItemSegment CstItem
        {
            get { return m_CstItem; }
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
            // RffReferences, not on this class.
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
            get { return Resources.CusdecEcrMessageDescription; }
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="CusdecEcrMessage"/> class.
        /// </summary>
        public CusdecEcrMessage(IEdiCharacterSet characterSet) : base(characterSet)
        {
            // The literal codes passed here are fixed for the life of the message. The six NAD
            // fields share one segment type and differ only by the party code given here, so
            // swapping two codes would swap those parties in the output.
            m_BgmBeginningOfMessage = new CusdecBgmSegment(characterSet, "ECR");
            m_CstCustomsType = new CusdecCstCustomsTypeSegment(characterSet);
            m_LocGoodsLocation = new CusdecLocLocationSegment(characterSet, "14");
            m_LocPlaceOfLoading = new CusdecLocLoadingUnloadingSegment(characterSet, "9");
            m_DtmEntryDateTime = new DtmDateTimeSegment(characterSet, "7", "102");
            m_RffDefermentDetails = new CusdecRffDefermentSegment(characterSet, "ABI");
            m_RffHeaderReferences = new CusdecRffHeaderReferencesSegments(characterSet);
            m_NadConsignee = new CusdecNadSegment(characterSet, "CN");
            m_NadConsignor = new CusdecNadSegment(characterSet, "CZ");
            m_NadDeclarant = new CusdecNadSegment(characterSet, "DT");
            m_NadNotifyParty = new CusdecNadSegment(characterSet, "NI");
            m_NadWarehouse = new CusdecNadSegment(characterSet, "WH");
            m_NadSupervisingOffice = new CusdecNadSegment(characterSet, "CM");
            m_TodTransportChargeMethodOfPayment = new CusdecTodTransportChargeMethodOfPaymentSegment(characterSet);
            m_DmsTradersReference = new CusdecDmsTradersReferenceSegment(characterSet);
            m_CstItem = new CusdecEcrItemSegment(characterSet);
            m_CntTotalPackages = new CusdecCntTotalPackagesSegment(characterSet);
        }

        #endregion

        #region CusdecMessageBase Members

        /// <summary>
        /// Builds the message content.
        /// </summary>
        /// <returns></returns>
        protected override string BuildMessageContent()
        {
            // Both values are recomputed on every build, so they follow the current amendment
            // reasons. The message function must be set before AppendHeaderSegments, where the BGM
            // segment is serialised; otherwise the BGM text would carry the previous value.
            AssociationAssignedCode = DetermineAssociationAssignedCode();
            m_BgmBeginningOfMessage.MessageFunction = DetermineMessageFunction();

            var message = new StringBuilder();

            // The final order is: header (ending with UNS "D" and DMS), then the item group, then
            // UNS "S", then CNT. Moving any of these calls changes the segment order of the
            // output.
            AppendHeaderSegments(message);
            AppendItemSegment(message);

            AddMandatoryUnsSegment(message, "S");

            BuildCntSegment(message);

            // Cleaning runs once over the complete text rather than per segment, so a character it
            // removes is removed from every segment alike.
            return RemoveInvalidCharactersFromMessage(message.ToString());
        }

        /// <summary>
        /// Only the first amendment reason is examined. Any() is tested first, so an empty list
        /// returns "109738" without indexing [0]. A first reason with non-empty text gives
        /// "109739". A first reason with null or empty text gives "109738", even if later reasons
        /// carry text.
        /// </summary>
        private string DetermineAssociationAssignedCode()
        {
            if (FtxReasonsForAmendment.Any() && !string.IsNullOrEmpty(FtxReasonsForAmendment[0].FreeText))
            {
                return "109739";
            }

            return "109738";
        }

        private void BuildCntSegment(StringBuilder message)
        {
            message.Append(m_CntTotalPackages.BuildSegment());
        }

        /// <summary>
        /// A fresh UNS segment is built on each call with the message's character set. It is called
        /// twice per build: with "D" inside the header and with "S" after the item group.
        /// </summary>
        private void AddMandatoryUnsSegment(StringBuilder message, string qualifier)
        {
            var unsSegment = new UnsSegment(CharacterSet, qualifier);

            message.Append(unsSegment.BuildSegment());
        }

        #endregion

        /// <summary>
        /// Header order is fixed: BGM, CST, LOC, DTM, GEI, SEL, FTX, RFF, DOC, NAD, TOD, then UNS
        /// "D" and DMS. DMS is therefore the only header segment written after the "D" marker.
        /// </summary>
        private void AppendHeaderSegments(StringBuilder message)
        {
            message.Append(m_BgmBeginningOfMessage.BuildSegment());
            message.Append(m_CstCustomsType.BuildSegment());
            AppendLocSegments(message);
            AppendDtmSegments(message);
            AppendGeiSegments(message);
            AppendSelSegments(message);
            AppendFtxSegments(message);
            AppendRffSegments(message);
            AppendDocSegments(message);
            AppendNadSegments(message);
            AppendTodSegment(message);
            AddMandatoryUnsSegment(message, "D");
            AppendDmsSegment(message);
        }

        /// <summary>
        /// Goods location comes before place of loading. Each route country from the base list
        /// follows in list order; an empty list adds nothing.
        /// </summary>
        private void AppendLocSegments(StringBuilder message)
        {
            message.Append(m_LocGoodsLocation.BuildSegment());
            message.Append(m_LocPlaceOfLoading.BuildSegment());

            foreach (CusdecLocCountrySegment locCountry in LocRouteCountries)
            {
                message.Append(locCountry.BuildSegment());
            }
        }

        private void AppendDtmSegments(StringBuilder message)
        {
            message.Append(m_DtmEntryDateTime.BuildSegment());
        }

        private void AppendGeiSegments(StringBuilder message)
        {
            foreach (CusdecGeiProcessingInstructionSegment geiSegment in GeiProcessingInstructions)
            {
                message.Append(geiSegment.BuildSegment());
            }
        }

        private void AppendSelSegments(StringBuilder message)
        {
            foreach (CusdecSelSealsSegment selSegment in SelSeals)
            {
                message.Append(selSegment.BuildSegment());
            }
        }

        private void AppendFtxSegments(StringBuilder message)
        {
            // The amendment reason text is written before the header AI statements.
            message.Append(BuildFtxReasonForAmendment());

            foreach (CusdecFtxAiStatementSegment aiSegment in FtxHeaderAiStatements)
            {
                message.Append(aiSegment.BuildSegment());
            }
        }

        private void AppendRffSegments(StringBuilder message)
        {
            // The header reference group is written before the deferment reference.
            message.Append(m_RffHeaderReferences.BuildSegment());
            message.Append(m_RffDefermentDetails.BuildSegment());
        }

        private void AppendDocSegments(StringBuilder message)
        {
            foreach (CusdecDocDocumentSegment docSegment in DocHeaderDocuments)
            {
                message.Append(docSegment.BuildSegment());
            }
        }

        private void AppendNadSegments(StringBuilder message)
        {
            // Output order is set here, not by the order of the fields or the constructor, so
            // consignor is written before consignee.
            message.Append(m_NadConsignor.BuildSegment());
            message.Append(m_NadConsignee.BuildSegment());
            message.Append(m_NadDeclarant.BuildSegment());
            message.Append(m_NadWarehouse.BuildSegment());
            message.Append(m_NadSupervisingOffice.BuildSegment());
            message.Append(m_NadNotifyParty.BuildSegment());
        }

        private void AppendTodSegment(StringBuilder message)
        {
            message.Append(m_TodTransportChargeMethodOfPayment.BuildSegment());
        }

        private void AppendDmsSegment(StringBuilder message)
        {
            message.Append(m_DmsTradersReference.BuildSegment());
        }

        private void AppendItemSegment(StringBuilder message)
        {
            // The item segment is written before its children, so every child segment follows it
            // in the output.
            message.Append(m_CstItem.BuildSegment());
            AppendChildSegments(message);
        }

        /// <summary>
        /// Child order is FTX, MEA, PAC, container and dangerous-goods RFFs, goods-description RFF,
        /// DOCs, then TAX lines. The goods description is written here directly, so it always lands
        /// after the dangerous-goods reference and before the documents.
        /// </summary>
        private void AppendChildSegments(StringBuilder message)
        {
            AppendItemFtxSegments(message);
            AppendItemMeaSegments(message);
            AppendItemPacSegments(message);
            AppendItemRffSegments(message);
            message.Append(m_CstItem.RffGoodsDescription.BuildSegment());
            AppendItemDocSegments(message);
            AppendItemTaxSegments(message);
        }

        private void AppendItemMeaSegments(StringBuilder message)
        {
            message.Append(m_CstItem.MeaMeasurements.BuildSegment());
        }

        private void AppendItemFtxSegments(StringBuilder message)
        {
            foreach (CusdecFtxAiStatementSegment aiSegment in m_CstItem.FtxAiStatements)
            {
                message.Append(aiSegment.BuildSegment());
            }
        }

        private void AppendItemPacSegments(StringBuilder message)
        {
            foreach (CusdecPacPackagesSegment pacSegment in m_CstItem.PacPackages)
            {
                message.Append(pacSegment.BuildSegment());
            }
        }

        private void AppendItemRffSegments(StringBuilder message)
        {
            // Container references are written in list order. The dangerous-goods reference
            // follows them and is written even when there are no containers.
            foreach (CusdecRffContainerNumberSegment containerSegment in m_CstItem.RffContainerNumbers)
            {
                message.Append(containerSegment.BuildSegment());
            }
            message.Append(m_CstItem.RffDangerousGoodsCodeSegment.BuildSegment());
        }

        private void AppendItemDocSegments(StringBuilder message)
        {
            // All previous-document segments come before all item documents, whatever order they
            // were added in.
            foreach (CusdecDocPreviousDocumentSegment prevDocument in m_CstItem.DocPreviousDocuments)
            {
                message.Append(prevDocument.BuildSegment());
            }

            foreach (CusdecDocDocumentSegment doDocument in m_CstItem.DocItemDocuments)
            {
                message.Append(doDocument.BuildSegment());
            }
        }

        private void AppendItemTaxSegments(StringBuilder message)
        {
            // Tax lines, in list order, close the item group; the next thing written is UNS "S".
            foreach (CusdecTaxTaxlineSegment taxSegment in m_CstItem.TaxTaxLines)
            {
                message.Append(taxSegment.BuildSegment());
            }
        }
	}
}
