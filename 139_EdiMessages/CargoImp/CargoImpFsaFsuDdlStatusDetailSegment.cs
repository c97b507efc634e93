using System;
using System.Linq;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    /// <summary>
    /// This class represents the CargoIMP FSA/FSU DDL segment.
    /// It provides accessors to its fields, and has a method to 
    /// parse the string version of the message.
    /// </summary>
    [Serializable()]
    public class CargoImpFsaFsuDdlStatusDetailSegment : ICargoImpSegment
    {
        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>The date.</value>
        public CargoImpDateTime MovementDetailDate { get; set; }

        private string m_MovementDetailAirportCode;
        /// <summary>
        /// Gets or sets the movement detail airport code.
        /// </summary>
        /// <value>The movement detail airport code.</value>
        public string MovementDetailAirportCode
        {
            get { return m_MovementDetailAirportCode; }
            set { m_MovementDetailAirportCode = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

        private string m_QuantityDetailShipmentDescriptionCode;
        /// <summary>
        /// Gets or sets the quantity detail shipment description code.
        /// </summary>
        /// <value>The quantity detail shipment description code.</value>
        public string QuantityDetailShipmentDescriptionCode
        {
            get { return m_QuantityDetailShipmentDescriptionCode; }
            set { m_QuantityDetailShipmentDescriptionCode = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

        private string m_QuantityDetailNumberOfPieces;
        /// <summary>
        /// Gets or sets the quantity detail number of pieces.
        /// </summary>
        /// <value>The quantity detail number of pieces.</value>
        public string QuantityDetailNumberOfPieces
        {
            get { return m_QuantityDetailNumberOfPieces; }
            set { m_QuantityDetailNumberOfPieces = value; }
        }

        private string m_QuantityDetailWeightCode;
        /// <summary>
        /// Gets or sets the quantity detail weight code.
        /// </summary>
        /// <value>The quantity detail weight code.</value>
        public string QuantityDetailWeightCode
        {
            get { return m_QuantityDetailWeightCode; }
            set { m_QuantityDetailWeightCode = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

        private string m_QuantityDetailWeight;
        /// <summary>
        /// Gets or sets the quantity detail weight.
        /// </summary>
        /// <value>The quantity detail weight.</value>
        public string QuantityDetailWeight
        {
            get { return m_QuantityDetailWeight; }
            set { m_QuantityDetailWeight = value; }
        }

        private string m_DeliveryToDetailName;
        /// <summary>
        /// Gets or sets the delivery to detail name.
        /// </summary>
        /// <value>The delivery to detail name.</value>
        public string DeliveryToDetailName
        {
            get { return m_DeliveryToDetailName; }
            set { m_DeliveryToDetailName = value; }
        }
        
        /// <summary>
        /// Parses the line.
        /// </summary>
        /// <param name="lineToParse">The line to parse.</param>
        public void ParseLine(string lineToParse)
        {
            if (string.IsNullOrEmpty(lineToParse)) return;

            // split the string on the newline character and only use the first line
            var lines = lineToParse.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            if (lines.Length == 0) return;

            // get each line and split it use the separator
            var lineSegments = lines[0].Split(new string[] { "/" }, StringSplitOptions.None);

            // if there are no segments then we can't really parse it, so quietly fail and move on
            if (lineSegments.Length == 1) return;

            // get the number of segments contained in the string
            int numSegments = lineSegments.Length;

            // if the date is not empty, parse it
            if (!string.IsNullOrEmpty(lineSegments[1]))
            {
                MovementDetailDate = new CargoImpDateTime();                
                if(lineSegments[1].Length > 5)
                {
                    MovementDetailDate.ParseDateWithOptionalTime(lineSegments[1], 0);                    
                }
                else
                {
                    MovementDetailDate.ParseDate(lineSegments[1], 0);
                }
            }

            // if the airport code is not empty, parse it
            if (numSegments > 2 && !string.IsNullOrEmpty(lineSegments[2]))
            {
                m_MovementDetailAirportCode = lineSegments[2];
            }

            // if the shipment description code and other quantity details are not empty, parse it
            if (numSegments > 3 && !string.IsNullOrEmpty(lineSegments[3]))
            {
                // the next character is the shipment description code
                QuantityDetailShipmentDescriptionCode = lineSegments[3].Substring(0, 1);

                // now get the number of pieces
                // we'll just scan through the string until we hit the first K or L
                // which should fall directly after the end of the pieces data
                int nextWeightPosition = lineSegments[3].IndexOf('K');
                if (nextWeightPosition < 0)
                {
                    nextWeightPosition = lineSegments[3].IndexOf('L');
                }
                // if we can't find the beginning of the weight section, then just assume
                // that the rest of the string is the number of pieces, so take it and move on
                if (nextWeightPosition < 0)
                {
                    QuantityDetailNumberOfPieces = lineSegments[3].Substring(1); // get all but the first character
                }
                else
                {
                    // grab the string from the current position (apres shipment description code) minus
                    // the position of the K/L. This gets the piece data
                    QuantityDetailNumberOfPieces = lineSegments[3].Substring(1, lineSegments[3].Length - (lineSegments[3].Length - nextWeightPosition) - 1);
                    QuantityDetailWeightCode = lineSegments[3].Substring(nextWeightPosition, 1);
                    QuantityDetailWeight = lineSegments[3].Substring(nextWeightPosition + 1);
                }
            }

            // if the final bit is not empty, parse it
            if (numSegments == 5 && !string.IsNullOrEmpty(lineSegments[4]))
            {
                DeliveryToDetailName = lineSegments[4];
            }
        }

        /// <summary>
        /// Builds the line.
        /// </summary>
        /// <returns></returns>
        public string BuildLine()
        {
            return string.Empty;
        }
    }
}
