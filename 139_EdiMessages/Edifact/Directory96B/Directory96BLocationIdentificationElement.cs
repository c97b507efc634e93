using System;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B
{
    /// <summary>
    /// Composite element of the relevant LOC segments. This segment contains information about the place identification and also codes from the ISO-3166 standard.
    /// </summary>
    [Serializable]
    public class Directory96BLocationIdentificationElement : AbstractSegmentBase
    {
        private string m_PlaceIdentification;
        private string m_Place;

        internal Directory96BLocationIdentificationElement(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Gets or sets the place identification for place of consignment arrival or departure.
        /// </summary>
		[ValidRegex("^[a-zA-Z0-9]*$", true)]
        [ValidStringLength(1, 25, true)]
        public string PlaceIdentification
        {
            get { return m_PlaceIdentification; }
            set { m_PlaceIdentification = value; }
        }

        /// <summary>
        /// Gets or sets the ISO 3166 or free text trading partner's code.
        /// </summary>
        [ValidRegex("^[a-zA-Z0-9]*$", true)]
        [ValidStringLength(1, 70, true)]
        public string Place
        {
            get { return m_Place; }
            set { m_Place = value; }
        }

		/// <summary>
        /// Builds the Directory 96B Location Identification composite element.
        /// </summary>
        /// <returns>The Directory 96B Location Identification composite element in the required format.</returns>
		public override string BuildSegment()
		{
			if (string.IsNullOrEmpty(m_Place) && string.IsNullOrEmpty(m_PlaceIdentification))
			{
				return string.Empty;
			}

			var segment = new StringBuilder(m_PlaceIdentification);
			if (!string.IsNullOrEmpty(m_Place))
			{
				segment.Append(CharacterSet.IS1);
				segment.Append(CharacterSet.IS1);
				segment.Append(CharacterSet.IS1);
				segment.Append(m_Place);
			}

			return segment.ToString();
		}

        /// <summary>
        /// Parses the Directory96B Location Identification composite element.
        /// </summary>
        /// <param name="segment">Location Identification composite element of the Directory96B message to parse.</param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] segmentData = EdiSplitter.SplitElement(segment, CharacterSet);

            if (string.IsNullOrEmpty(segmentData[0]) == false)
            {
                m_PlaceIdentification = segmentData[0];
            }

            if (segmentData.Length > 3)
            {
                m_Place = segmentData[3];
            }
        }
    }
}
