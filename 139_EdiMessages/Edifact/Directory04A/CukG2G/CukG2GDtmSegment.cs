namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G
{
    using System;

    /// <summary>
    /// Provides DTM Segment
    /// </summary>
    [System.Serializable]
    public class CukG2GDtmSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Provides date of entry
        /// </summary>
        public DateTime? DateOfEntry { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CukG2GDtmSegment"/> class.
        /// </summary>
        /// <param name="characterSet">Provides character set</param>
        public CukG2GDtmSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// Builds DTM Segment
        /// </summary>
        /// <returns>Provides message string</returns>
        public override string BuildSegment()
        {
            return string.Format(@"DTM{0}7{1}{2:yyyyMMdd}{1}102{3}", CharacterSet.IS3, CharacterSet.IS1, this.DateOfEntry, CharacterSet.IS4);
        }
    }
}
