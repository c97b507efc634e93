using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    /// <summary>
    /// Represents the GIS segment for the message FSA
    /// </summary>
    [Serializable]
    public class CukFsaGisCommunityHandlingCodeSegment : AbstractSegmentBase
    {
        private string m_CommunityHandlingCode;

        /// <summary>
        /// Gets or sets the Community Handling Code
        /// </summary>
        [ValidRegex(@"^[A-Z\d]{3}$")]
        public string CommunityHandlingCode
        {
            get { return m_CommunityHandlingCode; }
            set { m_CommunityHandlingCode = value; }
        }

        internal CukFsaGisCommunityHandlingCodeSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        { }

        /// <summary>
        /// Parses an FSA GIS Community Handling Code segment. 
        /// </summary>
        /// <param name="segment">The string to be parsed.</param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            }

            // SplitSegmentMinimum will give us back at least 2 elements where the first is GIS 
            string[] component = EdiSplitter.SplitElement(EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2)[1], CharacterSet);

            m_CommunityHandlingCode = component[0];
        }
    }
}
