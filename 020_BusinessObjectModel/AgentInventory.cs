/*
 * Represents one inventory record for an air consignment as a data-row entity. It adds grid column
 * metadata to the base row's properties and builds behaviour on top of them. When the record is a
 * pre-arrival, the setters for shed, agent, flight date, waybill prefix and waybill number push
 * the new value down to the records in AgentInventories, and children that are also pre-arrival
 * pass it on further through the same setters. Links to job headers and declarations go through
 * JobAgentInventoryDeclarationLinkManager. Suitability and validation checks are handed to
 * separate checker classes, which return lists of failures where an empty list means nothing
 * failed. Before a save, pounds are converted to kilograms; deleting a saved row only flags it;
 * and finalisation and parent lookup use queries that match records by agent, shed, port and
 * waybill parts.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Linq.Expressions;
using FensaFen.Util;
using DevExpress.Utils;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation;
using CYRETIX.Sequoia.Common.Enums;
using CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
using CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryBehaviour;




///////////////////////////////////////////////////////////////////////////////
///<summary>
/// Notes:
/// 
/// W A R N I N G - THIS CLASS HAS BEEN CUSTOMISED
/// 
/// This class has been generated and then modified from the original. Methods are encased
/// in a source control region tag, where all customised code needs to be saved.
/// 
/// Whilst this class is being developed, other developers can be generating new code from the DB
/// and yourself. You may well loose your customisations. For peace of mind, look in the 
/// Generated folder to see a snapshot (extracted from <assembly name>GeneratedCode.zip) of this class 
/// at the last Get Latest performed before this checkout.
/// Simply perform a diff. 
/// </summary>
///////////////////////////////////////////////////////////////////////////////
#pragma warning disable 109
namespace CYRETIX.Sequoia.BusinessObjectModel {

	#region AgentInventory

	[Serializable]
	public sealed class AgentInventory: AgentInventoryDataRow, 
			IEditableEntity, 
			ICreationDetails, 
			IRoleDiscovery, 
			ICyretixBusinessObject,
            IBadgeCodeProvider,
            IDeclarationInformation
	{
		/// <summary>
		/// Parameterless constructor that passes a null DataRowBuilder to the base. Because it is
		/// private, code outside the class must use Create, CreatePrearrival or the builder
		/// constructor.
		/// </summary>
		private AgentInventory() : this(null) {}

		/// <summary>
		/// Row-builder constructor that passes the builder straight to the base data row.
		/// </summary>
		public AgentInventory(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        [EntityListGridColumn(ColumnDisplayOrder = 18, MaxWidth = 100)]
        [EntityColumnFilter]
        public string Status2SetYesNo
        {
            get
            {
                return GetStatus2StringValue(Status2Set);
            }
        }


        /// <summary>
        /// Maps null to an empty string, true to the localised Yes resource and false to the
        /// localised No resource.
        /// </summary>
        private string GetStatus2StringValue(bool? status2Set)
        {
            if (!status2Set.HasValue)
            {
                return string.Empty;
            }

            return status2Set.Value ? ClientResources.Yes : ClientResources.No;
        }

        [EntityListGridColumn(ColumnDisplayOrder = 0, MaxWidth = 100, Visible = true)]
        [EntityColumnFilter]
        public override Shed Shed
        {
            get { return base.Shed; }
            set
            {
                base.Shed = value;
                UpdateSubordinateShedValuesForPrearrival(value);
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 1, MaxWidth = 60, Visible = true)]
        public override UnLocation ReceiptUnLocation
        {
            get { return base.ReceiptUnLocation; }
            set
            {
                base.ReceiptUnLocation = value;
            }
        }

        /// <summary>
        /// Combined prefix and master number, for example prefix "123" with master "45678901" reads
        /// back as "12345678901".
        /// </summary>
        [EntityListGridColumn(ColumnDisplayOrder = 2, MaxWidth = 150)]
        [MaxTextLength(12)]
        public string AirWaybillMasterFull
        {
            get { return this.AirWaybillPrefix + this.AirWaybillMaster; }
            set
            {
                // Treats null as empty and strips every hyphen, so "123-45678901" becomes
                // "12345678901" before it is split.
                value = (value ?? string.Empty).Replace("-", string.Empty);
                // The prefix takes up to the first three characters. For input "12", the prefix is
                // "12" and the master becomes empty.
                this.AirWaybillPrefix = value.Substring(0, Math.Min(3, value.Length));
                // The master takes at most the next eight characters, so any characters after the
                // eleventh are dropped. Both assignments go through the overridden setters, so
                // pre-arrival children receive the new prefix and number.
                this.AirWaybillMaster = value.Length > 3 ? value.Substring(3, Math.Min(8, value.Length - 3)) : string.Empty;
                // Raises the change for the combined property as well, because the underlying
                // setters only report their own fields.
                OnPropertyChanged(this.GetMemberName(inventory => inventory.AirWaybillMasterFull));
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 3, MaxWidth = 125, Visible = true)]
        [EntityColumnFilter]
        public override string AirWaybillHouse
        {
            get { return base.AirWaybillHouse; }
            set
            {
                base.AirWaybillHouse = value;
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 4, MaxWidth = 100, Visible = true)]
        [EntityColumnFilter]
        public override string AirWaybillSplitReference
        {
            get { return base.AirWaybillSplitReference; }
            set
            {
                base.AirWaybillSplitReference = value;
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 5, MaxWidth = 150, Visible = true)]
        [EntityColumnFilter]
        public override DateTime? Status1Set
        {
            get { return base.Status1Set; }
            set
            {
                base.Status1Set = value;
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 6, MaxWidth = 150, ColumnAlignment = HorzAlignment.Far, Visible = true)]
        [EntityColumnFilter]
        public override int? PiecesExpected
        {
            get { return base.PiecesExpected; }
            set
            {
                // The base value is stored before the cascade so the shed routine sees the new
                // piece count.
                base.PiecesExpected = value;
                // For a pre-arrival with a shed, the shed cascade runs again. For example,
                // changing the count from 0 to 5 now copies the shed's UnLocation into
                // DestinationUnLocation. Setting the count back to 0 does not clear a destination
                // that is already set.
                if (IsPreArrival.HasValue)
                {
                    if (IsPreArrival.Value && !Shed.IsBusinessObjectNull())
                        {
                            UpdateSubordinateShedValuesForPrearrival(Shed);
                        }
                }
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 7, MaxWidth = 150, ColumnAlignment = HorzAlignment.Far, Visible = true)]
        [EntityColumnFilter]
        public override int PiecesRecieved
        {
            get { return base.PiecesRecieved; }
            set
            {
                base.PiecesRecieved = value;
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 8, MaxWidth = 100, ColumnAlignment = HorzAlignment.Far)]
        [EntityColumnFilter]
        public override decimal? GrossWeight
        {
            get { return base.GrossWeight; }
            set
            {
                base.GrossWeight = value;
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 9, MaxWidth = 250, Visible = true)]
        [EntityColumnFilter]
        public override string GoodsDescription
        {
            get { return base.GoodsDescription; }
            set
            {
                base.GoodsDescription = value;
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 10, MaxWidth = 50, Visible = true)]
        [EntityColumnFilter]
        public override UnLocation OriginUnLocation
        {
            get { return base.OriginUnLocation; }
            set
            {
                base.OriginUnLocation = value;
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 11, MaxWidth = 50, Visible = true)]
        [EntityColumnFilter]
        public override UnLocation DestinationUnLocation
        {
            get { return base.DestinationUnLocation; }
            set
            {
                base.DestinationUnLocation = value;
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 12, MaxWidth = 100, Visible = true)]
        [EntityColumnFilter]
        public override string FlightNumber
        {
            get { return base.FlightNumber; }
            set
            {
                base.FlightNumber = value;
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 13, MaxWidth = 100, Visible = true)]
        [EntityColumnFilter]
        public override DateTime? FlightDate
        {
            get { return base.FlightDate; }
            set
            {
                // Store first, then copy the same flight date to each child when this record is a
                // pre-arrival.
                base.FlightDate = value;
                UpdateSubordinateFlightDateValuesForPrearrival(value);
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 14, MaxWidth = 150, Visible = true)]
        [EntityColumnFilter]
        public override Agent Agent
        {
            get
            {
                return base.Agent;
            }
            set
            {
                // Store first, then give each child of a pre-arrival the same agent.
                base.Agent = value;
                UpdateSubordinateNominatedAgentValuesForPrearrival(value);
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 15, MaxWidth = 250, Visible = true)]
        [EntityColumnFilter]
        public override CustomsStatus CustomsStatus
        {
            get { return base.CustomsStatus; }
            set
            {
                base.CustomsStatus = value;
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 16, MaxWidth = 250, Visible = true)]
        [EntityColumnFilter]
        public override InventoryStatus InventoryStatus
        {
            get { return base.InventoryStatus; }
            set
            {
                base.InventoryStatus = value;
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 17, MaxWidth = 100, Visible = true)]
        [EntityColumnFilter]
        public override DateTime? StatusTime
        {
            get { return base.StatusTime; }
            set
            {
                base.StatusTime = value;
            }
        }

        [EntityListGridColumn(ColumnDisplayOrder = 18, MaxWidth = 100, Visible = true)]
        public override DateTime CreatedOn
        {
            get { return base.CreatedOn; }
            set
            {
                base.CreatedOn = value;
            }
        }

        [EntityColumnFilter]
        public override string AirWaybillMaster
        {
            get { return base.AirWaybillMaster; }
            set
            {
                // Store first, then copy the waybill number to the children of a pre-arrival,
                // which keeps the house records under the same master number.
                base.AirWaybillMaster = value;
                UpdateSubordinateAirWaybillNumberValuesForPrearrival(value);
            }
        }

        [EntityColumnFilter]
        public override AirCarrier AirCarrier
        {
            get { return base.AirCarrier; }
            set
            {
                base.AirCarrier = value;
            }
        }

        [EntityColumnFilter]
        public override DateTime? CcsCreationTime
        {
            get { return base.CcsCreationTime; }
            set
            {
                base.CcsCreationTime = value;
            }
        }

        [EntityColumnFilter]
        public override string AirWaybillPrefix
        {
            get { return base.AirWaybillPrefix; }
            set
            {
                // Store first, then copy the prefix to the children of a pre-arrival.
                base.AirWaybillPrefix = value;
                UpdateSubordinateAirWaybillPrefixValuesForPrearrival(value);
            }
        }

        [EntityColumnFilter]
        public override bool? IsPreArrival
        {
            get { return base.IsPreArrival; }
            set
            {
                base.IsPreArrival = value;
            }
        }

        [EntityColumnFilter]
        public override bool? IsMaster
        {
            get { return base.IsMaster; }
            set
            {
                base.IsMaster = value;
            }
        }

        ///
        /// ENUM ON ADHOC ENTITY - WON'T BE SAVED TO DATABASE
        ///
        private WeightCode m_UnitOfWeight;
        /// <summary>
        /// The setter moves an Unchanged row to Modified, so a row whose only change is the unit
        /// still counts as edited. This matters because ConvertPoundsToKilos depends on the unit at
        /// save time.
        /// </summary>
        public WeightCode UnitOfWeight
        {
            get
            {
                return m_UnitOfWeight;
            }
            set
            {
                m_UnitOfWeight = value;
                if (RowState == DataRowState.Unchanged)
                    SetModified();
            }
        }


        public ConsignmentCategory ConsignmentCategory
        {
            // Worked out afresh from the record's current values on every read; no value is
            // cached.
            get { return AgentInventoryConsignmentType.DetermineConsignmentCategory(this); }
        }


        public AgentInventory Self
        {
            get { return this; }
        }


        public JobHeader JobHeader
        {
            get
            {
                // Reads through the JobAgentInventory link, so the result reflects whatever job
                // link row is currently attached.
                return this.JobAgentInventory.JobHeader;
            }
            set
            {
                // Linking is delegated to the link manager, and the property change is raised only
                // after the link call returns.
                JobAgentInventoryDeclarationLinkManager.LinkAgentInventoryToJobHeader(this, value);
                OnPropertyChanged(Utilities.GetMemberName<AgentInventory>(x => x.JobHeader));
            }
        }

        public CdsDeclaration CdsDeclaration
        {
            get
            {
                // Read-only: the link manager looks up the declaration for this record on each
                // access.
                return JobAgentInventoryDeclarationLinkManager.GetCdsDeclaration(this);
            }
        }

        public Declaration Declaration
        {
            get
            {
                return JobAgentInventoryDeclarationLinkManager.GetDeclaration(this);
            }
            set
            {
                // As with JobHeader, the link manager does the linking and a change notification
                // follows it.
                JobAgentInventoryDeclarationLinkManager.LinkAgentInventoryToDeclaration(this, value);
                OnPropertyChanged(Utilities.GetMemberName<AgentInventory>(x => x.Declaration));
            }
        }

        public bool InventoryLinkedOnly
        {
            // True when there is no job header, otherwise the job header's own flag. The null
            // check comes first so the header's flag is only read when a header exists.
            get { return this.JobHeader.IsBusinessObjectNull() || this.JobHeader.InventoryLinkedOnly; }
        }


        public bool ImportOnly
        {
            // Fixed value: this record always reports itself as import only.
            get { return true; }
        }

        public bool ExportOnly
        {
            // Fixed value: this record never reports itself as export only.
            get { return false; }
        }


        public string ConsignmentReference
        {
            get
            {
                // Builds "prefix-master house/split" and trims the ends. Example: "123",
                // "45678901", "H1", "2" gives "123-45678901 H1/2". With no house and no split, the
                // trailing space is trimmed to leave "123-45678901". The slash appears only when a
                // split reference is present.
                return
                    string.Format("{0}-{1} {2}{3}",
                                  this.AirWaybillPrefix, this.AirWaybillMaster, this.AirWaybillHouse,
                                  string.IsNullOrEmpty(this.AirWaybillSplitReference) ? string.Empty : "/" + this.AirWaybillSplitReference).Trim();
            }
        }

        public JobTaskStatus JobTaskStatus
        {
            get
            {
                // Returns the persistence layer's null entity rather than null when no task-status
                // link exists, so callers can test it with IsBusinessObjectNull.
                if (this.JobTaskStatusAgentInventory.IsBusinessObjectNull())
                {
                    return this.PersistenceManager.GetNullEntity<JobTaskStatus>();
                }

                return this.JobTaskStatusAgentInventory.JobTaskStatus;
            }
        }

        public string CommunityHandlingCodesString
        {
            get
            {
                // Codes are sorted with the default string comparer and joined by single spaces;
                // for example, codes "X" and "A" give "A X". With no codes, the result is an empty
                // string.
                return string.Join(" ", this.CommunityHandlingCodes.Select(x => x.Code).OrderBy(x => x).ToList());
            }
        }

        public List<CommunityHandlingCode> CommunityHandlingCodes
        {
            get
            {
                // A new list is built on every read. Changes made to it are not written back to
                // the record.
                var codeList = new List<CommunityHandlingCode>();
                // A null or empty collection of linked codes yields an empty list and issues no
                // queries.
                if (this.AgentInventoryCommunityHandlingCodes != null
                    && this.AgentInventoryCommunityHandlingCodes.Count > 0)
                {
                    foreach (var inventoryCode in this.AgentInventoryCommunityHandlingCodes)
                    {
                        var code = new CommunityHandlingCode();
                        code.Code = inventoryCode.CommunityHandlingCode;
                        // One query per linked code looks up the matching HandlingCode row by its
                        // code. A record with n codes therefore costs n lookups on each read of
                        // this property, or of CommunityHandlingCodesString, which reads it.
                        var query = new RdbQuery(typeof(HandlingCode),
                                                    HandlingCodeDataRow.HandlingCodeEntityColumn,
                                                    EntityQueryOp.EQ,
                                                    inventoryCode.CommunityHandlingCode);

                        var handlingCode = this.PersistenceManager.GetEntity<HandlingCode>(query);
                        // A code with no matching HandlingCode row is still listed, with the fixed
                        // description "Unknown code".
                        code.Description = handlingCode.IsBusinessObjectNull() ? "Unknown code" : handlingCode.Description;
                        codeList.Add(code);
                    }
                }
                return codeList;
            }
        }

        string IBadgeCodeProvider.SenderBadgeCode
        {
            get
            {
                // Agent code followed directly by the receipt location's IATA port code, with no
                // separator.
                return this.Agent.Code + this.ReceiptUnLocation.IataPortCode;
            }
        }

        string IBadgeCodeProvider.RecipientBadgeCode
        {
            get {
                // Only a pre-arrival takes the fixed recipient code. A null or false flag falls
                // through to the port-and-shed form.
                if(IsPreArrival.HasValue)
                {
                    if (IsPreArrival.Value) //Pull to auth messages for prearrivals
                        return "COMMDB"; 
                }   
                // Receipt port IATA code followed directly by the shed code.
                return this.ReceiptUnLocation.IataPortCode + this.Shed.Code; 
            }
        }

        public AgentInventoryCommunityHandlingCode AddCommunityHandlingCode(string handlingCode)
        {
            // Delegates creation to AgentInventoryCommunityHandlingCode.Create, which receives
            // this record as the owner.
            return AgentInventoryCommunityHandlingCode.Create(this, handlingCode);
        }

        public void DeleteAllCommunityHandlingCode()
        {
            // Returns early when there is nothing linked.
            if (!this.AgentInventoryCommunityHandlingCodes.Any())
            {
                return;
            }

            // Walks from the last index down, so the remaining indices stay valid if deleting an
            // entry takes it out of the collection.
            for (var i = this.AgentInventoryCommunityHandlingCodes.Count - 1; i >= 0; i--)
            {
                this.AgentInventoryCommunityHandlingCodes[i].Delete();
            }
        }

        public static AgentInventory Create(PersistenceManager persMgr)
        {
            // The new row starts with RowVersion 0.
            var inventory = CYRETIXBusinessObject.Create<AgentInventory>(persMgr);
            inventory.RowVersion = 0;
            return inventory;
        }

        public static AgentInventory CreatePrearrival(PersistenceManager persMgr)
        {
            // Order of steps: a plain record is created, marked as pre-arrival, given the
            // pre-arrival-created inventory status, and then assigned the SDC code fetched by
            // GetSdcCodeForPrearrival.
            var inventory = Create(persMgr);
            inventory.IsPreArrival = true;
            inventory.InventoryStatus = InventoryStatusDataRow.PrearrivalCreated(persMgr);
            inventory.SdcCode = GetSdcCodeForPrearrival(persMgr);

            return inventory;
        }

        public Removal AddRemoval(string typeOfDeclaration)
        {
            // The guard runs here and again in the overload, so a duplicate removal is rejected
            // before the declaration-type lookup is made.
            ThrowExceptionIfRemovalAlreadyExists();

            // Looks up the declaration type whose Code equals the given string, then continues
            // with the overload that takes the entity.
            RdbQuery query = new RdbQuery(typeof(DeclarationType), EntityPropertyDescriptors.DeclarationType.Code.ToString(), EntityQueryOp.EQ, typeOfDeclaration);
            var declarationType = this.PersistenceManager.GetEntity<DeclarationType>(query);

            return AddRemoval(declarationType);
        }

        public Removal AddRemoval(DeclarationType typeOfDeclaration)
        {
            // Two checks run before anything is created: an existing removal throws first, then
            // any failure from CanCreateRemoval throws.
            ThrowExceptionIfRemovalAlreadyExists();

            ValidateRecordForRemoval();

            // The new removal's declaration is pointed at this inventory record, which ties the
            // two together.
            var removal = Removal.Create(this.PersistenceManager, typeOfDeclaration);
            removal.Declaration.AgentInventory = this;
            return removal;
        }

        private void ValidateRecordForRemoval()
        {
            // Any failure returned by the removal checker stops the operation; the exception
            // message is built from all the failures.
            var failures = this.CanCreateRemoval();
            if (failures.Count > 0)
            {
                throw new InvalidOperationException(this.BuildValidationMessage(failures));
            }
        }

        private void ThrowExceptionIfRemovalAlreadyExists()
        {
            // Reads the declaration through the link manager and throws when it already carries a
            // non-null removal.
            if (!this.Declaration.Removal.IsBusinessObjectNull())
                {
                    throw new InvalidOperationException(ClientResources.ARemovalAlreadyExistsForThisInventoryRecord);
                }
        }

        /// <summary>
        /// Creates a house air waybill beneath this master record, copying the master's
        /// agent, carrier, air waybill, shed and routing data, and marks this record as a master.
        /// </summary>
        public AgentInventory AddHouseBill()
        {
            // The house record goes through the normal Create path, so it also starts with
            // RowVersion 0.
            var hawb = AgentInventory.Create(this.PersistenceManager);
            // Setting the parent link makes the new record a child of this one, so the pre-arrival
            // cascades on this record will reach it.
            hawb.AgentInventory = this;
            hawb.Agent = this.Agent;
            hawb.AirCarrier = this.AirCarrier;
            hawb.AirWaybillMaster = this.AirWaybillMaster; 
            hawb.AirWaybillPrefix = this.AirWaybillPrefix;
            hawb.Shed = this.Shed;
            // Receipt location and the pre-arrival flag are copied together with the flight date,
            // so the house matches the master's routing.
            hawb.ReceiptUnLocation = ReceiptUnLocation;
            hawb.IsPreArrival = IsPreArrival;
            hawb.FlightDate = FlightDate;
            // Adding a house marks this record as a master, even if it was not one before.
            this.IsMaster = true;

            // Only for pre-arrivals: the house's destination is set to the master's receipt
            // location and the SDC code is copied down.
            if (IsPreArrival.HasValue)
            {
                if (IsPreArrival.Value)
                {
                    hawb.DestinationUnLocation = ReceiptUnLocation;
                    hawb.SdcCode = SdcCode; //prearrival records get SDC code at time of creation, just copy down to the childrec
                }
            }

            return hawb;
        }


        public List<IRole> GetListOfRoles()
        {
            // A new empty list on every call: this record reports no roles.
            return new List<IRole>();
        }

        public string GenerateMasterUcr()
        {
            // The shipment reference is composed from the receipt port code, shed code and all
            // four waybill parts. The split reference may be empty.
            return BusinessObjectFunctions.GenerateAirInventoryLinkedMasterUcr(
                this.ReceiptUnLocation.IataPortCode,
                this.Shed.Code,
                this.AirWaybillPrefix,
                this.AirWaybillMaster,
                this.AirWaybillHouse,
                this.AirWaybillSplitReference);
        }

        public IList<IFailedValidationResult> CanCreateDeclaration()
        {
            // Each check builds a fresh checker around this record. An empty result means the
            // operation is allowed, as ValidateRecordForRemoval relies on.
            return new AgentInventoryCanCreateDeclaration(this).CheckSuitability();
        }

        public IList<IFailedValidationResult> CanCreateRemoval()
        {
            return new AgentInventoryCanCreateRemoval(this).CheckSuitability();
        }

        public IList<IFailedValidationResult> CanDeletePreArrival()
        {
            // Unlike the other checks, this one calls CheckCanDelete on its checker, but the
            // result has the same shape.
            var isValid = new AgentInventoryCanDeletePreArrival(this).CheckCanDelete();
            return isValid;
        }

        public IList<IFailedValidationResult> CanRenominate()
        {
            return new AgentInventoryCanRenominate(this).CheckSuitability();
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
        {
            // Validation is done by the shared controller instance for the requested validation
            // type.
            return AgentInventoryValidationController.Instance.Validate(this, validationType);
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            // The parameterless form validates with FailedValidationType.None.
            return AgentInventoryValidationController.Instance.Validate(this, FailedValidationType.None);
        }

        public override void BeforeSave()
        {
            // Base save preparation runs first, then the weight conversion, so the stored weight
            // is in kilograms.
            base.BeforeSave();
            ConvertPoundsToKilos();
        }


        private void ConvertPoundsToKilos()
        {
            // Converts only when the unit is L and a weight is present. A null weight leaves the
            // unit as L.
            if (UnitOfWeight == WeightCode.L)
            {
                if (GrossWeight != null)
                {
                    GrossWeight = WeightConverter.PoundsToKilograms((decimal)GrossWeight);
                    // Switching the unit to K after converting stops a second save from converting
                    // the same weight again.
                    UnitOfWeight = WeightCode.K;
                }
            }
        }

        private void UpdateSubordinateShedValuesForPrearrival(Shed valueToSet)
        {
            // Does nothing unless IsPreArrival is true; null counts as not pre-arrival.
            if (!IsPreArrival.HasValue || !IsPreArrival.Value)
                return;

            this.ReceiptUnLocation = valueToSet.UnLocation;

            // DestinationUnLocation follows the shed only when more than zero pieces are expected.
            // A null or zero count leaves it as it is.
            if (PiecesExpected.HasValue)
            {
                if (PiecesExpected.Value > 0)
                {
                    DestinationUnLocation = valueToSet.UnLocation;
                }            
            }

            // Each child's Shed setter runs this same routine on that child, so the change goes
            // down through pre-arrival grandchildren as well.
            foreach (var child in AgentInventories)
            {
                child.Shed = valueToSet;
            }
        }

        private void UpdateSubordinateAirWaybillPrefixValuesForPrearrival(string valueToSet)
        {
            // Like the shed routine, it only acts for a pre-arrival, and each child's setter
            // repeats the cascade one level down.
            if (!IsPreArrival.HasValue || !IsPreArrival.Value)
                return;

            foreach (var child in AgentInventories)
            {
                child.AirWaybillPrefix = valueToSet;
            }
        }

        private void UpdateSubordinateAirWaybillNumberValuesForPrearrival(string valueToSet)
        {
            // Same pattern for the waybill number; the children's setters carry it further down.
            if (!IsPreArrival.HasValue || !IsPreArrival.Value)
                return;

            foreach (var child in AgentInventories)
            {
                child.AirWaybillMaster = valueToSet;
            }
        }

        private void UpdateSubordinateFlightDateValuesForPrearrival(DateTime? valueToSet)
        {
            // Same pattern for the flight date.
            if (!IsPreArrival.HasValue || !IsPreArrival.Value)
                return;

            foreach (var child in AgentInventories)
            {
                child.FlightDate = valueToSet;
            }
        }

        private void UpdateSubordinateNominatedAgentValuesForPrearrival(Agent valueToSet)
        {

            // Same pattern for the agent.
            if (!IsPreArrival.HasValue || !IsPreArrival.Value)
                return;

            foreach (var child in AgentInventories)
            {
                child.Agent = valueToSet;
            }
        }

        private static SdcCode GetSdcCodeForPrearrival(PersistenceManager manager)
        {
            // Fetches the single SDC code that SdcCodeQueries.GetSdcCodeTQuery selects.
            // CreatePrearrival and AddHouseBill rely on this value.
            return manager.GetEntity<SdcCode>(SdcCodeQueries.GetSdcCodeTQuery());
        }



        public override void Delete()
        {
            // A row that was added and never saved is removed outright by the base Delete.
            if (RowState == DataRowState.Added)
            {
                base.Delete();
            }
            else
            {
                // A saved row is kept and only flagged as deleted, with ModifiedOn stamped in
                // local time.
                IsDeleted = true;
                ModifiedOn = DateTime.Now;
            }
        }




        #region Validations

        public IList<IFailedValidationResult> ValidateRenomination()
        {
            var failedValidations = new List<IFailedValidationResult>();
            // Produces exactly one error when no renomination agent is set; otherwise the list is
            // empty.
            if (this.RenominateToAgent.IsBusinessObjectNull())
            {
                var failedValidationResult = new FailedValidationResult
                {
                    ErrorMessage = BusinessObjectStringResources.AgentValidationAgentCodeMandatoryErrorMessage,
                    ErrorType = FailedValidationType.Error
                };
                failedValidations.Add(failedValidationResult);
            }

            return failedValidations;
        }

        #endregion

        public bool IsInventoryTaskComplete()
        {
            // Complete means Status1Set is set and the record is either released, or seized,
            // destroyed or retained, or has customs status EC. The status entities are fetched
            // through the persistence manager for each comparison.
            return this.Status1Set != null &&
                   (this.InventoryStatus == InventoryStatusDataRow.ConsignmentReleased(PersistenceManager)
                   || this.InventoryStatus == InventoryStatusDataRow.ConsignmentSeizedDestroyedOrRetained(PersistenceManager)
                   || this.CustomsStatus == CustomsStatusDataRow.EC(PersistenceManager));

        }

        public bool IsFinalisable()
        {
            // Subordinates are found by query each time, using the waybill parts of this record.
            var subordinateRecords= GetSubordinateRecords();
            
            // A record with no subordinates is judged on its own pieces and status.
            if (subordinateRecords.Count == 0)
            {
                return CheckRecordIsFinalisable();
            }
            
            // With subordinates, this record's own status is not checked. Every subordinate must
            // be finalisable, and each applies the same rule recursively. Example: if one of two
            // house records has fewer pieces received than expected, the master returns false.
            return subordinateRecords.All(subordinate => subordinate.IsFinalisable());

        }
        private bool CheckRecordIsFinalisable()
        {
            // The piece counts must match exactly. A null PiecesExpected never equals the
            // non-nullable PiecesRecieved, so it fails this check.
            if (this.PiecesExpected != this.PiecesRecieved)
            {
                return false;
            }
            // Same status rule as IsInventoryTaskComplete, but without the Status1Set requirement.
            return (this.InventoryStatus == InventoryStatusDataRow.ConsignmentReleased(PersistenceManager)
                   || this.InventoryStatus == InventoryStatusDataRow.ConsignmentSeizedDestroyedOrRetained(PersistenceManager)
                   || this.CustomsStatus == CustomsStatusDataRow.EC(PersistenceManager));


        }

        /// <summary>
        /// It is being assumed in this logic that Agent, Shed, Airport are the same.
        /// This is purely based on local knowledge on the requirements.
        /// </summary>
        /// <returns></returns>
        private IList<AgentInventory> GetSubordinateRecords()
        {
            //if a Master Split, then this is the max subordinate.
            if (!string.IsNullOrEmpty(this.AirWaybillSplitReference))
            {
                return new List<AgentInventory>();
            }
            // A house without a split gets its split records; a master gets its houses.
            if (!string.IsNullOrEmpty(this.AirWaybillHouse))
            {
                return GetHouseSubordinates();
            }
            return GetMasterSubordinates();
        }

        private IList<AgentInventory> GetHouseSubordinates()
        {
            // Removing this record from the query results stops IsFinalisable from checking the
            // record against itself. Remove does nothing when the record is not present.
            var query = AgentInventoryQueries.GetHouseSubordinateRecords(this);
            var results = this.PersistenceManager.GetEntities<AgentInventory>(query);
            //For some reason, this sometimes kept being added back in.
            results.Remove(this);

            return results;
        }

        private IList<AgentInventory> GetMasterSubordinates()
        {
            // Same as the house query, using the master-level subordinate query.
            var query = AgentInventoryQueries.GetMasterSubordinateRecords(this);
            var results = this.PersistenceManager.GetEntities<AgentInventory>(query);
            //For some reason, this sometimes kept being added back in.
            results.Remove(this);

            return results;
        }
        
        /// <summary>
        /// Returns the Master Agent Inventory record if this is a House. If no parent exists,
        /// an Agent Inventory Null record is returned.
        /// </summary>
        /// <returns></returns>
        public AgentInventory GetParentInventoryRecord()
        {
            // A master, with neither house nor split set, has no parent and gets the null entity.
            if (string.IsNullOrEmpty(this.AirWaybillHouse) && string.IsNullOrEmpty(this.AirWaybillSplitReference))
            {
                return this.PersistenceManager.GetNullEntity<AgentInventory>();
            }

            // A split directly under a master, with no house, has the master as its parent.
            if (!string.IsNullOrEmpty(this.AirWaybillSplitReference) && string.IsNullOrEmpty(this.AirWaybillHouse))
            {
                return this.GetParentMaster();
            }

            // A record with both a house and a split has the house as its parent.
            if (!string.IsNullOrEmpty(this.AirWaybillSplitReference))
            {
                return this.GetParentHouse();
            }

            // The remaining case, a house without a split, has the master as its parent.
            return this.GetParentMaster();
            
        }

        private AgentInventory GetParentHouse()
        {
            // Matches on agent, shed, port, prefix, master and house, with a null split, so the
            // query finds the house record itself rather than one of its splits.
            var query = AgentInventoryQueries.GetAgentInventory(
                this.Agent.Code,
                this.Shed.Code,
                this.ReceiptUnLocation.IataPortCode,
                this.AirWaybillPrefix,
                this.AirWaybillMaster,
                this.AirWaybillHouse,
                null);//A Master Split House Combination not allowed
            return this.PersistenceManager.GetEntity<AgentInventory>(query);
        }

        private AgentInventory GetParentMaster()
        {
            // Matches with both house and split null, so only the master-level record qualifies.
            var query = AgentInventoryQueries.GetAgentInventory(
                this.Agent.Code,
                this.Shed.Code,
                this.ReceiptUnLocation.IataPortCode,
                this.AirWaybillPrefix,
                this.AirWaybillMaster,
                null,
                null);//A Master Split House Combination not allowed
            return this.PersistenceManager.GetEntity<AgentInventory>(query);
        }

        public IEnumerable<IFailedValidationResult> ValidateDeclarationCanBeUpdatedFromInventory(Declaration declarationToCheck)
        {
            // A new populator is created on each call. It checks whether the given declaration can
            // take this record's values.
            return new ExistingDeclarationPopulator().ValidateDeclarationCanBeUpdatedFromInventory(this, declarationToCheck);
        }

        public void UpdateExistingDeclarationFromInventory(Declaration declarationToUpdate)
        {
            // A new populator copies this record's values into the given declaration.
            new ExistingDeclarationPopulator().UpdateExistingDeclarationFromInventory(this, declarationToUpdate);
        }
    }


    #endregion AgentInventory

}
#pragma warning restore 109
