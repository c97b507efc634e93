/*
 * Assembles the body of an IATA CargoIMP FHL message by having each segment append its line to one
 * StringBuilder, and supplies the envelope values that the CargoImpMessageBase base class uses.
 * The constructor creates the master waybill, shipper, consignee and charge-declaration segments
 * once. Callers fill these through the read-only properties and add any number of house waybill
 * segments before the content is built. BuildCargoImpContent writes the FHL/4 header and then
 * every segment in a fixed order. Parsing is refused, so instances only produce outgoing text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl
{
    [Serializable]
    public class FhlMessage : CargoImpMessageBase
    {
        /// <summary>
        /// Used both in the FHL/4 header line of the body and as the envelope's
        /// MessageReleaseVersion, so changing it affects both.
        /// </summary>
        public static string VersionNumber { get { return "4"; } }

        private readonly MasterAirWaybillSegment m_MasterAirWaybillSegment;

        public MasterAirWaybillSegment MasterAirWaybillSegment
        {
            get { return m_MasterAirWaybillSegment; }
        }

        private readonly List<HouseAirWaybillDetailsSegment> m_HouseAirWaybillDetailsSegments = new List<HouseAirWaybillDetailsSegment>();

        public ReadOnlyCollection<HouseAirWaybillDetailsSegment> HouseAirWaybillDetailsSegments
        {
            // Wraps the live list on each call, so the view shows segments added later but cannot
            // be used to add or remove them.
            get { return new ReadOnlyCollection<HouseAirWaybillDetailsSegment>(m_HouseAirWaybillDetailsSegments); }
        }

        private readonly NameAndAddressSegment m_ShipperNameAndAddress;

        public NameAndAddressSegment ShipperNameAndAddressSegment
        {
            get { return m_ShipperNameAndAddress; }
        }

        private readonly NameAndAddressSegment m_ConsigneeNameAndAddress;

        public NameAndAddressSegment ConsigneeNameAndAddressSegment
        {
            get { return m_ConsigneeNameAndAddress; }
        }

        private readonly ChargeDeclarationsSegment m_ChargeDeclarationsSegment;

        public ChargeDeclarationsSegment ChargeDeclarationsSegment
        {
            get { return m_ChargeDeclarationsSegment; }
        }

        /// <summary>
        /// Shipper and consignee share one segment type and differ only by the SHP and CNE tags
        /// passed here. Because every fixed segment is created here, the getters never return null.
        /// </summary>
        public FhlMessage(IEdiCharacterSet characterSet) : base(characterSet)
        {
            m_MasterAirWaybillSegment = new MasterAirWaybillSegment();
            m_ShipperNameAndAddress = new NameAndAddressSegment("SHP");
            m_ConsigneeNameAndAddress = new NameAndAddressSegment("CNE");
            m_ChargeDeclarationsSegment = new ChargeDeclarationsSegment();
        }

        /// <summary>
        /// Runs the base initialisation first so that these envelope values replace any it sets.
        /// SyntaxIdentifier joins UNO with the character set's suffix.
        /// </summary>
        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();

            AssociationAssignedCode = "IATA";
            ControllingAgency = "Z1";
            MessageReleaseVersion = VersionNumber;
            MessageType = "CIMFHL";
            RecipientQualifier = "IATA";
            SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
            SenderQualifier = "IATA";
            SyntaxVersion = "2";
            Directory = "0";
        }

        /// <summary>
        /// House waybill lines appear in the order they were added, between the master waybill line
        /// and the shipper line. The CVD line comes last and is left out when it has no currency.
        /// </summary>
        protected override string BuildCargoImpContent()
        {
            var message = new StringBuilder();

            message.Append("FHL");
            message.Append("/");
            message.Append(VersionNumber);
            message.Append(Environment.NewLine);

            m_MasterAirWaybillSegment.BuildSegment(message);

            foreach (var houseAirWaybillDetailsSegment in m_HouseAirWaybillDetailsSegments)
            {
                houseAirWaybillDetailsSegment.BuildSegment(message);
            }

            m_ShipperNameAndAddress.BuildSegment(message);
            m_ConsigneeNameAndAddress.BuildSegment(message);
            m_ChargeDeclarationsSegment.BuildSegment(message);

            return message.ToString();
        }

        protected override void ParseCargoImpContent(string cargoImpContent)
        {
            // FHL is only sent (built), never received
            throw new NotSupportedException("An FHL message is built, not parsed.");
        }

        /// <summary>
        /// No null or duplicate check is made; a null entry would fail only when the content is
        /// built.
        /// </summary>
        public void AddHouseAirWaybillDetailsSegment(HouseAirWaybillDetailsSegment houseAirWaybillDetailsSegment)
        {
            m_HouseAirWaybillDetailsSegments.Add(houseAirWaybillDetailsSegment);
        }
    }
}
