using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    /// <summary>
    /// This class represents the CargoIMP FSU FOH segment.
    /// It provides accessors to the 10 fields, and has a method to 
    /// parse the string version of the message.
    /// </summary>
    [Serializable()]
    public class CargoImpFsaFsuFohStatusDetailSegment : ICargoImpSegment
    {
        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>The date.</value>
        public CargoImpDateTime MovementDate { get; set; }

        private string m_ReceiptAirportCode;
        /// <summary>
        /// Gets or sets the receipt airport code.
        /// </summary>
        /// <value>The receipt airport code.</value>
        public string ReceiptAirportCode
        {
            get { return m_ReceiptAirportCode; }
            set { m_ReceiptAirportCode = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

        private string m_QuantityShipmentDescriptionCode;
        /// <summary>
        /// Gets or sets the quantity detail shipment description code.
        /// </summary>
        /// <value>The quantity detail shipment description code.</value>
        public string QuantityShipmentDescriptionCode
        {
            get { return m_QuantityShipmentDescriptionCode; }
            set { m_QuantityShipmentDescriptionCode = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

        /// <summary>
        /// Gets or sets the quantity detail number of pieces.
        /// </summary>
        /// <value>The quantity detail number of pieces.</value>
        public string QuantityNumberOfPieces { get; set; }

        private string m_QuantityWeightCode;
        /// <summary>
        /// Gets or sets the quantity detail weight code.
        /// </summary>
        /// <value>The quantity detail weight code.</value>
        public string QuantityWeightCode
        {
            get { return m_QuantityWeightCode; }
            set { m_QuantityWeightCode = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

        /// <summary>
        /// Gets or sets the quantity detail weight.
        /// </summary>
        /// <value>The quantity detail weight.</value>
        public string QuantityWeight { get; set; }

        private string m_ReceivedFromName;
        /// <summary>
        /// Gets or sets the received from name.
        /// </summary>
        /// <value>The received from name.</value>
        public string ReceivedFromName
        {
            get { return m_ReceivedFromName; }
            set { m_ReceivedFromName = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

        private string m_VolumeCode;
        /// <summary>
        /// Gets or sets the volume code.
        /// </summary>
        /// <value>The volume code.</value>
        public string VolumeCode
        {
            get { return m_VolumeCode; }
            set { m_VolumeCode = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

        /// <summary>
        /// Gets or sets the volume amount.
        /// </summary>
        /// <value>The volume amount.</value>
        public string VolumeAmount { get; set; }

        /// <summary>
        /// Gets or sets the density group.
        /// </summary>
        /// <value>The density group.</value>
        public string DensityGroup { get; set; }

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


            // DDL Format:  JDDL/1606/JFK/67C20K5400L/NAIROBIART
            //              JDDL/2311/JFK/75C22K7000L/ATL
            //              JDDL/2806/JFK/21C2K-1400L/ATL
            //              JDDL/2806/JFK/123C9K5931.9L/MIA


            // time/date
            MovementDate = new CargoImpDateTime();
            if (lineSegments[1].Length == 5)
            {
            	MovementDate.ParseDate(lineSegments[1], 0);
			}
			else
			{
            	MovementDate.ParseDateWithOptionalTime(lineSegments[1], 0);
			}
			
            // airport code
            ReceiptAirportCode = lineSegments[2];

            // shipment description code and quantity details
            QuantityShipmentDescriptionCode = lineSegments[3].Substring(0, 1);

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
                QuantityNumberOfPieces = lineSegments[3].Substring(1);
            }
            else
            {
                // grab the string from the current position (apres shipment description code) minus
                // the position of the K/L. This gets the piece data
                QuantityNumberOfPieces = lineSegments[3].Substring(1, lineSegments[3].Length - (lineSegments[3].Length - nextWeightPosition) - 1);
                QuantityWeightCode = lineSegments[3].Substring(nextWeightPosition, 1);
                QuantityWeight = lineSegments[3].Substring(nextWeightPosition + 1);
            }

            // final element/receivedFromName isn't mandatory
            if (lineSegments.Length > 4)
            {
                ReceivedFromName = lineSegments[4];
            }

            // so parsing of the segment stops here if there are no other elements
            if (lineSegments.Length <= 5) return;

            // if there's information on the volume then it's definitely better explained for anyone reading this
            // when it's moved onto its own segment, rather than being dumped onto the end of an FSU line
            // Actual Format:   SF2.753DG70
            //                  WV.072DG690
            VolumeCode = lineSegments[5].Substring(0, 2);           
         
            // this may be followed by a dg, so we'll try and parse that out if it exists
            int dgPos = lineSegments[5].IndexOf("DG", StringComparison.InvariantCultureIgnoreCase);
            if (dgPos > 0)
            {
                string dgCode = lineSegments[5].Substring(dgPos);
                DensityGroup = dgCode.Substring(2);  

                string volume = lineSegments[5].Remove(dgPos);
                VolumeAmount = volume.Substring(2);
            }
            else
            {
                VolumeAmount = lineSegments[5].Substring(2);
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
