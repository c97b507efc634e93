/*
 * Assembles the EDIFACT text of one customs declaration whose BGM segment is created with message
 * code "ELP". The constructor creates every header segment object once, each with the shared
 * character set and a fixed qualifier string. Callers fill those segments through the properties
 * and add goods items through AddItem. BuildMessageContent then serializes everything in a fixed
 * order: header segments, a UNS "D" separator, DMS, each item with its child segments, a UNS "S"
 * separator and CNT. Several header groups come from collections held by CusdecMessageBase: route
 * countries, GEI, SEL, FTX and DOC. The whole text then passes through
 * RemoveInvalidCharactersFromMessage.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    [Serializable]
    public class CusdecElpMessage : CusdecMessageBase, ICusdec04AMessage, IUkctrlReferencesMessage
    {
        #region Fields

        /// <summary>
        /// Its MessageCode backs MessageSubType. Its MessageFunction is overwritten on every build,
        /// so a value set on it by a caller does not survive BuildMessageContent.
        /// </summary>
        readonly CusdecBgmSegment m_BgmBeginningOfMessage;

        readonly CusdecCstCustomsTypeSegment m_CstCustomsType;
        /// <summary>
        /// The field order here does not decide output order; BuildLocSegments writes loading,
        /// goods location, destination, dispatch, route countries, then office of exit.
        /// </summary>
        readonly CusdecLocLoadingUnloadingSegment m_LocPlaceOfLoading;
        readonly CusdecLocLocationSegment m_LocGoodsLocation;
        readonly CusdecLocCountrySegment m_LocDestination;
        readonly CusdecLocCountrySegment m_LocDispatch;
        readonly CusdecLocEuLocationSegment m_LocOfficeOfExit;

        /// <summary>
        /// The two DTM segments differ only in their first constructor argument and share "203" as
        /// the second. BuildDtmSegments writes arrival first, then departure.
        /// </summary>
        readonly DtmDateTimeSegment m_DtmGoodsArrivalInlandPremisesDateTime;
        readonly DtmDateTimeSegment m_DtmGoodsDepartedInlandPremisesDateTime;

        readonly CusdecRffHeaderReferencesSegments m_RffHeaderReferences;
        readonly CusdecTdtTransportDetailsSegments m_TdtTransportDetails;
        readonly CusdecNadSegment m_NadConsignor;
        readonly CusdecNadSegment m_NadConsignee;
        readonly CusdecNadSegment m_NadDeclarant;
        readonly CusdecNadTurnSegment m_NadRegisteredConsignorTurn;
        readonly CusdecNadSegment m_NadNotifyParty;
        readonly CusdecNadSegment m_NadRepresentative;
        readonly CusdecNadSegment m_NadWarehouse;
        readonly CusdecNadSegment m_NadSupervisingOffice;
        readonly CusdecTodTransportChargeMethodOfPaymentSegment m_TodTransportChargeMethodOfPayment;
        readonly CusdecDmsTradersReferenceSegment m_DmsTradersReference;

        /// <summary>
        /// Goods items are kept in creation order, which is also their output order. The only way
        /// in is AddItem, which stops at 99 entries.
        /// </summary>
        readonly Collection<CusdecPreShipmentItemSegment> m_CstItems;
        readonly CusdecCntTotalPackagesSegment m_CntTotalPackages;

        #endregion

        #region Public Properties

        /// <summary>
        /// Reads the BGM segment's MessageCode, which the constructor seeded by passing "ELP".
        /// </summary>
        public override string MessageSubType { get { return m_BgmBeginningOfMessage.MessageCode; } }

        public CusdecBgmSegment BgmBeginningOfMessage { get { return m_BgmBeginningOfMessage; } }
        public CusdecCstCustomsTypeSegment CstCustomsType { get { return m_CstCustomsType; } }
        public CusdecLocLoadingUnloadingSegment LocPlaceOfLoading { get { return m_LocPlaceOfLoading; } }
        public CusdecLocCountrySegment LocDestination { get { return m_LocDestination; } }
        public CusdecLocCountrySegment LocDispatch { get { return m_LocDispatch; } }
        public CusdecLocLocationSegment LocGoodsLocation { get { return m_LocGoodsLocation; } }
        public CusdecLocEuLocationSegment LocOfficeOfExit { get { return m_LocOfficeOfExit; } }
        public DtmDateTimeSegment DtmGoodsArrivalInlandPremisesDateTime { get { return m_DtmGoodsArrivalInlandPremisesDateTime; } }
        public DtmDateTimeSegment DtmGoodsDepartedInlandPremisesDateTime { get { return m_DtmGoodsDepartedInlandPremisesDateTime; } }

        public CusdecRffHeaderReferencesSegments RffReferences { get { return m_RffHeaderReferences; } }
        public CusdecTdtTransportDetailsSegments TdtTransportDetails { get { return m_TdtTransportDetails; } }
        public CusdecNadSegment NadConsignee { get { return m_NadConsignee; } }
        public CusdecNadSegment NadConsignor { get { return m_NadConsignor; } }
        public CusdecNadSegment NadDeclarant { get { return m_NadDeclarant; } }
        public CusdecNadSegment NadWarehouse { get { return m_NadWarehouse; } }
        public CusdecNadSegment NadSupervisingOffice { get { return m_NadSupervisingOffice; } }
        public CusdecNadSegment NadNotifyParty { get { return m_NadNotifyParty; } }
        public CusdecNadSegment NadRepresentative { get { return m_NadRepresentative; } }
        public CusdecNadTurnSegment NadRegisteredConsignorTurn { get { return m_NadRegisteredConsignorTurn; } }
        public CusdecTodTransportChargeMethodOfPaymentSegment TodTransportChargeMethodOfPayment { get { return m_TodTransportChargeMethodOfPayment; } }
        public CusdecDmsTradersReferenceSegment DmsTradersReference { get { return m_DmsTradersReference; } }
        /// <summary>
        /// Each call returns a new read-only view over the live list rather than a copy, so items
        /// added later still show through. Callers cannot add or remove through it, which keeps the
        /// 99-item cap in AddItem the only way to grow the list.
        /// </summary>
        public ReadOnlyCollection<CusdecPreShipmentItemSegment> CstItems { get { return new ReadOnlyCollection<CusdecPreShipmentItemSegment>(m_CstItems); } }
        public CusdecCntTotalPackagesSegment CntTotalPackages { get { return m_CntTotalPackages; } }

        /// <summary>
        /// Both UCR values are read straight from the RFF header references group, so they change
        /// whenever that group does.
        /// </summary>
        public string DeclarationUcr { get { return RffReferences.DeclarationUcr; } }
        public string DeclarationUcrPartNumber { get { return RffReferences.DeclarationUcrPartNumber; } }

        public string MessageDescription { get { return Properties.Resources.CusdecElpMessageDescription; } }

        #endregion

        #region Ctors

        /// <summary>
        /// Every segment receives the same character set so that all of them serialize
        /// consistently. Qualifier and code strings are fixed here and cannot be changed later,
        /// because the fields are readonly.
        /// </summary>
        public CusdecElpMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new CusdecBgmSegment(characterSet, "ELP");

            m_CstCustomsType = new CusdecCstCustomsTypeSegment(characterSet);
            m_LocPlaceOfLoading = new CusdecLocLoadingUnloadingSegment(characterSet, "9");
            m_LocDestination = new CusdecLocCountrySegment(characterSet, "36");
            m_LocDispatch = new CusdecLocCountrySegment(characterSet, "35");
            m_LocGoodsLocation = new CusdecLocLocationSegment(characterSet, "14");
            m_LocOfficeOfExit = new CusdecLocEuLocationSegment(CharacterSet, "115");
            m_DtmGoodsArrivalInlandPremisesDateTime = new DtmDateTimeSegment(characterSet, "44", "203");
            m_DtmGoodsDepartedInlandPremisesDateTime = new DtmDateTimeSegment(characterSet, "136", "203");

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

            // Starts empty; a message built with no items still gets both UNS separators and the
            // CNT segment.
            m_CstItems = new Collection<CusdecPreShipmentItemSegment>();
            m_CntTotalPackages = new CusdecCntTotalPackagesSegment(characterSet);

            // Sets the inherited MaximumNumberProcessingInstructions to 5 for this message type.
            MaximumNumberProcessingInstructions = 5;
        }

        #endregion

        #region Private/Protected/Overriden

        /// <summary>
        /// Order matters. The association code and the BGM function are assigned before any text is
        /// produced, so the BGM segment written by BuildHeaderSegments reflects the current state.
        /// Items follow the header and precede the UNS "S" and CNT summary.
        /// </summary>
        protected override string BuildMessageContent()
        {
            // Recomputed on every build from the current amendment reasons, so adding or clearing
            // a reason between builds switches the code.
            AssociationAssignedCode = DetermineAssociationAssignedCode();

            var message = new StringBuilder();

            // Must run before BuildHeaderSegments appends the BGM segment; otherwise the previous
            // function value would be written.
            m_BgmBeginningOfMessage.MessageFunction = DetermineMessageFunction();

            BuildHeaderSegments(message);
            BuildItemSegments(message);
            // Under EDIFACT syntax, UNS with "S" separates the detail section from the summary, so
            // CNT has to be appended after it.
            BuildMandatoryUnsSegment(message, "S");
            message.Append(m_CntTotalPackages.BuildSegment());

            // Cleans the complete text in one pass after every segment has been appended, rather
            // than cleaning segment by segment.
            return RemoveInvalidCharactersFromMessage(message.ToString());
        }

        /// <summary>
        /// Any() is checked first so that indexing [0] cannot throw on an empty list. Only the
        /// first reason's FreeText counts. For example, a first reason with text "late" gives
        /// "109735"; an empty list, or a first reason with null or "" text, gives "109734".
        /// </summary>
        private string DetermineAssociationAssignedCode()
        {
            return FtxReasonsForAmendment.Any() && !String.IsNullOrEmpty(FtxReasonsForAmendment[0].FreeText) ? "109735" : "109734";
        }

        /// <summary>
        /// This sequence is the header segment order of the message. UNS "D" closes the header
        /// section, so the DMS segment appended after it, and then the items, fall in the detail
        /// section.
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
        }

        /// <summary>
        /// Route countries come from the base LocRouteCountries collection and sit between dispatch
        /// and office of exit; an empty collection adds nothing.
        /// </summary>
        private void BuildLocSegments(StringBuilder message)
        {
            message.Append(m_LocPlaceOfLoading.BuildSegment());
            message.Append(m_LocGoodsLocation.BuildSegment());
            message.Append(m_LocDestination.BuildSegment());
            message.Append(m_LocDispatch.BuildSegment());
            foreach (var routeSegment in LocRouteCountries)
            {
                message.Append(routeSegment.BuildSegment());
            }
            message.Append(m_LocOfficeOfExit.BuildSegment());
        }

        private void BuildDtmSegments(StringBuilder message)
        {
            message.Append(m_DtmGoodsArrivalInlandPremisesDateTime.BuildSegment());
            message.Append(m_DtmGoodsDepartedInlandPremisesDateTime.BuildSegment());
        }

        private void BuildGeiSegments(StringBuilder message)
        {
            foreach (var processingInstructionSegment in GeiProcessingInstructions)
            {
                message.Append(processingInstructionSegment.BuildSegment());
            }
        }

        private void BuildSelSegments(StringBuilder message)
        {
            foreach (var sealsSegment in SelSeals)
            {
                message.Append(sealsSegment.BuildSegment());
            }
        }

        private void BuildFtxSegments(StringBuilder message)
        {
            foreach (var aiStatementSegment in FtxHeaderAiStatements)
            {
                message.Append(aiStatementSegment.BuildSegment());
            }

            // The amendment reason text follows all AI statements. The same FtxReasonsForAmendment
            // collection also decides the association code.
            message.Append(BuildFtxReasonForAmendment());
        }

        private void BuildRffSegments(StringBuilder message)
        {
            message.Append(m_RffHeaderReferences.BuildSegment());
        }

        private void BuildTdtSegments(StringBuilder message)
        {
            message.Append(m_TdtTransportDetails.BuildSegment());
        }

        private void BuildDocSegments(StringBuilder message)
        {
            foreach (var docSegment in DocHeaderDocuments)
            {
                message.Append(docSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Written in this fixed order (consignor first, supervising office last), which differs
        /// from the field and property declaration order.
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

        /// <summary>
        /// Each item is written together with all its children before the next item starts, so one
        /// item's segments are never interleaved with another's.
        /// </summary>
        private void BuildItemSegments(StringBuilder message)
        {
            foreach (var item in m_CstItems)
            {
                BuildItemChildSegments(message, item);
            }
        }

        /// <summary>
        /// Static because it uses only the item passed in. The item's own segment comes first, then
        /// FTX, LOC, MEA, NAD, PAC, MOA, RFF, DOC, TOD and GEI, in that order.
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
        }

        /// <summary>
        /// TOD is the only item child tested for null; the single-segment children elsewhere are
        /// built without a check.
        /// </summary>
        private static void BuildItemTodSegment(StringBuilder message, CusdecCstItemSegment item)
        {
            if (item.TodTransportChargeMethodOfPayment != null)
            {
                message.Append(item.TodTransportChargeMethodOfPayment.BuildSegment());
            }
        }

        private static void BuildItemFtxSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (var ftxSegment in item.FtxAiStatements)
            {
                message.Append(ftxSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Destination and dispatch are always written, followed by any number of route countries,
        /// including none.
        /// </summary>
        private static void BuildItemLocSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            message.Append(item.LocDestinationCountry.BuildSegment());
            message.Append(item.LocDispatchCountry.BuildSegment());
            foreach (var routeSegment in item.LocRouteCountries)
            {
                message.Append(routeSegment.BuildSegment());
            }
        }

        private static void BuildItemMeaSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            message.Append(item.MeaMeasurements.BuildSegment());
        }

        private static void BuildItemNadSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            message.Append(item.NadConsignor.BuildSegment());
            message.Append(item.NadConsignee.BuildSegment());
            message.Append(item.NadSupervisingOffice.BuildSegment());
        }

        private static void BuildItemPacSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (var pacSegment in item.PacPackages)
            {
                message.Append(pacSegment.BuildSegment());
            }
        }

        private static void BuildItemMoaSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            message.Append(item.MoaStatisticalValue.BuildSegment());
        }

        /// <summary>
        /// Container number references come first, then the dangerous goods code and the goods
        /// description.
        /// </summary>
        private static void BuildItemRffSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (var rffSegment in item.RffContainerNumbers)
            {
                message.Append(rffSegment.BuildSegment());
            }

            message.Append(item.RffDangerousGoodsCodeSegment.BuildSegment());
            message.Append(item.RffGoodsDescription.BuildSegment());
        }

        /// <summary>
        /// Previous documents are all written before the item's own documents.
        /// </summary>
        private static void BuildItemDocSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (var docSegment in item.DocPreviousDocuments)
            {
                message.Append(docSegment.BuildSegment());
            }

            foreach (var docSegment in item.DocItemDocuments)
            {
                message.Append(docSegment.BuildSegment());
            }
        }

        private static void BuildItemGeiSegments(StringBuilder message, CusdecCstItemSegment item)
        {
            foreach (var geiSegment in item.GeiProcessingInstructions)
            {
                message.Append(geiSegment.BuildSegment());
            }
        }

        /// <summary>
        /// Creates a fresh UNS segment on each call using the message's character set, so the "D"
        /// and "S" separators never share state.
        /// </summary>
        private void BuildMandatoryUnsSegment(StringBuilder message, string qualifier)
        {
            var unsSegment = new UnsSegment(CharacterSet, qualifier);
            message.Append(unsSegment.BuildSegment());
        }

        /// <summary>
        /// Creates an item bound to the message's character set, appends it to the end of the list
        /// and returns it so the caller can fill it in.
        /// </summary>
        public CusdecPreShipmentItemSegment AddItem()
        {
            // With 99 items already present, the 100th call throws and leaves the list unchanged,
            // so a message never holds more than 99 items.
            if (m_CstItems.Count == 99)
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture,
                                  Properties.Resources.MaximumNumberOfSegmentsExceededForX,
                                  "CST"));
            }

            var item = new CusdecPreShipmentItemSegment(CharacterSet);
            m_CstItems.Add(item);

            return item;
        }

        #endregion
    }
}
