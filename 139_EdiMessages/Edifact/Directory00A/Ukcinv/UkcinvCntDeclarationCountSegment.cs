namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    using System;
    using System.Globalization;
    using CYRETIX.Sequoia.Common;

    /// <summary>
    /// UKCINV CNT Segment
    /// </summary>
    /// <remarks>
    /// See UKSchema_documentation.pdf for more information
    /// </remarks>
    [Serializable]
    public class UkcinvCntDeclarationCountSegment : AbstractSegmentBase
    {
        #region Private Members
        private string m_DeclarationCount;
        #endregion

        #region Public Interface
        /// <summary>
        /// Gets and sets the Declaration Count
        /// </summary>
        [ValidRegex(@"^[0-9]{1,5}$", true)]
        public string DeclarationCount
        {
            get
            {
                return m_DeclarationCount;
            }
            set
            {
                m_DeclarationCount = value?.ToUpper(CultureInfo.InvariantCulture);
            }
        }
        #endregion

        #region AbstractSegmentBase Implementation
        /// <summary>
        /// Initializes a new instance of the UkcinvCntDeclarationCountSegment class
        /// </summary>
        internal UkcinvCntDeclarationCountSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        { }

        /// <summary>
        /// This segment should not be used when sending. Nevertheless it is included for completeness.
        /// </summary>
        public override void ParseSegment(string segment)
        {
            string[] segmentElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            string[] cntSegmentElements = EdiSplitter.SplitElementExact(segmentElements[1], CharacterSet, 2);

            m_DeclarationCount = cntSegmentElements[1];
        }
        #endregion
    }
}
