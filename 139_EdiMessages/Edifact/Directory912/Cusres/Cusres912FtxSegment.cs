using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusres
{
    /// <summary>
    /// FTX - FTX segments are used to identify the outcome at various levels, and so may occur once for each level.
    /// </summary>
    [Serializable]
    public class Cusres912FtxSegment : AbstractSegmentBase
    {
        private string m_SubjectQualifier;
        private string m_FreeText;

        /// <summary>
        /// Gets the text subject qualifier. Either "AAA" - allegation or "CAT" - category code list.
        /// </summary>
        /// <value></value>
        public string SubjectQualifier
        {
            get
            {
                return m_SubjectQualifier;
            }
        }
        /// <summary>
        /// Gets the free text string.
        /// </summary>
        /// <value></value>
        public string FreeText
        {
            get
            {
                return m_FreeText;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cusres912FtxSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal Cusres912FtxSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Builds the entire FTX element.
        /// </summary>
        /// <returns>The Free text element.</returns>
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
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            }

            string[] elements = EdiSplitter.SplitSegment(segment, CharacterSet);
            if (ValidFtxSegment(elements))
            {
                m_FreeText = elements[4];
                m_SubjectQualifier = elements[1];
                return;
            }
            throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
        }

        /// <summary>
        /// Returns wether the supplied string array are the mandatory elements of
        /// this segment, an error if they are not.
        /// </summary>
        /// <param name="elements">The Elements list to be checked.</param>
        /// <returns>True if the elements contain valid data, throws an exception otherwise.</returns>
        private static bool ValidFtxSegment(string[] elements)
        {
            if (elements[0] == "FTX")
            {
                if (elements[1] == "AAA" || elements[1] == "CAT")
                {
                    return String.IsNullOrEmpty(elements[2]);
                }
            }
            return false;
        }
    }
}
