namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    using System;
    using System.Text;
    using CYRETIX.Sequoia.Common;

    /// <summary>
    /// UKCINV DTM Segment
    /// </summary>
    /// <remarks>
    /// See UKSchema_documentation.pdf for more information
    /// </remarks>
    [Serializable]
    public class UkcinvDtmGoodsArrivedDateAndTimeSegment : AbstractSegmentBase
    {
        #region Private Members
        private string m_GoodsArrivedDateAndTime;
        #endregion

        #region Public Interface
        /// <summary>
        /// Gets and sets the Goods Arrived Date and Time.  Optional.
        /// Valid format: YYYYMMDDHHMM
        /// </summary>
        [ValidRegex(@"^[2-9]0[0-5][0-9]((0[0-9])|(1[0-2]))(([0-2][0-9])|(3[0-1]))([0-1][0-9]|2[0-3])[0-5][0-9]$", true)]
        public string GoodsArrivedDateAndTime
        {
            get
            {
                return m_GoodsArrivedDateAndTime;
            }
            set
            {
                m_GoodsArrivedDateAndTime = value;
            }
        }
        #endregion

        #region AbstractSegmentBase Implementation
        /// <summary>
        /// Initializes a new instance of the UkcinvDtmGoodsArrivedDateAndTimeSegment class
        /// </summary>
        internal UkcinvDtmGoodsArrivedDateAndTimeSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        { }

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            StringBuilder dtmSegment = new StringBuilder();

            if (!string.IsNullOrEmpty(GoodsArrivedDateAndTime))
            {
                dtmSegment.Append("DTM");
                dtmSegment.Append(CharacterSet.IS3);

                dtmSegment.Append("178");
                dtmSegment.Append(CharacterSet.IS1);

                dtmSegment.Append(GoodsArrivedDateAndTime);
                dtmSegment.Append(CharacterSet.IS1);

                dtmSegment.Append("203");
                dtmSegment.Append(CharacterSet.IS4);
            }

            return dtmSegment.ToString();
        }

        /// <summary>
        /// This segment should not be used when sending. Nevertheless it is included for completeness.
        /// </summary>
        public override void ParseSegment(string segment)
        {
            string[] segmentElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            string[] cntSegmentElements = EdiSplitter.SplitElementExact(segmentElements[1], CharacterSet, 3);

            m_GoodsArrivedDateAndTime = cntSegmentElements[1];
        }
        #endregion
    }
}
