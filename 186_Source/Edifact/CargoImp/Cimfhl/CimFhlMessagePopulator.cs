/*
 * Builds an FHL message from a manifest entity by handing each part of the manifest to its own
 * segment populator. The master air waybill segment is filled first. Next comes one house air
 * waybill details segment per house waybill, in list order, each assembled by four sub-populators
 * and then added to the message. The shipper, consignee and charge declaration segments come last.
 * The house sub-populators are created once and reused for every house waybill, while each house
 * waybill gets a fresh segment object.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfhl
{
    using System;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl;

    public class CimFhlMessagePopulator : IEdiMessagePopulator
    {
        public void Populate(IEdiMessage ediMessage, ISequoiaEntity sequoiaEntity)
        {
            Guard.Check.CorrectMessageType<FhlMessage>(ediMessage);
            // The as-cast yields null for any entity that is not an IFhlManifest, and the check
            // below turns that null into an InvalidOperationException.
            var input = sequoiaEntity as IFhlManifest;
            var targetMessage = (FhlMessage)ediMessage;

            if (input == null)
            {
                throw new InvalidOperationException("expected IFhlManifest to be passed in");
            }

            // Populate Master Air Waybill Segment
            var masterAirWaybillPopulator = new FhlAwbPopulator();
            masterAirWaybillPopulator.PopulateMessage(targetMessage.MasterAirWaybillSegment, input.MasterAirWaybillConsignmentData);

            // Populate House Waybill Details
            var numberOfHouseWaybills = input.HouseWaybillDetailsData.Count;

            // With no house waybills, no house populators are created and the message gets no
            // house segments.
            if (numberOfHouseWaybills > 0)
            {
                var houseAirwayBillPopulator = new FhlHawPopulator();
                var descriptionOfGoodsSegmentPopulator = new FhlDogPopulator();
                var harmonisedTariffSchedulePopulator = new FhlTsiPopulator();
                var otherControlInformationPopulator = new FhlOciPopulator();

                for (var count = 0; count < numberOfHouseWaybills; count++)
                {
                    // A new segment is made on each pass so house waybills never share or
                    // overwrite each other's data. The description-of-goods populator receives the
                    // whole house record rather than one of its sub-parts.
                    var houseAirWaybillDetailsSegment = new HouseAirWaybillDetailsSegment();
                    var houseWaybillDetails = input.HouseWaybillDetailsData[count];
                    
                    // Populate House Air Waybill
                    houseAirwayBillPopulator.PopulateMessage(houseAirWaybillDetailsSegment.HouseAirWaybillSegment, houseWaybillDetails.HouseWaybillSummaryData);

                    // Populate Description Of Goods
                    descriptionOfGoodsSegmentPopulator.PopulateMessage(houseAirWaybillDetailsSegment.DescriptionOfGoodsSegment, houseWaybillDetails);

                    // Populate Harmonised Tariff Schedule Information
                    harmonisedTariffSchedulePopulator.PopulateMessage(houseAirWaybillDetailsSegment.HarmonisedTariffScheduleInformationSegment, houseWaybillDetails.HarmonisedCommodityCodeData);

                    // Populate Other Control Information
                    otherControlInformationPopulator.PopulateMessage(houseAirWaybillDetailsSegment.OtherControlInformationSegment, houseWaybillDetails.OtherControlInformationData);

                    // Add the parsed House Air Waybill Segment To EDI Message
                    targetMessage.AddHouseAirWaybillDetailsSegment(houseAirWaybillDetailsSegment);
                }
            }

            // Populate Shipper Name And Address Segment
            var shipperNadPopulator = new FhlNadPopulator();
            // Shipper, consignee and charge declarations are filled after all house segments have
            // been added, and each writes into its own segment of the message.
            shipperNadPopulator.PopulateMessage(targetMessage.ShipperNameAndAddressSegment, input.ShipperData);

            // Populate Consignee Name And Address Segment
            var consigneeNadPopulator = new FhlNadPopulator();
            consigneeNadPopulator.PopulateMessage(targetMessage.ConsigneeNameAndAddressSegment, input.ConsigneeData);

            // Populate Charge Declaration Segment
            var cdlPopulator = new FhlCdlPopulator();
            cdlPopulator.PopulateMessage(targetMessage.ChargeDeclarationsSegment, input.ChargeDeclarationsData);
        }
    }
}
