namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G
{
    using System.Globalization;

    /// <summary>
    /// Provides NAD Segment
    /// </summary>
    [System.Serializable]
    public class CukG2GNadSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Provides Code name
        /// </summary>
        public string Code
        {
            get { return "CB"; }
        }

        /// <summary>
        /// Provides Mandatory text
        /// </summary>
        public string MandatoryText { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CukG2GNadSegment"/> class.
        /// </summary>
        /// <param name="characterSet">Character Set </param>
        public CukG2GNadSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// Builds NAD segment
        /// </summary>
        /// <returns>Provides message string</returns>
        public override string BuildSegment()
        {
            return string.Format(CultureInfo.InvariantCulture, @"NAD{0}{1}{0}{2}{3}", CharacterSet.IS3, this.Code, this.MandatoryText, CharacterSet.IS4);
        }
    }
}
