/*
 * Holds one flat row of the consolidation list, in which every column is a plain get and set
 * property filled in by whatever loads the list. It also serves as a list item and a record
 * identifier, and the record's key is taken from ConsolidationId.
 */
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationMainPage
{
    public class ConsolidationListViewObject : IConsolidationListItem, IRecordIdentifier
    {
        /// <summary>
        /// Read-only alias, so code that works only through IRecordIdentifier gets the
        /// consolidation's id.
        /// </summary>
        public System.Guid PrimaryKey { get { return ConsolidationId; } }

        public System.Guid ConsolidationId { get; set; }
        /// <summary>
        /// The nullable ids sit beside their display text, so a row can show a name even when the
        /// related id is null.
        /// </summary>
        public System.Nullable<System.Guid> ConsolidationTypeID { get; set; }
        public string ConsolidationType { get; set; }

        public string CategoryDescription { get; set; }

        public string InternalReference { get; set; }

        public string MasterDocument { get; set; }

        public string HouseDocument { get; set; }

        /// <summary>
        /// The carrier is held as an id, a code and a name rather than as a linked object, so a row
        /// stands on its own.
        /// </summary>
        public System.Nullable<System.Guid> AirCarrierID { get; set; }
        public string AirCarrierCode { get; set; }
        public string AirCarrierName { get; set; }

        public string TransportIdentity { get; set; }

        public string Vessel { get; set; }

        public System.Nullable<System.DateTime> DepartureDate { get; set; }

        /// <summary>
        /// Origin and destination each carry an IATA port code, a name, a code and an id as
        /// separate columns.
        /// </summary>
        public string OriginUnLocationIataPortCode { get; set; }
        public string OriginUnLocationName { get; set; }
        public string OriginUnLocationCode { get; set; }
        public System.Nullable<System.Guid> OriginUnLocationID { get; set; }

        public string DestinationUnLocationIataPortCode { get; set; }
        public string DestinationUnLocationName { get; set; }
        public string DestinationUnLocationCode { get; set; }
        public System.Nullable<System.Guid> DestinationUnLocationId { get; set; }

        public System.Nullable<System.DateTime> CloseOutDateTime { get; set; }

        public string ConsolidationStateDescription { get; set; }

        public string ConsolidationReference { get; set; }

        public string ConsignorName { get; set; }

        public string ConsigneeName { get; set; }

        public System.Nullable<double> MaximumGrossWeight { get; set; }

        public string MasterUCr { get; set; }

        public System.Nullable<System.DateTime> MasterUcrCloseDateTime { get; set; }

        public string ConsolidationTypeDescription { get; set; }

        public string OceanCarrierName { get; set; }

        public System.Nullable<System.Guid> ConsolidationStateID { get; set; }

        public System.Nullable<System.DateTime> ConsolidationStateDateTime { get; set; }


        /// <summary>
        /// A plain flag with no logic attached, so setting it does not remove the row from any
        /// list.
        /// </summary>
        public bool IsDeleted { get; set; }

        public System.Nullable<System.DateTime> ModifiedOn { get; set; }

        /// <summary>
        /// Returns the instance itself, so code that reads values by property name can reach the
        /// whole row through a property.
        /// </summary>
        public ConsolidationListViewObject Self { get { return this;} }
    }
}
