using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    /// <summary>
    /// This is the LOC segment in the RPA
    /// </summary>
    /// <remarks>
    /// Only partial implemenation - only the parts we need for in the CUSRES
    /// </remarks>
    [Serializable]
    public class CusresReportLocSegment : AbstractSegmentBase
    {
        private string m_Qualifier;
        private string m_EpuNumber;

        public string Qualifier
        {
            get { return m_Qualifier; }
        }

        public string EpuNumber
        {
            get { return m_EpuNumber; }
        }

        internal CusresReportLocSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {}

        /// <summary>
        /// This parses and validates the segment
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="segment"></param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            var components = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);

            if (components[0].Trim() == "LOC") 
            {
                var epu = EdiSplitter.SplitElementExact(components[2], CharacterSet, 3);
                m_Qualifier = components[1].Trim();
                m_EpuNumber = epu[0].Trim();
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
