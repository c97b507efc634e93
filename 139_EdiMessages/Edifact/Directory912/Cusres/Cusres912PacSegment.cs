using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusres
{
    /// <summary>
    /// PAC - One occurrence of the PAC segment is used to indicate the number of packages.
    /// </summary>
    [Serializable]
    public class Cusres912PacSegment : AbstractSegmentBase
    {
        private string m_NumberOfPackages;

        /// <summary>
        /// Gets the number of packages on this air waybill.
        /// </summary>
        /// <value></value>
        public string NumberOfPackages
        {
            get
            {
                return m_NumberOfPackages;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cusres912PacSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal Cusres912PacSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Builds the entire PAC element.
        /// </summary>
        /// <returns>The PAC element.</returns>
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
            m_NumberOfPackages = elements[1];
        }
    }
}
