using System;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    /// <summary>
    /// TFD - Transferred to Carrier Cargo Agent
    /// </summary>
    [Serializable]
    public class CargoImpFsaFsuTfdTransferredCarrierSegment : CargoImpQuantityDetailSegmentBase
    {
        private string m_AirportOfTransfer;
        private string m_TransferReference;
        private string m_CarrierCode;
        private readonly CargoImpDateTime m_DateTime;
        private string m_TransferredFromCarrier;
        private string m_TransferredFromName;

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
        /// Gets or sets the transfer reference.
        /// </summary>
        /// <value>The transfer reference.</value>
        [ValidRegex(@"^[0-9]{6}$", true)]
        public string TransferReference
        {
            get
            {
                return m_TransferReference;
            }

            set
            {
                m_TransferReference = value;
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
        /// Gets or sets the transferred from carrier.
        /// </summary>
        /// <value>The transferred from carrier.</value>
        public string TransferredFromCarrier
        {
            get
            {
                return m_TransferredFromCarrier;
            }

            set
            {
                m_TransferredFromCarrier = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets or sets the transferred from name.
        /// </summary>
        /// <value>The transferred from name.</value>
        public string TransferredFromName
        {
            get
            {
                return m_TransferredFromName;
            }

            set
            {
                m_TransferredFromName = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CargoImpFsaFsuTfdTransferredCarrierSegment"/> class.
        /// </summary>
        internal CargoImpFsaFsuTfdTransferredCarrierSegment()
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

            //Optional Transferred from section. "Transf.Ref.no./Transfer From Carrier/Carrier name"
            //+1 = Forward slash after Pieces and Weight field 
            currentPosition += 1;

            if (lineToParse.Length > currentPosition)
            {
                string[] tokenValues = lineToParse.Substring(currentPosition).Split(new[] { "/" }, StringSplitOptions.None);

                if (tokenValues.Length > 0)
                {
                    m_TransferReference = tokenValues[0];
                }

                if (tokenValues.Length > 1)
                {
                    TransferredFromCarrier = tokenValues[1];
                }

                if (tokenValues.Length > 2)
                {
                    TransferredFromName = tokenValues[2];
                }                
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
            returnString.Append("TFD");
            returnString.Append("/");

            // Carrier Code
            returnString.Append(CarrierCode);
            returnString.Append("/");

            // 25Jul16/HKG
            returnString.Append(DateTime.BuildDateWithOptionalTime());

            returnString.Append("/");            
            returnString.Append(AirportOfTransfer);
            returnString.Append("/");

            returnString.Append(ShipmentDescriptionCode);
            returnString.Append(NumberOfPieces);
            returnString.Append(WeightDetail.BuildWeight());

            // Optional Movement Details             
            if (!string.IsNullOrEmpty(TransferReference))
            {
                returnString.Append("/");
                returnString.Append(TransferReference);
            }

            return returnString.ToString();
        }
    }
}
