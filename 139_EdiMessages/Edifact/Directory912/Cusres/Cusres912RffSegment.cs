using System;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusres
{
    /// <summary>
    /// RFF - At least six occurrences of the RFF segment are used to indicate the external reference data.
    /// </summary>
    [Serializable]
    public class Cusres912RffSegment : AbstractSegmentBase
    {
        private string m_ReferenceNumber;
        private string m_DateOfEntry;
        private string m_ReferenceQualifier;

        /// <summary>
        /// Gets the reference number.
        /// </summary>
        /// <value>The reference number.</value>
        public string ReferenceNumber
        {
            get
            {
                return m_ReferenceNumber;
            }
        }
        /// <summary>
        /// Gets the date.
        /// </summary>
        /// <value>The date.</value>
        public string DateOfEntry
        {
            get
            {
                return m_DateOfEntry;
            }
        }
        /// <summary>
        /// Gets the reference qualifier.
        /// </summary>
        /// <value>The reference qualifier.</value>
        public string ReferenceQualifier
        {
            get
            {
                return m_ReferenceQualifier;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cusres912RffSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal Cusres912RffSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {

        }

        /// <summary>
        /// Builds the entire RFF element.
        /// </summary>
        /// <returns>The RFF element.</returns>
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
            string[] elements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);
            string[] subElements = EdiSplitter.SplitElementMinimum(elements[1], CharacterSet, 2);
            m_ReferenceQualifier = subElements[0];
            m_ReferenceNumber = subElements[1];
            if (elements.Length > 2)
            {
                //we have a date
                subElements = EdiSplitter.SplitElementExact(elements[2], CharacterSet, 3);
                if (subElements[0] != "141" || subElements[2] != "102")
                {
                    throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, Properties.Resources.XComponentIsInvalidForYSegment, "C507", "RFF"));
                }
                m_DateOfEntry = subElements[1];
            }
        }
    }
}
