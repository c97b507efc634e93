namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G
{
    using System.Globalization;

    /// <summary>
    /// Provides Loc Segment
    /// </summary>
    [System.Serializable]
    public class CukG2GLocSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Provides mandatory code for mandatory group
        /// </summary>
        public string MandatoryCodeForMandatoryGroup1 { get; set; }

        /// <summary>
        /// Provides mandatory text for mandatory group
        /// </summary>
        public string MandatoryTextForMandatoryGroup1 { get; set; }

        /// <summary>
        /// Provides mandatory code for optional group segment
        /// </summary>
        public string MandatoryCode1ForOptionalGroup2 { get; set; }

        /// <summary>
        /// Provides mandatory code 2 for optional group
        /// </summary>
        public string MandatoryCode2ForOptionalGroup2 { get; set; }

        /// <summary>
        /// Provides mandatory text for optional group
        /// </summary>
        public string MandatoryTextForOptionalGroup2 { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CukG2GLocSegment"/> class.
        /// </summary>
        /// <param name="characterSet">Provides character set</param>
        public CukG2GLocSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// Builds Loc segment
        /// </summary>
        /// <returns>Provides message string</returns>
        public override string BuildSegment()
        {
            if (string.IsNullOrEmpty(this.MandatoryCode1ForOptionalGroup2) || 
                string.IsNullOrEmpty(this.MandatoryCode2ForOptionalGroup2) || 
                string.IsNullOrEmpty(this.MandatoryTextForOptionalGroup2))
            {
                return string.Format(CultureInfo.InvariantCulture, @"LOC{0}{1}{0}{2}{3}", CharacterSet.IS3, this.MandatoryCodeForMandatoryGroup1, this.MandatoryTextForMandatoryGroup1, CharacterSet.IS4);
            }
            return string.Format(CultureInfo.InvariantCulture, @"LOC{0}{1}{0}{2}{3}{4}{3}{5}{3}{6}{7}", 
                CharacterSet.IS3, 
                this.MandatoryCodeForMandatoryGroup1, 
                this.MandatoryTextForMandatoryGroup1, 
                CharacterSet.IS1, 
                this.MandatoryCode1ForOptionalGroup2,                 
                this.MandatoryCode2ForOptionalGroup2,               
                this.MandatoryTextForOptionalGroup2,
                CharacterSet.IS4);
        }
    }
}
