/*
 * Holds one consolidation row as a flat set of settable properties. These cover its type and
 * state, master and house documents, carrier, origin and destination locations, and close-out
 * times. PrimaryKey reads ConsolidationId so that code using IConsolidationListItem can identify
 * the row. Everything else is stored exactly as it is set, with no checks between the IDs and the
 * codes or names that describe them.
 */
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using System;

namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    public class ConsolidationListItem : IConsolidationListItem
    {
        /// <summary>
        /// No backing field; each read returns the current ConsolidationId.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return ConsolidationId;
            }
        }
        public Guid ConsolidationId
        {
            get;
            set;
        }
        /// <summary>
        /// ConsolidationTypeID, ConsolidationType and ConsolidationTypeDescription further down are
        /// three separate properties, so updating the ID does not refresh either text value.
        /// </summary>
        public Guid? ConsolidationTypeID
        {
            get;
            set;
        }
        public string ConsolidationType
        {
            get;
            set;
        }
        public string CategoryDescription
        {
            get;
            set;
        }
        public string InternalReference
        {
            get;
            set;
        }
        public string MasterDocument
        {
            get;
            set;
        }
        public string HouseDocument
        {
            get;
            set;
        }
        public Guid? AirCarrierID
        {
            get;
            set;
        }
        public string AirCarrierCode
        {
            get;
            set;
        }
        public string AirCarrierName
        {
            get;
            set;
        }
        public string TransportIdentity
        {
            get;
            set;
        }
        public string Vessel
        {
            get;
            set;
        }
        public DateTime? DepartureDate
        {
            get;
            set;
        }
        /// <summary>
        /// The origin is held four ways: an IATA port code, a name, a location code and an optional
        /// ID. The destination block below repeats that shape, and no value in either block is
        /// computed from another.
        /// </summary>
        public string OriginUnLocationIataPortCode
        {
            get;
            set;
        }
        public string OriginUnLocationName
        {
            get;
            set;
        }
        public string OriginUnLocationCode
        {
            get;
            set;
        }
        public Guid? OriginUnLocationID
        {
            get;
            set;
        }
        public string DestinationUnLocationIataPortCode
        {
            get;
            set;
        }
        public string DestinationUnLocationName
        {
            get;
            set;
        }
        public string DestinationUnLocationCode
        {
            get;
            set;
        }
        /// <summary>
        /// The name ends in Id rather than ID, unlike OriginUnLocationID, so anything that matches
        /// properties by name must use the spelling as written.
        /// </summary>
        public Guid? DestinationUnLocationId
        {
            get;
            set;
        }
        public DateTime? CloseOutDateTime
        {
            get;
            set;
        }
        public string ConsolidationStateDescription
        {
            get;
            set;
        }
        public string ConsolidationReference
        {
            get;
            set;
        }
        public string ConsignorName
        {
            get;
            set;
        }
        public string ConsigneeName
        {
            get;
            set;
        }
        /// <summary>
        /// The only Double in these list items; the other weight field here, GrossWeight on
        /// AgentInventoryListItem, is a decimal, so converting between the two may not keep the
        /// exact value.
        /// </summary>
        public Double? MaximumGrossWeight
        {
            get;
            set;
        }
        /// <summary>
        /// The casing is MasterUCr, not MasterUcr as in MasterUcrCloseDateTime below, and the exact
        /// spelling matters to anything that matches properties by name.
        /// </summary>
        public string MasterUCr
        {
            get;
            set;
        }
        public DateTime? MasterUcrCloseDateTime
        {
            get;
            set;
        }
        /// <summary>
        /// A human readable description 
        /// of a ConsolidationType
        /// </summary>
        public string ConsolidationTypeDescription
        {
            get;
            set;
        }
        /// <summary>
        /// The name of the Ocean Carrier
        /// </summary>
        public string OceanCarrierName
        {
            get;
            set;
        }
        /// <summary>
        /// ConsolidationStateID, ConsolidationStateDescription above and ConsolidationStateDateTime
        /// below are set independently, and nothing updates the description or time when the ID
        /// changes.
        /// </summary>
        public Guid? ConsolidationStateID
        {
            get;
            set;
        }
        public DateTime? ConsolidationStateDateTime
        {
            get;
            set;
        }
        /// <summary>
        /// A plain bool that reads false until set; the class never acts on it.
        /// </summary>
        public bool IsDeleted
        {
            get;
            set;
        }
        public DateTime? ModifiedOn
        {
            get;
            set;
        }
    }
}
