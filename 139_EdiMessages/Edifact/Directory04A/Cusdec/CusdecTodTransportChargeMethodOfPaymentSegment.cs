namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    using Common;
    using Common.Domain;

    /// <summary>
    /// Provides segment TOD (Terms Of Delivery)
    /// </summary>
    [System.Serializable]
    public class CusdecTodTransportChargeMethodOfPaymentSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Transport charges method of payment code - C5305
        /// </summary>
        private string m_MethodOfPayment;

        /// <summary>
        /// Gets or sets the transport charges method of payment code - C5305
        /// </summary>
        [ValidRegex("^[a-zA-Z]$", true)]
        public string MethodOfPayment
        {
            get
            {
                return m_MethodOfPayment;
            }
            
            set
            {
                m_MethodOfPayment = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CusdecTodTransportChargeMethodOfPaymentSegment" /> class.
        /// </summary>
        /// <param name="characterSet">character set</param>
        internal CusdecTodTransportChargeMethodOfPaymentSegment(IEdiCharacterSet characterSet) : base(characterSet)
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
            PropertyValidator.Validate(this);

            if (string.IsNullOrEmpty(m_MethodOfPayment))
            {
                return string.Empty;
            }

            return "TOD" + CharacterSet.IS3 + CharacterSet.IS3 + m_MethodOfPayment + CharacterSet.IS4;
        }
    }
}
