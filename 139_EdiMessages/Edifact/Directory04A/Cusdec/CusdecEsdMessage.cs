using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// CusdecEsdMessage is a class that represents an Edifact CusdecEsd message.
    /// </summary>
    [Serializable]
    public class CusdecEsdMessage : CusdecMessageBase, ICusdec04AMessage, IUkctrlReferencesMessage
    {
        private readonly CusdecBgmSegment m_BgmBeginningOfMessage;
        private readonly CusdecCstCustomsTypeSegment m_CstCustomsType;
        private readonly CusdecLocCountrySegment m_LocDestination;
        private readonly CusdecLocCountrySegment m_LocDispatch;
        private readonly CusdecLocLocationSegment m_LocGoodsLocation;
        private readonly CusdecLocEuLocationSegment m_LocOfficeOfExit;
        private readonly DtmDateTimeSegment m_DtmAcceptanceDateTime;
        private readonly DtmDateSegment m_DtmGoodsDepartedDate;
        private readonly CusdecRffDefermentSegment m_RffDefermentDetails;
        private readonly CusdecRffHeaderReferencesSegments m_RffHeaderReferences;
        private readonly CusdecTdtTransportDetailsSegments m_TdtTransportDetails;
        private readonly CusdecNadSegment m_NadConsignee;
        private readonly CusdecNadSegment m_NadConsignor;
        private readonly CusdecNadSegment m_NadDeclarant;
        private readonly CusdecNadSegment m_NadWarehouse;
        private readonly CusdecNadSegment m_NadSupervisingOffice;
        private readonly CusdecNadTurnSegment m_NadRegisteredConsignorTurn;
        private readonly CusdecDmsTradersReferenceSegment m_DmsTradersReference;
        private readonly Collection<CusdecEsdItemSegment> m_CstItems;
        private readonly CusdecCntTotalPackagesSegment m_CntTotalPackages;
        private readonly CusdecMoaCurrencySegment m_MoaInvoiceCurrency;

        /// <summary>
        /// Gets the Message Sub Type.
        /// </summary>
        public override string MessageSubType
        {
            get { return m_BgmBeginningOfMessage.MessageCode; }
        }

        /// <summary>
        /// Gets the Beginning of Message (BGM) segment.
        /// </summary>
        public CusdecBgmSegment BgmBeginningOfMessage
        {
            get { return m_BgmBeginningOfMessage; }
        }

        /// <summary>
        /// Gets the Customs Type (CST) segment.
        /// </summary>
        public CusdecCstCustomsTypeSegment CstCustomsType
        {
            get { return m_CstCustomsType; }
        }

        /// <summary>
        /// Gets The Destination (Loc) segment.
        /// </summary>
        public CusdecLocCountrySegment LocDestination
        {
            get { return m_LocDestination; }
        }

        /// <summary>
        /// Gets The Dispatch (Loc) segment.
        /// </summary>
        public CusdecLocCountrySegment LocDispatch
        {
            get { return m_LocDispatch; }
        }

        /// <summary>
        /// Gets The Goods Location (Loc) segment.
        /// </summary>
        public CusdecLocLocationSegment LocGoodsLocation
        {
            get { return m_LocGoodsLocation; }
        }

        /// <summary>
        /// Gets The Office of Exit (Loc) segment.
        /// </summary>
        public CusdecLocEuLocationSegment LocOfficeOfExit
        {
            get { return m_LocOfficeOfExit; }
        }

        /// <summary>
        /// Gets The Acceptance Date/Time (Dtm) segment.
        /// </summary>
        public DtmDateTimeSegment DtmAcceptanceDateTime
        {
            get { return m_DtmAcceptanceDateTime; }
        }

        /// <summary>
        /// Gets the Goods Departed Date (Dtm) segment.
        /// </summary>
        public DtmDateSegment DtmGoodsDepartedDate
        {
            get { return m_DtmGoodsDepartedDate; }
        }

        /// <summary>
        /// Gets the Deferment (Rff) segment.
        /// </summary>
        public CusdecRffDefermentSegment RffDefermentDetails
        {
            get { return m_RffDefermentDetails; }
        }

        /// <summary>
        /// Gets the Header Reference (Rff) segment.
        /// </summary>
        public CusdecRffHeaderReferencesSegments RffReferences
        {
            get { return m_RffHeaderReferences; }
        }

        /// <summary>
        /// Gets the Transport Details (Tdt) segment.
        /// </summary>
        public CusdecTdtTransportDetailsSegments TdtTransportDetails
        {
            get { return m_TdtTransportDetails; }
        }

        /// <summary>
        /// Gets the Consignee (Nad) segment.
        /// </summary>
        public CusdecNadSegment NadConsignee
        {
            get { return m_NadConsignee; }
        }

        /// <summary>
        /// Gets the Consignor (Nad) segment.
        /// </summary>
        public CusdecNadSegment NadConsignor
        {
            get { return m_NadConsignor; }
        }

        /// <summary>
        /// Gets the Declarant (Nad) segment.
        /// </summary>
        public CusdecNadSegment NadDeclarant
        {
            get { return m_NadDeclarant; }
        }

        /// <summary>
        /// Gets the Warehouse (Nad) segment.
        /// </summary>
        public CusdecNadSegment NadWarehouse
        {
            get { return m_NadWarehouse; }
        }

        /// <summary>
        /// Gets the Supervising Office (Nad) segment.
        /// </summary>
        public CusdecNadSegment NadSupervisingOffice
        {
            get { return m_NadSupervisingOffice; }
        }

        /// <summary>
        /// Gets the Consignor Turn (Nad) segment.
        /// </summary>
        public CusdecNadTurnSegment NadRegisteredConsignorTurn
        {
            get { return m_NadRegisteredConsignorTurn; }
        }

        /// <summary>
        /// Gets the Traders Reference (DMS).
        /// </summary>
        public CusdecDmsTradersReferenceSegment DmsTradersReference
        {
            get { return m_DmsTradersReference; }
        }

        /// <summary>
        /// Gets the Currency (Moa) segment.
        /// </summary>
        public CusdecMoaCurrencySegment MoaInvoiceCurrency
        {
            get { return m_MoaInvoiceCurrency; }
        }

        /// <summary>
        /// Gets the items.
        /// </summary>
        public ReadOnlyCollection<CusdecEsdItemSegment> CstItems
        {
            get { return new ReadOnlyCollection<CusdecEsdItemSegment>(m_CstItems); }
        }

        /// <summary>
        /// Gets the Total Packages (Cnt) segment.
        /// </summary>
        public CusdecCntTotalPackagesSegment CntTotalPackages
        {
            get { return m_CntTotalPackages; }
        }

        #region IUkCtrlReferenceMessage Members

        /// <summary>
        /// Gets the Declaration Ucr.
        /// </summary>
        public string DeclarationUcr
        {
            get { return RffReferences.DeclarationUcr; }
        }

        /// <summary>
        /// Gets the Declaration Ucr Part Number.
        /// </summary>
        public string DeclarationUcrPartNumber
        {
            get { return RffReferences.DeclarationUcrPartNumber; }
        }

        #endregion

        /// <summary>
        /// Gets the message description.
        /// </summary>
        public string MessageDescription
        {
            get { return Resources.CusdecEsdMessageDescription; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CusdecEsdMessage"/> class.
        /// </summary>
        /// <param name="characterSet">Character set of the EDI message.</param>
        public CusdecEsdMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new CusdecBgmSegment(characterSet, "ESD");
            m_CstCustomsType = new CusdecCstCustomsTypeSegment(characterSet);
            m_LocDestination = new CusdecLocCountrySegment(characterSet, "36");
            m_LocDispatch = new CusdecLocCountrySegment(characterSet, "35");
            m_LocGoodsLocation = new CusdecLocLocationSegment(characterSet, "14");
            m_LocOfficeOfExit = new CusdecLocEuLocationSegment(CharacterSet, "115");
            m_DtmAcceptanceDateTime = new DtmDateTimeSegment(characterSet, "148", "203"); // 203 = CCYYMMDDHHMM
            m_DtmGoodsDepartedDate = new DtmDateSegment(characterSet, "189", "102"); // 102 = CCYYMMDD
            m_RffDefermentDetails = new CusdecRffDefermentSegment(characterSet, "ABI");
            m_RffHeaderReferences = new CusdecRffHeaderReferencesSegments(characterSet);
            m_TdtTransportDetails = new CusdecTdtTransportDetailsSegments(characterSet);
            m_NadConsignee = new CusdecNadSegment(characterSet, "CN");
            m_NadConsignor = new CusdecNadSegment(characterSet, "CZ");
            m_NadDeclarant = new CusdecNadSegment(characterSet, "DT");
            m_NadWarehouse = new CusdecNadSegment(characterSet, "WH");
            m_NadSupervisingOffice = new CusdecNadSegment(characterSet, "CM");
            m_NadRegisteredConsignorTurn = new CusdecNadTurnSegment(characterSet, "LD", "109"); // Consignor registered
            m_DmsTradersReference = new CusdecDmsTradersReferenceSegment(characterSet);
            m_MoaInvoiceCurrency = new CusdecMoaCurrencySegment(characterSet, "39");
            m_CstItems = new Collection<CusdecEsdItemSegment>();
            m_CntTotalPackages = new CusdecCntTotalPackagesSegment(characterSet);
            MaximumNumberProcessingInstructions = 5;
        }

        /// <summary>
        /// Builds the edifact message content, this excludes the cusdec header and footer
        /// segments that contain the version and the message reference
        /// </summary>
        /// <returns>Returns a string containing the edifact message.</returns>
        protected override string BuildMessageContent()
        {
            AssociationAssignedCode = DetermineAssociationAssignedCode();

            var message = new StringBuilder();

            // Header segments
            m_BgmBeginningOfMessage.MessageFunction = DetermineMessageFunction();
            BuildHeaderSegments(message);

            // Item segments.
            BuildItemSegments(message);

            // Summary segments.
            BuildMandatoryUnsSegment(message, "S");
            BuildCntSegment(message);

            // Clean up any invalid characters.
            return RemoveInvalidCharactersFromMessage(message.ToString());
        }

        /// <summary>
        /// Determines the association assigned code.
        /// </summary>
        /// <returns>Returns a message function assigned by a trade association.</returns>
        private string DetermineAssociationAssignedCode()
        {
            if (FtxReasonsForAmendment.Any() &&
                !string.IsNullOrEmpty(FtxReasonsForAmendment[0].FreeText))
            {
                return "109742";
            }

            return "109741";
        }

        /// <summary>
        /// Builds the message header segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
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
            BuildMandatoryUnsSegment(message, "D");
            BuildDmsSegment(message);
            BuildMoaSegment(message);
        }

        /// <summary>
        /// Builds the Loc Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildLocSegments(StringBuilder message)
        {
            message.Append(m_LocGoodsLocation.BuildSegment());
            message.Append(m_LocDestination.BuildSegment());
            message.Append(m_LocDispatch.BuildSegment());
            message.Append(m_LocOfficeOfExit.BuildSegment());
        }

        /// <summary>
        /// Builds the Dtm Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildDtmSegments(StringBuilder message)
        {
            message.Append(m_DtmAcceptanceDateTime.BuildSegment());
            message.Append(m_DtmGoodsDepartedDate.BuildSegment());
        }

        /// <summary>
        /// Builds the Gei Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildGeiSegments(StringBuilder message)
        {
            foreach (var cusdecGeiProcessingInstructionSegment in GeiProcessingInstructions)
            {
                message.Append(cusdecGeiProcessingInstructionSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Builds the Sel Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildSelSegments(StringBuilder message)
        {
            foreach (var cusdecSelSealsSegment in SelSeals)
            {
                message.Append(cusdecSelSealsSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Builds the Ftx Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildFtxSegments(StringBuilder message)
        {
            foreach (var cusdecFtxAiStatementSegment in FtxHeaderAiStatements)
            {
                message.Append(cusdecFtxAiStatementSegment.BuildSegment());
            }

            message.Append(BuildFtxReasonForAmendment());
        }

        /// <summary>
        /// Builds the Rff Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildRffSegments(StringBuilder message)
        {
            message.Append(m_RffHeaderReferences.BuildSegment());
            message.Append(m_RffDefermentDetails.BuildSegment());
        }

        /// <summary>
        /// Builds the Tdt Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildTdtSegments(StringBuilder message)
        {
            message.Append(m_TdtTransportDetails.BuildSegment());
        }

        /// <summary>
        /// Builds the Doc Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildDocSegments(StringBuilder message)
        {
            foreach (var cusdecDocDocumentSegment in DocHeaderDocuments)
            {
                message.Append(cusdecDocDocumentSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Builds the Nad Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildNadSegments(StringBuilder message)
        {
            message.Append(m_NadConsignor.BuildSegment());
            message.Append(m_NadConsignee.BuildSegment());
            message.Append(m_NadDeclarant.BuildSegment());
            message.Append(m_NadRegisteredConsignorTurn.BuildSegment());
            message.Append(m_NadWarehouse.BuildSegment());
            message.Append(m_NadSupervisingOffice.BuildSegment());
        }

        /// <summary>
        /// Builds the Dms Segment.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildDmsSegment(StringBuilder message)
        {
            message.Append(m_DmsTradersReference.BuildSegment());
        }

        /// <summary>
        /// Builds the Moa Segment.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildMoaSegment(StringBuilder message)
        {
            message.Append(m_MoaInvoiceCurrency.BuildSegment());
        }

        /// <summary>
        /// Builds the Cnt Segment.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildCntSegment(StringBuilder message)
        {
            message.Append(m_CntTotalPackages.BuildSegment());
        }

        /// <summary>
        /// Builds the Item Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        private void BuildItemSegments(StringBuilder message)
        {
            foreach (var itemSegment in m_CstItems)
            {
                BuildItemChildSegments(message, itemSegment);
            }
        }

        /// <summary>
        /// Builds the Item Child Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        /// <param name="item">Item to build.</param>
        private static void BuildItemChildSegments(StringBuilder message, CusdecEsdItemSegment item)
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
            BuildItemGeiSegments(message, item);
            BuildItemTaxSegments(message, item);
        }

        /// <summary>
        /// Builds the Ftx item Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        /// <param name="item">Item to build.</param>
        private static void BuildItemFtxSegments(StringBuilder message, CusdecEsdItemSegment item)
        {
            foreach (var cusdecFtxAiStatementSegment in item.FtxAiStatements)
            {
                message.Append(cusdecFtxAiStatementSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Builds the Loc item Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        /// <param name="item">Item to build.</param>
        private static void BuildItemLocSegments(StringBuilder message, CusdecEsdItemSegment item)
        {
            message.Append(item.LocOriginCountry.BuildSegment());
            message.Append(item.LocDestinationCountry.BuildSegment());
            message.Append(item.LocDispatchCountry.BuildSegment());
        }

        /// <summary>
        /// Builds the Mea item Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        /// <param name="item">Item to build.</param>
        private static void BuildItemMeaSegments(StringBuilder message, CusdecEsdItemSegment item)
        {
            message.Append(item.MeaMeasurements.BuildSegment());
        }

        /// <summary>
        /// Builds the Nad item Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        /// <param name="item">Item to build.</param>
        private static void BuildItemNadSegments(StringBuilder message, CusdecEsdItemSegment item)
        {
            message.Append(item.NadConsignor.BuildSegment());
            message.Append(item.NadConsignee.BuildSegment());
            message.Append(item.NadSupervisingOffice.BuildSegment());
        }

        /// <summary>
        /// Builds the Pac item Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        /// <param name="item">Item to build.</param>
        private static void BuildItemPacSegments(StringBuilder message, CusdecEsdItemSegment item)
        {
            foreach (var cusdecPacPackagesSegment in item.PacPackages)
            {
                message.Append(cusdecPacPackagesSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Builds the Moa item Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        /// <param name="item">Item to build.</param>
        private static void BuildItemMoaSegments(StringBuilder message, CusdecEsdItemSegment item)
        {
            message.Append(item.MoaStatisticalValue.BuildSegment());
        }

        /// <summary>
        /// Builds the Rff item Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        /// <param name="item">Item to build.</param>
        private static void BuildItemRffSegments(StringBuilder message, CusdecEsdItemSegment item)
        {
            foreach (var cusdecRffContainerNumberSegment in item.RffContainerNumbers)
            {
                message.Append(cusdecRffContainerNumberSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Builds the Doc item Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        /// <param name="item">Item to build.</param>
        private static void BuildItemDocSegments(StringBuilder message, CusdecEsdItemSegment item)
        {
            foreach (var cusdecDocPreviousDocumentSegment in item.DocPreviousDocuments)
            {
                message.Append(cusdecDocPreviousDocumentSegment.BuildSegment());
            }

            foreach (var cusdecDocDocumentSegment in item.DocItemDocuments)
            {
                message.Append(cusdecDocDocumentSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Builds the Gei item Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        /// <param name="item">Item to build.</param>
        private static void BuildItemGeiSegments(StringBuilder message, CusdecEsdItemSegment item)
        {
            foreach (var cusdecGeiProcessingInstructionSegment in item.GeiProcessingInstructions)
            {
                message.Append(cusdecGeiProcessingInstructionSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Builds the Tax item Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        /// <param name="item">Item to build.</param>
        private static void BuildItemTaxSegments(StringBuilder message, CusdecEsdItemSegment item)
        {
            foreach (var cusdecTaxTaxlineSegment in item.TaxTaxLines)
            {
                message.Append(cusdecTaxTaxlineSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Builds the Uns summary Segments.
        /// </summary>
        /// <param name="message">Message to build.</param>
        /// <param name="qualifier">Qualifier to build.</param>
        private void BuildMandatoryUnsSegment(StringBuilder message, string qualifier)
        {
            var unsSegment = new UnsSegment(CharacterSet, qualifier);
            message.Append(unsSegment.BuildSegment());
        }

        /// <summary>
        /// Adds an item to the CST segment.
        /// </summary>
        /// <returns>Returns an item segment.</returns>
        public CusdecEsdItemSegment AddItem()
        {
            if (m_CstItems.Count == 99)
            {
                throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CST"));
            }

            var cusdecEsdItemSegment = new CusdecEsdItemSegment(CharacterSet);
            m_CstItems.Add(cusdecEsdItemSegment);
            return cusdecEsdItemSegment;
        }

        /// <summary>
        /// Throw exception, as message does not allow routing country segments.
        /// </summary>
        /// <param name="countryCode">Country code</param>
        /// <returns>Returns a loc segment.</returns>
        public override CusdecLocCountrySegment AddRoutingCountry(string countryCode)
        {
            throw new EdiMessageException("Routing country segments not valid for Cusdec ESD message");
        }
    }
}
