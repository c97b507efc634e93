using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    /// <summary>
    /// This is the FTX segment in the RPA
    /// </summary>
    /// <remarks>
    /// Only partial implemenation - only the parts we need for in the CUSRES
    /// </remarks>
    [Serializable]
    public class CusresReportFtxSegment : AbstractSegmentBase
    {
        private string m_Text;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="characterSet"></param>
        internal CusresReportFtxSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_Text = String.Empty;
        }

        /// <summary>
        /// This is the report text
        /// </summary>
        public string Text
        {
            get
            {
                return CharacterSet.UnescapeString(m_Text);
            }
        }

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

            var components = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 5);

            if (components[0].Trim() == "FTX" && components[1].Trim() == "CUS")
            {
                var segments = EdiSplitter.SplitElementMinimum(components[4], CharacterSet, 1);

                foreach (var element in segments)
                {
                    m_Text += element + Environment.NewLine;
                }

                m_Text = m_Text.TrimEnd(Environment.NewLine.ToCharArray());
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
