namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    using System;
    using System.Text;
    using CYRETIX.Sequoia.Common;

    /// <summary>
    /// UKCINV DTM Segment used in EDL messages
    /// </summary>
    /// <remarks>
    /// See UKSchema_documentation.pdf for more information
    /// </remarks>
    [Serializable]
    public class UkcinvDtmGoodsDepartedDateSegment : AbstractSegmentBase
    {
        #region Private Members
        private string m_GoodsDepartedDate;
        #endregion

        #region Public Interface
        /// <summary>
        /// Gets and sets the Goods Departed Date.
        /// Valid format: YYYYMMDD
        /// </summary>
        [ValidRegex(@"^[2-9]0[0-5][0-9]((0[0-9])|(1[0-2]))(([0-2][0-9])|(3[0-1]))$", true)]
        public string GoodsDepartedDate
        {
            get
            {
                return m_GoodsDepartedDate;
            }
            set
            {
                m_GoodsDepartedDate = value;
            }
        }
        #endregion

        #region AbstractSegmentBase Implementation
        /// <summary>
        /// Initializes a new instance of the UkcinvDtmGoodsDepartedDateSegment class
        /// </summary>
        internal UkcinvDtmGoodsDepartedDateSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        { }

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            StringBuilder dtmSegment = new StringBuilder();

            if (!string.IsNullOrEmpty(GoodsDepartedDate))
            {
                dtmSegment.Append("DTM");
                dtmSegment.Append(CharacterSet.IS3);

                dtmSegment.Append("189");
                dtmSegment.Append(CharacterSet.IS1);

                dtmSegment.Append(GoodsDepartedDate);
                dtmSegment.Append(CharacterSet.IS1);

                dtmSegment.Append("102");
                dtmSegment.Append(CharacterSet.IS4);
            }

            return dtmSegment.ToString();
        }
        #endregion
    }
}
