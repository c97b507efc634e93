namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    using System.Text;
    using Common;
    using Common.Domain;

    /// <summary>
    /// Provides segment TDT (Transport Details)
    /// </summary>
    [System.Serializable]
    public class CusdecTdtTransportDetailsSegments : AbstractSegmentBase
    {
        /// <summary>
        /// Transport mode code
        /// </summary>
        private string m_TransportModeCode;

        /// <summary>
        /// The carrier name
        /// </summary>
        private string m_CarrierName;

        /// <summary>
        /// The transport identifier
        /// </summary>
        private string m_TransportId;

        /// <summary>
        /// The transport country
        /// </summary>
        private string m_TransportCountry;

        /// <summary>
        /// Gets or sets the Mode of transport of a second leg when different from previous qualifier 2, e.g. Mode of transport crossing the border to EU or final destination where exit duties take place
        /// </summary>
        private string m_InlandModeOfTransportCode;

        /// <summary>
        /// The inland transport identity
        /// </summary>
        private string m_InlandTransportIdentity;

        /// <summary>
        /// The inland transport identity inland language
        /// </summary>
        private string m_InlandTransportIdentityInlandLanguage;

        /// <summary>
        /// Gets or sets the transport mode code
        /// </summary>
        [ValidRegex("^[0-9]$", true)]
        public string TransportModeCode
        {
            get
            {
                return m_TransportModeCode;
            }

            set
            {
                m_TransportModeCode = value;
            }
        }

        /// <summary>
        /// Gets or sets the transporter identity
        /// </summary>
        [ValidRegex(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(0, 35)]
        public string CarrierName
        {
            get
            {
                return m_CarrierName;
            }
            
            set
            {
                m_CarrierName = CharacterSet.EscapeString(value);
            }
        }

        /// <summary>
        /// Gets or sets the Transport identifier:aircraft ID
        /// </summary>
        [ValidRegex(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(0, 27)]
        public string TransportId
        {
            get
            {
                return m_TransportId;
            }

            set
            {
                m_TransportId = CharacterSet.EscapeString(value);
            }
        }

        /// <summary>
        /// Gets or sets the Nationality of means of transport crossing the border (ISO ALPHA 2 code)
        /// </summary>
        [ValidRegex("^[a-zA-Z]{2}$", true)]
        public string TransportCountry
        {
            get
            {
                return m_TransportCountry;
            }
            
            set
            {
                m_TransportCountry = value;
            }
        }

        /// <summary>
        /// Gets or sets the Mode of transport of a second leg when different from previous qualifier 2, e.g. Mode of transport crossing the border to EU or final destination where exit duties take place
        /// </summary>
        [ValidRegex("^[0-9]$", true)]
        public string InlandModeOfTransportCode
        {
            get
            {
                return m_InlandModeOfTransportCode;
            }
            
            set
            {
                m_InlandModeOfTransportCode = value;
            }
        }

        /// <summary>
        /// Gets or sets the Identity of means of transport when different from previous qualifier 3, e.g. nationality of ship at final destination
        /// </summary>
        [ValidRegex(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(0, 27)]
        public string InlandTransportIdentity
        {
            get
            {
                return m_InlandTransportIdentity;
            }
            
            set
            {
                m_InlandTransportIdentity = CharacterSet.EscapeString(value);
            }
        }

        /// <summary>
        /// Gets or sets the Language used in identity of means of transport when different from previous qualifier 3 (ISO ALPHA 2 Code)
        /// </summary>
        [ValidRegex("^[a-zA-Z]{2}$", true)]
        public string InlandTransportIdentityInlandLanguage
        {
            get
            {
                return m_InlandTransportIdentityInlandLanguage;
            }
            
            set
            {
                m_InlandTransportIdentityInlandLanguage = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CusdecTdtTransportDetailsSegments" /> class.
        /// </summary>
        /// <param name="characterSet">character set</param>
        internal CusdecTdtTransportDetailsSegments(IEdiCharacterSet characterSet) : base(characterSet)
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
            StringBuilder builder = new StringBuilder();

            // For tdt for 1st transport
            if (!string.IsNullOrEmpty(m_TransportModeCode) || !string.IsNullOrEmpty(m_CarrierName) || !string.IsNullOrEmpty(m_TransportId) || !string.IsNullOrEmpty(m_TransportCountry))
            {
                builder.Append("TDT");
                builder.Append(CharacterSet.IS3);
                builder.Append("13");
                builder.Append(CharacterSet.IS3);
                builder.Append(CharacterSet.IS3);
                builder.Append(m_TransportModeCode);
                BuildSubSection(builder);
                builder.Append(CharacterSet.IS4);
            }

            // For tdt for 2nd transport
            if (!string.IsNullOrEmpty(m_InlandModeOfTransportCode) || !string.IsNullOrEmpty(m_InlandTransportIdentity))
            {
                builder.Append("TDT");
                builder.Append(CharacterSet.IS3);
                builder.Append("1");
                builder.Append(CharacterSet.IS3);
                builder.Append(CharacterSet.IS3);
                builder.Append(m_InlandModeOfTransportCode);
                BuildInlandSubSection(builder);
                builder.Append(CharacterSet.IS4);
            }
            
            return builder.ToString();
        }

        private void BuildSubSection(StringBuilder builder)
        {
            if (!string.IsNullOrEmpty(m_CarrierName) || !string.IsNullOrEmpty(m_TransportId) || !string.IsNullOrEmpty(m_TransportCountry))
            {
                builder.Append(CharacterSet.IS3);
                builder.Append(CharacterSet.IS3);
                builder.Append(CharacterSet.IS3);
                builder.Append(CharacterSet.IS3);
                builder.Append(CharacterSet.IS3);
                if (m_CarrierName != null)
                {
                    builder.Append(m_CarrierName);
                }

                if (!string.IsNullOrEmpty(m_TransportId) || !string.IsNullOrEmpty(m_TransportCountry))
                {
                    builder.Append(CharacterSet.IS1);
                    builder.Append(CharacterSet.IS1);
                    builder.Append(CharacterSet.IS1);
                    builder.Append(m_TransportId);
                    if (!string.IsNullOrEmpty(m_TransportCountry))
                    {
                        builder.Append(CharacterSet.IS1);
                        builder.Append(m_TransportCountry);
                    }
                }
            }
        }

        private void BuildInlandSubSection(StringBuilder builder)
        {
            if (!string.IsNullOrEmpty(m_InlandTransportIdentity))
            {
                builder.Append(CharacterSet.IS3);
                builder.Append(CharacterSet.IS3);
                builder.Append(CharacterSet.IS3);
                builder.Append(CharacterSet.IS3);
                builder.Append(CharacterSet.IS3);
                builder.Append(CharacterSet.IS1);
                builder.Append(CharacterSet.IS1);
                builder.Append(CharacterSet.IS1);
                
                builder.Append(m_InlandTransportIdentity);
                if (!string.IsNullOrEmpty(m_InlandTransportIdentityInlandLanguage))
                {
                    builder.Append(CharacterSet.IS1);
                    builder.Append(m_InlandTransportIdentityInlandLanguage);
                }
            }
        }
    }
}
