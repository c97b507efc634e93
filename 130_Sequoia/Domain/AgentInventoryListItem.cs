/*
 * Carries one inventory row as a flat set of settable properties. It mixes foreign-key GUIDs with
 * the codes and display names that go with them, such as origin and destination ports, shed,
 * carrier and customs status. Its only logic is PrimaryKey, which reads AgentInventoryID so that
 * code working through IAgentInventoryListItem can identify the row without knowing which property
 * holds its key. Nothing checks or links the stored values, so each ID, code and name group is
 * only as consistent as the code that fills it.
 */
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using System;

namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    public class AgentInventoryListItem : IAgentInventoryListItem
    {
        /// <summary>
        /// Computed on every read with no backing field, so assigning AgentInventoryID is the only
        /// way to change the key and the two can never disagree.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return AgentInventoryID;
            }
        }
        public Guid AgentInventoryID
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, unlike AgentInventoryID, so a row can exist with no parent ID at all.
        /// </summary>
        public Guid? ParentAirWaybillId
        {
            get;
            set;
        }
        public Guid NominatedAgentID
        {
            get;
            set;
        }
        public string AgentCode
        {
            get;
            set;
        }
        public string AgentName
        {
            get;
            set;
        }
        public string AirWaybillPrefix
        {
            get;
            set;
        }
        public string AirWaybillMaster
        {
            get;
            set;
        }
        public string AirWaybillHouse
        {
            get;
            set;
        }
        public string AirWaybillSplitReference
        {
            get;
            set;
        }
        /// <summary>
        /// The ID, the OriginPort code and the OriginPortName text are separate properties, and
        /// setting one does not update the others; the destination, shed and carrier groups below
        /// follow the same pattern.
        /// </summary>
        public Guid? OriginLocationID
        {
            get;
            set;
        }
        public string OriginPort
        {
            get;
            set;
        }
        public string OriginPortName
        {
            get;
            set;
        }
        public Guid? DestinationLocationID
        {
            get;
            set;
        }
        public string DestinationPort
        {
            get;
            set;
        }
        public string DestinationPortName
        {
            get;
            set;
        }
        public Guid? ShedID
        {
            get;
            set;
        }
        public string ShedCode
        {
            get;
            set;
        }
        public string ShedLocation
        {
            get;
            set;
        }
        public Guid? CarrierID
        {
            get;
            set;
        }
        public string AirCarrierCode
        {
            get;
            set;
        }
        public string CarrierName
        {
            get;
            set;
        }
        public string FlightNumber
        {
            get;
            set;
        }
        public DateTime? FlightDate
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a count that was never supplied stays null rather than reading as 0.
        /// </summary>
        public int? PiecesExpected
        {
            get;
            set;
        }
        /// <summary>
        /// A plain int that reads 0 until set. It is a separate auto-property from PiecesRecieved
        /// below, so a value written to one is not seen through the other, and callers that read
        /// both must set both.
        /// </summary>
        public int PiecesReceived
        {
            get;
            set;
        }

        /// <summary>
        /// This a misspelled version of 'PiecesReceived'.
        /// It is retained for backwards-compatibility reasons.
        /// </summary>
        public int PiecesRecieved
        {
            get;
            set;
        }
        public decimal? GrossWeight
        {
            get;
            set;
        }
        public string GoodsDescription
        {
            get;
            set;
        }
        public Guid? SdcCodeID
        {
            get;
            set;
        }
        public string SdcCode
        {
            get;
            set;
        }
        /// <summary>
        /// Status1Set is a nullable DateTime while Status2Set below is a nullable bool, so code
        /// that reads both has to handle the two types separately.
        /// </summary>
        public DateTime? Status1Set
        {
            get;
            set;
        }
        public bool? Status2Set
        {
            get;
            set;
        }
        public DateTime? CcsCreationTime
        {
            get;
            set;
        }
        public string InventoryStatus
        {
            get;
            set;
        }
        public string CustomsStatusCode
        {
            get;
            set;
        }
        public string CustomsSummaryText
        {
            get;
            set;
        }
        public DateTime? CustomsSummaryTime
        {
            get;
            set;
        }
        public string AgentReference
        {
            get;
            set;
        }
        public DateTime? StatusTime
        {
            get;
            set;
        }
        /// <summary>
        /// IsPreArrival is nullable and allows a third, unset state, whereas IsAgentPrearrival
        /// below is a plain bool that reads false until set; nothing ties the two together.
        /// </summary>
        public bool? IsPreArrival
        {
            get;
            set;
        }
        public bool IsAgentPrearrival
        {
            get;
            set;
        }
        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue until assigned, unlike ModifiedOn below,
        /// which stays null.
        /// </summary>
        public DateTime CreatedOn
        {
            get;
            set;
        }
        public DateTime? ModifiedOn
        {
            get;
            set;
        }
        /// <summary>
        /// A stored flag only; nothing in this class filters out or hides a row whose IsDeleted is
        /// true.
        /// </summary>
        public bool IsDeleted
        {
            get;
            set;
        }
        public Guid? CustomsStatusID
        {
            get;
            set;
        }
        public Guid? InventoryStatusID
        {
            get;
            set;
        }
        public string JobReference
        {
            get;
            set;
        }
        public Guid? JobHeaderID
        {
            get;
            set;
        }
        public DateTime? Finalised
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so null stays distinct from a count of 0.
        /// </summary>
        public int? NumberOfChildren
        {
            get;
            set;
        }
        public string PortOfArrival
        {
            get;
            set;
        }
        public Guid? JobTypeID
        {
            get;
            set;
        }
        public bool? IsMaster
        {
            get;
            set;
        }
        public string CommunityHandlingCodes
        {
            get;
            set;
        }
        public DateTime? TemporaryStorageEndDate
        {
            get;
            set;
        }

        /// <summary>
        /// Declared in the short auto-property form, but it behaves exactly like the expanded
        /// properties above.
        /// </summary>
        public string ExternalReference { get; set; }
    }
}
