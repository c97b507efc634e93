using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusres
{
    /// <summary>
    /// LOC - A number of occurrences of the LOC segment are used to indicate the ports of carriage.
    /// </summary>
    [Serializable]
    public class Cusres912LocSegment : AbstractSegmentBase
    {
        private LocLocationElement m_PortOfDischarge;
        private LocLocationElement m_CountryOfOrigin;
        private LocLocationElement m_PortOfOrigin;

        /// <summary>
        /// Gets the port of discharge.
        /// </summary>
        /// <value></value>
        public LocLocationElement PortOfDischarge
        {
            get
            {
                return m_PortOfDischarge;
            }
        }
        /// <summary>
        /// Gets the country of origin.
        /// </summary>
        /// <value></value>
        public LocLocationElement CountryOfOrigin
        {
            get
            {
                return m_CountryOfOrigin;
            }
        }
        /// <summary>
        /// Gets the port of origin.
        /// </summary>
        /// <value></value>
        public LocLocationElement PortOfOrigin
        {
            get
            {
                return m_PortOfOrigin;
            }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="Cusres912LocSegment"/>
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal Cusres912LocSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_PortOfOrigin = new LocLocationElement(characterSet);
            m_PortOfDischarge = new LocLocationElement(characterSet);
            m_CountryOfOrigin = new LocLocationElement(characterSet);
        }

        /// <summary>
        /// Builds the entire LOC element.
        /// </summary>
        /// <returns>The LOC element.</returns>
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
            string[] elements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 4);
            m_PortOfDischarge.ParseSegment(EdiSplitter.SplitElement(elements[1], CharacterSet));
            m_CountryOfOrigin.ParseSegment(EdiSplitter.SplitElement(elements[2], CharacterSet));
            m_PortOfOrigin.ParseSegment(EdiSplitter.SplitElement(elements[3], CharacterSet));
        }
    }
}
