namespace CYRETIX.Sequoia.EdiMessages.Edifact {
    using System;

    /// <summary>
    /// The base class for all Segments in the CYRETIX.Sequoia.EdiMessages.Edifact namespace.
    /// </summary>
    [Serializable]
    public abstract class AbstractSegmentBase
    {
        private IEdiCharacterSet m_CharacterSet;

        /// <summary>
        /// Gets or sets the CharacterSet which the segment should use.
        /// </summary>
        public IEdiCharacterSet CharacterSet
        {
            get { return m_CharacterSet; }
            set { m_CharacterSet = value; }
        }

        /// <summary>
        /// The Protected Constructor which takes a IEdiCharacterSet
        /// </summary>
        /// <param name="characterSet">
        /// IEdiCharacterSet used for building and parsing segments.
        /// </param>
        protected AbstractSegmentBase(IEdiCharacterSet characterSet) {
            m_CharacterSet = characterSet;
        }

        /// <summary>
        /// The Protected Constructor
        /// </summary>
        protected AbstractSegmentBase()
        {
        }

        /// <summary>
        /// Build a Segment for the given character set
        /// to conform to EDIFACT syntax.
        /// This method should be implemented in the derived type
        /// </summary>
        /// <returns>
        /// Returns The message segment
        /// </returns>
        public virtual string BuildSegment() {
            throw new EdiMessageException("Segment Build not supported on " + GetType());
        }

        /// <summary>
        /// Parse a segment
        /// checking it conforms to EDIFACT syntax.
        /// Setting the properties on the segment as appropriate.
        /// This method should be implemented in the derived type
        /// </summary>
        /// <param name="segment">A EDIFACT Segment to parse</param>
        public virtual void ParseSegment(string segment)
        {
            throw new EdiMessageException("Segment Parse not supported on " + GetType());
        }
    }
}
