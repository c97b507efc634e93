using System;
using System.Linq;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    /// <summary>
    /// This class represents the CargoIMP FSA/FSU status detail segment.
    /// It provides accessors to its fields, and has a method to 
    /// parse the string version of the message.
    /// </summary>
    [Serializable()]
    public class CargoImpFsaFsuStatusDetailSegment : ICargoImpSegment
    {
        private string m_MovementDetailCarrier;
        /// <summary>
        /// Gets or sets the movement detail carrier.
        /// </summary>
        /// <value>The movement detail carrier.</value>
        public string MovementDetailCarrier
        {
            get { return m_MovementDetailCarrier; }
            set { m_MovementDetailCarrier = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

        private string m_MovementDetailFlightNumber;
        /// <summary>
        /// Gets or sets the movement detail flight number.
        /// </summary>
        /// <value>The movement detail flight number.</value>
        public string MovementDetailFlightNumber
        {
            get { return m_MovementDetailFlightNumber; }
            set { m_MovementDetailFlightNumber = value; }
        }

        /// <summary>
        /// Gets or sets the movement detail date.
        /// </summary>
        /// <value>The movement detail date.</value>
        public CargoImpDateTime MovementDetailDate { get; set; }

        private string m_MovementDetailDayChangeIndicator;
        /// <summary>
        /// Gets or sets the movement detail day change.
        /// </summary>
        /// <value>The movement detail day change.</value>
        public string MovementDetailDayChangeIndicator
        {
            get { return m_MovementDetailDayChangeIndicator; }
            set { m_MovementDetailDayChangeIndicator = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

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

        private string m_ArrivalTimeIndicator;
        /// <summary>
        /// Gets or sets the arrival time indicator.
        /// </summary>
        /// <value>The arrival time indicator.</value>
        public string ArrivalTimeIndicator
        {
            get { return m_ArrivalTimeIndicator; }
            set { m_ArrivalTimeIndicator = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

        /// <summary>
        /// Gets or sets the arrival time.
        /// </summary>
        /// <value>The arrival time.</value>
        public string ArrivalTime { get; set; }

        private string m_ArrivalDayChangeIndicator;
        /// <summary>
        /// Gets or sets the arrival day change indicator.
        /// </summary>
        /// <value>The arrival day change indicator.</value>
        public string ArrivalDayChangeIndicator
        {
            get { return m_ArrivalDayChangeIndicator; }
            set { m_ArrivalDayChangeIndicator = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }


        /// <summary>
        /// Parses the line.
        /// </summary>
        /// <param name="lineToParse">The line to parse.</param>
        public void ParseLine(string lineToParse)
        {
            if (string.IsNullOrEmpty(lineToParse)) return;


            // split the string using the separator
            var lineSegments = lineToParse.Split(new string[] { "/" }, StringSplitOptions.None);

            // if there are no segments then we can't really parse it, so quietly fail and move on
            if (lineSegments.Length == 1) return;


            // FSA format 1:    PAGA/ KQ0653/1710-/MBA/ 4M207C4460K
            // FSA format 2:    ASA/ BA0234/1420/MBA/ 1M5509XCC5600K
            // FSA format 3:    TVD/ OA0535/2015-/MBA/ 24M10520C0720K
            // FSA/FSU format 4:    ASA/ AT9112//JNB/ E31179X0700K

            // FSU format 1:    OPDX/ AC0870/1518 /YYZ/ E33500S 1838K/Q/1839
            // FSU format 2:    ASU/ KQ0180/1925-/MBA/ GN1846S5240L
            // FSU format 3:    TVD/ BA0054/2305 /MBA/ KN2530S19979K/Q/1125 


            // the first element, if it exists, should be the flight number
            if (lineSegments[1].Length > 0)
            {
                MovementDetailCarrier = lineSegments[1].Substring(0, 2);
                MovementDetailFlightNumber = lineSegments[1].Substring(2);
            }

            // the second element contains the date and day change indicator
            MovementDetailDate = new CargoImpDateTime();
            if (lineSegments[2].Length > 5)
            {
                MovementDetailDate.ParseDateWithOptionalTime(lineSegments[2], 0);
            }
            else
            {
                MovementDetailDate.ParseDate(lineSegments[2], 0);
            }
            
            if (lineSegments[2].Contains("-"))
            {
                MovementDetailDayChangeIndicator = lineSegments[2].Substring(lineSegments[2].Length - 1);
            }

            MovementDetailAirportCode = lineSegments[3];

            // now handle the quantity details
            
            // the next character is the shipment description code
            QuantityDetailShipmentDescriptionCode = lineSegments[4].Substring(0, 1);

            // now get the number of pieces
            // we'll just scan through the string until we hit the first K or L
            // which should fall directly after the end of the pieces data
            int nextWeightPosition = lineSegments[4].IndexOf('K');
            if (nextWeightPosition < 0)
            {
                nextWeightPosition = lineSegments[4].IndexOf('L');
            }

            // if we can't find the end of the weight section, then just assume
            // that the rest of the string is the number of pieces, so take it and move on
            if (nextWeightPosition < 0)
            {
                QuantityDetailNumberOfPieces = lineSegments[4].Substring(1, lineSegments[4].Length - 1);              
            }
            else
            {
                // grab the string from the current position (apres shipment description code) minus
                // the position of the K/L. This gets the piece data
                QuantityDetailNumberOfPieces = lineSegments[4].Substring(1, lineSegments[4].Length - (lineSegments[4].Length - nextWeightPosition) - 1);
                QuantityDetailWeightCode = lineSegments[4].Substring(nextWeightPosition, 1);
                QuantityDetailWeight = lineSegments[4].Substring(nextWeightPosition + 1);                
            }

            // if the line has only 5 segments then we're parsing a resend which
            // doesn't show the arrival time. If that's the case then don't bother
            // to continue
            if (lineSegments.Length < 7) return;

            // the next string contains the arrival time indicator and arrival time and
            // potential day change from 7 onwards)
            if (lineSegments[6].Length > 0 && char.IsDigit(lineSegments[6], 0))
            {
                // indicator and time are held in separate segments
                ArrivalTimeIndicator = lineSegments[5].Substring(0, 1);
                ArrivalTime = lineSegments[6].Substring(0, 4);
                if (lineSegments[6].Contains("-"))
                {
                    ArrivalDayChangeIndicator = lineSegments[6].Substring(5);
                }
            }
            else
            {
                ArrivalTimeIndicator = lineSegments[6].Substring(0, 1);
                ArrivalTime = lineSegments[6].Substring(1, 4);
                if (lineSegments[6].Contains("-"))
                {
                    ArrivalDayChangeIndicator = lineSegments[6].Substring(6);
                }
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
