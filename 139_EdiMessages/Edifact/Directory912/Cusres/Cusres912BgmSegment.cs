using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusres
{
    /// <summary>
    /// BGM - One occurrence of the BGM segment is used to indicate the CUSRES respoonse purpose and the MAWB number.
    /// </summary>
    [Serializable]
    public class Cusres912BgmSegment : AbstractSegmentBase
    {
        private string m_MessageName;
        private string m_MasterAirWaybillNumber;
        private string m_HouseWaybillNumber;
        private string m_SplitNumber;

        /// <summary>
        /// Gets the message name - typically ZU or ZM.
        /// </summary>
        /// <value></value>
        public string MessageName
        {
            get
            {
                return m_MessageName;
            }
        }
        /// <summary>
        /// Gets the master air waybill number.
        /// </summary>
        /// <value></value>
        public string MasterAirWaybillNumber
        {
            get
            {
                return m_MasterAirWaybillNumber;
            }
        }
        /// <summary>
        /// Gets the house waybill number.
        /// </summary>
        /// <value></value>
        public string HouseWaybillNumber
        {
            get
            {
                return m_HouseWaybillNumber;
            }
        }
        /// <summary>
        /// Gets the split number or sequence identifier. Where there is more than one MRN on this air waybill, 
        /// the value of this field will be the numeric rank of the Border Crossing Reference portion of this MRN.
        /// </summary>
        /// <value></value>
        public string SplitNumber
        {
            get
            {
                return m_SplitNumber;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cusres912BgmSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal Cusres912BgmSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Parses the supplied segment string into it's relevant properties.
        /// </summary>
        /// <param name="segment">The segment string.</param>
        public override void ParseSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException("Empty segment string passed");
            }
            string[] elements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 3);
            string[] subElements = EdiSplitter.SplitElement(elements[1], CharacterSet);
            m_MessageName = subElements[0];
            subElements = EdiSplitter.SplitElement(elements[2], CharacterSet);
            m_MasterAirWaybillNumber = subElements[0];
            if (elements.Length > 5)
            {
                //C106 - should be 2, but doesn't exist.
                //C503 - if there are more than one MRN on this AWB then we need to list this
                subElements = EdiSplitter.SplitElement(elements[5], CharacterSet);
                m_HouseWaybillNumber = subElements[1];
                if (subElements.Length > 2)
                {
                    m_SplitNumber = subElements[2];
                }
            }
        }

    }
}
