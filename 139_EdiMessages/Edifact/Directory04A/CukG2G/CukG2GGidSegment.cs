namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G
{
    using System.Globalization;

    /// <summary>
    /// Provides GID segment
    /// </summary>
    [System.Serializable]
    public class CukG2GGidSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Provides segment count
        /// </summary>
        public int SegmentCount
        {
            get;set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CukG2GGidSegment" /> class.
        /// </summary>
        /// <param name="characterSet">The character set</param>
        public CukG2GGidSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// Builds GID segment
        /// </summary>
        /// <returns>Provides message string</returns>
        public override string BuildSegment()
        {
            return string.Format(CultureInfo.InvariantCulture, @"GID{0}{1}{2}", this.CharacterSet.IS3, this.SegmentCount, this.CharacterSet.IS4);
        }
    }
}
