/*
 * Copies the rate description segment of a parsed FWB message onto an airway bill header's FWB
 * data, adding one rate detail line for each incoming rate line description. MapFwbData is the
 * entry point. It first makes sure the FwbData, RateDetailFwbData and RateDetailLines chain
 * exists. Then, for each description, it builds a new line, fills the rate figures through
 * MapRateLine and the description items through MapRateLineDescription, and appends the line. The
 * optional additional description goes onto a single detail object hung off the rate detail data.
 * Nested entities are created through the domain entities provider only when first needed, and
 * country codes are resolved into lookup entities through the lookup service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    /// <summary>
    /// Class that may be used to map the rate description segment data from an FWB to an airway bill.
    /// </summary>
    public class Segment12RateDescriptionFwbMapper : IAirWaybillHeaderFwbMapper
    {
        #region Private Class Variables

        /// <summary>
        /// Instance of the logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The factory that is used to create new concrete entities
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Used to do lookup service calls
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Used to serialize objects into xml
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="domainEntitiesProvider">The factory that is used to create new concrete entities</param>
        /// <param name="lookupService">Used to do lookup service calls</param>
        /// <param name="xmlSerialization">Used to serialize objects into xml</param>
        public Segment12RateDescriptionFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization)
        {
            // Dependencies are stored as given and first used inside MapFwbData. The lookup
            // service serves only country-of-origin items, and the serializer only renders the raw
            // segment for a debug message.
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_XmlSerialization = xmlSerialization;
        }

        #endregion

        #region Implementations of IAirWaybillHeaderFwbMapper

        /// <summary>
        /// Map the rate description segment data for an airway bill
        /// </summary>
        /// <param name="airWaybill">The entity that data should be mapped to</param>
        /// <param name="fwbMessageDetails">The data object containing all the information about an FWB message</param>
        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            Logger.Debug(x => x.Message("Mapping data for segment 12 (Rate Description)"));

            // A missing segment returns before SetupFwbRateLines runs, so a message without this
            // segment gets no FwbData or rate detail containers created here.
            if (fwbMessageDetails.rateDescription == null)
            {
                Logger.Debug(x => x.Message("No data to map..."));
                return;
            }

            // Must run before the loop, which reads RateDetailLines.Count and adds to that list.
            // Lines already on the bill are kept, so new ones are appended after them.
            SetupFwbRateLines(airWaybill);

            Logger.Debug(x => x.Message("Mapping from [{0}]", m_XmlSerialization.SerializeObjectToXml(fwbMessageDetails.rateDescription)));

            foreach (var unMappedRateDescription in fwbMessageDetails.rateDescription.rateLineDescriptions)
            {
                // A fresh line is created for each description. It is added to the list only after
                // both mapping calls, so both calls see the same Count.
                var rateLine = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineData>();

                // Count + 1 gives a one-based number that continues from lines already present.
                // With 2 lines on the bill, this one becomes "3", and it becomes "1" on an empty
                // list.
                MapRateLine(rateLine, unMappedRateDescription.rateLine, airWaybill.FwbData.RateDetailFwbData.RateDetailLines.Count + 1);
                // Passing the number again lets an entry whose rateLine part is null still receive
                // a RateLineNumber from its description part.
                MapRateLineDescription(rateLine, unMappedRateDescription.rateDescription, airWaybill.FwbData.RateDetailFwbData.RateDetailLines.Count + 1);

                // The line is appended even when both of its parts were null, in which case it
                // carries no number and no details.
                airWaybill.FwbData.RateDetailFwbData.RateDetailLines.Add(rateLine);
            }

            // The additional description is optional and is mapped onto one detail object owned by
            // the whole rate detail, not onto any line.
            if (fwbMessageDetails.rateDescription.additionalRateLineDescription != null)
            {
                // An existing detail is reused, so mapping a second message onto the same bill
                // overwrites its fields instead of adding another detail.
                if (airWaybill.FwbData.RateDetailFwbData.AdditionalRateDetailLineDescriptionDetail == null)
                {
                    airWaybill.FwbData.RateDetailFwbData.AdditionalRateDetailLineDescriptionDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDescriptionDetail>();
                }

                MapAdditionalRateLineDescription(airWaybill.FwbData.RateDetailFwbData.AdditionalRateDetailLineDescriptionDetail, fwbMessageDetails.rateDescription.additionalRateLineDescription);
            }

            Logger.Debug(x => x.Message("Completed mapping data for segment 12 (Rate Description)"));
        }

        #endregion

        /// <summary>
        /// Sets up the pass in aiwaybill to be prepared for the mapping of rate lines
        /// </summary>
        /// <param name="airWaybill"></param>
        private void SetupFwbRateLines(IAirWaybillHeader airWaybill)
        {
            // Each level is created only when null, so repeated calls keep data already on the
            // bill. The checks run outer to inner because each one dereferences the level above
            // it.
            if (airWaybill.FwbData == null)
            {
                airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            if (airWaybill.FwbData.RateDetailFwbData == null)
            {
                airWaybill.FwbData.RateDetailFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailData>();
            }

            if (airWaybill.FwbData.RateDetailFwbData.RateDetailLines == null)
            {
                airWaybill.FwbData.RateDetailFwbData.RateDetailLines = new List<IFwbRateDetailLineData>();
            }
        }

        /// <summary>
        /// Fills the rate figures of one line. The number is set only when the rateLine part
        /// exists, and each sub-mapper returns on a null input, so a partial rate line maps only
        /// the parts that are present.
        /// </summary>
        private void MapRateLine(IFwbRateDetailLineData rateLineToPopulate, rateDescriptionRateLineDescriptionRateLine dataToMap, int iteration)
        {
            if (dataToMap == null)
            {
                return;
            }

            // iteration is the one-based position computed in MapFwbData from the list count.
            rateLineToPopulate.RateLineNumber = iteration.ToString();
            MapNumberOfPiecesRateLine(rateLineToPopulate, dataToMap.numberOfPiecesOrRcpDetails);
            MapGrossWeight(rateLineToPopulate, dataToMap.grossWeightInKilos);
            MapRateClassDetails(rateLineToPopulate, dataToMap.rateClassDetails);
            MapCommodityItemNumberDetails(rateLineToPopulate, dataToMap.commodityItemNumberDetails);
            MapChargeableWeight(rateLineToPopulate, dataToMap.chargeableWeightDetails);
            MapRateOrChargeDetails(rateLineToPopulate, dataToMap.rateOrChargeDetails);
            MapTotalDetails(rateLineToPopulate, dataToMap.totalDetails);
        }

        /// <summary>
        /// Fills either the piece count or the rate combination point, depending on which element
        /// the message choice carried.
        /// </summary>
        private void MapNumberOfPiecesRateLine(IFwbRateDetailLineData rateLineToPopulate, numberOfPiecesOrRcpDetails numberOfPiecesOrRcpDetails)
        {
            if (numberOfPiecesOrRcpDetails == null)
            {
                return;
            }

            // The rate detail is created lazily here and in every other rate mapper below, so
            // whichever mapper runs first creates it and the rest reuse it.
            if (rateLineToPopulate.FwbRateDetailLineRateDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineRateDetail>();
            }

            // Any choice other than numberOfPieces is treated as a rate combination point and
            // copied as plain text.
            if (numberOfPiecesOrRcpDetails.ItemElementName == ItemChoiceType.numberOfPieces)
            {
                int numberOfPieces;
                // A non-numeric value such as "12A" fails TryParse and leaves NumberOfPieces at
                // whatever it already held, without raising an error.
                if (int.TryParse(numberOfPiecesOrRcpDetails.Item, out numberOfPieces))
                {
                    rateLineToPopulate.FwbRateDetailLineRateDetail.NumberOfPieces = numberOfPieces;
                }
            }
            else
            {
                rateLineToPopulate.FwbRateDetailLineRateDetail.RateCombinationPoint = numberOfPiecesOrRcpDetails.Item;
            }
        }

        private void MapGrossWeight(IFwbRateDetailLineData rateLineToPopulate, weightDetails grossWeightDetails)
        {
            if (grossWeightDetails == null)
            {
                return;
            }

            if (rateLineToPopulate.FwbRateDetailLineRateDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineRateDetail>();
            }

            // WeightCode is always set to K here whenever a gross weight is present, whatever the
            // incoming data holds.
            rateLineToPopulate.FwbRateDetailLineRateDetail.WeightCode = "K";
            // A value Convert.ToDecimal cannot convert throws. Nothing in this class catches it,
            // so MapFwbData stops partway, with earlier lines already added to the bill.
            rateLineToPopulate.FwbRateDetailLineRateDetail.GrossWeight = Convert.ToDecimal(grossWeightDetails.weight);
        }

        private void MapRateClassDetails(IFwbRateDetailLineData rateLineToPopulate, rateClassDetails rateClassDetails)
        {
            if (rateClassDetails == null)
            {
                return;
            }

            if (rateLineToPopulate.FwbRateDetailLineRateDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineRateDetail>();
            }

            // Only the class code is copied; the other rate class fields come from the commodity
            // item details.
            rateLineToPopulate.FwbRateDetailLineRateDetail.RateClassCode = rateClassDetails.rateClassCode;
        }

        private void MapCommodityItemNumberDetails(IFwbRateDetailLineData rateLineToPopulate, commodityItemNumberDetails commodityItemNumberDetails)
        {
            if (commodityItemNumberDetails == null)
            {
                return;
            }

            if (rateLineToPopulate.FwbRateDetailLineRateDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineRateDetail>();
            }

            // Items and ItemsElementName are read as parallel arrays. The name at index i says how
            // to read the value at the same index, so Items must be at least as long as
            // ItemsElementName.
            for (var i = 0; i < commodityItemNumberDetails.ItemsElementName.Length; i++)
            {
                MapCommodityItemNumberDetails(rateLineToPopulate.FwbRateDetailLineRateDetail, commodityItemNumberDetails.ItemsElementName[i], commodityItemNumberDetails.Items[i]);
            }
        }

        /// <summary>
        /// Routes one commodity item to its field by its choice name. Numeric items go through
        /// Convert.ToInt32, so "100" becomes 100, and choice names not listed are ignored.
        /// </summary>
        private void MapCommodityItemNumberDetails(IFwbRateDetailLineRateDetail rateLineToPopulate, ItemsChoiceType itemsChoiceType, object dataToMapFrom)
        {
            switch (itemsChoiceType)
            {
                case ItemsChoiceType.commodityItemNumber:
                    rateLineToPopulate.CommodityItemNumber = Convert.ToInt32(dataToMapFrom);
                    break;
                case ItemsChoiceType.rateClassCodeBasis:
                    rateLineToPopulate.RateClassCodeBasis = dataToMapFrom.ToString(); // Enum
                    break;
                case ItemsChoiceType.classRatePercentage:
                    rateLineToPopulate.ClassRatePercentage = Convert.ToInt32(dataToMapFrom);
                    break;
                case ItemsChoiceType.uldRateClassType:
                    rateLineToPopulate.UldRateClassType = dataToMapFrom.ToString(); // Enum
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Unlike MapGrossWeight, this writes no weight code; only the chargeable weight value is
        /// set.
        /// </summary>
        private void MapChargeableWeight(IFwbRateDetailLineData rateLineToPopulate, weightDetails chargeableWeightDetails)
        {
            if (chargeableWeightDetails == null)
            {
                return;
            }

            if (rateLineToPopulate.FwbRateDetailLineRateDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineRateDetail>();
            }

            rateLineToPopulate.FwbRateDetailLineRateDetail.ChargeableWeight = Convert.ToDecimal(chargeableWeightDetails.weight);
        }

        private void MapRateOrChargeDetails(IFwbRateDetailLineData rateLineToPopulate, rateChargeDetails rateChargeDetails)
        {
            if (rateChargeDetails == null)
            {
                return;
            }

            if (rateLineToPopulate.FwbRateDetailLineRateDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineRateDetail>();
            }

            // Only one of the two amounts is filled, chosen by the element name. Any other choice
            // value still creates the rate detail but sets nothing on it.
            if (rateChargeDetails.ItemElementName == ItemChoiceType1.rateOrCharge)
            {
                rateLineToPopulate.FwbRateDetailLineRateDetail.RateOrCharge = Convert.ToDecimal(rateChargeDetails.Item);
            }
            else if (rateChargeDetails.ItemElementName == ItemChoiceType1.rateChargeDiscount)
            {
                rateLineToPopulate.FwbRateDetailLineRateDetail.RateChargeDiscount = Convert.ToDecimal(rateChargeDetails.Item);
            }
        }

        private void MapTotalDetails(IFwbRateDetailLineData rateLineToPopulate, totalDetails totalDetails)
        {
            if (totalDetails == null)
            {
                return;
            }

            if (rateLineToPopulate.FwbRateDetailLineRateDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineRateDetail>();
            }

            // As with rate or charge, the choice name decides whether the value is a total charge
            // or a total discount, and other choices set nothing.
            if (totalDetails.ItemElementName == ItemChoiceType2.totalChargeAmount)
            {
                rateLineToPopulate.FwbRateDetailLineRateDetail.TotalChargeAmount = Convert.ToDecimal(totalDetails.Item);
            }
            else if (totalDetails.ItemElementName == ItemChoiceType2.totalDiscountAmount)
            {
                rateLineToPopulate.FwbRateDetailLineRateDetail.TotalDiscountAmount = Convert.ToDecimal(totalDetails.Item);
            }
        }

        /// <summary>
        /// Maps every description item of one line in order. ItemsElementName and Items are read as
        /// parallel arrays, as with the commodity items.
        /// </summary>
        private void MapRateLineDescription(IFwbRateDetailLineData rateLineToPopulate, rateDescriptionRateLineDescriptionRateDescription dataToMap, int iteration)
        {
            if (dataToMap == null)
            {
                return;
            }

            for (var i = 0; i < dataToMap.ItemsElementName.Length; i++)
            {
                MapRateLineDescription(rateLineToPopulate, dataToMap.ItemsElementName[i], dataToMap.Items[i], iteration);
            }
        }

        /// <summary>
        /// Dispatches one description item. It makes sure the description detail exists before any
        /// branch runs, which is why the goods and dimensions overloads below use it without a null
        /// check.
        /// </summary>
        private void MapRateLineDescription(IFwbRateDetailLineData rateLineToPopulate, ItemsChoiceType1 itemsChoiceType, object dataToMap, int iteration)
        {
            if (rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDescriptionDetail>();
                // None marks a detail with no item mapped yet. Each item mapper overwrites the
                // type, so with several items the last one wins: goods then volume leaves Volume.
                rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail.FwbRateLineDescriptionType = FwbRateLineDescription.None;
            }
            
            // Fills the number only if MapRateLine did not, which happens when the message line
            // had no rateLine part. Both paths use the same iteration value.
            if (string.IsNullOrEmpty(rateLineToPopulate.RateLineNumber))
            {
                rateLineToPopulate.RateLineNumber = iteration.ToString();
            }

            switch (itemsChoiceType)
            {
                case ItemsChoiceType1.natureAndQuantityOfGoods:
                    // Each item is cast with as, so an object of a different type becomes null and
                    // is then skipped by the target mapper's null check.
                    MapGoodsDescription(rateLineToPopulate, dataToMap as natureAndQuantityOfGoods);
                    break;
                case ItemsChoiceType1.consolidation:
                    // Consolidation text arrives in the same natureAndQuantityOfGoods type as a
                    // goods description and is told apart only by the choice name.
                    MapConsolidation(rateLineToPopulate, dataToMap as natureAndQuantityOfGoods);
                    break;
                case ItemsChoiceType1.dimensions:
                    MapDimensions(rateLineToPopulate, dataToMap as dimensions);
                    break;
                case ItemsChoiceType1.volume:
                    MapVolume(rateLineToPopulate, dataToMap as volume);
                    break;
                case ItemsChoiceType1.uldNumber:
                    MapUldNumber(rateLineToPopulate, dataToMap as uldNumber);
                    break;
                case ItemsChoiceType1.shippersLoadAndCount:
                    MapShippersLoadAndCount(rateLineToPopulate, dataToMap as shippersLoadAndCount);
                    break;
                case ItemsChoiceType1.harmonisedCommodityCode:
                    MapHarmonisedCommodityCode(rateLineToPopulate, dataToMap as harmonisedCommodityCode);
                    break;
                case ItemsChoiceType1.countryOfOriginOfGoods:
                    MapCountryOfOriginOfGoods(rateLineToPopulate, dataToMap as countryOfOriginOfGoods);
                    break;
                case ItemsChoiceType1.serviceCodeDetails:
                    // Service codes land on the rate line itself, not on the description detail,
                    // and they leave the description type unchanged.
                    MapServiceCodeDetails(rateLineToPopulate, dataToMap as serviceCodeDetails);
                    break;
                default:
                    // Unknown choices are logged at debug level and skipped; the description
                    // detail and line number set above remain.
                    Logger.Debug(x => x.Message("Unexpected ItemsChoiceType {0}", itemsChoiceType));
                    break;
            }
        }

        /// <summary>
        /// Depends on MapRateLineDescription having already created the description detail, because
        /// this overload passes it on without creating one.
        /// </summary>
        private void MapGoodsDescription(IFwbRateDetailLineData rateLineToPopulate, natureAndQuantityOfGoods natureAndQuantityOfGoods)
        {
            if (natureAndQuantityOfGoods == null)
            {
                return;
            }

            MapGoodsDescription(rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail, natureAndQuantityOfGoods);
        }

        private void MapConsolidation(IFwbRateDetailLineData rateLineToPopulate, natureAndQuantityOfGoods natureAndQuantityOfGoods)
        {
            if (natureAndQuantityOfGoods == null)
            {
                return;
            }

            if (rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDescriptionDetail>();
            }

            MapConsolidation(rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail, natureAndQuantityOfGoods);
        }

        /// <summary>
        /// Like MapGoodsDescription, this passes the description detail on as is and depends on the
        /// dispatcher having created it.
        /// </summary>
        private void MapDimensions(IFwbRateDetailLineData rateLineToPopulate, dimensions dimensions)
        {
            if (dimensions == null)
            {
                return;
            }

            MapDimensions(rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail, dimensions);
        }

        private void MapVolume(IFwbRateDetailLineData rateLineToPopulate, volume volume)
        {
            if (volume == null)
            {
                return;
            }

            if (rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDescriptionDetail>();
            }

            MapVolume(rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail, volume);
        }

        private void MapUldNumber(IFwbRateDetailLineData rateLineToPopulate, uldNumber uldNumber)
        {
            if (uldNumber == null)
            {
                return;
            }

            if (rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDescriptionDetail>();
            }

            MapUldNumber(rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail, uldNumber);
        }

        private void MapShippersLoadAndCount(IFwbRateDetailLineData rateLineToPopulate, shippersLoadAndCount shippersLoadAndCount)
        {
            if (shippersLoadAndCount == null)
            {
                return;
            }

            if (rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDescriptionDetail>();
            }

            MapShippersLoadAndCount(rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail, shippersLoadAndCount);
        }

        private void MapHarmonisedCommodityCode(IFwbRateDetailLineData rateLineToPopulate, harmonisedCommodityCode harmonisedCommodityCode)
        {
            if (harmonisedCommodityCode == null)
            {
                return;
            }

            if (rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDescriptionDetail>();
            }

            MapHarmonisedCommodityCode(rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail, harmonisedCommodityCode);
        }

        private void MapCountryOfOriginOfGoods(IFwbRateDetailLineData rateLineToPopulate, countryOfOriginOfGoods countryOfOriginOfGoods)
        {
            if (countryOfOriginOfGoods == null)
            {
                return;
            }

            if (rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail == null)
            {
                rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDescriptionDetail>();
            }

            MapCountryOfOriginOfGoods(rateLineToPopulate.FwbRateDetailLineRateDescriptionDetail, countryOfOriginOfGoods);
        }

        private void MapServiceCodeDetails(IFwbRateDetailLineData rateLineToPopulate, serviceCodeDetails serviceCodeDetails)
        {
            if (serviceCodeDetails == null)
            {
                return;
            }

            rateLineToPopulate.ServiceCode = serviceCodeDetails.serviceCode;
        }

        /// <summary>
        /// Performs the same dispatch as the per-line version, but onto the shared additional
        /// detail. It has no service code branch, and unknown choices are dropped without logging.
        /// </summary>
        private void MapAdditionalRateLineDescription(IFwbRateDetailLineDescriptionDetail rateLineToPopulate, rateDescriptionAdditionalRateLineDescription dataToMap)
        {
            if (dataToMap == null)
            {
                return;
            }

            switch (dataToMap.ItemElementName)
            {
                // The as casts behave as in the per-line dispatch: a mismatched type becomes null
                // and is skipped.
                case ItemChoiceType3.natureAndQuantityOfGoods:
                    MapGoodsDescription(rateLineToPopulate, dataToMap.Item as natureAndQuantityOfGoods);
                    break;
                case ItemChoiceType3.consolidation:
                    MapConsolidation(rateLineToPopulate, dataToMap.Item as natureAndQuantityOfGoods);
                    break;
                case ItemChoiceType3.dimensions:
                    MapDimensions(rateLineToPopulate, dataToMap.Item as dimensions);
                    break;
                case ItemChoiceType3.volume:
                    MapVolume(rateLineToPopulate, dataToMap.Item as volume);
                    break;
                case ItemChoiceType3.uldNumber:
                    MapUldNumber(rateLineToPopulate, dataToMap.Item as uldNumber);
                    break;
                case ItemChoiceType3.shippersLoadAndCount:
                    MapShippersLoadAndCount(rateLineToPopulate, dataToMap.Item as shippersLoadAndCount);
                    break;
                case ItemChoiceType3.harmonisedCommodityCode:
                    MapHarmonisedCommodityCode(rateLineToPopulate, dataToMap.Item as harmonisedCommodityCode);
                    break;
                case ItemChoiceType3.countryOfOriginOfGoods:
                    MapCountryOfOriginOfGoods(rateLineToPopulate, dataToMap.Item as countryOfOriginOfGoods);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the type to GoodsDescription and copies the text. It also creates an empty
        /// dimension object if none exists, so a goods-only detail ends up with a
        /// RateDetailLineDimension attached.
        /// </summary>
        private void MapGoodsDescription(IFwbRateDetailLineDescriptionDetail rateLineToPopulate, natureAndQuantityOfGoods natureAndQuantityOfGoods)
        {
            if (natureAndQuantityOfGoods == null)
            {
                return;
            }

            if (rateLineToPopulate.RateDetailLineDimension == null)
            {
                rateLineToPopulate.RateDetailLineDimension = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDimension>();
            }

            rateLineToPopulate.FwbRateLineDescriptionType = FwbRateLineDescription.GoodsDescription;
            rateLineToPopulate.GoodsDescription = natureAndQuantityOfGoods.natureAndQuantityOfGoods1;
        }

        private void MapConsolidation(IFwbRateDetailLineDescriptionDetail rateLineToPopulate, natureAndQuantityOfGoods natureAndQuantityOfGoods)
        {
            if (natureAndQuantityOfGoods == null)
            {
                return;
            }

            if (rateLineToPopulate.RateDetailLineDimension == null)
            {
                rateLineToPopulate.RateDetailLineDimension = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDimension>();
            }

            // Same steps as MapGoodsDescription, but the text is stored in Consolidation, and
            // GoodsDescription is left as it was.
            rateLineToPopulate.FwbRateLineDescriptionType = FwbRateLineDescription.Consolidation;
            rateLineToPopulate.Consolidation = natureAndQuantityOfGoods.natureAndQuantityOfGoods1;
        }

        private void MapDimensions(IFwbRateDetailLineDescriptionDetail rateLineToPopulate, dimensions dimensions)
        {
            if (dimensions == null)
            {
                return;
            }

            if (rateLineToPopulate.RateDetailLineDimension == null)
            {
                rateLineToPopulate.RateDetailLineDimension = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDimension>();
            }

            // The type is set before any checks below, so it reads Dimensions even when no
            // dimensions turn out to be available.
            rateLineToPopulate.FwbRateLineDescriptionType = FwbRateLineDescription.Dimensions;

            // The weight is copied only when the Specified flag says the element was present. It
            // is kept even if the measurements below are found unavailable.
            if (dimensions.weightInKilogramsSpecified)
            {
                rateLineToPopulate.RateDetailLineDimension.WeightCode = "K";
                rateLineToPopulate.RateDetailLineDimension.Weight = Convert.ToDecimal(dimensions.weightInKilograms);
            }

            // Missing measurements, a null unit code or the exact, case-sensitive unit NDA all
            // mark the line as having no dimensions and skip the size fields. The flag is only
            // ever set to true here and is never cleared.
            if (dimensions.measurements == null || dimensions.measurements.measurementUnitCode == null || dimensions.measurements.measurementUnitCode.Equals("NDA"))
            {
                rateLineToPopulate.RateDetailLineDimension.NoDimensionsAvailable = true;
                return;
            }

            // Unit, sizes and piece count are copied as they arrive, without any conversion or
            // range check.
            rateLineToPopulate.RateDetailLineDimension.MeasurementUnitCode = dimensions.measurements.measurementUnitCode;
            rateLineToPopulate.RateDetailLineDimension.LengthDimension = dimensions.measurements.length;
            rateLineToPopulate.RateDetailLineDimension.WidthDimension = dimensions.measurements.width;
            rateLineToPopulate.RateDetailLineDimension.HeigthDimension = dimensions.measurements.height;
            rateLineToPopulate.RateDetailLineDimension.NumberOfPieces = dimensions.measurements.numberOfPieces;
        }

        private void MapVolume(IFwbRateDetailLineDescriptionDetail rateLineToPopulate, volume volume)
        {
            if (volume == null)
            {
                return;
            }

            if (rateLineToPopulate.RateDetailLineVolume == null)
            {
                rateLineToPopulate.RateDetailLineVolume = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineVolume>();
            }

            // The volume code is copied as is, while the amount goes through Convert.ToDecimal and
            // throws on text it cannot parse.
            rateLineToPopulate.FwbRateLineDescriptionType = FwbRateLineDescription.Volume;
            rateLineToPopulate.RateDetailLineVolume.VolumeCode = volume.volumeCode;
            rateLineToPopulate.RateDetailLineVolume.VolumeAmount = Convert.ToDecimal(volume.volumeAmount);
        }

        private void MapUldNumber(IFwbRateDetailLineDescriptionDetail rateLineToPopulate, uldNumber uldNumber)
        {
            if (uldNumber == null)
            {
                return;
            }

            if (rateLineToPopulate.RateDetailLineUldNumber == null)
            {
                rateLineToPopulate.RateDetailLineUldNumber = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineUldNumber>();
            }

            // Type, serial number and owner code are copied as is into the container object
            // created above.
            rateLineToPopulate.FwbRateLineDescriptionType = FwbRateLineDescription.UldNumber;
            rateLineToPopulate.RateDetailLineUldNumber.UldType = uldNumber.uldType;
            rateLineToPopulate.RateDetailLineUldNumber.UldSerialNumber = uldNumber.uldSerialNumber;
            rateLineToPopulate.RateDetailLineUldNumber.UldOwnerCode = uldNumber.uldOwnerCode;
        }

        private void MapShippersLoadAndCount(IFwbRateDetailLineDescriptionDetail rateLineToPopulate, shippersLoadAndCount shippersLoadAndCount)
        {
            if (shippersLoadAndCount == null)
            {
                return;
            }

            // No container object is needed here; the type and count are stored directly on the
            // detail.
            rateLineToPopulate.FwbRateLineDescriptionType = FwbRateLineDescription.ShippersLoadAndCount;
            // A null or empty slac becomes null. Any other text must be an integer, because
            // int.Parse throws on a value such as "12A", and that ends the whole mapping.
            rateLineToPopulate.ShippersLoadAndCount = string.IsNullOrEmpty(shippersLoadAndCount.slac) ? (int?)null : int.Parse(shippersLoadAndCount.slac);
        }

        private void MapHarmonisedCommodityCode(IFwbRateDetailLineDescriptionDetail rateLineToPopulate, harmonisedCommodityCode harmonisedCommodityCode)
        {
            if (harmonisedCommodityCode == null)
            {
                return;
            }

            // The commodity code is stored as text, without validation.
            rateLineToPopulate.FwbRateLineDescriptionType = FwbRateLineDescription.HarmonisedCommodityCode;
            rateLineToPopulate.HarmonisedCommodityCode = harmonisedCommodityCode.commodityCode;
        }

        private void MapCountryOfOriginOfGoods(IFwbRateDetailLineDescriptionDetail rateLineToPopulate, countryOfOriginOfGoods countryOfOriginOfGoods)
        {
            if (countryOfOriginOfGoods == null)
            {
                return;
            }

            // The country is stored as the lookup entity, not as the raw code. It is found by a
            // filter expression built from the message's ISO code, for example IsoCode = 'DE'.
            rateLineToPopulate.FwbRateLineDescriptionType = FwbRateLineDescription.CountryOfOriginOfGoods;
            rateLineToPopulate.CountryOfOriginOfGoods = m_LookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup>(string.Format("IsoCode = '{0}'", EscapeFilterLiteral(countryOfOriginOfGoods.isoCountryCode)));
        }

        /// <summary>
        /// Doubles each single quote so the code stays inside the quoted literal: O'X becomes O''X.
        /// A null input stays null, which string.Format renders as an empty literal, giving IsoCode
        /// = ''.
        /// </summary>
        private static string EscapeFilterLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
