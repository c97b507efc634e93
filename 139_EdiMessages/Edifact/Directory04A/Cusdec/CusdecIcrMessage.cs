using System.Linq;
using CYRETIX.Common;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;
using CYRETIX.Sequoia.Common.Domain;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// Icr-specific implementation of UN/EDIFACT CUSDEC message
    /// </summary>
    [System.Serializable]
    public class CusdecIcrMessage
        : CusdecMessageBase
        , ICusdec04AMessage
        , IUkctrlReferencesMessage
    {
        #region Segment instances
        private readonly CusdecBgmSegment m_BgmBeginningOfMessage;
        private readonly CusdecCstCustomsTypeSegment m_CstCustomsType;
        private readonly CusdecLocEuLocationSegment m_LocEuArrivalLocation;
        private readonly CusdecLocLoadingUnloadingSegment m_LocPlaceOfLoading;
        private readonly CusdecLocLoadingUnloadingSegment m_LocPlaceOfUnloading;
        private readonly CusdecLocLocationSegment m_LocGoodsLocation;

        private readonly DtmDateTimeSegment m_DtmIntendedArrivalDateTime;
        private readonly DtmDateSegment m_DtmEntryDateTime;

        private readonly CusdecRffHeaderReferencesSegments m_RffHeaderReferences;
        private readonly CusdecRffDefermentSegment m_RffFirstDeferment;
        private readonly CusdecRffDefermentSegment m_RffSecondDeferment;

        private readonly CusdecTdtTransportDetailsSegments m_TdtTransportDetails;

        private readonly CusdecNadSegment m_NadConsignor;
        private readonly CusdecNadSegment m_NadConsignee;
        private readonly CusdecNadSegment m_NadDeclarant;
        private readonly CusdecNadSegment m_NadNotifyParty;
        private readonly CusdecNadSegment m_NadWarehouse;
        private readonly CusdecNadSegment m_NadSupervisingOffice;

        private readonly CusdecTodTransportChargeMethodOfPaymentSegment m_TodTransportChargeMethodOfPayment;

        private readonly CusdecDmsTradersReferenceSegment m_DmsTradersOwnReference;
        private readonly CusdecIcrItemSegment m_CstItem;

        private readonly CusdecCntTotalPackagesSegment m_CntTotalPackages;
        #endregion

        #region ICusdec04AMessage Properties
        /// <summary>
        /// As per SPIRE ICD 1.36 MessageSubType must be the value of C002.E1001
        /// </summary>
        public override string MessageSubType
        {
            get { return m_BgmBeginningOfMessage.MessageCode; }
        }
        /// <summary>
        /// BGM Segment - Beginning of Message
        /// </summary>
        public CusdecBgmSegment BgmBeginningOfMessage
        {
            get { return m_BgmBeginningOfMessage; }
        }
        /// <summary>
        /// CST Segment - Customs Type
        /// </summary>
        public CusdecCstCustomsTypeSegment CstCustomsType
        {
            get { return m_CstCustomsType; }
        }
        /// <summary>
        /// LOC Segment - European Union Locations
        /// Qualifier 60. Location of goods when presented at EU frontier.
        /// </summary>
        public CusdecLocEuLocationSegment LocEuArrivalLocation
        {
            get { return m_LocEuArrivalLocation; }
        }
        /// <summary>
        /// LOC Segment - Loading and Unloading Locations
        /// Qualifier 9. Actual place at which a major conveyance will 
        /// load goods. E.g. The last port of loading prior to the 
        /// goods crossing the EU external frontier.
        /// </summary>
        public CusdecLocLoadingUnloadingSegment LocPlaceOfLoading
        {
            get { return m_LocPlaceOfLoading; }
        }
        /// <summary>
        /// LOC Segment - Loading and Unloading Locations
        /// Qualifier 11. Actual place at which a major conveyance will 
        /// unload goods. E.g. First port of discharge after the goods 
        /// have crossed the external EU frontier.
        /// </summary>
        public CusdecLocLoadingUnloadingSegment LocPlaceOfUnloading
        {
            get { return m_LocPlaceOfUnloading; }
        }
        /// <summary>
        /// LOC Segment - Goods Locations
        /// Qualifier 14. Where the goods are located.
        /// </summary>
        public CusdecLocLocationSegment LocGoodsLocation
        {
            get { return m_LocGoodsLocation; }
        }
        /// <summary>
        /// DTM Segment - Date/Time/Period
        /// Qualifier 132. Date of arrival at office of entry (or assumed racpeipt date for simplified procedures).
        /// Segment is optional for MessageSubType V024 and mandatory otherwise.
        /// </summary>
        public DtmDateTimeSegment DtmIntendedDateOfArrival
        {
            get { return m_DtmIntendedArrivalDateTime; }
        }
        public DtmDateSegment DtmEntryDateTime
        {
            get { return m_DtmEntryDateTime; }
        }
        /// <summary>
        /// RFF Segment - Header level references
        /// Container on which all other RFF segments at Header level will be created. 
        /// </summary>
        public CusdecRffHeaderReferencesSegments RffReferences
        {
            get { return m_RffHeaderReferences; }
        }
        /// <summary>
        /// RFF Segment - Deferment Account Reference
        /// </summary>
        public CusdecRffDefermentSegment RffFirstDeferment
        {
            get { return m_RffFirstDeferment; }
        }
        /// <summary>
        /// RFF Segment - Deferment Account Reference
        /// </summary>
        public CusdecRffDefermentSegment RffSecondDeferment
        {
            get { return m_RffSecondDeferment; }
        }

        /// <summary>
        /// TDT Segment - Voyage and Carrier details at arrival
        /// Containser for up to 5 TDT+BBC+FII segment combinations
        /// </summary>
        public CusdecTdtTransportDetailsSegments TdtTransportDetails
        {
            get { return m_TdtTransportDetails; }
        }
        /// <summary>
        /// NAD Segment - Consignor Identification
        /// Qualifier CZ. As per SPIRE ICD - dummy segment only. 
        /// Deferment holders are allowed 9 spaces regardless of the length of their Eori but are required to use the 
        /// NAD segment to specify the additional characters.
        /// </summary>
        public CusdecNadSegment NadConsignor
        {
            get { return m_NadConsignor; }
        }
        /// <summary>
        /// NAD Segment - Consignee Identification
        /// Qualifier CN. As per SPIRE ICD - dummy segment only. 
        /// Deferment holders are allowed 9 spaces regardless of the length of their Eori but are required to use the 
        /// NAD segment to specify the additional characters.
        /// </summary>
        public CusdecNadSegment NadConsignee
        {
            get { return m_NadConsignee; }
        }
        /// <summary>
        /// NAD Segment - Declarant Identification
        /// </summary>
        public CusdecNadSegment NadDeclarant
        {
            get { return m_NadDeclarant; }
        }
        /// <summary>
        /// NAD Segment - Notify Party Identification
        /// </summary>
        public CusdecNadSegment NadNotifyParty
        {
            get { return m_NadNotifyParty; }
        }
        /// <summary>
        /// NAD Segment - Warehouse Identification
        /// </summary>
        public CusdecNadSegment NadWarehouse
        {
            get { return m_NadWarehouse; }
        }
        /// <summary>
        /// NAD Segment - Supervising Office Identification
        /// </summary>
        public CusdecNadSegment NadSupervisingOffice
        {
            get { return m_NadSupervisingOffice; }
        }
        /// <summary>
        /// TOD Segment - Terms Of Delivery
        /// </summary>
        public CusdecTodTransportChargeMethodOfPaymentSegment TodTransportCostMethodOfPayment
        {
            get { return m_TodTransportChargeMethodOfPayment; }
        }
        /// <summary>
        /// DMS Segment - Declarant's Reference
        /// </summary>
        public CusdecDmsTradersReferenceSegment DmsTradersOwnReference
        {
            get { return m_DmsTradersOwnReference; }
        }
        /// <summary>
        /// CST Segment - Item Customs Type 
        /// </summary>
        public CusdecIcrItemSegment CstItem
        {
            get { return m_CstItem; }
        }
        /// <summary>
        /// CNT Segment - Total packages
        /// </summary> 
        public CusdecCntTotalPackagesSegment CntTotalPackages
        {
            get { return m_CntTotalPackages; }
        }
        #endregion

        #region IUkctrlReferencesMessage Members
        /// <summary>
        /// Declaration Ucr
        /// </summary>
        public string DeclarationUcr
        {
            get { return RffReferences.DeclarationUcr; }
        }
        /// <summary>
        /// Declaration Ucr Part Number.
        /// Used to uniquely identify the same Ucr over all the declarations of the shipment. 
        /// </summary>
        public string DeclarationUcrPartNumber
        {
            get { return RffReferences.DeclarationUcrPartNumber; }
        }
        #endregion

        /// <summary>
        /// Custom message description for ICR message for import/export model.
        /// </summary>
        public string MessageDescription
        {
            get { return Resources.CusdecIcrMessageDescription; }
        }

        /// <summary>
        /// Constructor with character set for segments to determine escape character
        /// </summary>
        /// <param name="characterSet"></param>
        public CusdecIcrMessage(IEdiCharacterSet characterSet) : base(characterSet)
        {
            m_BgmBeginningOfMessage = new CusdecBgmSegment(CharacterSet, "ICR");
            m_CstCustomsType = new CusdecCstCustomsTypeSegment(CharacterSet);

            m_LocEuArrivalLocation = new CusdecLocEuLocationSegment(CharacterSet, "60");
            m_LocPlaceOfLoading = new CusdecLocLoadingUnloadingSegment(CharacterSet, "9");
            m_LocPlaceOfUnloading = new CusdecLocLoadingUnloadingSegment(CharacterSet, "11");
            m_LocGoodsLocation = new CusdecLocLocationSegment(CharacterSet, "14");

            m_DtmIntendedArrivalDateTime = new DtmDateTimeSegment(CharacterSet, "132", "203");
            m_DtmEntryDateTime = new DtmDateSegment(CharacterSet, "7", "102");

            m_RffHeaderReferences = new CusdecRffHeaderReferencesSegments(CharacterSet);
            m_RffFirstDeferment = new CusdecRffDefermentSegment(CharacterSet, "ABI");
            m_RffSecondDeferment = new CusdecRffDefermentSegment(CharacterSet, "DA");

            m_TdtTransportDetails = new CusdecTdtTransportDetailsSegments(CharacterSet);

            m_NadConsignor = new CusdecNadSegment(CharacterSet, "CZ");
            m_NadConsignee = new CusdecNadSegment(CharacterSet, "CN");
            m_NadDeclarant = new CusdecNadSegment(CharacterSet, "DT");
            m_NadNotifyParty = new CusdecNadSegment(CharacterSet, "NI");
            m_NadWarehouse = new CusdecNadSegment(CharacterSet, "WH");
            m_NadSupervisingOffice = new CusdecNadSegment(CharacterSet, "CM");

            m_TodTransportChargeMethodOfPayment = new CusdecTodTransportChargeMethodOfPaymentSegment(CharacterSet);

            m_DmsTradersOwnReference = new CusdecDmsTradersReferenceSegment(CharacterSet);
            m_CstItem = new CusdecIcrItemSegment(CharacterSet);

            m_CntTotalPackages = new CusdecCntTotalPackagesSegment(CharacterSet);

            MaximumNumberProcessingInstructions = 1;
        }

        #region ICusdec03AMessaage Methods
        protected override string BuildMessageContent()
        {
            AssociationAssignedCode = DetermineAssociationAssignedCode();

            var messageContent = new StringBuilder();
            m_BgmBeginningOfMessage.MessageFunction = DetermineMessageFunction();

            messageContent.Append(m_BgmBeginningOfMessage.BuildSegment());

            BuildHeader(messageContent);
            BuildItem(messageContent);

            BuildUnsSegment(messageContent, "S");
            messageContent.Append(m_CntTotalPackages.BuildSegment());

            return RemoveInvalidCharactersFromMessage(messageContent.ToString());
        }
        #endregion

        #region Header Segment Builders
        private void BuildHeader(StringBuilder message)
        {
            message.Append(m_CstCustomsType.BuildSegment());
            BuildLocSegments(message);
            BuildDtmSegments(message);
            BuildGeiSegments(message);
            BuildFtxSegments(message);
            BuildRffSegments(message);
            BuildTdtSegment(message);
            BuildDocSegments(message);
            BuildNadSegments(message);
            BuildTodSegment(message);
            BuildUnsSegment(message, "D");
            BuildDmsSegment(message); 
        }

        private void BuildLocSegments(StringBuilder message)
        {
            message.Append(m_LocGoodsLocation.BuildSegment());
            message.Append(m_LocEuArrivalLocation.BuildSegment());
            message.Append(m_LocPlaceOfLoading.BuildSegment());
            message.Append(m_LocPlaceOfUnloading.BuildSegment());

            foreach (CusdecLocCountrySegment countrySegment in LocRouteCountries)
            {
                message.Append(countrySegment.BuildSegment());
            }
        }
        private void BuildDtmSegments(StringBuilder message)
        {
            message.Append(m_DtmEntryDateTime.BuildSegment());
            message.Append(m_DtmIntendedArrivalDateTime.BuildSegment());
        }
        private void BuildGeiSegments(StringBuilder message)
        {
            foreach (CusdecGeiProcessingInstructionSegment geiSegment in GeiProcessingInstructions)
            {
                message.Append(geiSegment.BuildSegment());
            }
        }
        private void BuildFtxSegments(StringBuilder message)
        {
            foreach (CusdecFtxAiStatementSegment ftxSegment in FtxHeaderAiStatements)
            {
                message.Append(ftxSegment.BuildSegment());
            }

            message.Append(BuildFtxReasonForAmendment());
        }
        private void BuildRffSegments(StringBuilder message)
        {
            message.Append(m_RffHeaderReferences.BuildSegment());
            message.Append(m_RffFirstDeferment.BuildSegment());
            message.Append(m_RffSecondDeferment.BuildSegment());
        }

        private void BuildTdtSegment(StringBuilder message)
        {
            message.Append(m_TdtTransportDetails.BuildSegment());
        }
        private void BuildDocSegments(StringBuilder message)
        {
            foreach (CusdecDocDocumentSegment docSegments in DocHeaderDocuments)
            {
                message.Append(docSegments.BuildSegment());
            }
        }
        private void BuildNadSegments(StringBuilder message)
        {
            message.Append(m_NadConsignee.BuildSegment());
            message.Append(m_NadConsignor.BuildSegment());
            message.Append(m_NadDeclarant.BuildSegment());
            message.Append(m_NadWarehouse.BuildSegment());
            message.Append(m_NadSupervisingOffice.BuildSegment());
            message.Append(m_NadNotifyParty.BuildSegment());
        }
        private void BuildTodSegment(StringBuilder message)
        {
            message.Append(m_TodTransportChargeMethodOfPayment.BuildSegment());
        }
        private void BuildDmsSegment(StringBuilder message)
        {
            message.Append(m_DmsTradersOwnReference.BuildSegment());
        }
        #endregion

        #region Item Segment Builders
        private void BuildItem(StringBuilder message)
        {
            BuildCstSegment(message);
            BuildItemFtxSegments(message);
            BuildMeaMeasurementSegment(message);
            BuildItemPacSegments(message);
            BuildItemRffSegments(message);
            BuildItemDocSegments(message);
            BuildItemTaxSegments(message);
        }

        private void BuildMeaMeasurementSegment(StringBuilder message)
        {
            message.Append(m_CstItem.MeaMeasurements.BuildSegment());
        }
        private void BuildCstSegment(StringBuilder message)
        {
            message.Append(m_CstItem.BuildSegment());
        }
        private void BuildItemFtxSegments(StringBuilder message)
        {
            foreach (CusdecFtxAiStatementSegment ftxSegment in m_CstItem.FtxAiStatements)
            {
                message.Append(ftxSegment.BuildSegment());
            }
        }
        private void BuildItemPacSegments(StringBuilder message)
        {
            foreach (CusdecPacPackagesSegment pacSegment in m_CstItem.PacPackages)
            {
                message.Append(pacSegment.BuildSegment());
            }
        }
        private void BuildItemRffSegments(StringBuilder message)
        {
            message.Append(m_CstItem.RffGoodsDescription.BuildSegment());
            
            foreach (CusdecRffContainerNumberSegment rffSegment in m_CstItem.RffContainerNumbers)
            {
                message.Append(rffSegment.BuildSegment());
            }

            message.Append(m_CstItem.RffDangerousGoodsCode.BuildSegment());
        }
        private void BuildItemDocSegments(StringBuilder message)
        {
            foreach (CusdecDocPreviousDocumentSegment docSegment in m_CstItem.DocPreviousDocuments)
            {
                message.Append(docSegment.BuildSegment());
            }
            foreach (CusdecDocDocumentSegment docSegment in m_CstItem.DocItemDocuments)
            {
                message.Append(docSegment.BuildSegment());
            }
        }
        private void BuildItemTaxSegments(StringBuilder message)
        {
            foreach (CusdecTaxTaxlineSegment taxSegment in m_CstItem.TaxTaxLines)
            {
                message.Append(taxSegment.BuildSegment());
            }
        }
        #endregion
        /// <summary>
        /// Association assigned code, depending on whether a reason for amendment is given.
        /// </summary>
        private string DetermineAssociationAssignedCode()
        {
            if (FtxReasonsForAmendment.Any() && !string.IsNullOrEmpty(FtxReasonsForAmendment[0].FreeText))
            {
                return "109709";
            }

            return "109708";
        }

        /// <summary>
        /// UNS Segment - Separator
        /// </summary>
        private void BuildUnsSegment(StringBuilder message, string qualifier)
        {
            // Create a UNS segment using supplied qualifier to indicate section of message 
            var unsSegment = new UnsSegment(CharacterSet, qualifier);
            message.Append(unsSegment.BuildSegment());
        }
    }
}
