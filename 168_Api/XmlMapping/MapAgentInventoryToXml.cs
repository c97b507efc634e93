/*
 * Converts an AgentInventory business object into the generated agentInventory XML type and
 * serializes it to a string for search responses. MapBusinessObjectToXml validates the input and
 * then runs a fixed series of private mappers. Each mapper copies one group of fields (inventory
 * type, natural key, flight, consignment, customs, pre-arrival, accountancy, record metadata) onto
 * the same agentInventory instance. Optional value-type fields are written together with their
 * matching Specified flag, and most reference fields are assigned only when the source holds a
 * value. Failures are reported by appending to the caller's errors list and returning an empty
 * string rather than by throwing.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using System.Reflection;
using CYRETIX.Common.Logging;
using System.Globalization;
using System.Linq;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    /// <summary>
    /// The only field is the static logger, so instances carry no per-call state between mappings.
    /// </summary>
    internal class MapAgentInventoryToXml : IMapBusinessObjectToXml
    {
        /// <summary>
        /// Created once for the class; the logger is keyed by the declaring type of the current
        /// method, which is this mapper.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Maps a business object XML.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        /// <param name="errors">The errors.</param>
        /// <returns>The mapped business object XML to be used in returning search responses</returns>
        public string MapBusinessObjectToXml(CYRETIXBusinessObject businessObject, List<string> errors)
        {
            // Null input is rejected before the type check. The errors list must itself be
            // non-null, because every rejection path adds to it.
            if (BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
            {
                errors.Add("BusinessObject is null");
                return string.Empty;
            }

            // Any other business object type is reported instead of cast, so the as-cast that
            // follows cannot yield null.
            if (!(businessObject is AgentInventory))
            {
                errors.Add("BusinessObject is not AgentInventory");
                return string.Empty;
            }

            var inventory = businessObject as AgentInventory;

            // Only mapping and serialization are guarded. An exception from any mapper is logged
            // and turned into an error entry, so the caller gets an empty string and never partial
            // XML.
            try
            {
                // A single agentInventory instance is filled in place by every mapper below, each
                // writing its own distinct set of fields, and it is serialized once at the end.
                var xmlDoc = new agentInventory();
                MapInventoryType(inventory, xmlDoc);
                MapNaturalKeyDetails(inventory, xmlDoc);
                MapFlightDetails(inventory, xmlDoc);
                MapConsignmentDetail(inventory, xmlDoc);
                MapCustomsDetails(inventory, xmlDoc);
                MapPreArrivalStatus(inventory, xmlDoc);
                MapAccountancyDetails(inventory, xmlDoc);
                MapInventoryRecordDetail(inventory, xmlDoc);

                return Utilities.SerializeObjectToXml(xmlDoc);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error generating response").Exception(ex));
                errors.Add("Error generating response");
            }

            // Reached only after the catch block has run.
            return string.Empty;
        }

        /// <summary>
        /// Maps the type of the inventory.
        /// </summary>
        /// <param name="inventoryToMapFrom">The inventory to map from.</param>
        /// <param name="inventoryToMapTo">The inventory to map to.</param>
        void MapInventoryType(AgentInventory inventoryToMapFrom, agentInventory inventoryToMapTo)
        {
            // With no child agent inventories the record stands alone, and its type comes from
            // which of house number and split reference are filled: neither gives masterAwb, house
            // only gives houseAwb, both give splitConsignmentHouseAwb, and split only gives
            // splitConsignment.
            if (!inventoryToMapFrom.AgentInventories.Any())
            {
                if (string.IsNullOrEmpty(inventoryToMapFrom.AirWaybillHouse) && string.IsNullOrEmpty(inventoryToMapFrom.AirWaybillSplitReference))
                    inventoryToMapTo.inventoryType = typeOfInventoryRecord.masterAwb;
                else
                    inventoryToMapTo.inventoryType = !string.IsNullOrEmpty(inventoryToMapFrom.AirWaybillHouse)
                                                 ? string.IsNullOrEmpty(inventoryToMapFrom.AirWaybillSplitReference)
                                                       ? typeOfInventoryRecord.houseAwb
                                                       : typeOfInventoryRecord.splitConsignmentHouseAwb
                                                 : typeOfInventoryRecord.splitConsignment;

                // Every branch of this method sets the Specified flag, so an inventory type is
                // always marked as present.
                inventoryToMapTo.inventoryTypeSpecified = true;
                return;
            }

            // When child inventories exist the record is still to be built, and only the first
            // child's house number is inspected; an empty one gives toBeBuiltMasterAwb.
            if (string.IsNullOrEmpty(inventoryToMapFrom.AgentInventories[0].AirWaybillHouse))
            {
                inventoryToMapTo.inventoryType = typeOfInventoryRecord.toBeBuiltMasterAwb;
                inventoryToMapTo.inventoryTypeSpecified = true;
                return;
            }

            // The first child has a house number at this point, so the parent's own house number
            // decides: present gives toBeBuiltSplitConsignmentHouseAwb, absent gives
            // toBeBuiltConsolidatedMasterAwb.
            inventoryToMapTo.inventoryType = !string.IsNullOrEmpty(inventoryToMapFrom.AirWaybillHouse)
                                                 ? typeOfInventoryRecord.toBeBuiltSplitConsignmentHouseAwb
                                                 : typeOfInventoryRecord.toBeBuiltConsolidatedMasterAwb;
            inventoryToMapTo.inventoryTypeSpecified = true;


        }

        /// <summary>
        /// Maps the inventory record detail.
        /// </summary>
        /// <param name="inventoryToMapFrom">The inventory to map from.</param>
        /// <param name="inventoryToMapTo">The inventory to map to.</param>
        void MapInventoryRecordDetail(AgentInventory inventoryToMapFrom, agentInventory inventoryToMapTo)
        {
            // agentReference and createdOn are copied unconditionally, with no presence check.
            inventoryToMapTo.agentReference = inventoryToMapFrom.AgentReference;

            // isDeleted is marked present only when true; a false value leaves isDeletedSpecified
            // unset.
            if (inventoryToMapFrom.IsDeleted)
            {
                inventoryToMapTo.isDeleted = (bool)inventoryToMapFrom.IsDeleted;
                inventoryToMapTo.isDeletedSpecified = true;
            }

            inventoryToMapTo.createdOn = inventoryToMapFrom.CreatedOn;

            // modifiedOn and its Specified flag are set only when the source has a modification
            // time.
            if (inventoryToMapFrom.ModifiedOn.HasValue)
            {
                inventoryToMapTo.modifiedOn = inventoryToMapFrom.ModifiedOn.Value;
                inventoryToMapTo.modifiedOnSpecified = true;
            }

        }

        /// <summary>
        /// Maps the accountancy details.
        /// </summary>
        /// <param name="inventoryToMapFrom">The inventory to map from.</param>
        /// <param name="inventoryToMapTo">The inventory to map to.</param>
        void MapAccountancyDetails(AgentInventory inventoryToMapFrom, agentInventory inventoryToMapTo)
        {
            // Each nullable flag is copied only when it has a value. A null leaves both the value
            // and its Specified flag unset, so it stays distinguishable from an explicit false.
            if (inventoryToMapFrom.Status2Set.HasValue)
            {
                inventoryToMapTo.status2Set = (bool)inventoryToMapFrom.Status2Set;
                inventoryToMapTo.status2SetSpecified = true;
            }

            if (inventoryToMapFrom.Finalised.HasValue)
            {
                inventoryToMapTo.finalised = inventoryToMapFrom.Finalised.Value;
                inventoryToMapTo.finalisedSpecified = true;
            }

        }

        /// <summary>
        /// Maps the customs details.
        /// </summary>
        /// <param name="inventoryToMapFrom">The inventory to map from.</param>
        /// <param name="inventoryToMapTo">The inventory to map to.</param>
        void MapCustomsDetails(AgentInventory inventoryToMapFrom, agentInventory inventoryToMapTo)
        {
            // Creation and summary times follow the same pattern: the DateTime and its Specified
            // flag are set only when the nullable source has a value.
            if (inventoryToMapFrom.CcsCreationTime.HasValue)
            {
                inventoryToMapTo.ccsCreationTime = (DateTime)inventoryToMapFrom.CcsCreationTime;
                inventoryToMapTo.ccsCreationTimeSpecified = true;
            }

            // customsStatus is built only when the source status object exists, carrying its Code
            // and Description as code and statusText.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(inventoryToMapFrom.CustomsStatus))
            {
                inventoryToMapTo.customsStatus = new customsStatus
                {
                    code = inventoryToMapFrom.CustomsStatus.Code,
                    statusText = inventoryToMapFrom.CustomsStatus.Description
                };
            }

            // Copied as it stands, including null.
            inventoryToMapTo.customsSummaryText = inventoryToMapFrom.CustomsSummaryText;

            if (inventoryToMapFrom.CustomsSummaryTime.HasValue)
            {
                inventoryToMapTo.customsSummaryTime = (DateTime)inventoryToMapFrom.CustomsSummaryTime;
                inventoryToMapTo.customsSummaryTimeSpecified = true;
            }
        }

        /// <summary>
        /// Maps the pre arrival status.
        /// </summary>
        /// <param name="inventoryToMapFrom">The inventory to map from.</param>
        /// <param name="inventoryToMapTo">The inventory to map to.</param>
        void MapPreArrivalStatus(AgentInventory inventoryToMapFrom, agentInventory inventoryToMapTo)
        {
            // The nullable IsPreArrival feeds isErtsPreArrival together with a Specified flag,
            // while IsAgentPrearrival is assigned directly without one.
            if (inventoryToMapFrom.IsPreArrival.HasValue)
            {
                inventoryToMapTo.isErtsPreArrival = (bool)inventoryToMapFrom.IsPreArrival;
                inventoryToMapTo.isErtsPreArrivalSpecified = true;
            }

            inventoryToMapTo.isAgentPreArrival = inventoryToMapFrom.IsAgentPrearrival;

        }

        /// <summary>
        /// Maps the consignment detail.
        /// </summary>
        /// <param name="inventoryToMapFrom">The inventory to map from.</param>
        /// <param name="inventoryToMapTo">The inventory to map to.</param>
        void MapConsignmentDetail(AgentInventory inventoryToMapFrom, agentInventory inventoryToMapTo)
        {
            if (inventoryToMapFrom.PiecesExpected.HasValue)
            {
                // npx holds the expected piece count as a string, so 12 becomes "12". With no
                // value it is left unset, whereas npr is always written from the received count.
                inventoryToMapTo.npx = ((int)inventoryToMapFrom.PiecesExpected).ToString(CultureInfo.CurrentCulture);
            }

            inventoryToMapTo.npr = inventoryToMapFrom.PiecesRecieved.ToString(CultureInfo.CurrentCulture);

            if (inventoryToMapFrom.GrossWeight.HasValue)
            {
                // The decimal weight is narrowed to float, so 12.5m becomes 12.5f.
                inventoryToMapTo.grossWeight = Convert.ToSingle((decimal)inventoryToMapFrom.GrossWeight);
                inventoryToMapTo.grossWeightSpecified = true;
            }

            inventoryToMapTo.goodsDescription = inventoryToMapFrom.GoodsDescription;

            if (inventoryToMapFrom.Status1Set.HasValue)
            {
                inventoryToMapTo.status1Set = inventoryToMapFrom.Status1Set.Value;
                inventoryToMapTo.status1SetSpecified = true;
            }

            // sdc receives only the SDC object's Code, and only when that object exists.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(inventoryToMapFrom.SdcCode))
            {
                inventoryToMapTo.sdc = inventoryToMapFrom.SdcCode.Code;
            }
        }


        /// <summary>
        /// Maps the flight details.
        /// </summary>
        /// <param name="inventoryToMapFrom">The inventory to map from.</param>
        /// <param name="inventoryToMapTo">The inventory to map to.</param>
        void MapFlightDetails(AgentInventory inventoryToMapFrom, agentInventory inventoryToMapTo)
        {
            // Each port is mapped from its UN location's IATA port code and tagged PortType.IATA.
            // A missing location leaves that port unset.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(inventoryToMapFrom.ReceiptUnLocation))
            {
                inventoryToMapTo.arrivalPort = new unLocation
                {
                    portCode = inventoryToMapFrom.ReceiptUnLocation.IataPortCode,
                    portType = PortType.IATA
                };
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(inventoryToMapFrom.OriginUnLocation))
            {
                inventoryToMapTo.originPort = new unLocation
                {
                    portCode = inventoryToMapFrom.OriginUnLocation.IataPortCode,
                    portType = PortType.IATA
                };
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(inventoryToMapFrom.DestinationUnLocation))
            {
                inventoryToMapTo.destinationPort = new unLocation
                {
                    portCode = inventoryToMapFrom.DestinationUnLocation.IataPortCode,
                    portType = PortType.IATA
                };
            }

            // The carrier element carries only the carrier's Code and is skipped when there is no
            // carrier.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(inventoryToMapFrom.AirCarrier))
            {
                inventoryToMapTo.airCarrier = new airCarrier
                {
                    carrierCode = inventoryToMapFrom.AirCarrier.Code
                };
            }

            // An empty flight number is treated like null and leaves flightNumber unset.
            if (!string.IsNullOrEmpty(inventoryToMapFrom.FlightNumber))
            {
                inventoryToMapTo.flightNumber = inventoryToMapFrom.FlightNumber;
            }

            if (inventoryToMapFrom.FlightDate.HasValue)
            {
                inventoryToMapTo.flightDate = (DateTime)inventoryToMapFrom.FlightDate;
                inventoryToMapTo.flightDateSpecified = true;
            }

        }

        /// <summary>
        /// Maps the natural key details.
        /// </summary>
        /// <param name="inventoryToMapFrom">The inventory to map from.</param>
        /// <param name="inventoryToMapTo">The inventory to map to.</param>
        void MapNaturalKeyDetails(AgentInventory inventoryToMapFrom, agentInventory inventoryToMapTo)
        {
            // Shed code, master prefix and master number are copied without presence checks. House
            // number, split reference and nominated agent are set only when present.
            inventoryToMapTo.shed = inventoryToMapFrom.Shed.Code;

            inventoryToMapTo.masterAirwayBillPrefix = inventoryToMapFrom.AirWaybillPrefix;
            inventoryToMapTo.masterAirwayBillNumber = inventoryToMapFrom.AirWaybillMaster;

            if (!string.IsNullOrEmpty(inventoryToMapFrom.AirWaybillHouse))
            {
                inventoryToMapTo.houseAirwayBillNumber = inventoryToMapFrom.AirWaybillHouse;
            }

            if (!string.IsNullOrEmpty(inventoryToMapFrom.AirWaybillSplitReference))
            {
                inventoryToMapTo.splitReferenceNumber = inventoryToMapFrom.AirWaybillSplitReference;
            }

            // The nominated agent is written as the Agent object's Code.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(inventoryToMapFrom.Agent))
            {
                inventoryToMapTo.nominatedAgent = inventoryToMapFrom.Agent.Code;
            }
        }
    }
}
