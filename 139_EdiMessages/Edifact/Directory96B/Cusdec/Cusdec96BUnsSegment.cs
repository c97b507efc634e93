/*
 * Represents a UNS segment made of the tag and one single-letter qualifier, which the constructor
 * sets and ParseSegment may replace.
 */
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec96BUnsSegment : AbstractSegmentBase
    {
        private string m_Qualifier;

        [ValidRegex("^[a-zA-Z]$")]
        public string Qualifier
        {
            get
            {
                return m_Qualifier;
            }
            set
            {
                m_Qualifier = value;
            }
        }

        #region Constructor(s)
        internal Cusdec96BUnsSegment(IEdiCharacterSet characterSet, string qualifier)
            : base(characterSet)
        {
            m_Qualifier = qualifier;
        }

        #endregion

        #region ISegment Members

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            // The qualifier must be one ASCII letter to pass validation. For example, D gives UNS,
            // IS3, D, IS4.
            return "UNS" + CharacterSet.IS3 + m_Qualifier + CharacterSet.IS4;
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // Exactly two elements are required. The qualifier is copied without validation, so a
            // value that BuildSegment would reject can still be parsed.
            var segmentComponents = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            m_Qualifier = segmentComponents[1];
        }

        #endregion
    }
}
