namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.CukG2G
{
    using Common;
    using Common.Domain;

    /// <summary>
    /// Provides segment BGM (Beginning of message)
    /// </summary>
    [System.Serializable]
    public class CukG2GBgmSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Provides Document/Message type code
        /// </summary>
        public string MessageCode
        {
            get { return "740"; }
        }

        /// <summary>
        /// Provides Master air waybill - prefix
        /// </summary>
        public string Mawp { get; set; }

        /// <summary>
        /// Provides master air waybill- number
        /// </summary>
        public string Mawn { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CukG2GBgmSegment" /> class.
        /// </summary>
        /// <param name="characterSet">Provides character set</param>
        public CukG2GBgmSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// Builds the segment.
        /// </summary>
        /// <returns>
        /// Provides segment string
        /// </returns>
        public override string BuildSegment()
        {
            return string.Format(@"BGM{0}{1}{0}{2}{3}{4}", CharacterSet.IS3, MessageCode, Mawp, Mawn, CharacterSet.IS4);
        }
    }
}
