/*
 * Keeps one inventory record for a consignment held in a shed, built on a generated data row. It
 * tracks waybill numbers, pieces, weight, flight, agent and customs state. Most property setters
 * skip unchanged values, run an integrity check against the current row, write the base column and
 * set DataModified. Flight, carrier, badge and waybill changes are copied down to child inventory
 * records. Work that depends on the category (arrival, subordinates, deletion, splits, conversion)
 * goes to an IErtsBehaviour, which is built lazily from ConsignmentCategory and dropped when the
 * category changes. Static factories fill in defaults for new records, and BeforeSave cascades
 * waybill changes, converts pounds to kilograms and moves the status before persisting.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;

using Omu.ValueInjecter;
using Newtonsoft.Json;

using FensaFen.Rdb;
using FensaFen.Util;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour;
using CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Enums;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{	
	/// <summary>
	/// A record can own child records (ChildErtsInventories) and point to a ParentErtsInventory, so
	/// several methods here recurse up or down that tree.
	/// </summary>
	[Serializable()]
	public sealed class ErtsInventory : ErtsInventoryDataRow, IRoleDiscovery, ICyretixBusinessObject, IEditableEntity, ICreationDetails, IBadgeCodeProvider, IValidatableBusinessObject
	{
		/// <summary>
		/// Held only on the object, not as a row column; BeforeSave reads it to decide whether
		/// GrossWeight must be converted from pounds (L) to kilograms (K).
		/// </summary>
		private WeightCode m_UnitOfWeight;
		/// <summary>
		/// Cache for the category-specific behaviour; stays null until first read through
		/// ErtsBehaviour and is reset by ClearCurrentErtsBehaviour whenever the category is
		/// switched, so the next read rebuilds it for the new category.
		/// </summary>
		private IErtsBehaviour m_ErtsBehaviour;
		/// <summary>
		/// Raised by the Badge and waybill prefix, master and house setters; BeforeSave uses it to
		/// copy those values to all descendants once, and PropogateAmendedValues clears it
		/// afterwards.
		/// </summary>
		private bool m_AirWaybillInfoChanged;
		/// <summary>
		/// Last computed total of received pieces, taken either from this record's live receipts or
		/// from the children's PiecesReceived; compared against PiecesReceived before overwriting
		/// it.
		/// </summary>
		private int m_PiecesReceivedToDate;
		/// <summary>
		/// Created on first use by the SdcCodeManager property and bound to this record; it is told
		/// about each SdcCode change and runs again in BeforeSave.
		/// </summary>
		private SdcCodeManager m_SdcCodeManager;

		/// <summary>
		/// Chains to the row-builder constructor with a null builder.
		/// </summary>
		private ErtsInventory()
			: this(null)
		{ }

		/// <summary>
		/// Constructor required by datarow
		/// </summary>
		/// <param name="pRowBuilder"></param>
		public ErtsInventory(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{ }

		#region Properties

		#region Badge Code Provider

		/// <summary>
		/// Joins the arrival port code of the badge's location with the shed code (the badge role);
		/// for example, port "ABC" and role "XY" give "ABCXY".
		/// </summary>
		string IBadgeCodeProvider.SenderBadgeCode
		{
			get
			{
				return string.Concat(Badge.UnLocation.IataPortCode, ShedCode);
			}
		}

		/// <summary>
		/// Returns the same fixed recipient code for every record.
		/// </summary>
		string IBadgeCodeProvider.RecipientBadgeCode
		{
			get
			{
				return "COMMDB";
			}
		}
		#endregion

		#region Datarow property overrides

		public override TransportMode TransportMode
		{
			get
			{
				return base.TransportMode;
			}
			set
			{
				// An unchanged value returns here, so the integrity check and any side effects
				// below run only for a real change.
				if (value == base.TransportMode)
					return;

				// The check receives this record before the base column is written, so it still
				// sees the old transport mode.
				ErtsPropertyValueIntegrityEnforcer.CheckTransportMode(this);
				base.TransportMode = value;
			}
		}
		public override AirCarrier AirCarrier
		{
			get
			{
				return base.AirCarrier;
			}
			set
			{
				if (value == base.AirCarrier)
					return;

				ErtsPropertyValueIntegrityEnforcer.CheckCarrierCode(this);
				base.AirCarrier = value;
				// Because DataModified is set before the children are updated, this record is
				// marked even if propagation throws.
				DataModified = true;
				// Copies the new carrier and the current flight number into every direct child;
				// each child's own setter then carries them on to its children.
				PropagateFlightDetails();
			}
		}

		/// <summary>
		/// Reading this picks the behaviour for the current ConsignmentCategory on first use; if no
		/// known category matches, the lookup chain throws InvalidOperationException.
		/// </summary>
		private IErtsBehaviour ErtsBehaviour
		{
			get
			{
				if (m_ErtsBehaviour == null)
					SetCategorySpecificErtsInventoryFunctions();

				return m_ErtsBehaviour;
			}
		}

		public override Badge Badge
		{
			get
			{
				return base.Badge;
			}
			set
			{
				// This setter has no equality check, so each assignment, even of the same badge,
				// flags waybill info for propagation and marks the record modified.
				base.Badge = value;
				m_AirWaybillInfoChanged = true;
				// Fills DestinationUnLocation from the badge's location only while the destination
				// is still a null entity, so a destination the user already chose is kept.
				DefaultDestinationUnLocationFromBadge();
				DataModified = true;
			}
		}

		#region ListGrid columns

		[EntityListGridColumn(false, 5, 20)]
		public bool HasChildren
		{
			get
			{
				// UpdateSubordinateRecords also reads this to decide whether to recurse into a
				// child.
				return ChildErtsInventories.Count > 0;
			}
		}

		public override string AirWaybillPrefix
		{
			get
			{
				return base.AirWaybillPrefix;
			}
			set
			{
				base.AirWaybillPrefix = value;
				m_AirWaybillInfoChanged = true;
				// After the prefix is stored, a carrier is looked up for it and assigned only if
				// none is set yet and exactly one match exists.
				DefaultCarrierCodeFromAirWaybillPrefix();
				DataModified = true;
			}
		}

		[EntityListGridColumn(true, 10, 60)]
		public string ShedCode
		{
			get
			{
				// The shed code is the badge role; ShedCode, Shed and IBadgeCodeProvider all read
				// it from the badge.
				return Badge.Role;
			}
		}

		[EntityListGridColumn(true, 15, 60)]
		public UnLocation ArrivalUnLocation
		{
			get
			{
				return Badge.UnLocation;
			}
		}

		[EntityListGridColumn(true, 15, 60)]
		public string DestinationIataPort
		{
			get
			{
				return DestinationUnLocation.IataPortCode;
			}
		}

		[EntityListGridColumn(true, 20, 100)]
		[MaxTextLength(12)]
		//AwbPrefix + AwbMaster
		public string AirWaybillMasterFull
		{
			get
			{
				return AirWaybillPrefix + AirWaybillMaster;
			}
			set
			{
				// Dashes are removed first, so "123-45678901" and "12345678901" split the same
				// way.
				value = value.Replace("-", String.Empty);
				// The first up to three characters become the prefix; "12" gives prefix "12".
				AirWaybillPrefix = value.Substring(0, Math.Min(3, value.Length));
				// The next up to eight characters become the master, and anything past the
				// eleventh character is dropped; "12345678901" gives master "45678901", and a
				// value of three characters or fewer gives an empty master.
				AirWaybillMaster = value.Length > 3 ? value.Substring(3, Math.Min(8, value.Length - 3)) : String.Empty;
				// Both assignments above go through the overriding setters, so carrier defaulting
				// and the propagation flag also run when the combined field is edited.
				OnPropertyChanged(this.GetMemberName(inventory => inventory.AirWaybillMasterFull));
			}
		}

		public override string AirWaybillMaster
		{
			get
			{
				return base.AirWaybillMaster;
			}
			set
			{
				base.AirWaybillMaster = value;
				// Marks the waybill as changed so BeforeSave copies the new master number to every
				// descendant.
				m_AirWaybillInfoChanged = true;
				DataModified = true;
			}
		}

		[EntityListGridColumn(true, 30, 80)]
		[EntityColumnFilter]
		public override string AirWaybillHouse
		{
			get
			{
				return base.AirWaybillHouse;
			}
			set
			{
				base.AirWaybillHouse = value;
				// Flags propagation too, but UpdateSubordinateValues copies the house number only
				// to split-house children.
				m_AirWaybillInfoChanged = true;
				DataModified = true;
			}
		}

		[EntityListGridColumn(true, 40, 40)]
		[EntityColumnFilter]
		public override string AirWaybillSplitReference
		{
			get
			{
				return base.AirWaybillSplitReference;
			}
			set
			{
				// The split reference is not part of the propagated waybill info; it only marks
				// the record modified.
				base.AirWaybillSplitReference = value;
				DataModified = true;
			}
		}

		[EntityListGridColumn(true, 50, 50)]
		[EntityColumnFilter]
		public override UnLocation OriginUnLocation
		{
			get
			{
				return base.OriginUnLocation;
			}
			set
			{
				if (value == base.OriginUnLocation)
					return;

				ErtsPropertyValueIntegrityEnforcer.CheckAirportOfOrigin(this);
				base.OriginUnLocation = value;
				DataModified = true;
			}
		}

		[EntityListGridColumn(true, 60, 50)]
		[EntityColumnFilter]
		public override UnLocation DestinationUnLocation
		{
			get
			{
				return base.DestinationUnLocation;
			}
			set
			{
				if (value == base.DestinationUnLocation)
					return;

				ErtsPropertyValueIntegrityEnforcer.CheckAirportOfDestination(this);
				base.DestinationUnLocation = value;
				DataModified = true;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.Packages
		/// </summary>
		[EntityListGridColumn(true, 70, 50, DevExpress.Utils.HorzAlignment.Far)]
		[EntityColumnFilter]
		[MaxTextLength(4)]
		public override int? PiecesExpected
		{
			get
			{
				return base.PiecesExpected;
			}
			set
			{
				if (value == base.PiecesExpected)
					return;

				// The check runs before the new value is written, so it sees the previous expected
				// count.
				ErtsPropertyValueIntegrityEnforcer.CheckNumberOfPiecesExpected(this);

				// Besides writing the column, this can switch the category between freight-only
				// and basic, and it raises PiecesExpectedChanged.
				SetPiecesExpectedFromProperty(value);
				DataModified = true;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.NoOfPackagesReceived
		/// </summary>
		[EntityListGridColumn(true, 80, 50, DevExpress.Utils.HorzAlignment.Far)]
		[EntityColumnFilter]
		public override int PiecesReceived
		{
			get
			{
				return base.PiecesReceived;
			}
			set
			{
				if (value == base.PiecesReceived)
					return;

				ErtsPropertyValueIntegrityEnforcer.CheckNumberOfPiecesReceived(this);
				// Unlike most setters here, this one does not set DataModified.
				base.PiecesReceived = value;
			}
		}

		public int NonReceivedPieces
		{
			get
			{
				// Expected minus received, or 0 when no expected count is set; for example, 10
				// expected and 4 received give 6, while 10 expected and 12 received give -2.
				if (PiecesExpected.HasValue)
					return PiecesExpected.Value - PiecesReceived;
				else
					return 0;
			}
		}

		[EntityListGridColumn(true, 85, 50, DevExpress.Utils.HorzAlignment.Far)]
		[EntityColumnFilter]
		public override int PiecesDelivered
		{
			get
			{
				return base.PiecesDelivered;
			}
			set
			{
				base.PiecesDelivered = value;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.GrossWeight
		/// </summary>
		[EntityListGridColumn(true, 90, 60, DevExpress.Utils.HorzAlignment.Far)]
		[EntityColumnFilter]
		[MaxTextLength(8)]
		public override decimal? GrossWeight
		{
			get
			{
				return base.GrossWeight;
			}
			set
			{
				if (value == base.GrossWeight)
					return;

				ErtsPropertyValueIntegrityEnforcer.CheckGrossWeight(this);
				// Writes the value, makes sure a behaviour exists and raises GrossWeightChanged.
				SetGrossWeightFromProperty(value);
				DataModified = true;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.ShipTypeCode
		/// </summary>
		[EntityColumnFilter]
		[EntityListGridColumn(false, 80, 50)]
		public override SdcCode SdcCode
		{
			get
			{
				return base.SdcCode;
			}
			set
			{
				if (value == base.SdcCode)
					return;

				// This check also receives the proposed code, unlike the other checks, which only
				// get the record.
				ErtsPropertyValueIntegrityEnforcer.CheckSdcCode(this, value);
				// The manager is told about both codes before the base column is overwritten,
				// because after the assignment the old code can no longer be read.
				SdcCodeManager.SdcCodeModified(value, base.SdcCode);
				base.SdcCode = value;
				DataModified = true;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.ShipTypeCode
		/// </summary>
		[EntityColumnFilter]
		public override Guid? SdcCodeID
		{
			get
			{
				return base.SdcCodeID;
			}
			set
			{
				base.SdcCodeID = value;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.ShipTypeCode
		/// </summary>
		[EntityListGridColumn(true, 100, 40)]
		public string ListSdcCode
		{
			get
			{
				return SdcCode.Code;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.Description
		/// </summary>
		[EntityListGridColumn(true, 110, 250)]
		[EntityColumnFilter]
		public override string GoodsDescription
		{
			get
			{
				return base.GoodsDescription;
			}
			set
			{
				if (value == base.GoodsDescription)
					return;

				ErtsPropertyValueIntegrityEnforcer.CheckGoodsDescription(this);
				base.GoodsDescription = value;
				DataModified = true;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.CarrierCode
		/// </summary>
		[EntityListGridColumn(true, 115, 100)]
		[EntityColumnFilter]
		public string CarrierCode
		{
			get
			{
				return AirCarrier.Code;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.FlightCode
		/// </summary>
		[EntityListGridColumn(true, 120, 80)]
		[EntityColumnFilter]
		[MaxTextLength(5)]
		public override string FlightNumber
		{
			get
			{
				return base.FlightNumber;
			}
			set
			{
				if (value == base.FlightNumber)
					return;

				ErtsPropertyValueIntegrityEnforcer.CheckFlightNumber(this);
				base.FlightNumber = value;
				DataModified = true;
				PropagateFlightDetails();
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.FlightDate
		/// </summary>
		[EntityListGridColumn(true, 130, 100)]
		[EntityColumnFilter]
		public override DateTime? FlightDate
		{
			get
			{
				return base.FlightDate;
			}
			set
			{
				if (value == base.FlightDate)
					return;

				ErtsPropertyValueIntegrityEnforcer.CheckFlightDate(this);
				base.FlightDate = value;
				// The temporary storage end date follows the flight date at 90 days later and is
				// cleared when the flight date is cleared.
				base.TemporaryStorageEndDate = (value == null ? (DateTime?)null : value.Value.AddDays(90));
				// Every direct child receives the same flight date, and each child's setter passes
				// it further down.
				PropogateFlightDate(value);
				DataModified = true;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.AgentNomCode
		/// </summary>
		[EntityListGridColumn(true, 140, 70)]
		[EntityColumnFilter]
		public override Agent Agent
		{
			get
			{
				return base.Agent;
			}
			set
			{
				if (value == base.Agent)
					return;

				ErtsPropertyValueIntegrityEnforcer.CheckNominatedAgent(this);
				base.Agent = value;
				// Status2Set takes the agent's default, which may itself set DataModified through
				// the Status2Set setter.
				DefaultStatus2FromNominatedAgent();
				// Stamps NominatedAgentSet with the current time for a real agent, or clears it
				// when the agent is a null entity.
				UpdateNominatedAgentSet();
				DataModified = true;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.AgentNomCode
		/// </summary>
		[EntityListGridColumn(true, 150, 150)]
		public string AgentName
		{
			get
			{
				return Agent.AgentName;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.ImportProcAgentRef
		/// </summary>
		[EntityListGridColumn(true, 160, 120)]
		[EntityColumnFilter]
		public override string AgentReference
		{
			get
			{
				return base.AgentReference;
			}
			set
			{
				base.AgentReference = value;
			}
		}

		[EntityListGridColumn(true, 170, 40)]
		[EntityColumnFilter]
		public string Status2SetYesNo
		{
			get
			{
				// Shows the localised Yes or No text, or an empty string when Status2Set is null.
				return GetStatus2StringValue(Status2Set);
			}
			set
			{
				// Lets a grid cell edit Status2Set as text; input that cannot be read as yes or no
				// clears the flag.
				SetStatus2FromString(value);
			}
		}

		private void SetStatus2FromString(string value)
		{
			// Null or empty input clears the flag to null rather than setting it false.
			if (String.IsNullOrEmpty(value))
			{
				Status2Set = null;
				return;
			}

			var ins = RationaliseUserInput(value);

			// Text that matched neither word is returned as empty and also clears the flag.
			if (String.IsNullOrEmpty(ins))
			{
				Status2Set = null;
				return;
			}

			// At this point ins is exactly the Yes or No resource, so the comparison gives true or
			// false; for example, " y " becomes Yes and then true.
			Status2Set = (ins == ClientResources.Yes);
		}

		private static string RationaliseUserInput(string currentValue)
		{
			// The input is trimmed and upper-cased, then compared with the whole resource word and
			// its first letter. Yes is tested first, so if both words started with the same
			// letter, that letter would mean Yes.
			if (currentValue.ToUpper().Trim() == ClientResources.Yes.ToUpper() ||
				currentValue.ToUpper().Trim() == ClientResources.Yes.Substring(0, 1).ToUpper())
				return ClientResources.Yes;

			if (currentValue.ToUpper().Trim() == ClientResources.No.ToUpper() ||
				currentValue.ToUpper().Trim() == ClientResources.No.Substring(0, 1).ToUpper())
				return ClientResources.No;

			// An empty result tells SetStatus2FromString that the input was not recognised.
			return string.Empty;
		}


		private String GetStatus2StringValue(bool? status2Set)
		{	
			if (status2Set == null)
				return String.Empty;

			return status2Set.Value ? ClientResources.Yes : ClientResources.No;
		}

		/// <summary>
		/// This sets the property and tells CYRETIX.Sequoia.BusinessObjectModel.ErtsGridProvider.GridViewFormatRules.StatusNewColourGridViewFormatRule to highlight
		/// the erts record in the grid.
		/// </summary>
		public override bool? Status2Set
		{
			get
			{
				return base.Status2Set;
			}
			set
			{
				if (value == base.Status2Set)
					return;

				// The check runs against the current flag before the new value is written.
				ErtsPropertyValueIntegrityEnforcer.CheckStatus2Indicator(this);
				base.Status2Set = value;

				// The record is marked modified only when its status is outside the delivered and
				// released group; otherwise the flag changes without marking the record for
				// sending.
				if (ShouldSendMessageIfStatus2Amended())
					DataModified = true;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.CustomsCode
		/// </summary>
		[EntityListGridColumn(true, 180, 200)]
		[EntityColumnFilter]
		public override CustomsStatus CustomsStatus
		{
			get
			{
				return base.CustomsStatus;
			}
			set
			{
				base.CustomsStatus = value;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.FirstCallDate
		/// </summary>
		[EntityListGridColumn(false, 130, 100)]
		public override DateTime? Status1Set
		{
			get
			{
				return base.Status1Set;
			}
			set
			{
				base.Status1Set = value;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.DateAddedToInventory
		/// </summary>
		[EntityListGridColumn(true, 190, 100)]
		public override DateTime CreatedOn
		{
			get
			{
				return base.CreatedOn;
			}
			set
			{
				base.CreatedOn = value;
			}
		}
		
		public WeightCode UnitOfWeight
		{
			get
			{
				return m_UnitOfWeight;
			}
			set
			{
				m_UnitOfWeight = value;
				// The unit is not a row column, so changing it on an Unchanged row calls
				// SetModified to mark the row as changed. Rows already Added or Modified are left
				// as they are.
				if (RowState == System.Data.DataRowState.Unchanged)
					SetModified();
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.TempStored and BfiShipment.IsWarehouseDelivered
		/// TempStored: (B)onded, (F)ree, etc.
		/// IsWarehouseDelivered: Y,N
		/// </summary>
		[EntityListGridColumn(true, 200, 150)]
		[EntityColumnFilter]
		public override ConsignmentState ConsignmentState
		{
			get
			{
				return base.ConsignmentState;
			}
			set
			{
				base.ConsignmentState = value;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.Comments
		/// </summary>
		[EntityListGridColumn(false, 210, 125)]
		public override string ReleaseNoteComments
		{
			get
			{
				return base.ReleaseNoteComments;
			}
			set
			{
				if (value == base.ReleaseNoteComments)
					return;

				ErtsPropertyValueIntegrityEnforcer.CheckReleaseNoteComments(this);
				// Comments are written without setting DataModified.
				base.ReleaseNoteComments = value;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.PreArrival
		/// </summary>
		[EntityColumnFilter]
		public override bool IsPreArrival
		{
			get
			{
				return base.IsPreArrival;
			}
			set
			{
				base.IsPreArrival = value;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.ConsolRef
		/// </summary>
		[EntityListGridColumn(false, 220, 90)]
		public override string ConsolReference
		{
			get
			{
				return base.ConsolReference;
			}
			set
			{
				if (value == base.ConsolReference)
					return;

				ErtsPropertyValueIntegrityEnforcer.CheckConsolReference(this);
				base.ConsolReference = value;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.ConsignmentCategory
		/// </summary>
		[EntityListGridColumn(true, 0)]
		[EntityColumnFilter]
		[SetPropertyPriority]
		public override ConsignmentCategory ConsignmentCategory
		{
			get
			{
				return base.ConsignmentCategory;
			}
			set
			{
				base.ConsignmentCategory = value;
			}
		}

		/// <summary>
		/// Equates to Visual Basic App BfiShipment.Status
		/// </summary>
		[EntityListGridColumn(false, 0)]
		[EntityColumnFilter]
		public string ErtsInventoryStatusDescription
		{
			get
			{
				return ErtsInventoryStatus.Description;
			}
		}

		#endregion

		#region Additional properties

		public bool DataTransmitted
		{
			get
			{
				// True for every row state except Added, so a record that has never been saved
				// counts as not transmitted.
				return !(RowState == System.Data.DataRowState.Added);
			}
		}

		public string LastCustomsAction
		{
			get
			{
				return GetLastCustomsAction();
			}
		}

		public string FormattedCustomsStatus
		{
			get
			{
				// Compares the status's string form, not its code, so an empty string form gives
				// an empty result.
				if (String.IsNullOrEmpty(CustomsStatus.ToString()))
					return string.Empty;

				// With a summary time, the resource text is filled with that time in short date
				// and short time ("g") form and appended to the status; without one, the status is
				// shown alone.
				string customsStatusAt = (CustomsSummaryTime.HasValue ? String.Format(ClientResources.CustomsStatusAt, CustomsSummaryTime.Value.ToString("g")) : String.Empty);
				return CustomsStatus + customsStatusAt;
			}
		}

		public string FlightDetails
		{
			get
			{
				// A carrier code and flight number are both needed; for example, "AB" and "123"
				// give "AB 123", and a missing part gives an empty string.
				if (String.IsNullOrEmpty(CarrierCode) || String.IsNullOrEmpty(FlightNumber))
					return String.Empty;

				return String.Format("{0} {1}", CarrierCode, FlightNumber);
			}
		}

		public bool IsUniqueAirWaybill
		{
			get
			{
				return CheckUniqueAirWaybill();
			}
		}

		/// <summary>
		/// Returns this object.
		/// A proprty for templates to pass the object directly.
		/// </summary>
		public ErtsInventory Self
		{
			get
			{
				return this;
			}
		}

		public string Shed
		{
			get
			{
				return string.Format("{0} {1}", Badge.Role, Badge.UnLocation.IataPortCode);
			}
		}

		public string ShipmentDescriptionCode
		{
			get
			{
				return SdcCode.Code;
			}
		}
		
		public string FlightDetailsWithDate
		{
			// If there is no flight date, the null-conditional yields null and the result ends
			// with a trailing space.
			get { return (String.Format("{0} {1}", FlightDetails, FlightDate?.ToShortDateString())); }
		}

		public string CustomsStatusCodeSummary
		{
			get
			{
				return string.Format("{0} - {1}", CustomsStatus.Code, CustomsSummaryText);
			}
		}

		internal SdcCodeManager SdcCodeManager
		{
			get
			{
				// Built on first access so each record has a single manager that keeps its state
				// between SdcCode changes and BeforeSave.
				if (m_SdcCodeManager == null)
					m_SdcCodeManager = new SdcCodeManager(this);

				return m_SdcCodeManager;
			}
		}

		public override ErtsInventoryStatus ErtsInventoryStatus
		{
			get
			{
				return base.ErtsInventoryStatus;
			}
			set
			{
				base.ErtsInventoryStatus = value;
				// Runs on every assignment; only the goods-discrepancy status has an effect, which
				// is to delete all release notes.
				ActionNewErtsInventoryStatus();
			}
		}

		public string ConsignmentReference
		{
			get
			{
				// Builds "prefix-master house/split" and trims it; for example, "123", "45678901",
				// "H1" and "01" give "123-45678901 H1/01", and with no house or split the trailing
				// space is trimmed, giving "123-45678901".
				return String.Format("{0}-{1} {2}{3}", AirWaybillPrefix, AirWaybillMaster, AirWaybillHouse, string.IsNullOrEmpty(AirWaybillSplitReference) ? string.Empty : "/" + AirWaybillSplitReference).Trim();
			}
		}
		
		public List<CommunityHandlingCode> CommunityHandlingCodes
		{
			get
			{
				// A new list is built on each read, with one query per handling code, so callers
				// should not read this in a loop.
				var handlingCodeList = new List<CommunityHandlingCode>();

				// A null collection is treated like an empty one and gives an empty list.
				if (QuanebexCommunityHandlingCodes?.Count > 0)
				{
					foreach (QuanebexCommunityHandlingCode quanebexCommunityHandlingCode in QuanebexCommunityHandlingCodes)
					{
						var handlingCode = new CommunityHandlingCode();
						handlingCode.Code = quanebexCommunityHandlingCode.CommunityHandlingCode;
						var codeCodeQuery = new RdbQuery(typeof(HandlingCode), HandlingCodeDataRow.HandlingCodeEntityColumn,
						  EntityQueryOp.EQ, quanebexCommunityHandlingCode.CommunityHandlingCode);
						var handlingCodeSearch = PersistenceManager.GetEntity<HandlingCode>(codeCodeQuery);
						// A code with no matching HandlingCode row still appears, with the
						// description "Unknown code".
						handlingCode.Description = !BusinessObjectFunctions.IsBusinessObjectNull(handlingCodeSearch) ? handlingCodeSearch.Description : "Unknown code";
						handlingCodeList.Add(handlingCode);
					}
				}

				return handlingCodeList;
			}
		}
		#endregion

		#endregion

		#endregion

		#region Methods

		public QuanebexCommunityHandlingCode AddCommunityHandlingCode(string handlingCode)
		{
			return QuanebexCommunityHandlingCode.Create(this, handlingCode);
		}

		public void DeleteAllCommunityHandlingCode()
		{
			if (!QuanebexCommunityHandlingCodes.Any())
				return;

			// Deletes from the last index down, so if a delete removes the entry from the
			// collection, the indexes still to be visited stay valid.
			for (var handlingCodeIndex = QuanebexCommunityHandlingCodes.Count - 1; handlingCodeIndex >= 0; handlingCodeIndex--)
			{
				QuanebexCommunityHandlingCodes[handlingCodeIndex].Delete();
			}
		}
		
		private string GetLastCustomsAction()
		{
			// Builds "code-text"; with only a code or only text there is no dash, and with neither
			// the result is empty.
			var image = new StringBuilder(CustomsStatus.Code);

			if (image.Length > 0 && !String.IsNullOrEmpty(CustomsSummaryText))
				image.Append('-');

			image.Append(CustomsSummaryText);

			return image.ToString().Trim();
		}

		public void ArrivePreArrival()
		{
			// Arrives the record with today's date as a first call.
			SetArrived(DateTime.Today, true);
		}

		/// <summary>
		/// Sets this record, and its subordinates, as a real consignment, using the arrival date provided.
		/// </summary>
		/// <param name="dateOfArrival"></param>
		internal void SetArrived(DateTime dateOfArrival, bool firstCall)
		{
			// Delegates to the behaviour for the current category, which decides how this record
			// and its subordinates are arrived.
			ErtsBehaviour.ArrivePreArrival(dateOfArrival, firstCall);
		}

		/// <summary>
		/// Sets the ErtsBehaviour property, which defines the behaviour of the record
		/// </summary>
		private void SetCategorySpecificErtsInventoryFunctions()
		{
			m_ErtsBehaviour = GetConsignmentManager();
		}

		private IErtsBehaviour GetConsignmentManager()
		{
			// Categories are tested in a fixed order: basic, master and freight-only here, then
			// house and split, then the pre-arrival ones. A record matching none of them throws at
			// the end of the chain.
			if (ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(PersistenceManager))
				return new BasicBehaviour(this);

			if (ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(PersistenceManager))
				return new MasterBehaviour(this);

			if (ConsignmentCategory == ConsignmentCategoryDataRow.FreightOnlyConsignment(PersistenceManager))
				return new FreightOnlyBehaviour(this);

			return CheckForSubordinateConsignmentManager();
		}

		private IErtsBehaviour CheckForSubordinateConsignmentManager()
		{
			if (ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(PersistenceManager))
				return new HouseBehaviour(this);

			// Split-basic and split-house records both use SplitBehaviour.
			if (ConsignmentCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(PersistenceManager))
				return new SplitBehaviour(this);

			if (ConsignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(PersistenceManager))
				return new SplitBehaviour(this);

			return CheckForPreArrivalConsignmentManager();
		}

		private IErtsBehaviour CheckForPreArrivalConsignmentManager()
		{
			if (ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalBasicConsignment(PersistenceManager))
				return new PreArrivalBasicBehaviour(this);

			if (ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(PersistenceManager))
				return new PreArrivalMasterBehaviour(this);

			if (ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(PersistenceManager))
				return new PreArrivalHouseBehaviour(this);

			// Reached only when the category matches none of the nine known categories, for
			// example a null or unknown category.
			throw new InvalidOperationException(ClientResources.NoMatchingConsignmentCategoryFound);
		}

		/// <summary>
		/// Creates a new, unpopulated Subordinate erts inventory record, for user editing.
		/// </summary>
		/// <returns></returns>
		[ReadOnlyAddMethod(nameof(ChildErtsInventories), true)]
		public List<ErtsInventory> AddSubordinate()
		{
			return ErtsBehaviour.AddSubordinate();
		}

		/// <summary>
		/// Removes the selected Subordinate erts inventory record.
		/// </summary>
		[ReadOnlyRemoveMethod(nameof(ChildErtsInventories))]
		public void RemoveSubordinate(ErtsInventory subordinateRecord)
		{
			ErtsBehaviour.RemoveSubordinate(subordinateRecord);
		}

		/// <summary>
		/// Errors passed to client if not identified
		/// </summary>
		public static ErtsInventory CreateBasicRecord(PersistenceManager manager)
		{
			ErtsInventory record = CreateNewRecord(manager);
			// The category is assigned after CreateNewRecord has set its defaults, and the
			// behaviour is built only when it is first needed.
			record.ConsignmentCategory = ConsignmentCategoryDataRow.BasicConsignment(manager);

			return record;
		}

		/// <summary>
		/// Errors passed to client if not identified
		/// </summary>
		public static ErtsInventory CreateMasterRecord(PersistenceManager manager)
		{
			ErtsInventory record = CreateNewRecord(manager);
			record.ConsignmentCategory = ConsignmentCategoryDataRow.MasterConsignment(manager);

			return record;
		}

		public static ErtsInventory CreatePreArrivalBasicRecord(PersistenceManager manager)
		{
			ErtsInventory record = CreateNewRecord(manager);
			record.ConsignmentCategory = ConsignmentCategoryDataRow.PreArrivalBasicConsignment(manager);
			// Clears the flight date and storage end date that CreateNewRecord filled in; a
			// pre-arrival record starts with no flight date.
			record.FlightDate = null;
			record.TemporaryStorageEndDate = null;
			record.IsPreArrival = true;
			// A pre-arrival basic record also starts with the shipment description code looked up
			// by code "T".
			record.SdcCode = manager.GetEntity<SdcCode>(SdcCodeQueries.GetSdcCodeFromCode("T"));

			return record;
		}

		public static ErtsInventory CreatePreArrivalMasterRecord(PersistenceManager manager)
		{
			ErtsInventory record = CreateNewRecord(manager);
			record.ConsignmentCategory = ConsignmentCategoryDataRow.PreArrivalMasterConsignment(manager);
			record.FlightDate = null;
			record.TemporaryStorageEndDate = null;
			record.IsPreArrival = true;

			return record;
		}

		private static ErtsInventory CreateNewRecord(PersistenceManager manager)
		{
			// Order matters in this method: the badge is set before the agent, because
			// TrySetAgentCode reads the badge's default badge and location.
			ErtsInventory record = CYRETIXBusinessObject.Create<ErtsInventory>(manager);
			SetBorderTransportMode(record);
			record.ErtsInventoryStatus = ErtsInventoryStatusDataRow.AwaitingCreation(manager);
			record.FlightDate = DateTime.Today;
			// Repeats the 90-day storage end date that the FlightDate setter has already derived.
			record.TemporaryStorageEndDate = DateTime.Today.AddDays(90);
			// RowVersion starts at 0 for a row that has never been saved.
			record.RowVersion = 0;
			// Setting the badge here also fills DestinationUnLocation from the badge's location.
			TrySetShedCode(record);
			TrySetAgentCode(record);

			return record;
		}

		private static void TrySetAgentCode(ErtsInventory inventoryRecord)
		{
			var manager = inventoryRecord.PersistenceManager;

			//First try to use default agent for user's Role
			Badge defaultBadge = inventoryRecord.Badge.DefaultBadge;
			EntityList<Agent> agents = new EntityList<Agent>();

			if (!BusinessObjectFunctions.IsBusinessObjectNull(defaultBadge))
			{
				agents = manager.GetEntities<Agent>(AgentQueries.GetAgentFromCodeAndLocation(defaultBadge.Role, inventoryRecord.Badge.UnLocation.IataPortCode));
			}

			//If there are no default agents for the user's current Role then take any agent the user is allowed to access.
			if (agents.Count != 1)
			{
				agents = manager.GetEntities<Agent>(AgentQueries.GetAgentsForUser(manager.GetLoggedInUser()));
			}

			//If there is more than one possibility then we can't make a sensible default selection.
			if (agents.Count != 1)
				return;

			//Only have one result, assign default agent.
			inventoryRecord.Agent = agents.First();
		}

		private static void TrySetShedCode(ErtsInventory inventoryRecord)
		{
			var manager = inventoryRecord.PersistenceManager;
			var ertsRoleBadges = manager.GetEntities<ErtsBadgeView>(BadgeQueries.GetAllErtsBadgeCodesForUserQuery(manager.GetLoggedInUser()));

			// The badge is set only when the logged-in user has exactly one badge; otherwise it is
			// left for the user to choose.
			if (ertsRoleBadges.Count != 1)
				return;

			inventoryRecord.Badge = ertsRoleBadges.First().Badge;
		}

		/// <summary>
		/// Internal cloning method required to duplicate erts inventory for split processing
		/// </summary>
		internal static ErtsInventory Create(ErtsInventory recordToCopy, ConsignmentCategory newCategory)
		{
			// Starts from a fully defaulted new record and then copies all entity values from the
			// source over it.
			ErtsInventory record = CreateNewRecord(recordToCopy.PersistenceManager);
			// CreatedBy is read before cloning, because CloneEntityValues overwrites it with the
			// source's creator.
			var ownerKey = record.CreatedBy;
			CYRETIXBusinessObject.CloneEntityValues(recordToCopy, record);

			record.ConsignmentCategory = newCategory;
			record.ErtsInventoryStatus = ErtsInventoryStatusDataRow.AwaitingCreation(recordToCopy.PersistenceManager);
			// Values that belong to the source's own processing are reset after cloning: status,
			// customs status, expected pieces, weight, received pieces, external reference and the
			// split counter.
			record.CustomsStatus = recordToCopy.PersistenceManager.GetNullEntity<CustomsStatus>();
			// Going through the PiecesExpected setter means a change in value also runs the
			// freight-only check and raises PiecesExpectedChanged.
			record.PiecesExpected = null;
			record.GrossWeight = null;
			record.PiecesReceived = 0;
			record.ExternalReference = null;
			record.CreatedBy = ownerKey; //we want to restore the user key to the cloned item
			record.CreatedOn = DateTime.Now;
			record.LastSplitReference = 0;

			return record;
		}

		/// <summary>
		/// Each child's FlightDate setter cascades further, so the date reaches every descendant.
		/// </summary>
		private void PropogateFlightDate(DateTime? value)
		{
			foreach (ErtsInventory subordinateErtsInventory in ChildErtsInventories)
			{
				subordinateErtsInventory.FlightDate = value;
				// This line runs once per child and writes this record's own
				// TemporaryStorageEndDate.
				TemporaryStorageEndDate = value == null ? (DateTime?)null : value.Value.AddDays(90);
			}
		}

		/// <summary>
		/// Called from both the AirCarrier and FlightNumber setters, so carrier and flight number
		/// stay in step across the tree.
		/// </summary>
		private void PropagateFlightDetails()
		{
			foreach (ErtsInventory subordinateErtsInventory in ChildErtsInventories)
			{
				subordinateErtsInventory.AirCarrier = AirCarrier;
				subordinateErtsInventory.FlightNumber = FlightNumber;
			}
		}		

		public override void BeforeSave()
		{
			// The base preparation runs first, before any values are changed here.
			base.BeforeSave();
			// Subscribes to the next save and copies the badge and waybill numbers to all
			// descendants.
			if (m_AirWaybillInfoChanged)
			{
				PropogateAmendedValues();
			}

			// Pounds are converted only when a weight exists; the unit is then switched to K so
			// the next save does not convert it again. For example, a weight entered in pounds is
			// stored in kilograms and the unit becomes K.
			if (UnitOfWeight == WeightCode.L)
			{
				if (GrossWeight != null)
				{
					GrossWeight = WeightConverter.PoundsToKilograms(Convert.ToDecimal(GrossWeight));
					UnitOfWeight = WeightCode.K;
				}
			}

			SdcCodeManager.UpdateErtsInventoryBeforeSave();
			// Runs after the SdcCode update and can move an inter-shed-transfer record to
			// pre-arrival created and arrive it.
			UpdateErtsInventoryStatusBeforeSave();

			// A null PiecesExpected never equals PiecesReceived, so Status1 is stamped only when
			// an expected count exists and is fully received; for example, 5 of 5 with no Status1
			// yet.
			if (PiecesReceived == PiecesExpected &&
				Status1Set == null)
			{
				SetStatus1(DateTime.Now);
			}
		}

		private void UpdateErtsInventoryStatusBeforeSave()
		{
			// if new erts inventory status is inter-shed transfer, then set status to Pre-Arrival-Creation

			if (
				BusinessObjectFunctions.IsBusinessObjectNull(ErtsInventoryStatus) ||
				!BusinessObjectFunctions.AreRecordsTheSame(ErtsInventoryStatus, ErtsInventoryStatusDataRow.IntershedTransfer(PersistenceManager)))
			{
				// Returns unless the status is exactly the inter-shed transfer status; a
				// null-entity status also returns.
				return;
			}

			ErtsInventoryStatus = ErtsInventoryStatusDataRow.PrearrivalCreated(PersistenceManager);

			// The record is arrived, with today's date, only if a flight date is known.
			if (FlightDate != null)
			{
				ArrivePreArrival();
			}
		}
		
		public void CheckAndRemoveReleaseNotes(SdcCode oldSdcCode)
		{
			if (CheckInventoryStatusAndSdcCodeForReleaseNoteDeletion(oldSdcCode))
			{
				// The notes are copied to an array first so that deleting them does not change the
				// collection being iterated.
				foreach (ErtsReleaseNote releaseNote in ErtsReleaseNotes.ToArray())
				{
					releaseNote.Delete();
				}
			}
		}

		public bool CheckInventoryStatusAndSdcCodeForReleaseNoteDeletion(SdcCode oldSdcCode)
		{
			// An unmodified record never loses its release notes.
			if (!DataModified)
				return false;
			
			//didn't have an eligible sd code code, nothing to delete
			if (!BusinessObjectFunctions.IsBusinessObjectNull(oldSdcCode) && oldSdcCode.Code != "C" && oldSdcCode.Code != "E")
				return false;

			//have a release note to delete: only delete if the status is released               
			if (BusinessObjectFunctions.AreRecordsTheSame(ErtsInventoryStatus, ErtsInventoryStatusDataRow.ConsignmentReleased(PersistenceManager)) ||
				BusinessObjectFunctions.AreRecordsTheSame(ErtsInventoryStatus, ErtsInventoryStatusDataRow.ConsignmentReleaseAndAwaitingPartDelivery(PersistenceManager)) ||
				BusinessObjectFunctions.AreRecordsTheSame(ErtsInventoryStatus, ErtsInventoryStatusDataRow.ConsignmentReleasedAndAwaitingDelivery(PersistenceManager)))
			{
				// True only for the three released statuses checked above; for example, a record
				// still awaiting creation returns false.
				return true;
			}

			return false;
		}

		private void PersistenceManager_Saved(object sender, EntitySavedEventArgs e)
		{
			// Runs once after the save that BeforeSave subscribed to, and saves again if anything
			// is still pending, such as the descendants changed during propagation.
			if (PersistenceManager.HasChanges())
				PersistenceManager.SaveChanges();

			// Unsubscribes so that each propagation attaches the handler for a single save only.
			PersistenceManager.Saved -= PersistenceManager_Saved;
		}

		private void PropogateAmendedValues()
		{
			PersistenceManager.Saved += PersistenceManager_Saved;
			// Walks the whole subtree depth first, starting from this record.
			UpdateSubordinateRecords(this);
			// Cleared after propagation so the same change is not pushed down again on the next
			// save.
			m_AirWaybillInfoChanged = false;
		}

		private void UpdateSubordinateRecords(ErtsInventory parent)
		{
			foreach (ErtsInventory subordinateErtsInventory in parent.ChildErtsInventories)
			{
				UpdateSubordinateValues(subordinateErtsInventory, parent);

				// Recurses into grandchildren, so every level below this record gets the parent's
				// values.
				if (subordinateErtsInventory.HasChildren)
					UpdateSubordinateRecords(subordinateErtsInventory);
			}
		}

		private void UpdateSubordinateValues(ErtsInventory subordinate, ErtsInventory parent)
		{
			// Each setter called here raises the child's own propagation flag, which is cleared at
			// the end of this method.
			subordinate.Badge = parent.Badge;
			subordinate.AirWaybillPrefix = parent.AirWaybillPrefix;
			subordinate.AirWaybillMaster = parent.AirWaybillMaster;

			// The house number is copied only to split-house children; other children keep their
			// own house numbers.
			if (subordinate.ConsignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(PersistenceManager))
				subordinate.AirWaybillHouse = parent.AirWaybillHouse;

			// The child's flag is reset so that its own BeforeSave does not propagate the same
			// values again.
			subordinate.m_AirWaybillInfoChanged = false;
		}

		private static void SetBorderTransportMode(ErtsInventory record)
		{
			// Every new record starts with the transport mode returned by the air transport mode
			// query.
			var transportMode = record.PersistenceManager.GetEntity<TransportMode>(RdbQueryLibrary.GetAirTransportMode());
			record.TransportMode = transportMode;
		}

		private void DefaultCarrierCodeFromAirWaybillPrefix()
		{
			var carrier = PersistenceManager.GetEntities<AirCarrier>(RdbQueryLibrary.GetCarrierForAirWaybillPrefix(AirWaybillPrefix));

			// A carrier is assigned only if none is set and exactly one real carrier matches the
			// prefix, so an existing carrier or an ambiguous prefix is left alone.
			if (AirCarrier.IsNullEntity && carrier.Count == 1 && carrier[0].IsNullEntity == false)
			{
				AirCarrier = carrier[0];
			}
		}

		private void DefaultStatus2FromNominatedAgent()
		{
			// Only a reference null is skipped here; a null-entity agent still supplies its
			// DefaultStatus2.
			if (Agent == null)
				return;

			Status2Set = Agent.DefaultStatus2;
		}
		
		private void UpdateNominatedAgentSet()
		{
			// A null-entity agent clears NominatedAgentSet; any other agent stamps the current
			// time.
			NominatedAgentSet = (BusinessObjectFunctions.IsBusinessObjectNull(Agent) ? (DateTime?)null : DateTime.Now);
		}

		private void DefaultDestinationUnLocationFromBadge()
		{
			if (DestinationUnLocation.IsNullEntity)
			{
				DestinationUnLocation = Badge.UnLocation;
			}
		}
		
		/// <summary>
		/// This method queries the database to return the list of roles behind the current ErtsInventory
		/// </summary>
		/// <returns>List of IRole enum </returns>
		public List<IRole> GetListOfRoles()
		{
			var listOfRoles = new List<IRole>();
			// One role is returned for each badge link row, so duplicates are kept if two links
			// point to the same role.
			foreach (var ertsRoles in Badge.ErtsRoleBadges.Select(linkTable => linkTable.ErtsRoleSetting).ToArray())
			{
				listOfRoles.Add(ertsRoles.ErtsRole);
			}
			return listOfRoles;
		}

		public bool CanSplit()
		{
			// Only basic and house records can be split; every other category returns false.
			if (ConsignmentCategory != ConsignmentCategoryDataRow.BasicConsignment(PersistenceManager) &&
				ConsignmentCategory != ConsignmentCategoryDataRow.HouseConsignment(PersistenceManager))
				return false;

			//The CustomsStatus is set to "CX" when the record has not been updated by the Customs Test Harness.
			if (CustomsStatus == null || CustomsStatus.IsNullEntity || CustomsStatus.Code == String.Empty || CustomsStatus.Code == "CX")
				return true;

			return false;
		}

		/// <summary>
		/// Used when creating additional house records to create a house erts record with a new AirWaybillHouse number.
		/// </summary>
		/// <returns></returns>
		public static ErtsInventory CopyHouseErtsInventory(ErtsInventory ertsInventoryToCopy)
		{
			// Rejects a source that is not a house or master record before anything is created.
			Guard.Check.ArgumentIsHouseOrMasterErtsRecord(ertsInventoryToCopy, "ertsInventoryToCopy");
			// A pre-arrival source produces a pre-arrival house record; any other source produces
			// a normal house record.
			var category = ertsInventoryToCopy.IsPreArrival ? ConsignmentCategoryDataRow.PreArrivalHouseConsignment(ertsInventoryToCopy.PersistenceManager) : ConsignmentCategoryDataRow.HouseConsignment(ertsInventoryToCopy.PersistenceManager);

			var newHouseErtsInventory = Create(ertsInventoryToCopy, category);

			// The house number is left blank for the user to fill in on the new record.
			newHouseErtsInventory.AirWaybillHouse = string.Empty;
			newHouseErtsInventory.CustomsStatus = null;
			// Create cleared expected pieces and weight, so they are copied back from the source
			// here.
			newHouseErtsInventory.PiecesExpected = ertsInventoryToCopy.PiecesExpected;
			newHouseErtsInventory.GrossWeight = ertsInventoryToCopy.GrossWeight;
			newHouseErtsInventory.Status1Set = null;

			return newHouseErtsInventory;
		}

		/// <summary>
		/// Permanently deletes this record from the database.
		/// </summary>
		public void RealDelete()
		{
			// Calls the data row's Delete directly and skips the behaviour routing used by the
			// Delete override below.
			base.Delete();
		}

		public override void Delete()
		{
			// Delete is routed through the category behaviour, which decides what deleting means
			// for this record.
			ErtsBehaviour.Delete();
		}

		public bool CanDelete()
		{
			return ErtsBehaviour.CanDelete();
		}

		public void SetFinalised()
		{
			// Finalised is stamped when every child has a Finalised time; with no children the
			// counts are 0 and 0, so a leaf record is always stamped.
			if (ChildErtsInventories.Where(ertsInventory => ertsInventory.Finalised.HasValue).Count() == ChildErtsInventories.Count)
				Finalised = DateTime.Now;

			// The parent is then asked to re-check, so finalising the last child finalises each
			// ancestor in turn.
			if (!BusinessObjectFunctions.IsBusinessObjectNull(ParentErtsInventory))
				ParentErtsInventory.SetFinalised();
		}

		public bool IsRecordASplit()
		{
			return ConsignmentCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(PersistenceManager) ||
				   ConsignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(PersistenceManager);
		}

		public bool IsRecordActionedByCustoms()
		{
			// True when there is a real customs status whose code is not "CX".
			return !BusinessObjectFunctions.IsBusinessObjectNull(CustomsStatus) && CustomsStatus.Code != "CX";
		}

		public void DeleteSplit(DeleteSplits rangeOfSplitsToDelete)
		{
			ErtsBehaviour.DeleteSplit(rangeOfSplitsToDelete);
		}

		public DeleteSplits DetermineSplitDeletionScope()
		{
			return ErtsBehaviour.DetermineSplitDeletionScope();
		}

		internal void ApportionSplitPiecesExpected(ErtsInventory splitRecord)
		{
			// Runs only when there are exactly two children and the split record's reference is
			// "01"; otherwise nothing is apportioned.
			if (ChildErtsInventories.Count != 2 || splitRecord.AirWaybillSplitReference != "01")
				return;

			// Missing values count as 0, and the remainder is floored at 0; for example, 10 on the
			// parent and 3 on the split leave 7, and a split of 12 leaves 0.
			int? splitRemainder = (PiecesExpected ?? 0) - (splitRecord.PiecesExpected ?? 0);

			if (splitRemainder < 0)
				splitRemainder = 0;

			ErtsInventory originalRecord = ChildErtsInventories[0] == splitRecord ? ChildErtsInventories[1] : ChildErtsInventories[0];
			// The other child gets the remainder through the internal setter, so no integrity
			// check, category switch or change event runs.
			originalRecord.SetPiecesExpectedInternally(splitRemainder);
		}

		internal void ApportionSplitGrossWeight(ErtsInventory splitRecord)
		{
			if (ChildErtsInventories.Count != 2 || splitRecord.AirWaybillSplitReference != "01")
				return;

			// Same rule as for pieces; for example, a weight of 100.5 and a split of 40 leave 60.5
			// on the other child.
			decimal? splitRemainder = (GrossWeight ?? 0) - (splitRecord.GrossWeight ?? 0);

			if (splitRemainder < 0)
				splitRemainder = 0;

			ErtsInventory originalRecord = ChildErtsInventories[0] == splitRecord ? ChildErtsInventories[1] : ChildErtsInventories[0];
			originalRecord.SetGrossWeightInternally(splitRemainder);
		}

		/// <summary>
		/// Used to set the value internally from custom methods
		/// </summary>
		internal void SetGrossWeightInternally(decimal? value)
		{
			// Writes the column directly, bypassing the property's checks and events.
			base.GrossWeight = value;
		}

		private void SetGrossWeightFromProperty(decimal? value)
		{
			SetGrossWeightInternally(value);

			// Builds the behaviour now if it does not exist yet, so it is in place before
			// GrossWeightChanged is raised.
			if (m_ErtsBehaviour == null)
			{
				SetCategorySpecificErtsInventoryFunctions();
			}

			if (GrossWeightChanged != null)
				GrossWeightChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Used to set the value internally from custom methods
		/// </summary>
		internal void SetPiecesExpectedInternally(int? value)
		{
			base.PiecesExpected = value;
		}

		private void SetPiecesExpectedFromProperty(int? value)
		{
			// The value is written first so that the category switch below sees the new value.
			SetPiecesExpectedInternally(value);
			
			// This may switch the category and clear the behaviour; the null check below then
			// rebuilds it for the new category before the event is raised.
			ConvertToOrFromFreightOnlyConsignment(value);

			if (m_ErtsBehaviour == null)
			{
				SetCategorySpecificErtsInventoryFunctions();
			}

			if (PiecesExpectedChanged != null)
				PiecesExpectedChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Converts an awaiting creation basic/master erts inventory to a freight only erts inventory if piecesExpected is Zero
		/// Converts a freight only erts inventory to a basic erts inventory if piecesExpected is greater than zero
		/// </summary>
		/// <param name="value"></param>
		private void ConvertToOrFromFreightOnlyConsignment(int? value)
		{
			// Zero expected pieces turn an awaiting-creation basic or master record into
			// freight-only and delete its children. A positive or null count turns a freight-only
			// record back into basic. Negative values leave the category unchanged.
			if (ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(PersistenceManager) &&
			   value == 0 &&
			   (ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(PersistenceManager) ||
			   ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(PersistenceManager)))
			{
				SetFreightOnlyConsignment();
				ClearCurrentErtsBehaviour();
			}
			else if ((value > 0 || value == null) && ConsignmentCategory == ConsignmentCategoryDataRow.FreightOnlyConsignment(PersistenceManager))
			{
				ConsignmentCategory = ConsignmentCategoryDataRow.BasicConsignment(PersistenceManager);
				ClearCurrentErtsBehaviour();
			}
		}

		private void SetFreightOnlyConsignment()
		{
			// Children are removed permanently from the last index down, bypassing their
			// behaviour-specific Delete.
			for (var recordIndex = ChildErtsInventories.Count - 1; recordIndex >= 0; recordIndex--)
			{
				ChildErtsInventories[recordIndex].RealDelete();
			}

			ConsignmentCategory = ConsignmentCategoryDataRow.FreightOnlyConsignment(PersistenceManager);
		}

		internal void SetPiecesReceived(int? value, DateTime? receiptDateTime)
		{
			// The received count is recomputed from the live receipts, then Status1 is set or
			// cleared to match it.
			GetPiecesReceivedForThisRecordFromErtsInventoryReceipts();
			SetStatus1(receiptDateTime);
		}

		private void GetPiecesReceivedForThisRecordFromErtsInventoryReceipts()
		{
			// Sums received pieces over receipts not marked deleted; for example, receipts of 3
			// and 4 give 7.
			var receivedPieces = ErtsInventoryReceipts.Where(ertsInventoryReceipt => !ertsInventoryReceipt.IsDeleted)
									.Select(ertsInventoryReceipt => ertsInventoryReceipt.PiecesReceived.Value)
									.Sum();
			m_PiecesReceivedToDate = receivedPieces;
			// The transmission flag is set when the sum differs from PiecesReceived and is never
			// cleared here; a flag that is already true stays true.
			FrcTransmissionRequired = ((PiecesReceived == m_PiecesReceivedToDate) == false) || FrcTransmissionRequired;

			if (PiecesReceived != m_PiecesReceivedToDate)
			{
				PiecesReceived = m_PiecesReceivedToDate;
			}
		}

		/// <summary>
		/// For visual basic compatibility
		/// </summary>
		private void SetStatus1(DateTime? receiptDateTime)
		{
			// When received equals expected, both Status1Set and OldStatus1Set get the receipt
			// time, or the current time if none was given.
			if (PiecesReceived == PiecesExpected)
			{
				if (receiptDateTime == null)
					receiptDateTime = DateTime.Now;

				Status1Set = receiptDateTime;
				OldStatus1Set = receiptDateTime;
			}
			else
			{
				// Otherwise Status1Set is cleared, and OldStatus1Set is cleared too unless the
				// customs status is one of CC, CW, CT or CB.
				Status1Set = null;
				if (!new CustomsStatus[]{
					CustomsStatusDataRow.CC(PersistenceManager),
					CustomsStatusDataRow.CW(PersistenceManager),
					CustomsStatusDataRow.CT(PersistenceManager),
					CustomsStatusDataRow.CB(PersistenceManager)}.Contains(CustomsStatus))
				{
					OldStatus1Set = null;
				}
			}

		}

		internal void UpdatePiecesReceivedFromSubordinateRecords()
		{
			// This record's own live receipts are marked deleted, because its total now comes from
			// the children.
			DeleteRedundantErtsInventoryReceipts();
			m_PiecesReceivedToDate = ChildErtsInventories.Select(ertsInventory => ertsInventory.PiecesReceived).Sum();

			// PiecesReceived and the transmission flag change only when the children's total
			// differs; for example, children with 2 and 5 received on a parent showing 6 update
			// the parent to 7.
			if (m_PiecesReceivedToDate == PiecesReceived)
				return;

			PiecesReceived = m_PiecesReceivedToDate;
			FrcTransmissionRequired = true;
		}

		private void DeleteRedundantErtsInventoryReceipts()
		{
			// The matches are copied to an array before being marked, so the loop does not iterate
			// the filtered query while changing it.
			foreach (ErtsInventoryReceipt inventoryReceipt in ErtsInventoryReceipts.Where(inventoryReceipt => !inventoryReceipt.IsDeleted).ToArray())
			{
				inventoryReceipt.IsDeleted = true;
			}
		}

		public bool IsDeleted()
		{
			// This reflects the awaiting-deletion status, not whether the data row itself is
			// deleted.
			return ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingDeletion(PersistenceManager);
		}

		public Shed GetHandlingShed()
		{
			// Looks up the shed that belongs to this record's badge.
			return PersistenceManager.GetEntity<Shed>(RdbQueryLibrary.GetHandlingShedFromBadge(Badge));
		}
		
		public string GenerateMasterUcr()
		{
			var shed = GetHandlingShed();

			// The reference is built from the destination port, the handling shed code and the
			// four waybill parts.
			return BusinessObjectFunctions.GenerateAirInventoryLinkedMasterUcr(
				DestinationUnLocation.IataPortCode, shed.Code, AirWaybillPrefix, AirWaybillMaster, AirWaybillHouse, AirWaybillSplitReference);
		}

		public InterShedRemoval CreateInterShedRemoval(Shed shedToRemoveTo)
		{
			var inventoryCanInterShedRemove = new ErtsInventoryCanCreateInterShedRemoval(this);
			var failedValidationResults = inventoryCanInterShedRemove.CheckSuitability(shedToRemoveTo);

			// Any failed check throws with a message built from the same checker, so the removal
			// is never created in part.
			if (failedValidationResults.Count != 0)
				throw new InvalidOperationException(inventoryCanInterShedRemove.BuildErrorMessage());

			if (BusinessObjectFunctions.IsBusinessObjectNull(InterShedRemoval))
				InterShedRemoval.Create(this);

			InterShedRemoval.Shed = shedToRemoveTo;

			return InterShedRemoval;
		}

		public ErtsReleaseNote ReleaseAllGoods()
		{
			var releaseErtsInventory = new ErtsInventoryCanReleaseAllGoods(this);
			var failedValidationResults = releaseErtsInventory.CheckSuitability();

			if (failedValidationResults.Count != 0)
				throw new InvalidOperationException(releaseErtsInventory.BuildErrorMessage());

			// The release note is created after validation passes, so a failed check creates no
			// note.
			var releaseNote = ErtsReleaseNote.Create(this);

			var unreleasedErtsInventoryReceipts = FindAllUnreleasedReceipts();

			foreach (var unreleasedErtsInventoryReceipt in unreleasedErtsInventoryReceipts)
			{
				unreleasedErtsInventoryReceipt.ReleaseAllGoods(releaseNote);
			}

			// The note is marked as a part release when some receipts were left out, whether they
			// were already fully delivered or marked deleted; for example, three receipts with two
			// unreleased.
			if (unreleasedErtsInventoryReceipts.Count != ErtsInventoryReceipts.Count)
			{
				releaseNote.IsPartRelease = true;
			}

			return releaseNote;
		}

		public ErtsReleaseNote AutomaticReleaseOfGoodsForCsStatus()
		{
			// Applies only to the CS customs status; any other status returns a null-entity note
			// and releases nothing.
			if (CustomsStatus != CustomsStatusDataRow.CS(PersistenceManager))
			{
				return PersistenceManager.GetNullEntity<ErtsReleaseNote>();
			}

			// Unlike ReleaseAllGoods, no suitability check runs before the note is created.
			var releaseNote = ErtsReleaseNote.Create(this);
			var unreleasedErtsInventoryReceipts = FindAllUnreleasedReceipts();

			foreach (var unreleasedErtsInventoryReceipt in unreleasedErtsInventoryReceipts)
			{
				unreleasedErtsInventoryReceipt.ReleaseAllGoods(releaseNote);
			}

			if (unreleasedErtsInventoryReceipts.Count != ErtsInventoryReceipts.Count)
			{
				releaseNote.IsPartRelease = true;
			}

			return releaseNote;
		}

		private List<ErtsInventoryReceipt> FindAllUnreleasedReceipts()
		{
			var unreleasedReceipts = new List<ErtsInventoryReceipt>();

			foreach (var ertsInventoryReceipt in ErtsInventoryReceipts)
			{
				if (ertsInventoryReceipt.IsDeleted)
					continue;

				int releasedPieces = ertsInventoryReceipt.ErtsInventoryReleases.Select(ertsInventoryRelease => ertsInventoryRelease.PiecesDelivered).Sum();

				// A receipt is unreleased when its delivered total differs from its received
				// pieces; for example, 10 received with 4 and 6 delivered is excluded, while 4
				// delivered is included.
				if (releasedPieces != ertsInventoryReceipt.PiecesReceived)
				{
					unreleasedReceipts.Add(ertsInventoryReceipt);
				}
			}

			return unreleasedReceipts;
		}

		private void ActionNewErtsInventoryStatus()
		{
			// Only the goods-discrepancy status removes release notes; other statuses need no
			// action.
			if (ErtsInventoryStatus == ErtsInventoryStatusDataRow.GoodsDiscrepancy(PersistenceManager))
			{
				DeleteReleaseNotes();
			}
		}

		private void DeleteReleaseNotes()
		{
			// The notes are copied to an array so that deleting them does not change the
			// collection being iterated.
			foreach (ErtsReleaseNote releaseNote in ErtsReleaseNotes.ToArray())
			{
				releaseNote.Delete();
			}
		}

		public void ConvertToConsolidation()
		{
			ErtsBehaviour.ConvertToConsolidation();
		}

		public void ConvertToBasic()
		{
			ErtsBehaviour.ConvertToBasic();
		}

		public IList<IFailedValidationResult> CanConvertToConsolidation()
		{
			return ErtsBehaviour.CanConvertToConsolidation();
		}

		public IList<IFailedValidationResult> CanConvertToBasic()
		{
			return ErtsBehaviour.CanConvertToBasic();
		}

		internal void ClearCurrentErtsBehaviour()
		{
			// The next read of ErtsBehaviour rebuilds the behaviour from the current
			// ConsignmentCategory.
			m_ErtsBehaviour = null;
		}

		private bool ShouldSendMessageIfStatus2Amended()
		{
			// We should NOT send a MAN if Status1 exists (erts status is GoodsPartiallyDelivered,GoodsDeliveredAndRelease,ConsignmentReleased or Consignment seized, destroyed or retained by Customs)
			if (ErtsInventoryStatus == ErtsInventoryStatusDataRow.GoodsPartiallyDelivered(PersistenceManager) ||
				ErtsInventoryStatus == ErtsInventoryStatusDataRow.GoodsDelivered(PersistenceManager) ||
				ErtsInventoryStatus == ErtsInventoryStatusDataRow.ConsignmentReleased(PersistenceManager) ||
				ErtsInventoryStatus == ErtsInventoryStatusDataRow.ConsignmentSeizedDestroyedOrRetainedByCustoms(PersistenceManager) ||
				ErtsInventoryStatus == ErtsInventoryStatusDataRow.GoodsPartiallyDeliveredAwaitingFurtherDelivery(PersistenceManager) ||
				ErtsInventoryStatus == ErtsInventoryStatusDataRow.ConsignmentReleaseAndAwaitingPartDelivery(PersistenceManager) ||
				ErtsInventoryStatus == ErtsInventoryStatusDataRow.ConsignmentReleasedAndAwaitingDelivery(PersistenceManager))
				return false;

			// Any status outside the seven listed delivered or released statuses returns true.
			return true;
		}

		public IList<IFailedValidationResult> CanReceiveGoods()
		{
			return ErtsBehaviour.CanReceiveGoods();
		}

		public IList<IFailedValidationResult> CanCreateInterShedRemoval(Shed shedToRemoveTo)
		{
			// Runs the same checks as CreateInterShedRemoval without creating anything, so callers
			// can show the failures first.
			return new ErtsInventoryCanCreateInterShedRemoval(this).CheckSuitability(shedToRemoveTo);
		}

		public IList<IFailedValidationResult> CanReleaseGoods()
		{
			return new ErtsInventoryCanReleaseGoods(this).CheckSuitability();
		}


		/// <summary>
		/// Sets up the object for validation.
		/// Use the BusinessObjectModified event for subscription
		/// </summary>
		public void SetupForValidation()
		{
			// Binds the public BusinessObjectModified relay to this record and all its
			// descendants.
			SetupForValidation(RaiseBusinessObjectModifiedEvent);
		}

		private void SetupForValidation(PropertyChangedEventHandler eventToBindTo)
		{
			BindToBusinessObjectModifiedEvent(eventToBindTo);

			foreach (var ertsInventory in ChildErtsInventories)
			{
				// Recurses through every descendant, so a property change anywhere in the tree
				// reaches the same handler.
				ertsInventory.SetupForValidation(eventToBindTo);
			}
		}

		internal void BindToBusinessObjectModifiedEvent(PropertyChangedEventHandler eventToBindTo)
		{
			// Removing the handler before adding it keeps one subscription per record when setup
			// is called more than once.
			PropertyChanged -= eventToBindTo;
			PropertyChanged += eventToBindTo;
		}

		internal void RaiseBusinessObjectModifiedEvent(object sender, PropertyChangedEventArgs e)
		{
			// Relays the original sender, so subscribers can tell which record in the tree
			// changed.
			if (BusinessObjectModified != null)
				BusinessObjectModified(sender, e);
		}
		#endregion

		#region Events

		/// <summary>
		/// Raised after a change to PiecesExpected or GrossWeight made through the public setter;
		/// the internal setters used for apportioning do not raise them.
		/// </summary>
		internal event EventHandler<EventArgs> PiecesExpectedChanged;
		internal event EventHandler<EventArgs> GrossWeightChanged;
		public event Action<object, PropertyChangedEventArgs> BusinessObjectModified;

		#endregion

		#region Validation

		private bool CheckUniqueAirWaybill()
		{
			// A missing badge, role, arrival port, prefix or master number cannot be checked, so
			// the waybill is treated as unique.
			if (Badge.IsNullEntity || String.IsNullOrEmpty(Badge.Role) || ArrivalUnLocation.IsNullEntity || String.IsNullOrEmpty(ArrivalUnLocation.IataPortCode)
					|| String.IsNullOrEmpty(AirWaybillPrefix) || String.IsNullOrEmpty(AirWaybillMaster)
				)
				return true;

			// Searches by role, port, prefix and master with empty house and split values.
			var query = RdbQueryLibrary.GetErtsInventory(Badge.Role, ArrivalUnLocation.IataPortCode, AirWaybillPrefix, AirWaybillMaster, string.Empty, string.Empty);

			var matchingConsignments = PersistenceManager.GetEntities<ErtsInventory>(query);

			// Unique when there is no match or the only match is this record; for example, two
			// matches, or a single match that is another record, give false.
			return matchingConsignments.Count == 0 || (matchingConsignments.Count == 1 && matchingConsignments[0] == this); //returns false if a duplicate AirWaybill is found
		}

		public override IEnumerable<IFailedValidationResult> ValidateThis()
		{
			// Validation is handed to the shared validation controller instance.
			return ErtsValidationController.Instance.Validate(this);
		}

		public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
		{
			return ErtsValidationController.Instance.Validate(this, validationType);
		}

		/// <summary>
		/// Determines if a declaration can be created from the selected record
		/// </summary>
		public bool CanCreateDeclaration()
		{
			// False when no expected count is set or it is zero, or when the code is "M" and not
			// all pieces have been received; for example, 5 of 5 with "M" gives true and 4 of 5
			// gives false.
			if ((SdcCode.Code.Trim() == "M" && PiecesExpected != PiecesReceived) ||
			   (!PiecesExpected.HasValue || (PiecesExpected.HasValue && PiecesExpected.Value == 0)))
			{
				return false;
			}
			return true;
		}

		public bool ValidateNpxMasterConsignment()
		{
			// Only master and pre-arrival master records are checked; every other category returns
			// true.
			if (ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalMasterConsignment(PersistenceManager) ||
				ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(PersistenceManager))
			{
				int? expdrMasterCount = PiecesExpected;
				// Children with no expected count are skipped; for example, a master expecting 10
				// with children of 4, 6 and none passes.
				int piecesExpected = ChildErtsInventories.Where(houseRecord => houseRecord.PiecesExpected.HasValue)
							  .Sum(houseRecord => houseRecord.PiecesExpected.Value);

				// A null master count never equals the integer sum, so it fails here before the
				// null check below.
				if (expdrMasterCount != piecesExpected)
					return false;

				if (expdrMasterCount == null)
					return false;
			}
			return true;
		}

		public IList<IFailedValidationResult> CanOpenInterShedRemoval()
		{
			// All four checks run and every failure is collected, so the caller sees every reason
			// rather than only the first.
			var results = new List<IFailedValidationResult>();
			if (IsPreArrival)
			{
				results.Add(new FailedValidationResult() { ErrorMessage = BusinessObjectStringResources.PrearrivalRemovalErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "PreArrivalConsignmentRemovalRuleName" });
			}
			if (SdcCode.Code == "E" || SdcCode.Code == "C")
			{
				results.Add(new FailedValidationResult() { ErrorMessage = string.Format(BusinessObjectStringResources.EcStatusInterShedRemvalErrorMessage, SdcCode.Code), ErrorType = FailedValidationType.Error, RuleName = "PreArrivalEcConsignmentRemovalRuleName" });
			}
			if (!CanCreateDeclaration())
			{
				results.Add(new FailedValidationResult() { ErrorMessage = BusinessObjectStringResources.SdcCodeMAndNotStatus1ErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "PreArrivalSdcMAndStatus1ConsignmentRemovalRuleName" });
			}
			if (!DoesNotHaveCustomsStatus())
			{
				results.Add(new FailedValidationResult() { ErrorMessage = Properties.Resources.InterShedRemovalErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "ConsignmentRemovalWithCustomsStatusRuleName" });
			}

			return results;
		}

		private bool DoesNotHaveCustomsStatus()
		{
			// True when the customs status is a null entity or is CX; any other status returns
			// false.
			return (!BusinessObjectFunctions.IsBusinessObjectNull(CustomsStatus) && CustomsStatus != CustomsStatusDataRow.CX(PersistenceManager)) ? false : true;
		}
		#endregion // Validation
	}
}
