using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// RFF Segment - Quota Code
    /// Container on which the retricted segment is created
    /// Qualifier ABJ - Quota Code
    /// </summary>
    [System.Serializable]
    public class CusdecRffQuotaCodeSegment 
        : AbstractSegmentBase
    {
        private string m_Number = null;
        /// <summary>
        /// Quota order number. six digits.
        /// </summary>
        [ValidRegex(@"^[0-9]{6}$", true)]
       public string Number
        {
            get { return m_Number; }
            set { m_Number = value; }
        }

        internal CusdecRffQuotaCodeSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            CYRETIX.Sequoia.Common.PropertyValidator.Validate(this);

            if (string.IsNullOrEmpty(m_Number))
            {
                return string.Empty;
            }

            return "RFF" + CharacterSet.IS3 + "ABJ" + CharacterSet.IS1 + m_Number + CharacterSet.IS4;
        }
    }
}
