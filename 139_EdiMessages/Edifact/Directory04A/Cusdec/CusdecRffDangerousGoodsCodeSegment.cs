namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    using Common;
    using Common.Domain;

    /// <summary>
    /// Provides segment RFF (Reference)
    /// </summary>
    [System.Serializable]
    public class CusdecRffDangerousGoodsCodeSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Dangerous goods code (UN number code list) of the type of goods being conveyed on a particular consignment
        /// </summary>
        private string m_DangerousGoodsCode;

        /// <summary>
        /// Gets or sets the Dangerous goods code (UN number code list) of the type of goods being conveyed on a particular consignment
        /// </summary>
        [ValidRegex("^[0-9]{4}$", true)]
        public string Code
        {
            get
            {
                return m_DangerousGoodsCode;
            }

            set
            {
                m_DangerousGoodsCode = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CusdecRffDangerousGoodsCodeSegment" /> class.
        /// </summary>
        /// <param name="characterSet">character set</param>
        internal CusdecRffDangerousGoodsCodeSegment(IEdiCharacterSet characterSet) : base(characterSet)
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
            if (m_DangerousGoodsCode == null || string.IsNullOrEmpty(m_DangerousGoodsCode.Trim()))
            {
                return string.Empty;
            }

            PropertyValidator.Validate(this);

            return "RFF" + CharacterSet.IS3 + "UN" + CharacterSet.IS1 + m_DangerousGoodsCode + CharacterSet.IS4;
        }
    }
}
