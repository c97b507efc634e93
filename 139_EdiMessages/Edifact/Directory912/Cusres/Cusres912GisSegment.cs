using System;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusres
{
    /// <summary>
    /// GIS - To report an action taken by customs, one occurrence of the GIS segment is used with action code.
    /// </summary>
    [Serializable]
    public class Cusres912GisSegment : AbstractSegmentBase
    {
        private string m_CustomsActionCode;

        /// <summary>
        /// Gets the customs action code.
        /// </summary>
        /// <value>Never returns a null or empty string.</value>
        public string CustomsActionCode
        {
            get
            {
                return m_CustomsActionCode;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cusres912GisSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal Cusres912GisSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Builds the entire GIS element.
        /// </summary>
        /// <returns>The GIS element.</returns>
        public override string BuildSegment()
        {
            return base.BuildSegment();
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

            string[] elements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            string[] subElements = EdiSplitter.SplitElementExact(elements[1], CharacterSet, 3);

            if (subElements[1] != "120" || subElements[2] != "ZZZ")
            {
                throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, Properties.Resources.XComponentIsInvalidForYSegment, "C529", "GIS"));
            }
            m_CustomsActionCode = subElements[0];
        }
    }
}
