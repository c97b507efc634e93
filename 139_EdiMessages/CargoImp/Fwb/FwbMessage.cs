// Written for the build: the CargoIMP FWB (air waybill data) message that 186's CimFwbMessagePopulator fills and no file of
// the first commit holds; built as FhlMessage is, its lines in the IATA FWB order the populator follows.
using System;
using System.Collections.Generic;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    /// <summary>
    /// Assembles the body of an IATA CargoIMP FWB message. Every fixed segment is created with the
    /// instance and exposed read-only for callers to fill, and other participant segments are added
    /// through a method. BuildCargoImpContent then has each segment append its line in a fixed
    /// order. Each segment decides for itself whether it has enough data to write anything, so a
    /// segment left unfilled leaves no line.
    /// </summary>
    [Serializable]
    public class FwbMessage : CargoImpMessageBase
    {
        /// <summary>
        /// Used both in the FWB/16 header of the body and as the envelope's MessageReleaseVersion,
        /// so changing it affects both.
        /// </summary>
        public static string VersionNumber { get { return "16"; } }

        /// <summary>
        /// The only repeating segment. Entries are kept in insertion order and written near the end
        /// of the body.
        /// </summary>
        private readonly List<OtherParticipantInformationSegment> m_OtherParticipantInformation = new List<OtherParticipantInformationSegment>();

        /// <summary>
        /// Get-only auto-properties initialised inline, so each instance owns one segment of each
        /// kind for its whole lifetime. Callers change their contents but cannot replace them.
        /// </summary>
        public AirWayBillConsignmentDetailsSegment AirWayBillConsignmentDetailsSegment { get; } = new AirWayBillConsignmentDetailsSegment();
        public FlightBookingsSegment FlightBookingsSegment { get; } = new FlightBookingsSegment();
        public RoutingSegment RoutingSegment { get; } = new RoutingSegment();
        /// <summary>
        /// Shipper and consignee share one segment type and are told apart only by the SHP and CNE
        /// tags given here.
        /// </summary>
        public AirWayBillNameAndAddressSegment ShipperSegment { get; } = new AirWayBillNameAndAddressSegment("SHP");
        public AirWayBillNameAndAddressSegment ConsigneeSegment { get; } = new AirWayBillNameAndAddressSegment("CNE");
        public AgentSegment AgentSegment { get; } = new AgentSegment();
        /// <summary>
        /// The SSR line here and the OSI line further down likewise share ServiceInformationSegment
        /// and are distinguished only by the tag passed to its constructor.
        /// </summary>
        public ServiceInformationSegment SpecialServiceRequestSegment { get; } = new ServiceInformationSegment("SSR");
        public AlsoNotifySegment AlsoNotifySegment { get; } = new AlsoNotifySegment();
        public AccountingInformationSegment AccountingInformationSegment { get; } = new AccountingInformationSegment();
        public ChargeDeclarationsSegment ChargeDeclarationsSegment { get; } = new ChargeDeclarationsSegment();
        public RateDescriptionSegment RateDescriptionSegment { get; } = new RateDescriptionSegment();
        public OtherChargesSegment OtherChargesSegment { get; } = new OtherChargesSegment();
        /// <summary>
        /// The same ChargeSummarySegment type serves both summaries. The PPD and COL identifiers
        /// become the opening text of each block.
        /// </summary>
        public ChargeSummarySegment PrepaidChargeSummarySegment { get; } = new ChargeSummarySegment("PPD");
        public ChargeSummarySegment CollectChargeSummarySegment { get; } = new ChargeSummarySegment("COL");
        public ShippersCertificationSegment ShippersCertificationSegment { get; } = new ShippersCertificationSegment();
        public CarriersExecutionSegment CarriersExecutionSegment { get; } = new CarriersExecutionSegment();
        public ServiceInformationSegment OtherServiceInformation { get; } = new ServiceInformationSegment("OSI");
        public ChargesInDestinationCurrencySegment ChargesInDestinationCurrencySegment { get; } = new ChargesInDestinationCurrencySegment();
        public SenderReferenceSegment SenderReferenceSegment { get; } = new SenderReferenceSegment();
        public CustomsOriginSegment CustomsOriginSegment { get; } = new CustomsOriginSegment();
        public CommissionInformationSegment CommissionInformationSegment { get; } = new CommissionInformationSegment();
        public SalesIncentiveInformationSegment SalesIncentiveInformationSegment { get; } = new SalesIncentiveInformationSegment();
        public AgentReferenceDataSegment AgentReferenceDataSegment { get; } = new AgentReferenceDataSegment();
        public SpecialHandlingDetailsSegment SpecialHandlingDetailsSegment { get; } = new SpecialHandlingDetailsSegment();
        public NominatedHandlingPartySegment NominatedHandlingPartySegment { get; } = new NominatedHandlingPartySegment();
        public ShipmentReferenceInformationSegment ShipmentReferenceInformationSegment { get; } = new ShipmentReferenceInformationSegment();
        public OtherCustomsSecurityAndRegulatoryControlInformationSegment OtherCustomsSecurityAndRegulatoryControlInformationSegment { get; } = new OtherCustomsSecurityAndRegulatoryControlInformationSegment();

        /// <summary>
        /// All segments come from the property initialisers, so the constructor only passes the
        /// character set on to the base class.
        /// </summary>
        public FwbMessage(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// Not checked for null; a null entry would throw only when the body is built.
        /// </summary>
        public void AddOtherParticipantInformation(OtherParticipantInformationSegment otherParticipantInformation)
        {
            m_OtherParticipantInformation.Add(otherParticipantInformation);
        }

        /// <summary>
        /// Runs the base initialisation first so that these IATA envelope values replace any it
        /// sets. The syntax identifier is UNO followed by the character set's suffix.
        /// </summary>
        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();

            AssociationAssignedCode = "IATA";
            ControllingAgency = "Z1";
            MessageReleaseVersion = VersionNumber;
            MessageType = "CIMFWB";
            RecipientQualifier = "IATA";
            SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
            SenderQualifier = "IATA";
            SyntaxVersion = "2";
            Directory = "0";
        }

        /// <summary>
        /// The order of the calls below is the order of lines in the message, so moving a call
        /// moves its line. Each call appends to the same builder after the FWB/16 header.
        /// </summary>
        protected override string BuildCargoImpContent()
        {
            var message = new StringBuilder();
            message.Append("FWB/");
            message.Append(VersionNumber);
            message.Append(Environment.NewLine);

            AirWayBillConsignmentDetailsSegment.BuildSegment(message);
            FlightBookingsSegment.BuildSegment(message);
            RoutingSegment.BuildSegment(message);
            ShipperSegment.BuildSegment(message);
            ConsigneeSegment.BuildSegment(message);
            AgentSegment.BuildSegment(message);
            SpecialServiceRequestSegment.BuildSegment(message);
            AlsoNotifySegment.BuildSegment(message);
            AccountingInformationSegment.BuildSegment(message);
            ChargeDeclarationsSegment.BuildSegment(message);
            RateDescriptionSegment.BuildSegment(message);
            OtherChargesSegment.BuildSegment(message);
            PrepaidChargeSummarySegment.BuildSegment(message);
            CollectChargeSummarySegment.BuildSegment(message);
            ShippersCertificationSegment.BuildSegment(message);
            CarriersExecutionSegment.BuildSegment(message);
            OtherServiceInformation.BuildSegment(message);
            ChargesInDestinationCurrencySegment.BuildSegment(message);
            SenderReferenceSegment.BuildSegment(message);
            CustomsOriginSegment.BuildSegment(message);
            CommissionInformationSegment.BuildSegment(message);
            SalesIncentiveInformationSegment.BuildSegment(message);
            AgentReferenceDataSegment.BuildSegment(message);
            SpecialHandlingDetailsSegment.BuildSegment(message);
            NominatedHandlingPartySegment.BuildSegment(message);
            ShipmentReferenceInformationSegment.BuildSegment(message);
            // One OPI block is emitted per added entry, in the order added, between the SRI line
            // and the OCI line.
            foreach (var otherParticipantInformation in m_OtherParticipantInformation)
            {
                otherParticipantInformation.BuildSegment(message);
            }
            OtherCustomsSecurityAndRegulatoryControlInformationSegment.BuildSegment(message);

            return message.ToString();
        }

        protected override void ParseCargoImpContent(string cargoImpContent)
        {
            // FWB is only sent (built), never received
            throw new NotSupportedException("An FWB message is built, not parsed.");
        }
    }
}
