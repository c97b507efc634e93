/*
 * Fills every segment of an FWB message object from one air waybill header by handing each part of
 * the header to a dedicated segment populator. Populate first checks the message type. It then
 * walks the segments in a fixed sequence, creating a fresh populator for each one and passing it
 * the target segment and the matching part of the header. Segments fed from the optional FwbData,
 * Charges and SpecialHandling parts are skipped when those parts are null, so those segments keep
 * whatever values they already held. The only state kept across calls is the service client
 * factory, which is passed through to the sender reference populator.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;
using CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
  /// <summary>
  /// A CimFwb message populator for the <see cref="IEdiMessagePopulator"/> interface. 
  /// The populator populated the <see cref="FwbMessage"/> CimFwb message with a <see cref="IAirWaybillHeader" />.
  /// </summary>
  public class CimFwbMessagePopulator : IEdiMessagePopulator
  {
    /// <summary>
    /// Held only to be forwarded to FwbRefPopulator when the sender reference segment is filled; no
    /// other populator here receives it.
    /// </summary>
    private readonly IServiceClientFactory m_ServiceClientFactory;

    /// <summary>
    /// Initializes a new instance of the <see cref="CimFwbMessagePopulator" /> class.
    /// </summary>
    /// <param name="serviceClientFactory">The service client factory.</param>
    public CimFwbMessagePopulator(IServiceClientFactory serviceClientFactory)
    {
      m_ServiceClientFactory = serviceClientFactory;
    }

    /// <summary>
    /// Populates the <see cref="FwbMessage"/> message.
    /// </summary>
    /// <param name="ediMessage">The edi message.</param>
    /// <param name="sequoiaEntity">The <see cref="IAirWaybillHeader"/> sequoia entity.</param>
    /// <exception cref="InvalidOperationException"></exception>
    public void Populate(IEdiMessage ediMessage, Common.Domain.Entities.ISequoiaEntity sequoiaEntity)
    {
      // The direct cast two lines below would throw InvalidCastException for any other message
      // type, so this check must stay ahead of it.
      Guard.Check.CorrectMessageType<FwbMessage>(ediMessage);
      // A soft cast: an entity that is not an IAirWaybillHeader yields null here, and that null
      // becomes an InvalidOperationException below, after the message cast.
      var airWaybillHeader = sequoiaEntity as IAirWaybillHeader;
      var fwbMessage = (FwbMessage)ediMessage;
      if (airWaybillHeader == null)
      {
        throw new InvalidOperationException("Expected IAirWaybillHeader to be passed in");
      }

      // The consignment details segment takes the whole header, while most later populators
      // receive only the part of the header they map.
      new AirWaybillConsignmentDetailsSegmentPopulator().PopulateMessage(fwbMessage.AirWayBillConsignmentDetailsSegment, airWaybillHeader);

      var fwbFltPopulator = new FwbFltPopulator();
      // Flight bookings and routing are both built from the same Routing object, and the CVD and
      // SRI populators below read it as well.
      fwbFltPopulator.PopulateMessage(fwbMessage.FlightBookingsSegment, airWaybillHeader.Routing);

      var fwbRtgPopulator = new FwbRtgPopulator();
      fwbRtgPopulator.PopulateMessage(fwbMessage.RoutingSegment, airWaybillHeader.Routing);

      var fwbNadPopulator = new FwbNadPopulator();
      // One NAD populator instance serves both parties; Shipper and Consignee are dereferenced
      // without a null check, so a header lacking either throws NullReferenceException on these
      // lines.
      fwbNadPopulator.PopulateMessage(fwbMessage.ShipperSegment, airWaybillHeader.Shipper.FwbData);
      fwbNadPopulator.PopulateMessage(fwbMessage.ConsigneeSegment, airWaybillHeader.Consignee.FwbData);

      var fwbAgtPopulator = new FwbAgtPopulator();
      fwbAgtPopulator.PopulateMessage(fwbMessage.AgentSegment, airWaybillHeader);

      // Created outside the FwbData check because the same instance is reused further down for the
      // other service information segment.
      var ssrAndOsiPopulator = new FwbSsrAndOsiPopulator();
      // With no FwbData, the special service request, also notify and accounting information
      // segments are all left untouched.
      if (airWaybillHeader.FwbData != null)
      {
        if (airWaybillHeader.FwbData.SpecialServiceRequestFwbData != null)
        {
          ssrAndOsiPopulator.PopulateMessage(fwbMessage.SpecialServiceRequestSegment,
                                             airWaybillHeader.FwbData.SpecialServiceRequestFwbData);
        }

        if (airWaybillHeader.FwbData.AlsoNotifyFwbData != null)
        {
          new FwbNfyPopulator().PopulateMessage(fwbMessage.AlsoNotifySegment, airWaybillHeader.FwbData.AlsoNotifyFwbData);
        }

        if (airWaybillHeader.FwbData.AccountingInformationFwbData != null)
        {
          new FwbAccPopulator().PopulateMessage(fwbMessage.AccountingInformationSegment,
                                                airWaybillHeader.FwbData.AccountingInformationFwbData);
        }
      }

      var fwbCvdPopulator = new FwbCvdPopulator();
      fwbCvdPopulator.PopulateMessage(fwbMessage.ChargeDeclarationsSegment, airWaybillHeader.Routing);

      var fwbRtdPopulator = new FwbRtdPopulator();
      fwbRtdPopulator.PopulateMessage(fwbMessage.RateDescriptionSegment, airWaybillHeader);

      var fwbOthPopulator = new FwbOthPopulator();
      fwbOthPopulator.PopulateMessage(fwbMessage.OtherChargesSegment, airWaybillHeader);

      // Both charge summaries come from the same Charges object and are skipped together when it
      // is null.
      if (airWaybillHeader.Charges != null)
      {
        var fwbPpdAndColPopulator = new FwbPpdAndColPopulator();
        fwbPpdAndColPopulator.PopulatePrepaidChargeSummary(fwbMessage.PrepaidChargeSummarySegment, airWaybillHeader.Charges);
        fwbPpdAndColPopulator.PopulateCollectChargeSummary(fwbMessage.CollectChargeSummarySegment, airWaybillHeader.Charges);
      }

      // Shipper's certification and carrier's execution both read the header's SignatureDetails,
      // which is passed on here without a null check.
      new FwbCerPopulator().PopulateMessage(fwbMessage.ShippersCertificationSegment, airWaybillHeader.SignatureDetails);
      new FwbIsuPopulator().PopulateMessage(fwbMessage.CarriersExecutionSegment, airWaybillHeader.SignatureDetails);

      // The shared SSR/OSI populator from above now writes into the other service information
      // segment.
      if (airWaybillHeader.FwbData != null && airWaybillHeader.FwbData.OtherServiceInformationFwbData != null)
      {
        ssrAndOsiPopulator.PopulateMessage(fwbMessage.OtherServiceInformation,
                                                             airWaybillHeader.FwbData.OtherServiceInformationFwbData);
      }

      // The null-conditional operator makes a missing FwbData behave like a missing child, so this
      // segment is skipped in either case; the later optional blocks follow the same pattern.
      if (airWaybillHeader.FwbData?.DestinationCurrencyCollectionChargesFwbData != null)
      {
        new FwbDalrivikPopulator().PopulateMessage(fwbMessage.ChargesInDestinationCurrencySegment,
                                              airWaybillHeader.FwbData.DestinationCurrencyCollectionChargesFwbData);
      }

      var fwbRefPopulator = new FwbRefPopulator();
      // The only populator that receives the service client factory, alongside the whole header.
      fwbRefPopulator.PopulateMessage(m_ServiceClientFactory, fwbMessage.SenderReferenceSegment, airWaybillHeader);
      if (airWaybillHeader.FwbData?.CustomsOriginFwbData != null)
      {
        new FwbCorPopulator().PopulateMessage(fwbMessage.CustomsOriginSegment, airWaybillHeader.FwbData.CustomsOriginFwbData);  
      }

      if (airWaybillHeader.FwbData?.CommissionInformationFwbData != null)
      {
        new FwbCoiPopulator().PopulateMessage(fwbMessage.CommissionInformationSegment, airWaybillHeader.FwbData.CommissionInformationFwbData);  
      }

      if (airWaybillHeader.FwbData?.SalesIncentiveInformationFwbData != null)
      {
        new FwbSiiPopulator().PopulateMessage(fwbMessage.SalesIncentiveInformationSegment, airWaybillHeader.FwbData.SalesIncentiveInformationFwbData);  
      }

      new FwbArdPopulator().PopulateMessage(fwbMessage.AgentReferenceDataSegment, airWaybillHeader);

      // Special handling is read from the header itself, not from under FwbData, and is mapped
      // only when present.
      if (airWaybillHeader.SpecialHandling != null)
      {
        new FwbSphPopulator().PopulateMessage(fwbMessage.SpecialHandlingDetailsSegment, airWaybillHeader.SpecialHandling);  
      }

      if (airWaybillHeader.FwbData?.NominatedHandlingPartyFwbData != null)
      {
        new FwbNomPopulator().PopulateMessage(fwbMessage.NominatedHandlingPartySegment, airWaybillHeader.FwbData.NominatedHandlingPartyFwbData);
      }
      new FwbSriPopulator().PopulateMessage(fwbMessage.ShipmentReferenceInformationSegment, airWaybillHeader.Routing);

      if (airWaybillHeader.FwbData?.OtherParticipantInformationFwbData != null)
      {
        var fwbOpiPopulator = new FwbOpiPopulator();
        // Each participant entry gets its own new segment, which is filled and then appended to
        // the message, so N entries add N OPI segments in list order; an empty list adds none.
        foreach (var fwbOtherParticipantInformation in airWaybillHeader.FwbData.OtherParticipantInformationFwbData)
        {
          var opiMessage = new OtherParticipantInformationSegment();
          fwbOpiPopulator.PopulateMessage(opiMessage, fwbOtherParticipantInformation);
          fwbMessage.AddOtherParticipantInformation(opiMessage);
        }
      }

      if (airWaybillHeader.FwbData?.OtherControlInformationFwbData != null)
      {
        new FwbOciPopulator().PopulateMessage(fwbMessage.OtherCustomsSecurityAndRegulatoryControlInformationSegment,
                                              airWaybillHeader.FwbData.OtherControlInformationFwbData);  
      }
    }
  }
}
