 using System;
using System.Globalization;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec
{
    /// <summary>
    /// This class represents the LOC segment in the CUSDEC 912 messages.
    /// </summary>
    [Serializable]
    public class Cusdec912LocSegment : AbstractSegmentBase
    {
        private LocLocationElement m_PortOfDischarge;

        private LocLocationElement m_DestinationPort;

        private LocLocationElement m_DestinationCountry;

        private LocLocationElement m_PortOfShipment;

        /// <summary>
        /// LocLocationElement - Port Of Discharge
        /// </summary>
        public LocLocationElement PortOfDischarge
        {
            get
            {
                if (m_PortOfDischarge == null)
                {
                    m_PortOfDischarge = new LocLocationElement(CharacterSet);
                }

                return m_PortOfDischarge;
            }
        }

        /// <summary>
        /// LocLocationElement - Destination Port
        /// </summary>
        public LocLocationElement DestinationPort
        {
            get
            {
                if (m_DestinationPort == null)
                {
                    m_DestinationPort = new LocLocationElement(CharacterSet);
                }

                return m_DestinationPort;
            }
        }

        /// <summary>
        /// LocLocationElement - Destination Country
        /// </summary>
        public LocLocationElement DestinationCountry
        {
            get
            {
                if (m_DestinationCountry == null)
                {
                    m_DestinationCountry = new LocLocationElement(CharacterSet);
                }

                return m_DestinationCountry;
            }
        }

        /// <summary>
        /// LocLocationElement - Port Of Shipment
        /// </summary>
        public LocLocationElement PortOfShipment
        {
            get
            {
                if (m_PortOfShipment == null)
                {
                    m_PortOfShipment = new LocLocationElement(CharacterSet);
                }

                return m_PortOfShipment;
            }
        }


        /// <summary>
        /// Constructor nhận đối tượng character set
        /// </summary>
        /// <param name="characterSet"></param>
        internal Cusdec912LocSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            ;
        }

        /// <summary>
        /// This method constructs the segment string based on the values of its properties.
        /// </summary>
        /// <returns> The segment string that was built </returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            if (m_PortOfDischarge == null)
            {
                throw new InvalidPropertyValueException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        Resources.InsufficientDataToBuildMessageX,
                        "CUSDEC"));
            }

            var segment = new StringBuilder("LOC")
                .Append(CharacterSet.IS3)
                .Append(m_PortOfDischarge.BuildSegment());

            if (m_DestinationPort != null)
            {
                segment.Append(CharacterSet.IS3);
                segment.Append(m_DestinationPort.BuildSegment());
            }

            if (m_DestinationCountry != null)
            {
                segment.Append(CharacterSet.IS3);
                segment.Append(m_DestinationCountry.BuildSegment());
            }

            if (m_PortOfShipment != null)
            {
                segment.Append(CharacterSet.IS3);
                segment.Append(m_PortOfShipment.BuildSegment());
            }

            segment.Append(CharacterSet.IS4);

            return segment.ToString();
        }

        /// <summary>
        /// This method parses the segment string and populates it properties.
        /// </summary>
        /// <param name="segment"> The segment string </param>
        public override void ParseSegment(string segment)
        {
            base.ParseSegment(segment);
        }
    }
}
