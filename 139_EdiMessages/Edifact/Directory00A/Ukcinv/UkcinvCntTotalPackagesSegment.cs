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
    public class UkcinvCntTotalPackagesSegment : AbstractSegmentBase
    {
        #region Private Members
        private string m_TotalPackages;
        #endregion

        #region Public Interface
        /// <summary>
        /// Gets and sets the Total Packages
        /// </summary>
        [ValidRegex(@"^[0-9]{1,7}$", true)]
        public string TotalPackages
        {
            get
            {
                return m_TotalPackages;
            }
            set
            {
                m_TotalPackages = value?.ToUpper(CultureInfo.InvariantCulture);
            }
        }
        #endregion

        #region AbstractSegmentBase Implementation
        /// <summary>
        /// Initializes a new instance of the UkcinvCntTotalPackagesSegment class
        /// </summary>
        internal UkcinvCntTotalPackagesSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        { }

        /// <summary>
        /// This segment should not be used when sending. Nevertheless it is included for completeness.
        /// </summary>
        public override void ParseSegment(string segment)
        {
            string[] segmentElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            string[] cntSegmentElements = EdiSplitter.SplitElementExact(segmentElements[1], CharacterSet, 2);

            m_TotalPackages = cntSegmentElements[1];
        }
        #endregion
    }
}
