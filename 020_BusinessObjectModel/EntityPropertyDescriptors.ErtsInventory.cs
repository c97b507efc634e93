#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using CYRETIX.Common;
  using FensaFen.Rdb;
  using FensaFen.Util;

  public static partial class EntityPropertyDescriptors {

    ///<summary>
    /// This class defines the complete set of <see cref="FensaFen.Util.AdaptedPropertyDescriptor"/> instances
    /// for the <see cref="ErtsGoodsOnHand"/> entity.
    ///</summary>
    public partial class ErtsGoodsOnHandPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Each scalar member calls Get anew on every access with a key that has to match the entity
      /// property's name. Because the key is a plain string, a mismatch between it and the entity
      /// is not caught when compiling.
      /// </summary>
      public AdaptedPropertyDescriptor ErtsWarehouseLocationID { get {return Get("ErtsWarehouseLocationID");}}
      public AdaptedPropertyDescriptor Location { get {return Get("Location");}}
      public AdaptedPropertyDescriptor Available { get {return Get("Available");}}
      public AdaptedPropertyDescriptor IsRecordDeleted { get {return Get("IsRecordDeleted");}}
      public AdaptedPropertyDescriptor IsDeleted { get {return Get("IsDeleted");}}
      public AdaptedPropertyDescriptor AirWaybillPrefix { get {return Get("AirWaybillPrefix");}}
      public AdaptedPropertyDescriptor AirWaybillMaster { get {return Get("AirWaybillMaster");}}
      /// <summary>
      /// This key spells AirWayBillHouse with a capital B, exactly as the member does, while the
      /// inventory descriptor's member and key use AirWaybillHouse. The two strings are therefore
      /// not interchangeable when a path is written by hand.
      /// </summary>
      public AdaptedPropertyDescriptor AirWayBillHouse { get {return Get("AirWayBillHouse");}}
      public AdaptedPropertyDescriptor AirWaybillSplitReference { get {return Get("AirWaybillSplitReference");}}
      public AdaptedPropertyDescriptor GoodsDescription { get {return Get("GoodsDescription");}}
      public AdaptedPropertyDescriptor Status1Set { get {return Get("Status1Set");}}
      public AdaptedPropertyDescriptor Role { get {return Get("Role");}}
      public AdaptedPropertyDescriptor IataPortCode { get {return Get("IataPortCode");}}
      public AdaptedPropertyDescriptor CreatedBy { get {return Get("CreatedBy");}}
      public AdaptedPropertyDescriptor CreatedOn { get {return Get("CreatedOn");}}
      public AdaptedPropertyDescriptor ModifiedBy { get {return Get("ModifiedBy");}}
      public AdaptedPropertyDescriptor ModifiedOn { get {return Get("ModifiedOn");}}

      /// <summary>
      /// Reference members use Get&lt;T&gt;, so the result is a descriptor of the related entity
      /// whose own members can be chained. ErtsInventory here and ErtsGoodsOnHand on the inventory
      /// descriptor point at each other, so a chain can go back and forth with no fixed end.
      /// </summary>
      public ErtsInventoryPropertyDescriptor ErtsInventory { get {return Get<ErtsInventoryPropertyDescriptor>("ErtsInventory");}}
      public ErtsWarehouseLocationPropertyDescriptor ErtsWarehouseLocation { get {return Get<ErtsWarehouseLocationPropertyDescriptor>("ErtsWarehouseLocation");}}

      /// <summary>
      /// A statically accessible instance of this descriptor.
      /// </summary>
      internal static ErtsGoodsOnHandPropertyDescriptor Instance = new ErtsGoodsOnHandPropertyDescriptor(typeof(ErtsGoodsOnHand));
    }

    ///<summary>
    /// This class defines the complete set of <see cref="FensaFen.Util.AdaptedPropertyDescriptor"/> instances
    /// for the <see cref="ErtsInventory"/> entity.
    ///</summary>
    public class ErtsInventoryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Builds a descriptor placed under pParentDescriptor at pPropertyPath. The protected
      /// constructor below does something different: it starts from a component type with no
      /// parent, and the static Instance field uses it.
      /// </summary>
      public ErtsInventoryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
      /// <summary>
      /// Being protected, this root-building constructor is reachable only from this class, from
      /// derived classes and from the Instance initializer. Other code in the assembly gets the
      /// root through Instance.
      /// </summary>
      protected ErtsInventoryPropertyDescriptor(Type pComponentType) : base(pComponentType) {}
      public AdaptedPropertyDescriptor ErtsInventoryID { get {return Get("ErtsInventoryID");}}
      public AdaptedPropertyDescriptor ParentErtsInventoryID { get {return Get("ParentErtsInventoryID");}}
      public AdaptedPropertyDescriptor OriginUnLocationID { get {return Get("OriginUnLocationID");}}
      public AdaptedPropertyDescriptor DestinationUnLocationID { get {return Get("DestinationUnLocationID");}}
      public AdaptedPropertyDescriptor BadgeID { get {return Get("BadgeID");}}
      public AdaptedPropertyDescriptor SdcCodeID { get {return Get("SdcCodeID");}}
      public AdaptedPropertyDescriptor CarrierID { get {return Get("CarrierID");}}
      public AdaptedPropertyDescriptor NominatedAgentID { get {return Get("NominatedAgentID");}}
      public AdaptedPropertyDescriptor CustomsStatusID { get {return Get("CustomsStatusID");}}
      public AdaptedPropertyDescriptor ErtsInventoryStatusID { get {return Get("ErtsInventoryStatusID");}}
      public AdaptedPropertyDescriptor BorderTransportModeID { get {return Get("BorderTransportModeID");}}
      public AdaptedPropertyDescriptor ConsignmentCategoryID { get {return Get("ConsignmentCategoryID");}}
      public AdaptedPropertyDescriptor ConsignmentStateID { get {return Get("ConsignmentStateID");}}
      public AdaptedPropertyDescriptor PreviousShedId { get {return Get("PreviousShedId");}}
      public AdaptedPropertyDescriptor AirWaybillPrefix { get {return Get("AirWaybillPrefix");}}
      public AdaptedPropertyDescriptor AirWaybillMaster { get {return Get("AirWaybillMaster");}}
      public AdaptedPropertyDescriptor AirWaybillHouse { get {return Get("AirWaybillHouse");}}
      public AdaptedPropertyDescriptor AirWaybillSplitReference { get {return Get("AirWaybillSplitReference");}}
      public AdaptedPropertyDescriptor PiecesExpected { get {return Get("PiecesExpected");}}
      public AdaptedPropertyDescriptor PiecesReceived { get {return Get("PiecesReceived");}}
      public AdaptedPropertyDescriptor GrossWeight { get {return Get("GrossWeight");}}
      public AdaptedPropertyDescriptor FlightNumber { get {return Get("FlightNumber");}}
      public AdaptedPropertyDescriptor FlightDate { get {return Get("FlightDate");}}
      public AdaptedPropertyDescriptor GoodsDescription { get {return Get("GoodsDescription");}}
      public AdaptedPropertyDescriptor ConsolReference { get {return Get("ConsolReference");}}
      public AdaptedPropertyDescriptor ReleaseNoteComments { get {return Get("ReleaseNoteComments");}}
      public AdaptedPropertyDescriptor PackagesAndMarks { get {return Get("PackagesAndMarks");}}
      public AdaptedPropertyDescriptor Status1Set { get {return Get("Status1Set");}}
      public AdaptedPropertyDescriptor OldStatus1Set { get {return Get("OldStatus1Set");}}
      public AdaptedPropertyDescriptor Status2Set { get {return Get("Status2Set");}}
      public AdaptedPropertyDescriptor IsPreArrival { get {return Get("IsPreArrival");}}
      public AdaptedPropertyDescriptor CustomsSummaryText { get {return Get("CustomsSummaryText");}}
      public AdaptedPropertyDescriptor CustomsSummaryTime { get {return Get("CustomsSummaryTime");}}
      public AdaptedPropertyDescriptor AgentReference { get {return Get("AgentReference");}}
      public AdaptedPropertyDescriptor NominatedAgentSet { get {return Get("NominatedAgentSet");}}
      public AdaptedPropertyDescriptor LastSplitReference { get {return Get("LastSplitReference");}}
      public AdaptedPropertyDescriptor FrcTransmissionRequired { get {return Get("FrcTransmissionRequired");}}
      public AdaptedPropertyDescriptor DataModified { get {return Get("DataModified");}}
      public AdaptedPropertyDescriptor PiecesDelivered { get {return Get("PiecesDelivered");}}
      public AdaptedPropertyDescriptor Finalised { get {return Get("Finalised");}}
      public AdaptedPropertyDescriptor FinalisationNotes { get {return Get("FinalisationNotes");}}
      public AdaptedPropertyDescriptor P5ArrivalDate { get {return Get("P5ArrivalDate");}}
      public AdaptedPropertyDescriptor IsRecordDeleted { get {return Get("IsRecordDeleted");}}
      public AdaptedPropertyDescriptor CreatedOn { get {return Get("CreatedOn");}}
      public AdaptedPropertyDescriptor CreatedBy { get {return Get("CreatedBy");}}
      public AdaptedPropertyDescriptor ModifiedOn { get {return Get("ModifiedOn");}}
      public AdaptedPropertyDescriptor ModifiedBy { get {return Get("ModifiedBy");}}
      public AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}
      public AdaptedPropertyDescriptor TemporaryStorageEndDate { get {return Get("TemporaryStorageEndDate");}}
      public AdaptedPropertyDescriptor Status1EventPublished { get {return Get("Status1EventPublished");}}
      public AdaptedPropertyDescriptor MovementReferenceNumber { get {return Get("MovementReferenceNumber");}}
      public AdaptedPropertyDescriptor ExternalReference { get {return Get("ExternalReference");}}

      /// <summary>
      /// Reference members from here on return descriptors of related entities, so a caller can go
      /// on to that entity's members. The ID members above return only a scalar descriptor.
      /// </summary>
      public SdcCodePropertyDescriptor SdcCode { get {return Get<SdcCodePropertyDescriptor>("SdcCode");}}
      public AgentPropertyDescriptor Agent { get {return Get<AgentPropertyDescriptor>("Agent");}}
      /// <summary>
      /// DestinationUnLocation and OriginUnLocation both return UnLocationPropertyDescriptor, so
      /// only the string key tells the two relations apart.
      /// </summary>
      public UnLocationPropertyDescriptor DestinationUnLocation { get {return Get<UnLocationPropertyDescriptor>("DestinationUnLocation");}}
      public ErtsInventoryStatusPropertyDescriptor ErtsInventoryStatus { get {return Get<ErtsInventoryStatusPropertyDescriptor>("ErtsInventoryStatus");}}
      public BadgePropertyDescriptor Badge { get {return Get<BadgePropertyDescriptor>("Badge");}}
      public CustomsStatusPropertyDescriptor CustomsStatus { get {return Get<CustomsStatusPropertyDescriptor>("CustomsStatus");}}
      public UnLocationPropertyDescriptor OriginUnLocation { get {return Get<UnLocationPropertyDescriptor>("OriginUnLocation");}}
      public ConsignmentCategoryPropertyDescriptor ConsignmentCategory { get {return Get<ConsignmentCategoryPropertyDescriptor>("ConsignmentCategory");}}
      /// <summary>
      /// The parent descriptor has the same type as this class, so paths such as
      /// ParentErtsInventory.ParentErtsInventory.FlightNumber can be built to any depth.
      /// </summary>
      public ErtsInventoryPropertyDescriptor ParentErtsInventory { get {return Get<ErtsInventoryPropertyDescriptor>("ParentErtsInventory");}}
      /// <summary>
      /// Plural members such as this one, ErtsInventoryReceipts, ErtsReleaseNotes and
      /// QuanebexCommunityHandlingCodes call the untyped Get. They return a plain
      /// AdaptedPropertyDescriptor, which offers no typed members of the related entity to chain
      /// through.
      /// </summary>
      public AdaptedPropertyDescriptor ChildErtsInventories { get {return Get("ChildErtsInventories");}}
      public ConsignmentStatePropertyDescriptor ConsignmentState { get {return Get<ConsignmentStatePropertyDescriptor>("ConsignmentState");}}
      public AdaptedPropertyDescriptor ErtsInventoryReceipts { get {return Get("ErtsInventoryReceipts");}}
      public InterShedRemovalPropertyDescriptor InterShedRemoval { get {return Get<InterShedRemovalPropertyDescriptor>("InterShedRemoval");}}
      public AdaptedPropertyDescriptor ErtsReleaseNotes { get {return Get("ErtsReleaseNotes");}}
      public ErtsGoodsOnHandPropertyDescriptor ErtsGoodsOnHand { get {return Get<ErtsGoodsOnHandPropertyDescriptor>("ErtsGoodsOnHand");}}
      public AgentInventoryPropertyDescriptor AgentInventory { get {return Get<AgentInventoryPropertyDescriptor>("AgentInventory");}}
      /// <summary>
      /// A reference's key need not echo any ID key: TransportMode, AirCarrier and Agent sit beside
      /// BorderTransportModeID, CarrierID and NominatedAgentID. The string passed to Get is the
      /// only link to the entity property, so read it rather than deriving it from an ID member's
      /// name.
      /// </summary>
      public TransportModePropertyDescriptor TransportMode { get {return Get<TransportModePropertyDescriptor>("TransportMode");}}
      public AirCarrierPropertyDescriptor AirCarrier { get {return Get<AirCarrierPropertyDescriptor>("AirCarrier");}}
      /// <summary>
      /// PreviousShed returns ShedPropertyDescriptor. Its scalar key above is spelled
      /// PreviousShedId with a lower-case d, unlike the other ID keys in this class.
      /// </summary>
      public ShedPropertyDescriptor PreviousShed { get {return Get<ShedPropertyDescriptor>("PreviousShed");}}
      public AdaptedPropertyDescriptor QuanebexCommunityHandlingCodes { get {return Get("QuanebexCommunityHandlingCodes");}}
      /// <summary>
      /// From here to the end of the class, the key is whatever ExtentionMethods.GetMemberName
      /// returns for ErtsInventory and a lambda selecting this same member, rather than a string
      /// literal. When editing one of these members, keep its lambda pointing at its own member.
      /// </summary>
      public AdaptedPropertyDescriptor Status2SetYesNo { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.Status2SetYesNo));}}
      public AdaptedPropertyDescriptor HasChildren { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.HasChildren));}}
      public AdaptedPropertyDescriptor ErtsInventoryStatusDescription { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.ErtsInventoryStatusDescription));}}
      public AdaptedPropertyDescriptor NonReceivedPieces { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.NonReceivedPieces));}}
      public AdaptedPropertyDescriptor AirWaybillMasterFull { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.AirWaybillMasterFull));}}
      public AdaptedPropertyDescriptor ShedCode { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.ShedCode));}}
      public AdaptedPropertyDescriptor ArrivalUnLocation { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.ArrivalUnLocation));}}
      /// <summary>
      /// Self gets its key from the same helper and returns whatever Get gives for that key; it
      /// does not return this descriptor object itself.
      /// </summary>
      public AdaptedPropertyDescriptor Self { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.Self));}}
      public AdaptedPropertyDescriptor Shed { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.Shed));}}
      public AdaptedPropertyDescriptor FlightDetails { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.FlightDetails));}}
      public AdaptedPropertyDescriptor FlightDetailsWithDate { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.FlightDetailsWithDate));}}
      public AdaptedPropertyDescriptor ShipmentDescriptionCode { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.ShipmentDescriptionCode));}}
      public AdaptedPropertyDescriptor CustomsStatusCodeSummary { get {return Get(ExtentionMethods.GetMemberName<ErtsInventoryPropertyDescriptor, AdaptedPropertyDescriptor>(ErtsInventory, x => x.CustomsStatusCodeSummary));}}

      /// <summary>
      /// A statically accessible instance of this descriptor.
      /// </summary>
      internal static ErtsInventoryPropertyDescriptor Instance = new ErtsInventoryPropertyDescriptor(typeof(ErtsInventory));
    }

    ///<summary>
    /// This class defines the complete set of <see cref="FensaFen.Util.AdaptedPropertyDescriptor"/> instances
    /// for the <see cref="ErtsRoleBadge"/> entity.
    ///</summary>
    public class ErtsRoleBadgePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// This class has the same two constructors as the inventory descriptor: one places the
      /// descriptor under a parent at a path, the other roots it at a component type.
      /// </summary>
      public ErtsRoleBadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
      protected ErtsRoleBadgePropertyDescriptor(Type pComponentType) : base(pComponentType) {}
      public AdaptedPropertyDescriptor ErtsRoleBadgeID { get {return Get("ErtsRoleBadgeID");}}
      public AdaptedPropertyDescriptor ErtsRoleID { get {return Get("ErtsRoleID");}}
      public AdaptedPropertyDescriptor BadgeID { get {return Get("BadgeID");}}
      public AdaptedPropertyDescriptor CreatedOn { get {return Get("CreatedOn");}}
      public AdaptedPropertyDescriptor CreatedBy { get {return Get("CreatedBy");}}
      public AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}

      /// <summary>
      /// The relation to the settings entity has the key ErtsRoleSetting, a different string from
      /// the scalar ErtsRoleID key above. Each string has to be kept in step with its own entity
      /// property.
      /// </summary>
      public BadgePropertyDescriptor Badge { get {return Get<BadgePropertyDescriptor>("Badge");}}
      public ErtsRoleSettingPropertyDescriptor ErtsRoleSetting { get {return Get<ErtsRoleSettingPropertyDescriptor>("ErtsRoleSetting");}}

      /// <summary>
      /// A statically accessible instance of this descriptor.
      /// </summary>
      internal static ErtsRoleBadgePropertyDescriptor Instance = new ErtsRoleBadgePropertyDescriptor(typeof(ErtsRoleBadge));
    }

    ///<summary>
    /// This class defines the complete set of <see cref="FensaFen.Util.AdaptedPropertyDescriptor"/> instances
    /// for the <see cref="ErtsRoleSetting"/> entity.
    ///</summary>
    public class ErtsRoleSettingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      public ErtsRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
      protected ErtsRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) {}
      public AdaptedPropertyDescriptor ErtsRoleID { get {return Get("ErtsRoleID");}}
      public AdaptedPropertyDescriptor RoleID { get {return Get("RoleID");}}
      /// <summary>
      /// The member is named Name_ but its key is Name. Renaming the member leaves the key
      /// unchanged, and the key must go on matching the entity property.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ { get {return Get("Name");}}
      public AdaptedPropertyDescriptor IsAirlineFallbackShed { get {return Get("IsAirlineFallbackShed");}}
      public AdaptedPropertyDescriptor RequireWarehouseLocation { get {return Get("RequireWarehouseLocation");}}
      public AdaptedPropertyDescriptor PrintReleaseNoteOnClearance { get {return Get("PrintReleaseNoteOnClearance");}}
      public AdaptedPropertyDescriptor CreatePrearrivalFromP5 { get {return Get("CreatePrearrivalFromP5");}}
      public AdaptedPropertyDescriptor RenominateOnFrn { get {return Get("RenominateOnFrn");}}
      public AdaptedPropertyDescriptor SplitOnFrd { get {return Get("SplitOnFrd");}}
      public AdaptedPropertyDescriptor RowVersion { get {return Get("RowVersion");}}

      /// <summary>
      /// ErtsRole returns ErtsRolePropertyDescriptor, a different class from this settings
      /// descriptor, so chaining through it reaches that class's members.
      /// </summary>
      public ErtsRolePropertyDescriptor ErtsRole { get {return Get<ErtsRolePropertyDescriptor>("ErtsRole");}}
      /// <summary>
      /// ErtsRoleBadges is untyped. To reach a badge's members, build the path from
      /// ErtsRoleBadgePropertyDescriptor, whose ErtsRoleSetting member leads back here.
      /// </summary>
      public AdaptedPropertyDescriptor ErtsRoleBadges { get {return Get("ErtsRoleBadges");}}

      /// <summary>
      /// A statically accessible instance of this descriptor.
      /// </summary>
      internal static ErtsRoleSettingPropertyDescriptor Instance = new ErtsRoleSettingPropertyDescriptor(typeof(ErtsRoleSetting));
    }

    ///<summary>
    /// This class defines the complete set of <see cref="FensaFen.Util.AdaptedPropertyDescriptor"/> instances
    /// for the <see cref="QuanebexCommunityHandlingCode"/> entity.
    ///</summary>
    public class QuanebexCommunityHandlingCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Uses the same two constructors as the other descriptors here: one nested under a parent
      /// and path, one rooted at a type.
      /// </summary>
      public QuanebexCommunityHandlingCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
      protected QuanebexCommunityHandlingCodePropertyDescriptor(Type pComponentType) : base(pComponentType) {}
      public AdaptedPropertyDescriptor QuanebexCommunityHandlingCodeID { get {return Get("QuanebexCommunityHandlingCodeID");}}
      /// <summary>
      /// This scalar key holds the owning inventory's identifier. The typed ErtsInventory member
      /// below is how a path reaches that inventory's members from a handling code.
      /// </summary>
      public AdaptedPropertyDescriptor ErtsInventoryID { get {return Get("ErtsInventoryID");}}
      public AdaptedPropertyDescriptor CommunityHandlingCode { get {return Get("CommunityHandlingCode");}}

      public ErtsInventoryPropertyDescriptor ErtsInventory { get {return Get<ErtsInventoryPropertyDescriptor>("ErtsInventory");}}

      /// <summary>
      /// A statically accessible instance of this descriptor.
      /// </summary>
      internal static QuanebexCommunityHandlingCodePropertyDescriptor Instance = new QuanebexCommunityHandlingCodePropertyDescriptor(typeof(QuanebexCommunityHandlingCode));
    }

    ///<summary>
    /// This class defines the complete set of <see cref="FensaFen.Util.AdaptedPropertyDescriptor"/> instances
    /// for the <see cref="EuCustomsOffice"/> entity.
    ///</summary>
    public partial class EuCustomsOfficePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Uses the same two constructors as the other descriptors; the three members that follow are
      /// plain scalar keys with no typed reference among them.
      /// </summary>
      public EuCustomsOfficePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {}
      protected EuCustomsOfficePropertyDescriptor(Type pComponentType) : base(pComponentType) {}
      public AdaptedPropertyDescriptor EuCustomsOfficeID { get {return Get("EuCustomsOfficeID");}}
      public AdaptedPropertyDescriptor CountryID { get {return Get("CountryID");}}
      public AdaptedPropertyDescriptor CustomsOfficeReference { get {return Get("CustomsOfficeReference");}}

    }
  }
}
#pragma warning restore 1591
