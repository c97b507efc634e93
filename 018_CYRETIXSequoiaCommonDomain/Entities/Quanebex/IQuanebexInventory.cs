using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Quanebex
{
    /// <summary>
    /// Model of an External Transfer Site Form (Inventory)
    /// </summary>
    public interface IQuanebexInventory : ISequoiaEntity, IUniqueIdentifier
    {
        #region Properties

        Guid? ParentQuanebexInventoryId { get; set; }

        Guid? OriginLocationId { get; set; }

        Guid? DestinationLocationId { get; set; }

        Guid? BadgeId { get; set; }

        Guid? SdcCodeId { get; set; }

        Guid? CarrierId { get; set; }

        Guid? NominatedAgentId { get; set; }

        Guid? CustomsStatusId { get; set; }

        Guid? QuanebexInventoryStatusId { get; set; }

        Guid? BorderTransportModeId { get; set; }

        Guid ConsignmentCategoryId { get; set; }

        Guid? ConsignmentStateId { get; set; }

        Guid? InterShedRemovalId { get; set; }

        /// <summary>
        /// The Customs Communication Code (G5J) for the AA assigned to the consignment by Translink.
        /// Stored as a string because the existing ETSC db design is x char.
        /// </summary>
        string ShedCode { get; set; }

        /// <summary>
        /// The arrival Customs Communication Code (G6N) for the arrival shed.
        /// </summary>
        string ShedLocation { get; set; }

        /// <summary>
        /// The airway bill prefix  contained in the flight information
        /// </summary>
        string AirWaybillPrefix { get; set; }

        /// <summary>
        /// The Master airway bill number contained in the flight information
        /// </summary>
        string AirWaybillMaster { get; set; }

        /// <summary>
        /// House air way bill number - entered by the operator at split time
        /// </summary>
        string AirWaybillHouse { get; set; }

        /// <summary>
        /// This split reference is originally supplied by the Arrivals system when the consignment is received. However,
        /// the operator can choose to split 
        /// </summary>
        string AirWaybillSplitReference { get; set; }

        /// <summary>
        /// The number of packages the arriving agent expects to arrive for this consignment leg. This could
        /// have come through via manifest information, the pre-arrival system (if used) or in an arriving
        /// QUANEBEX. It is optional and may not be entered. If more or less packages arrive, the operator can
        /// override this value.
        /// </summary>
        int? PiecesExpected { get; set; }

        /// <summary>
        /// This number is either entered by the operator on the incoming cargo screen or is defaulted to
        /// zero and is incremented automatically when unit barcode labels are added.
        /// </summary>
        int PiecesReceived { get; set; }

        /// <summary>
        /// Gross Weight
        /// </summary>
        decimal? GrossWeight { get; set; }

        /// <summary>
        /// For Flight this is the flight number. For truck this is the registration number of the vehicle (truck and trailer if it can
        /// be split). The flight number is derived by other means if the consignment arrives from Doha, in which case the last value
        /// known is looked up and the operator is requested to verify it.
        /// For items received directly from a trader or carrier this will be either a dummy number such as NO FLT or could be being
        /// delivered in by a private vehicle, in which case the reg number of that could be entered here
        /// </summary>
        string FlightNumber { get; set; }

        /// <summary>
        /// The flight date is the date of arrival of a flight, or the date of arrival of a consignment from a truck. If this date value
        /// is unknown, the value of arrival date and time is used. The default value is today's date.
        /// </summary>
        DateTime? FlightDate { get; set; }

        /// <summary>
        /// Goods Description
        /// </summary>
        string GoodsDescription { get; set; }

        /// <summary>
        /// The consol reference is a unique reference provided by trader/services carrier when only a proportion of the goods relating
        /// to an air waybill have come in.
        /// </summary>
        string ConsolReference { get; set; }

        string ReleaseNoteComments { get; set; }

        /// <summary>
        /// Packages and marks
        /// </summary>
        string PackagesAndMarks { get; set; }

        /// <summary>
        /// This is the date and time at which this record entered status 1. This can be updated via the shed summary transaction where
        /// it may be altered in some circumstances.
        /// </summary>
        DateTime? Status1Set { get; set; }

        /// <summary>
        /// Old status 1 set
        /// </summary>
        DateTime? OldStatus1Set { get; set; }

        /// <summary>
        /// This indicates if a second FRS has been sent. NONE is allowed for the change available since it indicates that the change
        /// has not been sent.
        /// 0 - sent
        /// 1 - to be sent
        /// </summary>
        bool? Status2Set { get; set; }

        /// <summary>
        /// Flag to determine if the consignment has been pre-arrived 
        /// </summary>
        bool IsPreArrival { get; set; }

        /// <summary>
        /// Text from customs. May be null if no text from customs received.
        /// </summary>
        string CustomsSummaryText { get; set; }

        /// <summary>
        /// Date and time customs text set
        /// </summary>
        DateTime? CustomsSummaryTime { get; set; }

        /// <summary>
        /// Agent's reference - not mandatory
        /// </summary>
        string AgentReference { get; set; }

        /// <summary>
        /// Date and time at which this record's nominated agent information was collected
        /// </summary>
        DateTime? NominatedAgentSet { get; set; }

        /// <summary>
        /// Last generated split reference
        /// </summary>
        int? LastSplitReference { get; set; }

        /// <summary>
        /// Set this flag to false is transmission takes place from ECTL to Translink
        /// </summary>
        bool FrcTransmissionRequired { get; set; }

        /// <summary>
        /// a flag which indicates whether or not the record has pending changes
        /// </summary>
        bool DataModified { get; set; }

        /// <summary>
        /// Quantity of pieces that which have been recorded as delivered to the nominated agent party
        /// </summary>
        int PiecesDelivered { get; set; }

        /// <summary>
        /// If not empty this provides a finalised date
        /// </summary>
        DateTime? Finalised { get; set; }

        /// <summary>
        /// If this case is NOT on virtual holding, this is a description of where the goods are.
        /// </summary>
        string FinalisationNotes { get; set; }

        /// <summary>
        /// For any number of reasons it may be desirable to delete an QUANEBEX record. This field is a flag which will indicatethe record
        /// status.
        /// N ot deleted (the default).
        /// Was deleted
        /// </summary>
        bool IsRecordDeleted { get; set; }

        /// <summary>
        /// Sub-ordinate Records
        /// </summary>
        IList<IQuanebexInventory> SubordinateRecords { get; set; }

        /// <summary>
        /// Release Notes sent against this QUANEBEX
        /// </summary>
        IList<IQuanebexReleaseNote> ReleaseNotes { get; }

        /// <summary>
        /// The P5 arrival date
        /// </summary>
        DateTime? P5ArrivalDate { get; set; }

        /// <summary>
        /// Common Properties
        /// </summary>
        DateTime CreatedOn { get; set; }
        Guid CreatedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
        Guid? ModifiedBy { get; set; }

        /// <summary>
        /// The previous shed for this QUANEBEX
        /// </summary>
        IShedLookup PreviousShed { get; set; }

        /// <summary>
        /// Whether or not a release service status1 change event was published associated with this QUANEBEX
        /// </summary>
        bool Status1EventPublished { get; set; }

        /// <summary>
        /// The community handling codes associated with an QUANEBEX, this list is updated in the background
        /// by fetching the community handling codes of the sad items associated with the MRNs of the declarations
        /// attached to the QUANEBEX
        /// </summary>
        IList<string> CommunityHandlingCodes { get; set; }

        /// <summary>
        /// Movement Reference Number
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        /// External Reference
        /// </summary>
        string ExternalReference { get; set; }

	    #endregion
    }
}
