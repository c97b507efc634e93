using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
    [Serializable]
    public class CuscarGisStatus2Segment : AbstractSegmentBase
    {
        private string m_Status2Indicator;

        /// <summary>
        /// Gets or sets the GIS Status 2 indicator value. Allowed values are "Y" or "N" or "S2Y" or "S2N". 
        /// The values "Y" and "N" will be converted to "S2Y" and "S2N" respectively.
        /// </summary>
        [ValidRegex(@"^Y$|^N$|^S2Y$|^S2N$")]
        public string Status2Indicator
        {
            get
            {
                return m_Status2Indicator;
            }
            set
            {
                if (value == "Y" || value == "N")
                {
                    m_Status2Indicator = "S2" + value;
                }
                else
                {
                    m_Status2Indicator = value;
                }
            }
        }

        internal CuscarGisStatus2Segment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Builds the GIS string using the value of the Status2Indicator property.
        /// </summary>
        /// <returns>The string built from the Status2Indicator property.</returns>
        public override string BuildSegment()
        {
            // Validates the properties against their validation attributes
            PropertyValidator.Validate(this);

            return "GIS" + CharacterSet.IS3 + m_Status2Indicator + CharacterSet.IS4;
        }

        /// <summary>
        /// Parses a GIS string into the Status2Indicator property (IE. assuming the string is a valid GIS string).
        /// </summary>
        /// <param name="segment">The string to be parsed.</param>
        /// <exception cref="EdiMessageException">If the segment string is null or empty or not in the
        /// correct format.</exception>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException("Empty segment string passed");
            }

            string[] elements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);

            m_Status2Indicator = elements[1];
        }
    }
}
