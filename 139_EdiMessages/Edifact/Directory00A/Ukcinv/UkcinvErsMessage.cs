/*
 * Parses an ERS message in directory 00A using the same routing as the EMR message, and fills the
 * same shared group type. Each segment is split into a tag and a subtype, then sent either to a
 * message-level segment object or to the last item group. A flag set by UNS switches LOC, CNT and
 * GEI ROE/SOE from header handling to item handling. After that switch, each LOC appends a new
 * empty group, and MEA, CST, AUT, ICS and ABO data are written into the group added most recently.
 * Segment order in the input therefore determines both which object is filled and which group
 * receives item data.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    [Serializable]
    public class UkcinvErsMessage : Base00AMessage
    {
        private UkcinvBgmSegment m_BgmBeginningOfMessage;

        private readonly UkcinvGeiCustomsResponseCodeSegment m_GeiCustomsResponseCode;

        private readonly UkcinvGeiMasterRoeSegment m_GeiMasterRoe;

        private readonly UkcinvGeiMasterSoeSegment m_GeiMasterSoe;

        private readonly UkcinvRffMasterUcrSegment m_RffMasterUcr;

        private readonly UkcinvRffMovementReferenceSegment m_RffMovementReference;

        private readonly UkcinvCntDeclarationCountSegment m_CntDeclarationCount;

        private readonly UkcinvLocGoodsLocationIncludingEpuSegment m_LocGoodsLocationIncludingEpu;

        private readonly UkcinvDtmGoodsArrivedDateAndTimeSegment m_DtmGoodsArrivedDateAndTime;

        /// <summary>
        /// Item-level groups in input order. Parsing always fills the last entry, and
        /// AddErsGroupOneSegment limits the list to 100 entries.
        /// </summary>
        private Collection<UkcinvErsEmrGroupOneSegment> m_ErsGroupOneSegmentCollection;

        /// <summary>
        /// False until a UNS segment is parsed; no code in this class sets it back to false.
        /// </summary>
        private bool m_ParsingItemLevelSegments;

        /// <summary>
        /// Delegates to the BGM segment's MessageCode, so the value reflects that segment's current
        /// state.
        /// </summary>
        public override string MessageSubType
        {
            get { return m_BgmBeginningOfMessage.MessageCode; }
        }

        public UkcinvBgmSegment BgmBeginningOfMessage
        {
            get { return m_BgmBeginningOfMessage; }
        }

        public UkcinvGeiCustomsResponseCodeSegment GeiCustomsResponseCode
        {
            get { return m_GeiCustomsResponseCode; }
        }

        public UkcinvGeiMasterRoeSegment GeiMasterRoe
        {
            get { return m_GeiMasterRoe; }
        }

        public UkcinvGeiMasterSoeSegment GeiMasterSoe
        {
            get { return m_GeiMasterSoe; }
        }

        public UkcinvRffMasterUcrSegment RffMasterUcr
        {
            get { return m_RffMasterUcr; }
        }

        public UkcinvRffMovementReferenceSegment RffMovementReference
        {
            get { return m_RffMovementReference; }
        }

        public UkcinvCntDeclarationCountSegment CntDeclarationCount
        {
            get { return m_CntDeclarationCount; }
        }

        public UkcinvLocGoodsLocationIncludingEpuSegment LocGoodsLocationIncludingEpu
        {
            get { return m_LocGoodsLocationIncludingEpu; }
        }

        public UkcinvDtmGoodsArrivedDateAndTimeSegment DtmGoodsArrivedDateAndTime
        {
            get { return m_DtmGoodsArrivedDateAndTime; }
        }

        /// <summary>
        /// A new read-only wrapper over the live list is built on every call. It reflects later
        /// additions but offers no way to add or remove groups.
        /// </summary>
        public ReadOnlyCollection<UkcinvErsEmrGroupOneSegment> ErsGroupOneSegmentCollection
        {
            get { return new ReadOnlyCollection<UkcinvErsEmrGroupOneSegment>(m_ErsGroupOneSegmentCollection); }
        }

        /// <summary>
        /// Every segment object is created here, so each getter returns a non-null object before
        /// any parsing. The BGM segment is constructed with "ERS".
        /// </summary>
        public UkcinvErsMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new UkcinvBgmSegment(CharacterSet, "ERS");
            m_GeiCustomsResponseCode = new UkcinvGeiCustomsResponseCodeSegment(CharacterSet);
            m_GeiMasterRoe = new UkcinvGeiMasterRoeSegment(CharacterSet);
            m_GeiMasterSoe = new UkcinvGeiMasterSoeSegment(CharacterSet);
            m_RffMasterUcr = new UkcinvRffMasterUcrSegment(CharacterSet);
            m_RffMovementReference = new UkcinvRffMovementReferenceSegment(CharacterSet);
            m_CntDeclarationCount = new UkcinvCntDeclarationCountSegment(CharacterSet);
            m_LocGoodsLocationIncludingEpu = new UkcinvLocGoodsLocationIncludingEpuSegment(CharacterSet);
            m_DtmGoodsArrivedDateAndTime = new UkcinvDtmGoodsArrivedDateAndTimeSegment(CharacterSet);
            m_ErsGroupOneSegmentCollection = new Collection<UkcinvErsEmrGroupOneSegment>();
        }

        /// <summary>
        /// Order matters: each segment's destination depends on whether UNS was already seen and on
        /// which group was added last.
        /// </summary>
        protected override void ParseMessageContent(string messageContent)
        {
            string[] segments = EdiSplitter.SplitMessageMinimum(messageContent, CharacterSet, 1);

            foreach (string segment in segments)
            {
                ParseSegment(segment);
            }
        }

        /// <summary>
        /// Produces two routing keys: the tag, and the first component of the next element, or null
        /// when that element is empty. For example, an RFF segment whose first data element begins
        /// with ABO yields RFF and ABO.
        /// </summary>
        private void ParseSegment(string segment)
        {
            string[] segmentHeader = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 1);
            string segmentType = segmentHeader[0];
            string segmentSubType = null;

            if (!string.IsNullOrEmpty(segmentHeader[1]))
            {
                string[] segmentDataElementOne = EdiSplitter.SplitElement(segmentHeader[1], CharacterSet);
                segmentSubType = segmentDataElementOne[0];
            }

            ParseSegmentDependantOnType(segment, segmentType, segmentSubType);
        }

        /// <summary>
        /// BGM and DTM always fill the message-level objects. Unlisted tags match no case and are
        /// skipped silently.
        /// </summary>
        private void ParseSegmentDependantOnType(string segment, string segmentType, string segmentSubType)
        {
            switch (segmentType)
            {
                case "BGM":
                    BgmBeginningOfMessage.ParseSegment(segment);
                    break;
                case "LOC":
                    ParseLocSegment(segment);
                    break;
                case "RFF":
                    ParseRffSegment(segment, segmentSubType);
                    break;
                case "GEI":
                    ParseGeiSegment(segment, segmentSubType);
                    break;
                case "DTM":
                    DtmGoodsArrivedDateAndTime.ParseSegment(segment);
                    break;
                case "CNT":
                    ParseCntSegment(segment);
                    break;
                case "MEA":
                    // These three tags ignore the flag and always write to the last group. If none
                    // exists, Count - 1 is -1 and the indexer throws ArgumentOutOfRangeException.
                    ErsGroupOneSegmentCollection[ErsGroupOneSegmentCollection.Count - 1].MeaTotalNetMass.ParseSegment(segment);
                    break;
                case "CST":
                    ErsGroupOneSegmentCollection[ErsGroupOneSegmentCollection.Count - 1].CstCommodityCode.ParseSegment(segment);
                    break;
                case "AUT":
                    ErsGroupOneSegmentCollection[ErsGroupOneSegmentCollection.Count - 1].AutSubmitRole.ParseSegment(segment);
                    break;
                // Once set, the flag remains true, so every item-level LOC must come after UNS to
                // open a group.
                case "UNS":
                    // This is detailed summary count for Group One Segment.
                    m_ParsingItemLevelSegments = true;
                    break;
            }
        }

        /// <summary>
        /// A CNT segment fills the message-level count before UNS and the last group's package
        /// count after it. The second case requires a group to exist.
        /// </summary>
        private void ParseCntSegment(string segment)
        {
            if (!m_ParsingItemLevelSegments)
            {
                // This is general summary count for the ERS message.
                CntDeclarationCount.ParseSegment(segment);
            }
            else
            {
                // This is summart detail for an ERS Group One Section (Item/Line Level).
                ErsGroupOneSegmentCollection[ErsGroupOneSegmentCollection.Count - 1].CntTotalPackages.ParseSegment(segment);
            }
        }

        /// <summary>
        /// Only ROE and SOE switch destination on the flag. CRC always fills the message-level
        /// response code and ICS always the last group. Unknown or null subtypes are ignored.
        /// </summary>
        private void ParseGeiSegment(string segment, string segmentSubType)
        {
            switch (segmentSubType)
            {
                case "ROE":
                    if (!m_ParsingItemLevelSegments)
                    {
                        GeiMasterRoe.ParseSegment(segment);
                    }
                    else
                    {
                        ErsGroupOneSegmentCollection[ErsGroupOneSegmentCollection.Count - 1].GeiRoe.ParseSegment(segment);
                    }
                    break;
                case "SOE":
                    if (!m_ParsingItemLevelSegments)
                    {
                        GeiMasterSoe.ParseSegment(segment);
                    }
                    else
                    {
                        ErsGroupOneSegmentCollection[ErsGroupOneSegmentCollection.Count - 1].GeiSoe.ParseSegment(segment);
                    }
                    break;
                case "CRC":
                    GeiCustomsResponseCode.ParseSegment(segment);
                    break;
                case "ICS":
                    ErsGroupOneSegmentCollection[ErsGroupOneSegmentCollection.Count - 1].GeiIcs.ParseSegment(segment);
                    break;
            }
        }

        /// <summary>
        /// Routing here uses the subtype only, never the flag. UCN and RENSAVIA fill message-level
        /// references, ABO fills the last group, and anything else is dropped.
        /// </summary>
        private void ParseRffSegment(string segment, string segmentSubType)
        {
            switch (segmentSubType)
            {
                case "UCN":
                    RffMasterUcr.ParseSegment(segment);
                    break;
                case "RENSAVIA":
                    RffMovementReference.ParseSegment(segment);
                    break;
                case "ABO":
                    ErsGroupOneSegmentCollection[ErsGroupOneSegmentCollection.Count - 1].RffDeclarationUcr.ParseSegment(segment);
                    break;
            }
        }

        /// <summary>
        /// Before UNS a LOC fills the message-level location. After UNS it only appends a new empty
        /// group; the LOC content itself is not parsed into that group.
        /// </summary>
        private void ParseLocSegment(string segment)
        {
            if (!m_ParsingItemLevelSegments)
            {
                LocGoodsLocationIncludingEpu.ParseSegment(segment);
            }
            else
            {
                AddErsGroupOneSegment();
            }
        }

        /// <summary>
        /// Because the check comes before the add, the list can reach 100 groups and the next call
        /// throws EdiMessageException.
        /// </summary>
        public UkcinvErsEmrGroupOneSegment AddErsGroupOneSegment ()
        {
            if (m_ErsGroupOneSegmentCollection.Count == 100)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "UkcinvErsGroupOneSegment"));
            }
            
            UkcinvErsEmrGroupOneSegment ersGroupOneSegment = new UkcinvErsEmrGroupOneSegment(CharacterSet);
            m_ErsGroupOneSegmentCollection.Add(ersGroupOneSegment);
            return ersGroupOneSegment;
        }
    }
}
