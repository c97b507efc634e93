namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G
{
    /// <summary>
    /// Provides RFF segment
    /// </summary>
    [System.Serializable]
    public class CukG2GRffSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Provides code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Provides mandatory text
        /// </summary>
        public string MandatoryText { get; set; }

        /// <summary>
        /// Provides optional text
        /// </summary>
        public string OptionalText { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CukG2GRffSegment" /> class.
        /// </summary>
        /// <param name="characterSet">Provides character set</param>
        public CukG2GRffSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// Builds RFF Segment
        /// </summary>
        /// <returns>Provides message string</returns>
        public override string BuildSegment()
        {
            if (!string.IsNullOrEmpty(OptionalText))
            {
                return string.Format(@"RFF{0}{1}{2}{3}{2}{4}{5}", CharacterSet.IS3, Code, CharacterSet.IS1, MandatoryText, OptionalText, CharacterSet.IS4);
            }
            return string.Format(@"RFF{0}{1}{2}{3}{4}", CharacterSet.IS3, Code, CharacterSet.IS1, MandatoryText, CharacterSet.IS4);
        }
    }
}
