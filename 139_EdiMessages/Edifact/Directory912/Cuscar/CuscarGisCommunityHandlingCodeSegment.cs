using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
    /// <summary>
    /// Class which encapsulates the CUSCAR GIS Edifact message segment
    /// </summary>
    [Serializable]
    public class CuscarGisCommunityHandlingCodeSegment : AbstractSegmentBase
    {
        private string m_CommunityHandlingCode;

        /// <summary>
        /// Gets or sets the community handling code.
        /// </summary>
        /// <value>The community handling code.</value>
        [ValidRegex("^[A-Z\\d]{3}$")]
        public string CommunityHandlingCode
        {
            get { return m_CommunityHandlingCode; }
            set { m_CommunityHandlingCode = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CuscarGisCommunityHandlingCodeSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal CuscarGisCommunityHandlingCodeSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {}

        /// <summary>
        /// Builds the segment.
        /// </summary>
        /// <returns></returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            if (string.IsNullOrEmpty(m_CommunityHandlingCode))
            {
                return string.Empty;
            }
            return string.Concat("GIS", CharacterSet.IS3.ToString(), m_CommunityHandlingCode, CharacterSet.IS1.ToString(),"131", CharacterSet.IS4.ToString());
        }

        /// <summary>
        /// Parses the segment.
        /// </summary>
        /// <param name="segment">The segment.</param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException("Empty segment string passed");
            }
            string values = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2)[1];

            string[] value = EdiSplitter.SplitElement(values, CharacterSet);
            m_CommunityHandlingCode = value[0];
        }
    }
}
