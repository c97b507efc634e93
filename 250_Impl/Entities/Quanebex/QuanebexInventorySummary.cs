#region using

using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Validation;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    /// <summary>
    /// A summary view of QUANEBEX Inventory details.
    /// </summary>
    public class QuanebexInventorySummary : IQuanebexInventorySummary
    {
        #region Implementation of IUniqueIdentifier

        /// <summary>
        /// Gets/Sets the ID.
        /// </summary>
        public Guid Id { get; set; }

        #endregion

        #region Implementation of ISequoiaEntity

        /// <summary>
        /// Gets/Sets the parent entity.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region Implementation of IQuanebexInventoryDetail

        /// <summary>
        /// Gets/Sets the ID of the ERTS Inventory this detail is associated with.
        /// </summary>
        public Guid ErtsInventoryId { get; set; }

        /// <summary>
        /// Gets/Sets the first four characters of the air waybill number.
        /// </summary>
        /// <remarks>This will be maximum 4 digits.</remarks>
        public string AirWaybillPrefix { get; set; }

        /// <summary>
        /// Gets/Sets the main body of the air waybill number.
        /// </summary>
        /// <remarks>The airline code plus the main body of the air waybill number is commonly referred to as the 'Master air waybill number'</remarks>
        public string AirWaybillMaster { get; set; }

        /// <summary>
        /// Gets/Sets the house air waybill number.
        /// </summary>
        /// <remarks>This component is required when the consignment has been consolidated. The house waybill contains all relevant commercial documentation.
        /// In cases of part shipments the prefix of the air waybill and the master air waybill components are identical on all parts of the consignment.
        /// Only the house waybill component is changed to identify the individual parts in the form of an alphabetical suffix, i.e. part a:123-31499924-HNL-SYD, 
        /// part b:123-31499924-HNL-SYD.</remarks>
        public string AirWaybillHouse { get; set; }

        /// <summary>
        /// Gets/Sets the split reference for the part consignment.
        /// </summary>
        /// <remarks>These will either be alphabetic (i.e. A, B, C) or numeric (i.e. 01, 02, 03).</remarks>
        public string AirWaybillSplitReference { get; set; }

        /// <summary>
        /// Gets/Sets the number of pieces that have been expected.
        /// </summary>
        public int? PiecesExpected { get; set; }

        /// <summary>
        /// Gets/Sets the number of pieces that have been received.
        /// </summary>
        public int PiecesReceived { get; set; }

        /// <summary>
        /// Gets/Sets the gross weight.
        /// </summary>
        public decimal? GrossWeight { get; set; }

        /// <summary>
        /// Gets/Sets the number of pieces that have been delivered.
        /// </summary>
        public int PiecesDelivered { get; set; }

        /// <summary>
        /// Gets/Sets the flight number for the manifest on which the pallet was loaded.
        /// </summary>
        public string FlightNumber { get; set; }

        /// <summary>
        /// Gets/Sets the date of the flight number.
        /// </summary>
        public DateTime? FlightDate { get; set; }

        /// <summary>
        /// Gets/Sets the ID of the carrier.
        /// </summary>
        public Guid? CarrierId { get; set; }

        /// <summary>
        /// Gets the description of the goods as they appear on the air waybill.
        /// </summary>
        public string GoodsDescription { get; set; }

        /// <summary>
        /// Gets/Sets the ID of the SDC.
        /// </summary>
        public Guid? SdcCodeId { get; set; }

        /// <summary>
        /// Gets/Sets the markings and counts as they appear on the air waybill.
        /// </summary>
        public string PackagesAndMarks { get; set; }

        /// <summary>
        /// Gets/Sets the ID of the current QUANEBEX Inventory customs status.
        /// </summary>
        public Guid? CustomsStatusId { get; set; }

        /// <summary>
        /// Gets/Sets the ID of the current ERTS Inventory status.
        /// </summary>
        public Guid? ErtsInventoryStatusId { get; set; }


        /// <summary>
        /// Gets/Sets the ID of the Origin Location.
        /// </summary>
        public Guid? OriginLocationId { get; set; }

        /// <summary>
        /// Gets/Sets the consolidation reference.
        /// </summary>
        public string ConsolReference { get; set; }

        #endregion

        #region Implementation of IQuanebexInventory

        /// <summary>
        /// Gets/Sets the customs summary response message.
        /// </summary>
        public string CustomsSummaryText { get; set; }

        /// <summary>
        /// Gets/Sets the time the customs summary response message was received.
        /// </summary>
        public DateTime? CustomsSummaryTime { get; set; }

        /// <summary>
        /// Gets/Sets the ID of the Consignment Category.
        /// </summary>
        public Guid ConsignmentCategoryId { get; set; }

        /// <summary>
        /// Gets/Sets the time the QUANEBEX was Status1 Set (ready to despatch in WED).
        /// </summary>
        public DateTime? Status1Set { get; set; }

        /// <summary>
        /// Gets/Sets whether the consignment was Status2 Set (released in WED).
        /// </summary>
        public bool? Status2Set { get; set; }

        /// <summary>
        /// Gets/Sets the time the NA was set.
        /// </summary>
        public DateTime? NominatedAgentSet { get; set; }

        /// <summary>
        /// Sets whether or not the consignment was sent pre arrival.
        /// </summary>
        public bool IsPreArrival { get; set; }

        /// <summary>
        /// Gets/Sets the date/time that this consignment was finalised.
        /// </summary>
        public DateTime? Finalised { get; set; }

        #endregion

        #region Implementation of IAuditableEntity

        /// <summary>
        /// Gets a value indicating whether or not the entity has been marked as deleted.
        /// </summary>
        public bool IsRecordDeleted { get; set; }

        /// <summary>
        /// Gets/Sets whether or not this ERTS Inventory has been marked as deleted by WED.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets/Sets the date the record was last modified.
        /// </summary>
        /// <remarks>This is ignored when saved to the database as this value is maintained by SQL</remarks>
        /// <value>
        /// The modified on.
        /// </value>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets/Sets the date the record was created.
        /// </summary>
        /// <remarks>This is ignored when saved to the database as this value is maintained by SQL.</remarks>
        /// <value>
        /// The created on.
        /// </value>
        public DateTime CreatedOn { get; set; }
         
        #endregion
        
        /// <summary>
        /// Gets/Sets the Agent Reference.
        /// </summary>
        public string AgentReference
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the Destination Location ID.
        /// </summary>
        public Guid? DestinationLocationId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the Nominated Agent ID.
        /// </summary>
        public Guid? NominatedAgentId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the Destination UNLocation ID.
        /// </summary>
        public Guid? DestinationUnLocationId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the Origin UNLocation ID.
        /// </summary>
        public Guid? OriginUnLocationId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the Consignment State ID.
        /// </summary>
        public Guid? ConsignmentStateId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the ERTS Inventory Status code.
        /// </summary>
        public string ErtsInventoryStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the location.
        /// </summary>
        public string Location
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the consignment category description.
        /// </summary>
        public string ConsignmentCategoryDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the Badge ID.
        /// </summary>
        public Guid BadgeId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the ShedCode.
        /// </summary>
        public string ShedCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the ShedLocation.
        /// </summary>
        public string ShedLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the CarrierCode.
        /// </summary>
        public string CarrierCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the CarrierName.
        /// </summary>
        public string CarrierName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the SdcCode.
        /// </summary>
        public string SdcCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the Agent Id.
        /// </summary>
        public Guid? AgentId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the Agent Code.
        /// </summary>
        public string AgentCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the AgentName.
        /// </summary>
        public string AgentName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the CustomsStatusCode.
        /// </summary>
        public string CustomsStatusCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the CustomsStatusDescription.
        /// </summary>
        public string CustomsStatusDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the OriginPortCode.
        /// </summary>
        public string OriginPortCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the OriginName.
        /// </summary>
        public string OriginName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the DestinationPortCode.
        /// </summary>
        public string DestinationPortCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the DestinationName.
        /// </summary>
        public string DestinationName
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets/Sets CreatedBy.
        /// </summary>
        public string CreatedBy
        {
            get;
            set;
        }

        #region Implementation of IQuanebexInventoryContainerSummary

        /// <summary>
        /// Gets/Sets MovementReferenceNumber.
        /// </summary>
        public string MovementReferenceNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the external reference from WED.
        /// </summary>
        public string ExternalReference
        {
            get;
            set;
        }

        #endregion
    }
}
