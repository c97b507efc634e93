namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    using System;
    using System.Text;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.EdiMessages.Properties;

    /// <summary>
    /// RCT - Received from Carrier
    /// </summary>
    [Serializable]
    public class CargoImpFsaFsuRctReceivedFromCarrierSegment : CargoImpQuantityDetailSegmentBase
    {
        private string m_AirportOfTransfer;
        private string m_CarrierCode;
        private readonly CargoImpDateTime m_DateTime;
        private string m_ReceivingCarrier;
        private string m_ReceivingName;

        /// <summary>
        /// Gets or sets the airport of transfer.
        /// </summary>
        /// <value>The airport of transfer.</value>
        [ValidRegex(@"^([A-Za-z]{3}|[A-Za-z]{5})$")]
        public string AirportOfTransfer
        {
            get
            {
                return m_AirportOfTransfer;
            }

            set
            {
                m_AirportOfTransfer = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets or sets the carrier code.
        /// </summary>
        /// <value>The carrier code.</value>
        [ValidRegex(@"^[0-9A-Za-z]{2,3}$")]
        public string CarrierCode
        {
            get
            {
                return m_CarrierCode;
            }

            set
            {
                m_CarrierCode = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The Date/Time that contains Date and Time are together.
        /// @example 25Jul16
        /// </summary>
        /// <value>The date time.</value>
        public CargoImpDateTime DateTime
        {
            get
            {
                return m_DateTime;
            }
        }

        /// <summary>
        /// Gets or sets the receiving carrier.
        /// </summary>
        /// <value>The receiving carrier.</value>
        public string ReceivingCarrier
        {
            get
            {
                return m_ReceivingCarrier;
            }

            set
            {
                m_ReceivingCarrier = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets or sets the receiving cargo agent name.
        /// </summary>
        /// <value>The receiving name.</value>
        public string ReceivingName
        {
            get
            {
                return m_ReceivingName;
            }

            set
            {
                m_ReceivingName = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CargoImpFsaFsuRctReceivedFromCarrierSegment"/> class.
        /// </summary>
        internal CargoImpFsaFsuRctReceivedFromCarrierSegment()
        {
            m_DateTime = new CargoImpDateTime();
        }

        private void ValidateMandatoryFieldsExist()
        {
            PropertyValidator.Validate(this);

            // Validate same fields of nested objects
            PropertyValidator.Validate(m_DateTime);
            PropertyValidator.Validate(m_WeightDetail);

            if (string.IsNullOrEmpty(DateTime.Day) || string.IsNullOrEmpty(DateTime.Month))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            
            //Both such be these fields but not els.                         
            if (string.IsNullOrEmpty(WeightDetail.WeightCode) != string.IsNullOrEmpty(WeightDetail.Weight))
            {
               throw new EdiMessageException(Resources.MissingOrInvalidSegmentData); 
            }
        }

        /// <summary>
        /// Parses the specific line type.
        /// </summary>
        /// <param name="lineToParse">The line to parse.</param>
        public override void ParseLine(string lineToParse)
        {
            if (lineToParse == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "lineToParse");
            }

            // Carrier Code
            int currentPosition = lineToParse.IndexOf('/', 4);
            m_CarrierCode = lineToParse.Substring(4, currentPosition - 4);

            // Includes Type Indicator, and forward slash
            currentPosition++;

            // Parse date
            currentPosition += DateTime.ParseDateWithOptionalTime(lineToParse, currentPosition) + 1;

            // Parse Airport
            m_AirportOfTransfer = lineToParse.Substring(currentPosition, lineToParse.IndexOf('/', currentPosition) - currentPosition);

            // +3 = Airport
            // +1 = Forward slash
            currentPosition += m_AirportOfTransfer.Length + 1;

            // Parse Pieces and Weight (if any)
            currentPosition += ParsePiecesAndWeight(lineToParse, currentPosition);

            // If there is optional movement data then process it otherwise no need to parse anymore.
            if (lineToParse.Length > (currentPosition + 1))
            {
                // +1 = Forward slash after Pieces and Weight field 
                ParseOptionalReceiveFromDetails(lineToParse.Substring(currentPosition + 1));
            }
        }

        /// <summary>
        /// Parses the optional receive from details.
        /// </summary>
        /// <param name="receiveFromDetails">The receive from details.</param>
        private void ParseOptionalReceiveFromDetails(string receiveFromDetails)
        {
            ReceivingCarrier = receiveFromDetails.Substring(0, 2);

            // Check we have an optional receiving name
            if (receiveFromDetails.Length > 3)
            {
                ReceivingName = receiveFromDetails.Substring(3);
            }
        }

        /// <summary>
        /// Builds the specific line type.
        /// </summary>
        /// <returns>
        /// The cargo IMP line string.
        /// </returns>
        public override string BuildLine()
        {
            StringBuilder returnString = new StringBuilder();

            ValidateMandatoryFieldsExist();

            // Type Indicator
            returnString.Append("RCT");
            returnString.Append("/");

            // Carrier Code
            returnString.Append(CarrierCode);
            returnString.Append("/");

            // 25Jul16/HKG
            returnString.Append(DateTime.BuildDateWithOptionalTime());

            returnString.Append("/");            
            returnString.Append(AirportOfTransfer);

            returnString.Append(BuildQuantityDetail());

            // No optional Movement Details will be output.

            return returnString.ToString();
        }
    }
}
