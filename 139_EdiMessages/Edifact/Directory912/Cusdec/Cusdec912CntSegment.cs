using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec
{
    /// <summary>
    /// One occurrence of the CNT segment is used to indicate the number of packages.
    /// </summary>
    [Serializable]
    public class Cusdec912CntSegment : AbstractSegmentBase
    {
        private string m_NumberOfPackages;

        /// <summary>
        /// Gets or sets the number of packages.
        /// </summary>
        /// <value>Default value is string.Empty.</value>
        [ValidRegex(@"^\d+$")]
        [ValidStringLength(1, 18)]
        public string NumberOfPackages
        {
            get
            {
                return m_NumberOfPackages;
            }
            set
            {
                m_NumberOfPackages = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cusdec912CntSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal Cusdec912CntSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Builds the entire CNT element.
        /// </summary>
        /// <returns>The CNT element.</returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            return "CNT" + CharacterSet.IS3 + "11" + CharacterSet.IS1 + m_NumberOfPackages + CharacterSet.IS4;
        }

        /// <summary>
        /// Parses the supplied segment string into it's relevant properties.
        /// </summary>
        /// <param name="segment">The segment string.</param>
        public override void ParseSegment(string segment)
        {
            base.ParseSegment(segment);
        }
    }
}
