/*
 * Holds the item-level segments of one group. Both the ERS and EMR messages create it through
 * their Add methods and fill its sub-segments directly while they parse. All nine sub-segment
 * objects are created in the constructor, so every getter returns a non-null object. Its own
 * ParseSegment takes a block of segment lines and dispatches each by tag. Unlike the message
 * parsers, it throws on any tag or GEI qualifier it does not recognise.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    [Serializable]
    public class UkcinvErsEmrGroupOneSegment : AbstractSegmentBase
    {
        private readonly UkcinvLocGoodsLocationSegment m_LocGoodsLocation;

        private readonly UkcinvRffDeclarationUcrSegment m_RffDeclarationUcr;

        private readonly UkcinvGeiIcsSegment m_GeiIcs;

        private readonly UkcinvGeiRoeSegment m_GeiRoe;

        private readonly UkcinvGeiSoeSegment m_GeiSoe;

        private readonly UkcinvCntTotalPackagesSegment m_CntTotalPackages;

        private readonly UkcinvMeaTotalNetMassSegment m_MeaTotalNetMass;

        private readonly UkcinvCstCommodityCodeSegment m_CstCommodityCode;

        private readonly UkcinvAutSubmitRoleSegment m_AutSubmitRole;

        public UkcinvLocGoodsLocationSegment LocGoodsLocation
        {
            get { return m_LocGoodsLocation; }
        }

        public UkcinvRffDeclarationUcrSegment RffDeclarationUcr
        {
            get { return m_RffDeclarationUcr; }
        }

        public UkcinvGeiIcsSegment GeiIcs
        {
            get { return m_GeiIcs; }
        }

        public UkcinvGeiRoeSegment GeiRoe
        {
            get { return m_GeiRoe; }
        }

        public UkcinvGeiSoeSegment GeiSoe
        {
            get { return m_GeiSoe; }
        }

        public UkcinvCntTotalPackagesSegment CntTotalPackages
        {
            get { return m_CntTotalPackages; }
        }

        public UkcinvMeaTotalNetMassSegment MeaTotalNetMass
        {
            get { return m_MeaTotalNetMass; }
        }

        public UkcinvCstCommodityCodeSegment CstCommodityCode
        {
            get { return m_CstCommodityCode; }
        }

        public UkcinvAutSubmitRoleSegment AutSubmitRole
        {
            get { return m_AutSubmitRole; }
        }

        /// <summary>
        /// Internal, so groups are only created inside this assembly, such as by the message
        /// classes' Add methods. Every sub-segment is built with the same character set.
        /// </summary>
        internal UkcinvErsEmrGroupOneSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_LocGoodsLocation = new UkcinvLocGoodsLocationSegment(characterSet);
            m_RffDeclarationUcr = new UkcinvRffDeclarationUcrSegment(characterSet);
            m_GeiIcs = new UkcinvGeiIcsSegment(characterSet);
            m_GeiRoe = new UkcinvGeiRoeSegment(characterSet);
            m_GeiSoe = new UkcinvGeiSoeSegment(characterSet);
            m_CntTotalPackages = new UkcinvCntTotalPackagesSegment(characterSet);
            m_MeaTotalNetMass = new UkcinvMeaTotalNetMassSegment(characterSet);
            m_CstCommodityCode = new UkcinvCstCommodityCodeSegment(characterSet);
            m_AutSubmitRole = new UkcinvAutSubmitRoleSegment(characterSet);
        }

        /// <summary>
        /// Lines are handled one at a time in input order, each filling the sub-segment that
        /// matches its tag.
        /// </summary>
        public override void ParseSegment(string segment)
        {
            // Make sure we can cope if there are multiple segment lines
            // within the one overall segment.
            string[] segmentLines = EdiSplitter.SplitMessageMinimum(segment, CharacterSet, 1);

            // Parse the individual segment lines.
            foreach (string segmentLine in segmentLines)
            {
                ParseSegmentLine(segmentLine);
            }
        }

        /// <summary>
        /// The tag is the first element of the split. The same array is passed to ParseGeiSegment,
        /// so the qualifier is not split again. Any tag outside the listed cases throws
        /// EdiMessageException, so one unknown line aborts parsing of the whole group.
        /// </summary>
        private void ParseSegmentLine(string segmentLine)
        {
            string[] segmentLineType = EdiSplitter.SplitSegmentMinimum(segmentLine, CharacterSet, 1);

            switch (segmentLineType[0])
            {
                case "LOC":
                    // Ignore these Group One segment lines as not 
                    // needed for the IE CTC process.
                    break;
                case "RFF":
                    RffDeclarationUcr.ParseSegment(segmentLine);
                    break;
                case "GEI":
                    ParseGeiSegment(segmentLine, segmentLineType);
                    break;
                case "CNT":
                    CntTotalPackages.ParseSegment(segmentLine);
                    break;
                case "MEA":
                    MeaTotalNetMass.ParseSegment(segmentLine);
                    break;
                case "CST":
                    CstCommodityCode.ParseSegment(segmentLine);
                    break;
                case "AUT":
                    AutSubmitRole.ParseSegment(segmentLine);
                    break;
                default:
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        /// <summary>
        /// The whole second element must equal ICS, ROE or SOE exactly, unlike the message parsers,
        /// which take only the first component. Any other value, including one with further
        /// components after the qualifier, throws EdiMessageException.
        /// </summary>
        private void ParseGeiSegment(string segmentLine, string[] elements)
        {
            switch (elements[1])
            {
                case "ICS":
                    GeiIcs.ParseSegment(segmentLine);
                    break;
                case "ROE":
                    GeiRoe.ParseSegment(segmentLine);
                    break;
                case "SOE":
                    GeiSoe.ParseSegment(segmentLine);
                    break;
                default:
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
