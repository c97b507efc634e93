/*
 * Holds one commodity code read from or written to a CST segment. Parsing takes it from the
 * segment's third element, and the setter upper-cases assigned values with the invariant culture.
 * The pattern on the property accepts eight or ten digits or the literal DEL.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    using System;
    using System.Globalization;
    using CYRETIX.Sequoia.Common;
    /// <summary>
    /// UKCINV CST Segment
    /// </summary>
    /// <remarks>
    /// See UKSchema_documentation.pdf for more information
    /// </remarks>
    [Serializable]
    public class UkcinvCstCommodityCodeSegment : AbstractSegmentBase
    {
        #region Private Members
        private string m_CommodityCode;
        #endregion

        #region Public Interface
        /// <summary>
        /// Gets and sets the Commodity Code
        /// </summary>
        [ValidRegex(@"^[0-9]{8}$|^[0-9]{10}$|^DEL$", true)]
        public string CommodityCode
        {
            get
            {
                return m_CommodityCode;
            }
            set
            {
                // Null stays null through the conditional call, and a lowercase del is stored as
                // DEL, which the pattern accepts.
                m_CommodityCode = value?.ToUpper(CultureInfo.InvariantCulture);
            }
        }
        #endregion

        #region AbstractSegmentBase Implementation
        internal UkcinvCstCommodityCodeSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        { }

        public override void ParseSegment(string segment)
        {
            string[] segmentElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);
            // Index 2 is the third element, which is split into two components; the first holds
            // the code.
            string[] cstSegmentElements = EdiSplitter.SplitElementExact(segmentElements[2], CharacterSet, 2);

            // The parsed value goes straight to the field, skipping the setter, so it keeps its
            // original case.
            m_CommodityCode = cstSegmentElements[0];
        }
        #endregion
    }
}
