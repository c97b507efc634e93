/*
 * Flattens one inventory record for listing: air waybill parts, piece counts and weight, flight,
 * carrier, customs, agent, shed and origin and destination details, with display strings sitting
 * beside their ids. Each property carries DataMember and a protobuf-net ProtoMember tag. The tags
 * step in tens, which leaves room to insert new fields between existing ones without renumbering.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto
{
	/// <summary>
	/// Represents a data transfer object for <see cref="QuanebexInventorySummaryDto"/>
	/// </summary>
	public class QuanebexInventorySummaryDto
	{
		/// <summary>
		/// These tag numbers are the protobuf field identifiers, so keep each one fixed and never
		/// give a removed member's number to a new one, or older payloads will be read into the
		/// wrong property.
		/// </summary>
		[DataMember
		  , ProtoMember(10)]
		public Guid ErtsInventoryId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(20)]
		public String AirWaybillPrefix
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(30)]
		public String AirWaybillMaster
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(40)]
		public String AirWaybillHouse
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(50)]
		public String AirWaybillSplitReference
		{
			get;
			set;
		}
		
		/// <summary>
		/// Nullable, so an unknown expected count stays distinct from zero, whereas PiecesReceived
		/// and PiecesDelivered are plain ints that default to 0 when never set.
		/// </summary>
		[DataMember
		  , ProtoMember(60)]
		public Int32? PiecesExpected
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(70)]
		public Int32 PiecesReceived
		{
			get;
			set;
		}
		
		/// <summary>
		/// Nullable decimal, so a missing weight stays distinct from a weight of zero.
		/// </summary>
		[DataMember
		  , ProtoMember(80)]
		public Decimal? GrossWeight
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(90)]
		public Int32 PiecesDelivered
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(100)]
		public String FlightNumber
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(110)]
		public DateTime? FlightDate
		{
			get;
			set;
		}
		
		/// <summary>
		/// CarrierId and the CarrierCode and CarrierName strings further down are independent
		/// members, and nothing here keeps the id and the text in step, so whoever fills the DTO
		/// must set both.
		/// </summary>
		[DataMember
		  , ProtoMember(120)]
		public Guid? CarrierId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(130)]
		public String GoodsDescription
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(140)]
		public Guid? SdcCodeId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(150)]
		public String PackagesAndMarks
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(160)]
		public Guid? CustomsStatusId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(170)]
		public Guid? ErtsInventoryStatusId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(180)]
		public String ErtsInventoryStatus
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(190)]
		public Guid? OriginLocationId
		{
			get;
			set;
		}
		
		/// <summary>
		/// Tag 200 is not used between 190 and 210, so leave that number alone rather than reuse
		/// it.
		/// </summary>
		[DataMember
		  , ProtoMember(210)]
		public String CustomsSummaryText
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(220)]
		public DateTime? CustomsSummaryTime
		{
			get;
			set;
		}
		
		/// <summary>
		/// Non-nullable Guid, so an unset category goes out as Guid.Empty rather than as absent.
		/// </summary>
		[DataMember
		  , ProtoMember(230)]
		public Guid ConsignmentCategoryId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(240)]
		public DateTime? Status1Set
		{
			get;
			set;
		}
		
		/// <summary>
		/// Status1Set holds a time but Status2Set holds only a nullable flag, so the two cannot be
		/// compared or ordered against each other.
		/// </summary>
		[DataMember
		  , ProtoMember(250)]
		public Boolean? Status2Set
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(260)]
		public DateTime? NominatedAgentSet
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(270)]
		public Boolean IsPreArrival
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(280)]
		public DateTime? Finalised
		{
			get;
			set;
		}
		
		/// <summary>
		/// IsRecordDeleted and IsDeleted are two separate flags serialized independently, and this
		/// class does not derive one from the other.
		/// </summary>
		[DataMember
		  , ProtoMember(290)]
		public Boolean IsRecordDeleted
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(300)]
		public Boolean IsDeleted
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(310)]
		public DateTime? ModifiedOn
		{
			get;
			set;
		}
		
		/// <summary>
		/// CreatedOn is a plain DateTime while ModifiedOn is nullable, so a summary always has a
		/// creation time, which is DateTime.MinValue if it is never assigned.
		/// </summary>
		[DataMember
		  , ProtoMember(320)]
		public DateTime CreatedOn
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(330)]
		public String AgentReference
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(340)]
		public Guid? DestinationLocationId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(350)]
		public Guid? NominatedAgentId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(360)]
		public Guid? DestinationUnLocationId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(370)]
		public Guid? OriginUnLocationId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(380)]
		public Guid? ConsignmentStateId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(390)]
		public String Location
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(400)]
		public String ConsignmentCategoryDescription
		{
			get;
			set;
		}
		
		/// <summary>
		/// Along with ErtsInventoryId and ConsignmentCategoryId, BadgeId is one of the three
		/// non-nullable ids, so it also serializes as Guid.Empty when unset.
		/// </summary>
		[DataMember
		  , ProtoMember(410)]
		public Guid BadgeId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(420)]
		public String ShedCode
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(430)]
		public String ShedLocation
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(440)]
		public String CarrierCode
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(450)]
		public String CarrierName
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(460)]
		public String SdcCode
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(470)]
		public Guid? AgentId
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(480)]
		public String AgentCode
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(490)]
		public String AgentName
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(500)]
		public String CustomsStatusCode
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(510)]
		public String CustomsStatusDescription
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(520)]
		public String OriginPortCode
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(530)]
		public String OriginName
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(540)]
		public String DestinationPortCode
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(550)]
		public String DestinationName
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(560)]
		public String ConsolReference
		{
			get;
			set;
		}
		
		/// <summary>
		/// CreatedBy here is a string, not the Guid used for the same name in
		/// QuanebexInterShedRemovalDto, so values cannot be copied between the two without
		/// conversion.
		/// </summary>
		[DataMember
		  , ProtoMember(570)]
		public String CreatedBy
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(580)]
		public String MovementReferenceNumber
		{
			get;
			set;
		}
		
		[DataMember
		  , ProtoMember(590)]
		public String ExternalReference
		{
			get;
			set;
		}
	}
}
