namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    using Common;
    using Common.Domain;

    /// <summary>
    /// Provides segment TAX (Duty/Tax/Fee details)
    /// </summary>
    [System.Serializable]
    public class CusdecTaxTaxlineSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Duty tax fee type code (RFF) - C5153
        /// </summary>
        private string m_TaxTypeCode;

        /// <summary>
        /// Method of payment code C5281
        /// </summary>
        private string m_MethodOfPaymentCode;

        /// <summary>
        /// The tax base quantity
        /// </summary>
        private string m_TaxBaseQuantity;

        /// <summary>
        /// Tax rate identifier code (4 characters only)
        /// </summary>
        private string m_TaxRateId;

        /// <summary>
        /// alphanumeric to represent tax override code
        /// </summary>
        private string m_TaxOverrideCode;

        /// <summary>
        /// The declared amount
        /// </summary>
        private string m_DeclaredAmount;

        /// <summary>
        /// The base amount
        /// </summary>
        private string m_BaseAmount;

        /// <summary>
        /// Gets or sets the Duty tax fee type code (RFF) - C5153
        /// </summary>
        [ValidRegex("^[A-Za-z0-9]{3}$")]
        public string TaxTypeCode
        {
            get
            {
                return m_TaxTypeCode;
            }

            set
            {
                m_TaxTypeCode = value;
            }
        }

        /// <summary>
        /// Gets or sets the Method of payment code C5281
        /// </summary>
        [ValidRegex("^[a-zA-Z]$", true)]
        public string MethodOfPaymentCode
        {
            get
            {
                return m_MethodOfPaymentCode;
            }

            set
            {
                m_MethodOfPaymentCode = value;
            }
        }

        /// <summary>
        /// Gets or sets the tax base quantity
        /// </summary>
        [ValidRegex(@"^[0-9]{1,11}(\.[0-9][0-9]?[0-9]?)?$", true)]
        public string TaxBaseQuantity
        {
            get
            {
                return m_TaxBaseQuantity;
            }

            set
            {
                m_TaxBaseQuantity = value;
            }
        }

        /// <summary>
        /// Gets or sets the Tax rate identifier code (4 characters only)
        /// </summary>
        [ValidRegex("^[A-Z ]{1,3}$", true)]
        public string TaxRateId
        {
            get
            {
                return m_TaxRateId;
            }

            set
            {
                m_TaxRateId = value;
            }
        }

        /// <summary>
        /// Gets or sets the alphanumeric to represent tax override code
        /// </summary>
        [ValidRegex("^[A-Za-z]{3}$", true)]
        public string TaxOverrideCode
        {
            get
            {
                return m_TaxOverrideCode;
            }

            set
            {
                m_TaxOverrideCode = value;
            }
        }

        /// <summary>
        /// Gets or sets the declared amount
        /// </summary>
        [ValidRegex(@"^[0-9]{1,10}(\.[0-9][0-9]?)?$", true)]
        public string DeclaredAmount
        {
            get
            {
                return m_DeclaredAmount;
            }

            set
            {
                m_DeclaredAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets the Amount used to calculate the declared amount may be a percentage
        /// </summary>
        [ValidRegex(@"^[0-9]{1,10}(\.[0-9][0-9]?)?$", true)]
        public string BaseAmount
        {
            get
            {
                return m_BaseAmount;
            }
            
            set
            {
                m_BaseAmount = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CusdecTaxTaxlineSegment" /> class.
        /// </summary>
        /// <param name="characterSet">character set</param>
        internal CusdecTaxTaxlineSegment(IEdiCharacterSet characterSet) : base(characterSet)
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

            string segment = "TAX" + CharacterSet.IS3 + "1" + CharacterSet.IS3 + m_TaxTypeCode;

            if (!string.IsNullOrEmpty(m_TaxRateId) || !string.IsNullOrEmpty(m_TaxOverrideCode))
            {
                // Override
                segment += CharacterSet.IS3 + m_MethodOfPaymentCode ?? string.Empty;
                segment += CharacterSet.IS3 + m_TaxBaseQuantity ?? string.Empty;
                segment += CharacterSet.IS3 + m_TaxRateId ?? string.Empty;
                segment += CharacterSet.IS1.ToString() + CharacterSet.IS1 + CharacterSet.IS1 + CharacterSet.IS1 + m_TaxOverrideCode + CharacterSet.IS1 + CharacterSet.IS1 + "109";
            }
            else
            {
                if (!string.IsNullOrEmpty(m_TaxBaseQuantity))
                {
                    segment += CharacterSet.IS3 + (m_MethodOfPaymentCode ?? string.Empty) + CharacterSet.IS3 + m_TaxBaseQuantity;
                }

                if (!string.IsNullOrEmpty(m_MethodOfPaymentCode) && string.IsNullOrEmpty(m_TaxBaseQuantity))
                {
                    segment += CharacterSet.IS3 + m_MethodOfPaymentCode;
                }
            }
            
            segment += CharacterSet.IS4 + BuildMoa();

            return segment;
        }

        /// <summary>
        /// Builds Moa segment
        /// </summary>
        /// <returns>Returns Moa string</returns>
        private string BuildMoa()
        {
            string moaString = string.Empty;
            if (!string.IsNullOrEmpty(m_DeclaredAmount))
            {
                moaString += "MOA" + CharacterSet.IS3 + "161" + CharacterSet.IS1 + m_DeclaredAmount + CharacterSet.IS4;
            }

            if (!string.IsNullOrEmpty(m_BaseAmount))
            {
                moaString += "MOA" + CharacterSet.IS3 + "56" + CharacterSet.IS1 + m_BaseAmount + CharacterSet.IS4;
            }

            return moaString;
        }
    }
}
