namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G
{
    using System.Globalization;

    /// <summary>
    /// Provides GEI segment
    /// </summary>
    [System.Serializable]
    public class CukG2GGeiSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Provides code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Providees Mandatory text
        /// </summary>
        public string MandatoryText { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CukG2GGeiSegment" /> class.
        /// </summary>
        /// <param name="characterSet">The character set</param>
        public CukG2GGeiSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// Builds GEI segment
        /// </summary>
        /// <returns>Provides message string</returns>
        public override string BuildSegment()
        {
            return string.Format(CultureInfo.InvariantCulture, @"GEI{0}{1}{0}{2}{3}", this.CharacterSet.IS3, this.Code, this.MandatoryText, this.CharacterSet.IS4);
        }
    }
}
